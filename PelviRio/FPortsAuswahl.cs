/*
 * Lets the user tick the serial ports that the scanners are read from, and stores their numbers in
 * CGlobal.OpnPorts. The constructor lists the machine's port names and adds every configured port
 * that is not currently present. It ticks exactly the names that match a number in OpnPorts. OK
 * turns each ticked name back into its number and replaces the whole list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PelviRio
{
    /// <summary>
    /// Auswahl der COM Ports für OPN2001 / CS1504 Scanner; OK übernimmt sie in CGlobal.OpnPorts.
    /// </summary>
    public class FPortsAuswahl : Form
    {
        #region Initialize
        private System.ComponentModel.IContainer components;
        private CheckedListBox ClbPorts;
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
            this.ClbPorts = new System.Windows.Forms.CheckedListBox();
            this.BOK = new System.Windows.Forms.Button();
            this.BAbbrechen = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // ClbPorts
            // 
            this.ClbPorts.CheckOnClick = true;
            this.ClbPorts.FormattingEnabled = true;
            this.ClbPorts.Location = new System.Drawing.Point(13, 12);
            this.ClbPorts.Name = "ClbPorts";
            this.ClbPorts.Size = new System.Drawing.Size(273, 172);
            this.ClbPorts.TabIndex = 0;
            // 
            // BOK
            // 
            this.BOK.Location = new System.Drawing.Point(162, 196);
            this.BOK.Name = "BOK";
            this.BOK.Size = new System.Drawing.Size(124, 31);
            this.BOK.TabIndex = 1;
            this.BOK.Text = "OK";
            this.BOK.UseVisualStyleBackColor = true;
            this.BOK.Click += new System.EventHandler(this.BOK_Click);
            // 
            // BAbbrechen
            // 
            this.BAbbrechen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BAbbrechen.Location = new System.Drawing.Point(13, 196);
            this.BAbbrechen.Name = "BAbbrechen";
            this.BAbbrechen.Size = new System.Drawing.Size(124, 31);
            this.BAbbrechen.TabIndex = 2;
            this.BAbbrechen.Text = "Abbrechen";
            this.BAbbrechen.UseVisualStyleBackColor = true;
            // 
            // FPortsAuswahl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.CancelButton = this.BAbbrechen;
            this.ClientSize = new System.Drawing.Size(300, 239);
            this.Controls.Add(this.BAbbrechen);
            this.Controls.Add(this.BOK);
            this.Controls.Add(this.ClbPorts);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FPortsAuswahl";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "COM Ports OPN2001 / CS1504";
            this.ResumeLayout(false);
        }
        #endregion

        #region Constructor
        public FPortsAuswahl()
        {
            InitializeComponent();

            // Sorting as strings puts "COM10" before "COM2".
            ArrayList a = new ArrayList(System.IO.Ports.SerialPort.GetPortNames());
            // Wie FEinstellungen.SetPorts: als Strings sortiert
            a.Sort();
            // A configured port that is absent now is appended after the sorted names, so a saved
            // choice stays visible and ticked.
            foreach (int port in CGlobal.OpnPorts)
            {
                if (!a.Contains("COM" + port))
                    a.Add("COM" + port);
            }
            foreach (string port in a)
            {
                ClbPorts.Items.Add(port, CGlobal.OpnPorts.Exists(p => "COM" + p == port));
            }
        }
        #endregion

        #region Events
        private void BOK_Click(object sender, EventArgs e)
        {
            try
            {
                List<int> ports = new List<int>();
                foreach (string port in ClbPorts.CheckedItems)
                {
                    // Wie FEinstellungen.SetVars: "COM6" ergibt 6.
                    ports.Add(Convert.ToInt32(port.Remove(0, 3)));
                }
                // OpnPorts is assigned only after every name has converted. A name that is not
                // "COM" plus digits makes Convert.ToInt32 throw, which leaves the old list in
                // place and keeps the form open.
                CGlobal.OpnPorts = ports;
                Close();
            }
            catch (Exception ex)
            {
                CGlobal.AddLog("Fehler Port Auswahl: " + ex.Message);
                MessageBox.Show("Fehler beim setzen der Ports");
            }
        }
        #endregion
    }
}
