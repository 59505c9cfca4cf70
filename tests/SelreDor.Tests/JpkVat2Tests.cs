/*
 * Checks that PobranieTXT_ZapisXML.Tworz_JPK_VAT_2 turns a list of text lines (an "FK" marker, a
 * company header line, then semicolon-separated entries) into a JPK_VAT (2) XML document. The
 * returned XmlDocument is reparsed as an XDocument so the tests can query the header, the subject,
 * the sale and purchase rows and the control sums. The same instance's SumaVATSP and SumaVATZA
 * properties are then checked against those sums. The last test runs the conversion inside
 * Uruchomienie.Komunikaty, which captures message box text, to check how an unknown tax office
 * code is reported.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using Xunit;

namespace SelreDor.Tests
{
    public class JpkVat2Tests
    {
        /// <summary>
        /// Ns is the namespace of the document's own elements. Etd is only used for the NIP, the
        /// full name and the address elements, as the asserts further down require.
        /// </summary>
        static readonly XNamespace Ns = "http://jpk.mf.gov.pl/wzor/2016/10/26/10261/";
        static readonly XNamespace Etd = "http://crd.gov.pl/xml/schematy/dziedzinowe/mf/2016/01/25/eD/DefinicjeTypy/";

        /// <summary>
        /// Reads an amount with the invariant culture, so a value such as "2.3" parses whatever the
        /// current culture is. A missing element makes Element return null, and the test then fails
        /// with an exception rather than a failed assert.
        /// </summary>
        static decimal Kwota(XElement e, string nazwa)
        {
            return decimal.Parse(e.Element(Ns + nazwa).Value, CultureInfo.InvariantCulture);
        }

        [Fact]
        public void Tworz_JPK_VAT_2_SkladaWierszeNaglowekPodmiotISumy()
        {
            // Amounts in the entries are in hundredths: 100000 becomes K_15=1000. C06 and C07
            // share fields 2-6 ("S;1;2017;1;1"), so they merge into one row that carries K_15/K_16
            // from C06 and K_17/K_18 from C07 (800 gives K_18=8).
            var linie = new List<string>
            {
                "FK",
                "2017;1;1471;Firma Testowa Sp. z o.o.;526-000-12-46;012345678;00-001;Warszawa;Prosta;1;2;PL;mazowieckie;Warszawa;Warszawa;VAT-7(17);1;",
                // ten sam klucz (pola 2-6) = jeden wiersz; wiersz zakupu z samymi zerami znika
                "C06;S;1;2017;1;1;05/01/2017;04/01/2017;;FV/1/2017;;PL 123-456-32-18;Odbiorca SA;Długa 5;00-002;Warszawa;;100000;23000",
                "C07;S;1;2017;1;1;05/01/2017;04/01/2017;;FV/1/2017;;PL 123-456-32-18;Odbiorca SA;Długa 5;00-002;Warszawa;;10000;800",
                "C01;S;2;2017;1;2;10/01/2017;;;FV/2/2017;;1234563218;Drugi Odbiorca;Krótka 1;00-003;Kraków;;5000;0",
                "D04;Z;1;2017;1;1;12/01/2017;15/01/2017;;ZAK/1;;987-654-32-10;Dostawca sp. j.;Polna 3;00-004;Łódź;;20000;4600",
                "D10;Z;2;2017;1;2;13/01/2017;13/01/2017;;ZAK/2;;9876543210;Inny Dostawca;Polna 4;00-004;Łódź;;0;0",
            };

            var p = new PobranieTXT_ZapisXML();
            // Tworz_JPK_VAT_2 returns an XmlDocument. Going through OuterXml lets the asserts use
            // LINQ to XML.
            var dok = XDocument.Parse(p.Tworz_JPK_VAT_2(linie).OuterXml);
            var jpk = dok.Root;

            Assert.Equal(Ns + "JPK", jpk.Name);
            var nag = jpk.Element(Ns + "Naglowek");
            var kod = nag.Element(Ns + "KodFormularza");
            Assert.Equal("JPK_VAT", kod.Value);
            Assert.Equal("JPK_VAT (2)", (string)kod.Attribute("kodSystemowy"));
            Assert.Equal("1-0", (string)kod.Attribute("wersjaSchemy"));
            Assert.Equal("2", nag.Element(Ns + "WariantFormularza").Value);
            Assert.Equal("1", nag.Element(Ns + "CelZlozenia").Value);
            // The header fields "2017;1" become the whole month: the first to the last day of
            // January.
            Assert.Equal("2017-01-01", nag.Element(Ns + "DataOd").Value);
            Assert.Equal("2017-01-31", nag.Element(Ns + "DataDo").Value);
            Assert.Equal("PLN", nag.Element(Ns + "DomyslnyKodWaluty").Value);
            Assert.Equal("1471", nag.Element(Ns + "KodUrzedu").Value);

            var podmiot = jpk.Element(Ns + "Podmiot1");
            var id = podmiot.Element(Ns + "IdentyfikatorPodmiotu");
            // The NIP loses its hyphens: "526-000-12-46" becomes "5260001246".
            Assert.Equal("5260001246", id.Element(Etd + "NIP").Value);
            Assert.Equal("Firma Testowa Sp. z o.o.", id.Element(Etd + "PelnaNazwa").Value);
            var adres = podmiot.Element(Ns + "AdresPodmiotu");
            // Ten address elements come out in this fixed order, which differs from the order of
            // the header fields. One header value ("Warszawa") fills more than one slot.
            Assert.Equal(new[] { "PL", "mazowieckie", "Warszawa", "Warszawa", "Prosta", "1", "2", "Warszawa", "00-001", "Warszawa" },
                adres.Elements().Select(e => e.Value));
            Assert.All(adres.Elements(), e => Assert.Equal(Etd, e.Name.Namespace));

            // Two sale rows remain: the merged C06/C07 row and the C01 row, numbered from 1.
            var sw = jpk.Elements(Ns + "SprzedazWiersz").ToList();
            Assert.Equal(2, sw.Count);
            Assert.Equal("1", sw[0].Element(Ns + "LpSprzedazy").Value);
            // Spaces and hyphens are removed from the counterparty number, and the "PL" prefix is
            // kept: "PL 123-456-32-18" becomes "PL1234563218".
            Assert.Equal("PL1234563218", sw[0].Element(Ns + "NrKontrahenta").Value);
            Assert.Equal("FV/1/2017", sw[0].Element(Ns + "DowodSprzedazy").Value);
            // Dates are rewritten from dd/MM/yyyy to yyyy-MM-dd. The first date is the issue date
            // and the second is the sale date.
            Assert.Equal("2017-01-05", sw[0].Element(Ns + "DataWystawienia").Value);
            Assert.Equal("2017-01-04", sw[0].Element(Ns + "DataSprzedazy").Value);
            Assert.Equal(new[] { "K_15", "K_16", "K_17", "K_18" },
                sw[0].Elements().Where(e => e.Name.LocalName.StartsWith("K_")).Select(e => e.Name.LocalName));
            Assert.Equal(1000m, Kwota(sw[0], "K_15"));
            Assert.Equal(230m, Kwota(sw[0], "K_16"));
            Assert.Equal(8m, Kwota(sw[0], "K_18"));
            // C01 has an empty second date, so no DataSprzedazy element is written.
            Assert.Null(sw[1].Element(Ns + "DataSprzedazy"));
            // C01 carries "5000;0": only the net field K_10 is written, and a zero tax field is
            // left out.
            Assert.Equal(new[] { "K_10" },
                sw[1].Elements().Where(e => e.Name.LocalName.StartsWith("K_")).Select(e => e.Name.LocalName));
            var sCtrl = jpk.Element(Ns + "SprzedazCtrl");
            Assert.Equal("2", sCtrl.Element(Ns + "LiczbaWierszySprzedazy").Value);
            // 238 = 230 + 8, the tax amounts of the merged row. The C01 row adds nothing.
            Assert.Equal(238m, Kwota(sCtrl, "PodatekNalezny"));

            // D10 has "0;0" and is dropped entirely, so only the D04 row remains, with its second
            // date as DataWplywu.
            var zw = jpk.Elements(Ns + "ZakupWiersz").Single();
            Assert.Equal("9876543210", zw.Element(Ns + "NrDostawcy").Value);
            Assert.Equal("2017-01-15", zw.Element(Ns + "DataWplywu").Value);
            Assert.Equal(200m, Kwota(zw, "K_43"));
            Assert.Equal(46m, Kwota(zw, "K_44"));
            var zCtrl = jpk.Element(Ns + "ZakupCtrl");
            Assert.Equal("1", zCtrl.Element(Ns + "LiczbaWierszyZakupow").Value);
            Assert.Equal(46m, Kwota(zCtrl, "PodatekNaliczony"));

            // The properties hold the same totals as PodatekNalezny and PodatekNaliczony.
            Assert.Equal(238m, p.SumaVATSP);
            Assert.Equal(46m, p.SumaVATZA);
        }

        // sam podatek przy zerowej kwocie netto (korekta podatku) trafia do wiersza, jak do sumy kontrolnej
        [Fact]
        public void Podatek_przy_zerowym_netto_jest_w_wierszu_i_w_sumie_kontrolnej()
        {
            var dok = XDocument.Parse(new PobranieTXT_ZapisXML().Tworz_JPK_VAT_2(new List<string> { "FK",
                "2017;1;1471;Firma Testowa Sp. z o.o.;526-000-12-46;012345678;00-001;Warszawa;Prosta;1;2;PL;mazowieckie;Warszawa;Warszawa;VAT-7(17);1;",
                "C11;S;1;2017;1;1;05/01/2017;;;FV/1/2017;;1234563218;Odbiorca SA;Długa 5;00-002;Warszawa;;0;500",
                "D05;Z;1;2017;1;1;12/01/2017;;;ZAK/1;;9876543210;Dostawca sp. j.;Polna 3;00-004;Łódź;;0;-1500" }).OuterXml).Root;

            var sw = dok.Element(Ns + "SprzedazWiersz");
            // Comparing "name=value" strings also checks that a zero net amount is written as "0"
            // next to a non-zero tax. 500 becomes 5.
            Assert.Equal(new[] { "K_23=0", "K_24=5" }, sw.Elements().Where(e => e.Name.LocalName.StartsWith("K_")).Select(e => e.Name.LocalName + "=" + e.Value));
            Assert.Equal(5m, Kwota(dok.Element(Ns + "SprzedazCtrl"), "PodatekNalezny"));
            var zw = dok.Element(Ns + "ZakupWiersz");
            // A negative tax keeps its sign: -1500 becomes -15, both in the row and in the control
            // sum.
            Assert.Equal(new[] { "K_45=0", "K_46=-15" }, zw.Elements().Where(e => e.Name.LocalName.StartsWith("K_")).Select(e => e.Name.LocalName + "=" + e.Value));
            Assert.Equal(-15m, Kwota(dok.Element(Ns + "ZakupCtrl"), "PodatekNaliczony"));
        }

        [Fact]
        public void Nieznany_kod_urzedu_daje_komunikat_zamiast_pliku_dla_innego_urzedu()
        {
            // Starts as null, so the assert below only passes if the call assigns null. An
            // exception thrown by the call would instead propagate out of Komunikaty and fail the
            // test.
            System.Xml.XmlDocument dok = null;

            // Komunikaty closes every modal box that opens during the call and returns the texts
            // of the message boxes.
            var komunikaty = Uruchomienie.Komunikaty(() => dok = new PobranieTXT_ZapisXML().Tworz_JPK_VAT_2(new List<string> { "FK",
                "2017;1;9999;Firma Testowa Sp. z o.o.;526-000-12-46;012345678;00-001;Warszawa;Prosta;1;2;PL;mazowieckie;Warszawa;Warszawa;VAT-7(17);1;" }));

            Assert.Null(dok);
            // Exactly one message is expected, and it names the code as "Item9999".
            Assert.Equal(new[] { "Nieznany kod urzędu skarbowego: Item9999" }, komunikaty);
        }
    }
}
