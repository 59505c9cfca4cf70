/*
 * Checks that a DSDaneJPK export with general data, invoice headers and invoice items converts
 * into one JPK_FA(1) document with the expected header, subject, invoices, rate table and control
 * sums. It also checks that an unknown tax office code stops the conversion with an
 * ArgumentException. Rows are built by Naglowek and Pozycja on top of Wiersz, the whole export
 * goes through Konwertuj with a Folder, and amounts in the result are read back with Kwota.
 */
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using SelreDor.PobranieXML;
using Xunit;
using static SelreDor.Tests.Uruchomienie;

namespace SelreDor.Tests
{
    public class JpkFA1Tests
    {
        /// <summary>
        /// Every element queried in the result is looked up under this namespace, except the REGON
        /// and Poczta fields, which sit under Etd.
        /// </summary>
        static readonly XNamespace Ns = "http://jpk.mf.gov.pl/wzor/2016/03/09/03095/";
        static readonly XNamespace Etd = "http://crd.gov.pl/xml/schematy/dziedzinowe/mf/2016/01/25/eD/DefinicjeTypy/";

        /// <summary>
        /// Every header gets the same issue date and client and zero amounts for the 8, 5, 0 and
        /// exempt rates, so only the 23 percent net and VAT and the gross total vary; klucz fills
        /// both UniqKey and NRFAKTURY.
        /// </summary>
        static string Naglowek(string klucz, string rodzaj, string nr, string netto23, string vat23, string brutto)
        {
            return Wiersz("NAGLOWEK_FAKTURY", "UniqKey=" + klucz + "|RodzajFaktury=" + rodzaj + "|DATA_W=2021-01-15T00:00:00|NrFakturyPelny=" + nr +
                "|NRFAKTURY=" + klucz + "|NazwaKlienta=Klient A|AdresKlienta=Kraków, Długa 5|NIPKlienta=1234563218|NETTO23=" + netto23 + "|VAT23=" + vat23 +
                "|NETTO8=0|VAT8=0|NETTO5=0|VAT5=0|NETTO0=0|NETTOzw=0|WARTOSCBRutto=" + brutto);
        }

        /// <summary>
        /// Each item is one piece whose unit price equals its net value; klucz repeats the UniqKey
        /// of the header the item belongs to.
        /// </summary>
        static string Pozycja(string klucz, string nr, string towar, string netto, string vat)
        {
            return Wiersz("POZYCJE_FAKTURY", "UniqKey=" + klucz + "|NrFakturyPelny=" + nr + "|NazwaTowaru=" + towar + "|Miara=szt|Ilosc=1|CenaNetto=" + netto +
                "|CenaBrutto_Opcjonalna=0|WartoscUpustu=0|WartoscNetto=" + netto + "|WartoscBrutto_Opcjonalna=0|ProcentVAT=" + vat + "|ODWROTNEOBCIAZENIE=false");
        }

        static decimal Kwota(XElement e, string nazwa)
        {
            // Invariant culture keeps "." as the decimal separator on any machine; a missing
            // element makes Value throw a NullReferenceException instead of giving zero.
            return decimal.Parse(e.Element(Ns + nazwa).Value, CultureInfo.InvariantCulture);
        }

        [Fact]
        public void Plik_faktura_1_w_dowolnej_wielkosci_liter_z_faktura_VAT_i_zaliczkowa_daje_JPK_FA_1_ze_stawkami_i_kwotami_zaliczki()
        {
            // Invoice 1 mixes a 23 percent item with one at ProcentVAT -2, invoice 2 is an advance
            // (ZAL) invoice, and Lokal is left empty.
            string dane = "<DSDaneJPK>" +
                Wiersz("DaneOgolne", "DataOd=2021-01-01T00:00:00|DataDo=2021-01-31T00:00:00|US=1471|Nazwa=Firma Testowa Sp. z o.o.|NIP=525-000-00-08" +
                    "|REGON=012345678|KodPoczt=00-001|Miasto=Warszawa|Ulica=Prosta|Dom=1|Lokal=|Wojewodztwo=mazowieckie|Powiat=Warszawa|Gmina=Warszawa") +
                Naglowek("1", "VAT", "FV 1/2021", "100.00", "23.00", "163.00") +
                Naglowek("2", "ZAL", "FZ 2/2021", "200.00", "46.00", "246.00") +
                Pozycja("1", "FV 1/2021", "Towar A", "100.00", "23") +
                Pozycja("1", "FV 1/2021", "Eksport usługi", "40.00", "-2") +
                Pozycja("2", "FZ 2/2021", "Zaliczka", "200.00", "23") +
                "</DSDaneJPK>";

            // The file name spells faktura_1 in lowercase, and the test expects it to still select
            // the FA(1) conversion.
            var pliki = Konwertuj(Folder(), "sprzedaz_faktura_1.xml", dane);

            // Exactly one output is expected, named after the DataOd to DataDo period in
            // day.month.year form.
            Assert.Equal(new[] { "JPK_FA(1)_Okres_01.01.2021-31.01.2021.XML" }, pliki.Keys);
            var jpk = pliki.Values.Single().Root;
            Assert.Equal(Ns + "JPK", jpk.Name);
            var naglowek = jpk.Element(Ns + "Naglowek");
            Assert.Equal("JPK_FA (1)", naglowek.Element(Ns + "KodFormularza").Attribute("kodSystemowy").Value);
            Assert.Equal("PLN", naglowek.Element(Ns + "DomyslnyKodWaluty").Value);
            Assert.Equal("1471", naglowek.Element(Ns + "KodUrzedu").Value);
            var podmiot = jpk.Element(Ns + "Podmiot1");
            Assert.Equal("012345678", podmiot.Element(Ns + "IdentyfikatorPodmiotu").Element(Etd + "REGON").Value);
            Assert.Equal("Warszawa", podmiot.Element(Ns + "AdresPodmiotu").Element(Etd + "Poczta").Value);
            // An empty Lokal yields no NrLokalu element at all, while Miasto is written as Poczta.
            Assert.Null(podmiot.Element(Ns + "AdresPodmiotu").Element(Etd + "NrLokalu"));

            var faktury = jpk.Elements(Ns + "Faktura").ToList();
            Assert.Equal(new[] { "VAT", "ZAL" }, faktury.Select(f => f.Element(Ns + "RodzajFaktury").Value));
            // Of the two invoices, the one holding the ProcentVAT -2 item is the one with P_19
            // true, and ZALZaplata appears only on the ZAL invoice.
            Assert.Equal("true", faktury[0].Element(Ns + "P_19").Value);
            Assert.Null(faktury[0].Element(Ns + "ZALZaplata"));
            Assert.Equal("false", faktury[1].Element(Ns + "P_19").Value);
            // For the advance invoice, ZALZaplata takes its gross 246.00 and ZALPodatek its VAT23
            // of 46.00.
            Assert.Equal(246m, Kwota(faktury[1], "ZALZaplata"));
            Assert.Equal(46m, Kwota(faktury[1], "ZALPodatek"));
            // WartoscFaktur sums the gross totals: 163 + 246 = 409.
            Assert.Equal(409m, Kwota(jpk.Element(Ns + "FakturaCtrl"), "WartoscFaktur"));
            Assert.Equal(23m, Kwota(jpk.Element(Ns + "StawkiPodatku"), "Stawka1"));

            var wiersze = jpk.Elements(Ns + "FakturaWiersz").ToList();
            // The -2 item gets no P_12 element, so the null-conditional selector yields null for
            // it.
            Assert.Equal(new[] { "23", null, "23" }, wiersze.Select(w => w.Element(Ns + "P_12")?.Value));
            Assert.All(wiersze, w => Assert.Equal("G", w.Attribute("typ").Value));
            Assert.Equal("3", jpk.Element(Ns + "FakturaWierszCtrl").Element(Ns + "LiczbaWierszyFaktur").Value);
            // Item net values across both invoices add up: 100 + 40 + 200 = 340.
            Assert.Equal(340m, Kwota(jpk.Element(Ns + "FakturaWierszCtrl"), "WartoscWierszyFaktur"));
        }

        [Fact]
        public void Nieznany_kod_urzedu_przerywa_tworzenie_pliku()
        {
            // This test writes the input itself and calls WczytajZapiszXMLFaktura_1 directly, with
            // DaneOgolne holding only the period and US 9999.
            string plik = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + "_Faktura_1.xml");
            File.WriteAllText(plik, "<DSDaneJPK>" + Wiersz("DaneOgolne", "DataOd=2021-01-01T00:00:00|DataDo=2021-01-31T00:00:00|US=9999") + "</DSDaneJPK>");

            var blad = Assert.Throws<System.ArgumentException>(() => ClassPobranieXML.WczytajZapiszXMLFaktura_1(plik));
            File.Delete(plik);

            // The message carries the rejected code with an Item prefix.
            Assert.Equal("Nieznany kod urzędu skarbowego: Item9999", blad.Message);
        }
    }
}
