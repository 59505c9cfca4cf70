/*
 * Converts an invoice dataset stored as XML into a JPK_FA XmlDocument, in one of three schema
 * variants, and records a period label. Each method follows the same path. It reads the file into
 * DSDaneJPK and takes seller data from the first DaneOgolne row. For every NAGLOWEK_FAKTURY row it
 * collects the matching POZYCJE_FAKTURY rows by UniqKey and maps the header and its rows onto
 * schema objects. It then passes the two flat lists to the JPK_FA_n builder and calls TworzXML.
 * The only shared state is the static symbol_nazwa, which each call overwrites.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Windows.Forms;
using SelreDor.FA_Class;

namespace SelreDor.PobranieXML
{
    /// <summary>
    /// Stateless apart from symbol_nazwa; the three methods differ only in the schema classes they
    /// fill and a few fields noted below.
    /// </summary>
    class ClassPobranieXML
    {
        /// <summary>
        /// Set by every method to "Okres_" plus DataOd and DataDo joined by "-". Each date is
        /// formatted with ToShortDateString, so the text follows the current culture. The value
        /// left here is the one from the most recent call.
        /// </summary>
        internal static string symbol_nazwa;

        /// <summary>
        /// Builds the JPK_FA_3 variant. For a ZAL invoice it fills only NrFaZaliczkowej; it adds
        /// none of the advance-payment totals that the other two methods set.
        /// </summary>
        internal static XmlDocument WczytajZapiszXMLFaktura_3(string plik)
        {
            DSDaneJPK mDaneJPK = new DSDaneJPK();
            // The file must fit the DSDaneJPK tables; ReadXml fills them, and all later lookups
            // run against this in-memory copy.
            mDaneJPK.ReadXml(plik);

            // Only the first DaneOgolne row is used as seller and period data; indexing [0] throws
            // if the table is empty.
            DSDaneJPK.DaneOgolneRow R1 = mDaneJPK.DaneOgolne[0];
            symbol_nazwa = "Okres_" + R1.DataOd.ToShortDateString() + "-" + R1.DataDo.ToShortDateString();
            
            // The country code is fixed to "PL"; the other seller fields come straight from R1.
            JPK_FA_3 jpkFA = new JPK_FA_3(R1.DataOd, R1.DataDo,
                                R1.US, R1.Nazwa, R1.NIP, R1.REGON,
                                R1.KodPoczt, R1.Miasto, R1.Ulica, R1.Dom, R1.Lokal,
                                "PL", R1.Wojewodztwo, R1.Powiat, R1.Gmina);


            // Rows from all invoices go into one flat list rather than being nested under their
            // header; each row keeps its own invoice number in P_2B.
            List<Schemat_JPKFA_3.JPKFaktura> jpk_faktury = new List<Schemat_JPKFA_3.JPKFaktura>();
            List<Schemat_JPKFA_3.JPKFakturaWiersz> jpk_faktura_wiersze = new List<Schemat_JPKFA_3.JPKFakturaWiersz>();

            Schemat_JPKFA_3.JPKFaktura jpkFakt;
            Schemat_JPKFA_3.JPKFakturaWiersz jpkFakturaWiersz;

            foreach (DSDaneJPK.NAGLOWEK_FAKTURYRow NF in mDaneJPK.NAGLOWEK_FAKTURY)
            {
                // Each header scans the whole item table, so item rows whose UniqKey matches no
                // header are never exported. A header with no rows still produces an invoice, but
                // every rate flag below is false for it.
                List<DSDaneJPK.POZYCJE_FAKTURYRow> poz = mDaneJPK.POZYCJE_FAKTURY.Where(p => p.UniqKey == NF.UniqKey).ToList();

                jpkFakt = new Schemat_JPKFA_3.JPKFaktura();
                // Enum.Parse is case-sensitive and throws if RodzajFaktury is not an exact member
                // name of the schema enum, which aborts the whole export.
                jpkFakt.RodzajFaktury = (Schemat_JPKFA_3.JPKFakturaRodzajFaktury)Enum.Parse(typeof(Schemat_JPKFA_3.JPKFakturaRodzajFaktury), NF.RodzajFaktury);

                jpkFakt.P_1 = NF.DATA_W;
                jpkFakt.P_2A = NF.NrFakturyPelny;
                // Trim runs before the emptiness test, so a name made only of spaces also gets the
                // placeholder text.
                jpkFakt.P_3A = (!string.IsNullOrEmpty(NF.NazwaKlienta.Trim())) ? NF.NazwaKlienta.Trim() : "BRAK Nazwy";
                jpkFakt.P_3B = (!string.IsNullOrEmpty(NF.AdresKlienta.Trim())) ? NF.AdresKlienta.Trim() : "BRAK Adresu";
                jpkFakt.P_3C = R1.Nazwa;
                // The seller address leaves out Lokal; for example Miasto "A", Ulica "B", Dom "5"
                // gives "A ul.B 5".
                jpkFakt.P_3D = R1.Miasto + " ul." + R1.Ulica + " " + R1.Dom;
                jpkFakt.P_4ASpecified = false;
                // Dashes are removed from the seller number, so "123-456-32-18" becomes
                // "1234563218".
                jpkFakt.P_4B = R1.NIP.Replace("-", "");
                jpkFakt.P_5ASpecified = false;
                // P_5B starts as null and stays null unless one of the branches below assigns it.
                jpkFakt.P_5B = null;




                string P_5B = NF.NIPKlienta;
                // ZweryfikujNip receives the buyer number by ref, and on success the value left in
                // P_5B after the call is stored.
                if (jpkFA.ZweryfikujNip(ref P_5B))
                    jpkFakt.P_5B = P_5B;
                else
                {
                    // The letter test looks at the first character of the trimmed original, not at
                    // the value returned through ref, so a number such as "DE123" takes this
                    // branch.
                    if (P_5B.Length > 0 && char.IsLetter(NF.NIPKlienta.Trim()[0]))
                    {
                        P_5B = NF.NIPKlienta.Trim();
                        // DajPrefiks also works by ref: the returned prefix and the P_5B value
                        // left behind are joined back together only when the prefix is not null
                        // and the remainder is not empty.
                        string prefix = jpkFA.DajPrefiks(ref P_5B);
                        if (prefix == null)
                            P_5B = "";
                        else if (P_5B.Length > 0)
                            jpkFakt.P_5B = prefix + P_5B;
                    }
                    else
                        P_5B = "";
                }



                // Each net/VAT pair is emitted only when at least one item row carries that rate.
                // The header amounts are copied regardless. For example, an invoice with items at
                // 23 and 8 emits P_13_1/P_14_1 and P_13_2/P_14_2 but not the 5 pair.
                jpkFakt.P_6Specified = false;
                jpkFakt.P_13_1 = NF.NETTO23;
                jpkFakt.P_14_1 = NF.VAT23;
                // The chained assignment gives both Specified flags the same Exists result.
                jpkFakt.P_14_1Specified = jpkFakt.P_13_1Specified = poz.Exists(p => p.ProcentVAT == 23);
                jpkFakt.P_13_2 = NF.NETTO8;
                jpkFakt.P_14_2 = NF.VAT8;
                jpkFakt.P_14_2Specified = jpkFakt.P_13_2Specified = poz.Exists(p => p.ProcentVAT == 8);
                jpkFakt.P_13_3 = NF.NETTO5;
                jpkFakt.P_14_3 = NF.VAT5;
                jpkFakt.P_14_3Specified = jpkFakt.P_13_3Specified = poz.Exists(p => p.ProcentVAT == 5);
                // These rate slots are always left out of the output.
                jpkFakt.P_13_4Specified = false;
                jpkFakt.P_13_5Specified = false;
                jpkFakt.P_14_4Specified = false;
                jpkFakt.P_13_6 = NF.NETTO0;
                // Rate 0 maps to P_13_6; -1 is the exempt marker, matching the "zw" mapping of
                // P_12 further down.
                jpkFakt.P_13_6Specified = poz.Exists(p => p.ProcentVAT == 0);
                jpkFakt.P_13_7 = NF.NETTOzw;
                jpkFakt.P_13_7Specified = poz.Exists(p => p.ProcentVAT == -1);

                // The alternative-currency VAT fields are never emitted in this variant.
                jpkFakt.P_14_1WSpecified = false;
                jpkFakt.P_14_2WSpecified = false;
                jpkFakt.P_14_3WSpecified = false;
                jpkFakt.P_14_4WSpecified = false;
                jpkFakt.P_15 = NF.WARTOSCBRutto;
                jpkFakt.P_16 = false;
                jpkFakt.P_17 = false;
                // The header flag turns on if even one item row is marked ODWROTNEOBCIAZENIE.
                jpkFakt.P_18 = poz.Exists(p => p.ODWROTNEOBCIAZENIE);

                jpkFakt.P_18A = false;
                // A rate code of -2, which maps to "np" for the item rows, sets P_19 on the
                // header.
                jpkFakt.P_19 = poz.Exists(p => p.ProcentVAT == -2);
                jpkFakt.P_20 = false;
                jpkFakt.P_21 = false;
                jpkFakt.P_22 = false;
                jpkFakt.P_22ASpecified = false;
                jpkFakt.P_23 = false;
                jpkFakt.P_106E_2 = false;
                jpkFakt.P_106E_3 = false;

                // The correction fields are filled only for KOREKTA; a blank or whitespace reason
                // becomes "brak".
                if (jpkFakt.RodzajFaktury == Schemat_JPKFA_3.JPKFakturaRodzajFaktury.KOREKTA)
                {
                    jpkFakt.PrzyczynaKorekty = (NF.TRESCKorekty.Trim().Length > 0) ? NF.TRESCKorekty.Trim() : "brak";
                    jpkFakt.NrFaKorygowanej = NF.NrFakturyKorygowanejPelny;
                    jpkFakt.OkresFaKorygowanej = NF.OkresKorekty;
                }

                // This uses NRFAKTURY, not the NrFakturyPelny used for P_2A.
                if (jpkFakt.RodzajFaktury == Schemat_JPKFA_3.JPKFakturaRodzajFaktury.ZAL)
                    jpkFakt.NrFaZaliczkowej = NF.NRFAKTURY;

                // The header is added before its item rows, so both lists keep the invoice order
                // of NAGLOWEK_FAKTURY.
                jpk_faktury.Add(jpkFakt);

                foreach (DSDaneJPK.POZYCJE_FAKTURYRow drP in poz)
                {
                    jpkFakturaWiersz = new Schemat_JPKFA_3.JPKFakturaWiersz();
                    jpkFakturaWiersz.P_2B = drP.NrFakturyPelny;
                    jpkFakturaWiersz.P_7 = drP.NazwaTowaru;
                    jpkFakturaWiersz.P_8A = drP.Miara;
                    jpkFakturaWiersz.P_8B = drP.Ilosc;
                    // Math.Abs keeps negative quantities, as on corrections, and omits only a
                    // quantity that is exactly zero; the same test governs unit price and
                    // discount.
                    jpkFakturaWiersz.P_8BSpecified = Math.Abs(drP.Ilosc) > 0;
                    jpkFakturaWiersz.P_9A = drP.CenaNetto;
                    jpkFakturaWiersz.P_9ASpecified = Math.Abs(drP.CenaNetto) > 0;
                    // The gross price decides whether both P_9B and P_11A are emitted; P_11A
                    // follows this test and not its own value.
                    if (Math.Abs(drP.CenaBrutto_Opcjonalna) > 0)
                    {
                        jpkFakturaWiersz.P_9B = drP.CenaBrutto_Opcjonalna;
                        jpkFakturaWiersz.P_9BSpecified = true;
                        jpkFakturaWiersz.P_11A = drP.WartoscBrutto_Opcjonalna;
                        jpkFakturaWiersz.P_11ASpecified = true;
                    }
                    jpkFakturaWiersz.P_10 = drP.WartoscUpustu;
                    jpkFakturaWiersz.P_10Specified = Math.Abs(drP.WartoscUpustu) > 0;
                    jpkFakturaWiersz.P_11 = drP.WartoscNetto;
                    // Net value is always emitted, even when it is zero.
                    jpkFakturaWiersz.P_11Specified = true;

                    // The rate is formatted with no decimals and mapped to an enum member name,
                    // for example 23 gives "Item23". The codes -1, -2 and -3 are replaced by "zw",
                    // "np" and "oo". Any other rate with no matching member, for example 7 giving
                    // "Item7", makes Enum.Parse throw.
                    string przep_jpk_P12 = "Item" + drP.ProcentVAT.ToString("F0");
                    if (drP.ProcentVAT == -1) przep_jpk_P12 = "zw";
                    if (drP.ProcentVAT == -2) przep_jpk_P12 = "np";
                    if (drP.ProcentVAT == -3) przep_jpk_P12 = "oo";
                    jpkFakturaWiersz.P_12 = (Schemat_JPKFA_3.JPKFakturaWierszP_12)Enum.Parse(typeof(Schemat_JPKFA_3.JPKFakturaWierszP_12), przep_jpk_P12);
                    jpkFakturaWiersz.P_12Specified = true;


                    jpk_faktura_wiersze.Add(jpkFakturaWiersz);
                }
            }



            // Both lists are handed to the builder only after the loop has finished, headers
            // first, and before TworzXML produces the document.
            jpkFA.DopiszJPKFakturaIDajCtrl(jpk_faktury);
            jpkFA.DopiszJPKFakturaWierszIDajCtrl(jpk_faktura_wiersze);

            return jpkFA.TworzXML();
        }


        /// <summary>
        /// Builds the JPK_FA_2 variant with the same mapping as WczytajZapiszXMLFaktura_3. It
        /// differs in four ways: it sets P_14_5Specified, has no alternative-currency VAT fields,
        /// P_18A or P_22, fills advance totals for ZAL invoices, and adds a rate table.
        /// </summary>
        internal static XmlDocument WczytajZapiszXMLFaktura_2(string plik)
        {
            DSDaneJPK mDaneJPK = new DSDaneJPK();
            mDaneJPK.ReadXml(plik);

            // As in the other variants, the first DaneOgolne row is required and symbol_nazwa is
            // overwritten.
            DSDaneJPK.DaneOgolneRow R1 = mDaneJPK.DaneOgolne[0];
            symbol_nazwa = "Okres_" + R1.DataOd.ToShortDateString() + "-" + R1.DataDo.ToShortDateString();

            JPK_FA_2 jpkFA = new JPK_FA_2(R1.DataOd, R1.DataDo,
                                R1.US, R1.Nazwa, R1.NIP, R1.REGON,
                                R1.KodPoczt, R1.Miasto, R1.Ulica, R1.Dom, R1.Lokal,
                                "PL", R1.Wojewodztwo, R1.Powiat, R1.Gmina);

            List<Schemat_JPKFA_2.JPKFaktura> jpk_faktury = new List<Schemat_JPKFA_2.JPKFaktura>();
            List<Schemat_JPKFA_2.JPKFakturaWiersz> jpk_faktura_wiersze = new List<Schemat_JPKFA_2.JPKFakturaWiersz>();

            Schemat_JPKFA_2.JPKFaktura jpkFakt;
            Schemat_JPKFA_2.JPKFakturaWiersz jpkFakturaWiersz;

            foreach (DSDaneJPK.NAGLOWEK_FAKTURYRow NF in mDaneJPK.NAGLOWEK_FAKTURY)
            {
                // Item rows are matched by UniqKey; unmatched rows are dropped.
                List<DSDaneJPK.POZYCJE_FAKTURYRow> poz = mDaneJPK.POZYCJE_FAKTURY.Where(p => p.UniqKey == NF.UniqKey).ToList();

                jpkFakt = new Schemat_JPKFA_2.JPKFaktura();
                jpkFakt.RodzajFaktury = (Schemat_JPKFA_2.JPKFakturaRodzajFaktury)Enum.Parse(typeof(Schemat_JPKFA_2.JPKFakturaRodzajFaktury), NF.RodzajFaktury);

                jpkFakt.P_1 = NF.DATA_W;
                jpkFakt.P_2A = NF.NrFakturyPelny;
                jpkFakt.P_3A = (!string.IsNullOrEmpty(NF.NazwaKlienta.Trim())) ? NF.NazwaKlienta.Trim() : "BRAK Nazwy";
                jpkFakt.P_3B = (!string.IsNullOrEmpty(NF.AdresKlienta.Trim())) ? NF.AdresKlienta.Trim() : "BRAK Adresu";
                jpkFakt.P_3C = R1.Nazwa;
                jpkFakt.P_3D = R1.Miasto + " ul." + R1.Ulica + " " + R1.Dom;
                jpkFakt.P_4ASpecified = false;
                jpkFakt.P_4B = R1.NIP.Replace("-", "");
                jpkFakt.P_5ASpecified = false;
                jpkFakt.P_5B = null;




                string P_5B = NF.NIPKlienta;
                // Buyer number handling matches WczytajZapiszXMLFaktura_3: a verified number is
                // stored, a letter-prefixed one is stored as prefix plus remainder, anything else
                // leaves P_5B null.
                if (jpkFA.ZweryfikujNip(ref P_5B))
                    jpkFakt.P_5B = P_5B;
                else
                {
                    if (P_5B.Length > 0 && char.IsLetter(NF.NIPKlienta.Trim()[0]))
                    {
                        P_5B = NF.NIPKlienta.Trim();
                        string prefix = jpkFA.DajPrefiks(ref P_5B);
                        if (prefix == null)
                            P_5B = "";
                        else if (P_5B.Length > 0)
                            jpkFakt.P_5B = prefix + P_5B;
                    }
                    else
                        P_5B = "";
                }



                jpkFakt.P_6Specified = false;
                jpkFakt.P_13_1 = NF.NETTO23;
                jpkFakt.P_14_1 = NF.VAT23;
                // The pairs are emitted only when an item row has the rate, as above.
                jpkFakt.P_14_1Specified = jpkFakt.P_13_1Specified = poz.Exists(p => p.ProcentVAT == 23);
                jpkFakt.P_13_2 = NF.NETTO8;
                jpkFakt.P_14_2 = NF.VAT8;
                jpkFakt.P_14_2Specified = jpkFakt.P_13_2Specified = poz.Exists(p => p.ProcentVAT == 8);
                jpkFakt.P_13_3 = NF.NETTO5;
                jpkFakt.P_14_3 = NF.VAT5;
                jpkFakt.P_14_3Specified = jpkFakt.P_13_3Specified = poz.Exists(p => p.ProcentVAT == 5);
                jpkFakt.P_13_4Specified = false;
                jpkFakt.P_13_5Specified = false;
                jpkFakt.P_14_4Specified = false;
                // This variant has a P_14_5 slot, which is always left out.
                jpkFakt.P_14_5Specified = false;
                jpkFakt.P_13_6 = NF.NETTO0;
                jpkFakt.P_13_6Specified = poz.Exists(p => p.ProcentVAT == 0);
                jpkFakt.P_13_7 = NF.NETTOzw;
                jpkFakt.P_13_7Specified = poz.Exists(p => p.ProcentVAT == -1);

                jpkFakt.P_15 = NF.WARTOSCBRutto;
                jpkFakt.P_16 = false;
                jpkFakt.P_17 = false;
                jpkFakt.P_18 = poz.Exists(p => p.ODWROTNEOBCIAZENIE);
                jpkFakt.P_19 = poz.Exists(p => p.ProcentVAT == -2);
                jpkFakt.P_20 = false;
                jpkFakt.P_21 = false;
                jpkFakt.P_22ASpecified = false;
                jpkFakt.P_23 = false;
                jpkFakt.P_106E_2 = false;
                jpkFakt.P_106E_3 = false;

                if (jpkFakt.RodzajFaktury == Schemat_JPKFA_2.JPKFakturaRodzajFaktury.KOREKTA)
                {
                    jpkFakt.PrzyczynaKorekty = (NF.TRESCKorekty.Trim().Length > 0) ? NF.TRESCKorekty.Trim() : "brak";
                    jpkFakt.NrFaKorygowanej = NF.NrFakturyKorygowanejPelny;
                    jpkFakt.OkresFaKorygowanej = NF.OkresKorekty;
                }

                // For an advance invoice the tax total is VAT23 + VAT5 + VAT8. Exempt and
                // zero-rate lines add no VAT, so VAT23 230, VAT8 0 and VAT5 0 give ZALPodatek 230.
                // ZALZaplata is the full gross value.
                if (jpkFakt.RodzajFaktury == Schemat_JPKFA_2.JPKFakturaRodzajFaktury.ZAL)
                {
                    jpkFakt.ZALPodatek = NF.VAT23 + NF.VAT5 + NF.VAT8;
                    jpkFakt.ZALZaplata = NF.WARTOSCBRutto;
                    jpkFakt.ZALPodatekSpecified = jpkFakt.ZALZaplataSpecified = true;
                }
                else
                {
                    // For every other invoice kind, both advance fields are explicitly left out.
                    jpkFakt.ZALPodatekSpecified = false;
                    jpkFakt.ZALZaplataSpecified = false;
                }

                jpk_faktury.Add(jpkFakt);

                foreach (DSDaneJPK.POZYCJE_FAKTURYRow drP in poz)
                {
                    jpkFakturaWiersz = new Schemat_JPKFA_2.JPKFakturaWiersz();
                    jpkFakturaWiersz.P_2B = drP.NrFakturyPelny;
                    jpkFakturaWiersz.P_7 = drP.NazwaTowaru;
                    jpkFakturaWiersz.P_8A = drP.Miara;
                    jpkFakturaWiersz.P_8B = drP.Ilosc;
                    jpkFakturaWiersz.P_8BSpecified = Math.Abs(drP.Ilosc) > 0;
                    jpkFakturaWiersz.P_9A = drP.CenaNetto;
                    jpkFakturaWiersz.P_9ASpecified = Math.Abs(drP.CenaNetto) > 0;
                    if (Math.Abs(drP.CenaBrutto_Opcjonalna) > 0)
                    {
                        jpkFakturaWiersz.P_9B = drP.CenaBrutto_Opcjonalna;
                        jpkFakturaWiersz.P_9BSpecified = true;
                        jpkFakturaWiersz.P_11A = drP.WartoscBrutto_Opcjonalna;
                        jpkFakturaWiersz.P_11ASpecified = true;
                    }
                    jpkFakturaWiersz.P_10 = drP.WartoscUpustu;
                    jpkFakturaWiersz.P_10Specified = Math.Abs(drP.WartoscUpustu) > 0;
                    jpkFakturaWiersz.P_11 = drP.WartoscNetto;
                    jpkFakturaWiersz.P_11Specified = true;

                    string przep_jpk_P12 = "Item" + drP.ProcentVAT.ToString("F0");
                    if (drP.ProcentVAT == -1) przep_jpk_P12 = "zw";
                    if (drP.ProcentVAT == -2) przep_jpk_P12 = "np";
                    if (drP.ProcentVAT == -3) przep_jpk_P12 = "oo";
                    // The same rate-code mapping as the third variant, so an unmapped rate throws
                    // here too.
                    jpkFakturaWiersz.P_12 = (Schemat_JPKFA_2.JPKFakturaWierszP_12)Enum.Parse(typeof(Schemat_JPKFA_2.JPKFakturaWierszP_12), przep_jpk_P12);
                    jpkFakturaWiersz.P_12Specified = true;


                    jpk_faktura_wiersze.Add(jpkFakturaWiersz);
                }
            }



            // The builder receives the lists first; the rate table is set afterwards, directly on
            // jpkFA.JPK.
            jpkFA.DopiszJPKFakturaIDajCtrl(jpk_faktury);
            jpkFA.DopiszJPKFakturaWierszIDajCtrl(jpk_faktura_wiersze);
            // Stawka1 to Stawka3 line up with the P_13_1/P_13_2/P_13_3 pairs, which are filled
            // from the 23, 8 and 5 columns.
            jpkFA.JPK.StawkiPodatku = new Schemat_JPKFA_2.JPKStawkiPodatku { Stawka1 = 23, Stawka2 = 8, Stawka3 = 5 };

            return jpkFA.TworzXML();
        }


        /// <summary>
        /// Builds the JPK_FA_1 variant. Advance totals and the rate table are set as in
        /// WczytajZapiszXMLFaktura_2, but buyer numbers and item rates below -1 are handled
        /// differently.
        /// </summary>
        internal static XmlDocument WczytajZapiszXMLFaktura_1(string plik)
        {
            DSDaneJPK mDaneJPK = new DSDaneJPK();
            mDaneJPK.ReadXml(plik);

            DSDaneJPK.DaneOgolneRow R1 = mDaneJPK.DaneOgolne[0];
            // Overwrites symbol_nazwa like the other two methods.
            symbol_nazwa = "Okres_" + R1.DataOd.ToShortDateString() + "-" + R1.DataDo.ToShortDateString();

            JPK_FA_1 jpkFA = new JPK_FA_1(R1.DataOd, R1.DataDo,
                                R1.US, R1.Nazwa, R1.NIP, R1.REGON,
                                R1.KodPoczt, R1.Miasto, R1.Ulica, R1.Dom, R1.Lokal,
                                "PL", R1.Wojewodztwo, R1.Powiat, R1.Gmina);

            List<Schemat_JPKFA_1.JPKFaktura> jpk_faktury = new List<Schemat_JPKFA_1.JPKFaktura>();
            List<Schemat_JPKFA_1.JPKFakturaWiersz> jpk_faktura_wiersze = new List<Schemat_JPKFA_1.JPKFakturaWiersz>();

            Schemat_JPKFA_1.JPKFaktura jpkFakt;
            Schemat_JPKFA_1.JPKFakturaWiersz jpkFakturaWiersz;

            foreach (DSDaneJPK.NAGLOWEK_FAKTURYRow NF in mDaneJPK.NAGLOWEK_FAKTURY)
            {
                List<DSDaneJPK.POZYCJE_FAKTURYRow> poz = mDaneJPK.POZYCJE_FAKTURY.Where(p => p.UniqKey == NF.UniqKey).ToList();

                jpkFakt = new Schemat_JPKFA_1.JPKFaktura();
                jpkFakt.RodzajFaktury = (Schemat_JPKFA_1.JPKFakturaRodzajFaktury)Enum.Parse(typeof(Schemat_JPKFA_1.JPKFakturaRodzajFaktury), NF.RodzajFaktury);

                jpkFakt.P_1 = NF.DATA_W;
                jpkFakt.P_2A = NF.NrFakturyPelny;
                jpkFakt.P_3A = (!string.IsNullOrEmpty(NF.NazwaKlienta.Trim())) ? NF.NazwaKlienta.Trim() : "BRAK Nazwy";
                jpkFakt.P_3B = (!string.IsNullOrEmpty(NF.AdresKlienta.Trim())) ? NF.AdresKlienta.Trim() : "BRAK Adresu";
                jpkFakt.P_3C = R1.Nazwa;
                jpkFakt.P_3D = R1.Miasto + " ul." + R1.Ulica + " " + R1.Dom;
                jpkFakt.P_4ASpecified = false;
                jpkFakt.P_4B = R1.NIP.Replace("-", "");
                jpkFakt.P_5ASpecified = false;
                jpkFakt.P_5B = null;



                string P_5B = NF.NIPKlienta;
                // Only a number accepted by ZweryfikujNip reaches P_5B in this variant. A
                // letter-prefixed number is still run through DajPrefiks, but the result is not
                // assigned, so P_5B stays null.
                if (jpkFA.ZweryfikujNip(ref P_5B))
                    jpkFakt.P_5B = P_5B;
                else
                {
                    if (P_5B.Length > 0 && char.IsLetter(NF.NIPKlienta.Trim()[0]))
                    {
                        P_5B = NF.NIPKlienta.Trim();
                        string prefix = jpkFA.DajPrefiks(ref P_5B);
                        if (prefix == null)
                            P_5B = "";
                    }
                    else
                        P_5B = "";
                }

                jpkFakt.P_6Specified = false;
                jpkFakt.P_13_1 = NF.NETTO23;
                jpkFakt.P_14_1 = NF.VAT23;
                jpkFakt.P_14_1Specified = jpkFakt.P_13_1Specified = poz.Exists(p => p.ProcentVAT == 23);
                jpkFakt.P_13_2 = NF.NETTO8;
                jpkFakt.P_14_2 = NF.VAT8;
                jpkFakt.P_14_2Specified = jpkFakt.P_13_2Specified = poz.Exists(p => p.ProcentVAT == 8);
                jpkFakt.P_13_3 = NF.NETTO5;
                jpkFakt.P_14_3 = NF.VAT5;
                jpkFakt.P_14_3Specified = jpkFakt.P_13_3Specified = poz.Exists(p => p.ProcentVAT == 5);
                jpkFakt.P_13_4Specified = false;
                jpkFakt.P_13_5Specified = false;
                jpkFakt.P_14_4Specified = false;
                // All four unused rate slots are left out, as in the second variant.
                jpkFakt.P_14_5Specified = false;
                jpkFakt.P_13_6 = NF.NETTO0;
                jpkFakt.P_13_6Specified = poz.Exists(p => p.ProcentVAT == 0);
                jpkFakt.P_13_7 = NF.NETTOzw;
                jpkFakt.P_13_7Specified = poz.Exists(p => p.ProcentVAT == -1);

                jpkFakt.P_15 = NF.WARTOSCBRutto;
                jpkFakt.P_16 = false;
                jpkFakt.P_17 = false;
                jpkFakt.P_18 = poz.Exists(p => p.ODWROTNEOBCIAZENIE);
                // P_19 is still derived from -2 items here, even though those rows get no P_12
                // value below.
                jpkFakt.P_19 = poz.Exists(p => p.ProcentVAT == -2);
                jpkFakt.P_20 = false;
                jpkFakt.P_21 = false;
                jpkFakt.P_22ASpecified = false;
                jpkFakt.P_23 = false;
                jpkFakt.P_106E_2 = false;
                jpkFakt.P_106E_3 = false;

                if (jpkFakt.RodzajFaktury == Schemat_JPKFA_1.JPKFakturaRodzajFaktury.KOREKTA)
                {
                    jpkFakt.PrzyczynaKorekty = (NF.TRESCKorekty.Trim().Length > 0) ? NF.TRESCKorekty.Trim() : "brak";
                    jpkFakt.NrFaKorygowanej = NF.NrFakturyKorygowanejPelny;
                    jpkFakt.OkresFaKorygowanej = NF.OkresKorekty;
                }

                if (jpkFakt.RodzajFaktury == Schemat_JPKFA_1.JPKFakturaRodzajFaktury.ZAL)
                {
                    // Same advance total as in WczytajZapiszXMLFaktura_2: the sum of the three VAT
                    // columns plus the gross value as payment.
                    jpkFakt.ZALPodatek = NF.VAT23 + NF.VAT5 + NF.VAT8;
                    jpkFakt.ZALZaplata = NF.WARTOSCBRutto;
                    jpkFakt.ZALPodatekSpecified = jpkFakt.ZALZaplataSpecified = true;
                }
                else
                {
                    jpkFakt.ZALPodatekSpecified = false;
                    jpkFakt.ZALZaplataSpecified = false;
                }

                jpk_faktury.Add(jpkFakt);

                foreach (DSDaneJPK.POZYCJE_FAKTURYRow drP in poz)
                {
                    jpkFakturaWiersz = new Schemat_JPKFA_1.JPKFakturaWiersz();
                    jpkFakturaWiersz.P_2B = drP.NrFakturyPelny;
                    jpkFakturaWiersz.P_7 = drP.NazwaTowaru;
                    jpkFakturaWiersz.P_8A = drP.Miara;
                    jpkFakturaWiersz.P_8B = drP.Ilosc;
                    jpkFakturaWiersz.P_8BSpecified = Math.Abs(drP.Ilosc) > 0;
                    jpkFakturaWiersz.P_9A = drP.CenaNetto;
                    jpkFakturaWiersz.P_9ASpecified = Math.Abs(drP.CenaNetto) > 0;
                    if (Math.Abs(drP.CenaBrutto_Opcjonalna) > 0)
                    {
                        jpkFakturaWiersz.P_9B = drP.CenaBrutto_Opcjonalna;
                        jpkFakturaWiersz.P_9BSpecified = true;
                        jpkFakturaWiersz.P_11A = drP.WartoscBrutto_Opcjonalna;
                        jpkFakturaWiersz.P_11ASpecified = true;
                    }
                    jpkFakturaWiersz.P_10 = drP.WartoscUpustu;
                    jpkFakturaWiersz.P_10Specified = Math.Abs(drP.WartoscUpustu) > 0;
                    jpkFakturaWiersz.P_11 = drP.WartoscNetto;
                    jpkFakturaWiersz.P_11Specified = true;

                    string przep_jpk_P12 = "Item" + drP.ProcentVAT.ToString("F0");
                    // Only -1 is renamed in this variant; -2 and -3 keep the "Item" form but never
                    // reach Enum.Parse because of the test below.
                    if (drP.ProcentVAT == -1) przep_jpk_P12 = "zw";

                    // For rates below -1, P_12 and P_12Specified are not assigned at all. Rates
                    // from -1 upward are parsed, so an unknown positive rate still throws.
                    if (drP.ProcentVAT >= -1)
                    {
                        jpkFakturaWiersz.P_12 = (Schemat_JPKFA_1.JPKFakturaWierszP_12)Enum.Parse(typeof(Schemat_JPKFA_1.JPKFakturaWierszP_12), przep_jpk_P12);
                        jpkFakturaWiersz.P_12Specified = true;
                    }


                    jpk_faktura_wiersze.Add(jpkFakturaWiersz);
                }
            }

            // Lists go to the builder first, then the 23/8/5 rate table is attached before
            // TworzXML produces the result.
            jpkFA.DopiszJPKFakturaIDajCtrl(jpk_faktury);
            jpkFA.DopiszJPKFakturaWierszIDajCtrl(jpk_faktura_wiersze);
            jpkFA.JPK.StawkiPodatku = new Schemat_JPKFA_1.JPKStawkiPodatku { Stawka1 = 23, Stawka2 = 8, Stawka3 = 5 };

            return jpkFA.TworzXML();
        }
    }
}
