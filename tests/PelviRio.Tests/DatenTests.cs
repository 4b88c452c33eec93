/*
 * Tests how CGlobal.CreateOutFile turns the separated scanner input into NORTATEC, UGL and CSV
 * files. They also cover how the file list, the editor, the merge and the HTML builder work on the
 * results. CGlobal holds static state, so each test sets the fields its expectations depend on.
 * The form tests call private handlers and read private controls by name, so renaming a control or
 * a handler breaks them at run time rather than at compile time.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace PelviRio.Tests
{
    public class DatenTests : Testordner
    {
        /// <summary>
        /// One order: a V head line with six fields and two A positions whose quantities are
        /// "3.000" and "12".
        /// </summary>
        private const string Auftrag = "V|123456789012|654321|x|Muster|Bau\r\nA|4711|3.000|Berlin\r\nA|0815|12|Ulm\r\n";

        [Fact]
        public void FormatFileNORTATEC_SchreibtKopfUndPositionen()
        {
            string datei;
            string[] zeilen = Wandle("NORTATEC", Auftrag, out datei);

            Assert.StartsWith("654321__", Path.GetFileName(datei));
            // Head lines are padded to 103 characters and positions to 41. A position holds the
            // place cut or padded to four characters ("Berlin" gives "Berl", "Ulm" gives "Ulm "),
            // then the article, then the quantity with its dot dropped and zero-padded to eight
            // digits: "3.000" gives 00003000 and "12" gives 00000012. The file name starts with
            // the third head field.
            Assert.Equal(new[] {
                "V 345678123456789012654321".PadRight(103),
                "A Berl4711             00003000".PadRight(41),
                "A Ulm 0815             00000012".PadRight(41) }, zeilen);

            // Zwei Aufträge desselben Lieferanten in derselben Sekunde ergeben zwei Dateien.
            File.WriteAllText(CGlobal.TEMP_VERZEICHNIS + CGlobal.MDE_DATEN_NAME, Auftrag + Auftrag);
            // The second file of that second needs a name that differs from the first, or the two
            // orders would overwrite each other.
            Assert.True(CGlobal.CreateOutFile(CGlobal.TEMP_VERZEICHNIS + CGlobal.MDE_DATEN_NAME));
            Assert.Equal(2, CGlobal.neue_dateien.Count);
        }

        [Fact]
        public void FormatFileNORTATEC_PositionOhneKopf_ErhaeltKopfMitUglKunde()
        {
            CGlobal.UGL_Kunde = "K77";
            string datei;
            string[] zeilen = Wandle("NORTATEC", "A|4711|1|Ulm\r\n", out datei);

            Assert.StartsWith("K77__", Path.GetFileName(datei));
            // A position without a head line gets a generated head of 18 digits followed by
            // UGL_Kunde, and the file name starts with UGL_Kunde.
            Assert.Matches("^V [0-9]{18}K77$", zeilen[0]);
            Assert.Equal("A Ulm 4711             00000001".PadRight(41), zeilen[1]);
        }

        [Fact]
        public void FormatFileUGL_StandardUndDiconKopf_MitLaufenderNummer()
        {
            CGlobal.UGL_STD_NAME = true;
            CGlobal.UGL_Version = "02.00";
            CGlobal.UGL_LEN_KOP = 161;
            CGlobal.UGL_LEN_POA = 182;
            CGlobal.UGL_LEN_END = 163;
            string[] positionen = {
                "POA".PadRight(23) + "4711           00000003000".PadRight(159),
                "POA".PadRight(23) + "0815           00000000012".PadRight(159),
                "END".PadRight(163) };
            // Standard UGL name: "A", the date as yyyyMMdd without its first digit, then a running
            // number per call (.001, .002).
            string name = "A" + DateTime.Now.ToString("yyyyMMdd").Substring(1);

            CGlobal.DICON = false;
            string datei;
            string[] zeilen = Wandle("UGL", Auftrag, out datei);
            Assert.Equal(name + ".001.ugl", Path.GetFileName(datei));
            // Standard head line: "KOP" padded to 40, then the first and third head fields joined,
            // padded to 116, then the version padded to 161. In the positions "3.000" becomes
            // 00000003000 (dot dropped, 11 digits), and an END line of 163 characters closes the
            // file.
            Assert.Equal(new[] { ("KOP".PadRight(40) + "123456789012654321").PadRight(116) + "02.00".PadRight(45) }.Concat(positionen), zeilen);

            CGlobal.DICON = true;
            CGlobal.UGL_Kunde = "K1";
            CGlobal.UGL_Lieferant = "L1";
            CGlobal.UGL_art = "AA";
            CGlobal.UGL_Waehrung = "EUR";
            CGlobal.UGL_Name = "Muster GmbH";
            zeilen = Wandle("UGL", Auftrag, out datei);
            Assert.Equal(name + ".002.ugl", Path.GetFileName(datei));
            // The DICON head line takes customer and supplier at 10 characters each, the type, 15
            // blanks, the fifth and sixth head fields joined and padded to 50, 23 blanks, then
            // currency, version and name, padded to 161. The positions do not change.
            Assert.Equal(new[] { ("KOP" + "K1".PadRight(10) + "L1".PadRight(10) + "AA" + new string(' ', 15) + "MusterBau".PadRight(50)
                + new string(' ', 23) + "EUR02.00Muster GmbH").PadRight(161) }.Concat(positionen), zeilen);
        }

        [Fact]
        public void FormatFileUGL_KopfOhnePositionen_SchreibtKeineDatei()
        {
            CGlobal.akt_shop = new CShopRec("Erika", "EB", "UGL", "", "", "", "");
            string eingang = CGlobal.TEMP_VERZEICHNIS + CGlobal.MDE_DATEN_NAME;
            File.WriteAllText(eingang, "V|123456789012|654321|x|Muster|Bau\r\n");

            // A head line without positions writes no file but still counts as success, so the
            // caller deletes the input.
            Assert.True(CGlobal.CreateOutFile(eingang));
            Assert.Empty(Directory.GetFiles(CGlobal.DATEN_VERZEICHNIS));
        }

        [Fact]
        public void FormatFileCSV_MengeMitEinheit_DritteSpalteMitKomma_ZeileOhneMenge_UndNameInDerselbenSekunde()
        {
            // Ein Auftrag dieser oder der nächsten Sekunde liegt schon im Datenverzeichnis.
            foreach (DateTime t in new[] { DateTime.Now, DateTime.Now.AddSeconds(1) })
                File.WriteAllText(CGlobal.DATEN_VERZEICHNIS + "HS_" + t.ToString("yyMMddHHmmss") + ".csv", "1;1x1;1\r\n");
            string datei;
            // A line that holds only an article number is dropped. A missing quantity is written
            // as 1.
            Assert.Equal(new[] { "4711;5x10;1", "0815;2x2y5;1" }, Wandle("CSV", "4711;5x10\r\n0816\r\n0815;2x3;2,5\r\n", out datei));
            // Both timestamp names are already taken, so the suffix _1 is added.
            Assert.EndsWith("_1.csv", datei);
        }

        [Fact]
        public void CreateOutFile_OhneDatenverzeichnis_MeldetFehler()
        {
            CGlobal.akt_shop = new CShopRec("Erika", "EB", "NORTATEC", "", "", "", "");
            string eingang = CGlobal.TEMP_VERZEICHNIS + CGlobal.MDE_DATEN_NAME;
            File.WriteAllText(eingang, Auftrag);
            Directory.Delete(CGlobal.DATEN_VERZEICHNIS);

            // A missing data directory makes CreateOutFile return false instead of throwing.
            Assert.False(CGlobal.CreateOutFile(eingang));
        }

        [Fact]
        public void FUGS_FILES_ListeZeigtDieDateienDesShoptyps_UndDerEditorSpeichertMitCrLf()
        {
            string datei;
            Wandle("NORTATEC", Auftrag, out datei);
            File.WriteAllText(CGlobal.DATEN_VERZEICHNIS + "b.ugl", "");

            using (FUGS_FILES f = new FUGS_FILES())
            {
                Rufe(f, "GetFiles");
                // Only files with the extension of the current shop type are listed, so b.ugl is
                // left out.
                Assert.Equal(new object[] { datei }, ((ListBox)Feld(f, "listBox1")).Items.Cast<object>());
            }

            using (FNortatecEditor editor = new FNortatecEditor(datei))
            {
                TextBox text = (TextBox)Feld(editor, "TbDaten");
                Assert.Equal(File.ReadAllText(datei), text.Text);
                text.Text = "V 1\nA 2\n";
                Rufe(editor, "BOK_Click", null, EventArgs.Empty);
            }
            // The bare LF line ends typed into the box come back as CR LF.
            Assert.Equal("V 1\r\nA 2\r\n", File.ReadAllText(datei));
        }

        [Fact]
        public void FUGS_FILES_Zusammenfuehren_BehaeltUmlaute_UndLoeschtDieQuelleMitDemZielnamenNicht()
        {
            CGlobal.akt_shop = new CShopRec("Erika", "EB", "NORTATEC", "", "", "", "");
            Encoding ansi = Encoding.GetEncoding(1252);
            File.WriteAllText(CGlobal.DATEN_VERZEICHNIS + "a.nortatec", "V Köln\r\n", ansi);
            File.WriteAllText(CGlobal.DATEN_VERZEICHNIS + "b.nortatec", "A Straße\r\n", ansi);

            using (FUGS_FILES f = new FUGS_FILES())
            using (Timer t = new Timer { Interval = 100 })
            {
                Rufe(f, "GetFiles");
                ListBox liste = (ListBox)Feld(f, "listBox1");
                liste.SetSelected(0, true);
                liste.SetSelected(1, true);
                // Der Namensdialog bekommt "A.nortatec": unter Windows dieselbe Datei wie a.nortatec.
                t.Tick += (s, e) =>
                {
                    FNeuerNORTATECName dialog = Application.OpenForms.OfType<FNeuerNORTATECName>().FirstOrDefault();
                    if (dialog == null) return;
                    t.Stop();
                    ((TextBox)Feld(dialog, "TbNeuerName")).Text = "A.nortatec";
                    Rufe(dialog, "BOK_Click", null, EventArgs.Empty);
                };
                // BCat_Click shows the name dialog modally and blocks. The timer ticks inside that
                // dialog's message loop, fills in the name and confirms, or the test would hang.
                t.Start();
                Rufe(f, "BCat_Click", null, EventArgs.Empty);
            }

            string text = File.ReadAllText(CGlobal.DATEN_VERZEICHNIS + "A.nortatec", ansi);
            Assert.Contains("V Köln\r\n", text);
            Assert.Contains("A Straße\r\n", text);
            // Windows file names ignore case, so the target A.nortatec is the same file as
            // a.nortatec. That source survives the merge while b.nortatec is deleted, and the code
            // page 1252 umlauts come through unchanged.
            Assert.True(File.Exists(CGlobal.DATEN_VERZEICHNIS + "a.nortatec"));
            Assert.False(File.Exists(CGlobal.DATEN_VERZEICHNIS + "b.nortatec"));
        }

        [Fact]
        public void CHtmlCreater_FuelltDieVorlageMitJederZeileDerDatei()
        {
            CGlobal.HTML_VERZEICHNIS = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "html");
            string datei;
            string[] zeilen = Wandle("NORTATEC", Auftrag, out datei);

            CHtmlCreater creater = new CHtmlCreater(CGlobal.akt_shop.Html_template, datei);
            string html;
            Assert.True(creater.LoadHtmlTemplate());
            Assert.True(creater.LoadNortatecDaten());
            Assert.True(creater.CreateHtml(CGlobal.akt_shop, out html));

            // The page is written to TEMP_VERZEICHNIS as the dealer name plus _1.html.
            Assert.Equal(Path.Combine(CGlobal.TEMP_VERZEICHNIS, "Erika_1.html"), html);
            string seite = File.ReadAllText(html);
            // Each line of the data file becomes one hidden input, in file order, and count holds
            // the number of lines: 3 here.
            Assert.Equal(zeilen.Select(z => "<input type=\"hidden\" name=\"data[][data]\" value=\"" + z + "\">"),
                Regex.Matches(seite, "<input[^>]*data\\[\\]\\[data\\][^>]*>").Cast<Match>().Select(m => m.Value));
            Assert.Contains("name=\"count\" value=\"3\"", seite);
            Assert.Contains("action=\"http://shop.example/bestellen\"", seite);
            Assert.Contains("value=\"user1\"", seite);
            Assert.Contains("<h1>Erika</h1>", seite);
        }
    }
}
