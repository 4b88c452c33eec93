/*
 * Starts the Windows Forms application as a single instance. A named mutex, owned on creation,
 * decides whether this process shows the main form or only a message that the program is already
 * running.
 */
using System;
using System.Windows.Forms;
using System.Threading;
namespace PelviRio
{
    static class Program
    {
        /// <summary>
        /// Der Haupteinstiegspunkt für die Anwendung.
        /// </summary>
        [STAThread]
        static void Main()
        {
            bool createdNew;
            // createdNew is true only when no other process already holds a mutex of this name.
            Mutex m = new Mutex(true, "bc25daa5-6bc8-K65O-a2H6-0ca31a5d1232", out createdNew);
            if (createdNew)
            {
                // The finally block closes the mutex even if form creation or the message loop
                // throws.
                try
                {
                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);
                    MainForm mainForm = new MainForm();
                    // Application.Run is skipped when the form's DialogResult is already Cancel
                    // after construction.
                    if (mainForm.DialogResult != DialogResult.Cancel)
                    {
                        Application.Run(mainForm);
                    }

                }
                finally { m.Close(); }
            }
            else
            {
                MessageBox.Show("Programm <NORTATEC-NetO> ist bereits gestartet.");
            }

        }
    }
}
