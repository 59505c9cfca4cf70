using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SelreDor.Tests
{
    public class OknoTests
    {
        [Fact]
        public void OknoGlowneMaTytulPrzyciskiIZapisWylaczonyDoWczytania()
        {
            using (var okno = new FGlowna(new string[0]))
            {
                Assert.StartsWith("Jednolity Plik Kontrolny - generowanie z INFRA Magic", okno.Text);
                Assert.Contains(" v. ", okno.Text);
                Assert.NotNull(okno.Icon);
                Control Znajdz(string nazwa) => okno.Controls.Find(nazwa, true).Single();
                Assert.Equal("&Wczytaj plik", Znajdz("btnWczytajVat").Text);
                Assert.NotNull(((Button)Znajdz("btnWczytajVat")).Image);
                Assert.False(Znajdz("btnZapisz").Enabled);
                Assert.True(Znajdz("btnKoniec").Enabled);
                Assert.True(((CheckBox)Znajdz("chkZaokraglijVAT7")).Checked);
            }
        }
    }
}
