/*
 * Builds a Schemat_JPKV7M_1.JPK object graph from taxpayer header data, derives control totals and
 * declaration positions from the sales and purchase rows that callers place in it, and serializes
 * the result into an XmlDocument. The constructor fills the header and subject parts once, and
 * callers then add rows through the JPK property. After that they call Podsumuj, which counts
 * rows, totals tax and rewrites each row's Specified flags, then ObliczDeklaracje, which sums and
 * rounds the rows into the declaration, and finally TworzXML. ObliczDeklaracje adds only fields
 * whose Specified flag is set, so running it before Podsumuj leaves out any non-zero amount whose
 * flag the caller did not set. All state lives in the single jpk object, which every method reads
 * or changes in place.
 */
using System;
using System.Linq;
using System.Xml;

namespace SelreDor.VAT_Class
{
    /// <summary>
    /// Each instance builds one document; nothing resets jpk, so a second ObliczDeklaracje call
    /// replaces the declaration but keeps the rows and control sections.
    /// </summary>
    public class JPK_V7M_1
    {
        /// <summary>
        /// Created in the constructor and never replaced, so a reference obtained from the JPK
        /// getter stays valid for the instance's lifetime.
        /// </summary>
        Schemat_JPKV7M_1.JPK jpk;

        /// <summary>
        /// Returns the live object rather than a copy, so rows that callers add to its Ewidencja
        /// are exactly what Podsumuj, ObliczDeklaracje and TworzXML later read.
        /// </summary>
        public Schemat_JPKV7M_1.JPK JPK
        {
            get
            {
                return jpk;
            }
        }

        /// <summary>
        /// These hold copies of the constructor arguments; only the header and subject builders
        /// read them, and both run during construction.
        /// </summary>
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
        /// <summary>
        /// Holds the constructor's purpose code minus one, as text: "1" becomes "0" and "2" becomes
        /// "1".
        /// </summary>
        string celZlozenia;
        string email;

        public JPK_V7M_1(
            int prok, int pmc, string pKodUS, string pNazwa, string pNip, string pRegon, string pKodpoczt, string pMiasto, string pUlica, 
            string pNrdomu, string pNrlokalu, string pKraj, string pWoj, string pPow, string pGmina, string pZlozenie_1_korekta_2, string pEmail
        )
        {
            jpk = new Schemat_JPKV7M_1.JPK();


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
            // Int32.Parse throws on null or non-numeric input before any header is built, so a bad
            // purpose code fails the whole construction.
            celZlozenia = (Int32.Parse(pZlozenie_1_korekta_2) - 1).ToString();
            email = pEmail;

            // Dashes are stripped before DanePodmiotu copies nip into the subject, e.g. "12-34"
            // becomes "1234"; a null or empty value is kept as given.
            if (!String.IsNullOrEmpty(nip))
                nip = nip.Replace("-", "");

            // Both builders read the fields assigned above, so these calls must stay after those
            // assignments.
            jpk.Naglowek = NaglowekFormularza();
            jpk.Podmiot1 = DanePodmiotu();
            // The ledger starts empty, and this class never adds rows, so SprzedazWiersz and
            // ZakupWiersz hold only what a caller puts there through JPK.
            jpk.Ewidencja = new Schemat_JPKV7M_1.JPKEwidencja();
        }

        /// <summary>
        /// Places the non-natural-person subject variant in Podmiot1.Item and fills only NIP,
        /// e-mail and full name from the stored fields.
        /// </summary>
        private Schemat_JPKV7M_1.JPKPodmiot1 DanePodmiotu()
        {
            Schemat_JPKV7M_1.JPKPodmiot1 podmiot = new Schemat_JPKV7M_1.JPKPodmiot1();
            Schemat_JPKV7M_1.TPodmiotDowolnyBezAdresuOsobaNiefizyczna podmiotOsobaNiefizyczna = new Schemat_JPKV7M_1.TPodmiotDowolnyBezAdresuOsobaNiefizyczna();
            podmiot.Item = podmiotOsobaNiefizyczna;

            podmiotOsobaNiefizyczna.NIP = nip;
            podmiotOsobaNiefizyczna.Email = email;
            podmiotOsobaNiefizyczna.PelnaNazwa = nazwa;
            return podmiot;
        }

        /// <summary>
        /// Builds the header from the stored fields. The creation timestamp is local time taken at
        /// construction, not at serialization.
        /// </summary>
        private Schemat_JPKV7M_1.JPKNaglowek NaglowekFormularza()
        {
            Schemat_JPKV7M_1.JPKNaglowek naglowek = new Schemat_JPKV7M_1.JPKNaglowek();

            naglowek.KodFormularza = new Schemat_JPKV7M_1.TNaglowekKodFormularza();
            naglowek.WariantFormularza = 1;
            naglowek.DataWytworzeniaJPK = System.DateTime.Now;
            naglowek.NazwaSystemu = "INFRA FK";
            naglowek.CelZlozenia = new Schemat_JPKV7M_1.TNaglowekCelZlozenia();
            // Example: a constructor argument of "1" gives celZlozenia "0" and value 1, while "2"
            // or any other number gives value 2.
            naglowek.CelZlozenia.Value = celZlozenia == "0" ? (sbyte)1 : (sbyte)2;

            // With a null or empty office code, KodUrzedu keeps whatever default the new header
            // object has.
            if (!String.IsNullOrEmpty(kodUS))
            {
                string kod = kodUS;

                try
                {
                    // Enum member names carry an "Item" prefix, so a bare code such as "1234" is
                    // looked up as "Item1234", while a code that already starts with the prefix is
                    // used unchanged.
                    if (!kod.StartsWith("Item"))
                    {
                        kod = "Item" + kod;
                    }
                    naglowek.KodUrzedu = (Schemat_JPKV7M_1.TKodUS)Enum.Parse(typeof(Schemat_JPKV7M_1.TKodUS), kod);
                }
                catch (Exception ex)
                {
                    // Any lookup failure is rethrown with the code as the caller gave it and the
                    // original exception as inner exception, so construction fails rather than
                    // leaving KodUrzedu unset.
                    throw new ArgumentException("Nieznany kod urzędu skarbowego: " + kodUS, ex);
                }
                
            }

            naglowek.Rok = rok.ToString();
            // pmc is cast to sbyte without a range check, and nothing in this class validates it.
            naglowek.Miesiac = (sbyte)mc;
            return naglowek;
        }

        /// <summary>
        /// Handles sales before purchases and returns their tax totals through vsp and vza. Both
        /// steps also replace the Ctrl sections and rewrite every row's Specified flags.
        /// Enumerable.Count throws ArgumentNullException if either row list is null, so both lists
        /// must exist before this call.
        /// </summary>
        internal void Podsumuj(out decimal vsp, out decimal vza)
        {
            vsp = DajWierszCntrlSprzedaz();
            vza = DajWierszCntrlZakup();
        }

        /// <summary>
        /// Replaces any earlier declaration with a new one and fills its positions from the ledger
        /// rows. When zaokraglajDeklaracje is true, each summed position is rounded to whole units.
        /// Only amounts whose Specified flag is true are added, so the flags that Podsumuj sets
        /// decide what counts.
        /// </summary>
        internal void ObliczDeklaracje(bool zaokraglajDeklaracje = true)
        {
            jpk.Deklaracja = new Schemat_JPKV7M_1.JPKDeklaracja();
            jpk.Deklaracja.Naglowek = new Schemat_JPKV7M_1.JPKDeklaracjaNaglowek();
            jpk.Deklaracja.Naglowek.KodFormularzaDekl = new Schemat_JPKV7M_1.JPKDeklaracjaNaglowekKodFormularzaDekl();
            // Every declaration this class builds gets these same fixed variant and Pouczenia
            // values.
            jpk.Deklaracja.Naglowek.WariantFormularzaDekl = 21;
            jpk.Deklaracja.Pouczenia = 1;

            jpk.Deklaracja.PozycjeSzczegolowe = new Schemat_JPKV7M_1.JPKDeklaracjaPozycjeSzczegolowe();

            // Null means that no row supplied this field. Such positions stay null and are left
            // out of the XML instead of being written as zero.
            decimal? k10 = null;
            decimal? k11 = null;
            decimal? k12 = null;
            decimal? k13 = null;
            decimal? k14 = null;
            decimal? k15 = null;
            decimal? k16 = null;
            decimal? k17 = null;
            decimal? k18 = null;
            decimal? k19 = null;
            decimal? k20 = null;
            decimal? k21 = null;
            decimal? k22 = null;
            decimal? k23 = null;
            decimal? k24 = null;
            decimal? k25 = null;
            decimal? k26 = null;
            decimal? k27 = null;
            decimal? k28 = null;
            decimal? k29 = null;
            decimal? k30 = null;
            decimal? k31 = null;
            decimal? k32 = null;
            decimal? k33 = null;
            decimal? k34 = null;
            decimal? k35 = null;
            decimal? k36 = null;

            // This check is null-safe, unlike Podsumuj: a missing sales list leaves all of P_10 to
            // P_36 null.
            if (jpk?.Ewidencja?.SprzedazWiersz != null)
            {
                foreach (var i in jpk.Ewidencja.SprzedazWiersz)
                {
                    // FP rows are skipped for every position, matching the tax sum in
                    // PoliczPodatekISprawdzPoprawnoscSprzedaz; they still count in
                    // LiczbaWierszySprzedazy.
                    if (i.TypDokumentuSpecified && i.TypDokumentu == Schemat_JPKV7M_1.TDowoduSprzedazy.FP)
                    {
                        continue;
                    }

                    // Example: two specified rows with K_10 of 100.40 and 50.30 give k10 = 150.70.
                    // A row whose K_10Specified is false adds nothing, even when K_10 holds a
                    // value.
                    if (i.K_10Specified)
                        k10 = (k10 ?? decimal.Zero) + i.K_10;
                    if (i.K_11Specified)
                        k11 = (k11 ?? decimal.Zero) + i.K_11;
                    if (i.K_12Specified)
                        k12 = (k12 ?? decimal.Zero) + i.K_12;
                    if (i.K_13Specified)
                        k13 = (k13 ?? decimal.Zero) + i.K_13;
                    if (i.K_14Specified)
                        k14 = (k14 ?? decimal.Zero) + i.K_14;
                    if (i.K_15Specified)
                        k15 = (k15 ?? decimal.Zero) + i.K_15;
                    if (i.K_16Specified)
                        k16 = (k16 ?? decimal.Zero) + i.K_16;
                    if (i.K_17Specified)
                        k17 = (k17 ?? decimal.Zero) + i.K_17;
                    if (i.K_18Specified)
                        k18 = (k18 ?? decimal.Zero) + i.K_18;
                    if (i.K_19Specified)
                        k19 = (k19 ?? decimal.Zero) + i.K_19;
                    if (i.K_20Specified)
                        k20 = (k20 ?? decimal.Zero) + i.K_20;
                    if (i.K_21Specified)
                        k21 = (k21 ?? decimal.Zero) + i.K_21;
                    if (i.K_22Specified)
                        k22 = (k22 ?? decimal.Zero) + i.K_22;
                    if (i.K_23Specified)
                        k23 = (k23 ?? decimal.Zero) + i.K_23;
                    if (i.K_24Specified)
                        k24 = (k24 ?? decimal.Zero) + i.K_24;
                    if (i.K_25Specified)
                        k25 = (k25 ?? decimal.Zero) + i.K_25;
                    if (i.K_26Specified)
                        k26 = (k26 ?? decimal.Zero) + i.K_26;
                    if (i.K_27Specified)
                        k27 = (k27 ?? decimal.Zero) + i.K_27;
                    if (i.K_28Specified)
                        k28 = (k28 ?? decimal.Zero) + i.K_28;
                    if (i.K_29Specified)
                        k29 = (k29 ?? decimal.Zero) + i.K_29;
                    if (i.K_30Specified)
                        k30 = (k30 ?? decimal.Zero) + i.K_30;
                    if (i.K_31Specified)
                        k31 = (k31 ?? decimal.Zero) + i.K_31;
                    if (i.K_32Specified)
                        k32 = (k32 ?? decimal.Zero) + i.K_32;
                    if (i.K_33Specified)
                        k33 = (k33 ?? decimal.Zero) + i.K_33;
                    if (i.K_34Specified)
                        k34 = (k34 ?? decimal.Zero) + i.K_34;
                    if (i.K_35Specified)
                        k35 = (k35 ?? decimal.Zero) + i.K_35;
                    if (i.K_36Specified)
                        k36 = (k36 ?? decimal.Zero) + i.K_36;
                }
            }

            // Rounding applies to each total, not to each row, with halves going away from zero:
            // 150.70 becomes 151, 12.5 becomes 13 and -12.5 becomes -13. Two rows of 10.40 give 21
            // here, not 20.
            if (zaokraglajDeklaracje)
            {
                if (k10.HasValue)
                    k10 = Math.Round(k10.Value, 0, MidpointRounding.AwayFromZero);
                if (k11.HasValue)
                    k11 = Math.Round(k11.Value, 0, MidpointRounding.AwayFromZero);
                if (k12.HasValue)
                    k12 = Math.Round(k12.Value, 0, MidpointRounding.AwayFromZero);
                if (k13.HasValue)
                    k13 = Math.Round(k13.Value, 0, MidpointRounding.AwayFromZero);
                if (k14.HasValue)
                    k14 = Math.Round(k14.Value, 0, MidpointRounding.AwayFromZero);
                if (k15.HasValue)
                    k15 = Math.Round(k15.Value, 0, MidpointRounding.AwayFromZero);
                if (k16.HasValue)
                    k16 = Math.Round(k16.Value, 0, MidpointRounding.AwayFromZero);
                if (k17.HasValue)
                    k17 = Math.Round(k17.Value, 0, MidpointRounding.AwayFromZero);
                if (k18.HasValue)
                    k18 = Math.Round(k18.Value, 0, MidpointRounding.AwayFromZero);
                if (k19.HasValue)
                    k19 = Math.Round(k19.Value, 0, MidpointRounding.AwayFromZero);
                if (k20.HasValue)
                    k20 = Math.Round(k20.Value, 0, MidpointRounding.AwayFromZero);
                if (k21.HasValue)
                    k21 = Math.Round(k21.Value, 0, MidpointRounding.AwayFromZero);
                if (k22.HasValue)
                    k22 = Math.Round(k22.Value, 0, MidpointRounding.AwayFromZero);
                if (k23.HasValue)
                    k23 = Math.Round(k23.Value, 0, MidpointRounding.AwayFromZero);
                if (k24.HasValue)
                    k24 = Math.Round(k24.Value, 0, MidpointRounding.AwayFromZero);
                if (k25.HasValue)
                    k25 = Math.Round(k25.Value, 0, MidpointRounding.AwayFromZero);
                if (k26.HasValue)
                    k26 = Math.Round(k26.Value, 0, MidpointRounding.AwayFromZero);
                if (k27.HasValue)
                    k27 = Math.Round(k27.Value, 0, MidpointRounding.AwayFromZero);
                if (k28.HasValue)
                    k28 = Math.Round(k28.Value, 0, MidpointRounding.AwayFromZero);
                if (k29.HasValue)
                    k29 = Math.Round(k29.Value, 0, MidpointRounding.AwayFromZero);
                if (k30.HasValue)
                    k30 = Math.Round(k30.Value, 0, MidpointRounding.AwayFromZero);
                if (k31.HasValue)
                    k31 = Math.Round(k31.Value, 0, MidpointRounding.AwayFromZero);
                if (k32.HasValue)
                    k32 = Math.Round(k32.Value, 0, MidpointRounding.AwayFromZero);
                if (k33.HasValue)
                    k33 = Math.Round(k33.Value, 0, MidpointRounding.AwayFromZero);
                if (k34.HasValue)
                    k34 = Math.Round(k34.Value, 0, MidpointRounding.AwayFromZero);
                if (k35.HasValue)
                    k35 = Math.Round(k35.Value, 0, MidpointRounding.AwayFromZero);
                if (k36.HasValue)
                    k36 = Math.Round(k36.Value, 0, MidpointRounding.AwayFromZero);
            }

            var decPS = jpk.Deklaracja.PozycjeSzczegolowe;
            // The invariant culture keeps a dot as decimal separator whatever the thread culture,
            // and ObliczSumyDeklaracji relies on that when it parses these strings back.
            decPS.P_10 = k10.HasValue ? k10.Value.ToString(System.Globalization.CultureInfo.InvariantCulture) : null;
            decPS.P_11 = k11.HasValue ? k11.Value.ToString(System.Globalization.CultureInfo.InvariantCulture) : null;
            decPS.P_12 = k12.HasValue ? k12.Value.ToString(System.Globalization.CultureInfo.InvariantCulture) : null;
            decPS.P_13 = k13.HasValue ? k13.Value.ToString(System.Globalization.CultureInfo.InvariantCulture) : null;
            decPS.P_14 = k14.HasValue ? k14.Value.ToString(System.Globalization.CultureInfo.InvariantCulture) : null;
            decPS.P_15 = k15.HasValue ? k15.Value.ToString(System.Globalization.CultureInfo.InvariantCulture) : null;
            decPS.P_16 = k16.HasValue ? k16.Value.ToString(System.Globalization.CultureInfo.InvariantCulture) : null;
            decPS.P_17 = k17.HasValue ? k17.Value.ToString(System.Globalization.CultureInfo.InvariantCulture) : null;
            decPS.P_18 = k18.HasValue ? k18.Value.ToString(System.Globalization.CultureInfo.InvariantCulture) : null;
            decPS.P_19 = k19.HasValue ? k19.Value.ToString(System.Globalization.CultureInfo.InvariantCulture) : null;
            decPS.P_20 = k20.HasValue ? k20.Value.ToString(System.Globalization.CultureInfo.InvariantCulture) : null;
            decPS.P_21 = k21.HasValue ? k21.Value.ToString(System.Globalization.CultureInfo.InvariantCulture) : null;
            decPS.P_22 = k22.HasValue ? k22.Value.ToString(System.Globalization.CultureInfo.InvariantCulture) : null;
            decPS.P_23 = k23.HasValue ? k23.Value.ToString(System.Globalization.CultureInfo.InvariantCulture) : null;
            decPS.P_24 = k24.HasValue ? k24.Value.ToString(System.Globalization.CultureInfo.InvariantCulture) : null;
            decPS.P_25 = k25.HasValue ? k25.Value.ToString(System.Globalization.CultureInfo.InvariantCulture) : null;
            decPS.P_26 = k26.HasValue ? k26.Value.ToString(System.Globalization.CultureInfo.InvariantCulture) : null;
            decPS.P_27 = k27.HasValue ? k27.Value.ToString(System.Globalization.CultureInfo.InvariantCulture) : null;
            decPS.P_28 = k28.HasValue ? k28.Value.ToString(System.Globalization.CultureInfo.InvariantCulture) : null;
            decPS.P_29 = k29.HasValue ? k29.Value.ToString(System.Globalization.CultureInfo.InvariantCulture) : null;
            decPS.P_30 = k30.HasValue ? k30.Value.ToString(System.Globalization.CultureInfo.InvariantCulture) : null;
            decPS.P_31 = k31.HasValue ? k31.Value.ToString(System.Globalization.CultureInfo.InvariantCulture) : null;
            decPS.P_32 = k32.HasValue ? k32.Value.ToString(System.Globalization.CultureInfo.InvariantCulture) : null;
            decPS.P_33 = k33.HasValue ? k33.Value.ToString(System.Globalization.CultureInfo.InvariantCulture) : null;
            decPS.P_34 = k34.HasValue ? k34.Value.ToString(System.Globalization.CultureInfo.InvariantCulture) : null;
            decPS.P_35 = k35.HasValue ? k35.Value.ToString(System.Globalization.CultureInfo.InvariantCulture) : null;
            decPS.P_36 = k36.HasValue ? k36.Value.ToString(System.Globalization.CultureInfo.InvariantCulture) : null;

            // Purchase totals follow the same rule: null until some row supplies the field, then
            // omitted from the XML if still null.
            decimal? k40 = null;
            decimal? k41 = null;
            decimal? k42 = null;
            decimal? k43 = null;
            decimal? k44 = null;
            decimal? k45 = null;
            decimal? k46 = null;
            decimal? k47 = null;

            // Purchase rows have no document-type filter, so every row with a specified field adds
            // to its total.
            if (jpk?.Ewidencja?.ZakupWiersz != null)
            {
                foreach (var i in jpk.Ewidencja.ZakupWiersz)
                {
                    if (i.K_40Specified)
                        k40 = (k40 ?? decimal.Zero) + i.K_40;
                    if (i.K_41Specified)
                        k41 = (k41 ?? decimal.Zero) + i.K_41;
                    if (i.K_42Specified)
                        k42 = (k42 ?? decimal.Zero) + i.K_42;
                    if (i.K_43Specified)
                        k43 = (k43 ?? decimal.Zero) + i.K_43;
                    if (i.K_44Specified)
                        k44 = (k44 ?? decimal.Zero) + i.K_44;
                    if (i.K_45Specified)
                        k45 = (k45 ?? decimal.Zero) + i.K_45;
                    if (i.K_46Specified)
                        k46 = (k46 ?? decimal.Zero) + i.K_46;
                    if (i.K_47Specified)
                        k47 = (k47 ?? decimal.Zero) + i.K_47;
                }
            }

            // Same per-total rounding as for sales, halves away from zero.
            if (zaokraglajDeklaracje)
            {
                if (k40.HasValue)
                    k40 = Math.Round(k40.Value, 0, MidpointRounding.AwayFromZero);
                if (k41.HasValue)
                    k41 = Math.Round(k41.Value, 0, MidpointRounding.AwayFromZero);
                if (k42.HasValue)
                    k42 = Math.Round(k42.Value, 0, MidpointRounding.AwayFromZero);
                if (k43.HasValue)
                    k43 = Math.Round(k43.Value, 0, MidpointRounding.AwayFromZero);
                if (k44.HasValue)
                    k44 = Math.Round(k44.Value, 0, MidpointRounding.AwayFromZero);
                if (k45.HasValue)
                    k45 = Math.Round(k45.Value, 0, MidpointRounding.AwayFromZero);
                if (k46.HasValue)
                    k46 = Math.Round(k46.Value, 0, MidpointRounding.AwayFromZero);
                if (k47.HasValue)
                    k47 = Math.Round(k47.Value, 0, MidpointRounding.AwayFromZero);
            }

            decPS.P_40 = k40.HasValue ? k40.Value.ToString(System.Globalization.CultureInfo.InvariantCulture) : null;
            decPS.P_41 = k41.HasValue ? k41.Value.ToString(System.Globalization.CultureInfo.InvariantCulture) : null;
            decPS.P_42 = k42.HasValue ? k42.Value.ToString(System.Globalization.CultureInfo.InvariantCulture) : null;
            decPS.P_43 = k43.HasValue ? k43.Value.ToString(System.Globalization.CultureInfo.InvariantCulture) : null;
            decPS.P_44 = k44.HasValue ? k44.Value.ToString(System.Globalization.CultureInfo.InvariantCulture) : null;
            decPS.P_45 = k45.HasValue ? k45.Value.ToString(System.Globalization.CultureInfo.InvariantCulture) : null;
            decPS.P_46 = k46.HasValue ? k46.Value.ToString(System.Globalization.CultureInfo.InvariantCulture) : null;
            decPS.P_47 = k47.HasValue ? k47.Value.ToString(System.Globalization.CultureInfo.InvariantCulture) : null;
            
            // Must run after P_10 to P_47 are written, because it reads them back from decPS.
            ObliczSumyDeklaracji(decPS);

        }

        /// <summary>
        /// Derives P_37, P_38, P_48 to P_54, P_62 and the P_56 choice from the positions already in
        /// poz, reading each null position as zero. ObliczDeklaracje never writes P_39, P_49, P_50,
        /// P_52 or P_54, so those hold only what the new PozycjeSzczegolowe object starts with.
        /// </summary>
        private void ObliczSumyDeklaracji(Schemat_JPKV7M_1.JPKDeklaracjaPozycjeSzczegolowe poz)
        {
            if (poz is null)
            {
                return;
            }

            // Parsing uses the invariant culture because ObliczDeklaracje wrote these strings with
            // it.
            decimal k10 = poz.P_10 != null ? decimal.Parse(poz.P_10, System.Globalization.CultureInfo.InvariantCulture) : decimal.Zero;
            decimal k11 = poz.P_11 != null ? decimal.Parse(poz.P_11, System.Globalization.CultureInfo.InvariantCulture) : decimal.Zero;
            decimal k12 = poz.P_12 != null ? decimal.Parse(poz.P_12, System.Globalization.CultureInfo.InvariantCulture) : decimal.Zero;
            decimal k13 = poz.P_13 != null ? decimal.Parse(poz.P_13, System.Globalization.CultureInfo.InvariantCulture) : decimal.Zero;
            decimal k14 = poz.P_14 != null ? decimal.Parse(poz.P_14, System.Globalization.CultureInfo.InvariantCulture) : decimal.Zero;
            decimal k15 = poz.P_15 != null ? decimal.Parse(poz.P_15, System.Globalization.CultureInfo.InvariantCulture) : decimal.Zero;
            decimal k16 = poz.P_16 != null ? decimal.Parse(poz.P_16, System.Globalization.CultureInfo.InvariantCulture) : decimal.Zero;
            decimal k17 = poz.P_17 != null ? decimal.Parse(poz.P_17, System.Globalization.CultureInfo.InvariantCulture) : decimal.Zero;
            decimal k18 = poz.P_18 != null ? decimal.Parse(poz.P_18, System.Globalization.CultureInfo.InvariantCulture) : decimal.Zero;
            decimal k19 = poz.P_19 != null ? decimal.Parse(poz.P_19, System.Globalization.CultureInfo.InvariantCulture) : decimal.Zero;
            decimal k20 = poz.P_20 != null ? decimal.Parse(poz.P_20, System.Globalization.CultureInfo.InvariantCulture) : decimal.Zero;
            decimal k21 = poz.P_21 != null ? decimal.Parse(poz.P_21, System.Globalization.CultureInfo.InvariantCulture) : decimal.Zero;
            decimal k22 = poz.P_22 != null ? decimal.Parse(poz.P_22, System.Globalization.CultureInfo.InvariantCulture) : decimal.Zero;
            decimal k23 = poz.P_23 != null ? decimal.Parse(poz.P_23, System.Globalization.CultureInfo.InvariantCulture) : decimal.Zero;
            decimal k24 = poz.P_24 != null ? decimal.Parse(poz.P_24, System.Globalization.CultureInfo.InvariantCulture) : decimal.Zero;
            decimal k25 = poz.P_25 != null ? decimal.Parse(poz.P_25, System.Globalization.CultureInfo.InvariantCulture) : decimal.Zero;
            decimal k26 = poz.P_26 != null ? decimal.Parse(poz.P_26, System.Globalization.CultureInfo.InvariantCulture) : decimal.Zero;
            decimal k27 = poz.P_27 != null ? decimal.Parse(poz.P_27, System.Globalization.CultureInfo.InvariantCulture) : decimal.Zero;
            decimal k28 = poz.P_28 != null ? decimal.Parse(poz.P_28, System.Globalization.CultureInfo.InvariantCulture) : decimal.Zero;
            decimal k29 = poz.P_29 != null ? decimal.Parse(poz.P_29, System.Globalization.CultureInfo.InvariantCulture) : decimal.Zero;
            decimal k30 = poz.P_30 != null ? decimal.Parse(poz.P_30, System.Globalization.CultureInfo.InvariantCulture) : decimal.Zero;
            decimal k31 = poz.P_31 != null ? decimal.Parse(poz.P_31, System.Globalization.CultureInfo.InvariantCulture) : decimal.Zero;
            decimal k32 = poz.P_32 != null ? decimal.Parse(poz.P_32, System.Globalization.CultureInfo.InvariantCulture) : decimal.Zero;
            decimal k33 = poz.P_33 != null ? decimal.Parse(poz.P_33, System.Globalization.CultureInfo.InvariantCulture) : decimal.Zero;
            decimal k34 = poz.P_34 != null ? decimal.Parse(poz.P_34, System.Globalization.CultureInfo.InvariantCulture) : decimal.Zero;
            decimal k35 = poz.P_35 != null ? decimal.Parse(poz.P_35, System.Globalization.CultureInfo.InvariantCulture) : decimal.Zero;
            decimal k36 = poz.P_36 != null ? decimal.Parse(poz.P_36, System.Globalization.CultureInfo.InvariantCulture) : decimal.Zero;
            decimal k39 = poz.P_39 != null ? decimal.Parse(poz.P_39, System.Globalization.CultureInfo.InvariantCulture) : decimal.Zero; // not in P_37

            decimal k41 = poz.P_41 != null ? decimal.Parse(poz.P_41, System.Globalization.CultureInfo.InvariantCulture) : decimal.Zero;
            decimal k42 = poz.P_42 != null ? decimal.Parse(poz.P_42, System.Globalization.CultureInfo.InvariantCulture) : decimal.Zero;
            decimal k43 = poz.P_43 != null ? decimal.Parse(poz.P_43, System.Globalization.CultureInfo.InvariantCulture) : decimal.Zero;
            decimal k44 = poz.P_44 != null ? decimal.Parse(poz.P_44, System.Globalization.CultureInfo.InvariantCulture) : decimal.Zero;
            decimal k45 = poz.P_45 != null ? decimal.Parse(poz.P_45, System.Globalization.CultureInfo.InvariantCulture) : decimal.Zero;
            decimal k46 = poz.P_46 != null ? decimal.Parse(poz.P_46, System.Globalization.CultureInfo.InvariantCulture) : decimal.Zero;
            decimal k47 = poz.P_47 != null ? decimal.Parse(poz.P_47, System.Globalization.CultureInfo.InvariantCulture) : decimal.Zero;
            decimal k49 = poz.P_49 != null ? decimal.Parse(poz.P_49, System.Globalization.CultureInfo.InvariantCulture) : decimal.Zero;
            decimal k50 = poz.P_50 != null ? decimal.Parse(poz.P_50, System.Globalization.CultureInfo.InvariantCulture) : decimal.Zero;
            decimal k52 = poz.P_52 != null ? decimal.Parse(poz.P_52, System.Globalization.CultureInfo.InvariantCulture) : decimal.Zero;
            decimal k54 = poz.P_54 != null ? decimal.Parse(poz.P_54, System.Globalization.CultureInfo.InvariantCulture) : decimal.Zero;

            // Example: k10 = 1000, k15 = 200 and k19 = 50, with the other terms zero, give P_37 =
            // 1250.
            decimal k37 = k10 + k11 + k13 + k15 + k17 + k19 + k21 + k22 + k23 + k25 + k27 + k29 + k31;
            poz.P_37 = k37.ToString(System.Globalization.CultureInfo.InvariantCulture);

            // Uses the same terms as the per-row tax in PoliczPodatekISprawdzPoprawnoscSprzedaz,
            // but on the rounded totals, so it can differ from the unrounded
            // SprzedazCtrl.PodatekNalezny. Example: k16 = 46, k20 = 12 and k35 = 8 give 50.
            decimal k38 = k16 + k18 + k20 + k24 + k26 + k28 + k30 + k32 + k33 + k34 - k35 - k36;
            poz.P_38 = k38.ToString(System.Globalization.CultureInfo.InvariantCulture);

            decimal k48 = decimal.Zero;
            // P_48 is summed only when at least one of the listed positions is present; otherwise
            // it is written as "0". Example: k41 = 30 and k43 = 20 give 50.
            if (poz.P_39 != null || poz.P_41 != null || poz.P_43 != null || poz.P_44 != null || poz.P_45 != null || poz.P_46 != null || poz.P_47 != null)
            {
                k48 = k39 + k41 + k43 + k44 + k45 + k46 + k47;
                poz.P_48 = k48.ToString(System.Globalization.CultureInfo.InvariantCulture);
            }
            else
            {
                poz.P_48 = "0";
            }

            // P_49 is capped at the tax still due after P_48. Example: k38 = 1000, k48 = 700 and
            // k49 = 500 give P_49 = 300, while k49 = 100 stays as it was. When P_48 covers all of
            // P_38, P_49 is forced to 0.
            if (k38 - k48 <= 0)
            {
                k49 = decimal.Zero;
                poz.P_49 = k49.ToString(System.Globalization.CultureInfo.InvariantCulture);
            }
            else if (k49 > k38 - k48)
            {
                k49 = k38 - k48;
                poz.P_49 = k49.ToString(System.Globalization.CultureInfo.InvariantCulture);
            }

            // P_50 gets the same cap on what remains after P_49. Continuing with k49 = 100, a k50
            // of 400 becomes 200.
            if (k38 - k48 - k49 <= 0)
            {
                k50 = decimal.Zero;
                poz.P_50 = k50.ToString(System.Globalization.CultureInfo.InvariantCulture);
            }
            else if (k50 > k38 - k48 - k49)
            {
                k50 = k38 - k48 - k49;
                poz.P_50 = k50.ToString(System.Globalization.CultureInfo.InvariantCulture);
            }

            // This is the remaining payable tax, never negative. 1000 - 700 - 100 - 200 gives 0,
            // and with k50 = 50 it would give 150.
            decimal k51 = Math.Max(k38 - k48 - k49 - k50, 0);
            poz.P_51 = k51.ToString(System.Globalization.CultureInfo.InvariantCulture);

            // P_52 is kept only when P_48 is at least P_38 and the value is not negative.
            // Otherwise it is cleared and counts as zero below.
            if (k38 - k48 > 0 || k52 < 0)
            {
                k52 = decimal.Zero;
                poz.P_52 = null;
            }

            // P_53 is the excess of P_48 over P_38 plus P_52, written as "0" when P_38 is larger.
            // Example: k38 = 500, k48 = 800 and k52 = 50 give 350.
            decimal k53 = decimal.Zero;
            if (k48 - k38 >= 0)
            {
                k53 = k48 - k38 + k52;
            }
            poz.P_53 = k53.ToString(System.Globalization.CultureInfo.InvariantCulture);

            // A positive P_54 is capped at P_53, e.g. 400 against 350 becomes 350. A zero or
            // negative input is left as given. When P_53 shows no excess, P_54 is cleared.
            if (k53 > 0)
            {
                if (k54 > 0)
                {
                    k54 = Math.Min(k54, k53);
                    poz.P_54 = k54.ToString(System.Globalization.CultureInfo.InvariantCulture);
                }
            }
            else
            {
                k54 = decimal.Zero;
                poz.P_54 = null;
            }

            // Any positive P_54 selects the P_56 choice element with value 1. ItemSpecified must
            // be true for the serializer to emit it.
            if (k54 > 0)
            {
                poz.ItemElementName = Schemat_JPKV7M_1.ItemChoiceType.P_56;
                poz.ItemSpecified = true;
                poz.Item = 1;
            }

            // P_62 is P_53 less P_54, e.g. 350 - 200 = 150; it is 0 when P_54 equals P_53.
            decimal k62 = decimal.Zero;
            if (poz.P_53 != null || poz.P_54 != null)
            {
                k62 = k53 - k54;
                poz.P_62 = k62.ToString(System.Globalization.CultureInfo.InvariantCulture);
            }
            else
            {
                poz.P_62 = "0";
            }
        }

        /// <summary>
        /// Counts every sales row, FP rows included, stores the tax total, replaces any earlier
        /// SprzedazCtrl and returns that total to Podsumuj. The count is taken before the loop, so
        /// a null list throws ArgumentNullException here.
        /// </summary>
        private decimal DajWierszCntrlSprzedaz()
        {
            Schemat_JPKV7M_1.JPKEwidencjaSprzedazCtrl wierszCtrl = new Schemat_JPKV7M_1.JPKEwidencjaSprzedazCtrl();
            wierszCtrl.LiczbaWierszySprzedazy = jpk.Ewidencja.SprzedazWiersz.Count().ToString();
            wierszCtrl.PodatekNalezny = PoliczPodatekISprawdzPoprawnoscSprzedaz();
            jpk.Ewidencja.SprzedazCtrl = wierszCtrl;
            return wierszCtrl.PodatekNalezny;
        }

        /// <summary>
        /// Sums tax from the raw row values, not from the Specified flags, and then rewrites each
        /// row's flags from those values. FP rows get flags but add no tax.
        /// </summary>
        private decimal PoliczPodatekISprawdzPoprawnoscSprzedaz()
        {
            decimal calkowityPodatek = decimal.Zero;
            foreach (Schemat_JPKV7M_1.JPKEwidencjaSprzedazWiersz item in jpk.Ewidencja.SprzedazWiersz)
            {
                // Rows with no TypDokumentu count as ordinary sales.
                if (!item.TypDokumentuSpecified || item.TypDokumentu != Schemat_JPKV7M_1.TDowoduSprzedazy.FP)
                {
                    calkowityPodatek += item.K_16 + item.K_18 + item.K_20 + item.K_24 + item.K_26 + item.K_28 + item.K_30 + item.K_32 + item.K_33 + item.K_34 - item.K_35 - item.K_36; // not WDT("K_19") NP("K_21"), EX("K_22"), ZK("K_27"), SW("K_31")
                }

                // A flag is set only for a non-zero value, so the serializer omits zero fields.
                // This step runs after the sum and does not affect it.
                item.K_10Specified = item.K_10 != decimal.Zero;
                item.K_11Specified = item.K_11 != decimal.Zero;
                item.K_12Specified = item.K_12 != decimal.Zero;
                item.K_13Specified = item.K_13 != decimal.Zero;
                item.K_14Specified = item.K_14 != decimal.Zero;
                // Paired fields share one flag: if either is non-zero, both are written. Example:
                // K_15 = 100 and K_16 = 0 writes both, with K_16 as 0, and both zero writes
                // neither.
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

            return calkowityPodatek;
        }

        /// <summary>
        /// Same steps for purchases: counts all rows, replaces ZakupCtrl and returns the input tax
        /// total to Podsumuj, throwing first if the list is null.
        /// </summary>
        private decimal DajWierszCntrlZakup()
        {
            Schemat_JPKV7M_1.JPKEwidencjaZakupCtrl wierszCtrl = new Schemat_JPKV7M_1.JPKEwidencjaZakupCtrl();
            wierszCtrl.LiczbaWierszyZakupow = jpk.Ewidencja.ZakupWiersz.Count().ToString();
            wierszCtrl.PodatekNaliczony = PoliczPodatekISprawdzPoprawnoscZakup();
            jpk.Ewidencja.ZakupCtrl = wierszCtrl;
            return wierszCtrl.PodatekNaliczony;
        }

        private decimal PoliczPodatekISprawdzPoprawnoscZakup()
        {
            decimal calkowityPodatek = decimal.Zero;
            foreach (Schemat_JPKV7M_1.JPKEwidencjaZakupWiersz item in jpk.Ewidencja.ZakupWiersz)
            {
                // The fields K_40 and K_42 do not enter the tax total. Example: K_41 = 23 and K_43
                // = 8 add 31.
                calkowityPodatek += item.K_41 + item.K_43 + item.K_44 + item.K_45 + item.K_46 + item.K_47;

                // Paired fields follow the same shared-flag rule as the sales pairs, and the
                // single fields are flagged only when non-zero.
                item.K_40Specified = item.K_41Specified = item.K_40 != decimal.Zero || item.K_41 != decimal.Zero;
                item.K_42Specified = item.K_43Specified = item.K_42 != decimal.Zero || item.K_43 != decimal.Zero;
                item.K_44Specified = item.K_44 != decimal.Zero;
                item.K_45Specified = item.K_45 != decimal.Zero;
                item.K_46Specified = item.K_46 != decimal.Zero;
                item.K_47Specified = item.K_47 != decimal.Zero;
            }

            return calkowityPodatek;
        }

        /// <summary>
        /// Serializes jpk as it is at the time of the call, so the Ctrl sections and the
        /// declaration appear only if Podsumuj and ObliczDeklaracje ran first. XmlSerializer leaves
        /// out members whose Specified flag is false or whose value is null.
        /// </summary>
        public XmlDocument TworzXML()
        {
            System.Xml.Serialization.XmlSerializer xmlSerializer = new System.Xml.Serialization.XmlSerializer(typeof(Schemat_JPKV7M_1.JPK));
            XmlDocument xd = new XmlDocument();
            using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
            {

                xmlSerializer.Serialize(ms, jpk);
                // Rewinds the stream that the serializer just wrote. Without this the reader
                // starts at the end, and Load fails for lack of a root element.
                ms.Position = 0;
                using (var xr = XmlReader.Create(ms))
                {
                    xd.Load(xr);
                    xr.Close();
                }
                ms.Close();

            }
            return xd;
        }
    }
}
