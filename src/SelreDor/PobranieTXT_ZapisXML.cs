/*
 * Turns semicolon-separated text exports into JPK XML documents: VAT registers in four schema
 * variants, warehouse documents (MAG) and journal, posting and balance records (KR).
 * WczytajDaneMagic loads the file as a list of non-empty lines, and every builder reads index 1 as
 * the header record and indexes from 2 onward as data, so index 0 is never used. Each builder
 * wraps a split line in WierszPozycji, fills objects from the Schemat_* namespaces, hands them to
 * a JPK_* wrapper and returns the XmlDocument that wrapper produces. The builders leave a
 * file-name stem in Symbol_Nazwa, and the VAT builders also leave two VAT totals, so these
 * properties describe the most recent build on the instance. Exceptions are shown in a message box
 * instead of being thrown, which leaves a null document, or a partly filled dictionary for MAG.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Data.SqlClient;
using System.Data;
using System.Xml;
using SelreDor.VAT_Class;
using SelreDor.KR_Class;
using Schemat_JPKKR_1;
using SelreDor.MAG_Class;
using Schemat_JPKMAG_1;
using SelreDor.FA_Class;
using Schemat_JPKFA_1;
using System.Windows.Forms;
using System.Text.RegularExpressions;


namespace SelreDor
{
    /// <summary>
    /// Holds results of the latest build on this instance. Every builder overwrites symbol_Nazwa,
    /// but only the four VAT builders write the two sums, so reading the sums after a MAG or KR
    /// build returns those of an earlier VAT build, or zero if none ran.
    /// </summary>
    class PobranieTXT_ZapisXML
    {
        /// <summary>
        /// File-name stem of the last generated document. It stays null until a builder reaches its
        /// assignment, and after a MAG build it holds the name of the last warehouse group
        /// processed.
        /// </summary>
        private string symbol_Nazwa;
        /// <summary>
        /// Receives the sales-side total from Podsumuj through an out argument; each VAT build
        /// replaces it rather than adding to it.
        /// </summary>
        private decimal sumaVATSP = 0;
        /// <summary>
        /// Purchase-side counterpart of sumaVATSP, written by the same Podsumuj call.
        /// </summary>
        private decimal sumaVATZA = 0;

        /// <summary>
        /// Read-only view of sumaVATSP. It matches the current data only after a VAT builder got
        /// past its Podsumuj call.
        /// </summary>
        public decimal SumaVATSP
        {
            get
            {
                return sumaVATSP;
            }
        }

        /// <summary>
        /// Read-only view of sumaVATZA, with the same timing rule as SumaVATSP.
        /// </summary>
        public decimal SumaVATZA
        {
            get
            {
                return sumaVATZA;
            }
        }

        /// <summary>
        /// For the VAT builders the stem is header columns 1, 2 and 16 joined by underscores. For
        /// MAG and KR it starts with "Okres_" followed by the period dates.
        /// </summary>
        public string Symbol_Nazwa
        {
            get { return symbol_Nazwa; }
        }

        /// <summary>
        /// Returns the file as a list of its non-empty lines, or null when fewer than two remain,
        /// because every builder needs index 1 for its header. A file with exactly two non-empty
        /// lines passes this check and yields documents with no data rows.
        /// </summary>
        public static List<string> WczytajDaneMagic(string plikZrodla)
        {

            // FileMode.Open needs an existing file. This method has no catch, so a missing or
            // unreadable file throws to the caller. The text is decoded with Encoding.Default.
            using (StreamReader sr = new StreamReader(new FileStream(plikZrodla, FileMode.Open, FileAccess.Read), Encoding.Default))
            {
                // Splitting on both Environment.NewLine and a bare "\n" handles both Windows and
                // Unix line ends. RemoveEmptyEntries drops blank lines, so builder indexes count
                // only non-empty lines, while a line holding only spaces is kept as a data line.
                string[] linie = sr.ReadToEnd().Split(new string[] { Environment.NewLine, "\n" }, StringSplitOptions.RemoveEmptyEntries);
                sr.Close();

                if (linie.Length < 2)
                    return null;

                return linie.ToList();
            }



        }

        /// <summary>
        /// Merges data lines into sales and purchase register rows keyed by columns 2–6, adds
        /// amounts into K_ fields chosen by the line symbol, and numbers the rows in key order. It
        /// then lets JPK_V7M_1 compute the totals, the declaration and the XML. A non-null eMail
        /// replaces header column 18 as the contact value, and zaokraglajDeklaracje is passed to
        /// ObliczDeklaracje.
        /// </summary>
        public XmlDocument Tworz_JPK_V7M_1(List<string> linie, string eMail, bool zaokraglajDeklaracje = true)
        {
            XmlDocument dok = null;

            try
            {
                // Keying by the composite row key merges several text lines into one register row.
                // Sales and purchases use separate dictionaries, so a sales line and a purchase
                // line with the same key never share a row.
                Dictionary<string, Schemat_JPKV7M_1.JPKEwidencjaSprzedazWiersz> listaSW = new Dictionary<string, Schemat_JPKV7M_1.JPKEwidencjaSprzedazWiersz>();
                Dictionary<string, Schemat_JPKV7M_1.JPKEwidencjaZakupWiersz> listaZW = new Dictionary<string, Schemat_JPKV7M_1.JPKEwidencjaZakupWiersz>();
                // lSW and lZW point at the row the current line adds to, whether this line created
                // it or an earlier line did.
                Schemat_JPKV7M_1.JPKEwidencjaSprzedazWiersz lSW = null;
                Schemat_JPKV7M_1.JPKEwidencjaZakupWiersz lZW = null;
                // If the list has fewer than two entries, the List indexer throws
                // ArgumentOutOfRangeException here, and the catch turns it into a message box and
                // a null result.
                string[] rekord1 = linie[1].Split(new char[] { ';' });
                WierszPozycji wPoz1 = new WierszPozycji(rekord1);
                // The header constructor gets columns 1 and 2 through ColI, then columns 3–15 and
                // 17 as text, and finally the contact value. Column 16 is left out here and used
                // only in the name stem.
                JPK_V7M_1 jpkVAT = new JPK_V7M_1(wPoz1.ColI(1),
                                                     wPoz1.ColI(2),
                                                     wPoz1.ColS(3),
                                                     wPoz1.ColS(4),
                                                     wPoz1.ColS(5),
                                                     wPoz1.ColS(6),
                                                     wPoz1.ColS(7),
                                                     wPoz1.ColS(8),
                                                     wPoz1.ColS(9),
                                                     wPoz1.ColS(10),
                                                     wPoz1.ColS(11),
                                                     wPoz1.ColS(12),
                                                     wPoz1.ColS(13),
                                                     wPoz1.ColS(14),
                                                     wPoz1.ColS(15),
                                                     wPoz1.ColS(17),
                                                     eMail ?? wPoz1.ColS(18));

                // Example: header columns 1, 2 and 16 holding A, B and C give "A_B_C".
                // string.Format prints a null argument as an empty string, so a missing column 2
                // gives "A__C". The stem is set before any data line is read, so it exists even if
                // a later line makes the build fail.
                symbol_Nazwa = string.Format("{0}_{1}_{2}", wPoz1.ColS(1), wPoz1.ColS(2), wPoz1.ColS(16));

                // czySprzedaz, ok and nazwa are reassigned on every line. lpsw and lpzw count the
                // rows created, but the renumbering after the loop replaces the numbers they hand
                // out.
                bool czySprzedaz = false;
                int lpsw = 1;
                int lpzw = 1;


                bool ok = false;
                string nazwa = "";

                // Index 0 is skipped and index 1 is the header, so every line from index 2 on is
                // one register position.
                for (int i = 2; i < linie.Count; i++)
                {
                    // NUL characters become spaces before the split, since NUL cannot appear in
                    // XML 1.0 text. Split keeps empty strings between consecutive ';', so column
                    // positions stay aligned even when fields are blank.
                    string[] rekord = linie[i].Replace('\0', ' ').Split(new char[] { ';' });
                    WierszPozycji wPoz = new WierszPozycji(rekord);
                    string symbolB = wPoz.ColS(1);

                    // Only the first letter of column 1 picks the register. Any symbol starting
                    // with "C" is a sale, and everything else goes to purchases, including symbols
                    // the purchase switch does not know.
                    czySprzedaz = symbolB.StartsWith("C");

                    // Example: two lines whose columns 2–6 read X, 1, 2, 3, 4 both map to
                    // "X|1|2|3|4", so their amounts add up in one row.
                    string kluczSlownik = string.Format("{0}|{1}|{2}|{3}|{4}", wPoz.ColS(2), wPoz.ColS(3), wPoz.ColS(4), wPoz.ColS(5), wPoz.ColS(6));
                    nazwa = wPoz.ColS(13);

                    // An empty or missing name is replaced by a visible placeholder before the
                    // e-mail check. A name made only of an e-mail address therefore ends up empty,
                    // not as the placeholder.
                    if (string.IsNullOrEmpty(nazwa))
                        nazwa = "BRAK NAZWY!!!!";

                    if (nazwa.Contains("@"))
                    {
                        nazwa = UsunEmailZNazwy(nazwa);
                    }

                    // Sales branch: the first line of a key creates and fills the row, and later
                    // lines with that key only add amounts.
                    if (czySprzedaz)
                    {
                        ok = false;

                        // Dictionary.Add throws ArgumentException for a key that already exists.
                        // The catch turns that into ok = false, so ok tells whether this line
                        // opened the row.
                        try
                        {
                            Schemat_JPKV7M_1.JPKEwidencjaSprzedazWiersz nw = new Schemat_JPKV7M_1.JPKEwidencjaSprzedazWiersz();
                            listaSW.Add(kluczSlownik, nw);
                            ok = true;

                        }
                        catch
                        {
                            ok = false;
                        }


                        // The indexer succeeds in both cases: it returns either the row just added
                        // or the one created by an earlier line with the same key.
                        lSW = listaSW[kluczSlownik];

                        string sttDokument;

                        // Only lines with more than 20 columns carry the flag string read as
                        // column 21. Padding to 27 characters makes every index from 0 to 26 below
                        // valid. Shorter lines get 27 spaces, which match no case, so no type or
                        // flag is set.
                        if (wPoz.LiczbaKolumn > 20)
                        {
                            sttDokument = wPoz.ColS(21, true);

                            if (sttDokument.Length < 27)
                            {
                                sttDokument = sttDokument.PadRight(27);
                            }

                        }
                        else
                        {
                            sttDokument = "".PadRight(27);
                        }

                        // Details are set only by the line that created the row. A merged line's
                        // counterpart, dates and flags are not read, even when they differ from
                        // the first line's.
                        if (ok)
                        {
                            lSW.LpSprzedazy = (lpsw++).ToString();
                            // Example: "PL 123-456.78" becomes "PL12345678" after '-', ' ' and '.'
                            // are removed. A missing column, or a value that is empty after
                            // cleaning, becomes "brak".
                            lSW.NrKontrahenta = wPoz.ColS(12);
                            if (lSW.NrKontrahenta == null) lSW.NrKontrahenta = "brak";
                            lSW.NrKontrahenta = lSW.NrKontrahenta.Replace("-", "").Replace(" ", "").Replace(".", "");
                            if (string.IsNullOrEmpty(lSW.NrKontrahenta)) lSW.NrKontrahenta = "brak";

                            // A two-letter prefix is split off as the country code when the
                            // cleaned number is longer than two characters and neither of its
                            // first two characters is a digit. Example: "DE123456789" gives "DE"
                            // and "123456789". The explicit "brak" test matters because "brak"
                            // would otherwise pass and be cut into "br" and "ak".
                            if (lSW.NrKontrahenta != "brak" && !string.IsNullOrEmpty(lSW.NrKontrahenta) && lSW.NrKontrahenta.Length > 2 && !Char.IsDigit(lSW.NrKontrahenta[0]) && !Char.IsDigit(lSW.NrKontrahenta[1]))
                            {
                                lSW.KodKrajuNadaniaTIN = lSW.NrKontrahenta.Substring(0, 2);
                                lSW.NrKontrahenta = lSW.NrKontrahenta.Substring(2);
                            }


                            lSW.NazwaKontrahenta = nazwa;
                            // DataSprzedazySpecified is false when column 8 yields
                            // DateTime.MinValue, which marks the optional sale date as absent. The
                            // issue date from column 7 is always set.
                            lSW.DataWystawienia = wPoz.ColD(7);

                            lSW.DataSprzedazy = wPoz.ColD(8);

                            lSW.DataSprzedazySpecified = (lSW.DataSprzedazy != DateTime.MinValue);

                            lSW.DowodSprzedazy = wPoz.ColS(10);

                            // Position 0 selects the document type: '1' gives RO, '2' WEW and '3'
                            // FP. Any other character, including a padding space, leaves
                            // TypDokumentuSpecified false. Example: a flag string "2" padded to 27
                            // characters sets WEW and nothing else, because positions 1–26 are
                            // spaces.
                            switch (sttDokument[0])
                            {
                                case '1':
                                    lSW.TypDokumentu = Schemat_JPKV7M_1.TDowoduSprzedazy.RO;
                                    lSW.TypDokumentuSpecified = true;
                                    break;
                                case '2':
                                    lSW.TypDokumentu = Schemat_JPKV7M_1.TDowoduSprzedazy.WEW;
                                    lSW.TypDokumentuSpecified = true;
                                    break;
                                case '3':
                                    lSW.TypDokumentu = Schemat_JPKV7M_1.TDowoduSprzedazy.FP;
                                    lSW.TypDokumentuSpecified = true;
                                    break;
                            }


                            // Positions 1 to 26 are independent yes/no flags. Only the character
                            // '1' sets the matching field to 1 and its Specified companion to
                            // true; '0', a space or any other character leaves the element absent.
                            if (sttDokument[1] == '1')
                            {
                                lSW.SW = 1;
                                lSW.SWSpecified = true;
                            }

                            if (sttDokument[2] == '1')
                            {
                                lSW.EE = 1;
                                lSW.EESpecified = true;
                            }

                            if (sttDokument[3] == '1')
                            {
                                lSW.TP = 1;
                                lSW.TPSpecified = true;
                            }

                            if (sttDokument[4] == '1')
                            {
                                lSW.TT_WNT = 1;
                                lSW.TT_WNTSpecified = true;
                            }

                            if (sttDokument[5] == '1')
                            {
                                lSW.TT_D = 1;
                                lSW.TT_DSpecified = true;
                            }

                            if (sttDokument[6] == '1')
                            {
                                lSW.MR_T = 1;
                                lSW.MR_TSpecified = true;
                            }

                            if (sttDokument[7] == '1')
                            {
                                lSW.MR_UZ = 1;
                                lSW.MR_UZSpecified = true;
                            }

                            // Positions 8 to 13 continue the markers in this order: I_42, I_63,
                            // B_SPV, B_SPV_DOSTAWA, B_MPV_PROWIZJA and MPP.
                            if (sttDokument[8] == '1')
                            {
                                lSW.I_42 = 1;
                                lSW.I_42Specified = true;
                            }

                            if (sttDokument[9] == '1')
                            {
                                lSW.I_63 = 1;
                                lSW.I_63Specified = true;
                            }

                            if (sttDokument[10] == '1')
                            {
                                lSW.B_SPV = 1;
                                lSW.B_SPVSpecified = true;
                            }

                            if (sttDokument[11] == '1')
                            {
                                lSW.B_SPV_DOSTAWA = 1;
                                lSW.B_SPV_DOSTAWASpecified = true;
                            }

                            if (sttDokument[12] == '1')
                            {
                                lSW.B_MPV_PROWIZJA = 1;
                                lSW.B_MPV_PROWIZJASpecified = true;
                            }

                            if (sttDokument[13] == '1')
                            {
                                lSW.MPP = 1;
                                lSW.MPPSpecified = true;
                            }

                            // Positions 14 through 26 map in order to GTU_01 through GTU_13, so
                            // position p sets GTU number p − 13. For example, a '1' at position 20
                            // sets GTU_07.
                            if (sttDokument[14] == '1')
                            {
                                lSW.GTU_01 = 1;
                                lSW.GTU_01Specified = true;
                            }

                            if (sttDokument[15] == '1')
                            {
                                lSW.GTU_02 = 1;
                                lSW.GTU_02Specified = true;
                            }

                            if (sttDokument[16] == '1')
                            {
                                lSW.GTU_03 = 1;
                                lSW.GTU_03Specified = true;
                            }

                            if (sttDokument[17] == '1')
                            {
                                lSW.GTU_04 = 1;
                                lSW.GTU_04Specified = true;
                            }

                            if (sttDokument[18] == '1')
                            {
                                lSW.GTU_05 = 1;
                                lSW.GTU_05Specified = true;
                            }

                            if (sttDokument[19] == '1')
                            {
                                lSW.GTU_06 = 1;
                                lSW.GTU_06Specified = true;
                            }

                            if (sttDokument[20] == '1')
                            {
                                lSW.GTU_07 = 1;
                                lSW.GTU_07Specified = true;
                            }

                            if (sttDokument[21] == '1')
                            {
                                lSW.GTU_08 = 1;
                                lSW.GTU_08Specified = true;
                            }

                            if (sttDokument[22] == '1')
                            {
                                lSW.GTU_09 = 1;
                                lSW.GTU_09Specified = true;
                            }

                            if (sttDokument[23] == '1')
                            {
                                lSW.GTU_10 = 1;
                                lSW.GTU_10Specified = true;
                            }

                            if (sttDokument[24] == '1')
                            {
                                lSW.GTU_11 = 1;
                                lSW.GTU_11Specified = true;
                            }

                            if (sttDokument[25] == '1')
                            {
                                lSW.GTU_12 = 1;
                                lSW.GTU_12Specified = true;
                            }

                            if (sttDokument[26] == '1')
                            {
                                lSW.GTU_13 = 1;
                                lSW.GTU_13Specified = true;
                            }



                        }


                        // Amounts are added for every line, merged ones included, because this
                        // switch sits outside the ok block. Column 18 feeds the first field of
                        // each pair and column 19 the second. C01–C05, C09 and C10 use only column
                        // 18, and C18–C20 only column 19. C15, C17 and unknown symbols add nothing
                        // but still create the row. Example: two C06 lines with 100 and 50 in
                        // column 18 and 23 and 11.50 in column 19 leave K_15 = 150 and K_16 =
                        // 34.50.
                        switch (symbolB)
                        {
                            case "C01":
                                lSW.K_10 += wPoz.ColN(18);
                                break;
                            case "C02":
                                lSW.K_11 += wPoz.ColN(18);
                                break;
                            case "C03":
                                lSW.K_12 += wPoz.ColN(18);
                                break;
                            case "C04":
                                lSW.K_13 += wPoz.ColN(18);
                                break;
                            case "C05":
                                lSW.K_14 += wPoz.ColN(18);
                                break;
                            case "C06":
                                lSW.K_15 += wPoz.ColN(18);
                                lSW.K_16 += wPoz.ColN(19);
                                break;
                            case "C07":
                                lSW.K_17 += wPoz.ColN(18);
                                lSW.K_18 += wPoz.ColN(19);
                                break;
                            case "C08":
                                lSW.K_19 += wPoz.ColN(18);
                                lSW.K_20 += wPoz.ColN(19);
                                break;
                            case "C09":
                                lSW.K_21 += wPoz.ColN(18);
                                break;
                            case "C10":
                                lSW.K_22 += wPoz.ColN(18);
                                break;
                            case "C11":
                                lSW.K_23 += wPoz.ColN(18);
                                lSW.K_24 += wPoz.ColN(19);
                                break;
                            case "C12":
                                lSW.K_25 += wPoz.ColN(18);
                                lSW.K_26 += wPoz.ColN(19);
                                break;
                            case "C13":
                                lSW.K_27 += wPoz.ColN(18);
                                lSW.K_28 += wPoz.ColN(19);
                                break;
                            case "C14":
                                lSW.K_29 += wPoz.ColN(18);
                                lSW.K_30 += wPoz.ColN(19);
                                break;
                            case "C15":
                                break;
                            case "C16":
                                lSW.K_31 += wPoz.ColN(18);
                                lSW.K_32 += wPoz.ColN(19);
                                break;
                            case "C17":

                                break;
                            case "C18":
                                lSW.K_33 += wPoz.ColN(19);
                                break;
                            case "C19":
                                lSW.K_34 += wPoz.ColN(19);
                                break;
                            case "C20":
                                lSW.K_35 += wPoz.ColN(19);
                                break;
                            default:
                                break;
                        }

                    }
                    else
                    {
                        // Purchase branch: the same create-or-reuse pattern as for sales, with a
                        // three-character flag string and a check that drops rows without amounts.
                        ok = false;

                        try
                        {
                            Schemat_JPKV7M_1.JPKEwidencjaZakupWiersz nw = new Schemat_JPKV7M_1.JPKEwidencjaZakupWiersz();
                            listaZW.Add(kluczSlownik, nw);
                            ok = true;

                        }
                        catch
                        {
                            ok = false;
                        }

                        lZW = listaZW[kluczSlownik];

                        string sttDokument;

                        // The purchase flag string sits one column earlier than the sales one and
                        // needs only three positions. It is padded to length 3, and lines with 19
                        // columns or fewer get three spaces.
                        if (wPoz.LiczbaKolumn > 19)
                        {
                            sttDokument = wPoz.ColS(20, true);

                            if (sttDokument.Length < 3)
                            {
                                sttDokument = sttDokument.PadRight(3);
                            }

                        }
                        else
                        {
                            sttDokument = "".PadRight(3);
                        }



                        // As with sales, only the creating line fills the name, dates, document
                        // and supplier number. The supplier number loses only '-' characters, so
                        // spaces and dots stay, and an empty result is not replaced by "brak".
                        if (ok)
                        {
                            lZW.LpZakupu = (lpzw++).ToString();
                            lZW.NazwaDostawcy = nazwa;
                            lZW.DataZakupu = wPoz.ColD(7);
                            lZW.DataWplywu = wPoz.ColD(8);
                            // DataWplywuSpecified is false when column 8 gives DateTime.MinValue,
                            // marking the receipt date as absent. DataZakupu from column 7 is
                            // always set.
                            lZW.DataWplywuSpecified = (lZW.DataWplywu != DateTime.MinValue);
                            lZW.DowodZakupu = wPoz.ColS(10);
                            lZW.NrDostawcy = wPoz.ColS(12);


                            if (lZW.NrDostawcy == null) lZW.NrDostawcy = "brak";
                            lZW.NrDostawcy = lZW.NrDostawcy.Replace("-", "");

                            // Same country-prefix split as for sales. A number that is empty after
                            // removing '-' fails the IsNullOrEmpty test and stays empty.
                            if (lZW.NrDostawcy != "brak" && !string.IsNullOrEmpty(lZW.NrDostawcy) && lZW.NrDostawcy.Length > 2 && !Char.IsDigit(lZW.NrDostawcy[0]) && !Char.IsDigit(lZW.NrDostawcy[1]))
                            {
                                lZW.KodKrajuNadaniaTIN = lZW.NrDostawcy.Substring(0, 2);
                                lZW.NrDostawcy = lZW.NrDostawcy.Substring(2);
                            }



                            // Position 0 selects the purchase document type: '1' gives MK, '2'
                            // VAT_RR and '3' WEW, and other characters leave it unspecified. A '1'
                            // at position 1 sets MPP and a '1' at position 2 sets IMP.
                            switch (sttDokument[0])
                            {
                                case '1':
                                    lZW.DokumentZakupu = Schemat_JPKV7M_1.TDowoduZakupu.MK;
                                    lZW.DokumentZakupuSpecified = true;
                                    break;
                                case '2':
                                    lZW.DokumentZakupu = Schemat_JPKV7M_1.TDowoduZakupu.VAT_RR;
                                    lZW.DokumentZakupuSpecified = true;
                                    break;
                                case '3':
                                    lZW.DokumentZakupu = Schemat_JPKV7M_1.TDowoduZakupu.WEW;
                                    lZW.DokumentZakupuSpecified = true;
                                    break;
                            }


                            if (sttDokument[1] == '1')
                            {
                                lZW.MPP = 1;
                                lZW.MPPSpecified = true;
                            }
                            if (sttDokument[2] == '1')
                            {
                                lZW.IMP = 1;
                                lZW.IMPSpecified = true;
                            }


                        }



                        // Only D04, D05 and D07–D10 carry amounts into K_40–K_47. D04 and D05 take
                        // both columns 18 and 19, the others only column 19. Every other purchase
                        // symbol, D06 included, adds nothing.
                        switch (symbolB)
                        {
                            case "D04":
                                lZW.K_40 += wPoz.ColN(18);
                                lZW.K_41 += wPoz.ColN(19);
                                break;
                            case "D05":
                                lZW.K_42 += wPoz.ColN(18);
                                lZW.K_43 += wPoz.ColN(19);
                                break;
                            case "D07":
                                lZW.K_44 += wPoz.ColN(19);
                                break;
                            case "D08":
                                lZW.K_45 += wPoz.ColN(19);
                                break;
                            case "D09":
                                lZW.K_46 += wPoz.ColN(19);
                                break;
                            case "D10":
                                lZW.K_47 += wPoz.ColN(19);
                                break;
                            default:
                                break;
                        }

                        // Absolute values keep positive and negative amounts from cancelling: a
                        // row with K_41 = 10 and K_43 = −10 sums to 20 and is kept. The row is
                        // removed only when all eight fields are exactly zero after this line.
                        // Removal discards its header data, so a later line with the same key
                        // creates a fresh row through the ok path.
                        decimal testV = Math.Abs(lZW.K_40) + Math.Abs(lZW.K_41) + Math.Abs(lZW.K_42) + Math.Abs(lZW.K_43)
                            + Math.Abs(lZW.K_44) + Math.Abs(lZW.K_45) + Math.Abs(lZW.K_46) + Math.Abs(lZW.K_47);

                        if (testV == 0)
                        {
                            listaZW.Remove(kluczSlownik);
                        }


                    }


                }

                // Rows are sorted by the composite key with the default string comparer, which
                // follows the current culture, then numbered from 1. This replaces the loop
                // numbers, so gaps from removed purchase rows disappear. Comparison is textual, so
                // a key beginning "X|10|" comes before one beginning "X|9|".
                List<Schemat_JPKV7M_1.JPKEwidencjaSprzedazWiersz> wierszeSprzedazy = new List<Schemat_JPKV7M_1.JPKEwidencjaSprzedazWiersz>();

                if (listaSW.Count > 0)
                {
                    int idx = 1;

                    foreach (KeyValuePair<string, Schemat_JPKV7M_1.JPKEwidencjaSprzedazWiersz> item in listaSW.OrderBy(s => s.Key))
                    {
                        Schemat_JPKV7M_1.JPKEwidencjaSprzedazWiersz swiersz = item.Value;

                        swiersz.LpSprzedazy = (idx++).ToString();

                        wierszeSprzedazy.Add(item.Value);
                    }
                }

                // An empty list still yields an empty array, so the schema property is set even
                // when there are no sales rows.
                jpkVAT.JPK.Ewidencja.SprzedazWiersz = wierszeSprzedazy.ToArray();

                List<Schemat_JPKV7M_1.JPKEwidencjaZakupWiersz> wierszeZakupow = new List<Schemat_JPKV7M_1.JPKEwidencjaZakupWiersz>();

                if (listaZW.Count > 0)
                {
                    int idx = 1;

                    foreach (KeyValuePair<string, Schemat_JPKV7M_1.JPKEwidencjaZakupWiersz> item in listaZW.OrderBy(s => s.Key))
                    {
                        Schemat_JPKV7M_1.JPKEwidencjaZakupWiersz zwiersz = item.Value;

                        zwiersz.LpZakupu = (idx++).ToString();

                        wierszeZakupow.Add(item.Value);
                    }
                }

                // Podsumuj writes through out parameters directly into sumaVATSP and sumaVATZA, so
                // the public totals change even if ObliczDeklaracje or TworzXML throws afterwards.
                jpkVAT.JPK.Ewidencja.ZakupWiersz = wierszeZakupow.ToArray();
                jpkVAT.Podsumuj(out sumaVATSP, out sumaVATZA);
                // The caller's rounding choice takes effect only in this step.
                jpkVAT.ObliczDeklaracje(zaokraglajDeklaracje);
                dok = jpkVAT.TworzXML();




            }
            catch (Exception ex)
            {
                // Errors are reported instead of thrown, and dok stays null, so callers must check
                // the result. Symbol_Nazwa and possibly the totals may already hold values from
                // this failed run.
                MessageBox.Show(ex.Message, "Wystąpił bład tworzenia XML");
            }

            return dok;
        }

        /// <summary>
        /// Uses the same line layout, keys, flag strings and K field mapping as Tworz_JPK_V7M_1,
        /// but with the Schemat_JPKV7K_1 types and JPK_V7K_1. After the totals it goes straight to
        /// TworzXML, with no separate declaration step. Failures are shown in a message box and
        /// give null.
        /// </summary>
        public XmlDocument Tworz_JPK_V7K_1(List<string> linie, string eMail, bool zaokraglajDeklaracje = true)
        {
            XmlDocument dok = null;

            try
            {
                Dictionary<string, Schemat_JPKV7K_1.JPKEwidencjaSprzedazWiersz> listaSW = new Dictionary<string, Schemat_JPKV7K_1.JPKEwidencjaSprzedazWiersz>();
                Dictionary<string, Schemat_JPKV7K_1.JPKEwidencjaZakupWiersz> listaZW = new Dictionary<string, Schemat_JPKV7K_1.JPKEwidencjaZakupWiersz>();
                Schemat_JPKV7K_1.JPKEwidencjaSprzedazWiersz lSW = null;
                Schemat_JPKV7K_1.JPKEwidencjaZakupWiersz lZW = null;
                // The header comes from index 1, as in the V7M path. A list shorter than two
                // entries throws here and ends in the catch below.
                string[] rekord1 = linie[1].Split(new char[] { ';' });
                WierszPozycji wPoz1 = new WierszPozycji(rekord1);
                JPK_V7K_1 jpkVAT = new JPK_V7K_1(wPoz1.ColI(1),
                                                     wPoz1.ColI(2),
                                                     wPoz1.ColS(3),
                                                     wPoz1.ColS(4),
                                                     wPoz1.ColS(5),
                                                     wPoz1.ColS(6),
                                                     wPoz1.ColS(7),
                                                     wPoz1.ColS(8),
                                                     wPoz1.ColS(9),
                                                     wPoz1.ColS(10),
                                                     wPoz1.ColS(11),
                                                     wPoz1.ColS(12),
                                                     wPoz1.ColS(13),
                                                     wPoz1.ColS(14),
                                                     wPoz1.ColS(15),
                                                     wPoz1.ColS(17),
                                                     eMail ?? wPoz1.ColS(18));

                // The stem is built from header columns 1, 2 and 16 before any data line is
                // processed.
                symbol_Nazwa = string.Format("{0}_{1}_{2}", wPoz1.ColS(1), wPoz1.ColS(2), wPoz1.ColS(16));

                bool czySprzedaz = false;
                int lpsw = 1;
                int lpzw = 1;


                bool ok = false;
                string nazwa = "";

                for (int i = 2; i < linie.Count; i++)
                {
                    // Each line gets the same NUL replacement and ';' split. Empty fields are
                    // kept, so later column numbers do not shift.
                    string[] rekord = linie[i].Replace('\0', ' ').Split(new char[] { ';' });
                    WierszPozycji wPoz = new WierszPozycji(rekord);
                    string symbolB = wPoz.ColS(1);

                    czySprzedaz = symbolB.StartsWith("C");

                    string kluczSlownik = string.Format("{0}|{1}|{2}|{3}|{4}", wPoz.ColS(2), wPoz.ColS(3), wPoz.ColS(4), wPoz.ColS(5), wPoz.ColS(6));
                    nazwa = wPoz.ColS(13);

                    if (string.IsNullOrEmpty(nazwa))
                        nazwa = "BRAK NAZWY!!!!";

                    if (nazwa.Contains("@"))
                    {
                        nazwa = UsunEmailZNazwy(nazwa);
                    }

                    if (czySprzedaz)
                    {
                        ok = false;

                        try
                        {
                            Schemat_JPKV7K_1.JPKEwidencjaSprzedazWiersz nw = new Schemat_JPKV7K_1.JPKEwidencjaSprzedazWiersz();
                            listaSW.Add(kluczSlownik, nw);
                            ok = true;

                        }
                        catch
                        {
                            ok = false;
                        }


                        // Reached for both new and repeated keys, so lSW always refers to a row
                        // that is present in listaSW.
                        lSW = listaSW[kluczSlownik];

                        string sttDokument;

                        // Uses the same 27-position flag string from column 21 as the V7M builder,
                        // with the same space padding for short or missing values.
                        if (wPoz.LiczbaKolumn > 20)
                        {
                            sttDokument = wPoz.ColS(21, true);

                            if (sttDokument.Length < 27)
                            {
                                sttDokument = sttDokument.PadRight(27);
                            }

                        }
                        else
                        {
                            sttDokument = "".PadRight(27);
                        }

                        // Only the first line per key fills counterpart data and flags.
                        // LpSprzedazy set here is overwritten by the sorted renumbering after the
                        // loop.
                        if (ok)
                        {
                            lSW.LpSprzedazy = (lpsw++).ToString();
                            lSW.NrKontrahenta = wPoz.ColS(12);
                            if (lSW.NrKontrahenta == null) lSW.NrKontrahenta = "brak";
                            lSW.NrKontrahenta = lSW.NrKontrahenta.Replace("-", "").Replace(" ", "").Replace(".", "");
                            if (string.IsNullOrEmpty(lSW.NrKontrahenta)) lSW.NrKontrahenta = "brak";

                            if (lSW.NrKontrahenta != "brak" && !string.IsNullOrEmpty(lSW.NrKontrahenta) && lSW.NrKontrahenta.Length > 2 && !Char.IsDigit(lSW.NrKontrahenta[0]) && !Char.IsDigit(lSW.NrKontrahenta[1]))
                            {
                                lSW.KodKrajuNadaniaTIN = lSW.NrKontrahenta.Substring(0, 2);
                                lSW.NrKontrahenta = lSW.NrKontrahenta.Substring(2);
                            }


                            lSW.NazwaKontrahenta = nazwa;
                            lSW.DataWystawienia = wPoz.ColD(7);

                            lSW.DataSprzedazy = wPoz.ColD(8);

                            lSW.DataSprzedazySpecified = (lSW.DataSprzedazy != DateTime.MinValue);

                            lSW.DowodSprzedazy = wPoz.ColS(10);

                            // Position 0 accepts only '1', '2' or '3'. The padding space and any
                            // other character leave the document type unspecified.
                            switch (sttDokument[0])
                            {
                                case '1':
                                    lSW.TypDokumentu = Schemat_JPKV7K_1.TDowoduSprzedazy.RO;
                                    lSW.TypDokumentuSpecified = true;
                                    break;
                                case '2':
                                    lSW.TypDokumentu = Schemat_JPKV7K_1.TDowoduSprzedazy.WEW;
                                    lSW.TypDokumentuSpecified = true;
                                    break;
                                case '3':
                                    lSW.TypDokumentu = Schemat_JPKV7K_1.TDowoduSprzedazy.FP;
                                    lSW.TypDokumentuSpecified = true;
                                    break;
                            }


                            if (sttDokument[1] == '1')
                            {
                                lSW.SW = 1;
                                lSW.SWSpecified = true;
                            }

                            if (sttDokument[2] == '1')
                            {
                                lSW.EE = 1;
                                lSW.EESpecified = true;
                            }

                            if (sttDokument[3] == '1')
                            {
                                lSW.TP = 1;
                                lSW.TPSpecified = true;
                            }

                            if (sttDokument[4] == '1')
                            {
                                lSW.TT_WNT = 1;
                                lSW.TT_WNTSpecified = true;
                            }

                            if (sttDokument[5] == '1')
                            {
                                lSW.TT_D = 1;
                                lSW.TT_DSpecified = true;
                            }

                            if (sttDokument[6] == '1')
                            {
                                lSW.MR_T = 1;
                                lSW.MR_TSpecified = true;
                            }

                            if (sttDokument[7] == '1')
                            {
                                lSW.MR_UZ = 1;
                                lSW.MR_UZSpecified = true;
                            }

                            if (sttDokument[8] == '1')
                            {
                                lSW.I_42 = 1;
                                lSW.I_42Specified = true;
                            }

                            if (sttDokument[9] == '1')
                            {
                                lSW.I_63 = 1;
                                lSW.I_63Specified = true;
                            }

                            if (sttDokument[10] == '1')
                            {
                                lSW.B_SPV = 1;
                                lSW.B_SPVSpecified = true;
                            }

                            if (sttDokument[11] == '1')
                            {
                                lSW.B_SPV_DOSTAWA = 1;
                                lSW.B_SPV_DOSTAWASpecified = true;
                            }

                            if (sttDokument[12] == '1')
                            {
                                lSW.B_MPV_PROWIZJA = 1;
                                lSW.B_MPV_PROWIZJASpecified = true;
                            }

                            if (sttDokument[13] == '1')
                            {
                                lSW.MPP = 1;
                                lSW.MPPSpecified = true;
                            }

                            if (sttDokument[14] == '1')
                            {
                                lSW.GTU_01 = 1;
                                lSW.GTU_01Specified = true;
                            }

                            if (sttDokument[15] == '1')
                            {
                                lSW.GTU_02 = 1;
                                lSW.GTU_02Specified = true;
                            }

                            if (sttDokument[16] == '1')
                            {
                                lSW.GTU_03 = 1;
                                lSW.GTU_03Specified = true;
                            }

                            if (sttDokument[17] == '1')
                            {
                                lSW.GTU_04 = 1;
                                lSW.GTU_04Specified = true;
                            }

                            if (sttDokument[18] == '1')
                            {
                                lSW.GTU_05 = 1;
                                lSW.GTU_05Specified = true;
                            }

                            if (sttDokument[19] == '1')
                            {
                                lSW.GTU_06 = 1;
                                lSW.GTU_06Specified = true;
                            }

                            if (sttDokument[20] == '1')
                            {
                                lSW.GTU_07 = 1;
                                lSW.GTU_07Specified = true;
                            }

                            if (sttDokument[21] == '1')
                            {
                                lSW.GTU_08 = 1;
                                lSW.GTU_08Specified = true;
                            }

                            if (sttDokument[22] == '1')
                            {
                                lSW.GTU_09 = 1;
                                lSW.GTU_09Specified = true;
                            }

                            if (sttDokument[23] == '1')
                            {
                                lSW.GTU_10 = 1;
                                lSW.GTU_10Specified = true;
                            }

                            if (sttDokument[24] == '1')
                            {
                                lSW.GTU_11 = 1;
                                lSW.GTU_11Specified = true;
                            }

                            if (sttDokument[25] == '1')
                            {
                                lSW.GTU_12 = 1;
                                lSW.GTU_12Specified = true;
                            }

                            if (sttDokument[26] == '1')
                            {
                                lSW.GTU_13 = 1;
                                lSW.GTU_13Specified = true;
                            }



                        }


                        // Accumulation runs for merged lines too, so all lines of a key are
                        // summed. Rows with symbol C15 or C17 exist with every K field still zero.
                        switch (symbolB)
                        {
                            case "C01":
                                lSW.K_10 += wPoz.ColN(18);
                                break;
                            case "C02":
                                lSW.K_11 += wPoz.ColN(18);
                                break;
                            case "C03":
                                lSW.K_12 += wPoz.ColN(18);
                                break;
                            case "C04":
                                lSW.K_13 += wPoz.ColN(18);
                                break;
                            case "C05":
                                lSW.K_14 += wPoz.ColN(18);
                                break;
                            case "C06":
                                lSW.K_15 += wPoz.ColN(18);
                                lSW.K_16 += wPoz.ColN(19);
                                break;
                            case "C07":
                                lSW.K_17 += wPoz.ColN(18);
                                lSW.K_18 += wPoz.ColN(19);
                                break;
                            case "C08":
                                lSW.K_19 += wPoz.ColN(18);
                                lSW.K_20 += wPoz.ColN(19);
                                break;
                            case "C09":
                                lSW.K_21 += wPoz.ColN(18);
                                break;
                            case "C10":
                                lSW.K_22 += wPoz.ColN(18);
                                break;
                            case "C11":
                                lSW.K_23 += wPoz.ColN(18);
                                lSW.K_24 += wPoz.ColN(19);
                                break;
                            case "C12":
                                lSW.K_25 += wPoz.ColN(18);
                                lSW.K_26 += wPoz.ColN(19);
                                break;
                            case "C13":
                                lSW.K_27 += wPoz.ColN(18);
                                lSW.K_28 += wPoz.ColN(19);
                                break;
                            case "C14":
                                lSW.K_29 += wPoz.ColN(18);
                                lSW.K_30 += wPoz.ColN(19);
                                break;
                            case "C15":
                                break;
                            case "C16":
                                lSW.K_31 += wPoz.ColN(18);
                                lSW.K_32 += wPoz.ColN(19);
                                break;
                            case "C17":

                                break;
                            case "C18":
                                lSW.K_33 += wPoz.ColN(19);
                                break;
                            case "C19":
                                lSW.K_34 += wPoz.ColN(19);
                                break;
                            case "C20":
                                lSW.K_35 += wPoz.ColN(19);
                                break;
                            default:
                                break;
                        }

                    }
                    else
                    {
                        ok = false;

                        try
                        {
                            Schemat_JPKV7K_1.JPKEwidencjaZakupWiersz nw = new Schemat_JPKV7K_1.JPKEwidencjaZakupWiersz();
                            listaZW.Add(kluczSlownik, nw);
                            ok = true;

                        }
                        catch
                        {
                            ok = false;
                        }

                        lZW = listaZW[kluczSlownik];

                        string sttDokument;

                        // Purchase flags are read from column 20 and padded to three characters,
                        // as in the V7M path.
                        if (wPoz.LiczbaKolumn > 19)
                        {
                            sttDokument = wPoz.ColS(20, true);

                            if (sttDokument.Length < 3)
                            {
                                sttDokument = sttDokument.PadRight(3);
                            }

                        }
                        else
                        {
                            sttDokument = "".PadRight(3);
                        }



                        if (ok)
                        {
                            lZW.LpZakupu = (lpzw++).ToString();
                            lZW.NazwaDostawcy = nazwa;
                            lZW.DataZakupu = wPoz.ColD(7);
                            lZW.DataWplywu = wPoz.ColD(8);
                            lZW.DataWplywuSpecified = (lZW.DataWplywu != DateTime.MinValue);
                            lZW.DowodZakupu = wPoz.ColS(10);
                            lZW.NrDostawcy = wPoz.ColS(12);


                            if (lZW.NrDostawcy == null) lZW.NrDostawcy = "brak";
                            lZW.NrDostawcy = lZW.NrDostawcy.Replace("-", "");

                            if (lZW.NrDostawcy != "brak" && !string.IsNullOrEmpty(lZW.NrDostawcy) && lZW.NrDostawcy.Length > 2 && !Char.IsDigit(lZW.NrDostawcy[0]) && !Char.IsDigit(lZW.NrDostawcy[1]))
                            {
                                lZW.KodKrajuNadaniaTIN = lZW.NrDostawcy.Substring(0, 2);
                                lZW.NrDostawcy = lZW.NrDostawcy.Substring(2);
                            }



                            switch (sttDokument[0])
                            {
                                case '1':
                                    lZW.DokumentZakupu = Schemat_JPKV7K_1.TDowoduZakupu.MK;
                                    lZW.DokumentZakupuSpecified = true;
                                    break;
                                case '2':
                                    lZW.DokumentZakupu = Schemat_JPKV7K_1.TDowoduZakupu.VAT_RR;
                                    lZW.DokumentZakupuSpecified = true;
                                    break;
                                case '3':
                                    lZW.DokumentZakupu = Schemat_JPKV7K_1.TDowoduZakupu.WEW;
                                    lZW.DokumentZakupuSpecified = true;
                                    break;
                            }


                            if (sttDokument[1] == '1')
                            {
                                lZW.MPP = 1;
                                lZW.MPPSpecified = true;
                            }
                            if (sttDokument[2] == '1')
                            {
                                lZW.IMP = 1;
                                lZW.IMPSpecified = true;
                            }


                        }

                        switch (symbolB)
                        {
                            case "D04":
                                lZW.K_40 += wPoz.ColN(18);
                                lZW.K_41 += wPoz.ColN(19);
                                break;
                            case "D05":
                                lZW.K_42 += wPoz.ColN(18);
                                lZW.K_43 += wPoz.ColN(19);
                                break;
                            case "D07":
                                lZW.K_44 += wPoz.ColN(19);
                                break;
                            case "D08":
                                lZW.K_45 += wPoz.ColN(19);
                                break;
                            case "D09":
                                lZW.K_46 += wPoz.ColN(19);
                                break;
                            case "D10":
                                lZW.K_47 += wPoz.ColN(19);
                                break;
                            default:
                                break;
                        }



                        // The zero check runs after each line. A row can be removed and then
                        // recreated by a later line with the same key, and the recreated row takes
                        // its supplier data from that later line.
                        decimal testV = Math.Abs(lZW.K_40) + Math.Abs(lZW.K_41) + Math.Abs(lZW.K_42) + Math.Abs(lZW.K_43)
                            + Math.Abs(lZW.K_44) + Math.Abs(lZW.K_45) + Math.Abs(lZW.K_46) + Math.Abs(lZW.K_47);

                        if (testV == 0)
                        {
                            listaZW.Remove(kluczSlownik);
                        }


                    }


                }

                // Sequence numbers start at 1 in key order and do not depend on the order of lines
                // in the file.
                List<Schemat_JPKV7K_1.JPKEwidencjaSprzedazWiersz> wierszeSprzedazy = new List<Schemat_JPKV7K_1.JPKEwidencjaSprzedazWiersz>();

                if (listaSW.Count > 0)
                {
                    int idx = 1;

                    foreach (KeyValuePair<string, Schemat_JPKV7K_1.JPKEwidencjaSprzedazWiersz> item in listaSW.OrderBy(s => s.Key))
                    {
                        Schemat_JPKV7K_1.JPKEwidencjaSprzedazWiersz swiersz = item.Value;

                        swiersz.LpSprzedazy = (idx++).ToString();

                        wierszeSprzedazy.Add(item.Value);
                    }
                }

                jpkVAT.JPK.Ewidencja.SprzedazWiersz = wierszeSprzedazy.ToArray();

                List<Schemat_JPKV7K_1.JPKEwidencjaZakupWiersz> wierszeZakupow = new List<Schemat_JPKV7K_1.JPKEwidencjaZakupWiersz>();

                if (listaZW.Count > 0)
                {
                    int idx = 1;

                    foreach (KeyValuePair<string, Schemat_JPKV7K_1.JPKEwidencjaZakupWiersz> item in listaZW.OrderBy(s => s.Key))
                    {
                        Schemat_JPKV7K_1.JPKEwidencjaZakupWiersz zwiersz = item.Value;

                        zwiersz.LpZakupu = (idx++).ToString();

                        wierszeZakupow.Add(item.Value);
                    }
                }

                jpkVAT.JPK.Ewidencja.ZakupWiersz = wierszeZakupow.ToArray();
                // Both totals are visible through SumaVATSP and SumaVATZA as soon as Podsumuj
                // returns, before the XML is built.
                jpkVAT.Podsumuj(out sumaVATSP, out sumaVATZA);
                dok = jpkVAT.TworzXML();




            }
            catch (Exception ex)
            {
                // Same handling as the other builders: a message box, and a null result returned
                // below.
                MessageBox.Show(ex.Message, "Wystąpił bład tworzenia XML");
            }

            return dok;
        }

        /// <summary>
        /// Builds a register layout without flag strings. Rows carry an address instead of a
        /// country code and flags, the contact value always comes from header column 18, and the K
        /// field numbers are shifted: sales go up to K_38 and purchases use K_43–K_50. Merging,
        /// removal of zero purchase rows, sorting and numbering follow the V7 builders.
        /// </summary>
        public XmlDocument Tworz_JPK_VAT_3(List<string> linie)
        {
            XmlDocument dok = null;

            try
            {
                Dictionary<string, Schemat_JPKVAT_3.JPKSprzedazWiersz> listaSW = new Dictionary<string, Schemat_JPKVAT_3.JPKSprzedazWiersz>();
                Dictionary<string, Schemat_JPKVAT_3.JPKZakupWiersz> listaZW = new Dictionary<string, Schemat_JPKVAT_3.JPKZakupWiersz>();
                Schemat_JPKVAT_3.JPKSprzedazWiersz lSW = null;
                Schemat_JPKVAT_3.JPKZakupWiersz lZW = null;
                string[] rekord1 = linie[1].Split(new char[] { ';' });
                WierszPozycji wPoz1 = new WierszPozycji(rekord1);
                // Seventeen constructor arguments as for V7M, but column 18 is passed directly
                // because this method takes no e-mail parameter.
                JPK_VAT_3 jpkVAT = new JPK_VAT_3(wPoz1.ColI(1),
                                                     wPoz1.ColI(2),
                                                     wPoz1.ColS(3),
                                                     wPoz1.ColS(4),
                                                     wPoz1.ColS(5),
                                                     wPoz1.ColS(6),
                                                     wPoz1.ColS(7),
                                                     wPoz1.ColS(8),
                                                     wPoz1.ColS(9),
                                                     wPoz1.ColS(10),
                                                     wPoz1.ColS(11),
                                                     wPoz1.ColS(12),
                                                     wPoz1.ColS(13),
                                                     wPoz1.ColS(14),
                                                     wPoz1.ColS(15),
                                                     wPoz1.ColS(17),
                                                     wPoz1.ColS(18));

                symbol_Nazwa = string.Format("{0}_{1}_{2}", wPoz1.ColS(1), wPoz1.ColS(2), wPoz1.ColS(16));

                bool czySprzedaz = false;
                int lpsw = 1;
                int lpzw = 1;


                bool ok = false;
                string nazwa = "";

                for (int i = 2; i < linie.Count; i++)
                {
                    string[] rekord = linie[i].Replace('\0', ' ').Split(new char[] { ';' });
                    WierszPozycji wPoz = new WierszPozycji(rekord);
                    string symbolB = wPoz.ColS(1);

                    czySprzedaz = symbolB.StartsWith("C");

                    // Rows are merged on the same five-column key as in the V7 builders.
                    string kluczSlownik = string.Format("{0}|{1}|{2}|{3}|{4}", wPoz.ColS(2), wPoz.ColS(3), wPoz.ColS(4), wPoz.ColS(5), wPoz.ColS(6));
                    nazwa = wPoz.ColS(13);

                    if (string.IsNullOrEmpty(nazwa))
                        nazwa = "BRAK NAZWY!!!!";

                    if (nazwa.Contains("@"))
                    {
                        nazwa = UsunEmailZNazwy(nazwa);
                    }

                    if (czySprzedaz)
                    {
                        ok = false;

                        try
                        {
                            Schemat_JPKVAT_3.JPKSprzedazWiersz nw = new Schemat_JPKVAT_3.JPKSprzedazWiersz();
                            listaSW.Add(kluczSlownik, nw);
                            ok = true;

                        }
                        catch
                        {
                            ok = false;
                        }


                        lSW = listaSW[kluczSlownik];



                        if (ok)
                        {
                            lSW.LpSprzedazy = (lpsw++).ToString();
                            // The counterpart number gets the same cleaning and "brak" fallback as
                            // in the V7 builders. No country code is split off, so a prefix such
                            // as "DE" stays part of the number.
                            lSW.NrKontrahenta = wPoz.ColS(12);
                            if (lSW.NrKontrahenta == null) lSW.NrKontrahenta = "brak";
                            lSW.NrKontrahenta = lSW.NrKontrahenta.Replace("-", "").Replace(" ", "").Replace(".", "");
                            if (string.IsNullOrEmpty(lSW.NrKontrahenta)) lSW.NrKontrahenta = "brak";
                            lSW.NazwaKontrahenta = nazwa;
                            // The address joins columns 14, 15 and 16 with single spaces. A null
                            // column prints as empty, so only column 14 = "X" gives "X  " with two
                            // trailing spaces.
                            lSW.AdresKontrahenta = string.Format("{0} {1} {2}", wPoz.ColS(14), wPoz.ColS(15), wPoz.ColS(16));


                            lSW.DataWystawienia = wPoz.ColD(7);

                            lSW.DataSprzedazy = wPoz.ColD(8);

                            lSW.DataSprzedazySpecified = (lSW.DataSprzedazy != DateTime.MinValue);

                            lSW.DowodSprzedazy = wPoz.ColS(10);


                        }

                        // The mapping matches the V7 builders up to C14 and differs from C15 on.
                        // C15 fills K_31 from column 18, C16 fills K_32/K_33, C17 fills K_34/K_35,
                        // and C18–C20 add column 19 into K_36–K_38.
                        switch (symbolB)
                        {
                            case "C01":
                                lSW.K_10 += wPoz.ColN(18);
                                break;
                            case "C02":
                                lSW.K_11 += wPoz.ColN(18);
                                break;
                            case "C03":
                                lSW.K_12 += wPoz.ColN(18);
                                break;
                            case "C04":
                                lSW.K_13 += wPoz.ColN(18);
                                break;
                            case "C05":
                                lSW.K_14 += wPoz.ColN(18);
                                break;
                            case "C06":
                                lSW.K_15 += wPoz.ColN(18);
                                lSW.K_16 += wPoz.ColN(19);
                                break;
                            case "C07":
                                lSW.K_17 += wPoz.ColN(18);
                                lSW.K_18 += wPoz.ColN(19);
                                break;
                            case "C08":
                                lSW.K_19 += wPoz.ColN(18);
                                lSW.K_20 += wPoz.ColN(19);
                                break;
                            case "C09":
                                lSW.K_21 += wPoz.ColN(18);
                                break;
                            case "C10":
                                lSW.K_22 += wPoz.ColN(18);
                                break;
                            case "C11":
                                lSW.K_23 += wPoz.ColN(18);
                                lSW.K_24 += wPoz.ColN(19);
                                break;
                            case "C12":
                                lSW.K_25 += wPoz.ColN(18);
                                lSW.K_26 += wPoz.ColN(19);
                                break;
                            case "C13":
                                lSW.K_27 += wPoz.ColN(18);
                                lSW.K_28 += wPoz.ColN(19);
                                break;
                            case "C14":
                                lSW.K_29 += wPoz.ColN(18);
                                lSW.K_30 += wPoz.ColN(19);
                                break;
                            case "C15":
                                lSW.K_31 += wPoz.ColN(18);
                                break;
                            case "C16":
                                lSW.K_32 += wPoz.ColN(18);
                                lSW.K_33 += wPoz.ColN(19);
                                break;
                            case "C17":
                                lSW.K_34 += wPoz.ColN(18);
                                lSW.K_35 += wPoz.ColN(19);
                                break;
                            case "C18":
                                lSW.K_36 += wPoz.ColN(19);
                                break;
                            case "C19":
                                lSW.K_37 += wPoz.ColN(19);
                                break;
                            case "C20":
                                lSW.K_38 += wPoz.ColN(19);
                                break;
                            default:
                                break;
                        }

                    }
                    else
                    {
                        ok = false;

                        try
                        {
                            Schemat_JPKVAT_3.JPKZakupWiersz nw = new Schemat_JPKVAT_3.JPKZakupWiersz();
                            listaZW.Add(kluczSlownik, nw);
                            ok = true;

                        }
                        catch
                        {
                            ok = false;
                        }

                        lZW = listaZW[kluczSlownik];



                        if (ok)
                        {
                            lZW.LpZakupu = (lpzw++).ToString();
                            lZW.NazwaDostawcy = nazwa;
                            // The supplier address is built the same way as the counterpart
                            // address, from columns 14–16.
                            lZW.AdresDostawcy = string.Format("{0} {1} {2}", wPoz.ColS(14), wPoz.ColS(15), wPoz.ColS(16));
                            lZW.DataZakupu = wPoz.ColD(7);
                            lZW.DataWplywu = wPoz.ColD(8);
                            lZW.DataWplywuSpecified = (lZW.DataWplywu != DateTime.MinValue);
                            lZW.DowodZakupu = wPoz.ColS(10);
                            lZW.NrDostawcy = wPoz.ColS(12);

                            if (lZW.NrDostawcy == null) lZW.NrDostawcy = "brak";
                            // Only '-' is removed and no country code is separated. An empty
                            // column stays empty and does not become "brak".
                            lZW.NrDostawcy = lZW.NrDostawcy.Replace("-", "");



                        }



                        // Purchase amounts go to K_43–K_50, three numbers higher than in the V7
                        // builders, with the same split between columns 18 and 19.
                        switch (symbolB)
                        {
                            case "D04":
                                lZW.K_43 += wPoz.ColN(18);
                                lZW.K_44 += wPoz.ColN(19);
                                break;
                            case "D05":
                                lZW.K_45 += wPoz.ColN(18);
                                lZW.K_46 += wPoz.ColN(19);
                                break;
                            case "D07":
                                lZW.K_47 += wPoz.ColN(19);
                                break;
                            case "D08":
                                lZW.K_48 += wPoz.ColN(19);
                                break;
                            case "D09":
                                lZW.K_49 += wPoz.ColN(19);
                                break;
                            case "D10":
                                lZW.K_50 += wPoz.ColN(19);
                                break;
                            default:
                                break;
                        }

                        // Zero-row removal uses the same absolute-value sum, here over K_43–K_50.
                        decimal testV = Math.Abs(lZW.K_43) + Math.Abs(lZW.K_44) + Math.Abs(lZW.K_45) + Math.Abs(lZW.K_46)
                            + Math.Abs(lZW.K_47) + Math.Abs(lZW.K_48) + Math.Abs(lZW.K_49) + Math.Abs(lZW.K_50);

                        if (testV == 0)
                        {
                            listaZW.Remove(kluczSlownik);
                        }


                    }


                }

                List<Schemat_JPKVAT_3.JPKSprzedazWiersz> wierszeSprzedazy = new List<Schemat_JPKVAT_3.JPKSprzedazWiersz>();

                if (listaSW.Count > 0)
                {
                    int idx = 1;

                    foreach (KeyValuePair<string, Schemat_JPKVAT_3.JPKSprzedazWiersz> item in listaSW.OrderBy(s => s.Key))
                    {
                        Schemat_JPKVAT_3.JPKSprzedazWiersz swiersz = item.Value;

                        swiersz.LpSprzedazy = (idx++).ToString();

                        wierszeSprzedazy.Add(item.Value);
                    }
                }

                // In this schema the row arrays sit directly on JPK, not under an Ewidencja
                // element.
                jpkVAT.JPK.SprzedazWiersz = wierszeSprzedazy.ToArray();

                List<Schemat_JPKVAT_3.JPKZakupWiersz> wierszeZakupow = new List<Schemat_JPKVAT_3.JPKZakupWiersz>();

                if (listaZW.Count > 0)
                {
                    int idx = 1;

                    foreach (KeyValuePair<string, Schemat_JPKVAT_3.JPKZakupWiersz> item in listaZW.OrderBy(s => s.Key))
                    {
                        Schemat_JPKVAT_3.JPKZakupWiersz zwiersz = item.Value;

                        zwiersz.LpZakupu = (idx++).ToString();

                        wierszeZakupow.Add(item.Value);
                    }
                }

                jpkVAT.JPK.ZakupWiersz = wierszeZakupow.ToArray();

                // Totals, then XML, with no declaration step.
                jpkVAT.Podsumuj(out sumaVATSP, out sumaVATZA);
                dok = jpkVAT.TworzXML();




            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Wystąpił bład tworzenia XML");
            }

            return dok;
        }

        /// <summary>
        /// Same processing as Tworz_JPK_VAT_3, using the Schemat_JPKVAT_2 types. The header
        /// constructor takes sixteen arguments ending with column 17, so header column 18 is never
        /// read.
        /// </summary>
        public XmlDocument Tworz_JPK_VAT_2(List<string> linie)
        {
            XmlDocument dok = null;

            try
            {
                Dictionary<string, Schemat_JPKVAT_2.JPKSprzedazWiersz> listaSW = new Dictionary<string, Schemat_JPKVAT_2.JPKSprzedazWiersz>();
                Dictionary<string, Schemat_JPKVAT_2.JPKZakupWiersz> listaZW = new Dictionary<string, Schemat_JPKVAT_2.JPKZakupWiersz>();
                Schemat_JPKVAT_2.JPKSprzedazWiersz lSW = null;
                Schemat_JPKVAT_2.JPKZakupWiersz lZW = null;
                string[] rekord1 = linie[1].Split(new char[] { ';' });
                WierszPozycji wPoz1 = new WierszPozycji(rekord1);
                JPK_VAT_2 jpkVAT = new JPK_VAT_2(wPoz1.ColI(1),
                                                     wPoz1.ColI(2),
                                                     wPoz1.ColS(3),
                                                     wPoz1.ColS(4),
                                                     wPoz1.ColS(5),
                                                     wPoz1.ColS(6),
                                                     wPoz1.ColS(7),
                                                     wPoz1.ColS(8),
                                                     wPoz1.ColS(9),
                                                     wPoz1.ColS(10),
                                                     wPoz1.ColS(11),
                                                     wPoz1.ColS(12),
                                                     wPoz1.ColS(13),
                                                     wPoz1.ColS(14),
                                                     wPoz1.ColS(15),
                                                     wPoz1.ColS(17));

                // The stem is built from header columns 1, 2 and 16, as in the other VAT builders,
                // and set before the loop.
                symbol_Nazwa = string.Format("{0}_{1}_{2}", wPoz1.ColS(1), wPoz1.ColS(2), wPoz1.ColS(16));

                bool czySprzedaz = false;
                int lpsw = 1;
                int lpzw = 1;


                bool ok = false;
                string nazwa = "";

                for (int i = 2; i < linie.Count; i++)
                {
                    string[] rekord = linie[i].Replace('\0', ' ').Split(new char[] { ';' });
                    WierszPozycji wPoz = new WierszPozycji(rekord);
                    string symbolB = wPoz.ColS(1);

                    czySprzedaz = symbolB.StartsWith("C");

                    string kluczSlownik = string.Format("{0}|{1}|{2}|{3}|{4}", wPoz.ColS(2), wPoz.ColS(3), wPoz.ColS(4), wPoz.ColS(5), wPoz.ColS(6));
                    nazwa = wPoz.ColS(13);

                    if (string.IsNullOrEmpty(nazwa))
                        nazwa = "BRAK NAZWY!!!!";

                    if (nazwa.Contains("@"))
                    {
                        nazwa = UsunEmailZNazwy(nazwa);
                    }

                    if (czySprzedaz)
                    {
                        ok = false;

                        try
                        {
                            Schemat_JPKVAT_2.JPKSprzedazWiersz nw = new Schemat_JPKVAT_2.JPKSprzedazWiersz();
                            listaSW.Add(kluczSlownik, nw);
                            ok = true;

                        }
                        catch
                        {
                            ok = false;
                        }


                        lSW = listaSW[kluczSlownik];



                        if (ok)
                        {
                            lSW.LpSprzedazy = (lpsw++).ToString();
                            lSW.NrKontrahenta = wPoz.ColS(12);
                            if (lSW.NrKontrahenta == null) lSW.NrKontrahenta = "brak";
                            lSW.NrKontrahenta = lSW.NrKontrahenta.Replace("-", "").Replace(" ", "").Replace(".", "");
                            if (string.IsNullOrEmpty(lSW.NrKontrahenta)) lSW.NrKontrahenta = "brak";
                            lSW.NazwaKontrahenta = nazwa;
                            lSW.AdresKontrahenta = string.Format("{0} {1} {2}", wPoz.ColS(14), wPoz.ColS(15), wPoz.ColS(16));


                            lSW.DataWystawienia = wPoz.ColD(7);

                            lSW.DataSprzedazy = wPoz.ColD(8);

                            lSW.DataSprzedazySpecified = (lSW.DataSprzedazy != DateTime.MinValue);

                            lSW.DowodSprzedazy = wPoz.ColS(10);


                        }

                        // Sales K mapping is identical to Tworz_JPK_VAT_3, including C15 → K_31
                        // and C18–C20 → K_36–K_38.
                        switch (symbolB)
                        {
                            case "C01":
                                lSW.K_10 += wPoz.ColN(18);
                                break;
                            case "C02":
                                lSW.K_11 += wPoz.ColN(18);
                                break;
                            case "C03":
                                lSW.K_12 += wPoz.ColN(18);
                                break;
                            case "C04":
                                lSW.K_13 += wPoz.ColN(18);
                                break;
                            case "C05":
                                lSW.K_14 += wPoz.ColN(18);
                                break;
                            case "C06":
                                lSW.K_15 += wPoz.ColN(18);
                                lSW.K_16 += wPoz.ColN(19);
                                break;
                            case "C07":
                                lSW.K_17 += wPoz.ColN(18);
                                lSW.K_18 += wPoz.ColN(19);
                                break;
                            case "C08":
                                lSW.K_19 += wPoz.ColN(18);
                                lSW.K_20 += wPoz.ColN(19);
                                break;
                            case "C09":
                                lSW.K_21 += wPoz.ColN(18);
                                break;
                            case "C10":
                                lSW.K_22 += wPoz.ColN(18);
                                break;
                            case "C11":
                                lSW.K_23 += wPoz.ColN(18);
                                lSW.K_24 += wPoz.ColN(19);
                                break;
                            case "C12":
                                lSW.K_25 += wPoz.ColN(18);
                                lSW.K_26 += wPoz.ColN(19);
                                break;
                            case "C13":
                                lSW.K_27 += wPoz.ColN(18);
                                lSW.K_28 += wPoz.ColN(19);
                                break;
                            case "C14":
                                lSW.K_29 += wPoz.ColN(18);
                                lSW.K_30 += wPoz.ColN(19);
                                break;
                            case "C15":
                                lSW.K_31 += wPoz.ColN(18);
                                break;
                            case "C16":
                                lSW.K_32 += wPoz.ColN(18);
                                lSW.K_33 += wPoz.ColN(19);
                                break;
                            case "C17":
                                lSW.K_34 += wPoz.ColN(18);
                                lSW.K_35 += wPoz.ColN(19);
                                break;
                            case "C18":
                                lSW.K_36 += wPoz.ColN(19);
                                break;
                            case "C19":
                                lSW.K_37 += wPoz.ColN(19);
                                break;
                            case "C20":
                                lSW.K_38 += wPoz.ColN(19);
                                break;
                            default:
                                break;
                        }

                    }
                    else
                    {
                        ok = false;

                        try
                        {
                            Schemat_JPKVAT_2.JPKZakupWiersz nw = new Schemat_JPKVAT_2.JPKZakupWiersz();
                            listaZW.Add(kluczSlownik, nw);
                            ok = true;

                        }
                        catch
                        {
                            ok = false;
                        }

                        lZW = listaZW[kluczSlownik];



                        if (ok)
                        {
                            lZW.LpZakupu = (lpzw++).ToString();
                            lZW.NazwaDostawcy = nazwa;
                            lZW.AdresDostawcy = string.Format("{0} {1} {2}", wPoz.ColS(14), wPoz.ColS(15), wPoz.ColS(16));
                            lZW.DataZakupu = wPoz.ColD(7);
                            lZW.DataWplywu = wPoz.ColD(8);
                            lZW.DataWplywuSpecified = (lZW.DataWplywu != DateTime.MinValue);
                            lZW.DowodZakupu = wPoz.ColS(10);
                            lZW.NrDostawcy = wPoz.ColS(12);

                            if (lZW.NrDostawcy == null) lZW.NrDostawcy = "brak";
                            lZW.NrDostawcy = lZW.NrDostawcy.Replace("-", "");



                        }



                        // Purchase mapping is identical to Tworz_JPK_VAT_3: K_43 to K_50, with D04
                        // and D05 using both amount columns.
                        switch (symbolB)
                        {
                            case "D04":
                                lZW.K_43 += wPoz.ColN(18);
                                lZW.K_44 += wPoz.ColN(19);
                                break;
                            case "D05":
                                lZW.K_45 += wPoz.ColN(18);
                                lZW.K_46 += wPoz.ColN(19);
                                break;
                            case "D07":
                                lZW.K_47 += wPoz.ColN(19);
                                break;
                            case "D08":
                                lZW.K_48 += wPoz.ColN(19);
                                break;
                            case "D09":
                                lZW.K_49 += wPoz.ColN(19);
                                break;
                            case "D10":
                                lZW.K_50 += wPoz.ColN(19);
                                break;
                            default:
                                break;
                        }

                        decimal testV = Math.Abs(lZW.K_43) + Math.Abs(lZW.K_44) + Math.Abs(lZW.K_45) + Math.Abs(lZW.K_46)
                            + Math.Abs(lZW.K_47) + Math.Abs(lZW.K_48) + Math.Abs(lZW.K_49) + Math.Abs(lZW.K_50);

                        // Rows whose eight purchase amounts are all zero are dropped after each
                        // line, as in the other VAT builders.
                        if (testV == 0)
                        {
                            listaZW.Remove(kluczSlownik);
                        }


                    }


                }

                List<Schemat_JPKVAT_2.JPKSprzedazWiersz> wierszeSprzedazy = new List<Schemat_JPKVAT_2.JPKSprzedazWiersz>();

                if (listaSW.Count > 0)
                {
                    int idx = 1;

                    foreach (KeyValuePair<string, Schemat_JPKVAT_2.JPKSprzedazWiersz> item in listaSW.OrderBy(s => s.Key))
                    {
                        Schemat_JPKVAT_2.JPKSprzedazWiersz swiersz = item.Value;

                        swiersz.LpSprzedazy = (idx++).ToString();

                        wierszeSprzedazy.Add(item.Value);
                    }
                }

                jpkVAT.JPK.SprzedazWiersz = wierszeSprzedazy.ToArray();

                List<Schemat_JPKVAT_2.JPKZakupWiersz> wierszeZakupow = new List<Schemat_JPKVAT_2.JPKZakupWiersz>();

                if (listaZW.Count > 0)
                {
                    int idx = 1;

                    foreach (KeyValuePair<string, Schemat_JPKVAT_2.JPKZakupWiersz> item in listaZW.OrderBy(s => s.Key))
                    {
                        Schemat_JPKVAT_2.JPKZakupWiersz zwiersz = item.Value;

                        zwiersz.LpZakupu = (idx++).ToString();

                        wierszeZakupow.Add(item.Value);
                    }
                }

                jpkVAT.JPK.ZakupWiersz = wierszeZakupow.ToArray();

                // Fills SumaVATSP and SumaVATZA before the XML is generated. If TworzXML throws,
                // the totals stay updated while the result is null.
                jpkVAT.Podsumuj(out sumaVATSP, out sumaVATZA);
                dok = jpkVAT.TworzXML();




            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Wystąpił bład tworzenia XML");
            }

            return dok;
        }

        /// <summary>
        /// Strips e-mail-like tokens from a counterpart name. A token must have word characters,
        /// '@' and a domain with at least one dot, so a token without a dot after the '@' does not
        /// match. Each removal also trims both ends, while double spaces left inside the name stay.
        /// A name made only of an address returns as an empty string.
        /// </summary>
        public static string UsunEmailZNazwy(string nazwaWe)
        {
            string composeNazwa = "";

            Regex reeMail = new Regex(@"\w+([-+.]\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*", RegexOptions.IgnoreCase);

            MatchCollection matchesEmail = reeMail.Matches(nazwaWe);

            composeNazwa = nazwaWe;

            foreach (Match matchEmail in matchesEmail)
            {
                // Replace removes every occurrence of the matched text. After the first pass, a
                // repeated identical address is already gone, and later matches for it replace
                // nothing.
                composeNazwa = composeNazwa.Replace(matchEmail.Value, "").Trim();

            }
            return composeNazwa;
        }

        /// <summary>
        /// Produces one XML document per warehouse. Data lines are grouped by their first two
        /// fields, each group is split into PZ, WZ, RW and MM documents by the Pisz_*_Dic helpers,
        /// and a separate JPK_MAG built from the shared header receives them. After an exception,
        /// the message box is shown and the dictionary returns with the groups finished so far.
        /// </summary>
        public Dictionary<string, XmlDocument> Tworz_JPK_MAG_1(List<string> linie)
        {

            Dictionary<string, List<string[]>> listaPozycjiMag = new Dictionary<string, List<string[]>>();
            Dictionary<string, XmlDocument> listaMagVsXML = new Dictionary<string, XmlDocument>();

            XmlDocument dok = null;

            try
            {
                // Raw fields are used here without WierszPozycji. The first two are left-padded
                // with zeros to three characters, so "1" and "12" give "001|012", and "1" and
                // "001" fall into the same group. A line with fewer than two fields throws and
                // ends the run with an empty result.
                for (int i = 2; i < linie.Count; i++)
                {
                    string[] rekord = linie[i].Replace('\0', ' ').Split(new char[] { ';' });
                    string kluczMag = string.Format("{0}|{1}", rekord[0].PadLeft(3, '0'), rekord[1].PadLeft(3, '0'));
                    // Within a group, lines keep their file order, which is the order their item
                    // rows are added.
                    if (listaPozycjiMag.ContainsKey(kluczMag))
                        listaPozycjiMag[kluczMag].Add(rekord);
                    else
                        listaPozycjiMag.Add(kluczMag, new List<string[]>() { rekord });
                }



                // Each group gets fresh collections, so documents and totals of one warehouse
                // never mix with another's.
                foreach (KeyValuePair<string, List<string[]>> mpItem in listaPozycjiMag)
                {
                    // Each document type has a dictionary of document headers keyed by document
                    // number and a list of item rows. The helpers receive both by ref and fill
                    // them.
                    List<Schemat_JPKMAG_1.JPKPZPZWiersz> listaPZ = new List<Schemat_JPKMAG_1.JPKPZPZWiersz>();
                    Dictionary<string, Schemat_JPKMAG_1.JPKPZPZWartosc> listaWartoscPZ = new Dictionary<string, Schemat_JPKMAG_1.JPKPZPZWartosc>();

                    List<Schemat_JPKMAG_1.JPKWZWZWiersz> listaWZ = new List<Schemat_JPKMAG_1.JPKWZWZWiersz>();
                    Dictionary<string, Schemat_JPKMAG_1.JPKWZWZWartosc> listaWartoscWZ = new Dictionary<string, Schemat_JPKMAG_1.JPKWZWZWartosc>();

                    List<Schemat_JPKMAG_1.JPKRWRWWiersz> listaRW = new List<Schemat_JPKMAG_1.JPKRWRWWiersz>();
                    Dictionary<string, Schemat_JPKMAG_1.JPKRWRWWartosc> listaWartoscRW = new Dictionary<string, Schemat_JPKMAG_1.JPKRWRWWartosc>();

                    List<Schemat_JPKMAG_1.JPKMMMMWiersz> listaMM = new List<Schemat_JPKMAG_1.JPKMMMMWiersz>();
                    Dictionary<string, Schemat_JPKMAG_1.JPKMMMMWartosc> listaWartoscMM = new Dictionary<string, Schemat_JPKMAG_1.JPKMMMMWartosc>();

                    foreach (string[] rekord in mpItem.Value)
                    {
                        WierszPozycji wPoz = new WierszPozycji(rekord);
                        string dokument = wPoz.ColS(3);

                        // Column 3 decides the document type by exact, case-sensitive match. Lines
                        // with any other value are ignored and contribute to no document.
                        switch (dokument)
                        {
                            case "PZ":
                                Pisz_PZ_Dic(wPoz, ref listaWartoscPZ, ref listaPZ);
                                break;
                            case "WZ":
                                Pisz_WZ_Dic(wPoz, ref listaWartoscWZ, ref listaWZ);
                                break;
                            case "RW":
                                Pisz_RW_Dic(wPoz, ref listaWartoscRW, ref listaRW);
                                break;
                            case "MM":
                                Pisz_MM_Dic(wPoz, ref listaWartoscMM, ref listaMM);
                                break;
                        }


                    }





                    // The header is parsed again and a new JPK_MAG is created for every group, so
                    // each warehouse document starts from the same header data. Dates come from
                    // columns 1 and 2 through ColD, and column 16 is not passed.
                    string[] rekord1 = linie[1].Split(new char[] { ';' });
                    WierszPozycji wPoz1 = new WierszPozycji(rekord1);
                    JPK_MAG jpkMAG = new JPK_MAG(wPoz1.ColD(1),
                                                     wPoz1.ColD(2),
                                                     wPoz1.ColS(3),
                                                     wPoz1.ColS(4),
                                                     wPoz1.ColS(5),
                                                     wPoz1.ColS(6),
                                                     wPoz1.ColS(7),
                                                     wPoz1.ColS(8),
                                                     wPoz1.ColS(9),
                                                     wPoz1.ColS(10),
                                                     wPoz1.ColS(11),
                                                     wPoz1.ColS(12),
                                                     wPoz1.ColS(13),
                                                     wPoz1.ColS(14),
                                                     wPoz1.ColS(15),
                                                     wPoz1.ColS(17));

                    // The warehouse identifier in the XML is the group key with '|' replaced by
                    // '-', for example "001-012".
                    jpkMAG.JPK.Magazyn = mpItem.Key.Replace('|', '-');

                    // Headers are passed in the dictionary's enumeration order and item rows in
                    // file order. A type with no lines gets two empty arrays.
                    jpkMAG.TworzPZ(listaWartoscPZ.Values.ToArray(), listaPZ.ToArray());
                    jpkMAG.TworzWZ(listaWartoscWZ.Values.ToArray(), listaWZ.ToArray());
                    jpkMAG.TworzRW(listaWartoscRW.Values.ToArray(), listaRW.ToArray());
                    jpkMAG.TworzMM(listaWartoscMM.Values.ToArray(), listaMM.ToArray());

                    // ToShortDateString follows the current culture, so the stem text varies with
                    // regional settings. Dictionary.Add below throws ArgumentException if a name
                    // repeats, which the catch reports.
                    symbol_Nazwa = string.Format("Okres_{0}-{1}_Magazyn_{2}", wPoz1.ColD(1).ToShortDateString(), wPoz1.ColD(2).ToShortDateString(), mpItem.Key.Replace('|', '-'));

                    dok = jpkMAG.TworzXML();

                    listaMagVsXML.Add(symbol_Nazwa, dok);
                }


            }
            catch (Exception ex)
            {
                // A failure in any group stops the loop. Groups already added stay in the returned
                // dictionary.
                MessageBox.Show(ex.Message, "Wystąpił błąd tworzenia XML");
            }

            return listaMagVsXML;
        }

        /// <summary>
        /// Adds one PZ line. The document header, keyed by columns 4 and 5, is created and filled
        /// by the first line with that key. Every line adds its column 14 value to the header total
        /// and becomes an item row. Example: three lines of document "A"/"7" with values 10, 20 and
        /// 5 give one header with WartoscPZ 35 and three item rows.
        /// </summary>
        private void Pisz_PZ_Dic(WierszPozycji rw, ref Dictionary<string, Schemat_JPKMAG_1.JPKPZPZWartosc> dicPZ_Wartosci, ref List<Schemat_JPKMAG_1.JPKPZPZWiersz> lstPZ_Wiersze)
        {
            // The '|' separator keeps pairs such as 1/23 and 12/3 as different documents, even
            // though both produce the number text "123" below.
            string kluczDic = string.Format("{0}|{1}", rw.ColS(4), rw.ColS(5));

            Schemat_JPKMAG_1.JPKPZPZWartosc pzW;
            Schemat_JPKMAG_1.JPKPZPZWiersz pzWr = new Schemat_JPKMAG_1.JPKPZPZWiersz();
            bool czyOtwarty = true;

            try
            {
                // Add throws ArgumentException when the document already exists. czyOtwarty then
                // becomes false and the header is not filled again.
                dicPZ_Wartosci.Add(kluczDic, new Schemat_JPKMAG_1.JPKPZPZWartosc());

            }
            catch
            {
                czyOtwarty = false;
            }


            pzW = dicPZ_Wartosci[kluczDic];



            if (czyOtwarty)
            {
                pzW.NumerPZ = rw.ColS(4) + rw.ColS(5);
                // The invoice date is always marked unspecified, and column 6 serves as both the
                // receipt date and the document date. A missing supplier becomes "BRAK".
                pzW.DataFaPZSpecified = false;
                pzW.DataOtrzymaniaPZ = rw.ColD(6);
                pzW.DataPZ = rw.ColD(6);
                pzW.Dostawca = rw.ColS(7);
                if (pzW.Dostawca == null) pzW.Dostawca = "BRAK";
                pzW.NumerFaPZ = rw.ColS(8);


            }



            // Added for every line, the first included, so the header total equals the sum of the
            // document's item values.
            pzW.WartoscPZ += rw.ColN(14, 2);

            pzWr.Numer2PZ = rw.ColS(4) + rw.ColS(5);
            pzWr.CenaJednPZ = rw.ColN(13, 2);
            pzWr.IloscPrzyjetaPZ = rw.ColN(11);
            // The unit of measure is stored upper-cased, so "szt" becomes "SZT".
            pzWr.JednostkaMiaryPZ = rw.ColS(12, true).ToUpper();
            pzWr.KodTowaruPZ = rw.ColS(9);
            pzWr.NazwaTowaruPZ = rw.ColS(10);
            pzWr.WartoscPozycjiPZ = rw.ColN(14, 2);

            lstPZ_Wiersze.Add(pzWr);
        }

        /// <summary>
        /// Same scheme as Pisz_PZ_Dic for issue documents: header keyed by columns 4|5 and filled
        /// by the first line, total accumulated from column 14, and one item row per line. Column 7
        /// holds the recipient.
        /// </summary>
        private void Pisz_WZ_Dic(WierszPozycji rw, ref Dictionary<string, Schemat_JPKMAG_1.JPKWZWZWartosc> dicWZ_Wartosci, ref List<Schemat_JPKMAG_1.JPKWZWZWiersz> lstWZ_Wiersze)
        {
            string kluczDic = string.Format("{0}|{1}", rw.ColS(4), rw.ColS(5));

            Schemat_JPKMAG_1.JPKWZWZWartosc wzW;
            Schemat_JPKMAG_1.JPKWZWZWiersz wzWr = new Schemat_JPKMAG_1.JPKWZWZWiersz();
            bool czyOtwarty = true;

            try
            {
                dicWZ_Wartosci.Add(kluczDic, new Schemat_JPKMAG_1.JPKWZWZWartosc());

            }
            catch
            {
                czyOtwarty = false;
            }


            wzW = dicWZ_Wartosci[kluczDic];



            if (czyOtwarty)
            {
                wzW.NumerWZ = rw.ColS(4) + rw.ColS(5);
                // The invoice date is left unspecified, and column 6 fills both the issue date and
                // the document date.
                wzW.DataFaWZSpecified = false;
                wzW.DataWydaniaWZ = rw.ColD(6);
                wzW.DataWZ = rw.ColD(6);
                wzW.OdbiorcaWZ = rw.ColS(7);
                if (wzW.OdbiorcaWZ == null) wzW.OdbiorcaWZ = "BRAK";
                wzW.NumerFaWZ = rw.ColS(8);


            }



            // The document total grows with each of its lines, whichever line created the header.
            wzW.WartoscWZ += rw.ColN(14, 2);

            wzWr.Numer2WZ = rw.ColS(4) + rw.ColS(5);
            wzWr.CenaJednWZ = rw.ColN(13, 2);
            wzWr.IloscWydanaWZ = rw.ColN(11);
            wzWr.JednostkaMiaryWZ = rw.ColS(12, true).ToUpper();
            wzWr.KodTowaruWZ = rw.ColS(9);
            wzWr.NazwaTowaruWZ = rw.ColS(10);
            wzWr.WartoscPozycjiWZ = rw.ColN(14, 2);

            lstWZ_Wiersze.Add(wzWr);

        }


        /// <summary>
        /// Internal issue document with the same keying and accumulation. Columns 7 and 8 are the
        /// source and destination, each replaced by "BRAK" when missing, and no invoice number is
        /// stored.
        /// </summary>
        private void Pisz_RW_Dic(WierszPozycji rw, ref Dictionary<string, Schemat_JPKMAG_1.JPKRWRWWartosc> dicRW_Wartosci, ref List<Schemat_JPKMAG_1.JPKRWRWWiersz> lstRW_Wiersze)
        {
            string kluczDic = string.Format("{0}|{1}", rw.ColS(4), rw.ColS(5));

            Schemat_JPKMAG_1.JPKRWRWWartosc rwW;
            Schemat_JPKMAG_1.JPKRWRWWiersz rwWr = new Schemat_JPKMAG_1.JPKRWRWWiersz();
            bool czyOtwarty = true;

            try
            {
                dicRW_Wartosci.Add(kluczDic, new Schemat_JPKMAG_1.JPKRWRWWartosc());

            }
            catch
            {
                czyOtwarty = false;
            }


            rwW = dicRW_Wartosci[kluczDic];



            if (czyOtwarty)
            {
                rwW.NumerRW = rw.ColS(4) + rw.ColS(5);
                rwW.DataWydaniaRW = rw.ColD(6);
                rwW.DataRW = rw.ColD(6);
                rwW.SkadRW = rw.ColS(7);
                if (rwW.SkadRW == null) rwW.SkadRW = "BRAK";
                rwW.DokadRW = rw.ColS(8);
                if (rwW.DokadRW == null) rwW.DokadRW = "BRAK";


            }



            rwW.WartoscRW += rw.ColN(14, 2);

            rwWr.Numer2RW = rw.ColS(4) + rw.ColS(5);
            rwWr.CenaJednRW = rw.ColN(13, 2);
            // Quantity is read with a second argument of 6, unlike the PZ, WZ and MM helpers,
            // which call ColN(11) without it.
            rwWr.IloscWydanaRW = rw.ColN(11, 6);
            rwWr.JednostkaMiaryRW = rw.ColS(12, true).ToUpper();
            rwWr.KodTowaruRW = rw.ColS(9);
            rwWr.NazwaTowaruRW = rw.ColS(10);
            rwWr.WartoscPozycjiRW = rw.ColN(14, 2);

            lstRW_Wiersze.Add(rwWr);
        }


        /// <summary>
        /// Transfer document handled like RW: source and destination from columns 7 and 8 with the
        /// "BRAK" fallback, header total from column 14, and one item row per line.
        /// </summary>
        private void Pisz_MM_Dic(WierszPozycji rw, ref Dictionary<string, Schemat_JPKMAG_1.JPKMMMMWartosc> dicMM_Wartosci, ref List<Schemat_JPKMAG_1.JPKMMMMWiersz> lstMM_Wiersze)
        {
            string kluczDic = string.Format("{0}|{1}", rw.ColS(4), rw.ColS(5));

            Schemat_JPKMAG_1.JPKMMMMWartosc mmW;
            Schemat_JPKMAG_1.JPKMMMMWiersz mmWr = new Schemat_JPKMAG_1.JPKMMMMWiersz();
            bool czyOtwarty = true;

            try
            {
                dicMM_Wartosci.Add(kluczDic, new Schemat_JPKMAG_1.JPKMMMMWartosc());

            }
            catch
            {
                czyOtwarty = false;
            }


            mmW = dicMM_Wartosci[kluczDic];



            if (czyOtwarty)
            {
                mmW.NumerMM = rw.ColS(4) + rw.ColS(5);
                mmW.DataWydaniaMM = rw.ColD(6);
                mmW.DataMM = rw.ColD(6);
                mmW.SkadMM = rw.ColS(7);
                if (mmW.SkadMM == null) mmW.SkadMM = "BRAK";
                mmW.DokadMM = rw.ColS(8);
                if (mmW.DokadMM == null) mmW.DokadMM = "BRAK";


            }



            // Column 14 is read twice with ColN(14, 2): once into the header total and once as the
            // item value.
            mmW.WartoscMM += rw.ColN(14, 2);

            mmWr.Numer2MM = rw.ColS(4) + rw.ColS(5);
            mmWr.CenaJednMM = rw.ColN(13, 2);
            mmWr.IloscWydanaMM = rw.ColN(11);
            mmWr.JednostkaMiaryMM = rw.ColS(12, true).ToUpper();
            mmWr.KodTowaruMM = rw.ColS(9);
            mmWr.NazwaTowaruMM = rw.ColS(10);
            mmWr.WartoscPozycjiMM = rw.ColN(14, 2);

            lstMM_Wiersze.Add(mmWr);



        }

        /// <summary>
        /// Lines whose column 1 is "DEKRET" each give one journal entry and one matching account
        /// posting, and every other line gives one account balance record. The three lists go to
        /// JPK_KR_1, built from the header at index 1, and its XML is returned. Errors are shown in
        /// a message box and give null.
        /// </summary>
        public XmlDocument Tworz_JPK_KR_1(List<string> linie)
        {

            XmlDocument dok = null;

            try
            {

                string[] rekord1 = linie[1].Split(new char[] { ';' });
                WierszPozycji wPoz1 = new WierszPozycji(rekord1);
                // Header columns 1 and 2 are read as dates. Columns 3, 4 and 18 are not passed,
                // and the remaining arguments are columns 5–17 and 19.
                JPK_KR_1 jpkKR = new JPK_KR_1(wPoz1.ColD(1),
                                                 wPoz1.ColD(2),
                                                 wPoz1.ColS(5),
                                                 wPoz1.ColS(6),
                                                 wPoz1.ColS(7),
                                                 wPoz1.ColS(8),
                                                 wPoz1.ColS(9),
                                                 wPoz1.ColS(10),
                                                 wPoz1.ColS(11),
                                                 wPoz1.ColS(12),
                                                 wPoz1.ColS(13),
                                                 wPoz1.ColS(14),
                                                 wPoz1.ColS(15),
                                                 wPoz1.ColS(16),
                                                 wPoz1.ColS(17),
                                                 wPoz1.ColS(19));


                List<JPKDziennik> listaDziennik = new List<JPKDziennik>();
                List<JPKKontoZapis> listaKonto = new List<JPKKontoZapis>();
                List<JPKZOiS> listaZoiS = new List<JPKZOiS>();

                // Index i gives the entry number i − 1, so the first data line is 1. Balance lines
                // also take positions, so entry numbers skip over them: DEKRET lines at indexes 2
                // and 4 with a balance line at 3 get numbers 1 and 3.
                for (int i = 2; i < linie.Count; i++)
                {

                    WierszPozycji wPoz = new WierszPozycji(linie[i].Replace('\0', ' ').Split(new char[] { ';' }));

                    string symbolB = wPoz.ColS(1);


                    // Exact, case-sensitive match on the symbol. Anything else, including a
                    // missing symbol, is treated as an account balance line.
                    if (symbolB == "DEKRET")
                    {
                        JPKDziennik dz = new JPKDziennik();

                        dz.LpZapisuDziennika = (i - 1).ToString();
                        // The journal entry and its posting share the number built from column 3,
                        // year column 15 and month column 16.
                        dz.NrZapisuDziennika = DajNrZapisuDziennika(wPoz.ColS(3), wPoz.ColS(15), wPoz.ColS(16));
                        // Column 4 is the description unless ColS returns null; then the document
                        // number from column 5 is used. OpisOperacji falls back the same way from
                        // column 11.
                        dz.OpisDziennika = wPoz.ColS(4) != null ? wPoz.ColS(4) : wPoz.ColS(5);
                        dz.NrDowoduKsiegowego = wPoz.ColS(5);
                        dz.RodzajDowodu = wPoz.ColS(6);
                        dz.DataOperacji = wPoz.ColD(7);
                        dz.DataDowodu = wPoz.ColD(8);
                        dz.DataKsiegowania = wPoz.ColD(9);
                        dz.KodOperatora = wPoz.ColS(10);
                        dz.OpisOperacji = wPoz.ColS(11) != null ? wPoz.ColS(11) : wPoz.ColS(5);
                        dz.DziennikKwotaOperacji = wPoz.ColN(12);

                        listaDziennik.Add(dz);

                        JPKKontoZapis konto = new JPKKontoZapis();

                        konto.LpZapisu = (i - 1).ToString();
                        konto.NrZapisu = DajNrZapisuDziennika(wPoz.ColS(3), wPoz.ColS(15), wPoz.ColS(16));

                        konto.KwotaWinien = wPoz.ColN(13);
                        konto.KwotaMa = wPoz.ColN(14);

                        // Both sides use the same account code, columns 17, 18 and 19 joined with
                        // '-', but only a side with a non-zero amount gets that code and the
                        // column 4 description. Example: KwotaWinien 100 and KwotaMa 0 fill
                        // KodKontaWinien and leave KodKontaMa as an empty string.
                        konto.KodKontaWinien = (Math.Abs(konto.KwotaWinien) > 0) ? (wPoz.ColS(17) + "-" + wPoz.ColS(18) + "-" + wPoz.ColS(19)) : "";
                        if (Math.Abs(konto.KwotaWinien) > 0) konto.OpisZapisuWinien = wPoz.ColS(4);
                        konto.KodKontaMa = (Math.Abs(konto.KwotaMa) > 0) ? (wPoz.ColS(17) + "-" + wPoz.ColS(18) + "-" + wPoz.ColS(19)) : "";
                        if (Math.Abs(konto.KwotaMa) > 0) konto.OpisZapisuMa = wPoz.ColS(4);


                        // The code "PLZ" is treated as no currency. Any other non-empty code must
                        // be a member name of currCode_Type, because Enum.Parse is case-sensitive
                        // here and throws ArgumentException otherwise, which ends the whole build
                        // through the catch.
                        string waluta = wPoz.ColS(20);

                        if (waluta == "PLZ")
                            waluta = string.Empty;

                        if (!string.IsNullOrEmpty(waluta))
                        {
                            // Column 21 is the foreign amount and is attached only to a side whose
                            // base amount is non-zero. Code and amount are marked specified only
                            // if that foreign amount is non-zero as well. Example: KwotaMa 400
                            // with column 21 = 100 specifies the credit currency and amount 100
                            // and leaves the debit side unspecified.
                            decimal wWin = (Math.Abs(konto.KwotaWinien) > 0) ? wPoz.ColN(21) : 0;
                            konto.KodWalutyWinienSpecified = (Math.Abs(wWin) > 0);
                            if (konto.KodWalutyWinienSpecified)
                                konto.KodWalutyWinien = (Schemat_JPKKR_1.currCode_Type)Enum.Parse(typeof(Schemat_JPKKR_1.currCode_Type), waluta);
                            konto.KwotaWinienWalutaSpecified = (Math.Abs(wWin) > 0);
                            konto.KwotaWinienWaluta = wWin;

                            decimal wMa = (Math.Abs(konto.KwotaMa) > 0) ? wPoz.ColN(21) : 0;
                            konto.KodWalutyMaSpecified = (Math.Abs(wMa) > 0);
                            if (konto.KodWalutyMaSpecified)
                                konto.KodWalutyMa = (Schemat_JPKKR_1.currCode_Type)Enum.Parse(typeof(Schemat_JPKKR_1.currCode_Type), waluta);
                            konto.KwotaMaWalutaSpecified = (Math.Abs(wMa) > 0);
                            konto.KwotaMaWaluta = wMa;

                        }
                        else
                        {
                            // With no currency, all four optional currency elements are marked
                            // absent.
                            konto.KodWalutyWinienSpecified = false;
                            konto.KwotaWinienWalutaSpecified = false;
                            konto.KodWalutyMaSpecified = false;
                            konto.KwotaMaWalutaSpecified = false;
                        }




                        listaKonto.Add(konto);

                    }
                    else
                    {
                        // Column 2 is the account code split on '-'. It needs at least one '-',
                        // because stKonto[1] is read below; a code without one throws
                        // IndexOutOfRangeException and the whole document fails.
                        string[] stKonto = wPoz.ColS(2).Split(new char[] { '-' });
                        JPKZOiS zois = new JPKZOiS();

                        zois.KodKonta = wPoz.ColS(2);
                        // The description joins columns 4, 5 and 6, each trimmed and stripped of
                        // '-', with single spaces. Example: " Kasa-", "PLN" and an empty column
                        // give "Kasa PLN " with a trailing space.
                        zois.OpisKonta = wPoz.ColS(4, true).Trim().Replace("-","") + " " + wPoz.ColS(5, true).Trim().Replace("-", "") + " " + wPoz.ColS(6, true).Trim().Replace("-", "");
                        // Only column 3 = "B" gives "Bilansowe"; every other value, including a
                        // missing one, gives "Pozabilansowe".
                        zois.TypKonta = wPoz.ColS(3) == "B" ? "Bilansowe" : "Pozabilansowe";
                        // The group code is the first character of the first segment, the category
                        // is the whole first segment and the subcategory is the second segment.
                        // For example, "201-05-3" gives 2, 201 and 05, and the third segment is
                        // not used.
                        zois.KodZespolu = stKonto[0][0].ToString();
                        zois.OpisZespolu = wPoz.ColS(4);
                        zois.KodKategorii = stKonto[0];
                        zois.OpisKategorii = wPoz.ColS(4);
                        zois.KodPodkategorii = stKonto[1];
                        zois.OpisPodkategorii = wPoz.ColS(5);
                        zois.BilansOtwarciaWinien = wPoz.ColN(7);
                        zois.BilansOtwarciaMa = wPoz.ColN(8);
                        zois.ObrotyWinien = wPoz.ColN(9);
                        zois.ObrotyMa = wPoz.ColN(10);
                        zois.ObrotyWinienNarast = wPoz.ColN(11);
                        zois.ObrotyMaNarast = wPoz.ColN(12);

                        // The closing balance comes from cumulative turnovers only and lands on
                        // the larger side: debit 1500 and credit 1000 give SaldoWinien 500 and
                        // SaldoMa 0. Equal turnovers give zero on both sides. Opening balances
                        // from columns 7 and 8 do not enter this calculation.
                        decimal wn = (zois.ObrotyWinienNarast - zois.ObrotyMaNarast);
                        decimal ma = (zois.ObrotyMaNarast - zois.ObrotyWinienNarast);

                        zois.SaldoWinien = wn > 0 ? wn : 0;
                        zois.SaldoMa = ma > 0 ? ma : 0;

                        listaZoiS.Add(zois);

                    }


                }

                // The three lists are handed over only after all lines are read, in the order
                // journal, postings, balances.
                jpkKR.DopiszDziennikIDajCtrl(listaDziennik);
                jpkKR.DopiszKontoZapisIDajCtrl(listaKonto);
                jpkKR.DopiszZOiS(listaZoiS);

                // The stem uses the header period dates in the current culture's short date
                // format.
                symbol_Nazwa = string.Format("Okres_{0}-{1}", wPoz1.ColD(1).ToShortDateString(), wPoz1.ColD(2).ToShortDateString());



                dok = jpkKR.TworzXML();



            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Wystąpił błąd tworzenia XML");
            }


            return dok;
        }

        /// <summary>
        /// Builds the entry number as year/month/entry, with the month left-padded with '0' to two
        /// characters. Entry "17" in month "3" of year Y gives "Y/03/17". A null month throws
        /// NullReferenceException, which reaches the KR builder's catch.
        /// </summary>
        private string DajNrZapisuDziennika(string lpdz, string rok, string miesiac)
        {
            return rok + "/" + miesiac.PadLeft(2, '0') + "/" + lpdz;
        }

        /// <summary>
        /// Builds a JPK_FA_1 from the header at index 1, passing dates from columns 1 and 2 and
        /// text from columns 5–17.
        /// </summary>
        public XmlDocument Tworz_JPK_FA_1(List<string> linie)
        {

            XmlDocument dok = null;

            try
            {

                string[] rekord1 = linie[1].Split(new char[] { ';' });
                WierszPozycji wPoz1 = new WierszPozycji(rekord1);
                JPK_FA_1 jpkFA = new JPK_FA_1(wPoz1.ColD(1),
                                                 wPoz1.ColD(2),
                                                 wPoz1.ColS(5),
                                                 wPoz1.ColS(6),
                                                 wPoz1.ColS(7),
                                                 wPoz1.ColS(8),
                                                 wPoz1.ColS(9),
                                                 wPoz1.ColS(10),
                                                 wPoz1.ColS(11),
                                                 wPoz1.ColS(12),
                                                 wPoz1.ColS(13),
                                                 wPoz1.ColS(14),
                                                 wPoz1.ColS(15),
                                                 wPoz1.ColS(16),
                                                 wPoz1.ColS(17));


                List<JPKFaktura> listaFaktur = new List<JPKFaktura>();


                // Each data line is split into a WierszPozycji with NUL characters replaced, as in
                // the other builders.
                for (int i = 2; i < linie.Count; i++)
                {

                    WierszPozycji wPoz = new WierszPozycji(linie[i].Replace('\0', ' ').Split(new char[] { ';' }));

                }

            }
            catch
            {
            }


            return dok;
        }



    }
}
