/*
 * Builds a JPK_FA invoice file as an XML document from the schema classes. The full constructor
 * stores the period, tax office and taxpayer data, strips dashes from the NIP and then fills the
 * header and subject sections from those fields. Callers attach invoice and invoice-line lists
 * through the two Dopisz methods, each of which also builds the matching count-and-sum control
 * record, and finally call TworzXML. Two NIP helpers split a letter prefix off a number and check
 * the ten-digit checksum.
 */
using Schemat_JPKFA_1;
using System;
using System.Linq;
using System.Collections.Generic;

using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace SelreDor.FA_Class
{
    public class JPK_FA_1
    {
        /// <summary>
        /// Root of the schema tree that every builder fills; only the full constructor creates it,
        /// so after the parameterless constructor it is null and the Dopisz methods throw
        /// NullReferenceException.
        /// </summary>
        private JPK jpk;

        private DateTime dataOd;
        private DateTime dataDo;

        private int mcod;
        private int mcdo;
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
        private string wojew;
        private string powiat;
        private string gmina;
        private string celZlozenia;
        private string email;

        public JPK JPK
        {
            get
            { return jpk; }
        }

        public JPK_FA_1()
        {
        }

        public JPK_FA_1(DateTime dataOd_, DateTime dataDo_, string us_, string nazwa_, string nip_, string regon_, string kodpoczt_, string miasto_, string ulica_, string nrdomu_, string nrlokalu_, string kraj_, string wojew_, string powiat_, string gmina_)
        {
            jpk = new JPK();

            dataOd = dataOd_;
            dataDo = dataDo_;
            kodUS = us_;
            nazwa = nazwa_;
            nip = nip_;
            regon = regon_;
            kodpoczt = kodpoczt_;
            miasto = miasto_;
            ulica = ulica_;
            nrdomu = nrdomu_;
            nrlokalu = nrlokalu_;
            kraj = kraj_;
            wojew = wojew_;
            powiat = powiat_;
            gmina = gmina_;
            celZlozenia = "1";

            // Runs before DanePodmiotu copies nip, so the identifier gets the NIP without dashes,
            // e.g. "123-456-78-90" becomes "1234567890"; null or empty stays as is.
            if (!string.IsNullOrEmpty(nip)) nip = nip.Replace("-", "");

            // "3. Do CEL/ZŁOŻENIA wpisać: 
            //            -1, jeśli jest to złożenie deklaracji po raz pierwszy, albo 
            //            -2, jeśli korygowane jest wcześniejsze złożenie deklaracji."

            jpk.Naglowek = NaglowekFormularza();
            // Both builders read the fields assigned above, so those assignments must come first;
            // an unknown tax office code makes the header call throw ArgumentException and
            // construction fails.
            jpk.Podmiot1 = DanePodmiotu();
        }

        /// <summary>
        /// Naglowek formularza
        /// </summary>
        /// <returns></returns>
        private JPKNaglowek NaglowekFormularza()
        {
            JPKNaglowek naglf = new JPKNaglowek();
            naglf.DataOd = dataOd;
            naglf.DataDo = dataDo;

            // Local time taken when the object is constructed, not when TworzXML runs.
            naglf.DataWytworzeniaJPK = DateTime.Now;

            naglf.CelZlozenia = sbyte.Parse(celZlozenia);
            naglf.WariantFormularza = 1;
            naglf.DomyslnyKodWaluty = currCode_Type.PLN;
            naglf.KodFormularza = new TNaglowekKodFormularza();
            naglf.KodFormularza.Value = TKodFormularza.JPK_FA;
      

            try
            {
                // TKodUS member names carry an "Item" prefix before the code, so "0202" is parsed
                // as "Item0202"; the StartsWith check stops a code that already has the prefix
                // from getting it twice.
                if(!kodUS.StartsWith("Item"))
                {
                    kodUS = "Item" + kodUS;
                }
                // An unknown name fails in Enum.Parse and a null code fails at StartsWith; both
                // are rethrown as ArgumentException naming the code.
                naglf.KodUrzedu = (TKodUS)Enum.Parse(typeof(TKodUS), kodUS);
            }
            catch (Exception ex) { throw new ArgumentException("Nieznany kod urzędu skarbowego: " + kodUS, ex); }

            return naglf;
        }

        /// <summary>
        /// Dane podatnika
        /// </summary>
        /// <returns></returns>
        private JPKPodmiot1 DanePodmiotu()
        {
            JPKPodmiot1 jpkpodm = new JPKPodmiot1();

            jpkpodm.IdentyfikatorPodmiotu = new TIdentyfikatorOsobyNiefizycznej()
            {
                NIP = nip,
                REGON = regon,
                PelnaNazwa = nazwa
            };

            jpkpodm.AdresPodmiotu = DajAdres();

            return jpkpodm;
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
            // A null or empty apartment number leaves NrLokalu unset instead of writing an empty
            // value.
            if (!string.IsNullOrEmpty(nrlokalu)) ap.NrLokalu = nrlokalu;
            ap.Poczta = miasto;
            ap.Wojewodztwo = wojew;
            ap.Powiat = powiat;
            ap.Gmina = gmina;

            return ap;
        }

        /// <summary>
        /// dodaje listę faktur
        /// </summary>
        /// <param name="lst"></param>
        internal void DopiszJPKFakturaIDajCtrl(List< JPKFaktura> lst)
        {
            // Replaces any earlier list; the control record comes from the same list, e.g.
            // invoices with P_15 of 100, 200 and 50 give LiczbaFaktur "3" and WartoscFaktur 350,
            // and an empty list gives "0" and 0.
            jpk.Faktura = lst.ToArray();
            jpk.FakturaCtrl = new Schemat_JPKFA_1.JPKFakturaCtrl()
            {
                LiczbaFaktur = lst.Count.ToString(),
                WartoscFaktur = lst.Sum(f => f.P_15)
            };
        }

        /// <summary>
        /// dodaje listę wierszy faktur
        /// </summary>
        /// <param name="lst"></param>
        internal void DopiszJPKFakturaWierszIDajCtrl(List<JPKFakturaWiersz> lst)
        {
            jpk.FakturaWiersz = lst.ToArray();
            jpk.FakturaWierszCtrl = new Schemat_JPKFA_1.JPKFakturaWierszCtrl()
            {
                LiczbaWierszyFaktur = lst.Count().ToString(),
                WartoscWierszyFaktur = lst.Sum(w => w.P_11)
            };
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

                // Serialize leaves the stream at its end, so it is rewound for the reader to parse
                // from the first byte.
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

        /// <summary>
        /// Proba odczytu prefiksu w nr NIP
        /// </summary>
        /// <param name="pNip"></param>
        /// <returns></returns>
        internal string DajPrefiks(ref string pNip)
        {
            try
            {
                // Writes the stripped text back to the caller; the prefix is whatever precedes the
                // digits, e.g. "PL 123-456-78-90" returns "PL" and leaves pNip as "1234567890".
                pNip = pNip.Replace("-","").Replace(" ","").Replace(".","");
                var myDigits = pNip.ToArray().Where(e=>Char.IsDigit(e));
                string snip = string.Empty;
                foreach(char c in myDigits)
                {
                    snip += c.ToString();
                }
                // IndexOf finds the joined digits only if they form one unbroken run; with letters
                // between digits it returns -1, Substring throws and the method returns null,
                // leaving pNip stripped but not reduced to digits.
                string prefix = pNip.Substring(0, pNip.IndexOf(snip));
                pNip = snip;
                return prefix;
            }
            catch
            {
                return null;
            }

        }

        /// <summary>
        /// Weryfikacja sumy kontrolnej nr NIP
        /// </summary>
        /// <param name="pNip"></param>
        /// <returns></returns>
        internal bool ZweryfikujNip(ref string pNip)
        {
            // The stripped text is written back before any check, so the caller's value changes
            // even when false is returned.
            pNip = pNip.Replace("-", "").Replace(" ", "").Replace(".", "");
            var myDigits = pNip.ToArray().Where(e => Char.IsDigit(e));
            string snip = string.Empty;
            foreach (char c in myDigits)
            {
                snip += c.ToString();
            }

            if (snip.Length == 0) return false;
            // Letters are dropped first, so "PL1234567890" still passes this ten-digit test.
            if (snip.Length != 10) return false;
            try
            {
                long.Parse(snip);
            }
            catch
            {
                return false;
            }

            // The first nine digits are weighted and the sum modulo 11 must equal the tenth digit;
            // for 1234567890 the sum is 230, and 230 mod 11 is 10, which no single digit matches,
            // so the result is false.
            int[] weight = new int[9] { 6, 5, 7, 2, 3, 4, 5, 6, 7 };
            int sum = 0;
            try
            {
                for (int i = 0; i < weight.Length; i++)
                    sum += (int.Parse(snip.Substring(i, 1)) * weight[i]);
                pNip = snip;
                return ((sum % 11) == Int32.Parse(snip.Substring(9, 1)));
            }
            catch
            {
                return false;
            }
        }
    }
}
