/*
 * Builds a JPK_KR file as an XML document from the schema classes. The full constructor stores the
 * period, tax office and taxpayer data, removes dashes from the NIP and fills the header and
 * subject from those fields. Dziennik and KontoZapis lists are then attached with computed control
 * records, ZOiS rows are attached as given, and TworzXML serializes the tree.
 */
using Schemat_JPKKR_1;
using System;
using System.Linq;
using System.Collections.Generic;

using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace SelreDor.KR_Class
{
    public class JPK_KR_1
    {
        /// <summary>
        /// Created only by the full constructor; after the parameterless one it stays null and the
        /// Dopisz methods throw NullReferenceException.
        /// </summary>
        private Schemat_JPKKR_1.JPK jpk;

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

        public JPK_KR_1()
        {
        }

        public JPK_KR_1(DateTime pdataod, DateTime pdatado, string pKodUS, string pNazwa, string pNip, string pRegon, string pKodpoczt, string pMiasto, string pUlica, string pNrdomu, string pNrlokalu, string pKraj, string pWoj, string pPow, string pGmina, string pCelZlozenia)
        {
            jpk = new Schemat_JPKKR_1.JPK();

            dataOd = pdataod;
            dataDo = pdatado;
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
            wojew = pWoj;
            powiat = pPow;
            gmina = pGmina;
            // Objects from this constructor always get CelZlozenia 1 in the header.
            celZlozenia = "1";

            // Must precede DanePodmiotu, which copies nip into the identifier; null or empty is
            // left unchanged.
            if (!string.IsNullOrEmpty(nip)) nip = nip.Replace("-", "");

            // "3. Do CEL/ZŁOŻENIA wpisać: 
            //            -1, jeśli jest to złożenie deklaracji po raz pierwszy, albo 
            //            -2, jeśli korygowane jest wcześniejsze złożenie deklaracji."

            jpk.Naglowek = NaglowekFormularza();
            // The builders read the fields set above; an unknown tax office code throws
            // ArgumentException out of the constructor.
            jpk.Podmiot1 = DanePodmiotu();
        }

        /// <summary>
        /// Naglowek formularza
        /// </summary>
        /// <returns></returns>
        private TNaglowek NaglowekFormularza()
        {
            TNaglowek naglf = new TNaglowek();

            naglf.DataOd = dataOd;
            naglf.DataDo = dataDo;

            // Taken at construction time, not at serialization.
            naglf.DataWytworzeniaJPK = DateTime.Now;

            naglf.CelZlozenia = sbyte.Parse(celZlozenia);
            naglf.WariantFormularza = 1;

            naglf.DomyslnyKodWaluty = currCode_Type.PLN;
            naglf.KodFormularza = new TNaglowekKodFormularza();
            naglf.KodFormularza.Value = TKodFormularza.JPK_KR;
           

            try
            {
                // TKodUS names are the code with an "Item" prefix, so a bare code such as "0202"
                // is turned into "Item0202" before parsing; a prefixed code is left as is.
                if(!kodUS.StartsWith("Item"))
                {
                    kodUS = "Item" + kodUS;
                }
                // Unknown or null codes surface as ArgumentException carrying the code.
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
            // Assigned as given, so a null or empty apartment number is passed straight to the
            // address.
            ap.NrLokalu = nrlokalu;
            // The post office is filled with the same town as Miejscowosc.
            ap.Poczta = miasto;
            ap.Wojewodztwo = wojew;
            ap.Powiat = powiat;
            ap.Gmina = gmina;

            return ap;
        }



        /// <summary>
        /// dodaje listę wierszy dziennika do drzewa, tworzy CTRL dla kolekcji
        /// </summary>
        /// <param name="lst"></param>
        internal void DopiszDziennikIDajCtrl(List<JPKDziennik> lst)
        {
            // Replaces any earlier journal; e.g. two entries with DziennikKwotaOperacji 120 and 80
            // give LiczbaWierszyDziennika "2" and SumaKwotOperacji 200.
            jpk.Dziennik = lst.ToArray();
            jpk.DziennikCtrl = new Schemat_JPKKR_1.JPKDziennikCtrl()
            {
                LiczbaWierszyDziennika = lst.Count.ToString(),
                SumaKwotOperacji = lst.Sum(poz => poz.DziennikKwotaOperacji)
            };
        }

        /// <summary>
        /// dodaje listę zapisów na kontach do drzewa, tworzy CTRL dla kolekcji
        /// </summary>
        /// <param name="lst"></param>
        internal void DopiszKontoZapisIDajCtrl(List<JPKKontoZapis> lst)
        {
            // KwotaWinien and KwotaMa are summed separately over the same rows, e.g. rows (100, 0)
            // and (0, 100) give SumaWinien 100 and SumaMa 100.
            jpk.KontoZapis = lst.ToArray();
            jpk.KontoZapisCtrl = new Schemat_JPKKR_1.JPKKontoZapisCtrl()
            {
                LiczbaWierszyKontoZapisj = lst.Count.ToString(),
                SumaWinien = lst.Sum(poz => poz.KwotaWinien),
                SumaMa = lst.Sum(poz => poz.KwotaMa)
            };
        }

        internal void DopiszZOiS(List<JPKZOiS> lstZOiS)
        {
            // Stored as given; this method builds no control record.
            jpk.ZOiS = lstZOiS.ToArray();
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

                // Rewind so the reader starts at the beginning of the serialized bytes.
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
