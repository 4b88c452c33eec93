/*
 * Dialog whose fields hold one shop record. The caller reads the result through GetShop once
 * ShowDialog has returned. The parameterless constructor starts a new shop with only the HTML
 * template preset from CGlobal.HTML_TEMPLATE, and the other constructor fills every field from a
 * CShopRec. Both buttons close the dialog through their DialogResult, and the input is not
 * checked.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PelviRio
{
    /// <summary>
    /// Erfasst oder ändert die Daten eines Online Shops.
    /// </summary>
    public class FShopDaten : Form
    {
        #region Initialize
        private System.ComponentModel.IContainer components;
        private Label LHaendler;
        private TextBox TbHaendler;
        private Label LKuerzel;
        private TextBox TbKuerzel;
        private Label LTyp;
        private ComboBox CbTyp;
        private Label LBenutzer;
        private TextBox TbBenutzer;
        private Label LPass;
        private TextBox TbPass;
        private Label LUrl;
        private TextBox TbUrl;
        private Label LHtml_template;
        private TextBox TbHtml_template;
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
            this.LHaendler = new System.Windows.Forms.Label();
            this.TbHaendler = new System.Windows.Forms.TextBox();
            this.LKuerzel = new System.Windows.Forms.Label();
            this.TbKuerzel = new System.Windows.Forms.TextBox();
            this.LTyp = new System.Windows.Forms.Label();
            this.CbTyp = new System.Windows.Forms.ComboBox();
            this.LBenutzer = new System.Windows.Forms.Label();
            this.TbBenutzer = new System.Windows.Forms.TextBox();
            this.LPass = new System.Windows.Forms.Label();
            this.TbPass = new System.Windows.Forms.TextBox();
            this.LUrl = new System.Windows.Forms.Label();
            this.TbUrl = new System.Windows.Forms.TextBox();
            this.LHtml_template = new System.Windows.Forms.Label();
            this.TbHtml_template = new System.Windows.Forms.TextBox();
            this.BOK = new System.Windows.Forms.Button();
            this.BAbbrechen = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // LHaendler
            // 
            this.LHaendler.AutoSize = true;
            this.LHaendler.Location = new System.Drawing.Point(12, 15);
            this.LHaendler.Text = "Großhändler:";
            // 
            // TbHaendler
            // 
            this.TbHaendler.Location = new System.Drawing.Point(150, 12);
            this.TbHaendler.Size = new System.Drawing.Size(368, 22);
            this.TbHaendler.TabIndex = 0;
            // 
            // LKuerzel
            // 
            this.LKuerzel.AutoSize = true;
            this.LKuerzel.Location = new System.Drawing.Point(12, 47);
            this.LKuerzel.Text = "Kürzel:";
            // 
            // TbKuerzel
            // 
            this.TbKuerzel.Location = new System.Drawing.Point(150, 44);
            this.TbKuerzel.Size = new System.Drawing.Size(368, 22);
            this.TbKuerzel.TabIndex = 1;
            // 
            // LTyp
            // 
            this.LTyp.AutoSize = true;
            this.LTyp.Location = new System.Drawing.Point(12, 79);
            this.LTyp.Text = "Typ:";
            // 
            // CbTyp
            // 
            this.CbTyp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbTyp.Items.AddRange(new object[] {
            "NORTATEC",
            "UGL",
            "CSV",
            "HS"});
            this.CbTyp.Location = new System.Drawing.Point(150, 76);
            this.CbTyp.Size = new System.Drawing.Size(368, 24);
            this.CbTyp.TabIndex = 2;
            // 
            // LBenutzer
            // 
            this.LBenutzer.AutoSize = true;
            this.LBenutzer.Location = new System.Drawing.Point(12, 111);
            this.LBenutzer.Text = "Benutzerkennung:";
            // 
            // TbBenutzer
            // 
            this.TbBenutzer.Location = new System.Drawing.Point(150, 108);
            this.TbBenutzer.Size = new System.Drawing.Size(368, 22);
            this.TbBenutzer.TabIndex = 3;
            // 
            // LPass
            // 
            this.LPass.AutoSize = true;
            this.LPass.Location = new System.Drawing.Point(12, 143);
            this.LPass.Text = "Pass:";
            // 
            // TbPass
            // 
            this.TbPass.Location = new System.Drawing.Point(150, 140);
            this.TbPass.Size = new System.Drawing.Size(368, 22);
            this.TbPass.TabIndex = 4;
            // 
            // LUrl
            // 
            this.LUrl.AutoSize = true;
            this.LUrl.Location = new System.Drawing.Point(12, 175);
            this.LUrl.Text = "URL:";
            // 
            // TbUrl
            // 
            this.TbUrl.Location = new System.Drawing.Point(150, 172);
            this.TbUrl.Size = new System.Drawing.Size(368, 22);
            this.TbUrl.TabIndex = 5;
            // 
            // LHtml_template
            // 
            this.LHtml_template.AutoSize = true;
            this.LHtml_template.Location = new System.Drawing.Point(12, 207);
            this.LHtml_template.Text = "HTML-Vorlage:";
            // 
            // TbHtml_template
            // 
            this.TbHtml_template.Location = new System.Drawing.Point(150, 204);
            this.TbHtml_template.Size = new System.Drawing.Size(368, 22);
            this.TbHtml_template.TabIndex = 6;
            // 
            // BOK
            // 
            this.BOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.BOK.Location = new System.Drawing.Point(394, 244);
            this.BOK.Name = "BOK";
            this.BOK.Size = new System.Drawing.Size(124, 31);
            this.BOK.TabIndex = 7;
            this.BOK.Text = "Speichern";
            this.BOK.UseVisualStyleBackColor = true;
            // 
            // BAbbrechen
            // 
            this.BAbbrechen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BAbbrechen.Location = new System.Drawing.Point(12, 244);
            this.BAbbrechen.Name = "BAbbrechen";
            this.BAbbrechen.Size = new System.Drawing.Size(124, 31);
            this.BAbbrechen.TabIndex = 8;
            this.BAbbrechen.Text = "Abbrechen";
            this.BAbbrechen.UseVisualStyleBackColor = true;
            // 
            // FShopDaten
            // 
            this.AcceptButton = this.BOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.CancelButton = this.BAbbrechen;
            this.ClientSize = new System.Drawing.Size(530, 287);
            this.Controls.Add(this.BAbbrechen);
            this.Controls.Add(this.BOK);
            this.Controls.Add(this.TbHtml_template);
            this.Controls.Add(this.LHtml_template);
            this.Controls.Add(this.TbUrl);
            this.Controls.Add(this.LUrl);
            this.Controls.Add(this.TbPass);
            this.Controls.Add(this.LPass);
            this.Controls.Add(this.TbBenutzer);
            this.Controls.Add(this.LBenutzer);
            this.Controls.Add(this.CbTyp);
            this.Controls.Add(this.LTyp);
            this.Controls.Add(this.TbKuerzel);
            this.Controls.Add(this.LKuerzel);
            this.Controls.Add(this.TbHaendler);
            this.Controls.Add(this.LHaendler);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FShopDaten";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Shop Daten";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region Constructor
        public FShopDaten()
        {
            InitializeComponent();
            TbHtml_template.Text = CGlobal.HTML_TEMPLATE;
        }

        public FShopDaten(CShopRec shop)
        {
            InitializeComponent();
            TbHaendler.Text = shop.Haendler;
            TbKuerzel.Text = shop.Kuerzel;
            // Only the four listed types can be selected. A Typ that is not in the list leaves the
            // drop-down list unselected, and GetShop then passes CbTyp.Text, which is empty.
            CbTyp.SelectedItem = shop.Typ;
            TbBenutzer.Text = shop.Benutzer;
            TbPass.Text = shop.Pass;
            TbUrl.Text = shop.Url;
            TbHtml_template.Text = shop.Html_template;
        }
        #endregion

        #region Shop
        public CShopRec GetShop()
        {
            // Builds a new record from the current field texts, in the same order in which the
            // second constructor reads them.
            return new CShopRec(TbHaendler.Text, TbKuerzel.Text, CbTyp.Text, TbBenutzer.Text, TbPass.Text, TbUrl.Text, TbHtml_template.Text);
        }
        #endregion
    }
}
