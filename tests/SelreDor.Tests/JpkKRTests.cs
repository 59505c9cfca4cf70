/*
 * Checks JPK_KR(1) output built from a semicolon-separated export. The export has a header line,
 * KONTO lines for the ZOiS balance and DEKRET lines that become both Dziennik entries and
 * KontoZapis postings. Tests split the text into lines and call Tworz_JPK_KR_1 directly, or run it
 * through Uruchomienie.Konwertuj to check the file name. Input amounts are integers in hundredths
 * and come out divided by 100.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using Xunit;

namespace SelreDor.Tests
{
    public class JpkKRTests
    {
        static readonly XNamespace kr = "http://jpk.mf.gov.pl/wzor/2016/03/09/03091/";

        /// <summary>
        /// The second line holds the period as dd/MM/yyyy and office 1471. The error theory swaps
        /// the office code by replacing ";1471;".
        /// </summary>
        const string Naglowek = "FK_JPK_KR(1)_v1-0\n"
            + "01/01/2023;31/01/2023;;;1471;Firma Testowa Sp. z o.o.;525-000-00-01;123456789;00-001;Warszawa;Prosta;1;2;Polska;mazowieckie;Warszawa;Warszawa\n";

        /// <summary>
        /// The last six fields are amounts. The last two are the cumulative debit and credit that
        /// set the balance side.
        /// </summary>
        const string Konta = "KONTO;100-01;B;Kasa;Kasa glowna;;100000;0;50000;20000;150000;20000\n"
            + "KONTO;201-02;B;Rozrachunki;Dostawcy;;0;30000;10000;40000;10000;70000\n";

        /// <summary>
        /// The fixed 12300 is the operation amount summed in DziennikCtrl. wn and ma are the
        /// posting amounts and miesiac feeds the entry number. konto is written with semicolons, so
        /// it fills three fields, and waluta and kwotaWaluta give the currency side.
        /// </summary>
        static string Dekret(string nr, string miesiac, string wn, string ma, string konto, string waluta, string kwotaWaluta)
        {
            return "DEKRET;1;" + nr + ";Zakup towaru;FV/1/2023;FZ;05/01/2023;04/01/2023;06/01/2023;ADM;Zakup towaru;12300;"
                + wn + ";" + ma + ";2023;" + miesiac + ";" + konto + ";" + waluta + ";" + kwotaWaluta + "\n";
        }

        /// <summary>
        /// Trimming the last newline keeps Split from yielding an empty final line. The XmlDocument
        /// is reparsed as an XDocument so tests can query it with LINQ.
        /// </summary>
        static XDocument Tworz(string tekst)
        {
            var dok = new PobranieTXT_ZapisXML().Tworz_JPK_KR_1(tekst.TrimEnd('\n').Split('\n').ToList());
            Assert.NotNull(dok);
            return XDocument.Parse(dok.OuterXml);
        }

        /// <summary>
        /// Returns null for an absent element, so absence can be checked with Assert.Null.
        /// </summary>
        static string Wartosc(XElement e, string nazwa)
        {
            var el = e.Element(kr + nazwa);
            return el == null ? null : el.Value;
        }

        [Fact]
        public void Program_zapisuje_JPK_KR_z_ZOiS_dziennikiem_zapisami_walutowymi_i_sumami()
        {
            var folder = Uruchomienie.Folder(numeryNIPKwartalne: "", zaokraglac: "true");
            var pliki = Uruchomienie.Konwertuj(folder, "dane.txt", Naglowek + Konta
                + Dekret("5", "1", "12300", "0", "201;02;001", "PLZ", "0")
                + Dekret("5", "1", "0", "12300", "100;01;001", "EUR", "2850"));

            Assert.Equal(new[] { "JPK_KR(1)_Okres_01.01.2023-31.01.2023.XML" }, pliki.Keys.ToArray());
            var jpk = pliki.Values.Single().Root;
            Assert.Equal(kr + "JPK", jpk.Name);
            Assert.Equal("1471", Wartosc(jpk.Element(kr + "Naglowek"), "KodUrzedu"));

            var zois = jpk.Elements(kr + "ZOiS").ToList();
            Assert.Equal(new[] { "100-01", "201-02" }, zois.Select(z => Wartosc(z, "KodKonta")));
            // Cumulative debit 150000 is shown as 1500. The balance 150000 - 20000 = 130000 is
            // shown as 1300.
            Assert.Equal("1500", Wartosc(zois[0], "ObrotyWinienNarast"));
            Assert.Equal("1300", Wartosc(zois[0], "SaldoWinien"));

            var dziennik = jpk.Elements(kr + "Dziennik").ToList();
            // Each DEKRET line gives its own entry even though both carry number 5. The date
            // 05/01/2023 becomes 2023-01-05.
            Assert.Equal(2, dziennik.Count);
            Assert.Equal("FV/1/2023", Wartosc(dziennik[0], "NrDowoduKsiegowego"));
            Assert.Equal("2023-01-05", Wartosc(dziennik[0], "DataOperacji"));
            var dzCtrl = jpk.Element(kr + "DziennikCtrl");
            Assert.Equal("2", Wartosc(dzCtrl, "LiczbaWierszyDziennika"));
            // 12300 + 12300 = 24600, divided by 100.
            Assert.Equal(246m, decimal.Parse(Wartosc(dzCtrl, "SumaKwotOperacji"), System.Globalization.CultureInfo.InvariantCulture));

            var zapisy = jpk.Elements(kr + "KontoZapis").ToList();
            // The three account parts are joined with dashes. The EUR credit keeps its currency
            // amount 2850 as 28.5, on the Ma side only.
            Assert.Equal("201-02-001", Wartosc(zapisy[0], "KodKontaWinien"));
            Assert.Equal("100-01-001", Wartosc(zapisy[1], "KodKontaMa"));
            Assert.Equal("123", Wartosc(zapisy[1], "KwotaMa"));
            Assert.Equal("EUR", Wartosc(zapisy[1], "KodWalutyMa"));
            Assert.Equal("28.5", Wartosc(zapisy[1], "KwotaMaWaluta"));
            Assert.Null(Wartosc(zapisy[1], "KwotaWinienWaluta"));
            var zCtrl = jpk.Element(kr + "KontoZapisCtrl");
            Assert.Equal("2", Wartosc(zCtrl, "LiczbaWierszyKontoZapisj"));
            Assert.Equal("123", Wartosc(zCtrl, "SumaWinien"));
            Assert.Equal("123", Wartosc(zCtrl, "SumaMa"));
        }

        /// <summary>
        /// The balance goes to the side with more cumulative turnover, as the difference over 100.
        /// 150000 against 20000 gives debit 1300, and 10000 against 70000 gives credit 600. Equal
        /// sides give 0 on both.
        /// </summary>
        [Theory]
        [InlineData("150000", "20000", "1300", "0")]
        [InlineData("10000", "70000", "0", "600")]
        [InlineData("50000", "50000", "0", "0")]
        public void Saldo_konca_okresu_po_stronie_przewagi_obrotow_narastajacych(string narastWn, string narastMa, string saldoWn, string saldoMa)
        {
            var zois = Tworz(Naglowek + "KONTO;130-05;B;Bank;Rachunek;;0;0;0;0;" + narastWn + ";" + narastMa + "\n")
                .Root.Element(kr + "ZOiS");

            Assert.Equal(saldoWn, Wartosc(zois, "SaldoWinien"));
            Assert.Equal(saldoMa, Wartosc(zois, "SaldoMa"));
        }

        [Fact]
        public void Numer_zapisu_to_rok_miesiac_z_zerem_i_numer_dekretu_w_dzienniku_i_na_koncie()
        {
            var jpk = Tworz(Naglowek + Dekret("7", "3", "12300", "0", "201;02;001", "PLZ", "0")).Root;

            // The number is year, then month padded to two digits, then the unpadded entry number:
            // month 3 and number 7 give 2023/03/7.
            Assert.Equal("2023/03/7", Wartosc(jpk.Element(kr + "Dziennik"), "NrZapisuDziennika"));
            Assert.Equal("2023/03/7", Wartosc(jpk.Element(kr + "KontoZapis"), "NrZapisu"));
        }

        [Theory]
        [InlineData("1471", "XYZ", "'XYZ'")]
        [InlineData("9999", "EUR", "Nieznany kod urzędu skarbowego: Item9999")]
        public void Blad_tworzenia_nieznana_waluta_lub_kod_urzedu_pokazuje_komunikat_a_pliku_nie_ma(string kodUrzedu, string waluta, string komunikat)
        {
            XmlDocument dok = null;

            // Currency XYZ or office 9999 must stop generation. The result stays null and exactly
            // one message is collected, containing the quoted currency or the office text.
            var komunikaty = Uruchomienie.Komunikaty(() => dok = new PobranieTXT_ZapisXML().Tworz_JPK_KR_1((Naglowek.Replace(";1471;", ";" + kodUrzedu + ";")
                + Dekret("1", "1", "12300", "0", "201;02;001", waluta, "2850")).TrimEnd('\n').Split('\n').ToList()));

            Assert.Null(dok);
            Assert.Contains(komunikat, Assert.Single(komunikaty));
        }

        /// <summary>
        /// Only a currency other than PLZ with a nonzero currency amount writes KodWalutyWinien and
        /// KwotaWinienWaluta. PLZ with 2850 and EUR with 0 leave both out. The Ma side stays empty
        /// because ma is 0.
        /// </summary>
        [Theory]
        [InlineData("PLZ", "2850", null)]
        [InlineData("EUR", "0", null)]
        [InlineData("CHF", "2850", "CHF")]
        public void Waluta_zapisu_tylko_dla_kodu_innego_niz_PLZ_z_kwota_w_walucie(string waluta, string kwotaWaluta, string kod)
        {
            var zapis = Tworz(Naglowek + Dekret("1", "1", "12300", "0", "201;02;001", waluta, kwotaWaluta))
                .Root.Element(kr + "KontoZapis");

            Assert.Equal(kod, Wartosc(zapis, "KodWalutyWinien"));
            Assert.Equal(kod == null ? null : "28.5", Wartosc(zapis, "KwotaWinienWaluta"));
            Assert.Null(Wartosc(zapis, "KwotaMaWaluta"));
        }
    }
}
