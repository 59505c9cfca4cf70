/*
 * Loads either a semicolon-separated text export (through PobranieTXT_ZapisXML.WczytajDaneMagic)
 * or an XML invoice file, decides which JPK document to build, and saves the resulting XML to a
 * working folder. The constructor reads three app settings: the rounding flag, the NIP numbers
 * that get the quarterly form, and the working folder. Wczytaj stores the input in lstlinieTXT or
 * plikXMLIn and sets jakiDokument, and ZapiszXML later reads all three, so a load has to come
 * before a save. In the window, saving runs on a BackgroundWorker with the button panel disabled,
 * and the completion handler shows the XML and the VAT totals. CzytajZapiszBezOkna performs load
 * and save with no window and deletes the input file once a document was written.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using System.Configuration;

namespace SelreDor
{
    public partial class FGlowna : Form
    {
        /// <summary>
        /// Only the value "false" (any letter case) turns rounding off; a missing, empty or
        /// different value keeps the default true.
        /// </summary>
        public const string AppSettingKluczZaokraglacDeklaracje = "zaokraglacDeklaracje";

        /// <summary>
        /// The value holds NIP numbers separated by '|'. An entry "*" makes every post-cutoff VAT-7
        /// file quarterly.
        /// </summary>
        public const string AppSettingKluczNumeryNIPKwartalneJPK = "numeryNIPKwartalneJPK";
        /// <summary>
        /// When set, this folder is both the open dialog's starting directory and the output folder
        /// for ZapiszXML.
        /// </summary>
        public const string AppSettingKluczFolderRoboczy = "PATH";
        /// <summary>
        /// Holds the lines of a loaded text file. It is null after an XML file is loaded, and
        /// ZapiszXML uses that to tell the two kinds of input apart.
        /// </summary>
        List<string> lstlinieTXT;
        /// <summary>
        /// Command-line arguments; the first one, if present, is the file to load at start or in
        /// windowless mode.
        /// </summary>
        string[] parametryWywolania;
        string plikXMLIn = string.Empty;
        /// <summary>
        /// Code chosen by Wczytaj that selects the branch in ZapiszXML; the completion handler
        /// shows the totals only when it starts with "V".
        /// </summary>
        string jakiDokument = "V17";
        /// <summary>
        /// Null means output goes to Application.StartupPath.
        /// </summary>
        string folder = null;
        bool zaokraglacDeklaracje = true;
        /// <summary>
        /// Set while the constructor assigns the checkbox, so chkZaokraglijVAT7_CheckedChanged
        /// returns at once instead of showing its message.
        /// </summary>
        bool blokadaChkZaokraglijVAT7Checked = false;
        /// <summary>
        /// VAT totals formatted by ZapiszXML with two decimals ("F2") and shown after a save; they
        /// keep the values of the last VAT save.
        /// </summary>
        string sumaSP, sumaZA;
        public FGlowna(string[] parametry)
        {
            InitializeComponent();
            this.parametryWywolania = parametry;
            FileInfo fi = new FileInfo(Application.ExecutablePath);
            // Appends the product version and the last-write date of the executable to the window
            // title.
            this.Text = this.Text + string.Format(" v. {0} z dnia {1}", Application.ProductVersion, fi.LastWriteTime.ToShortDateString());
            // Each setting is read in its own try block, so a failure on one leaves the defaults
            // for the others in place.
            try
            {
                string kluczZaokraglijDeklaracje = ConfigurationManager.AppSettings[AppSettingKluczZaokraglacDeklaracje];
                if (!string.IsNullOrEmpty(kluczZaokraglijDeklaracje))
                {
                    if (kluczZaokraglijDeklaracje.ToLower() == "false")
                    {
                        zaokraglacDeklaracje = false;
                    }
                }
            }
            catch { }
            try
            {
                string kluczNumeryNIPKwartalneJPK = ConfigurationManager.AppSettings[AppSettingKluczNumeryNIPKwartalneJPK];
                if (!string.IsNullOrEmpty(kluczNumeryNIPKwartalneJPK))
                {
                    // "111|222" gives two entries. Entries are not trimmed and empty pieces are
                    // kept, so a NIP must match the header field exactly.
                    string[] numery = kluczNumeryNIPKwartalneJPK.Split('|');
                    this.numeryNIPKwartalne.AddRange(numery);
                }

            }
            catch { }
            try
            {
                string kluczFolderRoboczy = ConfigurationManager.AppSettings[AppSettingKluczFolderRoboczy];
                if (!string.IsNullOrEmpty(kluczFolderRoboczy))
                {
                    this.folder = kluczFolderRoboczy;
                }
            }
            catch { }
            // The flag must be raised before Checked is set. Setting true fires CheckedChanged,
            // and without the flag the startup would show the app.config message and re-set the
            // field.
            this.blokadaChkZaokraglijVAT7Checked = true;
            this.chkZaokraglijVAT7.Checked = zaokraglacDeklaracje;
            this.blokadaChkZaokraglijVAT7Checked = false;
            // With "*" the link text changes, so the clickable area is recomputed to cover the
            // text inside the parentheses.
            if (numeryNIPKwartalne.Contains("*"))
            {
                this.lnkV7K.Text = "Zawsze tworzy JPK kwartalny (kliknij tutaj aby wyświelić listę)";
                // start is the index just after '('. The length stops one character before the
                // end, which leaves out the closing ')'.
                int start = lnkV7K.Text.IndexOf('(') + 1 ;
                lnkV7K.LinkArea = new LinkArea(start, lnkV7K.Text.Length - start - 1);
            }

        }

        /// <summary>
        /// Field initializers run before the constructor body, so the list exists when the
        /// constructor fills it.
        /// </summary>
        readonly List<string> numeryNIPKwartalne = new List<string>();

        private void FGlowna_Load(object sender, EventArgs e)
        {
            // A file passed on the command line is loaded as soon as the form appears.
            if (this.parametryWywolania.Length > 0)
                this.Wczytaj(this.parametryWywolania[0]);
        }

        private void btnWczytaj_Click(object sender, EventArgs e)
        {
            string plikWejsciowyTXT = "";
            // The dialog starts in the configured folder; with no setting it uses the dialog's
            // default.
            if (this.folder != null)
                ofileDialog.InitialDirectory = this.folder;
            DialogResult result = ofileDialog.ShowDialog(this);
            if (result == DialogResult.OK)
            {
                plikWejsciowyTXT = ofileDialog.FileName;
                // The folder follows the chosen file only when a folder was already configured.
                // Otherwise it stays null and output still goes to the startup path.
                if (this.folder != null)
                    this.folder = new FileInfo(plikWejsciowyTXT).DirectoryName;
                this.Wczytaj(plikWejsciowyTXT);
            }

        }
        /// <summary>
        /// Windowless path: load the first argument, save, and on success delete the input. An
        /// empty argument array throws at the index and ends in the message box below.
        /// </summary>
        internal void CzytajZapiszBezOkna()
        {
            try
            {
                string plik = this.parametryWywolania[0];
                this.Wczytaj(plik, true);
                // With bezOkna, ZapiszXML returns the output folder when a document was built and
                // "" otherwise. Only a non-empty result leads to deleting the input, and a failed
                // delete is ignored.
                string zapisano = this.ZapiszXML(null, true);
                if (zapisano != "" && this.parametryWywolania.Length > 0 && File.Exists(plik))
                {
                    try
                    {
                        File.Delete(plik);
                    }
                    catch { }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\n" + ex.StackTrace, "Wystąpił błąd, danie nie zostały zapisane poprawnie");

            }
        }

        private void Wczytaj(string plikWE, bool bezokna = false)
        {
            bool fileXML = false;
            // A missing file shows a message and requests application exit; the return stops any
            // further work in this call.
            if (!File.Exists(plikWE))
            {
                MessageBox.Show("Brak pliku " + plikWE);
                Application.Exit();
                return;
            }
            try
            {
                FileInfo fi = new FileInfo(plikWE);
                this.txtBView.Clear();
                this.txtBView.Visible = false;
                // ToUpper makes the extension check case-insensitive, so ".xml" and ".XML" both
                // count as XML input.
                if (fi.Extension.ToUpper() == ".XML")
                {
                    fileXML = true;
                    plikXMLIn = plikWE;
                    lstlinieTXT = null;
                }
                else
                {
                    lstlinieTXT = PobranieTXT_ZapisXML.WczytajDaneMagic(plikWE);

                    // With fewer than two lines the method returns without changing jakiDokument
                    // or the view.
                    if (lstlinieTXT.Count < 2) return;
                }
                string headerString = string.Empty;
                string[] header = null;
                if (!fileXML)
                {
                    headerString = lstlinieTXT[0].Trim();
                    header = lstlinieTXT[1].Split(';');
                }
                else
                {
                    header = null;
                    // The XML form version comes from the file name, checked for FAKTURA_3, then
                    // 2, then 1. Any other name gives "" and reaches the error branch of the
                    // second switch.
                    headerString = fi.Name.ToUpper().Contains("FAKTURA_3") ? "JPK_FA(3)_v1-0" : fi.Name.ToUpper().Contains("FAKTURA_2") ? "JPK_FA(2)_v1-0" : fi.Name.ToUpper().Contains("FAKTURA_1") ? "JPK_FA(1)_v1-0" : "";
                }
                string typDokumentu = string.Empty;
                bool typDatyVAT18 = false;
                bool fullVat7Kw = false;
                // "*" in the NIP list forces quarterly output before the header is examined.
                if (numeryNIPKwartalne.Contains("*"))
                {
                    fullVat7Kw = true;
                }
                switch (headerString)
                {
                    case "FK":
                        // Field 15 is the form symbol. A shorter header throws here and is caught
                        // by the outer handler.
                        typDokumentu = header[15];
                        try
                        {
                            int rok = int.Parse(header[0]);
                            int miesiac = int.Parse(header[1]);
                            // Fields 0 and 1 are year and month. For example, "2020;10" gives
                            // October 2020, which is on or after the cutoff, so the V7 forms
                            // apply, while "2020;9" keeps the JPK_VAT(3) forms.
                            if (new DateTime(rok, miesiac, 1) >= new DateTime(2020, 10, 1))
                            {
                                typDatyVAT18 = true;
                            }
                            // Field 4 is matched against the configured NIP list. A parse failure
                            // skips this check and leaves both flags as they were.
                            string numerNIP = header[4];
                            if (numeryNIPKwartalne.Contains(numerNIP))
                            {
                                fullVat7Kw = true;
                            }
                        }
                        catch { }
                        break;
                    case "EMAT":
                        // For EMAT typDatyVAT18 stays false, so every VAT-7 symbol maps to a JPK_3
                        // code.
                        typDokumentu = header[15];
                        break;
                    default:
                        typDokumentu = headerString;
                        break;
                }
                // Example: symbol "VAT-7(19)" from an FK header dated 2021;1 whose NIP is in the
                // list gives "V19_JPK_V7K_1". With the same header and the NIP not listed it gives
                // "V19_JPK_V7M_1".
                switch (typDokumentu)
                {
                    case "JPK_MAG(1)":
                        jakiDokument = "M1";
                        break;
                    case "VAT-7(17)":
                        jakiDokument = "V17_JPK_3";
                        break;
                    case "VAT-7(18)":
                        if (!typDatyVAT18)
                        {
                            jakiDokument = "V18_JPK_3";
                        }
                        else
                        {
                            if (!fullVat7Kw)
                            {
                                jakiDokument = "V18_JPK_V7M_1";
                            }
                            else
                            {
                                jakiDokument = "V18_JPK_V7K_1";
                            }
                        }
                        break;
                    case "VAT-7(19)":
                        if (!typDatyVAT18)
                        {
                            jakiDokument = "V19_JPK_3";
                        }
                        else
                        {
                            if (!fullVat7Kw)
                            {
                                jakiDokument = "V19_JPK_V7M_1";
                            }
                            else
                            {
                                jakiDokument = "V19_JPK_V7K_1";
                            }
                        }
                        break;
                    case "VAT-7(20)":
                        if (!typDatyVAT18)
                        {
                            jakiDokument = "V20_JPK_3";
                        }
                        else
                        {
                            if (!fullVat7Kw)
                            {
                                jakiDokument = "V20_JPK_V7M_1";
                            }
                            else
                            {
                                jakiDokument = "V20_JPK_V7K_1";
                            }
                        }
                        break;
                    case "FK_JPK_KR(1)_v1-0":
                        jakiDokument = "KR_1";
                        break;
                    case "JPK_FA(1)_v1-0":
                        jakiDokument = "FA_1";
                        break;
                    case "JPK_FA(2)_v1-0":
                        jakiDokument = "FA_2";
                        break;
                    case "JPK_FA(3)_v1-0":
                        jakiDokument = "FA_3";
                        break;
                    default:
                        // An unknown symbol shows a message and requests exit, and the return
                        // skips the view update below.
                        MessageBox.Show("Proszę zaktualizować program INFRA - niezdefiniowany symbol formularza : " + typDokumentu, "Wystąpił błąd");
                        Application.Exit();
                        return;
                }
            }
            catch (Exception ex)
            {
                // After a caught exception, execution continues to the view update with whatever
                // was loaded so far.
                MessageBox.Show(ex.Message);

            }
            // The view and the save button are updated only in window mode.
            if (!bezokna)
            {
                if (lstlinieTXT != null)
                {
                    this.btnZapisz.Enabled = true;
                    // Each loaded line is appended with a newline so the user can check the input
                    // before saving.
                    lstlinieTXT.ForEach(txt => this.txtBView.AppendText(string.Format("{0}\n", txt)));
                    this.txtBView.Visible = true;
                }
                else if (fileXML)
                {
                    this.btnZapisz.Enabled = true;
                    this.txtBView.AppendText(string.Format("{0}\n", "Plik XML " + plikWE));
                    this.txtBView.Visible = true;
                }
            }
        }

        private void btnZapisz_Click(object sender, EventArgs e)
        {
            // Saving runs on a worker thread. The panel is disabled so the user cannot start
            // another load or save while it is busy.
            BackgroundWorker bw = new BackgroundWorker();
            bw.DoWork += Bw_DoWork;
            bw.RunWorkerCompleted += Bw_RunWorkerCompleted;

            this.pbar.Visible = true;
            this.pbar.Style = ProgressBarStyle.Marquee;
            this.pbar.MarqueeAnimationSpeed = 100;
            this.panel1.Enabled = false;
            // The e-mail text is read here on the UI thread and handed over as the worker
            // argument.
            bw.RunWorkerAsync(this.txtAdresEMail.Text);
           
        }

        private void Bw_DoWork(object sender, DoWorkEventArgs e)
        {
            string email = e.Argument as string;
            if (string.IsNullOrEmpty(email))
            {
                // An empty address is passed on as null.
                email = null;
            }
            // The returned string becomes e.Result. An exception from ZapiszXML reaches the
            // completion handler as e.Error.
            e.Result = this.ZapiszXML(email);
        }

        /// <summary>
        /// The worker is created on the UI thread, so this handler runs there and can touch the
        /// controls.
        /// </summary>
        private void Bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.txtBView.Clear();
            this.txtBView.Text = "Proszę czekać, wczytuję dokument";
            this.txtBView.Refresh();
            this.txtBView.Clear();
            // Shows either the error message or the indented XML; an empty string means no
            // document was produced.
            this.txtBView.Text = e.Error != null ? "Wystąpił błąd, dane nie zostały zapisane: " + e.Error.Message : e.Result.ToString();
            // Moves the caret to the start so the view shows the beginning of the text.
            this.txtBView.Select(0, 0);
            this.pbar.MarqueeAnimationSpeed = 0;
            this.pbar.Style = ProgressBarStyle.Blocks;
            this.pbar.Value = 0;
            this.pbar.Visible = false;
            this.panel1.Enabled = true;
            // The totals are shown only for VAT codes. They are the fields set by the last VAT
            // save.
            if (jakiDokument.StartsWith("V"))
            {
                txtBSumaSP.Text = sumaSP;
                txtBSumaZ.Text = sumaZA;
                txtBSumaSP.Visible = true;
                txtBSumaZ.Visible = true;
                labsp.Visible = true;
                labza.Visible = true;
            }
        }
        /// <summary>
        /// Picks the builder by jakiDokument, saves its XML in folderDocelowy under a name built
        /// from the form and Symbol_Nazwa, and returns either the path (bezOkna) or the indented
        /// XML text for display.
        /// </summary>
        private string ZapiszXML(string eMail, bool bezOkna = false)
        {
            // The configured folder is used when present, otherwise the executable's folder.
            DirectoryInfo folderDocelowy = new DirectoryInfo(this.folder != null ? this.folder : Application.StartupPath);
            XmlDocument xmlDokDoZapisu = null;
            if (lstlinieTXT != null)
            {

                PobranieTXT_ZapisXML pXML = new PobranieTXT_ZapisXML();
                Dictionary<string, XmlDocument> xmlDict;
                switch (this.jakiDokument)
                {
                    case "V17_JPK_2":
                        xmlDokDoZapisu = pXML.Tworz_JPK_VAT_2(this.lstlinieTXT);
                        xmlDokDoZapisu.Save(Path.Combine(folderDocelowy.FullName, string.Format("JPK_VAT(2)_{0}.XML", pXML.Symbol_Nazwa)));
                        // The two totals are read from the builder after the document is created
                        // and formatted to two decimals.
                        this.sumaSP = pXML.SumaVATSP.ToString("F2");
                        this.sumaZA = pXML.SumaVATZA.ToString("F2");
                        break;
                    case "V17_JPK_3":
                        xmlDokDoZapisu = pXML.Tworz_JPK_VAT_3(this.lstlinieTXT);
                        xmlDokDoZapisu.Save(Path.Combine(folderDocelowy.FullName, string.Format("JPK_VAT(3)_{0}.XML", pXML.Symbol_Nazwa)));
                        this.sumaSP = pXML.SumaVATSP.ToString("F2");
                        this.sumaZA = pXML.SumaVATZA.ToString("F2");
                        break;
                    case "V18_JPK_3":
                    case "V19_JPK_3":
                    case "V20_JPK_3":
                        xmlDokDoZapisu = pXML.Tworz_JPK_VAT_3(this.lstlinieTXT);
                        xmlDokDoZapisu.Save(Path.Combine(folderDocelowy.FullName, string.Format("JPK_VAT(3)_{0}.XML", pXML.Symbol_Nazwa)));
                        this.sumaSP = pXML.SumaVATSP.ToString("F2");
                        this.sumaZA = pXML.SumaVATZA.ToString("F2");
                        break;
                    case "V18_JPK_V7M_1":
                    case "V19_JPK_V7M_1":
                    case "V20_JPK_V7M_1":

                        xmlDokDoZapisu = pXML.Tworz_JPK_V7M_1(this.lstlinieTXT, eMail, this.zaokraglacDeklaracje);
                        xmlDokDoZapisu.Save(Path.Combine(folderDocelowy.FullName, string.Format("JPK_V7M(1)_{0}.XML", pXML.Symbol_Nazwa)));
                        this.sumaSP = pXML.SumaVATSP.ToString("F2");
                        this.sumaZA = pXML.SumaVATZA.ToString("F2");
                        break;
                    case "V18_JPK_V7K_1":
                    case "V19_JPK_V7K_1":
                    case "V20_JPK_V7K_1":
                        xmlDokDoZapisu = pXML.Tworz_JPK_V7K_1(this.lstlinieTXT, eMail, this.zaokraglacDeklaracje);
                        xmlDokDoZapisu.Save(Path.Combine(folderDocelowy.FullName, string.Format("JPK_V7K(1)_{0}.XML", pXML.Symbol_Nazwa)));
                        this.sumaSP = pXML.SumaVATSP.ToString("F2");
                        this.sumaZA = pXML.SumaVATZA.ToString("F2");
                        break;
                    case "M1":
                        // JPK_MAG yields one document per dictionary key, each saved under its
                        // key. The last one stays in xmlDokDoZapisu and is the one returned. This
                        // branch and KR_1 leave the totals unchanged.
                        xmlDict = pXML.Tworz_JPK_MAG_1(this.lstlinieTXT);
                        foreach (var kvp in xmlDict)
                        {
                            xmlDokDoZapisu = kvp.Value;
                            xmlDokDoZapisu.Save(Path.Combine(folderDocelowy.FullName, string.Format("JPK_MAG(1)_{0}.XML", kvp.Key)));
                        }
                        break;
                    case "KR_1":
                        xmlDokDoZapisu = pXML.Tworz_JPK_KR_1(this.lstlinieTXT);
                        xmlDokDoZapisu.Save(Path.Combine(folderDocelowy.FullName, string.Format("JPK_KR(1)_{0}.XML", pXML.Symbol_Nazwa)));
                        break;
                }
            }
            else if (!String.IsNullOrEmpty(plikXMLIn))
            {
                // Here the upper-cased name must end with FAKTURA_n.XML. A null result from the
                // reader skips the save.
                if (plikXMLIn.ToUpper().EndsWith("FAKTURA_1.XML"))
                {
                    xmlDokDoZapisu = PobranieXML.ClassPobranieXML.WczytajZapiszXMLFaktura_1(plikXMLIn);
                    if (xmlDokDoZapisu != null)
                        xmlDokDoZapisu.Save(Path.Combine(folderDocelowy.FullName, string.Format("JPK_FA(1)_{0}.XML", PobranieXML.ClassPobranieXML.symbol_nazwa)));
                }
                if (plikXMLIn.ToUpper().EndsWith("FAKTURA_2.XML"))
                {
                    xmlDokDoZapisu = PobranieXML.ClassPobranieXML.WczytajZapiszXMLFaktura_2(plikXMLIn);
                    if (xmlDokDoZapisu != null)
                        xmlDokDoZapisu.Save(Path.Combine(folderDocelowy.FullName, string.Format("JPK_FA(2)_{0}.XML", PobranieXML.ClassPobranieXML.symbol_nazwa)));
                }
                if (plikXMLIn.ToUpper().EndsWith("FAKTURA_3.XML"))
                {
                    xmlDokDoZapisu = PobranieXML.ClassPobranieXML.WczytajZapiszXMLFaktura_3(plikXMLIn);
                    if (xmlDokDoZapisu != null)
                        xmlDokDoZapisu.Save(Path.Combine(folderDocelowy.FullName, string.Format("JPK_FA(3)_{0}.XML", PobranieXML.ClassPobranieXML.symbol_nazwa)));
                }
            }
            // Windowless callers need only success or failure, so they get the folder path or "".
            if (bezOkna) return xmlDokDoZapisu != null ? folderDocelowy.FullName : "";
            if (xmlDokDoZapisu != null)
            {
                using (var sw = new StringWriter())
                {
                    using (var xw = new XmlTextWriter(sw))
                    {
                        // Indents with four spaces so the XML is readable in the text box.
                        xw.Indentation = 4;
                        xw.Formatting = Formatting.Indented;
                        xmlDokDoZapisu.WriteTo(xw);
                        return sw.ToString();
                    }
                }
            }
            // Returns "" when no document was built, for example for an unmatched XML name.
            return "";
        }

        private void btnKoniec_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void textBox1_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Runs the bat.exe helper to check its own version, possibly update it, and then check for
        /// and start an application update.
        /// </summary>
        private void btnAktualizacja_Click(object sender, EventArgs e)
        {
            try
            {
                String folder = Application.StartupPath;
                ProcessStartInfo ps = new ProcessStartInfo();
                ps.FileName = Path.Combine(folder, "bat.exe");
                ps.Arguments = "WERSJA";
                // WaitForExit ensures bat.wer has been written before it is read.
                Process.Start(ps).WaitForExit();
                string fileBatWer = Path.Combine(folder, "bat.wer");
                if (File.Exists(fileBatWer))
                {

                    string[] linie = File.ReadAllLines(fileBatWer);
                    if (linie.Length > 0)
                    {
                        string wersja = linie[0];
                        try
                        {
                            // The dot is replaced with a comma before conversion in the current
                            // culture. "5.4" becomes "5,4", which is 5.4 in a comma-decimal
                            // culture; it is below 5.5, so UPDATE runs and the code waits 7
                            // seconds. A parse failure is ignored.
                            decimal ver = Convert.ToDecimal(wersja.Replace(".", ","));
                            if (ver < 5.5M)
                            {
                                ps.Arguments = "UPDATE";
                                Process.Start(ps);
                                System.Threading.Thread.Sleep(7000);
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                    // The version file is deleted after reading, so the next check starts without
                    // it.
                    File.Delete(fileBatWer);
                }
                ps.Arguments = "UPDATE_INFRA_SPRW_BK SelreDor_UPD";
                Process.Start(ps);
                // Waits 7 seconds after starting the check without awaiting the process, then
                // looks for the marker file.
                System.Threading.Thread.Sleep(7000);
                // This is a relative path, so the marker is looked up in the current directory,
                // not StartupPath. When found, it is removed, the update is started and the form
                // closes.
                if (File.Exists("SelreDor_UPD.upd"))
                {
                    File.Delete("SelreDor_UPD.upd");
                    ps.Arguments = "UPDATE_INFRA_BK SelreDor_UPD";
                    Process.Start(ps);
                    this.Close();
                }
                else MessageBox.Show("Brak aktualizacji");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Wystąpił błąd aktualizacji - sprawdź BAT.exe");
            }

        }

        private void chkZaokraglijVAT7_CheckedChanged(object sender, EventArgs e)
        {
            // Ignored while the constructor sets the initial state.
            if (blokadaChkZaokraglijVAT7Checked) return;
            MessageBox.Show("Możliwe jest zapisanie wartości na stałe przez edycję pliku app.config");
            // The change applies only to this session; the setting in app.config is not written.
            this.zaokraglacDeklaracje = this.chkZaokraglijVAT7.Checked;
        }

        private void lnkV7K_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string nipki;
            // Lists the configured NIP numbers one per line, or a placeholder when none are set.
            if (numeryNIPKwartalne.Count > 0)
            {
                nipki = string.Join(Environment.NewLine, numeryNIPKwartalne.ToArray());
            }
            else
            {
                nipki = "(lista numerów jest pusta)";
            }
            string msgText = "Lista numerów NIP, dla których utworzony zostanie plik kwartalny zamiast miesięcznego" + Environment.NewLine + "*** dodawać lub usuwac numery NIP można przez edycję pliku app.config" + Environment.NewLine + Environment.NewLine + nipki ;
            MessageBox.Show(msgText);
        }
    }
}
