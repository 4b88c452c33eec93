/*
 * Shows a text file in a fixed-width, non-wrapping text box and writes it back on save. The
 * constructor reads the file as code page 1252 and keeps its path in _datei. BOK_Click writes the
 * box text to that same path with CR LF line ends, also in code page 1252, and closes the form. If
 * the file cannot be read, the error is logged and shown, and the save button is disabled, so an
 * unread file is never overwritten with the empty box.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;

namespace PelviRio
{
    /// <summary>
    /// Zeigt eine Daten-Datei zum Bearbeiten; Speichern schreibt sie mit CR LF Zeilenenden zurück.
    /// </summary>
    public class FNortatecEditor : Form
    {
        #region Properties
        /// <summary>
        /// Die bearbeitete Daten-Datei
        /// </summary>
        private string _datei;
        #endregion

        #region Initialize
        private System.ComponentModel.IContainer components;
        private TextBox TbDaten;
        private Button BOK;
        private Button BAbbrechen;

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
            this.TbDaten = new System.Windows.Forms.TextBox();
            this.BOK = new System.Windows.Forms.Button();
            this.BAbbrechen = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // TbDaten
            // 
            this.TbDaten.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TbDaten.Location = new System.Drawing.Point(12, 12);
            this.TbDaten.Multiline = true;
            this.TbDaten.Name = "TbDaten";
            this.TbDaten.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.TbDaten.Size = new System.Drawing.Size(760, 380);
            this.TbDaten.TabIndex = 0;
            this.TbDaten.WordWrap = false;
            // 
            // BOK
            // 
            this.BOK.Location = new System.Drawing.Point(648, 404);
            this.BOK.Name = "BOK";
            this.BOK.Size = new System.Drawing.Size(124, 31);
            this.BOK.TabIndex = 1;
            this.BOK.Text = "Speichern";
            this.BOK.UseVisualStyleBackColor = true;
            this.BOK.Click += new System.EventHandler(this.BOK_Click);
            // 
            // BAbbrechen
            // 
            this.BAbbrechen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BAbbrechen.Location = new System.Drawing.Point(12, 404);
            this.BAbbrechen.Name = "BAbbrechen";
            this.BAbbrechen.Size = new System.Drawing.Size(124, 31);
            this.BAbbrechen.TabIndex = 2;
            this.BAbbrechen.Text = "Abbrechen";
            this.BAbbrechen.UseVisualStyleBackColor = true;
            // 
            // FNortatecEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.CancelButton = this.BAbbrechen;
            this.ClientSize = new System.Drawing.Size(784, 447);
            this.Controls.Add(this.BAbbrechen);
            this.Controls.Add(this.BOK);
            this.Controls.Add(this.TbDaten);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FNortatecEditor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "NORTATEC-Datei bearbeiten";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region Constructor
        public FNortatecEditor(string datei)
        {
            InitializeComponent();
            _datei = datei;
            Text = Path.GetFileName(datei);
            try
            {
                TbDaten.Text = File.ReadAllText(datei, Encoding.GetEncoding(1252));
            }
            catch (Exception ex)
            {
                CGlobal.AddLog("Fehler FNortatecEditor <" + datei + ">: " + ex.Message);
                MessageBox.Show("Datei <" + datei + "> konnte nicht gelesen werden: " + ex.Message);
                BOK.Enabled = false;
            }
        }
        #endregion

        #region Events
        private void BOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Replacing CR LF by LF first and then every LF by CR LF turns "V 1\nA 2\r\n" into
                // "V 1\r\nA 2\r\n" without doubling the CR of lines that already end in CR LF. If
                // the write fails, Close is skipped and the form stays open, so the edited text is
                // not lost.
                File.WriteAllText(_datei, TbDaten.Text.Replace("\r\n", "\n").Replace("\n", "\r\n"), Encoding.GetEncoding(1252));
                Close();
            }
            catch (Exception ex)
            {
                CGlobal.AddLog("Fehler FNortatecEditor <" + _datei + ">: " + ex.Message);
                MessageBox.Show("Datei <" + _datei + "> konnte nicht gespeichert werden: " + ex.Message);
            }
        }
        #endregion
    }
}
