/*
 * Drives the main window FGlowna inside the test process. Controls are found by name across nested
 * containers, and private methods and the private field "folder" are reached through reflection,
 * the way the window's buttons call them. The tests cover the window's initial state, a cancelled
 * file choice, that a later XML load replaces an earlier TXT load when saving, that a background
 * VAT save writes its totals back on the window's thread, that a failed windowless run keeps its
 * input file, and that a background save error re-enables the panel and shows the message. Modal
 * dialogs are closed with Cancel through Uruchomienie.Komunikaty.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace SelreDor.Tests
{
    public class OknoTests
    {
        /// <summary>
        /// Single throws unless exactly one control with this name exists anywhere in the window.
        /// </summary>
        static Control Znajdz(Form okno, string nazwa) => okno.Controls.Find(nazwa, true).Single();

        // Wywołuje prywatną metodę okna, jak robią to jego przyciski.
        static void Wywolaj(FGlowna okno, string metoda, params object[] parametry)
        {
            // Exceptions thrown by the invoked method arrive wrapped in TargetInvocationException.
            typeof(FGlowna).GetMethod(metoda, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(okno, parametry);
        }

        static string Plik(string folder, string nazwa, string zawartosc)
        {
            string plik = Path.Combine(folder, nazwa);
            File.WriteAllText(plik, zawartosc);
            return plik;
        }

        /// <summary>
        /// Columns for Uruchomienie.Wiersz, which turns each "name=value" pair into a child element
        /// of the DaneOgolne table.
        /// </summary>
        const string DaneOgolne = "DataOd=2021-01-01T00:00:00|DataDo=2021-01-31T00:00:00|US=1471|Nazwa=Firma|NIP=525-000-00-08";

        [Fact]
        public void OknoGlowneMaTytulPrzyciskiIZapisWylaczonyDoWczytania()
        {
            // An empty argument array opens the normal windowed mode.
            using (var okno = new FGlowna(new string[0]))
            {
                Assert.StartsWith("Jednolity Plik Kontrolny - generowanie z INFRA Magic", okno.Text);
                Assert.Contains(" v. ", okno.Text);
                Assert.NotNull(okno.Icon);
                Assert.Equal("&Wczytaj plik", Znajdz(okno, "btnWczytajVat").Text);
                Assert.NotNull(((Button)Znajdz(okno, "btnWczytajVat")).Image);
                // Saving stays disabled until a file has been loaded.
                Assert.False(Znajdz(okno, "btnZapisz").Enabled);
                Assert.True(Znajdz(okno, "btnKoniec").Enabled);
                Assert.True(((CheckBox)Znajdz(okno, "chkZaokraglijVAT7")).Checked);
            }
        }

        [Fact]
        public void AnulowanyWyborPlikuNiczegoNieWczytujeIBezKomunikatu()
        {
            using (var okno = new FGlowna(new string[0]))
            {
                // The handler opens a file dialog, which Komunikaty's timer closes with Cancel. No
                // message box may appear and nothing gets loaded.
                var komunikaty = Uruchomienie.Komunikaty(() => Wywolaj(okno, "btnWczytaj_Click", null, EventArgs.Empty));

                Assert.Empty(komunikaty);
                Assert.False(Znajdz(okno, "btnZapisz").Enabled);
            }
        }

        [Fact]
        public void PlikXMLWczytanyPoPlikuTXTJestTymZapisanym()
        {
            string folder = Uruchomienie.Folder();
            string txt = Plik(folder, "dane.txt", "JPK_MAG(1)\n01/01/2021;31/01/2021;1471;Firma;525-000-00-08;;;;;;;;;;;;1\n"
                + "1;1;PZ;PZ/001;/2021;05/01/2021;Hurtownia;FV 1;T001;Towar A;100;szt;100;100\n");
            // The "_Faktura_2" suffix in the file name goes with the JPK_FA(2) output expected
            // below.
            string xml = Plik(folder, "dane_Faktura_2.xml", "<DSDaneJPK>" + Uruchomienie.Wiersz("DaneOgolne", DaneOgolne) + "</DSDaneJPK>");

            using (var okno = new FGlowna(new string[0]))
            {
                // Redirects the window's output to the temporary folder so that the written files
                // can be listed.
                typeof(FGlowna).GetField("folder", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(okno, folder);
                Wywolaj(okno, "Wczytaj", txt, false);
                Wywolaj(okno, "Wczytaj", xml, false);
                // The view shows the XML file, that is, the most recent load.
                Assert.Equal("Plik XML " + xml, Znajdz(okno, "txtBView").Text.Trim());
                Wywolaj(okno, "ZapiszXML", null, false);
            }

            // Only the JPK_FA file is written, with its name built from DataOd and DataDo. No
            // JPK_MAG file appears, so the second load replaced the first.
            Assert.Equal(new[] { "JPK_FA(2)_Okres_01.01.2021-31.01.2021.XML" }, Directory.GetFiles(folder, "JPK_*").Select(Path.GetFileName));
        }

        [Fact]
        public void ZapisVATWTleWpisujeSumyPodatkuWWatkuOkna()
        {
            string folder = Uruchomienie.Folder();
            string txt = Plik(folder, "dane.txt", "FK\n2017;12;1471;Firma;526-000-12-46;;;;;;;;;;;VAT-7(17);1;\n"
                + "C06;S;1;1;;;15/12/2017;;;FV 1;;5260001246;Odbiorca A;ul. Prosta 5;00-950;Warszawa;;10000;2300;;\n");
            var watki = new List<int>();

            using (var okno = new FGlowna(new string[0]))
            {
                typeof(FGlowna).GetField("folder", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(okno, folder);
                // The handler records the thread that raises each change of the sales total.
                Znajdz(okno, "txtBSumaSP").TextChanged += (s, e) => watki.Add(Thread.CurrentThread.ManagedThreadId);
                Wywolaj(okno, "Wczytaj", txt, false);
                // The save runs in the background while panel1 is disabled. Pumping messages lets
                // any work posted back to the window run, and the loop gives up after 30 seconds.
                Wywolaj(okno, "btnZapisz_Click", null, EventArgs.Empty);
                var czas = Stopwatch.StartNew();
                while (!Znajdz(okno, "panel1").Enabled && czas.Elapsed < TimeSpan.FromSeconds(30))
                    Application.DoEvents();

                Assert.StartsWith("<?xml", Znajdz(okno, "txtBView").Text);
                // 2300 appears as 23,00. With no purchase rows, the purchase total is 0,00.
                Assert.Equal("23,00", Znajdz(okno, "txtBSumaSP").Text);
                Assert.Equal("0,00", Znajdz(okno, "txtBSumaZ").Text);
            }
            // The handler ran exactly once, and on the test's own thread.
            Assert.Equal(new[] { Thread.CurrentThread.ManagedThreadId }, watki);
        }

        [Fact]
        public void BezOknaNieudaneWczytaniePlikuGoNieUsuwa()
        {
            // The file has only the "FK" marker and no header, so loading it fails.
            string txt = Plik(Uruchomienie.Folder(), "dane.txt", "FK\n");

            // A path in the arguments selects the windowless run. Any message boxes are closed by
            // Komunikaty.
            using (var okno = new FGlowna(new[] { txt }))
                Uruchomienie.Komunikaty(okno.CzytajZapiszBezOkna);

            Assert.True(File.Exists(txt));
        }

        [Fact]
        public void BladZapisuWTlePokazujeKomunikatIOdblokowujePrzyciski()
        {
            string folder = Uruchomienie.Folder();
            // The invoice kind "XXX" makes the background save fail.
            string xml = Plik(folder, "dane_Faktura_2.xml", "<DSDaneJPK>" + Uruchomienie.Wiersz("DaneOgolne", DaneOgolne)
                + Uruchomienie.Wiersz("NAGLOWEK_FAKTURY", "UniqKey=1|RodzajFaktury=XXX") + "</DSDaneJPK>");

            using (var okno = new FGlowna(new string[0]))
            {
                Wywolaj(okno, "Wczytaj", xml, false);
                Wywolaj(okno, "btnZapisz_Click", null, EventArgs.Empty);
                var czas = Stopwatch.StartNew();
                while (!Znajdz(okno, "panel1").Enabled && czas.Elapsed < TimeSpan.FromSeconds(30))
                    Application.DoEvents();

                Assert.True(Znajdz(okno, "panel1").Enabled);
                // On failure, the view starts with the error prefix and panel1 is enabled again.
                Assert.StartsWith("Wystąpił błąd, dane nie zostały zapisane: ", Znajdz(okno, "txtBView").Text);
                // The error text includes the bad value.
                Assert.Contains("XXX", Znajdz(okno, "txtBView").Text);
            }
        }
    }
}
