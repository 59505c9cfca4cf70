/*
 * Checks JPK_V7M output together with its declaration part. Wiersz builds FK sale and purchase
 * lines from a slash-separated key. Tworz passes the header plus those lines to Tworz_JPK_V7M_1,
 * with an optional e-mail override, a rounding flag and a caller-supplied instance for reading
 * SumaVATSP and SumaVATZA afterwards. Tests cover the whole file through Konwertuj, declaration
 * totals with and without rounding, FP invoices, merging by key, NIP country prefixes and an
 * unknown office.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using Xunit;

namespace SelreDor.Tests
{
    public class JpkV7MTests
    {
        static readonly XNamespace Ns = "http://crd.gov.pl/wzor/2020/05/08/9393/";

        /// <summary>
        /// The NIP is written with dashes, and the output drops them.
        /// </summary>
        const string Naglowek = "FK\n2020;10;1471;Firma Testowa Sp. z o.o.;526-104-08-28;012345678;00-950;Warszawa;Prosta;12;4;Polska;mazowieckie;Warszawa;Warszawa;VAT-7(20);1;biuro@firma.pl\n";
        /// <summary>
        /// This is the default sale flag field. Replacing its first character with 3 marks a row as
        /// FP.
        /// </summary>
        const string Zera = "000000000000000000000000000";

        /// <summary>
        /// Each slash part of klucz becomes a field: 1/S/FV/1/2020 gives 1;S;FV;1;2020. The
        /// document number is DOK/ plus the unchanged key, so rows with equal keys share every
        /// leading field. Sale rows pass an empty purchase flag field and zero sale flags, while
        /// purchase calls pass purchase flags and an empty sale field.
        /// </summary>
        static string Wiersz(string symbol, string klucz, string nip, string netto, string vat, string flagiZakupu = "", string flagiSprzedazy = Zera)
        {
            return string.Join(";", symbol, klucz.Replace('/', ';'), "05/10/2020", "06/10/2020", "", "DOK/" + klucz, "", nip, "Kontrahent",
                "ul. Polna 1", "00-001", "Warszawa", "", netto, vat, flagiZakupu, flagiSprzedazy) + "\n";
        }

        static XElement Tworz(string wiersze, bool zaokraglaj = true, string eMail = null, PobranieTXT_ZapisXML pXML = null)
        {
            var linie = (Naglowek + wiersze).TrimEnd('\n').Split('\n').ToList();
            // Passing pXML lets the caller read the sums it accumulated. A non-null eMail replaces
            // the header's address.
            var dok = (pXML ?? new PobranieTXT_ZapisXML()).Tworz_JPK_V7M_1(linie, eMail, zaokraglaj);
            return XDocument.Parse(dok.OuterXml).Root;
        }

        [Fact]
        public void EksportFKZaPazdziernik2020DajeJpkV7MZDeklaracja()
        {
            var folder = Uruchomienie.Folder(numeryNIPKwartalne: "", zaokraglac: "true");

            // C08 and C07 share a key and merge, while C09 is a separate sale. The D05 purchase
            // with flags 010 gets MPP.
            var pliki = Uruchomienie.Konwertuj(folder, "dane.txt", Naglowek
                + Wiersz("C08", "1/S/FV/1/2020", "5260250274", "1000000", "230000")
                + Wiersz("C07", "1/S/FV/1/2020", "5260250274", "20000", "1600")
                + Wiersz("C09", "1/S/FV/2/2020", "DE123456789", "300000", "0")
                + Wiersz("D05", "2/Z/FZ/1/2020", "7740001454", "60000", "13800", "010", ""));

            Assert.Equal(new[] { "JPK_V7M(1)_2020_10_VAT-7(20).XML" }, pliki.Keys.ToArray());
            var jpk = pliki.Values.Single().Root;
            var naglowek = jpk.Element(Ns + "Naglowek");
            Assert.Equal("JPK_V7M (1)", (string)naglowek.Element(Ns + "KodFormularza").Attribute("kodSystemowy"));
            Assert.Equal("1471", (string)naglowek.Element(Ns + "KodUrzedu"));
            Assert.Equal("10", (string)naglowek.Element(Ns + "Miesiac"));
            Assert.Equal("Podatnik", (string)jpk.Element(Ns + "Podmiot1").Attribute("rola"));
            var podmiot = jpk.Descendants(Ns + "OsobaNiefizyczna").Single();
            Assert.Equal("5261040828", (string)podmiot.Element(Ns + "NIP"));
            Assert.Equal("biuro@firma.pl", (string)podmiot.Element(Ns + "Email"));
            var dekl = jpk.Element(Ns + "Deklaracja");
            var kodDekl = dekl.Element(Ns + "Naglowek").Element(Ns + "KodFormularzaDekl");
            // The declaration code reads VAT-7 (21), although the header names VAT-7(20).
            Assert.Equal("VAT-7 (21)", (string)kodDekl.Attribute("kodSystemowy"));
            Assert.Equal("Z", (string)kodDekl.Attribute("rodzajZobowiazania"));
            var p = dekl.Element(Ns + "PozycjeSzczegolowe");
            Assert.Equal(new[] { "P_17", "P_18", "P_19", "P_20", "P_21", "P_37", "P_38", "P_42", "P_43", "P_48", "P_51", "P_53", "P_62" },
                p.Elements().Select(e => e.Name.LocalName));
            // P_38 is 2300 + 16 from the merged row's VAT, and P_51 is 2316 minus the purchase VAT
            // 138.
            Assert.Equal("2316", (string)p.Element(Ns + "P_38"));
            Assert.Equal("2178", (string)p.Element(Ns + "P_51"));
            var ewidencja = jpk.Element(Ns + "Ewidencja");
            // The merged key counts once, so there are two sale rows.
            Assert.Equal("2", (string)ewidencja.Element(Ns + "SprzedazCtrl").Element(Ns + "LiczbaWierszySprzedazy"));
            Assert.Equal(2316m, (decimal)ewidencja.Element(Ns + "SprzedazCtrl").Element(Ns + "PodatekNalezny"));
            Assert.Equal("1", (string)ewidencja.Element(Ns + "ZakupWiersz").Element(Ns + "MPP"));
            Assert.Equal(138m, (decimal)ewidencja.Element(Ns + "ZakupCtrl").Element(Ns + "PodatekNaliczony"));
        }

        /// <summary>
        /// Sales of 1000.50 + 100.49 give P_37 1100.99, and VAT of 230.12 + 8.04 gives P_38 238.16.
        /// Purchase VAT 115.12 gives P_51 = 238.16 - 115.12 = 123.04. With rounding these are 1101,
        /// 238, 115 and 123.
        /// </summary>
        [Theory]
        [InlineData(true, false, "1101", "238", "115", "123", "0", "0")]
        [InlineData(false, false, "1100.99", "238.16", "115.12", "123.04", "0", "0")]
        [InlineData(true, true, "1101", "238", "1035", "0", "797", "797")]
        [InlineData(false, true, "1100.99", "238.16", "1035.21", "0", "797.05", "797.05")]
        public void DeklaracjaSumujePozycjeZZaokraglaniemLubBez(bool zaokraglaj, bool nadwyzkaNaliczonego,
            string p37, string p38, string p48, string p51, string p53, string p62)
        {
            string wiersze = Wiersz("C08", "1/S/FV/1/2020", "5260250274", "100050", "23012")
                + Wiersz("C07", "1/S/FV/2/2020", "5260250274", "10049", "804")
                + Wiersz("D05", "2/Z/FZ/1/2020", "7740001454", "50050", "11512", "000", "");
            // An extra 920.09 of input VAT makes P_48 1035.21. P_51 then falls to 0, and the
            // excess 1035.21 - 238.16 = 797.05 goes into both P_53 and P_62. Rounded, this is 1035
            // - 238 = 797.
            if (nadwyzkaNaliczonego)
                wiersze += Wiersz("D04", "2/Z/FZ/2/2020", "7740001454", "400040", "92009", "000", "");

            var p = Tworz(wiersze, zaokraglaj).Element(Ns + "Deklaracja").Element(Ns + "PozycjeSzczegolowe");

            var oczekiwane = new Dictionary<string, string> { { "P_37", p37 }, { "P_38", p38 }, { "P_48", p48 }, { "P_51", p51 }, { "P_53", p53 }, { "P_62", p62 } };
            foreach (var poz in oczekiwane)
                Assert.Equal(decimal.Parse(poz.Value, CultureInfo.InvariantCulture), (decimal)p.Element(Ns + poz.Key));
        }

        [Fact]
        public void FakturaFPJestWEwidencjiAlePozaPodatkiemNaleznymIDeklaracjaAK35GoPomniejsza()
        {
            var pXML = new PobranieTXT_ZapisXML();

            // The second row's flags begin with 3, which makes it FP, and it has no NIP. The C20
            // row has only VAT 300.
            var jpk = Tworz(Wiersz("C08", "1/S/FV/1/2020", "5260250274", "10000", "2300")
                + Wiersz("C08", "1/S/FV/2/2020", "", "5000", "1150", "", "3" + Zera.Substring(1))
                + Wiersz("C20", "1/S/WNT/3/2020", "DE123456789", "0", "300"), pXML: pXML);

            var ewidencja = jpk.Element(Ns + "Ewidencja");
            // A row with no type has no TypDokumentu element, which is read here as an empty
            // string.
            Assert.Equal(new[] { "", "FP", "" }, ewidencja.Elements(Ns + "SprzedazWiersz").Select(w => (string)w.Element(Ns + "TypDokumentu") ?? ""));
            // 20 = 23 - 3. The FP row's 11.50 is left out, and the C20 row is subtracted.
            Assert.Equal(20m, (decimal)ewidencja.Element(Ns + "SprzedazCtrl").Element(Ns + "PodatekNalezny"));
            Assert.Equal(20m, pXML.SumaVATSP);
            var p = jpk.Element(Ns + "Deklaracja").Element(Ns + "PozycjeSzczegolowe");
            // Only the non-FP row counts: 10000 and 2300 become 100 and 23.
            Assert.Equal("100", (string)p.Element(Ns + "P_19"));
            Assert.Equal("23", (string)p.Element(Ns + "P_20"));
        }

        [Fact]
        public void WierszeJednegoKluczaSumujaSieAZakupZerowyZnika()
        {
            var pXML = new PobranieTXT_ZapisXML();

            // The three sale lines share one key. The two C08 lines add up to 150.50 net and 34.62
            // VAT, reported in K_19 and K_20, and C06 adds K_15 20 and K_16 1. FZ/1's +10000 and
            // -10000 cancel out.
            var jpk = Tworz(Wiersz("C08", "1/S/FV/1/2020", "5260250274", "10000", "2300")
                + Wiersz("C08", "1/S/FV/1/2020", "5260250274", "5050", "1162")
                + Wiersz("C06", "1/S/FV/1/2020", "5260250274", "2000", "100")
                + Wiersz("D05", "2/Z/FZ/1/2020", "7740001454", "10000", "2300", "000", "")
                + Wiersz("D05", "2/Z/FZ/1/2020", "7740001454", "-10000", "-2300", "000", "")
                + Wiersz("D05", "2/Z/FZ/2/2020", "7740001454", "20000", "4600", "000", ""), eMail: "wpisany@firma.pl", pXML: pXML);

            Assert.Equal("wpisany@firma.pl", (string)jpk.Descendants(Ns + "Email").Single());
            var ewidencja = jpk.Element(Ns + "Ewidencja");
            var sprzedaz = ewidencja.Elements(Ns + "SprzedazWiersz").Single();
            Assert.Equal(new[] { "K_15", "K_16", "K_19", "K_20" }, sprzedaz.Elements().Select(e => e.Name.LocalName).Where(n => n.StartsWith("K_")));
            Assert.Equal(150.5m, (decimal)sprzedaz.Element(Ns + "K_19"));
            Assert.Equal(34.62m, (decimal)sprzedaz.Element(Ns + "K_20"));
            var zakup = ewidencja.Elements(Ns + "ZakupWiersz").Single();
            // The cancelled FZ/1 gets no row and no number, so FZ/2 is number 1. SumaVATZA counts
            // only its 4600, shown as 46.
            Assert.Equal("1", (string)zakup.Element(Ns + "LpZakupu"));
            Assert.Equal("DOK/2/Z/FZ/2/2020", (string)zakup.Element(Ns + "DowodZakupu"));
            Assert.Equal(46m, pXML.SumaVATZA);
        }

        /// <summary>
        /// A leading country code goes to KodKrajuNadaniaTIN and dashes are removed. An empty NIP
        /// becomes brak, and a single letter stays as is.
        /// </summary>
        [Theory]
        [InlineData("DE123456789", "DE", "123456789")]
        [InlineData("526-025-02-74", null, "5260250274")]
        [InlineData("", null, "brak")]
        [InlineData("X", null, "X")]
        public void PrefiksKrajuNIPTrafiaDoKodKrajuNadaniaTIN(string nip, string kraj, string numer)
        {
            XElement ewidencja = null;
            // The same NIP goes on a sale and a purchase row, so both sides must treat it the
            // same.
            var komunikaty = Uruchomienie.Komunikaty(() => ewidencja = Tworz(Wiersz("C09", "1/S/FV/1/2020", nip, "10000", "0")
                + Wiersz("D05", "2/Z/FZ/1/2020", nip, "10000", "2300", "000", "")).Element(Ns + "Ewidencja"));

            Assert.Empty(komunikaty);

            var sprzedaz = ewidencja.Element(Ns + "SprzedazWiersz");
            var zakup = ewidencja.Element(Ns + "ZakupWiersz");
            Assert.Equal(kraj, (string)sprzedaz.Element(Ns + "KodKrajuNadaniaTIN"));
            Assert.Equal(numer, (string)sprzedaz.Element(Ns + "NrKontrahenta"));
            Assert.Equal(kraj, (string)zakup.Element(Ns + "KodKrajuNadaniaTIN"));
            Assert.Equal(numer, (string)zakup.Element(Ns + "NrDostawcy"));
        }

        [Fact]
        public void NieznanyKodUrzeduDajeKomunikatZamiastPlikuDlaInnegoUrzedu()
        {
            XmlDocument dok = null;

            var komunikaty = Uruchomienie.Komunikaty(() => dok = new PobranieTXT_ZapisXML().Tworz_JPK_V7M_1(
                (Naglowek.Replace(";1471;", ";9999;") + Wiersz("C06", "1/S/FV/1/2020", "5260250274", "10000", "2300")).TrimEnd('\n').Split('\n').ToList(), null));

            Assert.Null(dok);
            // Unknown office 9999 gives a null document and a message with the bare code.
            Assert.Equal(new[] { "Nieznany kod urzędu skarbowego: 9999" }, komunikaty);
        }
    }
}
