/*
 * Builds a variant 3 JPK_FA invoice file as an object tree and serializes it to XML. The
 * constructor records the period, the tax office code and the company data, and at once fills the
 * header and the subject together with its address. Invoice and invoice-row lists are then handed
 * over, and each is copied into an array with a control record of count and total. TworzXML turns
 * the current tree into an XmlDocument. Two helpers clean a tax number: one separates a non-digit
 * prefix from its digits, the other verifies the ten-digit checksum.
 */
namespace SelreDor.FA_Class
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.IO;
    using System.Linq;
    using System.Xml.Serialization;

    public class JPK_FA_3
    {
        /// <summary>
        /// Created only by the parameterized constructor, together with its header and subject. The
        /// parameterless constructor leaves it null, so there is nothing to fill or serialize.
        /// </summary>
        private Schemat_JPKFA_3.JPK jpk;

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

        public Schemat_JPKFA_3.JPK JPK
        {
            get
            {
                return jpk;
            }
        }

        public JPK_FA_3()
        {

        }


        /// <summary>
        /// The fields are assigned first because the section builders read them rather than the
        /// parameters.
        /// </summary>
        public JPK_FA_3(DateTime dataOd_, DateTime dataDo_, string us_, string nazwa_, string nip_, string regon_,
            string kodpoczt_, string miasto_, string ulica_, string nrdomu_, string nrlokalu_, string kraj_, string wojew_,
            string powiat_, string gmina_)
        {
            
            jpk = new Schemat_JPKFA_3.JPK();
            this.dataOd = dataOd_;
            this.dataDo = dataDo_;
            this.kodUS = us_;
            this.nazwa = nazwa_;
            this.nip = nip_;
            this.regon = regon_;
            this.kodpoczt = kodpoczt_;
            this.miasto = miasto_;
            this.ulica = ulica_;
            this.nrdomu = nrdomu_;
            this.nrlokalu = nrlokalu_;
            this.kraj = kraj_;
            this.wojew = wojew_;
            this.powiat = powiat_;
            this.gmina = gmina_;

            // Filing purpose code in text form, later read with SByte.Parse, so it must stay a
            // small integer.
            this.celZlozenia = "1";
            // Wypelnij Nagłówek
            if (!string.IsNullOrEmpty(nip)) nip = nip.Replace("-", "");
            // The dash removal above has already run, so the subject receives the NIP as digits
            // only. An unknown office code throws in the header step, before the subject is built.
            this.jpk.Naglowek = this.NaglowekFormularza();

            // Wypełnij dane podmiotu
            this.jpk.Podmiot1 = this.DanePodmiotu();
        }


        private Schemat_JPKFA_3.JPKNaglowek NaglowekFormularza()
        {
            Schemat_JPKFA_3.JPKNaglowek retval = new Schemat_JPKFA_3.JPKNaglowek();
            retval.DataOd = dataOd;
            retval.DataDo = this.dataDo;
            // Local time at construction, not at serialization.
            retval.DataWytworzeniaJPK = DateTime.Now;
            retval.CelZlozenia = SByte.Parse(celZlozenia);
            retval.WariantFormularza = 3;
            retval.KodFormularza = new Schemat_JPKFA_3.TNaglowekKodFormularza();
            retval.KodFormularza.Value = Schemat_JPKFA_3.TKodFormularza.JPK_FA;
            try
            {
                // Enum.Parse matches member names, which this code expects to start with "Item",
                // so "0123" becomes "Item0123". The field is updated, so a repeated call does not
                // prefix twice.
                if (!kodUS.StartsWith("Item"))
                {
                    kodUS = "Item" + kodUS;
                }
                retval.KodUrzedu = (Schemat_JPKFA_3.TKodUS)Enum.Parse(typeof(Schemat_JPKFA_3.TKodUS), kodUS);
            }
            catch (Exception ex)
            {
                // Both a null code (StartsWith throws) and an unmatched name arrive here and
                // become ArgumentException carrying the attempted code.
                throw new ArgumentException("Nieznany kod urzędu skarbowego: " + kodUS, ex);
            }

            return retval;
        }

        private Schemat_JPKFA_3.JPKPodmiot1 DanePodmiotu()
        {
            Schemat_JPKFA_3.JPKPodmiot1 retval = new Schemat_JPKFA_3.JPKPodmiot1();

            // The identity holds only the cleaned NIP and the full name.
            retval.IdentyfikatorPodmiotu = new Schemat_JPKFA_3.TIdentyfikatorOsobyNiefizycznej1()
            {
                NIP = this.nip,
                PelnaNazwa = this.nazwa
            };
            // The address is stored in the subject's Item property.
            retval.Item = this.DajAdres();


            return retval;
        }

        

        private Schemat_JPKFA_3.TAdresPolski1 DajAdres()
        {
            Schemat_JPKFA_3.TAdresPolski1 retval = new Schemat_JPKFA_3.TAdresPolski1();

            retval.KodKraju = Schemat_JPKFA_3.TKodKraju.PL;
            retval.KodPocztowy = this.kodpoczt;
            retval.Miejscowosc = this.miasto;
            retval.Ulica = this.ulica;
            retval.NrDomu = this.nrdomu;
            // The flat number is set only when non-empty; otherwise the property keeps its
            // default.
            if (!string.IsNullOrEmpty(this.nrlokalu))
                retval.NrLokalu = this.nrlokalu;
            retval.Wojewodztwo = this.wojew;
            retval.Powiat = this.powiat;
            retval.Gmina = this.gmina;


            return retval;
        }

        internal void DopiszJPKFakturaIDajCtrl(List<Schemat_JPKFA_3.JPKFaktura> lst)
        {
            // Overwrites any earlier array, so the last call wins. A null list throws.
            this.jpk.Faktura = lst.ToArray();

            // The count is kept as text beside the sum of P_15. Totals of 100.00 and 23.50 give
            // "2" and 123.50, and an empty list gives "0" and 0.
            this.jpk.FakturaCtrl = new Schemat_JPKFA_3.JPKFakturaCtrl
            {
                LiczbaFaktur = lst.Count.ToString(),
                WartoscFaktur = lst.Sum(f => f.P_15)
            };
        }

        internal void DopiszJPKFakturaWierszIDajCtrl(List<Schemat_JPKFA_3.JPKFakturaWiersz> lst)
        {
            this.jpk.FakturaWiersz = lst.ToArray();

            // The row control record pairs the row count with the sum of P_11 over the list just
            // stored.
            this.jpk.FakturaWierszCtrl = new Schemat_JPKFA_3.JPKFakturaWierszCtrl
            {
                LiczbaWierszyFaktur = lst.Count().ToString(),
                WartoscWierszyFaktur = lst.Sum(w => w.P_11)
            };
        }




        public System.Xml.XmlDocument TworzXML()
        {
            XmlSerializer serializer = new XmlSerializer(typeof(Schemat_JPKFA_3.JPK));


            System.Xml.XmlDocument ret = new System.Xml.XmlDocument();

            // Serializes to memory and loads the result back as a DOM, so anything added after
            // this call is not included.
            using (MemoryStream ms = new MemoryStream())
            {
                serializer.Serialize(ms, this.jpk);
                // Without this rewind the reader would start at the end of the stream and Load
                // would fail.
                ms.Position = 0;
                using (System.Xml.XmlReader rdr = System.Xml.XmlReader.Create(ms))
                {
                    ret.Load(rdr);
                    rdr.Close();
                }
                ms.Close();
            }
            return ret;
        }

        /// <summary>
        /// Splits pNip into a non-digit prefix, which is returned, and its digits, which are
        /// written back. "PL 123-456-32-18" yields "PL" and "1234563218". Input without digits
        /// yields empty strings, and null input yields null.
        /// </summary>
        internal string DajPrefiks(ref string pNip)
        {
            string ret;
            try
            {
                pNip = pNip.Replace("-", "").Replace(" ", "").Replace(".", "");
                IEnumerable<Char> myDigits = pNip.ToArray().Where(e => Char.IsDigit(e));
                string snip = string.Empty;
                foreach (Char c in myDigits)
                {
                    snip += c.ToString();
                }
                // When letters are mixed between digits, the joined digit block is not found and
                // IndexOf returns -1. Substring throws, and the method returns null with pNip only
                // stripped of separators.
                string prefiks = pNip.Substring(0, pNip.IndexOf(snip));
                pNip = snip;
                ret = prefiks;
            }
            catch
            {
                ret = null;
            }

            return ret;
        }

        /// <summary>
        /// True only for exactly ten digits that pass the weighted check, and only then does pNip
        /// become the bare digits. A null argument throws at the first statement, outside any try.
        /// </summary>
        internal bool ZweryfikujNip(ref string pNip)
        {
            pNip = pNip.Replace("-", "").Replace(" ", "").Replace(".", "");
            IEnumerable<Char> myDigits = pNip.ToArray().Where(e => Char.IsDigit(e));
            string snip = string.Empty;
            foreach (Char c in myDigits)
            {
                snip += c.ToString();
            }


            if (snip.Length == 0) return false;
            if (snip.Length != 10) return false;
            try
            {
                // Rejects non-ASCII digits that Char.IsDigit let through.
                long.Parse(snip);
            }
            catch
            {
                return false;
            }
            // Weighted sum of the first nine digits modulo 11 must equal the tenth. For 1234563218
            // the sum is 118, and 118 % 11 = 8 matches. A remainder of 10 always fails.
            int[] weight = { 6, 5, 7, 2, 3, 4, 5, 6, 7 };
            int sum = 0;
            try
            {
                for (int i = 0; i < weight.Length; i++) sum += int.Parse(snip.Substring(i, 1)) * weight[i];
                pNip = snip;
                return ((sum % 11) == int.Parse(snip.Substring(9, 1)));


            }
            catch
            {
                return false;
            }
        }

    }

}
