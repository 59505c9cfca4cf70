/*
 * Checks the JPK_FA(3) conversion of invoice exports. Two helpers build DSDaneJPK rows for invoice
 * headers and line items using the statically imported Wiersz. One test runs a whole export
 * through Uruchomienie.Konwertuj and checks the single output file's header, invoices, rows and
 * control sums. The other calls ClassPobranieXML.WczytajZapiszXMLFaktura_3 on a temp file to check
 * that an unknown tax office code throws.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using SelreDor.PobranieXML;
using Xunit;
using static SelreDor.Tests.Uruchomienie;

namespace SelreDor.Tests
{
    public class JpkFA3Tests
    {
        static readonly XNamespace Ns = "http://jpk.mf.gov.pl/wzor/2019/09/27/09271/";
        static readonly XNamespace Etd = "http://crd.gov.pl/xml/schematy/dziedzinowe/mf/2018/08/24/eD/DefinicjeTypy/";

        /// <summary>
        /// kwoty holds six semicolon-separated amounts in this order: NETTO23, VAT23, NETTO8, VAT8,
        /// NETTOzw, WARTOSCBRutto. The 5% and 0% fields stay 0, and klucz fills both UniqKey and
        /// NRFAKTURY. With fewer than six parts, indexing n throws IndexOutOfRangeException.
        /// </summary>
        static string Naglowek(string klucz, string rodzaj, string nr, string klient, string nip, string kwoty)
        {
            var n = kwoty.Split(';');
            return Wiersz("NAGLOWEK_FAKTURY", "UniqKey=" + klucz + "|RodzajFaktury=" + rodzaj + "|DATA_W=2021-01-10T00:00:00|NrFakturyPelny=" + nr +
                "|NRFAKTURY=" + klucz + "|NazwaKlienta=" + klient + "|AdresKlienta=Kraków, Długa 5|NIPKlienta=" + nip +
                "|NETTO23=" + n[0] + "|VAT23=" + n[1] + "|NETTO8=" + n[2] + "|VAT8=" + n[3] + "|NETTO5=0|VAT5=0|NETTO0=0|NETTOzw=" + n[4] + "|WARTOSCBRutto=" + n[5]);
        }

        /// <summary>
        /// ProcentVAT -1 is how an exempt row is passed; the P_12 check below shows it becomes zw.
        /// </summary>
        static string Pozycja(string klucz, string nr, string towar, string ilosc, string cena, string netto, string vat)
        {
            return Wiersz("POZYCJE_FAKTURY", "UniqKey=" + klucz + "|NrFakturyPelny=" + nr + "|NazwaTowaru=" + towar + "|Miara=szt|Ilosc=" + ilosc +
                "|CenaNetto=" + cena + "|CenaBrutto_Opcjonalna=0|WartoscUpustu=0|WartoscNetto=" + netto + "|WartoscBrutto_Opcjonalna=0|ProcentVAT=" + vat +
                "|ODWROTNEOBCIAZENIE=false");
        }

        /// <summary>
        /// The invariant culture makes "100.00" parse the same on any machine. A missing element
        /// throws NullReferenceException rather than giving a default.
        /// </summary>
        static decimal Kwota(XElement e, string nazwa)
        {
            return decimal.Parse(e.Element(Ns + nazwa).Value, CultureInfo.InvariantCulture);
        }

        [Fact]
        public void Plik_Faktura_3_z_faktura_VAT_i_zaliczkowa_daje_JPK_FA_3_z_wierszami_i_sumami_kontrolnymi()
        {
            // Invoice 1 has 23%, 8% and exempt amounts. Invoice 2 is an advance invoice with a
            // blank name and no NIP. Invoice 3 is foreign and all zero. The four rows belong to
            // the first two invoices.
            string dane = "<DSDaneJPK>" +
                Wiersz("DaneOgolne", "DataOd=2021-01-01T00:00:00|DataDo=2021-01-31T00:00:00|US=1471|Nazwa=Firma Testowa Sp. z o.o.|NIP=525-000-00-08" +
                    "|REGON=012345678|KodPoczt=00-001|Miasto=Warszawa|Ulica=Prosta|Dom=1|Lokal=2|Wojewodztwo=mazowieckie|Powiat=Warszawa|Gmina=Warszawa") +
                Naglowek("1", "VAT", "FV 1/2021", "Klient A", "123-456-32-18", "100.00;23.00;50.00;4.00;30.00;207.00") +
                Naglowek("2", "ZAL", "FZ 2/2021", " ", "", "200.00;46.00;0;0;0;246.00") +
                Naglowek("3", "VAT", "FV 3/2021", "Kunde GmbH", "DE 123456789", "0;0;0;0;0;0") +
                Pozycja("1", "FV 1/2021", "Towar A", "2", "50.00", "100.00", "23") +
                Pozycja("1", "FV 1/2021", "Towar B", "1", "50.00", "50.00", "8") +
                Pozycja("1", "FV 1/2021", "Usługa C", "1", "30.00", "30.00", "-1") +
                Pozycja("2", "FZ 2/2021", "Zaliczka", "0", "0", "200.00", "23") +
                "</DSDaneJPK>";

            var folder = Uruchomienie.Folder(numeryNIPKwartalne: "", zaokraglac: "true");
            var pliki = Uruchomienie.Konwertuj(folder, "dane_Faktura_3.xml", dane);

            // DataOd and DataDo appear in the name as dd.MM.yyyy.
            Assert.Equal(new[] { "JPK_FA(3)_Okres_01.01.2021-31.01.2021.XML" }, pliki.Keys);
            var jpk = pliki["JPK_FA(3)_Okres_01.01.2021-31.01.2021.XML"].Root;
            Assert.Equal(Ns + "JPK", jpk.Name);
            var naglowek = jpk.Element(Ns + "Naglowek");
            Assert.Equal("JPK_FA (3)", naglowek.Element(Ns + "KodFormularza").Attribute("kodSystemowy").Value);
            Assert.Equal("1471", naglowek.Element(Ns + "KodUrzedu").Value);
            Assert.Equal("5250000008", jpk.Element(Ns + "Podmiot1").Element(Ns + "IdentyfikatorPodmiotu").Element(Etd + "NIP").Value);
            Assert.Equal("00-001", jpk.Element(Ns + "Podmiot1").Element(Ns + "AdresPodmiotu").Element(Etd + "KodPocztowy").Value);

            var faktury = jpk.Elements(Ns + "Faktura").ToList();
            Assert.Equal(new[] { "VAT", "ZAL", "VAT" }, faktury.Select(f => f.Element(Ns + "RodzajFaktury").Value));
            Assert.All(faktury, f => Assert.Equal("PLN", f.Element(Ns + "KodWaluty").Value));
            var vat = faktury[0];
            // Dashes are removed from the client NIP. Amounts map by rate: NETTO23 to P_13_1, VAT8
            // to P_14_2 and NETTOzw to P_13_7. The zero 5% net produces no P_13_3 at all.
            Assert.Equal("1234563218", vat.Element(Ns + "P_5B").Value);
            Assert.Equal(100m, Kwota(vat, "P_13_1"));
            Assert.Equal(4m, Kwota(vat, "P_14_2"));
            Assert.Equal(30m, Kwota(vat, "P_13_7"));
            Assert.Null(vat.Element(Ns + "P_13_3"));
            Assert.Null(vat.Element(Ns + "NrFaZaliczkowej"));
            var zal = faktury[1];
            // The blank name becomes BRAK Nazwy, and the empty NIP and zero 8% net leave out P_5B
            // and P_13_2. NrFaZaliczkowej is 2, the value the helper put in both UniqKey and
            // NRFAKTURY.
            Assert.Equal("BRAK Nazwy", zal.Element(Ns + "P_3A").Value);
            Assert.Null(zal.Element(Ns + "P_5B"));
            Assert.Null(zal.Element(Ns + "P_13_2"));
            Assert.Equal("2", zal.Element(Ns + "NrFaZaliczkowej").Value);
            // The space inside the foreign NIP is removed. The zero invoice still counts in
            // LiczbaFaktur. WartoscFaktur is the gross sum 207 + 246 + 0 = 453.
            Assert.Equal("DE123456789", faktury[2].Element(Ns + "P_5B").Value);
            Assert.Equal("3", jpk.Element(Ns + "FakturaCtrl").Element(Ns + "LiczbaFaktur").Value);
            Assert.Equal(453m, Kwota(jpk.Element(Ns + "FakturaCtrl"), "WartoscFaktur"));

            var wiersze = jpk.Elements(Ns + "FakturaWiersz").ToList();
            Assert.Equal(new[] { "23", "8", "zw", "23" }, wiersze.Select(w => w.Element(Ns + "P_12").Value));
            Assert.Equal(new[] { "FV 1/2021", "FV 1/2021", "FV 1/2021", "FZ 2/2021" }, wiersze.Select(w => w.Element(Ns + "P_2B").Value));
            // The advance row has Ilosc 0 and CenaNetto 0, and both P_8B and P_9A are left out.
            Assert.Null(wiersze[3].Element(Ns + "P_8B"));
            Assert.Null(wiersze[3].Element(Ns + "P_9A"));
            Assert.Equal("4", jpk.Element(Ns + "FakturaWierszCtrl").Element(Ns + "LiczbaWierszyFaktur").Value);
            // 380 is the WartoscNetto sum 100 + 50 + 30 + 200.
            Assert.Equal(380m, Kwota(jpk.Element(Ns + "FakturaWierszCtrl"), "WartoscWierszyFaktur"));
        }

        [Fact]
        public void Nieznany_kod_urzedu_przerywa_tworzenie_pliku()
        {
            string plik = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + "_Faktura_3.xml");
            // Only the period and US=9999 are given; the code is rejected before anything else is
            // needed.
            File.WriteAllText(plik, "<DSDaneJPK>" + Wiersz("DaneOgolne", "DataOd=2021-01-01T00:00:00|DataDo=2021-01-31T00:00:00|US=9999") + "</DSDaneJPK>");

            var blad = Assert.Throws<ArgumentException>(() => ClassPobranieXML.WczytajZapiszXMLFaktura_3(plik));
            File.Delete(plik);

            // This converter names the code as Item9999, while the V7 tests expect the bare 9999.
            Assert.Equal("Nieznany kod urzędu skarbowego: Item9999", blad.Message);
        }
    }
}
