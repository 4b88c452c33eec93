/*
 * Lets the user edit the program settings held in CGlobal and the list of online shops. The
 * constructor loads the shop file and the serial port list into the controls; the shop list lives
 * in the shared ArrayList shops, which feeds both the grid on the "Online Shops" tab and the shop
 * combo box, so a combo index equals a list index. Grid edits change only that list and set
 * aenderung, and BSave_Click writes it back to the shop file. BEnde_Click checks the port choice,
 * offers to save pending shop changes, copies the controls into CGlobal with SetVars and writes
 * the configuration file before closing.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using System.IO;
using System.Text;

        namespace PelviRio
{
    public partial class FEinstellungen : Form
    {
            /// <summary>
            /// Index into shops of the grid row last entered, kept by dataGrid1_RowEnter; stays -1
            /// until a row is entered, and the copy, edit and delete buttons do nothing while it is
            /// negative.
            /// </summary>
            private int row_idx = -1;
        public FEinstellungen()
        {
            InitializeComponent();
            // GetVars already calls SetShopAuswahl after loading the shops, so the combo box is
            // filled twice.
            GetVars();
            SetShopAuswahl();
        }

        /// <summary>
        /// Rebuilds shops from the shop file and binds it to the grid; returns true when the file
        /// exists and every line had exactly seven fields, and false when the file is missing.
        /// </summary>
        private bool LoadShops()
        {
            String shopFilename;
            bool error = false;

            shopFilename = Path.Combine(CGlobal.PROGRAMM_VERZEICHNIS, CGlobal.SHOP_DATEI);

            shops = new ArrayList();

            if (File.Exists(shopFilename))
            {
                try
                {
                    using (StreamReader sr = new StreamReader(shopFilename, 
                        System.Text.Encoding.GetEncoding(1252)))
                    {
                        String line;

                        // Read lines from the file until the end of 
                        // the file is reached.
                        while ((line = sr.ReadLine()) != null)
                        {
                            // A line like "A;B;C;D;E;F;G" yields seven fields; an empty line or a
                            // value containing ';' changes the count and the line is skipped with
                            // the error flag set.
                            String[] data = line.Split(';');

                            if (data.Length == 7)
                            {
                                shops.Add(new CShopRec( data[0],data[1],data[2],data[3],data[4],data[5],data[6]  ));
                            }
                            else
                            {
                                error = true;
                            }
                        }
                    }
                }
                catch (Exception e1)
                {
                    MessageBox.Show("Fehler beim laden der Shop Datei");
                    shops.Clear();
                    // After a read failure the grid shows only the default shop, so the form still
                    // has one entry to select.
                    shops.Add(CGlobal.def_shop);
                    BindArrayListToGrid();
                }

                if (error)
                {
                    MessageBox.Show("Fehler es konnten nicht alle Shops geladen werden.");

                    // Every line may have been rejected; the default shop keeps the list from
                    // being empty.
                    if (shops.Count == 0)
                    {
                        shops.Add(CGlobal.def_shop);
                    }

                    BindArrayListToGrid();

                    return false;
                }
                else
                {
                    BindArrayListToGrid();
                    return true;
                }
            }
            else
            {
                // No shop file yet: start with the default shop alone.
                shops.Add(CGlobal.def_shop);
                BindArrayListToGrid();
            }

            return false;
        }

        /// <summary>
        /// Overwrites the shop file with one line per record, in the same field order and code page
        /// 1252 that LoadShops reads, so a saved file loads back field for field.
        /// </summary>
        private bool SaveShops()
        {
            String shopFilename;
            String line;

            shopFilename = Path.Combine(CGlobal.PROGRAMM_VERZEICHNIS, CGlobal.SHOP_DATEI);

            try
            {
                using (StreamWriter outfile = new StreamWriter(shopFilename, false, System.Text.Encoding.GetEncoding(1252)))
                {
                    foreach(CShopRec shop in shops)
                    {
                        line = shop.Haendler + ";" + shop.Kuerzel + ";" + shop.Typ + ";" 
                            + shop.Benutzer + ";" + shop.Pass + ";" + shop.Url + ";" + shop.Html_template;
                        outfile.WriteLine(line);
                    }
                }
            }
            catch (Exception e1)
            {
                MessageBox.Show("Fehler beim speichern der Shop Datei");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Callers that changed the list set DataSource to null first, so that assigning the same
        /// ArrayList again makes the grid rebuild its rows.
        /// </summary>
        private void BindArrayListToGrid()
        {
            dataGrid1.DataSource = shops;
        }

        /// <summary>
        /// Fills every control from CGlobal. The shops must be loaded before SetShopAuswahl, and
        /// the port list before a port can be selected.
        /// </summary>
        private void GetVars()
        {
            
            LoadOpnPorts();

            LoadShops();

            SetShopAuswahl();

            if (SetPorts())
            {
                if (IsPort(CGlobal.comport))
                {
                    // IsPort and GetPortIdx look for names like "COM3", the form
                    // SerialPort.GetPortNames returns; a stored port missing from that list falls
                    // back to the first entry.
                    CbIdx = GetPortIdx(CGlobal.comport);
                    if (CbIdx >= 0)
                        CbPort.SelectedIndex = CbIdx;
                    else
                        CbPort.SelectedIndex = 0;
                }
                else
                    CbPort.SelectedIndex = 0;
            }
            else
                CbIdx = -1;
            
            // These four text boxes are read-only; only the browse buttons and SetVars change
            // them.
            TbDatenDir.Text= CGlobal.DATEN_VERZEICHNIS;
            TbTempDir.Text = CGlobal.TEMP_VERZEICHNIS;
            TbHtmlDir.Text = CGlobal.HTML_VERZEICHNIS;
            TbHtmlVorlage.Text = CGlobal.HTML_TEMPLATE;

            if (CGlobal.akt_shop_idx > -1)
            {
                CbShop.SelectedIndex = CGlobal.akt_shop_idx;
            }

            CbAutoDel.Checked = CGlobal.auto_del;
            CbAutoSend.Checked = CGlobal.auto_send;
            CbShopAuswahl.Checked = CGlobal.shop_auswahl;

            CbOPH.Checked = CGlobal.oph_on;
        }

        /// <summary>
        /// Fills CbShop with each shop's Haendler in list order and sets CGlobal.akt_shop to the
        /// selected record.
        /// </summary>
        private void SetShopAuswahl()
        {
            CbShop.Items.Clear();

            foreach (CShopRec shop in shops)
            {
                CbShop.Items.Add(shop.Haendler);
            }

            // With akt_shop_idx = -1 this branch sets SelectedIndex to -1, which the block below
            // turns into 0; with akt_shop_idx = 5 and three shops the first shop is chosen.
            if (CbShop.Items.Count > CGlobal.akt_shop_idx)
            {
                CbShop.SelectedIndex = CGlobal.akt_shop_idx;
            }
            else if (CbShop.Items.Count > 0)
            {
                CbShop.SelectedIndex = 0;
            }

            if (CbShop.Items.Count > 0)
            {
                if (CbShop.SelectedIndex < 0)
                    CbShop.SelectedIndex = 0;

                CGlobal.akt_shop = (CShopRec)shops[CbShop.SelectedIndex];
            }
        }

        /// <summary>
        /// Copies the controls back into CGlobal; if a step throws, the values written before it
        /// stay changed.
        /// </summary>
        private void SetVars()
        {
            try
            {
                CGlobal.DATEN_VERZEICHNIS = TbDatenDir.Text;
                CGlobal.TEMP_VERZEICHNIS = TbTempDir.Text;
                CGlobal.HTML_VERZEICHNIS = TbHtmlDir.Text;
                CGlobal.HTML_TEMPLATE = TbHtmlVorlage.Text;

                CGlobal.auto_del = CbAutoDel.Checked;
                CGlobal.auto_send = CbAutoSend.Checked;
                CGlobal.shop_auswahl = CbShopAuswahl.Checked;

                CGlobal.oph_on = CbOPH.Checked;

                if (CbPort.SelectedIndex >= 0)
                {
                    String port;
                    port = CbPort.SelectedItem.ToString();
                    // Strips the three-letter prefix: "COM3" becomes "3", stored as 3.
                    port = port.Remove(0, 3);
                    CGlobal.comport = Convert.ToInt32(port);
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Fehler beim setzen der Variablen");
            }
        }

        private void BEnde_Click(object sender, EventArgs e)
        {
            // With OPH enabled a port must be chosen; with no ports at all the form closes without
            // writing any settings.
            if (CbOPH.Checked && CbPort.SelectedIndex < 0)
            {
                if(CbPort.Items.Count > 0)
                {
                    MessageBox.Show("Bitte wählen Sie erst einen COM Port aus.");
                    return;
                }
                else
                {
                    MessageBox.Show("Kein COM Port verfügbar. Einstellungen können nicht gespeichert werden.");
                    Close();
                    return;
                }
            }

            // Index 2 is the "Online Shops" page, the third page added to tabControl1.
            if (akt_tab == 2 && aenderung)
            {
                if (MessageBox.Show("Möchten Sie die änderungen der Shop Daten speichern?", "Änderungen speichern?", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    BSave_Click(sender, null);
                }
            }

            SetVars();

            if (!CGlobal.write_settings(CGlobal.KONFIG_DATEI_ABSOLUT))
                MessageBox.Show("Konfigurationsdatei: <" + CGlobal.KONFIG_DATEI_ABSOLUT + "> konnte nicht gespeichert werden!");

            Close();
        }

        /// <summary>
        /// Returns the combo index of "COM" + port_nr, or -1 when that name is not listed.
        /// </summary>
        public int GetPortIdx(int port_nr)
        {
            String port_str = "COM" + port_nr.ToString();

            return CbPort.Items.IndexOf(port_str);
        }

        public bool IsPort(int port_nr)
        {
            String port_str = "COM" + port_nr.ToString();

            return CbPort.Items.Contains(port_str);
        }

        /// <summary>
        /// Replaces the designer's port entries with the system's serial port names sorted
        /// alphabetically, so "COM10" sorts before "COM2". Returns false when no port exists or the
        /// query throws; the error goes to the log.
        /// </summary>
        public bool SetPorts()
        {
            try
            {
                String[] port_strs = System.IO.Ports.SerialPort.GetPortNames();

                System.Collections.ArrayList a = new System.Collections.ArrayList();

                foreach (String str in port_strs)
                {
                    a.Add(str);
                }

                a.Sort();
                
                CbPort.Items.Clear();
                CbPort.Items.AddRange((String[])a.ToArray(typeof(String)));

                if (CbPort.Items.Count > 0)
                    return true;
                else
                    return false;
            }
            catch (Exception ex)
            {
                CGlobal.AddLog("Set Ports: " + ex.Message);
                return false;       
            }
        }

        /// <summary>
        /// Stores the selected port the same way SetVars does and closes; a parse failure is
        /// swallowed and the form stays open.
        /// </summary>
        private void BOK_Click(object sender, EventArgs e)
        {
            if (CbPort.SelectedIndex < 0)
            {
                MessageBox.Show("Bitte wählen Sie erst einen COM Port aus.");
                return;
            }
            try
            {
                String port;
                port = CbPort.SelectedItem.ToString();
                port = port.Remove(0, 3);
                CGlobal.comport = Convert.ToInt32(port);
                Close();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Shared by all three browse buttons and told apart by Name; any button other than
        /// OpenDir1 and OpenDir2 edits the HTML directory.
        /// </summary>
        private void OpenDir_Click(object sender, EventArgs e)
        {
            if ((sender as Button).Name == OpenDir1.Name)
                folderBrowserDialog1.SelectedPath = TbDatenDir.Text;
            else if ((sender as Button).Name == OpenDir2.Name)
                folderBrowserDialog1.SelectedPath = TbTempDir.Text;
            else
                folderBrowserDialog1.SelectedPath = TbHtmlDir.Text;

            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                // A trailing separator is appended, so choosing C:\Data stores "C:\Data\".
                if ((sender as Button).Name == OpenDir1.Name)
                    TbDatenDir.Text = folderBrowserDialog1.SelectedPath + Path.DirectorySeparatorChar;
                else if ((sender as Button).Name == OpenDir2.Name)
                    TbTempDir.Text = folderBrowserDialog1.SelectedPath + Path.DirectorySeparatorChar;
                else
                    TbHtmlDir.Text = folderBrowserDialog1.SelectedPath + Path.DirectorySeparatorChar;
            }
        }

        private void TbHtmlVorlage_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The new shop is only added to the in-memory list; it reaches the file when BSave_Click
        /// runs.
        /// </summary>
        private void BShopNeu_Click(object sender, EventArgs e)
        {
            FShopDaten ds = new FShopDaten();
            
            if (ds.ShowDialog() == DialogResult.OK)
            {
                shops.Add(ds.GetShop());
                dataGrid1.DataSource = null;
                BindArrayListToGrid();

                aenderung = true;
            }
        }

        private void BShopCopy_Click(object sender, EventArgs e)
        {
            if (row_idx >= 0)
            {
                CShopRec shop = (CShopRec)shops[row_idx];
                // A field-by-field copy, so later edits to the copy leave the original record
                // unchanged; it is appended at the end of the list.
                CShopRec new_shop = new CShopRec(shop.Haendler,shop.Kuerzel,shop.Typ,shop.Benutzer,shop.Pass,shop.Url,shop.Html_template);

                shops.Add(new_shop);
                dataGrid1.DataSource = null;
                BindArrayListToGrid();

                aenderung = true;
            }
        }

        private void dataGrid1_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            row_idx = e.RowIndex;
        }

        private void dataGrid1_RowLeave(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void dataGrid1_SelectionChanged(object sender, EventArgs e)
        {
        }

        private void dataGrid1_Leave(object sender, EventArgs e)
        {
        }

        private void BShopEdit_Click(object sender, EventArgs e)
        {
            if (row_idx >= 0)
            {
                CShopRec shop = (CShopRec)shops[row_idx];
                // FShopDaten is opened with the selected record, and on OK the whole list slot is
                // replaced with the record it returns.
                FShopDaten ds = new FShopDaten(shop);

                if (ds.ShowDialog() == DialogResult.OK)
                {
                    shops[row_idx] = ds.GetShop();
                    dataGrid1.DataSource = null;
                    BindArrayListToGrid();

                    aenderung = true;
                }
            }
        }

        private void BShopDel_Click(object sender, EventArgs e)
        {
            if (row_idx >= 0)
            {
                // The default button is No, so pressing Enter does not delete.
                if (MessageBox.Show("Soll der ausgewählte Eintrag wirklich gelöscht werden?", "Eintrag löschen?", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    shops.RemoveAt(row_idx);
                    ((CurrencyManager)BindingContext[shops]).Refresh();
                    dataGrid1.DataSource = null;
                    BindArrayListToGrid();
                    aenderung = true;
                }
            }
        }

        /// <summary>
        /// Also called from BEnde_Click and tabControl1_Selected. Rebuilding the combo box
        /// afterwards keeps its names and indices in step with the saved list.
        /// </summary>
        private void BSave_Click(object sender, EventArgs e)
        {
            SaveShops();
            SetShopAuswahl();
            aenderung = false;
        }

        /// <summary>
        /// Relies on the combo box holding the shops in list order, so the combo index selects the
        /// matching record.
        /// </summary>
        private void CbShop_SelectedIndexChanged(object sender, EventArgs e)
        {
            CGlobal.akt_shop_idx = CbShop.SelectedIndex;
            CGlobal.akt_shop = (CShopRec)shops[CbShop.SelectedIndex];
        }

        /// <summary>
        /// Shop records shared by the grid, the combo box and the shop file; aenderung marks list
        /// changes not yet written, and akt_tab is the index of the page last selected.
        /// </summary>
        public ArrayList shops;
        private int akt_tab;
        private bool aenderung;

        private void tabControl1_Selected(object sender, TabControlEventArgs e)
        {
            // Offers to save only when leaving the shop page with unsaved changes; switching to
            // the same page does not prompt.
            if (akt_tab == 2 && aenderung && e.TabPageIndex != 2)
            {
                if (MessageBox.Show("Möchten Sie die Änderungen der Shop Daten speichern?", "Änderungen speichern?", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    BSave_Click(sender, null);
                }
            }

            akt_tab = e.TabPageIndex;
        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Shows CGlobal.OpnPorts as a comma list: ports 3 and 5 become "3,5", and an empty list
        /// leaves the box empty.
        /// </summary>
        private void LoadOpnPorts()
        {
            String ports = "";

            foreach (int i in CGlobal.OpnPorts)
            {
                if(ports != "")
                    ports += ",";

                ports += i;
            }

            TbOpnPorts.Text = ports;
        }

        private void OpenFile1_Click(object sender, EventArgs e)
        {
            openFileDialog1.InitialDirectory = TbHtmlDir.Text;
            openFileDialog1.FileName = TbHtmlVorlage.Text;
            
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // Only the file name is kept; the folder comes from the HTML directory setting.
                TbHtmlVorlage.Text = Path.GetFileName(openFileDialog1.FileName);
            }
        }
                
        private int CbIdx;       

        /// <summary>
        /// The read-only text box works as a button: after the port dialog closes, the box is
        /// rebuilt from CGlobal.OpnPorts so any change shows.
        /// </summary>
        private void TbOpnPorts_Click(object sender, EventArgs e)
        {
            FPortsAuswahl p = new FPortsAuswahl();
            p.ShowDialog();
            LoadOpnPorts();
        }

        private void FEinstellungen_Load(object sender, EventArgs e)
        {

        }        
    }
}
