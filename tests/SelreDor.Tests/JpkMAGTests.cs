/*
 * Checks JPK_MAG(1) output from a semicolon-separated export of document rows after a header line.
 * Tworz_JPK_MAG_1 returns a dictionary with one XmlDocument per warehouse, and Konwertuj writes
 * each one as its own file. A row carries two warehouse parts, a type (PZ, WZ, RW or MM), a number
 * split over two fields, a date, both parties and item data. It ends with two amounts in
 * hundredths, the last being the line value.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using Xunit;

namespace SelreDor.Tests
{
    public class JpkMAGTests
    {
        static readonly XNamespace Ns = "http://jpk.mf.gov.pl/wzor/2016/03/09/03093/";

        /// <summary>
        /// The header holds the period as dd/MM/yyyy and office 1471, which the last test replaces
        /// with 9999.
        /// </summary>
        const string Naglowek =
            "JPK_MAG(1)\n" +
            "01/01/2021;31/01/2021;1471;Firma Testowa Sp. z o.o.;525-000-00-08;012345678;00-001;Warszawa;Prosta;1;2;PL;mazowieckie;Warszawa;Warszawa;;1\n";

        static decimal Kwota(XElement e, string nazwa)
        {
            return decimal.Parse(e.Element(Ns + nazwa).Value, CultureInfo.InvariantCulture);
        }

        [Fact]
        public void Eksport_z_dwoma_magazynami_daje_plik_na_kazdy_magazyn()
        {
            string tekst = Naglowek +
                "1;1;PZ;PZ/001;/2021;05/01/2021;Hurtownia ABC;FV 12/2021;T001;Towar A;1000;szt;1250;12500\n" +
                "1;1;WZ;WZ/001;/2021;10/01/2021;Klient XYZ;FV 1/2021;T001;Towar A;300;szt;1250;3750\n" +
                "1;1;RW;RW/001;/2021;12/01/2021;Magazyn 1;Produkcja;T002;Towar B;100;kg;410;410\n" +
                "1;1;MM;MM/001;/2021;15/01/2021;Magazyn 1;Magazyn 2;T001;Towar A;200;szt;1250;2500\n" +
                "2;1;PZ;PZ/002;/2021;15/01/2021;;;T001;Towar A;200;szt;1250;2500\n";

            var folder = Uruchomienie.Folder(numeryNIPKwartalne: "", zaokraglac: "true");
            var pliki = Uruchomienie.Konwertuj(folder, "dane.txt", tekst);

            // Warehouse parts 1;1 and 2;1 are padded to three digits and joined, giving files for
            // 001-001 and 002-001.
            Assert.Equal(new[] {
                "JPK_MAG(1)_Okres_01.01.2021-31.01.2021_Magazyn_001-001.XML",
                "JPK_MAG(1)_Okres_01.01.2021-31.01.2021_Magazyn_002-001.XML" }, pliki.Keys.OrderBy(k => k));

            var jpk1 = pliki["JPK_MAG(1)_Okres_01.01.2021-31.01.2021_Magazyn_001-001.XML"].Root;
            Assert.Equal(Ns + "JPK", jpk1.Name);
            Assert.Equal("JPK_MAG (1)", jpk1.Element(Ns + "Naglowek").Element(Ns + "KodFormularza").Attribute("kodSystemowy").Value);
            Assert.Equal("1471", jpk1.Element(Ns + "Naglowek").Element(Ns + "KodUrzedu").Value);
            Assert.Equal("001-001", jpk1.Element(Ns + "Magazyn").Value);
            // The two number fields join: PZ/001 and /2021 give PZ/001/2021. Each sum is the last
            // amount over 100: 12500 gives 125, 3750 gives 37.5, 410 gives 4.1 and 2500 gives 25.
            foreach (var (dok, suma) in new[] { ("PZ", 125m), ("WZ", 37.5m), ("RW", 4.1m), ("MM", 25m) })
            {
                var sekcja = jpk1.Element(Ns + dok);
                Assert.Equal(dok + "/001/2021", sekcja.Element(Ns + dok + "Wartosc").Element(Ns + "Numer" + dok).Value);
                Assert.Single(sekcja.Elements(Ns + dok + "Wiersz"));
                Assert.Equal("1", sekcja.Element(Ns + dok + "Ctrl").Element(Ns + "Liczba" + dok).Value);
                Assert.Equal(suma, Kwota(sekcja.Element(Ns + dok + "Ctrl"), "Suma" + dok));
            }

            var jpk2 = pliki["JPK_MAG(1)_Okres_01.01.2021-31.01.2021_Magazyn_002-001.XML"].Root;
            Assert.Equal("002-001", jpk2.Element(Ns + "Magazyn").Value);
            // An empty supplier becomes BRAK. A type with no rows in a warehouse gets no section.
            Assert.Equal("BRAK", jpk2.Element(Ns + "PZ").Element(Ns + "PZWartosc").Element(Ns + "Dostawca").Value);
            Assert.Null(jpk2.Element(Ns + "WZ"));
            Assert.Null(jpk2.Element(Ns + "RW"));
            Assert.Null(jpk2.Element(Ns + "MM"));
        }

        [Theory]
        [InlineData("PZ")]
        [InlineData("WZ")]
        [InlineData("RW")]
        [InlineData("MM")]
        public void Wiersze_jednego_dokumentu_sumuja_sie_w_jedna_Wartosc_i_sume_kontrolna(string dok)
        {
            // Two rows of A/001 and one of B/002 are added after the two header lines.
            var linie = new List<string>(Naglowek.TrimEnd('\n').Split('\n'))
            {
                "1;1;" + dok + ";A/001;/2021;05/01/2021;Od;Do;T001;Towar A;100;szt;12345;12345",
                "1;1;" + dok + ";A/001;/2021;05/01/2021;Od;Do;T002;Towar B;100;szt;205;205",
                "1;1;" + dok + ";B/002;/2021;06/01/2021;Od;Do;T001;Towar A;100;szt;100;100"
            };

            var wynik = new PobranieTXT_ZapisXML().Tworz_JPK_MAG_1(linie);

            var sekcja = XDocument.Parse(Assert.Single(wynik).Value.OuterXml).Root.Element(Ns + dok);
            var wartosci = sekcja.Elements(Ns + dok + "Wartosc").ToList();
            // Rows merge by document number. A/001 is 12345 + 205 = 12550, shown as 125.50. Each
            // row still keeps its own WartoscPozycji.
            Assert.Equal(new[] { "A/001/2021", "B/002/2021" }, wartosci.Select(w => w.Element(Ns + "Numer" + dok).Value));
            Assert.Equal(125.50m, Kwota(wartosci[0], "Wartosc" + dok));
            Assert.Equal(1.00m, Kwota(wartosci[1], "Wartosc" + dok));
            Assert.Equal(new[] { 123.45m, 2.05m, 1.00m },
                sekcja.Elements(Ns + dok + "Wiersz").Select(w => Kwota(w, "WartoscPozycji" + dok)));
            var ctrl = sekcja.Element(Ns + dok + "Ctrl");
            // The count is documents, not rows, and the sum is 125.50 + 1.00.
            Assert.Equal("2", ctrl.Element(Ns + "Liczba" + dok).Value);
            Assert.Equal(126.50m, Kwota(ctrl, "Suma" + dok));
        }

        [Fact]
        public void Nieznany_kod_urzedu_daje_komunikat_zamiast_pliku_dla_innego_urzedu()
        {
            Dictionary<string, System.Xml.XmlDocument> wynik = null;

            var komunikaty = Uruchomienie.Komunikaty(() => wynik = new PobranieTXT_ZapisXML().Tworz_JPK_MAG_1(new List<string>(
                Naglowek.Replace(";1471;", ";9999;").TrimEnd('\n').Split('\n')) { "1;1;PZ;A/001;/2021;05/01/2021;Od;Do;T001;Towar A;100;szt;100;100" }));

            // An unknown office gives an empty dictionary, not null, plus a single message.
            Assert.Empty(wynik);
            Assert.Equal(new[] { "Nieznany kod urzędu skarbowego: Item9999" }, komunikaty);
        }
    }
}
