/*
 * Main window that polls scanners and turns incoming orders into files. At start it places the
 * configuration and log file beside the executable and reads the settings. On each tick it
 * collects data from every port in CGlobal.OpnPorts. If processing is on and the incoming order
 * file exists, it converts that file into output files, deletes it, and can open the send form for
 * each new file. The settings dialog opens from a button, or before each conversion when shop
 * choice is on. Afterwards the timer interval is re-applied and the COM port and NOS settings are
 * written back.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace PelviRio
{
    /// <summary>
    /// Hauptfenster: liest die Konfiguration, wählt den Shop und fragt im Timer die Scanner und
    /// die empfangenen Aufträge ab.
    /// </summary>
    public class MainForm : Form
    {
        #region Initialize
        private System.ComponentModel.IContainer components;
        private Label LInfo;
        private Button BDateien;
        private Button BEinstellungen;
        private Button BEnde;
        private Timer timer1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.LInfo = new System.Windows.Forms.Label();
            this.BDateien = new System.Windows.Forms.Button();
            this.BEinstellungen = new System.Windows.Forms.Button();
            this.BEnde = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // LInfo
            // 
            this.LInfo.Location = new System.Drawing.Point(12, 12);
            this.LInfo.Name = "LInfo";
            this.LInfo.Size = new System.Drawing.Size(506, 40);
            this.LInfo.TabIndex = 0;
            // 
            // BDateien
            // 
            this.BDateien.Location = new System.Drawing.Point(12, 60);
            this.BDateien.Name = "BDateien";
            this.BDateien.Size = new System.Drawing.Size(153, 32);
            this.BDateien.TabIndex = 1;
            this.BDateien.Text = "Dateien";
            this.BDateien.UseVisualStyleBackColor = true;
            this.BDateien.Click += new System.EventHandler(this.BDateien_Click);
            // 
            // BEinstellungen
            // 
            this.BEinstellungen.Location = new System.Drawing.Point(188, 60);
            this.BEinstellungen.Name = "BEinstellungen";
            this.BEinstellungen.Size = new System.Drawing.Size(153, 32);
            this.BEinstellungen.TabIndex = 2;
            this.BEinstellungen.Text = "Einstellungen";
            this.BEinstellungen.UseVisualStyleBackColor = true;
            this.BEinstellungen.Click += new System.EventHandler(this.BEinstellungen_Click);
            // 
            // BEnde
            // 
            this.BEnde.Location = new System.Drawing.Point(365, 60);
            this.BEnde.Name = "BEnde";
            this.BEnde.Size = new System.Drawing.Size(153, 32);
            this.BEnde.TabIndex = 3;
            this.BEnde.Text = "Beenden";
            this.BEnde.UseVisualStyleBackColor = true;
            this.BEnde.Click += new System.EventHandler(this.BEnde_Click);
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.ClientSize = new System.Drawing.Size(530, 104);
            this.Controls.Add(this.BEnde);
            this.Controls.Add(this.BEinstellungen);
            this.Controls.Add(this.BDateien);
            this.Controls.Add(this.LInfo);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "NORTATEC-NetO";
            this.ResumeLayout(false);

        }
        #endregion

        #region Constructor
        public MainForm()
        {
            InitializeComponent();

            CGlobal.PROGRAMM_VERZEICHNIS = AppDomain.CurrentDomain.BaseDirectory;
            CGlobal.KONFIG_DATEI_ABSOLUT = Path.Combine(CGlobal.PROGRAMM_VERZEICHNIS, CGlobal.KONFIG_DATEI);
            CGlobal.LOG_DATEI_ABSOLUT = Path.Combine(CGlobal.PROGRAMM_VERZEICHNIS, CGlobal.LOG_DATEI);
            try
            {
                CGlobal.read_settings(CGlobal.KONFIG_DATEI_ABSOLUT);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Konfigurationsdatei: <" + CGlobal.KONFIG_DATEI_ABSOLUT + "> konnte nicht gelesen werden: " + ex.Message);
                // The constructor returns before the timer is started, so nothing is polled when
                // the configuration cannot be read.
                DialogResult = DialogResult.Cancel;
                return;
            }
            LInfo.Text = CGlobal.INFOString;

            // Lädt die Shops und setzt CGlobal.akt_shop nach SHOP_INDEX
            new FEinstellungen().Dispose();
            CGlobal.DelTempHtml();

            timer1.Interval = CGlobal.timer_interval;
            timer1.Start();
        }
        #endregion

        #region Events
        private void timer1_Tick(object sender, EventArgs e)
        {
            // The timer stays stopped for the whole tick, because scanner reads and modal dialogs
            // can outlast the interval, and the message loop of a dialog would otherwise run
            // further ticks inside this one. The finally block restarts it even when a step
            // throws.
            timer1.Stop();
            try
            {
                foreach (int port in CGlobal.OpnPorts)
                {
                    COpticonDll.getData(port);
                }

                string eingang = CGlobal.TEMP_VERZEICHNIS + CGlobal.MDE_DATEN_NAME;
                if (CGlobal.oph_on && File.Exists(eingang))
                {
                    if (CGlobal.shop_auswahl)
                        Einstellungen();

                    if (CGlobal.CreateOutFile(eingang))
                    {
                        // The input file is deleted only when CreateOutFile reports success, so a
                        // failed conversion is tried again on the next tick.
                        File.Delete(eingang);
                        if (CGlobal.auto_send)
                        {
                            foreach (string name in CGlobal.neue_dateien)
                            {
                                FUGS_FILES senden = new FUGS_FILES(Path.Combine(CGlobal.DATEN_VERZEICHNIS, name));
                                // A form that is already disposed after construction is skipped,
                                // because ShowDialog on a disposed form throws.
                                if (!senden.IsDisposed)
                                    senden.ShowDialog();
                            }
                        }
                    }
                }
            }
            finally
            {
                timer1.Start();
            }
        }

        /// <summary>
        /// Shows the settings dialog and then applies what it may have changed. The NOS
        /// configuration is written only if that file already exists; NetO.ini is written in every
        /// case.
        /// </summary>
        private void Einstellungen()
        {
            new FEinstellungen().ShowDialog();

            // Setting Interval on the running timer makes the changed value take effect without a
            // restart.
            timer1.Interval = CGlobal.timer_interval;
            CGlobal.write_comport_to_settings(Path.Combine(CGlobal.PROGRAMM_VERZEICHNIS, "NetO.ini"));
            string nos = CGlobal.NOS_VERZEICHNIS + CGlobal.NOS_KONFIG_DATEI;
            if (File.Exists(nos))
                CGlobal.write_nortatec_to_nos_settings(nos);
        }

        private void BEinstellungen_Click(object sender, EventArgs e)
        {
            Einstellungen();
        }

        private void BDateien_Click(object sender, EventArgs e)
        {
            new FUGS_FILES().ShowDialog();
        }

        private void BEnde_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion
    }
}
