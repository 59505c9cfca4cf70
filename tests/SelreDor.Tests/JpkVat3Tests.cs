/*
 * Tests JPK_VAT (3) output in two ways: in process through Tworz_JPK_VAT_3, and end to end by
 * running the program under Mono through Uruchomienie.Konwertuj, which returns the written XML
 * files by name. Helpers build the input lines from an "FK" marker, a header sharing the company
 * fields in Firma, and the entries. Wiersze flattens each matching element's children into one
 * "name=value|..." string, so a single assert checks both the order of the elements and their
 * values. The cases cover a plain declaration, which VAT-7(18) inputs still produce version 3, a
 * correction with skipped empty rows, and a NIP for which every K_ field is written.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Xunit;

namespace SelreDor.Tests
{
    public class JpkVat3Tests
    {
        /// <summary>
        /// Wiersze matches children by LocalName only, so the namespace is checked just for the
        /// root's direct children.
        /// </summary>
        static readonly XNamespace ns = "http://jpk.mf.gov.pl/wzor/2017/11/13/1113/";

        /// <summary>
        /// Begins with ';' so it follows "year;month", and ends with ';' so the declaration code
        /// comes next.
        /// </summary>
        const string Firma = ";1471;Firma Testowa;526-000-12-46;012345678;00-001;Warszawa;Prosta;1;2;Polska;mazowieckie;Warszawa;Warszawa;";

        static List<string> Linie(string naglowek, params string[] pozycje)
        {
            return new[] { "FK", naglowek }.Concat(pozycje).ToList();
        }

        /// <summary>
        /// The instance is returned through out so that a test can read SumaVATSP and SumaVATZA
        /// after the conversion.
        /// </summary>
        static XDocument Tworz(List<string> linie, out PobranieTXT_ZapisXML pXML)
        {
            pXML = new PobranieTXT_ZapisXML();
            return XDocument.Parse(pXML.Tworz_JPK_VAT_3(linie).OuterXml);
        }

        // każdy element jako "nazwa=wartość|…"
        static string[] Wiersze(XDocument doc, string nazwa)
        {
            // Only one level is flattened. A child that has its own children would show their text
            // run together in e.Value.
            return doc.Root.Elements(ns + nazwa)
                .Select(w => string.Join("|", w.Elements().Select(e => e.Name.LocalName + "=" + e.Value))).ToArray();
        }

        [Fact]
        public void Vat17_ZapisujeJpkVat3ZWierszamiAdresamiISumami()
        {
            // Joined with "\n" plus a final newline, because this text is written to dane.txt for
            // the executable. The header ends with an e-mail field, which reappears in Podmiot1.
            string tekst = string.Join("\n", Linie("2017;11" + Firma + "VAT-7(17);1;biuro@firma.pl",
                "C01;S;1;2;;;20/11/2017;;;FV 2/11/2017;;;Jan Kowalski;ul. Krotka 3;30-001;Krakow;;20000;0;;",
                "C06;S;1;1;;;15/11/2017;14/11/2017;;FV 1/11/2017;;PL526-000-12-46;Odbiorca A;ul. Prosta 5;00-950;Warszawa;;10000;2300;;",
                "C07;S;1;1;;;15/11/2017;14/11/2017;;FV 1/11/2017;;PL526-000-12-46;Odbiorca A;ul. Prosta 5;00-950;Warszawa;;5000;400;;",
                "D05;Z;2;1;;;03/11/2017;06/11/2017;;F/123/2017;;774-000-14-54;Dostawca B;ul. Dluga 7;80-001;Gdansk;;40000;9200;;",
                "D04;Z;2;2;;;04/11/2017;07/11/2017;;F/9/2017;;1234563218;Dostawca C;ul. Polna 2;60-001;Poznan;;100000;23000;;")) + "\n";

            // Folder() gives a fresh folder holding copies of the program with default settings:
            // rounding on and an empty quarterly NIP list.
            var pliki = Uruchomienie.Konwertuj(Uruchomienie.Folder(), "dane.txt", tekst);

            // Only one file is written. Its name carries the version, the year, the month without
            // a leading zero, and the declaration code.
            Assert.Equal(new[] { "JPK_VAT(3)_2017_11_VAT-7(17).XML" }, pliki.Keys.ToArray());
            var doc = pliki.Values.Single();
            var naglowek = doc.Root.Element(ns + "Naglowek");
            Assert.Equal("JPK_VAT (3)", (string)naglowek.Element(ns + "KodFormularza").Attribute("kodSystemowy"));
            // For version 3, header purpose "1" gives CelZlozenia 0. In the correction test, "2"
            // gives 1.
            Assert.Equal("0", (string)naglowek.Element(ns + "CelZlozenia"));
            Assert.Equal("2017-11-30", (string)naglowek.Element(ns + "DataDo"));
            // Podmiot1 holds only the NIP, the name and the e-mail, with no address elements.
            Assert.Equal(new[] { "NIP=5260001246|PelnaNazwa=Firma Testowa|Email=biuro@firma.pl" }, Wiersze(doc, "Podmiot1"));
            // The rows follow the fourth field rather than the input order: C06/C07 (…;1) merge
            // into row 1, and C01 (…;2) becomes row 2. An empty counterparty number is written as
            // "brak", and the address is "street postcode town".
            Assert.Equal(new[] {
                "LpSprzedazy=1|NrKontrahenta=PL5260001246|NazwaKontrahenta=Odbiorca A|AdresKontrahenta=ul. Prosta 5 00-950 Warszawa|DowodSprzedazy=FV 1/11/2017|DataWystawienia=2017-11-15|DataSprzedazy=2017-11-14|K_15=100|K_16=23|K_17=50|K_18=4",
                "LpSprzedazy=2|NrKontrahenta=brak|NazwaKontrahenta=Jan Kowalski|AdresKontrahenta=ul. Krotka 3 30-001 Krakow|DowodSprzedazy=FV 2/11/2017|DataWystawienia=2017-11-20|K_10=200" },
                Wiersze(doc, "SprzedazWiersz"));
            // 27 = 23 + 4, the tax of the merged row. C01's zero tax adds nothing.
            Assert.Equal(new[] { "LiczbaWierszySprzedazy=2|PodatekNalezny=27" }, Wiersze(doc, "SprzedazCtrl"));
            // D05 gives K_45/K_46 and D04 gives K_43/K_44. As with sales, the rows are ordered by
            // the fourth field, and the supplier number loses its hyphens.
            Assert.Equal(new[] {
                "LpZakupu=1|NrDostawcy=7740001454|NazwaDostawcy=Dostawca B|AdresDostawcy=ul. Dluga 7 80-001 Gdansk|DowodZakupu=F/123/2017|DataZakupu=2017-11-03|DataWplywu=2017-11-06|K_45=400|K_46=92",
                "LpZakupu=2|NrDostawcy=1234563218|NazwaDostawcy=Dostawca C|AdresDostawcy=ul. Polna 2 60-001 Poznan|DowodZakupu=F/9/2017|DataZakupu=2017-11-04|DataWplywu=2017-11-07|K_43=1000|K_44=230" },
                Wiersze(doc, "ZakupWiersz"));
            // 322 = 92 + 230.
            Assert.Equal(new[] { "LiczbaWierszyZakupow=2|PodatekNaliczony=322" }, Wiersze(doc, "ZakupCtrl"));
        }

        // VAT-7(18) pod FK za okres sprzed 2020-10 oraz eksport EMAT (każdy okres) dają JPK_VAT(3), nie JPK_V7M(1)
        [Theory]
        [InlineData("FK", "2020;9", "JPK_VAT(3)_2020_9_VAT-7(18).XML")]
        [InlineData("EMAT", "2020;11", "JPK_VAT(3)_2020_11_VAT-7(18).XML")]
        public void Vat18_SprzedPazdziernika2020LubEmat_DajeJpkVat3(string pierwszaLinia, string okres, string plik)
        {
            // The trailing run of zeros is an extra field after the amounts, and it must not break
            // parsing.
            string tekst = pierwszaLinia + "\n" + okres + Firma + "VAT-7(18);1;\n" +
                "C06;S;1;1;;;15/09/2020;;;FV 1;;5260001246;Odbiorca A;ul. Prosta 5;00-950;Warszawa;;12345;2839;;000000000000000000000000000\n";

            var pliki = Uruchomienie.Konwertuj(Uruchomienie.Folder(), "dane.txt", tekst);

            Assert.Equal(new[] { plik }, pliki.Keys.ToArray());
            Assert.Equal(ns + "JPK", pliki[plik].Root.Name);
            // 2839 becomes 28.39 with a decimal point, even though Konwertuj starts the program
            // with a Polish LANG.
            Assert.Equal(new[] { "LiczbaWierszySprzedazy=1|PodatekNalezny=28.39" }, Wiersze(pliki[plik], "SprzedazCtrl"));
        }

        [Fact]
        public void Korekta_CelZlozenia1_K37DodajeK38PomniejszaPodatek_PustyZakupPominiety_SumyDoOkna()
        {
            // Purpose "2" in the header marks a correction. D05 ("0;0") should vanish, and D07
            // carries only a negative tax.
            var doc = Tworz(Linie("2017;12" + Firma + "VAT-7(17);2;",
                "C06;S;1;1;;;15/12/2017;;;FV 1;;5260001246;Odbiorca A;ul. Prosta 5;00-950;Warszawa;;10000;2300;;",
                "C20;S;1;2;;;16/12/2017;;;WNT 1;;DE123456789;Auto GmbH;Hauptstr. 1;10115;Berlin;;0;500;;",
                "C19;S;1;3;;;17/12/2017;;;KASA 1;;;;;;;;0;100;;",
                "D05;Z;2;1;;;03/12/2017;;;F/1;;7740001454;Dostawca B;ul. Dluga 7;80-001;Gdansk;;0;0;;",
                "D07;Z;2;2;;;04/12/2017;;;KOR/2;;1234563218;Dostawca C;ul. Polna 2;60-001;Poznan;;0;-1500;;"), out var pXML);

            Assert.Equal("1", (string)doc.Root.Element(ns + "Naglowek").Element(ns + "CelZlozenia"));
            // 19 = 23 + 1 − 5: the 1.00 from C19 counts up and the 5.00 from C20 counts down, the
            // only signs that give 19.
            Assert.Equal(new[] { "LiczbaWierszySprzedazy=3|PodatekNalezny=19" }, Wiersze(doc, "SprzedazCtrl"));
            // After D05 is dropped, the remaining row is renumbered 1. There is no DataWplywu
            // because the second date is empty, and with a zero net amount only K_47 is written.
            Assert.Equal(new[] { "LpZakupu=1|NrDostawcy=1234563218|NazwaDostawcy=Dostawca C|AdresDostawcy=ul. Polna 2 60-001 Poznan|DowodZakupu=KOR/2|DataZakupu=2017-12-04|K_47=-15" },
                Wiersze(doc, "ZakupWiersz"));
            Assert.Equal(new[] { "LiczbaWierszyZakupow=1|PodatekNaliczony=-15" }, Wiersze(doc, "ZakupCtrl"));
            // Both properties equal the control sums, including the negative purchase tax.
            Assert.Equal(19m, pXML.SumaVATSP);
            Assert.Equal(-15m, pXML.SumaVATZA);
        }

        // NIP 1112223344 (firma wzorcowa): wszystkie pola K_ zapisane, także zerowe
        [Fact]
        public void Nip1112223344_ZapisujeWszystkiePolaK()
        {
            // Only the office, name, NIP and declaration fields are filled in. The conversion runs
            // in process, so no program settings are involved.
            var doc = Tworz(new List<string> { "FK", "2017;12;1471;Firma Wzorcowa;111-222-33-44;;;;;;;;;;;VAT-7(17);1;",
                "C06;S;1;1;;;15/12/2017;;;FV 1;;5260001246;Odbiorca A;ul. Prosta 5;00-950;Warszawa;;10000;2300;;",
                "D05;Z;2;1;;;03/12/2017;;;F/1;;7740001454;Dostawca B;ul. Dluga 7;80-001;Gdansk;;40000;9200;;" }, out _);

            var kSprzedaz = doc.Root.Element(ns + "SprzedazWiersz").Elements().Where(e => e.Name.LocalName.StartsWith("K_"));
            // K_10 to K_38 (29 fields) appear in order, even when zero.
            Assert.Equal(Enumerable.Range(10, 29).Select(k => "K_" + k), kSprzedaz.Select(e => e.Name.LocalName));
            // Only the C06 values are non-zero: 10000 becomes 100 and 2300 becomes 23.
            Assert.Equal(new[] { "100", "23" }, kSprzedaz.Where(e => e.Value != "0").Select(e => e.Value));
            var kZakup = doc.Root.Element(ns + "ZakupWiersz").Elements().Where(e => e.Name.LocalName.StartsWith("K_"));
            // The purchase row likewise lists all of K_43 to K_50.
            Assert.Equal(Enumerable.Range(43, 8).Select(k => "K_" + k), kZakup.Select(e => e.Name.LocalName));
        }
    }
}
