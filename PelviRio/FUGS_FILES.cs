/*
 * Shows the current shop type's data files in a list and lets the user edit, delete, merge or
 * render one of them to HTML. GetFiles builds the list from the data folder and runs on Load and
 * after each change, and its entries are full paths that the handlers use directly. Each button
 * handler first stores the path it works on in nortatec_auswahl, which CreateHtmlFile then reads.
 * CreateHtmlFile runs the CHtmlCreater steps in a fixed order: template, data, HTML, then open.
 * The constructor that takes a path runs that export at once.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Collections;

namespace PelviRio
{
    /// <summary>
    /// Lists the current shop type's files in the data folder. Given a file path, the form renders
    /// only that file and needs no user choice.
    /// </summary>
    public class FUGS_FILES : Form
    {
        #region Properties
        /// <summary>
        /// True only when a file path was passed to the constructor; a successful HTML export then
        /// closes the form.
        /// </summary>
        bool auto_modus;
        /// <summary>
        /// Paths from the last directory scan, each the data folder joined with a file name; the
        /// list box holds the same strings.
        /// </summary>
        string[] nortatec_dateien;
        /// <summary>
        /// Full path of the file the last action worked on; every button handler overwrites it.
        /// </summary>
        string nortatec_auswahl;


        #endregion

        #region Initialize
        private System.ComponentModel.IContainer components;
        private ListBox listBox1;
        private Button BBearbeiten;
        private Button BDelete;
        private Button BCat;
        private Button button4;
        private Button BSend;
        private Button BEnde;
        private Button BRefresh;

        /// <summary>
        /// Disposes the designer container if there is one, then lets Form dispose its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The list allows extended multi-selection (Shift and Ctrl ranges), which the merge button
        /// needs; BEnde is also the CancelButton, so Escape closes the form.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FUGS_FILES));
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.BBearbeiten = new System.Windows.Forms.Button();
            this.BDelete = new System.Windows.Forms.Button();
            this.BCat = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.BSend = new System.Windows.Forms.Button();
            this.BEnde = new System.Windows.Forms.Button();
            this.BRefresh = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // listBox1
            // 
            this.listBox1.FormattingEnabled = true;
            this.listBox1.ItemHeight = 16;
            this.listBox1.Location = new System.Drawing.Point(12, 12);
            this.listBox1.Name = "listBox1";
            this.listBox1.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listBox1.Size = new System.Drawing.Size(322, 260);
            this.listBox1.TabIndex = 0;
            // 
            // BBearbeiten
            // 
            this.BBearbeiten.Location = new System.Drawing.Point(365, 12);
            this.BBearbeiten.Name = "BBearbeiten";
            this.BBearbeiten.Size = new System.Drawing.Size(153, 32);
            this.BBearbeiten.TabIndex = 1;
            this.BBearbeiten.Text = "Bearbeiten";
            this.BBearbeiten.UseVisualStyleBackColor = true;
            this.BBearbeiten.Click += new System.EventHandler(this.BBearbeiten_Click);
            // 
            // BDelete
            // 
            this.BDelete.Location = new System.Drawing.Point(365, 50);
            this.BDelete.Name = "BDelete";
            this.BDelete.Size = new System.Drawing.Size(153, 32);
            this.BDelete.TabIndex = 2;
            this.BDelete.Text = "Löschen";
            this.BDelete.UseVisualStyleBackColor = true;
            this.BDelete.Click += new System.EventHandler(this.BDelete_Click);
            // 
            // BCat
            // 
            this.BCat.Location = new System.Drawing.Point(365, 88);
            this.BCat.Name = "BCat";
            this.BCat.Size = new System.Drawing.Size(153, 32);
            this.BCat.TabIndex = 3;
            this.BCat.Text = "Zusammenführen";
            this.BCat.UseVisualStyleBackColor = true;
            this.BCat.Click += new System.EventHandler(this.BCat_Click);
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(365, 163);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(153, 32);
            this.button4.TabIndex = 4;
            this.button4.Text = "per E-Mail senden";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Visible = false;
            // 
            // BSend
            // 
            this.BSend.Location = new System.Drawing.Point(365, 201);
            this.BSend.Name = "BSend";
            this.BSend.Size = new System.Drawing.Size(153, 32);
            this.BSend.TabIndex = 5;
            this.BSend.Text = "Übertragen";
            this.BSend.UseVisualStyleBackColor = true;
            this.BSend.Click += new System.EventHandler(this.BSend_Click);
            // 
            // BEnde
            // 
            this.BEnde.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BEnde.Location = new System.Drawing.Point(365, 280);
            this.BEnde.Name = "BEnde";
            this.BEnde.Size = new System.Drawing.Size(153, 32);
            this.BEnde.TabIndex = 6;
            this.BEnde.Text = "Beenden";
            this.BEnde.UseVisualStyleBackColor = true;
            this.BEnde.Click += new System.EventHandler(this.BEnde_Click);
            // 
            // BRefresh
            // 
            this.BRefresh.Location = new System.Drawing.Point(12, 280);
            this.BRefresh.Name = "BRefresh";
            this.BRefresh.Size = new System.Drawing.Size(322, 32);
            this.BRefresh.TabIndex = 7;
            this.BRefresh.Text = "Ansicht aktualisieren";
            this.BRefresh.UseVisualStyleBackColor = true;
            this.BRefresh.Click += new System.EventHandler(this.BRefresh_Click);
            // 
            // FUGS_FILES
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.CancelButton = this.BEnde;
            this.ClientSize = new System.Drawing.Size(530, 324);
            this.Controls.Add(this.BRefresh);
            this.Controls.Add(this.BEnde);
            this.Controls.Add(this.BSend);
            this.Controls.Add(this.button4);
            this.Controls.Add(this.BCat);
            this.Controls.Add(this.BDelete);
            this.Controls.Add(this.BBearbeiten);
            this.Controls.Add(this.listBox1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FUGS_FILES";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "NORTATEC-Dateien";
            this.Load += new System.EventHandler(this.NORTATEC_FILES_Load);
            this.ResumeLayout(false);

        }
        #endregion


        #region Constructor
        /// <summary>
        /// List-only mode: an HTML export started from the send button leaves the form open.
        /// </summary>
        public FUGS_FILES()
        {
            MInit();
            auto_modus = false;
        }

        /// <summary>
        /// Renders the given file right away, before the form is shown; Load still fills the list
        /// afterwards.
        /// </summary>
        public FUGS_FILES(string _nortatec_auswahl)
        {
            MInit();
            auto_modus = true;
            // Must be set before CreateHtmlFile, because that method builds its CHtmlCreater from
            // this field.
            nortatec_auswahl = _nortatec_auswahl;
            CreateHtmlFile();
        }

        /// <summary>
        /// Both constructors go through here, so the controls exist before any other step runs.
        /// </summary>
        private void MInit()
        {
            InitializeComponent();
        }

        #endregion

        #region Form
        /// <summary>
        /// Load runs when the form is first shown, so in auto mode the list reflects the folder
        /// after the export and any deletion it did.
        /// </summary>
        void NORTATEC_FILES_Load(object sender, EventArgs e)
        {
            GetFiles();
        }

        /// <summary>
        /// Rebuilds the list from scratch each time: sets the title, clears the entries, then scans
        /// the data folder. It is called on Load, by refresh, and after deletes and merges.
        /// </summary>
        private void GetFiles()
        {
            try
            {
                // The pattern is "*." plus the lower-case shop type, e.g. type "NORTATEC" gives
                // "*.nortatec", the extension that the formatters write.
                string nortatec_ext = "*." + CGlobal.akt_shop.Typ.ToLower();

                // For type "NORTATEC" the title becomes "NORTATEC-Dateien (*.nortatec)".
                Text = CGlobal.akt_shop.Typ + "-Dateien (" + nortatec_ext.ToLower() + ")";

                listBox1.Items.Clear();
                // A missing data folder closes the form instead of leaving an empty list.
                if (System.IO.Directory.Exists(CGlobal.DATEN_VERZEICHNIS))
                {
                    // Only the top level of the data folder is scanned; subfolders are ignored.
                    nortatec_dateien = System.IO.Directory.GetFiles(CGlobal.DATEN_VERZEICHNIS, nortatec_ext, SearchOption.TopDirectoryOnly);
                    foreach (string nortatec in nortatec_dateien)
                        listBox1.Items.Add(nortatec);
                }
                else
                {
                    MessageBox.Show("Kein Datenverzeichnis gefunden");
                    this.Close();
                }
               
            }
            catch (Exception ex)
            {
                // The list stays cleared, and the user is told why.
                MessageBox.Show("Dateien konnten nicht gelesen werden: " + ex.Message);
            }
        }

        #endregion

        #region Events
        /// <summary>
        /// Renders the selected file through CreateHtmlFile; auto_modus is false here, so the form
        /// stays open afterwards.
        /// </summary>
        private void BSend_Click(object sender, EventArgs e)
        {
            // Exactly one entry must be selected; none or several only shows a hint.
            if (this.listBox1.SelectedIndices.Count != 1)
            {
                MessageBox.Show("Zum Senden darf nur eine Datei ausgewählt werden.");
            }
            else
            {
                // With exactly one selected index, SelectedIndex equals that index, so this test
                // passes whenever the count check did.
                if (listBox1.SelectedIndex >= 0)
                {
                    // Entries are the full paths from GetFiles, so the item text is usable as a
                    // file path.
                    nortatec_auswahl = listBox1.SelectedItem.ToString();

                    // HTML-Datei erstellen
                    CreateHtmlFile();
                }
            }
        }

        /// <summary>
        /// Each step runs only if the previous one returned true; the first failure shows its own
        /// message and ends the export.
        /// </summary>
        private void CreateHtmlFile()
        {
            // CreateHtml fills this through its out parameter with the path of the generated page,
            // which is then handed to ExecuteNewHtmlFile.
            string newHtmlFile = "";
            // HTML-Datei erstellen
            CHtmlCreater nortatecCreater = new CHtmlCreater(CGlobal.akt_shop.Html_template, nortatec_auswahl);
            // The template comes from the current shop, and the data file is the path passed to
            // the constructor above.
            if (nortatecCreater.LoadHtmlTemplate())
            {
                if (nortatecCreater.LoadNortatecDaten())
                {
                    if (nortatecCreater.CreateHtml(CGlobal.akt_shop, out newHtmlFile))
                    {
                        if (nortatecCreater.ExecuteNewHtmlFile(newHtmlFile))
                        {

                            // Datei löschen?
                            if (CGlobal.auto_del)
                            {
                                // Deletion is offered only after the page was opened and only when
                                // CGlobal.auto_del is set; Yes is the default button here.
                                if (System.Windows.Forms.MessageBox.Show("Datei: <" + nortatec_auswahl + "> löschen?", "Löschen?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                                {
                                    try
                                    {
                                        // If the delete throws, GetFiles is skipped, so the list
                                        // keeps showing the entry.
                                        File.Delete(nortatec_auswahl);
                                        GetFiles();
                                    }
                                    catch (Exception fex)
                                    {
                                        // A failed delete is only logged, not shown to the user.
                                        CGlobal.AddLog(fex.Message);
                                    }
                                }

                            }


                            // Auto mode closes only after the whole chain succeeded; on any
                            // failure the form stays open with its message shown.
                            if (auto_modus)
                                this.Close();
                        }
                        else
                        {
                            MessageBox.Show("HTML-Datei konnte nicht ausgeführt werden");
                        }
                    }
                    else
                    {
                        MessageBox.Show("HTML konnte nicht erstellt werden.");
                    }
                }
                else
                {
                    MessageBox.Show("Daten Datei konnten nicht geladen werden.");
                }
            }
            else
            {
                MessageBox.Show("HTML-Template konnte nicht geladen werden.");
            }
        }

        private void BEnde_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Opens the editor modally for the one selected file and disposes it once it closes. The
        /// list is not reloaded afterwards, so changes on disk show only after a refresh.
        /// </summary>
        private void BBearbeiten_Click(object sender, EventArgs e)
        {
            if (this.listBox1.SelectedIndices.Count != 1)
            {
                MessageBox.Show("Zum Bearbeiten darf nur eine Datei ausgewählt werden.");
            }
            else
            {
                if (listBox1.SelectedIndex >= 0)
                {
                    nortatec_auswahl = listBox1.SelectedItem.ToString();
                    FNortatecEditor fNortatecEditor = new FNortatecEditor(nortatec_auswahl);
                    fNortatecEditor.ShowDialog();
                    fNortatecEditor.Dispose();
                }
            }
        }

        /// <summary>
        /// If the selected file no longer exists, nothing happens and the list is not refreshed.
        /// </summary>
        private void BDelete_Click(object sender, EventArgs e)
        {
            if (this.listBox1.SelectedIndices.Count != 1)
            {
                MessageBox.Show("Zum Löschen darf nur eine Datei ausgewählt werden.");
            }
            else
            {
                if (listBox1.SelectedIndex >= 0)
                {
                    nortatec_auswahl = listBox1.SelectedItem.ToString();
                    if (System.IO.File.Exists(nortatec_auswahl))
                    {
                        // No is the default button, so pressing Enter keeps the file.
                        if (MessageBox.Show("Ausgewählte Datei wirklich löschen?", nortatec_auswahl, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                        {
                            try
                            {
                                File.Delete(nortatec_auswahl);
                            }
                            catch (Exception fex)
                            {
                                CGlobal.AddLog(fex.Message);
                                MessageBox.Show("Datei konnte nicht gelöscht werden: " + fex.Message);
                            }
                            // Runs whether or not the delete succeeded, so the list always matches
                            // the folder afterwards.
                            GetFiles();
                        }
                    }
                }
            }
        }

        private void BCat_Click(object sender, EventArgs e)
        {
            // Records the source paths in list order; the name dialog gets them, and the delete
            // loop walks them after the merged file is written.
            ArrayList myNortatec;
            string newText = "";
            myNortatec = new ArrayList();

            // At least two entries are required to merge.
            if (this.listBox1.SelectedIndices.Count <= 1)
            {
                MessageBox.Show("Zum Zusammenführen von Dateien müssen mehrere Einträge ausgewählt werden.");
                return;
            }

            try
            {
                // Contents are joined in list order with nothing between them, and are read and
                // written as code page 1252, like CHtmlCreater reads them, so every byte stays.
                foreach (int idx in this.listBox1.SelectedIndices)
                {
                    // The field is reused. After the loop it holds the last source, and after the
                    // dialog it holds the target path.
                    nortatec_auswahl = listBox1.Items[idx].ToString();
                    myNortatec.Add(nortatec_auswahl);
                    using (StreamReader sr = new StreamReader(nortatec_auswahl, Encoding.GetEncoding(1252)))
                    {
                        newText += (sr.ReadToEnd());
                    }
                }

                // The dialog receives the source list, and neuer_name is read only after OK.
                FNeuerNORTATECName neuerName = new FNeuerNORTATECName(myNortatec);
                if (neuerName.ShowDialog() == DialogResult.OK)
                {
                    // The name is taken relative to the data folder, and an existing file with
                    // that name is overwritten.
                    nortatec_auswahl = Path.Combine(CGlobal.DATEN_VERZEICHNIS, neuerName.neuer_name);
                    // The append flag is false, so an existing target is truncated rather than
                    // extended.
                    using (StreamWriter sw = new StreamWriter(nortatec_auswahl, false, Encoding.GetEncoding(1252)))
                    {
                        sw.Write(newText);
                    }

                    // Löschen der ausgewählten Dateien
                    foreach (string delFile in myNortatec)
                    {
                        // Sources are compared with the full target path, ignoring case as Windows
                        // does, so keeping a source's name (the dialog suggests the last one) keeps
                        // that file, which now holds the merged text.
                        if (string.Compare(delFile, nortatec_auswahl, StringComparison.OrdinalIgnoreCase) != 0)
                            File.Delete(delFile);
                    }

                    // The list is reloaded only after a confirmed merge; on Cancel nothing was
                    // written or deleted.
                    GetFiles();
                }
                // Reached after either dialog result, but skipped when an exception jumps to the
                // catch.
                neuerName.Dispose();
            }
            catch (Exception exc)
            {
                // Files deleted before the error stay deleted.
                System.Windows.Forms.MessageBox.Show("Fehler beim Zusammenführen der Dateien: " + exc.Message);
            }
        }

        /// <summary>
        /// Reloads the list so that changes made outside the form show up.
        /// </summary>
        private void BRefresh_Click(object sender, EventArgs e)
        {
            GetFiles();
        }

        #endregion
    }
}
