/*
 * Checks JPK_V7K output from an FK export, and the fallback to JPK_V7M. The export has a header
 * line, then C sale rows and D purchase rows with amounts in hundredths. Through Uruchomienie, the
 * numeryNIPKwartalne setting picks the form: a list containing the header NIP, or "*", gives V7K,
 * and anything else gives V7M. Other tests call Tworz_JPK_V7K_1 directly and read SumaVATSP and
 * SumaVATZA from the same instance after the call.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using Xunit;

namespace SelreDor.Tests
{
    public class JpkV7KTests
    {
        static readonly XNamespace Ns = "http://crd.gov.pl/wzor/2020/05/08/9394/";

        /// <summary>
        /// The header holds year 2020, month 11 and office 1471. Its form field VAT-7(20) appears
        /// in the output file name.
        /// </summary>
        const string Naglowek = "FK\n2020;11;1471;Firma Testowa Sp. z o.o.;5261040828;012345678;00-001;Warszawa;Prosta;1;2;Polska;mazowieckie;Warszawa;Warszawa;VAT-7(20);1;biuro@firma.pl\n";

        /// <summary>
        /// The last field of each row is a flag string. Here the sale flags yield GTU_01 and type
        /// RO, and the purchase flags 010 yield MPP.
        /// </summary>
        const string Eksport = Naglowek
            + "C06;S;1;2020;11;1;05/11/2020;04/11/2020;;FV/1/11/2020;;7740001454;Kontrahent A;ul. A;00-001;Warszawa;;100000;23000;;100000000000001000000000000\n"
            + "D05;Z;1;2020;11;1;02/11/2020;03/11/2020;;FZ/77/2020;;7740001454;Dostawca;ul. B;00-002;Warszawa;;40000;9200;010\n";

        /// <summary>
        /// A pipe-separated list containing the header NIP and a bare * both select the quarterly
        /// form.
        /// </summary>
        [Theory]
        [InlineData("1111111111|5261040828")]
        [InlineData("*")]
        public void NipNaLiscieLubGwiazdkaDajeJpkV7K(string numery)
        {
            var folder = Uruchomienie.Folder(numeryNIPKwartalne: numery, zaokraglac: "true");

            var pliki = Uruchomienie.Konwertuj(folder, "dane.txt", Eksport);

            Assert.Equal(new[] { "JPK_V7K(1)_2020_11_VAT-7(20).XML" }, pliki.Keys.ToArray());
            var jpk = pliki.Values.Single().Root;
            Assert.Equal(Ns + "JPK", jpk.Name);
            var kod = jpk.Element(Ns + "Naglowek").Element(Ns + "KodFormularza");
            Assert.Equal("JPK_V7K (1)", (string)kod.Attribute("kodSystemowy"));
            Assert.Equal("1-2E", (string)kod.Attribute("wersjaSchemy"));
            Assert.Equal("1471", (string)jpk.Element(Ns + "Naglowek").Element(Ns + "KodUrzedu"));
            Assert.Equal("5261040828", (string)jpk.Descendants(Ns + "OsobaNiefizyczna").Single().Element(Ns + "NIP"));
            // For this month the V7K file has no Deklaracja. The sale's 100000 and 23000 become
            // K_15 1000 and K_16 230.
            Assert.Null(jpk.Element(Ns + "Deklaracja"));
            var ewidencja = jpk.Element(Ns + "Ewidencja");
            var sprzedaz = ewidencja.Element(Ns + "SprzedazWiersz");
            Assert.Equal("RO", (string)sprzedaz.Element(Ns + "TypDokumentu"));
            Assert.Equal("1", (string)sprzedaz.Element(Ns + "GTU_01"));
            Assert.Equal(1000m, (decimal)sprzedaz.Element(Ns + "K_15"));
            Assert.Equal(230m, (decimal)sprzedaz.Element(Ns + "K_16"));
            Assert.Equal("1", (string)ewidencja.Element(Ns + "SprzedazCtrl").Element(Ns + "LiczbaWierszySprzedazy"));
            Assert.Equal(230m, (decimal)ewidencja.Element(Ns + "SprzedazCtrl").Element(Ns + "PodatekNalezny"));
            var zakup = ewidencja.Element(Ns + "ZakupWiersz");
            Assert.Equal("1", (string)zakup.Element(Ns + "MPP"));
            // The purchase VAT 9200 appears as 92 in K_43 and in PodatekNaliczony.
            Assert.Equal(92m, (decimal)zakup.Element(Ns + "K_43"));
            Assert.Equal(92m, (decimal)ewidencja.Element(Ns + "ZakupCtrl").Element(Ns + "PodatekNaliczony"));
        }

        [Fact]
        public void NipSpozaListyDajeJpkV7M()
        {
            // A list that lacks the header NIP turns the same data into a monthly file.
            var folder = Uruchomienie.Folder(numeryNIPKwartalne: "1111111111", zaokraglac: "true");

            var pliki = Uruchomienie.Konwertuj(folder, "dane.txt", Eksport);

            Assert.Equal(new[] { "JPK_V7M(1)_2020_11_VAT-7(20).XML" }, pliki.Keys.ToArray());
        }

        [Fact]
        public void WierszeSumujaSiePoKluczuFakturyFPPozaKontrolaPusteZakupyPominiete()
        {
            // The C06 and C07 lines for FV/1 share all leading fields and merge into one row with
            // K_15 to K_18, so five sale lines give four rows. D07 has only zero amounts.
            string tekst = Naglowek
                + "C06;S;1;2020;11;1;05/11/2020;;;FV/1;;7740001454;A;;;;;100000;23000;;000000000000000000000000000\n"
                + "C07;S;1;2020;11;1;05/11/2020;;;FV/1;;7740001454;A;;;;;20000;1600;;000000000000000000000000000\n"
                + "C02;S;2;2020;11;2;10/11/2020;;;FV/2;;DE123456789;Kunde;;;;;50000;0;;000000000000000000000000000\n"
                + "C06;S;3;2020;11;3;12/11/2020;;;FP/3;;;Osoba;;;;;10000;2300;;300000000000000000000000000\n"
                + "C20;S;4;2020;11;4;13/11/2020;;;WNT/4;;DE123456789;Kunde;;;;;0;600;;000000000000000000000000000\n"
                + "D04;Z;1;2020;11;1;06/11/2020;;;FZ/1;;7740001454;D;;;;;500000;115000;000\n"
                + "D07;Z;2;2020;11;2;06/11/2020;;;FZ/2;;7740001454;D;;;;;0;0;000\n";
            var pXML = new PobranieTXT_ZapisXML();

            XmlDocument dok = pXML.Tworz_JPK_V7K_1(tekst.TrimEnd('\n').Split('\n').ToList(), null);

            var ewidencja = XDocument.Parse(dok.OuterXml).Root.Element(Ns + "Ewidencja");
            var sprzedaz = ewidencja.Elements(Ns + "SprzedazWiersz").ToList();
            Assert.Equal(new[] { "1", "2", "3", "4" }, sprzedaz.Select(w => (string)w.Element(Ns + "LpSprzedazy")));
            Assert.Equal(new[] { "K_15", "K_16", "K_17", "K_18" },
                sprzedaz[0].Elements().Select(e => e.Name.LocalName).Where(n => n.StartsWith("K_")));
            // A leading country code is split off the NIP. The FP row's empty NIP becomes brak.
            Assert.Equal("DE", (string)sprzedaz[1].Element(Ns + "KodKrajuNadaniaTIN"));
            Assert.Equal("123456789", (string)sprzedaz[1].Element(Ns + "NrKontrahenta"));
            Assert.Equal("brak", (string)sprzedaz[2].Element(Ns + "NrKontrahenta"));
            Assert.Equal("FP", (string)sprzedaz[2].Element(Ns + "TypDokumentu"));
            // 240 = 230 + 16 + 0 - 6. The C20 row's 600 is subtracted, and the FP row's 2300 is
            // left out.
            Assert.Equal(240m, (decimal)ewidencja.Element(Ns + "SprzedazCtrl").Element(Ns + "PodatekNalezny"));
            Assert.Equal(240m, pXML.SumaVATSP);
            // The all-zero D07 purchase is dropped. SumaVATZA is FZ/1's 115000, shown as 1150.
            Assert.Equal("FZ/1", (string)ewidencja.Elements(Ns + "ZakupWiersz").Single().Element(Ns + "DowodZakupu"));
            Assert.Equal("1", (string)ewidencja.Element(Ns + "ZakupCtrl").Element(Ns + "LiczbaWierszyZakupow"));
            Assert.Equal(1150m, pXML.SumaVATZA);
        }

        [Fact]
        public void JednoznakowyNIPKontrahentaIDostawcyZostajeNumerem()
        {
            XmlDocument dok = null;

            // The one-letter NIPs X and Y pass through unchanged and raise no message. This text
            // has no trailing newline, so no TrimEnd is needed.
            var komunikaty = Uruchomienie.Komunikaty(() => dok = new PobranieTXT_ZapisXML().Tworz_JPK_V7K_1((Naglowek
                + "C06;S;1;2020;11;1;05/11/2020;;;FV/1;;X;A;;;;;100000;23000;;000000000000000000000000000\n"
                + "D04;Z;1;2020;11;1;06/11/2020;;;FZ/1;;Y;D;;;;;500000;115000;000").Split('\n').ToList(), null));

            Assert.Empty(komunikaty);
            var ewidencja = XDocument.Parse(dok.OuterXml).Root.Element(Ns + "Ewidencja");
            Assert.Equal("X", (string)ewidencja.Element(Ns + "SprzedazWiersz").Element(Ns + "NrKontrahenta"));
            Assert.Equal("Y", (string)ewidencja.Element(Ns + "ZakupWiersz").Element(Ns + "NrDostawcy"));
        }

        [Fact]
        public void NieznanyKodUrzeduDajeKomunikatZamiastPlikuDlaInnegoUrzedu()
        {
            XmlDocument dok = null;

            var komunikaty = Uruchomienie.Komunikaty(() => dok = new PobranieTXT_ZapisXML().Tworz_JPK_V7K_1(
                Eksport.Replace(";1471;", ";9999;").TrimEnd('\n').Split('\n').ToList(), null));

            // The message carries the bare 9999, unlike the Item9999 form in the FA, KR and MAG
            // tests.
            Assert.Null(dok);
            Assert.Equal(new[] { "Nieznany kod urzędu skarbowego: 9999" }, komunikaty);
        }
    }
}
