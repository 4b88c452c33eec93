/*
 * A fixed-size dialog shows the file names of the paths passed to its constructor and asks for a
 * new name for the merged NORTATEC file. The constructor builds the controls, stores the list and
 * fills the list box. The text box is preset to the last file's name. Save copies the text into
 * the public neuer_name field and closes with OK. Cancel closes with Cancel.
 */
using System;
using System.Collections;
using System.IO;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PelviRio
{
    public class FNeuerNORTATECName : Form
    {
        #region Properties

        /// <summary>
        /// NORTATEC-Dateien die zusammengeführt werden
        /// </summary>
        private ArrayList _dateien;

        /// <summary>
        /// Der neue Name der Datei
        /// </summary>
     public   string neuer_name = "";



        #endregion

        #region Initialize


     private System.ComponentModel.IContainer components;
     private ListBox listBox1;
     private Label label1;
     private Label label2;
     private TextBox TbNeuerName;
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
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FNeuerNORTATECName));
         this.listBox1 = new System.Windows.Forms.ListBox();
         this.label1 = new System.Windows.Forms.Label();
         this.label2 = new System.Windows.Forms.Label();
         this.TbNeuerName = new System.Windows.Forms.TextBox();
         this.BOK = new System.Windows.Forms.Button();
         this.BAbbrechen = new System.Windows.Forms.Button();
         this.SuspendLayout();
         // 
         // listBox1
         // 
         this.listBox1.FormattingEnabled = true;
         this.listBox1.ItemHeight = 16;
         this.listBox1.Location = new System.Drawing.Point(13, 30);
         this.listBox1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
         this.listBox1.Name = "listBox1";
         this.listBox1.Size = new System.Drawing.Size(273, 148);
         this.listBox1.TabIndex = 0;
         // 
         // label1
         // 
         this.label1.AutoSize = true;
         this.label1.Location = new System.Drawing.Point(12, 9);
         this.label1.Name = "label1";
         this.label1.Size = new System.Drawing.Size(274, 16);
         this.label1.TabIndex = 1;
         this.label1.Text = "Folgende Dateien werden zusammengeführt:";
         // 
         // label2
         // 
         this.label2.AutoSize = true;
         this.label2.Location = new System.Drawing.Point(10, 182);
         this.label2.Name = "label2";
         this.label2.Size = new System.Drawing.Size(173, 16);
         this.label2.TabIndex = 2;
         this.label2.Text = "Neuer Name für NORTATEC-Datei:";
         // 
         // TbNeuerName
         // 
         this.TbNeuerName.Location = new System.Drawing.Point(13, 201);
         this.TbNeuerName.Name = "TbNeuerName";
         this.TbNeuerName.Size = new System.Drawing.Size(273, 22);
         this.TbNeuerName.TabIndex = 3;
         // 
         // BOK
         // 
         this.BOK.Location = new System.Drawing.Point(162, 229);
         this.BOK.Name = "BOK";
         this.BOK.Size = new System.Drawing.Size(124, 31);
         this.BOK.TabIndex = 4;
         this.BOK.Text = "Speichern";
         this.BOK.UseVisualStyleBackColor = true;
         this.BOK.Click += new System.EventHandler(this.BOK_Click);
         // 
         // BAbbrechen
         // 
         this.BAbbrechen.Location = new System.Drawing.Point(13, 229);
         this.BAbbrechen.Name = "BAbbrechen";
         this.BAbbrechen.Size = new System.Drawing.Size(124, 31);
         this.BAbbrechen.TabIndex = 5;
         this.BAbbrechen.Text = "Abbrechen";
         this.BAbbrechen.UseVisualStyleBackColor = true;
         this.BAbbrechen.Click += new System.EventHandler(this.BAbbrechen_Click);
         // 
         // FNeuerNORTATECName
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.BackColor = System.Drawing.Color.LightGoldenrodYellow;
         this.ClientSize = new System.Drawing.Size(310, 268);
         this.Controls.Add(this.BAbbrechen);
         this.Controls.Add(this.BOK);
         this.Controls.Add(this.TbNeuerName);
         this.Controls.Add(this.label2);
         this.Controls.Add(this.label1);
         this.Controls.Add(this.listBox1);
         this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
         this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
         this.KeyPreview = true;
         this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.Name = "FNeuerNORTATECName";
         this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
         this.Text = "Neue NORTATEC-Datei";
         this.ResumeLayout(false);
         this.PerformLayout();
     }

     #endregion

     #region Constructor
        public FNeuerNORTATECName(ArrayList dateien)
        {
            // This must run before SetListbox, which fills listBox1 and TbNeuerName.
            InitializeComponent();
            _dateien = dateien;

            SetListbox();
        }

        private void SetListbox()
        {
            string name = "";
            listBox1.Items.Clear();
            // Each entry must be a string, or the foreach cast throws; an empty list leaves the
            // text box blank.
            foreach (string file in _dateien)
            {
                name = Path.GetFileName (file);
                listBox1.Items.Add(name);
                // Overwritten on each pass, so paths ending a.nortatec and b.nortatec preset
                // "b.nortatec".
                this.TbNeuerName.Text = name;
            }
        }

        #endregion

        #region Events
        private void BOK_Click(object sender, EventArgs e)
        {
            // More than four characters are needed, e.g. "a.nortatec" (5) passes and "abcd" fails;
            // nothing checks the extension or the path characters.
            if (TbNeuerName.Text.Length > 4)
            {
                this.neuer_name = TbNeuerName.Text;
                DialogResult = DialogResult.OK;
                this.Close();
            }
            else
                MessageBox.Show("Bitte einen neuen NORTATEC-Namen eingeben");
       }

        private void BAbbrechen_Click(object sender, EventArgs e)
        {
            // neuer_name keeps its initial empty string on this path.
            DialogResult = DialogResult.Cancel;
            this.Close();
        }
        #endregion
    }
}
