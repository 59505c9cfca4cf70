/*
 * Checks the JPK_FA(2) conversion of DSDaneJPK exports written as one element per field. It covers
 * a VAT invoice plus a correction with per-rate amounts and control sums, buyer NIP handling, the
 * mapping of item ProcentVAT codes to P_12, advance invoice fields and the rejection of an unknown
 * tax office. DaneOgolne, Pozycja and JednaFaktura build the input strings. The main test runs
 * through Uruchomienie.Konwertuj with a configured folder, while the other tests use the local
 * Konwertuj, and Kwota reads amounts from the result.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using SelreDor.PobranieXML;
using Xunit;

namespace SelreDor.Tests
{
    public class JpkFA2Tests
    {
        /// <summary>
        /// All result lookups in this class use this JPK_FA(2) namespace.
        /// </summary>
        static readonly XNamespace Ns = "http://jpk.mf.gov.pl/wzor/2019/03/21/03211/";

        /// <summary>
        /// Seller data shared by every input; its NIP 526-000-12-46 is what later shows up in P_4B
        /// as 5260001246.
        /// </summary>
        const string DaneOgolne =
            "<DaneOgolne><DataOd>2019-11-01T00:00:00</DataOd><DataDo>2019-11-30T00:00:00</DataDo><US>1471</US>" +
            "<Nazwa>Firma Testowa Sp. z o.o.</Nazwa><NIP>526-000-12-46</NIP><REGON>012345678</REGON><KodPoczt>00-950</KodPoczt>" +
            "<Miasto>Warszawa</Miasto><Ulica>Prosta</Ulica><Dom>1</Dom><Lokal>2</Lokal>" +
            "<Wojewodztwo>mazowieckie</Wojewodztwo><Powiat>Warszawa</Powiat><Gmina>Warszawa</Gmina></DaneOgolne>";

        /// <summary>
        /// Items carry an explicit quantity and unit price so P_8B can be checked; procentVat is
        /// passed as text, including the negative codes.
        /// </summary>
        static string Pozycja(string klucz, string nr, string nazwa, string ilosc, string cena, string netto, string procentVat)
        {
            return "<POZYCJE_FAKTURY><UniqKey>" + klucz + "</UniqKey><NrFakturyPelny>" + nr + "</NrFakturyPelny><NazwaTowaru>" + nazwa +
                "</NazwaTowaru><Miara>szt</Miara><Ilosc>" + ilosc + "</Ilosc><CenaNetto>" + cena + "</CenaNetto><WartoscNetto>" + netto +
                "</WartoscNetto><ProcentVAT>" + procentVat + "</ProcentVAT></POZYCJE_FAKTURY>";
        }

        static decimal Kwota(XElement e, string nazwa)
        {
            // Parses with the invariant culture so "." is the separator, and throws when the
            // element is absent.
            return decimal.Parse(e.Element(Ns + nazwa).Value, CultureInfo.InvariantCulture);
        }

        static XElement Konwertuj(string xml)
        {
            // A GUID-based name keeps parallel or repeated runs from sharing a file, since
            // WczytajZapiszXMLFaktura_2 takes a path rather than a string.
            string plik = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + "_Faktura_2.xml");
            File.WriteAllText(plik, xml);
            try
            {
                // The returned document's OuterXml is reparsed so the result can be queried with
                // LINQ to XML.
                return XDocument.Parse(ClassPobranieXML.WczytajZapiszXMLFaktura_2(plik).OuterXml).Root;
            }
            finally
            {
                // Deleting in finally removes the file even when the conversion throws, as it does
                // in the unknown office test.
                File.Delete(plik);
            }
        }

        [Fact]
        public void Plik_Faktura_2_z_faktura_i_korekta_daje_JPK_FA2_z_wierszami_i_sumami()
        {
            // The correction F2 has negative amounts, including an exempt NETTOzw of -5.00, plus a
            // reason, the corrected number and its period; F1's buyer NIP carries a PL prefix.
            string xml = "<?xml version=\"1.0\" standalone=\"yes\"?><DSDaneJPK>" + DaneOgolne +
                "<NAGLOWEK_FAKTURY><UniqKey>F1</UniqKey><RodzajFaktury>VAT</RodzajFaktury><DATA_W>2019-11-05T00:00:00</DATA_W>" +
                "<NrFakturyPelny>FV 1/11/2019</NrFakturyPelny><NazwaKlienta>Odbiorca S.A.</NazwaKlienta><AdresKlienta>Kraków, ul. Długa 5</AdresKlienta>" +
                "<NIPKlienta>PL 526-000-12-46</NIPKlienta><NETTO23>100.00</NETTO23><VAT23>23.00</VAT23><NETTO8>50.00</NETTO8><VAT8>4.00</VAT8>" +
                "<WARTOSCBRutto>177.00</WARTOSCBRutto></NAGLOWEK_FAKTURY>" +
                "<NAGLOWEK_FAKTURY><UniqKey>F2</UniqKey><RodzajFaktury>KOREKTA</RodzajFaktury><DATA_W>2019-11-20T00:00:00</DATA_W>" +
                "<NrFakturyPelny>FK 1/11/2019</NrFakturyPelny><NazwaKlienta>Odbiorca S.A.</NazwaKlienta><AdresKlienta>Kraków, ul. Długa 5</AdresKlienta>" +
                "<NIPKlienta>526-000-12-46</NIPKlienta><NETTO23>-10.00</NETTO23><VAT23>-2.30</VAT23><NETTOzw>-5.00</NETTOzw>" +
                "<WARTOSCBRutto>-17.30</WARTOSCBRutto><TRESCKorekty>Rabat</TRESCKorekty>" +
                "<NrFakturyKorygowanejPelny>FV 1/11/2019</NrFakturyKorygowanejPelny><OkresKorekty>11.2019</OkresKorekty></NAGLOWEK_FAKTURY>" +
                Pozycja("F1", "FV 1/11/2019", "Towar A", "2", "50.00", "100.00", "23") +
                Pozycja("F1", "FV 1/11/2019", "Towar B", "1.5", "33.33", "50.00", "8") +
                Pozycja("F2", "FK 1/11/2019", "Towar A - rabat", "2", "-5.00", "-10.00", "23") +
                Pozycja("F2", "FK 1/11/2019", "Usługa zwolniona", "1", "-5.00", "-5.00", "-1") +
                "</DSDaneJPK>";

            var folder = Uruchomienie.Folder(numeryNIPKwartalne: "", zaokraglac: "true");
            var pliki = Uruchomienie.Konwertuj(folder, "Sprzedaz_Faktura_2.xml", xml);

            Assert.Equal(new[] { "JPK_FA(2)_Okres_01.11.2019-30.11.2019.XML" }, pliki.Keys);
            var jpk = pliki.Values.Single().Root;
            Assert.Equal(Ns + "JPK", jpk.Name);
            var naglowek = jpk.Element(Ns + "Naglowek");
            Assert.Equal("JPK_FA (2)", naglowek.Element(Ns + "KodFormularza").Attribute("kodSystemowy").Value);
            Assert.Equal("1471", naglowek.Element(Ns + "KodUrzedu").Value);
            // Only the date part of 2019-11-01T00:00:00 is kept.
            Assert.Equal("2019-11-01", naglowek.Element(Ns + "DataOd").Value);

            var faktury = jpk.Elements(Ns + "Faktura").ToList();
            Assert.Equal(new[] { "VAT", "KOREKTA" }, faktury.Select(f => f.Element(Ns + "RodzajFaktury").Value));
            // P_13_1 takes NETTO23 and P_14_2 takes VAT8, while P_13_3 is absent because F1 has no
            // NETTO5.
            Assert.Equal(100m, Kwota(faktury[0], "P_13_1"));
            Assert.Equal(4m, Kwota(faktury[0], "P_14_2"));
            Assert.Null(faktury[0].Element(Ns + "P_13_3"));
            Assert.Null(faktury[0].Element(Ns + "PrzyczynaKorekty"));
            // NETTOzw lands in P_13_7, and TRESCKorekty, NrFakturyKorygowanejPelny and
            // OkresKorekty become PrzyczynaKorekty, NrFaKorygowanej and OkresFaKorygowanej.
            Assert.Equal(-5m, Kwota(faktury[1], "P_13_7"));
            Assert.Equal("Rabat", faktury[1].Element(Ns + "PrzyczynaKorekty").Value);
            Assert.Equal("FV 1/11/2019", faktury[1].Element(Ns + "NrFaKorygowanej").Value);
            Assert.Equal("11.2019", faktury[1].Element(Ns + "OkresFaKorygowanej").Value);
            Assert.Equal("2", jpk.Element(Ns + "FakturaCtrl").Element(Ns + "LiczbaFaktur").Value);
            // The correction's negative gross lowers the total: 177.00 + (-17.30) = 159.70.
            Assert.Equal(159.70m, Kwota(jpk.Element(Ns + "FakturaCtrl"), "WartoscFaktur"));
            Assert.Equal(23m, Kwota(jpk.Element(Ns + "StawkiPodatku"), "Stawka1"));

            var wiersze = jpk.Elements(Ns + "FakturaWiersz").ToList();
            // Each row repeats its invoice number in P_2B, taken from the item's NrFakturyPelny.
            Assert.Equal(new[] { "FV 1/11/2019", "FV 1/11/2019", "FK 1/11/2019", "FK 1/11/2019" }, wiersze.Select(w => w.Element(Ns + "P_2B").Value));
            // ProcentVAT -1 is written as "zw" instead of a number.
            Assert.Equal(new[] { "23", "8", "23", "zw" }, wiersze.Select(w => w.Element(Ns + "P_12").Value));
            // The fractional quantity 1.5 is kept as is in P_8B.
            Assert.Equal(1.5m, Kwota(wiersze[1], "P_8B"));
            Assert.Equal("4", jpk.Element(Ns + "FakturaWierszCtrl").Element(Ns + "LiczbaWierszyFaktur").Value);
            // Net values of all four rows: 100 + 50 - 10 - 5 = 135.
            Assert.Equal(135m, Kwota(jpk.Element(Ns + "FakturaWierszCtrl"), "WartoscWierszyFaktur"));
        }

        /// <summary>
        /// A single VAT invoice F1 with one item, in which only the buyer NIP and the item rate
        /// vary; the header has no per-rate amounts, only a gross of 10.00.
        /// </summary>
        static string JednaFaktura(string nipKlienta, string procentVat)
        {
            return "<DSDaneJPK>" + DaneOgolne +
                "<NAGLOWEK_FAKTURY><UniqKey>F1</UniqKey><RodzajFaktury>VAT</RodzajFaktury><DATA_W>2019-11-05T00:00:00</DATA_W>" +
                "<NrFakturyPelny>FV 1/11/2019</NrFakturyPelny><NazwaKlienta>Odbiorca</NazwaKlienta><AdresKlienta>Kraków</AdresKlienta>" +
                "<NIPKlienta>" + nipKlienta + "</NIPKlienta><WARTOSCBRutto>10.00</WARTOSCBRutto></NAGLOWEK_FAKTURY>" +
                Pozycja("F1", "FV 1/11/2019", "Towar", "1", "10.00", "10.00", procentVat) + "</DSDaneJPK>";
        }

        /// <summary>
        /// "PL 526-000-12-46" loses its prefix, space and dashes; "526-000-12-47" differs from the
        /// seller's number only in its last digit and is dropped; "DE 123456789" keeps its country
        /// code with the space removed.
        /// </summary>
        [Theory]
        [InlineData("PL 526-000-12-46", "5260001246")]
        [InlineData("526-000-12-47", null)]
        [InlineData("DE 123456789", "DE123456789")]
        public void NIP_nabywcy_z_dobra_suma_kontrolna_lub_z_prefiksem_kraju_trafia_do_P_5B_a_ze_zla_jest_pomijany(string nipKlienta, string p5b)
        {
            var faktura = Konwertuj(JednaFaktura(nipKlienta, "23")).Element(Ns + "Faktura");

            // The explicit string conversion gives null when P_5B is absent, so the dropped case
            // compares directly with null.
            Assert.Equal(p5b, (string)faktura.Element(Ns + "P_5B"));
            // P_4B always comes from the seller NIP, whatever the buyer NIP is.
            Assert.Equal("5260001246", faktura.Element(Ns + "P_4B").Value);
        }

        /// <summary>
        /// The codes -1, -2 and -3 become zw, np and oo, and only np sets P_19 to true.
        /// </summary>
        [Theory]
        [InlineData("23", "23", false)]
        [InlineData("-1", "zw", false)]
        [InlineData("-2", "np", true)]
        [InlineData("-3", "oo", false)]
        public void ProcentVAT_pozycji_przechodzi_na_stawke_P_12(string procentVat, string p12, bool p19)
        {
            var jpk = Konwertuj(JednaFaktura("5260001246", procentVat));

            Assert.Equal(p12, jpk.Element(Ns + "FakturaWiersz").Element(Ns + "P_12").Value);
            // The bool conversion throws if P_19 is missing, so these cases also show that P_19 is
            // written even when false.
            Assert.Equal(p19, (bool)jpk.Element(Ns + "Faktura").Element(Ns + "P_19"));
        }

        [Fact]
        public void Faktura_zaliczkowa_ZAL_podaje_ZALZaplata_i_ZALPodatek()
        {
            // The ">VAT<" replacement hits only RodzajFaktury, and VAT23 1.87 is inserted before
            // the gross so the advance invoice has tax to report.
            string xml = JednaFaktura("5260001246", "23").Replace(">VAT<", ">ZAL<").Replace("<WARTOSCBRutto>", "<VAT23>1.87</VAT23><WARTOSCBRutto>");

            var faktura = Konwertuj(xml).Element(Ns + "Faktura");

            // ZALZaplata comes from the gross 10.00 and ZALPodatek from VAT23.
            Assert.Equal(10m, Kwota(faktura, "ZALZaplata"));
            Assert.Equal(1.87m, Kwota(faktura, "ZALPodatek"));
        }

        [Fact]
        public void Nieznany_kod_urzedu_przerywa_tworzenie_pliku()
        {
            // Only the US value changes to 9999; the exception passes through the local Konwertuj,
            // whose finally still deletes the temp file.
            var blad = Assert.Throws<ArgumentException>(() => Konwertuj(JednaFaktura("5260001246", "23").Replace("<US>1471</US>", "<US>9999</US>")));

            Assert.Equal("Nieznany kod urzędu skarbowego: Item9999", blad.Message);
        }
    }
}
