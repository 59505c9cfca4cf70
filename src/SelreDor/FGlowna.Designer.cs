namespace SelreDor
{
    partial class FGlowna
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FGlowna));
            this.panel1 = new System.Windows.Forms.Panel();
            this.pbar = new System.Windows.Forms.ProgressBar();
            this.btnAktualizacja = new System.Windows.Forms.Button();
            this.btnKoniec = new System.Windows.Forms.Button();
            this.btnZapisz = new System.Windows.Forms.Button();
            this.btnWczytajVat = new System.Windows.Forms.Button();
            this.txtBView = new System.Windows.Forms.TextBox();
            this.labsp = new System.Windows.Forms.Label();
            this.txtBSumaSP = new System.Windows.Forms.TextBox();
            this.txtBSumaZ = new System.Windows.Forms.TextBox();
            this.labza = new System.Windows.Forms.Label();
            this.ofileDialog = new System.Windows.Forms.OpenFileDialog();
            this.label1 = new System.Windows.Forms.Label();
            this.txtAdresEMail = new System.Windows.Forms.TextBox();
            this.chkZaokraglijVAT7 = new System.Windows.Forms.CheckBox();
            this.lnkV7K = new System.Windows.Forms.LinkLabel();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Control;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.pbar);
            this.panel1.Controls.Add(this.btnAktualizacja);
            this.panel1.Controls.Add(this.btnKoniec);
            this.panel1.Controls.Add(this.btnZapisz);
            this.panel1.Controls.Add(this.btnWczytajVat);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 376);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(721, 79);
            this.panel1.TabIndex = 2;
            // 
            // pbar
            // 
            this.pbar.Location = new System.Drawing.Point(11, 51);
            this.pbar.Name = "pbar";
            this.pbar.Size = new System.Drawing.Size(244, 23);
            this.pbar.TabIndex = 5;
            this.pbar.Visible = false;
            // 
            // btnAktualizacja
            // 
            this.btnAktualizacja.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAktualizacja.Image = global::SelreDor.Properties.Resources.update_icon2;
            this.btnAktualizacja.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAktualizacja.Location = new System.Drawing.Point(6, 5);
            this.btnAktualizacja.Name = "btnAktualizacja";
            this.btnAktualizacja.Size = new System.Drawing.Size(136, 44);
            this.btnAktualizacja.TabIndex = 4;
            this.btnAktualizacja.Text = "&Aktualizacja";
            this.btnAktualizacja.UseVisualStyleBackColor = true;
            this.btnAktualizacja.Visible = false;
            this.btnAktualizacja.Click += new System.EventHandler(this.btnAktualizacja_Click);
            // 
            // btnKoniec
            // 
            this.btnKoniec.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnKoniec.Image = global::SelreDor.Properties.Resources.Koniec1;
            this.btnKoniec.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnKoniec.Location = new System.Drawing.Point(564, 6);
            this.btnKoniec.Name = "btnKoniec";
            this.btnKoniec.Size = new System.Drawing.Size(133, 44);
            this.btnKoniec.TabIndex = 2;
            this.btnKoniec.Text = "Zam&knij";
            this.btnKoniec.UseVisualStyleBackColor = true;
            this.btnKoniec.Click += new System.EventHandler(this.btnKoniec_Click);
            // 
            // btnZapisz
            // 
            this.btnZapisz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnZapisz.Enabled = false;
            this.btnZapisz.Image = global::SelreDor.Properties.Resources.icono_xml3232;
            this.btnZapisz.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnZapisz.Location = new System.Drawing.Point(414, 5);
            this.btnZapisz.Name = "btnZapisz";
            this.btnZapisz.Size = new System.Drawing.Size(133, 44);
            this.btnZapisz.TabIndex = 1;
            this.btnZapisz.Text = "&Zapisz XML";
            this.btnZapisz.UseVisualStyleBackColor = true;
            this.btnZapisz.Click += new System.EventHandler(this.btnZapisz_Click);
            // 
            // btnWczytajVat
            // 
            this.btnWczytajVat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnWczytajVat.Image = global::SelreDor.Properties.Resources.Wczytaj;
            this.btnWczytajVat.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnWczytajVat.Location = new System.Drawing.Point(274, 5);
            this.btnWczytajVat.Name = "btnWczytajVat";
            this.btnWczytajVat.Size = new System.Drawing.Size(132, 44);
            this.btnWczytajVat.TabIndex = 0;
            this.btnWczytajVat.Text = "&Wczytaj plik";
            this.btnWczytajVat.UseVisualStyleBackColor = true;
            this.btnWczytajVat.Click += new System.EventHandler(this.btnWczytaj_Click);
            // 
            // txtBView
            // 
            this.txtBView.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtBView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBView.Location = new System.Drawing.Point(0, 12);
            this.txtBView.Multiline = true;
            this.txtBView.Name = "txtBView";
            this.txtBView.ReadOnly = true;
            this.txtBView.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtBView.Size = new System.Drawing.Size(721, 253);
            this.txtBView.TabIndex = 3;
            this.txtBView.Visible = false;
            // 
            // labsp
            // 
            this.labsp.AutoSize = true;
            this.labsp.Location = new System.Drawing.Point(42, 268);
            this.labsp.Name = "labsp";
            this.labsp.Size = new System.Drawing.Size(89, 13);
            this.labsp.TabIndex = 4;
            this.labsp.Text = "Podatek należny ";
            this.labsp.Visible = false;
            // 
            // txtBSumaSP
            // 
            this.txtBSumaSP.Location = new System.Drawing.Point(143, 264);
            this.txtBSumaSP.Name = "txtBSumaSP";
            this.txtBSumaSP.ReadOnly = true;
            this.txtBSumaSP.Size = new System.Drawing.Size(100, 20);
            this.txtBSumaSP.TabIndex = 5;
            this.txtBSumaSP.Visible = false;
            // 
            // txtBSumaZ
            // 
            this.txtBSumaZ.Location = new System.Drawing.Point(415, 265);
            this.txtBSumaZ.Name = "txtBSumaZ";
            this.txtBSumaZ.ReadOnly = true;
            this.txtBSumaZ.Size = new System.Drawing.Size(100, 20);
            this.txtBSumaZ.TabIndex = 7;
            this.txtBSumaZ.Visible = false;
            // 
            // labza
            // 
            this.labza.AutoSize = true;
            this.labza.Location = new System.Drawing.Point(314, 269);
            this.labza.Name = "labza";
            this.labza.Size = new System.Drawing.Size(94, 13);
            this.labza.TabIndex = 6;
            this.labza.Text = "Podatek naliczony";
            this.labza.Visible = false;
            // 
            // ofileDialog
            // 
            this.ofileDialog.FileName = "JPK";
            this.ofileDialog.Title = "Otwórz plik wygenerowany z MAGIC FK";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(272, 305);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(67, 13);
            this.label1.TabIndex = 8;
            this.label1.Text = "Adres e-mail:";
            // 
            // txtAdresEMail
            // 
            this.txtAdresEMail.Location = new System.Drawing.Point(345, 302);
            this.txtAdresEMail.Name = "txtAdresEMail";
            this.txtAdresEMail.Size = new System.Drawing.Size(353, 20);
            this.txtAdresEMail.TabIndex = 9;
            // 
            // chkZaokraglijVAT7
            // 
            this.chkZaokraglijVAT7.AutoSize = true;
            this.chkZaokraglijVAT7.Location = new System.Drawing.Point(12, 307);
            this.chkZaokraglijVAT7.Name = "chkZaokraglijVAT7";
            this.chkZaokraglijVAT7.Size = new System.Drawing.Size(198, 17);
            this.chkZaokraglijVAT7.TabIndex = 10;
            this.chkZaokraglijVAT7.Text = "Zaokrąglać deklaracje VAT-7 w JPK";
            this.chkZaokraglijVAT7.UseVisualStyleBackColor = true;
            this.chkZaokraglijVAT7.CheckedChanged += new System.EventHandler(this.chkZaokraglijVAT7_CheckedChanged);
            // 
            // lnkV7K
            // 
            this.lnkV7K.AutoSize = true;
            this.lnkV7K.LinkArea = new System.Windows.Forms.LinkArea(40, 34);
            this.lnkV7K.Location = new System.Drawing.Point(27, 336);
            this.lnkV7K.Name = "lnkV7K";
            this.lnkV7K.Size = new System.Drawing.Size(368, 17);
            this.lnkV7K.TabIndex = 11;
            this.lnkV7K.TabStop = true;
            this.lnkV7K.Text = "Twórz JPK kwartalny dla wybranych firm (kliknij tutaj aby wyświetlić listę)";
            this.lnkV7K.UseCompatibleTextRendering = true;
            this.lnkV7K.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkV7K_LinkClicked);
            // 
            // FGlowna
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(721, 455);
            this.Controls.Add(this.lnkV7K);
            this.Controls.Add(this.chkZaokraglijVAT7);
            this.Controls.Add(this.txtAdresEMail);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtBSumaZ);
            this.Controls.Add(this.labza);
            this.Controls.Add(this.txtBSumaSP);
            this.Controls.Add(this.labsp);
            this.Controls.Add(this.txtBView);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FGlowna";
            this.Text = "Jednolity Plik Kontrolny - generowanie z INFRA Magic ( z obsługą JPK_V7M i JPK_V7K" +
    ")";
            this.Load += new System.EventHandler(this.FGlowna_Load);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnWczytajVat;
        private System.Windows.Forms.Button btnZapisz;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnKoniec;
        private System.Windows.Forms.TextBox txtBView;
        private System.Windows.Forms.Label labsp;
        private System.Windows.Forms.TextBox txtBSumaSP;
        private System.Windows.Forms.TextBox txtBSumaZ;
        private System.Windows.Forms.Label labza;
        private System.Windows.Forms.OpenFileDialog ofileDialog;
        private System.Windows.Forms.Button btnAktualizacja;
        private System.Windows.Forms.ProgressBar pbar;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtAdresEMail;
        private System.Windows.Forms.CheckBox chkZaokraglijVAT7;
        private System.Windows.Forms.LinkLabel lnkV7K;
    }
}
