namespace PelviRio
{
    partial class FEinstellungen
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FEinstellungen));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.label1 = new System.Windows.Forms.Label();
            this.TbOpnPorts = new System.Windows.Forms.TextBox();
            this.CbOPH = new System.Windows.Forms.CheckBox();
            this.CbShopAuswahl = new System.Windows.Forms.CheckBox();
            this.CbAutoDel = new System.Windows.Forms.CheckBox();
            this.CbAutoSend = new System.Windows.Forms.CheckBox();
            this.OpenDir2 = new System.Windows.Forms.Button();
            this.OpenDir1 = new System.Windows.Forms.Button();
            this.TbTempDir = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.TbDatenDir = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.CbPort = new System.Windows.Forms.ComboBox();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.OpenFile1 = new System.Windows.Forms.Button();
            this.TbHtmlVorlage = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.OpenDir3 = new System.Windows.Forms.Button();
            this.TbHtmlDir = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.CbShop = new System.Windows.Forms.ComboBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.BSave = new System.Windows.Forms.Button();
            this.BShopDel = new System.Windows.Forms.Button();
            this.BShopCopy = new System.Windows.Forms.Button();
            this.BShopNeu = new System.Windows.Forms.Button();
            this.BShopEdit = new System.Windows.Forms.Button();
            this.dataGrid1 = new System.Windows.Forms.DataGridView();
            this.haendlerDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.kuerzelDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.typDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.benutzerDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.passDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.urlDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.htmltemplateDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cShopRecBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.BEnde = new System.Windows.Forms.Button();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cShopRecBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Margin = new System.Windows.Forms.Padding(4);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(668, 346);
            this.tabControl1.TabIndex = 0;
            this.tabControl1.Selected += new System.Windows.Forms.TabControlEventHandler(this.tabControl1_Selected);
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.TbOpnPorts);
            this.tabPage1.Controls.Add(this.CbOPH);
            this.tabPage1.Controls.Add(this.CbShopAuswahl);
            this.tabPage1.Controls.Add(this.CbAutoDel);
            this.tabPage1.Controls.Add(this.CbAutoSend);
            this.tabPage1.Controls.Add(this.OpenDir2);
            this.tabPage1.Controls.Add(this.OpenDir1);
            this.tabPage1.Controls.Add(this.TbTempDir);
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Controls.Add(this.TbDatenDir);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.CbPort);
            this.tabPage1.Location = new System.Drawing.Point(4, 25);
            this.tabPage1.Margin = new System.Windows.Forms.Padding(4);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(4);
            this.tabPage1.Size = new System.Drawing.Size(660, 317);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Allgemein";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(186, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(188, 16);
            this.label1.TabIndex = 27;
            this.label1.Text = "COM Ports OPN2001 / CS1504";
            // 
            // TbOpnPorts
            // 
            this.TbOpnPorts.BackColor = System.Drawing.SystemColors.Control;
            this.TbOpnPorts.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TbOpnPorts.Location = new System.Drawing.Point(189, 40);
            this.TbOpnPorts.Name = "TbOpnPorts";
            this.TbOpnPorts.ReadOnly = true;
            this.TbOpnPorts.Size = new System.Drawing.Size(253, 24);
            this.TbOpnPorts.TabIndex = 26;
            this.TbOpnPorts.Click += new System.EventHandler(this.TbOpnPorts_Click);
            // 
            // CbOPH
            // 
            this.CbOPH.AutoSize = true;
            this.CbOPH.Location = new System.Drawing.Point(22, 13);
            this.CbOPH.Name = "CbOPH";
            this.CbOPH.Size = new System.Drawing.Size(116, 20);
            this.CbOPH.TabIndex = 25;
            this.CbOPH.Text = "COM Port OPH";
            this.CbOPH.UseVisualStyleBackColor = true;
            // 
            // CbShopAuswahl
            // 
            this.CbShopAuswahl.AutoSize = true;
            this.CbShopAuswahl.Checked = true;
            this.CbShopAuswahl.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CbShopAuswahl.Location = new System.Drawing.Point(22, 268);
            this.CbShopAuswahl.Name = "CbShopAuswahl";
            this.CbShopAuswahl.Size = new System.Drawing.Size(295, 20);
            this.CbShopAuswahl.TabIndex = 24;
            this.CbShopAuswahl.Text = "Shop Auswahl beim Datenempfang anzeigen";
            this.CbShopAuswahl.UseVisualStyleBackColor = true;
            // 
            // CbAutoDel
            // 
            this.CbAutoDel.AutoSize = true;
            this.CbAutoDel.Checked = true;
            this.CbAutoDel.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CbAutoDel.Location = new System.Drawing.Point(22, 229);
            this.CbAutoDel.Name = "CbAutoDel";
            this.CbAutoDel.Size = new System.Drawing.Size(374, 20);
            this.CbAutoDel.TabIndex = 23;
            this.CbAutoDel.Text = "Daten-Datei automatisch löschen nach Übergabe an Shop";
            this.CbAutoDel.UseVisualStyleBackColor = true;
            // 
            // CbAutoSend
            // 
            this.CbAutoSend.AutoSize = true;
            this.CbAutoSend.Checked = true;
            this.CbAutoSend.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CbAutoSend.Location = new System.Drawing.Point(22, 193);
            this.CbAutoSend.Name = "CbAutoSend";
            this.CbAutoSend.Size = new System.Drawing.Size(420, 20);
            this.CbAutoSend.TabIndex = 22;
            this.CbAutoSend.Text = "Daten-Datei nach Datenempfang automatisch an Shop übergeben";
            this.CbAutoSend.UseVisualStyleBackColor = true;
            // 
            // OpenDir2
            // 
            this.OpenDir2.Location = new System.Drawing.Point(589, 149);
            this.OpenDir2.Name = "OpenDir2";
            this.OpenDir2.Size = new System.Drawing.Size(29, 22);
            this.OpenDir2.TabIndex = 16;
            this.OpenDir2.Text = "...";
            this.OpenDir2.UseVisualStyleBackColor = true;
            this.OpenDir2.Click += new System.EventHandler(this.OpenDir_Click);
            // 
            // OpenDir1
            // 
            this.OpenDir1.Location = new System.Drawing.Point(589, 96);
            this.OpenDir1.Name = "OpenDir1";
            this.OpenDir1.Size = new System.Drawing.Size(29, 22);
            this.OpenDir1.TabIndex = 15;
            this.OpenDir1.Text = "...";
            this.OpenDir1.UseVisualStyleBackColor = true;
            this.OpenDir1.Click += new System.EventHandler(this.OpenDir_Click);
            // 
            // TbTempDir
            // 
            this.TbTempDir.Location = new System.Drawing.Point(22, 149);
            this.TbTempDir.Name = "TbTempDir";
            this.TbTempDir.ReadOnly = true;
            this.TbTempDir.Size = new System.Drawing.Size(568, 22);
            this.TbTempDir.TabIndex = 14;
            this.TbTempDir.Text = "C:\\TEMP";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(19, 130);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(120, 16);
            this.label3.TabIndex = 13;
            this.label3.Text = "Temp-Verzeichnis:";
            // 
            // TbDatenDir
            // 
            this.TbDatenDir.Location = new System.Drawing.Point(22, 96);
            this.TbDatenDir.Name = "TbDatenDir";
            this.TbDatenDir.ReadOnly = true;
            this.TbDatenDir.Size = new System.Drawing.Size(568, 22);
            this.TbDatenDir.TabIndex = 12;
            this.TbDatenDir.Text = "C:\\NORTATEC";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(19, 77);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(120, 16);
            this.label2.TabIndex = 11;
            this.label2.Text = "Daten-Verzeichnis:";
            // 
            // CbPort
            // 
            this.CbPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbPort.FormattingEnabled = true;
            this.CbPort.Items.AddRange(new object[] {
            "COM 1",
            "COM 2",
            "COM 6"});
            this.CbPort.Location = new System.Drawing.Point(22, 40);
            this.CbPort.Margin = new System.Windows.Forms.Padding(4);
            this.CbPort.Name = "CbPort";
            this.CbPort.Size = new System.Drawing.Size(117, 24);
            this.CbPort.TabIndex = 9;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.OpenFile1);
            this.tabPage3.Controls.Add(this.TbHtmlVorlage);
            this.tabPage3.Controls.Add(this.label5);
            this.tabPage3.Controls.Add(this.OpenDir3);
            this.tabPage3.Controls.Add(this.TbHtmlDir);
            this.tabPage3.Controls.Add(this.label4);
            this.tabPage3.Controls.Add(this.label7);
            this.tabPage3.Controls.Add(this.CbShop);
            this.tabPage3.Location = new System.Drawing.Point(4, 25);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(660, 317);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Online";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // OpenFile1
            // 
            this.OpenFile1.Location = new System.Drawing.Point(590, 150);
            this.OpenFile1.Name = "OpenFile1";
            this.OpenFile1.Size = new System.Drawing.Size(29, 22);
            this.OpenFile1.TabIndex = 28;
            this.OpenFile1.Text = "...";
            this.OpenFile1.UseVisualStyleBackColor = true;
            this.OpenFile1.Click += new System.EventHandler(this.OpenFile1_Click);
            // 
            // TbHtmlVorlage
            // 
            this.TbHtmlVorlage.Location = new System.Drawing.Point(23, 150);
            this.TbHtmlVorlage.Name = "TbHtmlVorlage";
            this.TbHtmlVorlage.ReadOnly = true;
            this.TbHtmlVorlage.Size = new System.Drawing.Size(568, 22);
            this.TbHtmlVorlage.TabIndex = 27;
            this.TbHtmlVorlage.Text = "OnlineOrderTemplate.html";
            this.TbHtmlVorlage.TextChanged += new System.EventHandler(this.TbHtmlVorlage_TextChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(20, 131);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(166, 16);
            this.label5.TabIndex = 26;
            this.label5.Text = "HTML-Vorlage (Standard):";
            // 
            // OpenDir3
            // 
            this.OpenDir3.Location = new System.Drawing.Point(590, 97);
            this.OpenDir3.Name = "OpenDir3";
            this.OpenDir3.Size = new System.Drawing.Size(29, 22);
            this.OpenDir3.TabIndex = 25;
            this.OpenDir3.Text = "...";
            this.OpenDir3.UseVisualStyleBackColor = true;
            this.OpenDir3.Click += new System.EventHandler(this.OpenDir_Click);
            // 
            // TbHtmlDir
            // 
            this.TbHtmlDir.Location = new System.Drawing.Point(23, 97);
            this.TbHtmlDir.Name = "TbHtmlDir";
            this.TbHtmlDir.ReadOnly = true;
            this.TbHtmlDir.Size = new System.Drawing.Size(568, 22);
            this.TbHtmlDir.TabIndex = 24;
            this.TbHtmlDir.Text = "C:\\Programme\\Sample Vendor\\BC Scan\\html";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(20, 78);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(121, 16);
            this.label4.TabIndex = 23;
            this.label4.Text = "HTML-Verzeichnis:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(20, 20);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(137, 16);
            this.label7.TabIndex = 17;
            this.label7.Text = "Auswahl Online Shop:";
            // 
            // CbShop
            // 
            this.CbShop.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbShop.FormattingEnabled = true;
            this.CbShop.Items.AddRange(new object[] {
            "Erika Beispiel"});
            this.CbShop.Location = new System.Drawing.Point(23, 40);
            this.CbShop.Margin = new System.Windows.Forms.Padding(4);
            this.CbShop.Name = "CbShop";
            this.CbShop.Size = new System.Drawing.Size(223, 24);
            this.CbShop.TabIndex = 16;
            this.CbShop.SelectedIndexChanged += new System.EventHandler(this.CbShop_SelectedIndexChanged);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.BSave);
            this.tabPage2.Controls.Add(this.BShopDel);
            this.tabPage2.Controls.Add(this.BShopCopy);
            this.tabPage2.Controls.Add(this.BShopNeu);
            this.tabPage2.Controls.Add(this.BShopEdit);
            this.tabPage2.Controls.Add(this.dataGrid1);
            this.tabPage2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabPage2.Location = new System.Drawing.Point(4, 25);
            this.tabPage2.Margin = new System.Windows.Forms.Padding(4);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(4);
            this.tabPage2.Size = new System.Drawing.Size(660, 317);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Online Shops";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // BSave
            // 
            this.BSave.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.BSave.Location = new System.Drawing.Point(551, 278);
            this.BSave.Name = "BSave";
            this.BSave.Size = new System.Drawing.Size(100, 32);
            this.BSave.TabIndex = 6;
            this.BSave.Text = "Speichern";
            this.BSave.UseVisualStyleBackColor = true;
            this.BSave.Click += new System.EventHandler(this.BSave_Click);
            // 
            // BShopDel
            // 
            this.BShopDel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.BShopDel.Location = new System.Drawing.Point(395, 278);
            this.BShopDel.Name = "BShopDel";
            this.BShopDel.Size = new System.Drawing.Size(100, 32);
            this.BShopDel.TabIndex = 5;
            this.BShopDel.Text = "Löschen";
            this.BShopDel.UseVisualStyleBackColor = true;
            this.BShopDel.Click += new System.EventHandler(this.BShopDel_Click);
            // 
            // BShopCopy
            // 
            this.BShopCopy.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.BShopCopy.Location = new System.Drawing.Point(289, 278);
            this.BShopCopy.Name = "BShopCopy";
            this.BShopCopy.Size = new System.Drawing.Size(100, 32);
            this.BShopCopy.TabIndex = 4;
            this.BShopCopy.Text = "Kopieren";
            this.BShopCopy.UseVisualStyleBackColor = true;
            this.BShopCopy.Click += new System.EventHandler(this.BShopCopy_Click);
            // 
            // BShopNeu
            // 
            this.BShopNeu.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.BShopNeu.Location = new System.Drawing.Point(8, 278);
            this.BShopNeu.Name = "BShopNeu";
            this.BShopNeu.Size = new System.Drawing.Size(100, 32);
            this.BShopNeu.TabIndex = 3;
            this.BShopNeu.Text = "Neu";
            this.BShopNeu.UseVisualStyleBackColor = true;
            this.BShopNeu.Click += new System.EventHandler(this.BShopNeu_Click);
            // 
            // BShopEdit
            // 
            this.BShopEdit.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.BShopEdit.Location = new System.Drawing.Point(114, 278);
            this.BShopEdit.Name = "BShopEdit";
            this.BShopEdit.Size = new System.Drawing.Size(100, 32);
            this.BShopEdit.TabIndex = 2;
            this.BShopEdit.Text = "Bearbeiten";
            this.BShopEdit.UseVisualStyleBackColor = true;
            this.BShopEdit.Click += new System.EventHandler(this.BShopEdit_Click);
            // 
            // dataGrid1
            // 
            this.dataGrid1.AllowUserToAddRows = false;
            this.dataGrid1.AllowUserToDeleteRows = false;
            this.dataGrid1.AllowUserToOrderColumns = true;
            this.dataGrid1.AllowUserToResizeColumns = false;
            this.dataGrid1.AllowUserToResizeRows = false;
            this.dataGrid1.AutoGenerateColumns = false;
            this.dataGrid1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGrid1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.haendlerDataGridViewTextBoxColumn,
            this.kuerzelDataGridViewTextBoxColumn,
            this.typDataGridViewTextBoxColumn,
            this.benutzerDataGridViewTextBoxColumn,
            this.passDataGridViewTextBoxColumn,
            this.urlDataGridViewTextBoxColumn,
            this.htmltemplateDataGridViewTextBoxColumn});
            this.dataGrid1.Cursor = System.Windows.Forms.Cursors.Default;
            this.dataGrid1.DataSource = this.cShopRecBindingSource;
            this.dataGrid1.Location = new System.Drawing.Point(8, 7);
            this.dataGrid1.Name = "dataGrid1";
            this.dataGrid1.ReadOnly = true;
            this.dataGrid1.Size = new System.Drawing.Size(643, 261);
            this.dataGrid1.TabIndex = 0;
            this.dataGrid1.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGrid1_RowEnter);
            this.dataGrid1.Leave += new System.EventHandler(this.dataGrid1_Leave);
            this.dataGrid1.RowLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGrid1_RowLeave);
            this.dataGrid1.SelectionChanged += new System.EventHandler(this.dataGrid1_SelectionChanged);
            // 
            // haendlerDataGridViewTextBoxColumn
            // 
            this.haendlerDataGridViewTextBoxColumn.DataPropertyName = "Haendler";
            this.haendlerDataGridViewTextBoxColumn.HeaderText = "Großhändler";
            this.haendlerDataGridViewTextBoxColumn.Name = "haendlerDataGridViewTextBoxColumn";
            this.haendlerDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // kuerzelDataGridViewTextBoxColumn
            // 
            this.kuerzelDataGridViewTextBoxColumn.DataPropertyName = "Kuerzel";
            this.kuerzelDataGridViewTextBoxColumn.FillWeight = 50F;
            this.kuerzelDataGridViewTextBoxColumn.HeaderText = "Kürzel";
            this.kuerzelDataGridViewTextBoxColumn.Name = "kuerzelDataGridViewTextBoxColumn";
            this.kuerzelDataGridViewTextBoxColumn.ReadOnly = true;
            this.kuerzelDataGridViewTextBoxColumn.Width = 50;
            // 
            // typDataGridViewTextBoxColumn
            // 
            this.typDataGridViewTextBoxColumn.DataPropertyName = "Typ";
            this.typDataGridViewTextBoxColumn.FillWeight = 50F;
            this.typDataGridViewTextBoxColumn.HeaderText = "Typ";
            this.typDataGridViewTextBoxColumn.Name = "typDataGridViewTextBoxColumn";
            this.typDataGridViewTextBoxColumn.ReadOnly = true;
            this.typDataGridViewTextBoxColumn.Width = 50;
            // 
            // benutzerDataGridViewTextBoxColumn
            // 
            this.benutzerDataGridViewTextBoxColumn.DataPropertyName = "Benutzer";
            this.benutzerDataGridViewTextBoxColumn.HeaderText = "Benutzerkennung";
            this.benutzerDataGridViewTextBoxColumn.Name = "benutzerDataGridViewTextBoxColumn";
            this.benutzerDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // passDataGridViewTextBoxColumn
            // 
            this.passDataGridViewTextBoxColumn.DataPropertyName = "Pass";
            this.passDataGridViewTextBoxColumn.HeaderText = "Pass";
            this.passDataGridViewTextBoxColumn.Name = "passDataGridViewTextBoxColumn";
            this.passDataGridViewTextBoxColumn.ReadOnly = true;
            this.passDataGridViewTextBoxColumn.Visible = false;
            // 
            // urlDataGridViewTextBoxColumn
            // 
            this.urlDataGridViewTextBoxColumn.DataPropertyName = "Url";
            this.urlDataGridViewTextBoxColumn.FillWeight = 150F;
            this.urlDataGridViewTextBoxColumn.HeaderText = "URL";
            this.urlDataGridViewTextBoxColumn.Name = "urlDataGridViewTextBoxColumn";
            this.urlDataGridViewTextBoxColumn.ReadOnly = true;
            this.urlDataGridViewTextBoxColumn.Width = 150;
            // 
            // htmltemplateDataGridViewTextBoxColumn
            // 
            this.htmltemplateDataGridViewTextBoxColumn.DataPropertyName = "Html_template";
            this.htmltemplateDataGridViewTextBoxColumn.FillWeight = 150F;
            this.htmltemplateDataGridViewTextBoxColumn.HeaderText = "HTML-Vorlage";
            this.htmltemplateDataGridViewTextBoxColumn.Name = "htmltemplateDataGridViewTextBoxColumn";
            this.htmltemplateDataGridViewTextBoxColumn.ReadOnly = true;
            this.htmltemplateDataGridViewTextBoxColumn.Width = 150;
            // 
            // cShopRecBindingSource
            // 
            this.cShopRecBindingSource.DataSource = typeof(PelviRio.CShopRec);
            // 
            // BEnde
            // 
            this.BEnde.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BEnde.Location = new System.Drawing.Point(538, 353);
            this.BEnde.Name = "BEnde";
            this.BEnde.Size = new System.Drawing.Size(117, 32);
            this.BEnde.TabIndex = 1;
            this.BEnde.Text = "Beenden";
            this.BEnde.UseVisualStyleBackColor = true;
            this.BEnde.Click += new System.EventHandler(this.BEnde_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.DefaultExt = "*.html";
            this.openFileDialog1.FileName = "openFileDialog1";
            this.openFileDialog1.Filter = "HTML-Dateien|*.html|Alle Dateien|*.*";
            this.openFileDialog1.RestoreDirectory = true;
            // 
            // FEinstellungen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.ClientSize = new System.Drawing.Size(667, 394);
            this.Controls.Add(this.BEnde);
            this.Controls.Add(this.tabControl1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FEinstellungen";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Einstellungen:";
            this.Load += new System.EventHandler(this.FEinstellungen_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cShopRecBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Button OpenDir2;
        private System.Windows.Forms.Button OpenDir1;
        private System.Windows.Forms.TextBox TbTempDir;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox TbDatenDir;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox CbPort;
        private System.Windows.Forms.DataGridView dataGrid1;
        private System.Windows.Forms.Button BSave;
        private System.Windows.Forms.Button BShopDel;
        private System.Windows.Forms.Button BShopCopy;
        private System.Windows.Forms.Button BShopNeu;
        private System.Windows.Forms.Button BShopEdit;
        private System.Windows.Forms.Button BEnde;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox CbShop;
        private System.Windows.Forms.CheckBox CbAutoDel;
        private System.Windows.Forms.CheckBox CbAutoSend;
        private System.Windows.Forms.Button OpenFile1;
        private System.Windows.Forms.TextBox TbHtmlVorlage;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button OpenDir3;
        private System.Windows.Forms.TextBox TbHtmlDir;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.BindingSource cShopRecBindingSource;
        private System.Windows.Forms.DataGridViewTextBoxColumn haendlerDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn kuerzelDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn typDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn benutzerDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn passDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn urlDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn htmltemplateDataGridViewTextBoxColumn;
        private System.Windows.Forms.CheckBox CbShopAuswahl;
        private System.Windows.Forms.CheckBox CbOPH;
        private System.Windows.Forms.TextBox TbOpnPorts;
        private System.Windows.Forms.Label label1;
    }
}
