/*
 * Builds a JPK_V7K document object for one taxpayer and period and turns it into XML. The
 * constructor fills the header and the subject from its arguments and leaves Ewidencja empty. Rows
 * must be put into that single jpk object before Podsumuj runs, and the public JPK property is the
 * only outside access to it. Podsumuj computes both tax totals, writes the two control records and
 * sets the Specified flags that decide which optional amounts are serialized. TworzXML then
 * serializes jpk as it stands.
 */
using System;
using System.Linq;
using System.IO;

namespace SelreDor.VAT_Class
{
    public class JPK_V7K_1
    {
        /// <summary>
        /// The one document object that every method here reads or fills.
        /// </summary>
        Schemat_JPKV7K_1.JPK jpk;
        int mc;
        int rok;

        string kodUS;
        string nazwa;
        string nip;
        string regon;
        string kodpoczt;
        string miasto;
        string ulica;
        string nrdomu;
        string nrlokalu;
        string kraj;
        string wojewodztwo;
        string powiat;
        string gmina;
        string celZlozenia;
        string email;

        public Schemat_JPKV7K_1.JPK JPK { get => jpk; }

        public JPK_V7K_1(int prok, int pmc, string pKodUS, string pNazwa, string pNip, string pRegon, string pKodpoczt,
            string pMiasto, string pUlica, string pNrdomu, string pNrlokalu, string pKraj,
            string pWoj, string pPow, string pGmina, string pZlozenie_1_korekta_2, string pEmail)
        {
            jpk = new Schemat_JPKV7K_1.JPK();
            rok = prok;
            mc = pmc;
            kodUS = pKodUS;
            nazwa = pNazwa;
            nip = pNip;
            regon = pRegon;
            kodpoczt = pKodpoczt;
            miasto = pMiasto;
            ulica = pUlica;
            nrdomu = pNrdomu;
            nrlokalu = pNrlokalu;
            kraj = pKraj;
            wojewodztwo = pWoj;
            powiat = pPow;
            gmina = pGmina;
            // Shifts the purpose code down by one, so "1" becomes "0" and "2" becomes "1". A null
            // or non-numeric argument makes int.Parse throw.
            celZlozenia = (int.Parse(pZlozenie_1_korekta_2) - 1).ToString();
            email = pEmail;
            if (!string.IsNullOrEmpty(nip))
                nip = nip.Replace("-", "");
            // Both builders read the fields assigned above, so these calls must stay after those
            // assignments.
            jpk.Naglowek = NaglowekFormularza();
            jpk.Podmiot1 = DanePodmiotu();
            jpk.Ewidencja = new Schemat_JPKV7K_1.JPKEwidencja();
        }

        private Schemat_JPKV7K_1.JPKPodmiot1 DanePodmiotu()
        {
            Schemat_JPKV7K_1.JPKPodmiot1 podmiot = new Schemat_JPKV7K_1.JPKPodmiot1();
            podmiot.Item = new Schemat_JPKV7K_1.TPodmiotDowolnyBezAdresuOsobaNiefizyczna()
            {
                NIP = nip,
                Email = email,
                PelnaNazwa = nazwa
            };
            return podmiot;
        }

        private Schemat_JPKV7K_1.JPKNaglowek NaglowekFormularza()
        {
            var naglowek = new Schemat_JPKV7K_1.JPKNaglowek()
            {
                KodFormularza = new Schemat_JPKV7K_1.TNaglowekKodFormularza(),
                WariantFormularza = 1,
                DataWytworzeniaJPK = DateTime.Now,
                NazwaSystemu = "INFRA FK",
                CelZlozenia = new Schemat_JPKV7K_1.TNaglowekCelZlozenia(),
            };
            // Maps the shifted code back: "0" (from argument "1") gives 1, and any other value
            // gives 2, so argument "3" also gives 2.
            naglowek.CelZlozenia.Value = celZlozenia == "0" ? (sbyte)1 : (sbyte)2;
            if (!string.IsNullOrEmpty(kodUS))
            {
                string kod = kodUS;
                try
                {
                    // The enum members carry an "Item" prefix, so a bare code such as "1471"
                    // becomes "Item1471". An unknown code surfaces as an ArgumentException that
                    // names the value passed in.
                    if (!kod.StartsWith("Item"))
                    {
                        kod = "Item" + kod;
                    }
                    naglowek.KodUrzedu = (Schemat_JPKV7K_1.TKodUS)Enum.Parse(typeof(Schemat_JPKV7K_1.TKodUS), kod);
                }
                catch (Exception ex)
                {
                    throw new ArgumentException("Nieznany kod urzędu skarbowego: " + kodUS, ex);
                }
            }
            naglowek.Rok = rok.ToString();
            naglowek.Miesiac = (sbyte)mc;
            return naglowek;
        }

        internal void Podsumuj(out decimal vsp, out decimal vza)
        {
            // Each call counts its rows with Count(), so both row collections must be non-null by
            // this point.
            vsp = DajWierszCntrlSprzedaz();
            vza = DajWierszCntrlZakup();
        }

        private decimal DajWierszCntrlSprzedaz()
        {
            var cntrlsprzedaz = new Schemat_JPKV7K_1.JPKEwidencjaSprzedazCtrl();
            // The row count is stored as text.
            cntrlsprzedaz.LiczbaWierszySprzedazy = jpk.Ewidencja.SprzedazWiersz.Count().ToString();
            cntrlsprzedaz.PodatekNalezny = PoliczPodatekISprawdzPoprawnoscSprzedaz();
            jpk.Ewidencja.SprzedazCtrl = cntrlsprzedaz;
            return cntrlsprzedaz.PodatekNalezny;
        }

        private decimal PoliczPodatekISprawdzPoprawnoscSprzedaz()
        {
            decimal result = 0;
            foreach (var item in jpk.Ewidencja.SprzedazWiersz)
            {
                // Rows typed FP still get their flags set but add nothing to the total. For
                // example, a row with K_16 = 23, K_36 = 3 and every other field zero adds 20.
                if (!item.TypDokumentuSpecified || item.TypDokumentu != Schemat_JPKV7K_1.TDowoduSprzedazy.FP)
                {
                    result += (item.K_16 + item.K_18 + item.K_20 + item.K_24 + item.K_26 + item.K_28 + item.K_30 + item.K_32 + item.K_33 + item.K_34 - item.K_35 - item.K_36);
                }
                // Each Specified flag decides whether XmlSerializer writes the optional element,
                // so zero amounts are left out.
                item.K_10Specified = item.K_10 != decimal.Zero;
                item.K_11Specified = item.K_11 != decimal.Zero;
                item.K_12Specified = item.K_12 != decimal.Zero;
                item.K_13Specified = item.K_13 != decimal.Zero;
                item.K_14Specified = item.K_14 != decimal.Zero;
                // Paired fields are flagged together: K_15 = 100 with K_16 = 0 still writes both.
                item.K_15Specified = item.K_16Specified = item.K_15 != decimal.Zero || item.K_16 != decimal.Zero;
                item.K_17Specified = item.K_18Specified = item.K_17 != decimal.Zero || item.K_18 != decimal.Zero;
                item.K_19Specified = item.K_20Specified = item.K_19 != decimal.Zero || item.K_20 != decimal.Zero;
                item.K_21Specified = item.K_21 != decimal.Zero;
                item.K_22Specified = item.K_22 != decimal.Zero;
                item.K_23Specified = item.K_24Specified = item.K_23 != decimal.Zero || item.K_24 != decimal.Zero;
                item.K_25Specified = item.K_26Specified = item.K_25 != decimal.Zero || item.K_26 != decimal.Zero;
                item.K_27Specified = item.K_28Specified = item.K_27 != decimal.Zero || item.K_28 != decimal.Zero;
                item.K_29Specified = item.K_30Specified = item.K_29 != decimal.Zero || item.K_30 != decimal.Zero;
                item.K_31Specified = item.K_32Specified = item.K_31 != decimal.Zero || item.K_32 != decimal.Zero;
                item.K_33Specified = item.K_33 != decimal.Zero;
                item.K_34Specified = item.K_34 != decimal.Zero;
                item.K_35Specified = item.K_35 != decimal.Zero;
                item.K_36Specified = item.K_36 != decimal.Zero;
            }
            return result;
        }

        private decimal DajWierszCntrlZakup()
        {
            var cntrlzakup = new Schemat_JPKV7K_1.JPKEwidencjaZakupCtrl();
            cntrlzakup.LiczbaWierszyZakupow = jpk.Ewidencja.ZakupWiersz.Count().ToString();
            cntrlzakup.PodatekNaliczony = PoliczPodatekISprawdzPoprawnoscZakup();
            jpk.Ewidencja.ZakupCtrl = cntrlzakup;
            return cntrlzakup.PodatekNaliczony;
        }

        private decimal PoliczPodatekISprawdzPoprawnoscZakup()
        {
            decimal result = 0;
            foreach (var item in jpk.Ewidencja.ZakupWiersz)
            {
                // K_40 and K_42 are paired with K_41 and K_43 only for the flags and do not enter
                // the total.
                result += item.K_41 + item.K_43 + item.K_44 + item.K_45 + item.K_46 + item.K_47;
                item.K_40Specified = item.K_41Specified = item.K_40 != decimal.Zero || item.K_41 != decimal.Zero;
                item.K_42Specified = item.K_43Specified = item.K_42 != decimal.Zero || item.K_43 != decimal.Zero;
                item.K_44Specified = item.K_44 != decimal.Zero;
                item.K_45Specified = item.K_45 != decimal.Zero;
                item.K_46Specified = item.K_46 != decimal.Zero;
                item.K_47Specified = item.K_47 != decimal.Zero;
            }
            return result;
        }

        public System.Xml.XmlDocument TworzXML()
        {
            // Serializes into memory and reloads the result as an XmlDocument. Rewinding to
            // position 0 is needed because Serialize leaves the stream at its end, where the
            // reader would find nothing.
            System.Xml.Serialization.XmlSerializer ser = new System.Xml.Serialization.XmlSerializer(jpk.GetType());
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            using (MemoryStream ms = new MemoryStream())
            {
                ser.Serialize(ms, jpk);
                ms.Position = 0;
                using (System.Xml.XmlReader reader = System.Xml.XmlReader.Create(ms))
                {
                    doc.Load(reader);
                    reader.Close();
                }
                ms.Close();
            }
            return doc;
        }
    }
}
