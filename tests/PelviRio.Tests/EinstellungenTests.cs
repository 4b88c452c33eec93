/*
 * Tests the settings code in CGlobal (reading and writing the ini, trimming the log, updating the
 * NetO and NOS ini files) and the settings and port-selection forms. The tests read and change
 * shared static fields. For that reason each one starts from a fresh folder set up by Testordner
 * and puts back any limit it lowers. The forms' private handlers are called through reflection,
 * standing in for button clicks.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace PelviRio.Tests
{
    public class EinstellungenTests : Testordner
    {
        [Fact]
        public void WriteSettings_GibtJedenGelesenenWertZurueck()
        {
            // The round trip compares lines exactly, so these keys are listed in the order and
            // spelling that write_settings produces.
            string[] werte = {
                "[EINSTELLUNGEN]", "COMPORT=7", "PRG_PASS=geheim", "INFO=Testfirma GmbH", "SHOP_INDEX=2", "UGL_LEN_KOP=170", "UGL_LEN_POA=190",
                "UGL_LEN_END=171", "UGL_STD_NAME=0", "DATEN_VERZEICHNIS=d/", "TEMP_VERZEICHNIS=t/", "HTML_VERZEICHNIS=h",
                "HTML_TEMPLATE=v.html", "HTML_EXECUTE_DELAY=0", "OPH_ON=0", "TIMER_INTERVAL=2500", "OPN_PORTS=3;5",
                "AUTO_SEND=1", "AUTO_DEL=1", "SHOP_SELECT=1", "LOG=1", "DEBUG=1", "UGL=1", "NORTATEC=1", "DICON=1",
                "Name=Muster", "Kundennummer=K1", "Lieferantennummer=L1", "Anfrageart=AA", "Waehrungskennzeichen=EUR",
                "Versionskennzeichen=03.00" };
            string gelesen = Path.Combine(Ordner, "gelesen.ini"), geschrieben = Path.Combine(Ordner, "geschrieben.ini");
            File.WriteAllLines(gelesen, werte);

            // write_settings writes what read_settings loaded into CGlobal, so the read has to
            // succeed first.
            Assert.True(CGlobal.read_settings(gelesen));
            Assert.True(CGlobal.write_settings(geschrieben));

            Assert.Equal(werte, File.ReadAllLines(geschrieben));
        }

        [Fact]
        public void ReadSettings_OpnPortsEndenAmErstenFehler_UndEineFehlendeDateiWirft()
        {
            string ini = Path.Combine(Ordner, "PelviRio.ini");
            // Parsing of OPN_PORTS stops at the first entry that is not a number, so "x" ends the
            // list and the 5 after it is lost.
            File.WriteAllText(ini, "OPN_PORTS=3;x;5\n");

            CGlobal.read_settings(ini);

            Assert.Equal(new List<int> { 3 }, CGlobal.OpnPorts);
            // A missing file makes read_settings throw an IOException-derived exception instead of
            // returning false.
            Assert.ThrowsAny<IOException>(() => CGlobal.read_settings(Path.Combine(Ordner, "fehlt.ini")));
        }

        [Fact]
        public void AddLog_MitLog1_KuerztDieDateiUeberLogMax()
        {
            string ini = Path.Combine(Ordner, "PelviRio.ini");
            // LOG=1 turns logging on through read_settings, which has to run before AddLog.
            File.WriteAllText(ini, "LOG=1\n");
            CGlobal.read_settings(ini);
            // With the limit at 100, five entries push the file past it. The finally block puts
            // back 1600000 even if AddLog throws, because CGlobal is shared with later tests.
            CGlobal.log_max = 100;
            try
            {
                for (int i = 0; i < 5; i++)
                    CGlobal.AddLog("Z" + i);
            }
            finally
            {
                CGlobal.log_max = 1600000;
            }

            string log = File.ReadAllText(CGlobal.LOG_DATEI_ABSOLUT);
            Assert.True(log.Length <= 100);
            // The newest entry survives the trimming, and each entry ends in " | " plus its text
            // and a newline.
            Assert.EndsWith(" | Z4" + Environment.NewLine, log);
        }

        [Fact]
        public void FEinstellungen_NeueShopsWerdenGespeichert_UndDerGewaehlteWirdAktShop()
        {
            string datei = Path.Combine(Ordner, CGlobal.SHOP_DATEI);
            File.WriteAllText(datei, "Shop A;A;NORTATEC;u;p;http://a.example;a.html\r\n");
            CGlobal.akt_shop_idx = 0;
            CGlobal.HTML_TEMPLATE = "standard.html";

            using (FEinstellungen f = new FEinstellungen())
            {
                f.shops.Add(new FShopDaten(new CShopRec("Shop B", "B", "UGL", "u2", "p2", "http://b.example", "b.html")).GetShop());
                // An empty shop dialog gives a record with empty fields, except the template,
                // which comes from HTML_TEMPLATE ("standard.html" in the last expected line).
                f.shops.Add(new FShopDaten().GetShop());
                // Saving writes the existing shop and both new shops to the file. Changing the
                // combo box afterwards sets akt_shop_idx to 1.
                Rufe(f, "BSave_Click", null, EventArgs.Empty);
                ((ComboBox)Feld(f, "CbShop")).SelectedIndex = 1;
            }

            Assert.Equal(new[] { "Shop A;A;NORTATEC;u;p;http://a.example;a.html", "Shop B;B;UGL;u2;p2;http://b.example;b.html", ";;;;;;standard.html" },
                File.ReadAllLines(datei));
            Assert.Equal(1, CGlobal.akt_shop_idx);
            // A new form resolves akt_shop from the stored index, so the shop at index 1 (Shop B)
            // becomes current.
            using (new FEinstellungen())
            {
                Assert.Equal("Shop B", CGlobal.akt_shop.Haendler);
            }
        }

        [Fact]
        public void FPortsAuswahl_UebernimmtDieAngehaktenPorts()
        {
            CGlobal.OpnPorts = new List<int> { 3, 5 };

            using (FPortsAuswahl p = new FPortsAuswahl())
            {
                CheckedListBox liste = (CheckedListBox)Feld(p, "ClbPorts");
                // The form checks one "COMn" entry for each number in OpnPorts.
                Assert.Equal(new object[] { "COM3", "COM5" }, liste.CheckedItems.Cast<object>());
                liste.SetItemChecked(liste.Items.IndexOf("COM3"), false);
                // BOK_Click stores only the checked entries, so unchecking COM3 leaves {5}.
                Rufe(p, "BOK_Click", null, EventArgs.Empty);
            }

            Assert.Equal(new List<int> { 5 }, CGlobal.OpnPorts);
        }

        [Fact]
        public void NetOUndNosIni_BehaltenIhreZeilenAuchBeimZweitenSchreiben()
        {
            string neto = Path.Combine(Ordner, "NetO.ini"), nos = Path.Combine(Ordner, CGlobal.NOS_KONFIG_DATEI);
            File.WriteAllText(neto, "[NetO]\r\nCOMPORT=1\r\nDATENVERZEICHNIS=alt\r\nTEMPVERZEICHNIS=alt\r\n");
            File.WriteAllText(nos, "[NOS]\r\nNORTATECHome=alt\r\nX=1\r\n");
            CGlobal.comport = 4;

            // Writing twice shows that existing key lines are replaced in place, not appended
            // again.
            for (int i = 0; i < 2; i++)
            {
                Assert.True(CGlobal.write_comport_to_settings(neto));
                Assert.True(CGlobal.write_nortatec_to_nos_settings(nos));
            }

            // Empty entries are dropped, so the trailing CR LF adds no empty element.
            string[] zeilen = { "\r\n" };
            Assert.Equal(new[] { "[NetO]", "COMPORT=4", "DATENVERZEICHNIS=" + CGlobal.DATEN_VERZEICHNIS, "TEMPVERZEICHNIS=" + CGlobal.TEMP_VERZEICHNIS },
                File.ReadAllText(neto).Split(zeilen, StringSplitOptions.RemoveEmptyEntries));
            // Lines with other keys, such as X=1, are kept unchanged.
            Assert.Equal(new[] { "[NOS]", "NORTATECHome=" + CGlobal.DATEN_VERZEICHNIS, "X=1" },
                File.ReadAllText(nos).Split(zeilen, StringSplitOptions.RemoveEmptyEntries));
        }
    }
}
