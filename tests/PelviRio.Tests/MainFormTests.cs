/*
 * Starts the main window with an ini file and a two-shop Shops.txt placed in the application base
 * directory, then checks what happens at startup and on a timer tick. These two files lie outside
 * the per-test folder, so Dispose deletes them before the base class removes that folder.
 */
using System;
using System.IO;
using Xunit;

namespace PelviRio.Tests
{
    public class MainFormTests : Testordner
    {
        private readonly string ini = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, CGlobal.KONFIG_DATEI);
        private readonly string shops = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, CGlobal.SHOP_DATEI);

        /// <summary>
        /// Starts the main window with an ini and a Shops.txt of two shops in the program folder.
        /// </summary>
        private MainForm Starte(string einstellungen)
        {
            // The data and temp folders are appended so that the ini points back to this test's
            // folders.
            File.WriteAllText(ini, einstellungen + "\nDATEN_VERZEICHNIS=" + CGlobal.DATEN_VERZEICHNIS + "\nTEMP_VERZEICHNIS=" + CGlobal.TEMP_VERZEICHNIS + "\n");
            File.WriteAllText(shops, "Grosshandel A;A;UGL;u;p;http://a.example;t.html\r\nGrosshandel B;B;NORTATEC;u;p;http://b.example;t.html\r\n");
            return new MainForm();
        }

        [Fact]
        public void LiestDieIni_WaehltDenShopNachShopIndex_UndLoeschtAlteSeiten()
        {
            // A leftover page in the temp folder should be deleted when the form starts.
            File.WriteAllText(CGlobal.TEMP_VERZEICHNIS + "alt.html", "");
            using (Starte("INFO=Testfirma\nSHOP_INDEX=1"))
            {
                Assert.Equal("Testfirma", CGlobal.INFOString);
                Assert.Equal("Grosshandel B", CGlobal.akt_shop.Haendler);
                Assert.False(File.Exists(CGlobal.TEMP_VERZEICHNIS + "alt.html"));
            }
        }

        [Fact]
        public void TimerWandeltDatenDat_UndEntferntDieEingabe()
        {
            string eingang = CGlobal.TEMP_VERZEICHNIS + CGlobal.MDE_DATEN_NAME;
            // SHOP_INDEX=1 selects Grosshandel B, a NORTATEC shop. The output is therefore
            // expected as one .nortatec file whose name begins with 654321, the third field of the
            // V line.
            File.WriteAllText(eingang, "V|123456789012|654321|x|M|B\r\nA|4711|3|Ulm\r\n");
            using (MainForm f = Starte("SHOP_INDEX=1\nOPH_ON=1\nSHOP_SELECT=0\nAUTO_SEND=0\nOPN_PORTS="))
            {
                Rufe(f, "timer1_Tick", null, EventArgs.Empty);
            }
            Assert.False(File.Exists(eingang));
            Assert.Single(Directory.GetFiles(CGlobal.DATEN_VERZEICHNIS, "654321__*.nortatec"));
        }

        public override void Dispose()
        {
            // Both files sit beside the test assembly, where the base Dispose does not reach them.
            File.Delete(ini);
            File.Delete(shops);
            base.Dispose();
        }
    }
}
