/*
 * Builds a JPK_MAG file as an XML document from the schema classes. The constructor stores the
 * period, tax office and taxpayer data, reduces the submission purpose to 1 or 2, strips dashes
 * from the NIP and at once fills the header and subject. The four Tworz methods each attach one
 * section (PZ, WZ, RW or MM) with a control record built from its value entries, skipping sections
 * with no rows. TworzXML then serializes whatever has been attached.
 */
using SelreDor.MAG_Class;
using Schemat_JPKMAG_1;
using System;
using System.Linq;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace SelreDor.MAG_Class
{
    public class JPK_MAG
    {
        /// <summary>
        /// Root of the schema tree; sections not attached by a Tworz method stay unset in the
        /// output.
        /// </summary>
        private JPK jpk;

        private DateTime dataod;
        private DateTime datado;
        private string kodUS;
        private string nazwa;
        private string nip;
        private string regon;
        private string kodpoczt;
        private string miasto;
        private string ulica;
        private string nrdomu;
        private string nrlokalu;
        private string kraj;
        private string wojewodztwo; 
        private string powiat;
        private string gmina;
        private string celZlozenia;

        public JPK JPK
        {
            get
            { return jpk; }
        }

        public JPK_MAG( DateTime pdataod, DateTime pdatado, string pKodUS, string pNazwa, string pNip, string pRegon, string pKodpoczt,
                        string pMiasto, string pUlica, string pNrdomu, string pNrlokalu, string pKraj, string pWoj, string pPow, string pGmina, string pCelZlozenia)
        {
            jpk = new JPK();

            dataod = pdataod;
            datado = pdatado;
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
            // Only the exact text "1" stays 1; anything else, including null, empty or "0",
            // becomes "2".
            celZlozenia = pCelZlozenia=="1"?"1":"2";

            // Done before DanePodmiotu copies nip, so the identifier holds the NIP without dashes.
            if (!string.IsNullOrEmpty(nip)) nip = nip.Replace("-", "");

            // Header and subject read the fields assigned above; an unknown tax office code throws
            // ArgumentException out of the constructor.
            jpk.Naglowek = NaglowekFormularza();
            jpk.Podmiot1 = DanePodmiotu();
        }

        /// <summary>
        /// Dane podatnika
        /// </summary>
        /// <returns></returns>
        private JPKPodmiot1 DanePodmiotu()
        {
            JPKPodmiot1 jpkpodm = new JPKPodmiot1();

            jpkpodm.IdentyfikatorPodmiotu = DajIdentyfikator();
            jpkpodm.AdresPodmiotu = DajAdres();

            return jpkpodm;
        }

        /// <summary>
        /// Identyfikator podatnika
        /// </summary>
        /// <returns></returns>
        private TIdentyfikatorOsobyNiefizycznej DajIdentyfikator()
        {
            return new TIdentyfikatorOsobyNiefizycznej()
            {
                NIP = nip,
                REGON = regon,
                PelnaNazwa = nazwa
            };
        }

        /// <summary>
        /// Adres podatnika
        /// </summary>
        /// <returns></returns>
        private TAdresPolski DajAdres()
        {
            TAdresPolski ap = new TAdresPolski();
            ap.KodKraju = TKodKraju.PL;
            ap.KodPocztowy = kodpoczt;
            ap.Miejscowosc = miasto;
            ap.Ulica = ulica;
            ap.NrDomu = nrdomu;
            // Assigned as given, so null or empty values pass straight to the address.
            ap.NrLokalu = nrlokalu;
            // The post office is filled with the same town as Miejscowosc.
            ap.Poczta = miasto;
            ap.Wojewodztwo = wojewodztwo;
            ap.Powiat = powiat;
            ap.Gmina = gmina;

            return ap;
        }

        /// <summary>
        /// Naglowek formularza
        /// </summary>
        /// <returns></returns>
        private TNaglowek NaglowekFormularza()
        {
            TNaglowek naglf = new TNaglowek();

            // Besides the enum value, the form code carries fixed kodSystemowy and wersjaSchemy
            // texts.
            naglf.KodFormularza = new TNaglowekKodFormularza()
            {
                kodSystemowy = "JPK_MAG (1)",
                wersjaSchemy = "1-0",
                Value = TKodFormularza.JPK_MAG
            };

            naglf.DomyslnyKodWaluty = currCode_Type.PLN;
            naglf.DataWytworzeniaJPK = DateTime.Now;
            // celZlozenia is always "1" or "2" here, so this parse gets 1 or 2.
            naglf.CelZlozenia = SByte.Parse(celZlozenia);
            naglf.DataOd = dataod;
            naglf.DataDo = datado;
            naglf.WariantFormularza = 1;

            try
            {
                // TKodUS names are the code with an "Item" prefix, so a bare code such as "0202"
                // becomes "Item0202"; an already prefixed code is kept.
                if(!kodUS.StartsWith("Item"))
                {
                    kodUS = "Item" + kodUS;
                }
                // An unknown or null code is rethrown as ArgumentException naming the code.
                naglf.KodUrzedu = (TKodUS)Enum.Parse(typeof(TKodUS), kodUS);
            }
            catch (Exception ex) { throw new ArgumentException("Nieznany kod urzędu skarbowego: " + kodUS, ex); }

            return naglf;
        }

        /// <summary>
        /// Dodaje PZ
        /// </summary>
        internal void TworzPZ(JPKPZPZWartosc[] pzWartosc, JPKPZPZWiersz[] pzWiersz)
        {
            // With no rows the method returns before touching jpk, so any PZ section set earlier
            // stays; a null row array throws ArgumentNullException from Count().
            if (pzWiersz.Count()==0) return ;

            JPKPZ pz = new JPKPZ();
            pz.PZWartosc = pzWartosc;
            pz.PZWiersz = pzWiersz;

            // kontrolka
            pz.PZCtrl = new JPKPZPZCtrl();
            // The control is built from the value entries, not the rows, e.g. two values 10.00 and
            // 5.50 with five rows give LiczbaPZ "2" and SumaPZ 15.50.
            pz.PZCtrl.LiczbaPZ = pzWartosc.Count().ToString();
            pz.PZCtrl.SumaPZ = pzWartosc.Sum(w => w.WartoscPZ);
            
            jpk.PZ = pz;
        }

        /// <summary>
        /// Dodaje WZ
        /// </summary>
        internal void TworzWZ(JPKWZWZWartosc[] wzWartosc, JPKWZWZWiersz[] wzWiersz)
        {
            // Same rule as PZ: no rows, no change to the WZ section.
            if (wzWiersz.Count() == 0) return;
            JPKWZ wz = new JPKWZ();
            wz.WZWartosc = wzWartosc;
            wz.WZWiersz = wzWiersz;

            // kontrolka
      
            wz.WZCtrl = new JPKWZWZCtrl();
            // Counted and summed over wzWartosc, not wzWiersz.
            wz.WZCtrl.LiczbaWZ = wzWartosc.Count().ToString();
            wz.WZCtrl.SumaWZ = wzWartosc.Sum(w => w.WartoscWZ);
            
            jpk.WZ = wz;
        }

        /// <summary>
        /// Dodaje RW
        /// </summary>
        internal void TworzRW(JPKRWRWWartosc[] rwWartosc, JPKRWRWWiersz[] rwWiersz)
        {
            // An empty RW row array leaves the section as it was.
            if (rwWiersz.Count() == 0) return;
            JPKRW rw = new JPKRW();
            rw.RWWartosc = rwWartosc;
            rw.RWWiersz = rwWiersz;

            // kontrolka
            rw.RWCtrl = new JPKRWRWCtrl();
            rw.RWCtrl.LiczbaRW = rwWartosc.Count().ToString();
            rw.RWCtrl.SumaRW = rwWartosc.Sum(w => w.WartoscRW);

            jpk.RW = rw;
        }

        /// <summary>
        /// Dodaje MM
        /// </summary>
        internal void TworzMM(JPKMMMMWartosc[] mmWartosc, JPKMMMMWiersz[] mmWiersz)
        {
            // An empty MM row array leaves the section as it was.
            if (mmWiersz.Count() == 0) return;
            JPKMM mm = new JPKMM();
            mm.MMWartosc = mmWartosc;
            mm.MMWiersz = mmWiersz;

            // kontrolka
            mm.MMCtrl = new JPKMMMMCtrl();
            mm.MMCtrl.LiczbaMM = mmWartosc.Count().ToString();
            mm.MMCtrl.SumaMM = mmWartosc.Sum(w => w.WartoscMM);

            jpk.MM = mm;
        }

        /// <summary>
        /// Tworzenie dokumentu XML 
        /// </summary>
        /// <returns></returns>
        public XmlDocument TworzXML()
        {
            XmlSerializer sr = new XmlSerializer(typeof(JPK));
            XmlDocument doc = new XmlDocument();

            using (MemoryStream ms = new MemoryStream())
            {
                sr.Serialize(ms, jpk);

                // Rewind after Serialize so the XmlReader reads the document from its start.
                ms.Position = 0;

                using (XmlReader rdr = XmlReader.Create(ms))
                {
                    doc.Load(rdr);
                    rdr.Close();
                }
                ms.Close();
            }

            return doc;
        }
    }
}
