/*
 * Holds the program's settings as static fields and turns received order files into supplier
 * files. CreateOutFile reads an input file and splits it into CR LF records. It hands them, by the
 * Typ of the shop in akt_shop, to the NORTATEC, UGL or CSV formatter. Each formatter builds
 * fixed-width or semicolon records and appends them through SaveRec into DATEN_VERZEICHNIS, where
 * a header call creates the file and records its name in neue_dateien. read_settings and
 * write_settings load and save the key=value file behind the fields, and two further writers
 * replace selected keys in a given ini file. AddLog appends timestamped lines under a lock and
 * trims the log through ClearLog; the other helpers copy, move, date or delete files, log failures
 * and return false.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Collections;
using System.Threading;
using System.Windows.Forms;


namespace PelviRio
{
    /// <summary>
    /// Konfigurationsklasse
    /// </summary>
    internal static class CGlobal
    {
        public static string LOG_DATEI = "PelviRio.log";
        /// <summary>
        /// AddLog and ClearLog use this path, not LOG_DATEI; as a bare file name it resolves
        /// against the process's current working directory unless something assigns a full path.
        /// </summary>
        public static string LOG_DATEI_ABSOLUT = "PelviRio.log";
        public static string KONFIG_DATEI = "PelviRio.ini";
        public static string KONFIG_DATEI_ABSOLUT = "PelviRio.ini";
        public static string SHOP_DATEI = "Shops.txt";    

        // Windows 7
        public static string ALLUSERS_VERZEICHNIS = @"C:\Windows\System32";
        public static string PROGRAMM_VERZEICHNIS = @"C:\Programme\Nordwind Software\NetO_NORTATEC";     
        public static string SYSTEM_VERZEICHNIS = @"C:\Windows\System32";


        // NOS Dateien und Konfiguration
        public static string NETO_DLL = "Neto.dll";
        public static string NETO_DLL_VERSION = "2, 1, 6, 0";
        public static string NOS_VERZEICHNIS = @"C:\Programme\NOS GmbH\";
        public static string NOS_KONFIG_DATEI = "BLCOnline.ini";


       // NOS Standard Verzeichnisse für Datenimport
       // C:\Programme\NOS GmbH\
       //            mdestamm\			                    MDE_STAMM_NAME = "Stamm.dat"
       //	          mdedaten\			                       MDE_DATEN_NAME = "daten.dat"
       public static string MDE_STAMM_NAME = "Stamm.dat";
       public static string MDE_DATEN_NAME = "daten.dat";
       public static string HS_DATEN_NAME = "hs_daten.DAT";
       public static string OPN_DATEN_NAME = "opn.DAT";

        // Pfade zu den Daten
       public static string DATEN_VERZEICHNIS = @"C:\NORTATEC\";
       /// <summary>
       /// DelTempHtml deletes the *.html files in this folder; read_settings loads it from
       /// TEMP_VERZEICHNIS and write_comport_to_settings copies it into another ini file.
       /// </summary>
       public static string TEMP_VERZEICHNIS = @"C:\TEMP\";
       public static string HTML_VERZEICHNIS = @"C:\Programme\Nordwind Software\PelviRio\html"; 
       public static string HTML_TEMPLATE = "OnlineOrderTemplate.html";

        // Aktuelle Konfiguration und Zustände
        public static string INFOString = "Nordwind Software GmbH 000/ 00 00 00 00";
        /// <summary>
        /// Saved as SHOP_INDEX by write_settings; read_settings sets it to 0, not back to -1, when
        /// the stored value does not parse as an integer.
        /// </summary>
        public static int akt_shop_idx = -1;
        /// <summary>
        /// CreateOutFile switches on this record's Typ, so it has to be assigned before any input
        /// file is converted; a null here surfaces as an exception that CreateOutFile logs and
        /// turns into false.
        /// </summary>
        public static CShopRec akt_shop = null;
        /// <summary>
        /// Rebuilt by every read_settings call after the file has been parsed, so entries in the
        /// settings file do not change it.
        /// </summary>
        public static CShopRec def_shop = null;
        /// <summary>
        /// Total widths of the UGL KOP, POA and END records. PadRight only widens, so a record
        /// whose fields already exceed the width keeps its longer length. read_settings restores
        /// these defaults when a value does not parse.
        /// </summary>
        public static int UGL_LEN_KOP = 161;
        public static int UGL_LEN_POA = 182;
        public static int UGL_LEN_END = 163;
        public static int html_delay = 300;     
        public static bool auto_send = false;   // Automatische Übertragung an Lieferanten
        public static bool auto_del = false;    // nach Übertragung Datei im Datenverzeichnis löschen
        public static bool shop_auswahl = false; // Auswahl der Lieferanten bei manueller Übertragung.
        /// <summary>
        /// Read from COMPORT, falling back to 1 when the value does not parse, and written both
        /// into the own settings and, by write_comport_to_settings, into another ini file.
        /// </summary>
        public static int comport = 1;
        public static int timer_interval = 1000;
        public static bool oph_on = true;  // Offene Posten  Haba (HabaAuftrag)
        // Ports der anderen Lieferanten
        public static List<int> OpnPorts = new List<int>();

        // UGL Default Kundenadresse
        public static bool UGL_STD_NAME = true;

        public static string PRGPass = "1234"; // Passwort für alle Programmfunktionen

        /// <summary>
        /// Private so that only read_settings changes it; AddLog writes nothing while it is false.
        /// </summary>
        private static bool log_on = false;
        public static bool Debug = false; // Kompletten Datenstrom loggen
        /// <summary>
        /// These two flags are only loaded and saved in this class; nothing shown here reads them
        /// otherwise.
        /// </summary>
        private static bool UGL_aktiv = false;
        private static bool NORTATEC_aktiv = false;

        // DICON Mandanteninfo
        public static bool DICON = false;
        /// <summary>
        /// These fields fill the DICON KOP record in FormatFileUGL, and UGL_Kunde also names the
        /// substitute NORTATEC header and its file.
        /// </summary>
        public static string UGL_Name = "";
        public static string UGL_Kunde = "";
        public static string UGL_Lieferant = "";
        public static string UGL_art = "";
        public static string UGL_Waehrung = "";
        /// <summary>
        /// Appended as a five-column field at column 116 of every KOP record in both UGL layouts.
        /// </summary>
        public static string UGL_Version = "02.00";

        /// <summary>
        /// ClearLog gets this from AddLog; once the log file grows past it, the file is cut back to
        /// its last log_max / 2 characters, 800000 with the default.
        /// </summary>
        public static int log_max = 1600000;        // max LOG Dateigröße 1,6 MB  
        /// <summary>
        /// Serializes AddLog so that concurrent threads neither interleave their lines nor append
        /// while another thread trims the file.
        /// </summary>
        private static Object sync = new Object();  // Objekt zum synchronisieren

        /// <summary>
        /// Bare names of the files SaveRec created during the current CreateOutFile call.
        /// CreateOutFile replaces it with an empty list first; before that it is null, so a header
        /// save fails inside SaveRec's try and returns false.
        /// </summary>
        public static ArrayList neue_dateien;

        /// <summary>
        /// Speichert die empfangenen Datensätze in eine Datei
        /// </summary>
        /// <param name="rec"></param>
        /// <returns></returns>
        private static bool SaveRec(string filename, bool header, string rec)
        {
            string ZFile;
            // filename is a bare name from FreierName or GetNewUGLName; DATEN_VERZEICHNIS must end
            // with a path separator, as its default does, because the two are joined by plain
            // concatenation.
            ZFile = DATEN_VERZEICHNIS + filename;
            try
            {
                // A header call only creates the file. If a file with this name already exists,
                // the record is not written, and true is still returned. The formatters take a free
                // name (FreierName), so this happens only when GetNewUGLName runs out of numbers.
                if (header && File.Exists(ZFile))
                {
                    return true; // Header bereits gespeichert
                }
                // Append mode lets header and position records accumulate in one file across
                // calls. Encoding.ASCII turns each non-ASCII character, such as an umlaut in a
                // name, into '?'. Each record gets a CR LF terminator.
                using (StreamWriter sw = new StreamWriter(ZFile, true, Encoding.ASCII))
                {
                    sw.Write(rec + "\r\n");
                }
                if (header)
                {
                    // Only the call that created the file registers it, so each new output file
                    // appears in neue_dateien once.
                    neue_dateien.Add(filename);
                }
                return true;
            }
            catch (Exception ex)
            {
                AddLog("Fehler SaveRec: " + ex.Message);
                return false;
            }
        }

        

        /// <summary>
        /// Liest die Eingangsdatei und durchläuft den entsprechenden NORTATEC/UGL Formatierer
        /// </summary>
        /// <param name="recs"></param>
        /// <returns></returns>
        public static bool CreateOutFile(string filename)
        {
            bool result;
            string[] recs;
            string buffer;

            // Reset before any formatter runs because SaveRec adds each newly created file name to
            // this list; after the call it holds the files produced from this input.
            neue_dateien = new ArrayList();

            try
            {
                // The whole file is read at once and split on CR LF only; StringSplitOptions.None
                // keeps empty entries, such as the one after a final CR LF, and every formatter
                // skips records of length zero.
                using (StreamReader sr = new StreamReader(filename))
                {
                    buffer = sr.ReadToEnd();
                    recs = buffer.Split(new string[] { "\r\n" }, StringSplitOptions.None);
                }
                
                // akt_shop must be set before this call. "HS" shares the CSV formatter. An unknown
                // type writes nothing and still returns true. A record that could not be saved
                // returns false, so the caller keeps the input.
                result = true;
                switch (akt_shop.Typ)
                {
                    case "NORTATEC": result = FormatFileNORTATEC(recs); break;
                    case "UGL": result = FormatFileUGL(recs); break;
                    case "CSV": result = FormatFileCSV(recs); break;
                    case "HS": result = FormatFileCSV(recs); break;
                    default: break;
                }                        
            }
            catch (Exception ex)
            {
                // Exceptions from a formatter end up here as well, for example a NORTATEC V record
                // whose customer field is shorter than eight characters, or a record with too few
                // '|' fields.
                AddLog("Fehler CreateOutFile <" + filename + ">: " + ex.Message);
                result = false;
            }
          
            return result;
        }

        /// <summary>
        /// Formatiert die Datensätze nach dem NORTATEC Format
        /// </summary>
        /// <param name="recs"></param>
        /// <returns></returns>
        public static bool FormatFileNORTATEC(String[] recs)
        {
            // first stays true until a position has been handled after a header; newrec is still
            // empty then only if no V record came first. Together they decide whether a substitute
            // header must be written.
            Boolean first = true;

            string menge;
            string artikel;
            string kunden;
            string lief;
            string nortatec_file = "";
            
            string newrec = "";

            string[] f;
            string typ;
         
            // Records are '|'-separated with the type in field 0: "V" is a header with customer in
            // field 1 and supplier in field 2; any other type is a position with article, quantity
            // and customer in fields 1 to 3.
            foreach (String rec in recs)
            {                
                if (rec.Length == 0) continue;
                f = rec.Split(new char[] {'|'});
                typ = f[0];
                if (typ == "V")  // Kopf
                {
                  // K(1,12) & LA(1,6) & KuDatum(3101) & KuUhrzeit(3103)
                  kunden = f[1].TrimEnd(new char[] {' '});
                  lief = f[2].TrimEnd(new char[] {' '});
                  // Substring(2, 6) takes six characters from index 2 of the customer field and
                  // throws when the trimmed field has fewer than eight characters; the full
                  // customer and supplier follow, and the record is padded to 103 columns.
                  newrec = "V " + kunden.Substring(2,6) + kunden + lief;
                  newrec = newrec.PadRight(103,' ');
                  // Each V header opens its own file named after the supplier and the current
                  // second; FreierName appends _1, _2 and so on when that name exists, and the
                  // header save creates the file.
                  nortatec_file = FreierName(lief + "__" + DateTime.Now.ToString("yyMMddHHmmss"), ".nortatec");
                  first = true;
                  if (!SaveRec(nortatec_file, true, newrec)) return false; // Header Datensatz muss als erstes geschrieben werden                 
                }
                else // Position
                {
                    if (first)
                    {
                        if (newrec.Length == 0)
                        {
                           // Positions that arrive before any V header get a substitute header
                           // built from the current time and UGL_Kunde, written once to a file
                           // named after UGL_Kunde.
                           newrec = "V " + DateTime.Now.ToString("yyMMddyyyyMMddHHmm") + UGL_Kunde;
                           nortatec_file = FreierName(UGL_Kunde + "__" + DateTime.Now.ToString("yyMMddHHmmss"), ".nortatec"); 
                           first = true;
                           if (!SaveRec(nortatec_file, true, newrec)) return false; // Header Datensatz muss als erstes geschrieben werden
                        }
                        first = false;
                    }

                    artikel = f[1];
                    menge = f[2];
                    kunden = f[3];
                    // Only the first four characters of the position's customer field are kept;
                    // shorter values are padded to four below.
                    if (kunden.Length > 4)
                    {
                        kunden = kunden.Substring(0, 4);
                    }                    
                    menge = FormatMengeNORTATEC(menge);
                    // Layout: "A " (2) + customer 4 + article padded to 17 + quantity of 8 digits
                    // = 31 columns, padded to 41. An article longer than 17 characters is not cut
                    // and pushes the quantity to the right.
                    newrec = "A " + kunden.PadRight(4,' ') + artikel.PadRight(17,' ') + menge;
                    newrec = newrec.PadRight(41,' ');
                    if (!SaveRec(nortatec_file, false, newrec)) return false;
                }
            } // Ende recs
            return true;
        }

        /// <summary>
        /// Liest den Namen der letzten erzeugten UGL Datei
        /// </summary>
        /// <returns></returns>
        public static string GetNewUGLName()
        {
            string filename = "";

            int i = 0;
            string ablage = "";

            DateTime  act = DateTime.Now;
            // ablage is the yyyyMMdd date string without its first character and forms the middle
            // of names like A<ablage>.001.ugl.
            ablage = act.ToString("yyyyMMdd").Substring(1); // Format yymmdd
                 
            // Counts up from 001 and stops at the first number whose file does not exist in
            // DATEN_VERZEICHNIS; with .001 and .002 present the result ends in .003.
            do
            {             
                i = i + 1; // Format 001 maximal 999 Bestellungen am Tag
                // After 999 the loop is left with number 001, whose file exists at that point, so
                // the caller receives a name that is already taken.
                if (i > 999) 
                   {
                       AddLog("Dateiname bereis vergeben. Laufende Nummer wird auf 1 gesetzt."); 
                       i = 1;
                       filename = DATEN_VERZEICHNIS + "A" + ablage + "." + i.ToString("000") + ".ugl";
                       break;
                   }
                filename = DATEN_VERZEICHNIS + "A" + ablage + "." + i.ToString("000") + ".ugl";
             } while (File.Exists(filename));

            // Returns only the file name; SaveRec adds DATEN_VERZEICHNIS. The name is checked but
            // not reserved, so the file appears only when the first header is saved.
            return "A" + ablage + "." + i.ToString("000") + ".ugl";      
        }

        /// <summary>
        /// Formatiert die Datensätze nach dem UGL Format
        /// </summary>
        /// <param name="recs"></param>
        /// <returns></returns>
        public static bool FormatFileUGL(String[] recs)
        {
            Boolean first = true;
            // hasrec marks a KOP record built from a V line but not yet written; first stays true
            // until the first KOP has been saved and decides both the header flag passed to
            // SaveRec and whether END is written.
            Boolean hasrec = false;

            string lief;
            string menge;
            string artikel;
            string kunden;
            string ugl_file = "";
            string name;
            string newrec = "";
            
            string[] f;
            string typ;

            
            // UGL_STD_NAME picks the numbered daily name. Otherwise the name is a timestamp, with a
            // running number when it repeats within the same second.
            if (UGL_STD_NAME)
            {
               ugl_file = GetNewUGLName();
            }
            else
            {
                ugl_file = FreierName(DateTime.Now.ToString("yyMMddHHmmss"), ".ugl");
            }

            // The output file is chosen once before the loop, so every order in this input goes
            // into the same .ugl file.
            foreach (String rec in recs)
            {
                if (rec.Length == 0) continue;
                f = rec.Split(new char[] {'|'});
                typ = f[0];
                if (typ == "V")  // Kopf
                {
                  // Fields 4 and 5 are joined and forced to exactly 50 characters, truncated or
                  // padded; a V record with fewer than six fields throws here.
                  name = f[4] + f[5]; // Name und Name 2
                  if (name.Length > 50)
                  {
                      name = name.Substring(0, 50);
                  }
                  else
                  {
                      name = name.PadRight(50, ' ');
                  }

                  if (DICON)
                  {
                      // DICON layout: KOP 3 + customer 10 + supplier 10 + request type 2 + 15
                      // blanks + name 50 + 15 blanks + 8 blanks = 113 columns, then currency 3 and
                      // version 5 end at column 121, followed by UGL_Name and padding to
                      // UGL_LEN_KOP.
                      newrec = "KOP" + UGL_Kunde.PadRight(10, ' ') + UGL_Lieferant.PadRight(10, ' ');
                      newrec += UGL_art.PadRight(2, ' ');
                      newrec += "".PadRight(15, ' '); // Firma 15 Blanks
                      newrec += name; // Name
                      newrec += "".PadRight(15, ' '); // Rufnummer 15 Blanks
                      newrec += "".PadRight(8, ' ');  // Erfassungsdatum 8 Blanks
                      newrec += UGL_Waehrung.PadRight(3, ' ') + UGL_Version.PadRight(5, ' ');
                      newrec += UGL_Name;
                      newrec = newrec.PadRight(UGL_LEN_KOP, ' ');
                  }
                  else // Standard UGL Format aus ExEdi
                  {
                      // K(1,12) & LA(1,6) & KuDatum(3101) & KuUhrzeit(3103)
                      kunden = f[1].TrimEnd(new char[] { ' ' });
                      lief = f[2].TrimEnd(new char[] { ' ' });
                      // Standard layout: KOP padded to 40, then customer and supplier from the V
                      // record, padded to 116 so that the version lands at the same columns 116 to
                      // 120 as in the DICON layout.
                      newrec = "KOP".PadRight(40, ' ');
                      newrec = newrec + kunden + lief;
                      newrec = newrec.PadRight(116, ' ');
                      newrec += UGL_Version.PadRight(5, ' ');
                      newrec = newrec.PadRight(UGL_LEN_KOP, ' ');
                  }
                  hasrec = true;
                }
                else // Position
                {
                    // The KOP record is written only when its first position arrives, so a V
                    // header without positions leaves nothing in the file. The first KOP written
                    // is the header call that creates and registers the file; later KOPs are
                    // appended.
                    if (hasrec)
                    {
                        if (!SaveRec(ugl_file, first, newrec)) return false; // Header Datensatz muss als erstes geschrieben werden
                        first = false;
                        hasrec = false;
                    }
                    // Article is trimmed and padded to 15 and the quantity becomes 11 digits; POA
                    // is padded to 23 first, so the article starts at column 23 and the quantity
                    // at column 38.
                    artikel = f[1].TrimEnd(new char[] {' '});
                    artikel = artikel.PadRight(15,' '); // 15 Blanks am Ende.
                    menge = f[2];
                    menge = FormatMengeUGL(menge);
                    menge = menge.PadRight(11,' ');
                    newrec = "POA".PadRight(23,' ');
                    newrec = newrec + artikel + menge;
                    newrec = newrec.PadRight(UGL_LEN_POA,' ');
                    if (!SaveRec(ugl_file, false, newrec)) return false;
                }
            } // Ende recs
            // END closes the file only if at least one KOP was written; an input without positions
            // produces no file and returns true.
            if (!first)
            {
                newrec = "END".PadRight(UGL_LEN_END, ' ');
                return SaveRec(ugl_file, false, newrec);
            }
            return true;
        }

        public static bool FormatFileCSV(String[] recs)
        {
            Boolean first = true;
            string code = "", anz = "", ve = "";
            string csvfile ="";
            string rec = "";
            string[] dat;
            string newrec = "";
            int anz_start = -1;
            // Every line of one input goes into one file named HS_ plus the current second, with a
            // running number from FreierName when that name is taken.
            csvfile = FreierName("HS_" + DateTime.Now.ToString("yyMMddHHmmss"), ".csv");
            first = true;
            foreach (String recl in recs)
            {
                if (recl.Length == 0) continue;
                try
                {
                    // Lines are semicolon-separated: article code, quantity and an optional
                    // packing unit that defaults to 1.
                    rec = recl.Trim();
                    dat = rec.Split(new char[] { ';' });
                    // Einlesen Artikelnummer und Anzahl
                    if (dat.Length >=2)
                    {
                        code = dat[0];
                        anz = dat[1].Trim();
                        // Verpackungseinheit im Shop liegt immer bei 1
                        ve = "1";
                        // A quantity like 3x2 is split at the first 'x' into quantity 3 and
                        // packing unit 2; a third field, when present, overrides that unit.
                        if (anz.Contains("x")) // katalog;1x2;deckel
                        {
                            anz_start = anz.IndexOf('x');
                            ve = anz.Substring(anz_start + 1);
                            anz = anz.Substring(0, anz_start);
                        }
                    }
                    else
                    {
                        // A line without ';' has no quantity and is skipped like a failing line.
                        AddLog("Fehler FormatFileCSV: keine Menge in <" + rec + ">");
                        continue;
                    }
                    // Erweiterung für Benutzerdefinierte Verpackungseinheit
                    if (dat.Length >= 3)
                    {
                        ve = dat[2].Trim(); // Verpackungseinheit Einkauf
                    }

                    // Commas in the packing unit are replaced by 'y', so "2,5" becomes "2y5".
                    ve = ve.Replace(',', 'y');

                    // Output form is code;quantityxunit;1: input "4711; 5 ;2,5" gives
                    // "4711;5x2y5;1" and "4711;3x2" gives "4711;3x2;1"; the code itself is not
                    // trimmed.
                    newrec = code + ";" + anz + "x" + ve + ";1";
                    // The first written line is the header call that creates the file and
                    // registers it in neue_dateien; if no line yields a record, no file is
                    // created.
                    if (first)
                    {
                        if (!SaveRec(csvfile, true, newrec)) return false; // Header Datensatz muss als erstes geschrieben werden
                        first = false;
                    }
                    else
                    {
                        if (!SaveRec(csvfile, false, newrec)) return false;
                    }
                 }
                 catch(Exception ex)
                 {
                     // A line that throws is logged and skipped while the remaining lines
                     // continue; only a failing SaveRec ends the method with false.
                     AddLog("Fehler FormatFileCSV: " + ex.Message);
                 }
            } // Ende recs

            return true;
        }

        public static bool FormatFileCSV2(String[] recs)
        {
            Boolean first = true;

            string lief = "";
            string menge;
            string artikel;
            string kunden, lief_old = "";
            string csvfile = "";
            string newrec = "";
            string city;

            string[] f;
            string typ;

           
            // lief is still empty here, so positions before the first V record go to a file named
            // __ plus the current second.
            csvfile = FreierName(lief + "__" + DateTime.Now.ToString("yyMMddHHmmss"), ".csv");

            foreach (String rec in recs)
            {
                if (rec.Length == 0) continue;
                f = rec.Split(new char[] { '|' });
                typ = f[0];
                if (typ == "V")  // Kopf
                {
                    // K(1,12) & LA(1,6) & KuDatum(3101) & KuUhrzeit(3103)
                    kunden = f[1].TrimEnd(new char[] { ' ' });
                    lief = f[2].TrimEnd(new char[] { ' ' });
                    newrec = "V " + kunden.Substring(2, 6) + kunden + lief;
                    newrec = newrec.PadRight(103, ' ');
                    // A change of supplier gives a new file. A name that is taken already gets a
                    // running number.
                    if (lief_old != lief)
                    {
                        lief_old = lief;
                        csvfile = FreierName(lief + "__" + DateTime.Now.ToString("yyMMddHHmmss"), ".csv");
                        first = true;
                    }
                    
                }
                else // Position
                {                    
                    artikel = f[1];
                    // Decimal points in the quantity become commas, and the third field is cut to
                    // four characters; each output line is article;quantity;field, every part
                    // trimmed.
                    menge = f[2].Replace('.', ',');
                    city = f[3];
                    if (city.Length > 4)
                    {
                        city = city.Substring(0, 4);
                    }
                    newrec = artikel.Trim() + ";" + menge.Trim() + ";" + city.Trim();
                    // As in FormatFileCSV, the first position of each file creates it; a supplier
                    // change resets first, so the next position starts the new file.
                    if (first)
                    {
                        if (!SaveRec(csvfile, true, newrec)) return false; // Header Datensatz muss als erstes geschrieben werden
                        first = false;
                    }
                    else
                    {
                        if (!SaveRec(csvfile, false, newrec)) return false;
                    }
                }
            } // Ende recs

            return true;
        }

        /// <summary>
        /// Hängt eine laufende Nummer an, solange der Dateiname im Datenverzeichnis schon vergeben
        /// ist, z. B. bei zwei Aufträgen in derselben Sekunde: "HS_x.csv", dann "HS_x_1.csv".
        /// </summary>
        private static string FreierName(string name, string ext)
        {
            string filename = name + ext;
            // Checks the directory on each try and has no upper bound; with HS_y.csv and
            // HS_y_1.csv present it returns HS_y_2.csv. The name is not reserved until SaveRec
            // writes to it.
            for (int i = 1; File.Exists(DATEN_VERZEICHNIS + filename); i++)
                filename = name + "_" + i + ext;
            return filename;
        }

        private static string FormatMengeUGL(string menge)
        {
            // Trailing blanks and every '.' are removed and the result is left-padded with zeros
            // to 11 characters, so "1.000 " becomes "00000001000"; a longer value is not
            // shortened.
            string newmenge = menge.TrimEnd(new char[] { ' ' });
            newmenge = newmenge.Replace(@".", ""); // Von späteren separator befreien
            newmenge = newmenge.PadLeft(11, '0');
            return newmenge;
        }

        private static string FormatMengeNORTATEC(string menge)
        {
            // Same steps with width 8: "12.5" becomes "125" and then "00000125".
            string newmenge = menge.TrimEnd(new char[] { ' ' });
            newmenge = newmenge.Replace(@".", ""); // Von späteren separator befreien
            newmenge = newmenge.PadLeft(8, '0');
            return newmenge;
        }

        /// <summary>
        /// Fügt die einegegebene Message dem Programm LOG hinzu
        /// </summary>
        /// <param name="txt"></param>
        /// <returns></returns>
        public static bool AddLog(string _msg)
        {
            String datum, thread_id, ZFile;
            StreamWriter writer;

            // The whole call holds sync, including the ClearLog trim, so no other thread logs
            // while the file may be rewritten.
            lock (sync)
            {
                if (log_on) // LOGGING An?
                {
                    datum = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.ffff");
                    // Managed thread id as upper-case hex, left-padded to five characters; id 26
                    // gives 0001A.
                    thread_id = Thread.CurrentThread.ManagedThreadId.ToString("X"); // Hex-String
                    thread_id = thread_id.PadLeft(5, '0');
                    ZFile = LOG_DATEI_ABSOLUT; // INIT: LOG in Programm Directory speichern
                    try
                    {
                        using (writer = new StreamWriter(ZFile, true))
                        {
                            writer.WriteLine(datum + " | " + thread_id + " | " + _msg);
                        }
                        // The size check runs after every logged line; a write failure returns
                        // false, while disabled logging returns true.
                        ClearLog(log_max);
                        return true;
                    }
                    catch (System.Exception)
                    {
                        return false;
                    }
                }
                else
                {
                    return true;
                }
            }
        }

        /// <summary>
        /// Verkleinert die LOG-Datei auf die angegebene MAX Bytes
        /// </summary>
        /// <param name="max_bytes"></param>
        public static void ClearLog(int max_bytes)
        {
            string ZFile;
            string txt = "";
            ZFile = LOG_DATEI_ABSOLUT; // INIT: LOG in Programm Directory speichern
            // Nothing happens while the file does not exist or is at most max_bytes bytes long.
            if (!File.Exists(ZFile)) return;
            FileInfo file = new FileInfo(ZFile);
            if (file.Length <= max_bytes) return;
            try
            {
                using (StreamReader sr = new StreamReader(ZFile, Encoding.UTF8)) // AddLog writes UTF-8
                {
                    try
                    {
                        // If reading fails, txt stays empty and the rewrite below is skipped; for
                        // OutOfMemoryException the log file is deleted instead of trimmed.
                        txt = sr.ReadToEnd();
                    }
                    catch (OutOfMemoryException ex)
                        {
                        // Wenn die Datei zu groß ist zum löschen
                        File.Delete(ZFile);
                        MessageBox.Show("Fehler beim verkleinern der LOG Datei: " + ex.Message);
                        }
                    catch (Exception ex)
                        {
                        MessageBox.Show("Fehler beim verkleinern der LOG Datei: " + ex.Message);
                        }
                }
                // This compares characters, while the check above compared bytes. With max_bytes
                // 1600000 and 1700000 characters, the first 900000 are removed and the last 800000
                // kept.
                if (txt.Length > max_bytes)
                {
                    // Datei ist immnernoch zu groß die Hälfte wird gelöscht und die Datei wieder zurückgeschrieben.
                    txt = txt.Remove(0, txt.Length - max_bytes / 2);
                    // Overwrites the log with the kept tail, so a trimmed file can start in the
                    // middle of a line.
                    using (StreamWriter sw = new StreamWriter(ZFile, false))
                    {
                        sw.Write(txt);
                    }

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Fehler beim verkleinern der LOG Datei: " + ex.Message);
            }
        }

        public static bool CopyFile(string src, string des)
        {
            try
            {
              // Overwrites an existing destination; failures are logged and reported as false.
              File.Copy(src, des, true);
              return true;
            }
            catch (Exception e)
            {
                AddLog("Fehler CopyFile (" + src + "->" + des + "): " + e.Message);
                return false;
            }
        }

        /// <summary>
        /// Verschiebt eine Datei
        /// </summary>
        /// <param name="src">Source</param>
        /// <param name="des">Destination</param>
        /// <returns></returns>
        public static bool MoveFile(string src, string des)
        {
            try
            {
                // File.Move throws when the destination already exists, so an existing target
                // makes this return false after logging.
                File.Move(src, des);
                return true;
            }
            catch (Exception e)
            {
                AddLog("Fehler MoveFile (" + src + "->" + des + "): " + e.Message);
                return false;
            }
        }

        public static bool GetFileDate(string filename, out DateTime FileDate)
        {
            try
            {
                FileInfo f = new FileInfo(filename);
                FileDate = f.LastWriteTime;
                return true;
            }
            catch(Exception ex)
            {
                AddLog("Fehler GetFileDate " + filename + ": " + ex.Message);
                // On failure the out value is the current time, so callers must check the return
                // value before using it.
                FileDate = DateTime.Now;
                return false;
            }
        }
        /// <summary>
        /// Schreibt den Comport in die NetO.ini Datei zurück.
        /// </summary>
        /// <param name="Filename"></param>
        /// <returns></returns>
        public static bool write_comport_to_settings(string Filename)
        {
            String[] recs;
            string buffer;
            try
            {
                using (StreamReader sr = new StreamReader(Filename))
                {
                    buffer = sr.ReadToEnd();
                    // Trailing CR and LF are removed first so the split yields no empty last entry
                    // that would be written back as an extra blank line.
                    recs = buffer.TrimEnd('\r', '\n').Split(new string[] { "\r\n" }, StringSplitOptions.None);
                }

                // The file is rewritten in place with each line kept; only lines starting with the
                // three keys below are replaced, and a key missing from the file is not added.
                // These keys have no underscore, unlike those read_settings reads.
                using (StreamWriter sw = new StreamWriter(Filename))
                {
                    sw.NewLine = "\r\n"; // the reader above splits on CR LF
                    foreach (string s in recs)
                    {
                       if (s.StartsWith("COMPORT="))
                        {
                            sw.WriteLine("COMPORT=" + comport.ToString());
                        }
                       else if (s.StartsWith("DATENVERZEICHNIS="))
                       {
                           sw.WriteLine("DATENVERZEICHNIS=" + DATEN_VERZEICHNIS);
                       }
                       else if (s.StartsWith("TEMPVERZEICHNIS="))
                       {
                           sw.WriteLine("TEMPVERZEICHNIS=" + TEMP_VERZEICHNIS);
                       }
                       else
                       {
                           sw.WriteLine(s);
                       }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                AddLog("Fehler write_comport_to_settings: " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Schreibt die Verzeichnis der NORTATEC/NOS Dateien in die Konfigurationsdatei
        /// </summary>
        /// <param name="Filename"></param>
        /// <returns></returns>
        public static bool write_nortatec_to_nos_settings(string Filename)
        {
            String[] recs;
            string buffer;
            try
            {
                using (StreamReader sr = new StreamReader(Filename))
                {
                    buffer = sr.ReadToEnd();
                    recs = buffer.TrimEnd('\r', '\n').Split(new string[] { "\r\n" }, StringSplitOptions.None);
                }

                using (StreamWriter sw = new StreamWriter(Filename))
                {
                    sw.NewLine = "\r\n"; // the reader above splits on CR LF
                    foreach (string s in recs)
                    {
                        // Only the NORTATECHome= line is replaced. All other lines, including comments
                        // and sections, stay as they are.
                        if (s.StartsWith("NORTATECHome="))
                        {
                            sw.WriteLine("NORTATECHome=" + DATEN_VERZEICHNIS);
                        }
                        else
                        {
                            sw.WriteLine(s);
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                // Unlike write_comport_to_settings, a failure here is also shown in a message box.
                MessageBox.Show("Fehler beim speichern der Konfig: " + ex.Message);
                AddLog(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Die temporären Html Dateien im Veerzeichnis c:/temp löschen
        /// </summary>
        /// <returns></returns>
        public static bool DelTempHtml()
        {
            string[] files;
            string dir = TEMP_VERZEICHNIS;
            try
            {
                // Only the top level of TEMP_VERZEICHNIS is searched; the first file that cannot
                // be deleted ends the loop, leaving the rest, and the method returns false.
                files = System.IO.Directory.GetFiles(dir, "*.html");
                foreach (string htmlf in files)
                {
                    File.Delete(htmlf);
                }
                return true;
            }
            catch (Exception ex)
            {
                AddLog("Fehler DelTempHtml - " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Liest die Konfigurationsdatei und füllt die Einstellungen in den Konfigurationen
        /// </summary>
        /// <param name="Filename"></param>
        /// <returns></returns>
        public static bool read_settings(string Filename)
        {
            // UGL Version 22.11.2012
            // Versionskennzeichen wird im UGL_Kopffeld genommen
            string key, val;
            // Opening the file is outside any try, so a missing or locked file throws to the
            // caller instead of returning false.
            using (StreamReader reader = new StreamReader(Filename))
            {
            string line;
            // Because log_on is cleared first, AddLog calls made while reading write only after a
            // LOG=1 line has been seen; write_settings puts LOG after OPN_PORTS, so a port error
            // in a file it wrote is not logged.
            log_on = false;  // ist notwendig bevor Logging gestartet wird.
            while ((line = reader.ReadLine()) != null)
            {
                // Lines without '=', such as the [EINSTELLUNGEN] section line, are skipped; keys
                // are matched exactly and case-sensitively without trimming, and unknown keys are
                // ignored.
                if ((line.IndexOf('=') >= 0)) // Gütlicher String enthalten
                {
                    try
                    {
                        // Only the text between the first and second '=' becomes the value, so
                        // "INFO=a=b" yields "a"; an exception in any case is swallowed by the
                        // empty catch below.
                        key = line.Split('=')[0];
                        val = line.Split('=')[1];
                        switch (key)
                        {
                            case "COMPORT":
                                try
                                {
                                    comport = Convert.ToInt32(val);
                                }
                                catch
                                {
                                    comport = 1; // Com1 ist default bei Probelmen
                                }
                                break;
                            case "PRG_PASS":
                                PRGPass = val;
                                break;
                            case "INFO":
                                INFOString = val;
                                break;
                            case "TIMER_INTERVAL":
                                try
                                {
                                    timer_interval = Convert.ToInt32(val);
                                }
                                catch
                                {
                                    timer_interval = 1000; // default bei Probelmen
                                }
                                break;
                            case "SHOP_INDEX":
                                try
                                {
                                    akt_shop_idx = Convert.ToInt32(val);
                                }
                                catch
                                {
                                    akt_shop_idx = 0;
                                }
                                break;
                            case "UGL_LEN_KOP":
                                try
                                {
                                    UGL_LEN_KOP = Convert.ToInt32(val);
                                }
                                catch
                                {
                                    UGL_LEN_KOP = 161;
                                }
                                break;
                            case "UGL_LEN_POA":
                                try
                                {
                                    UGL_LEN_POA = Convert.ToInt32(val);
                                }
                                catch
                                {
                                    UGL_LEN_POA = 182;
                                }
                                break;
                            case "UGL_LEN_END":
                                try
                                {
                                    UGL_LEN_END = Convert.ToInt32(val);
                                }
                                catch
                                {
                                    UGL_LEN_END = 163;
                                }
                                break;
                            case "UGL_STD_NAME":  
                                try
                                {
                                    UGL_STD_NAME = (val == "1");
                                }
                                catch
                                {
                                    UGL_STD_NAME = true;
                                }
                                break;
                            case "DATEN_VERZEICHNIS":
                                DATEN_VERZEICHNIS = val;
                                break;
                            case "TEMP_VERZEICHNIS":
                                TEMP_VERZEICHNIS = val;
                                break;
                            case "HTML_VERZEICHNIS":
                                HTML_VERZEICHNIS = val;
                                break;
                            case "HTML_TEMPLATE":
                                HTML_TEMPLATE = val;
                                break;
                            case "HTML_EXECUTE_DELAY":
                               try
                               {
                                   html_delay = Convert.ToInt32(val);
                               }
                               catch
                               {
                                   html_delay = 300;
                               }
                               break;
                            case "OPH_ON":
                                oph_on = (val == "1");
                                break;
                            case "OPN_PORTS":

                                // The list is replaced, not merged. Parsing stops at the first
                                // entry that is not an integer and keeps the entries before it, so
                                // "4;x;6" gives [4], and an empty value gives an empty list and a
                                // log entry.
                                OpnPorts = new List<int>();
                                int p;
                                try
                                {

                                    string[] ports;
                                    ports = val.Split(';');
                                    foreach (string val2 in ports)
                                    {
                                        p = Convert.ToInt32(val2);
                                        OpnPorts.Add(p);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    AddLog("Fehler OPN Ports: " + ex.Message);
                                }
                                break;
                            case "AUTO_SEND":
                                auto_send = (val == "1");                               
                                break;
                            case "AUTO_DEL":
                                auto_del = (val == "1");                                
                                break;
                            case "SHOP_SELECT":
                                shop_auswahl = (val == "1");
                                break;
                            case "LOG":
                                log_on = (val == "1");
                                break;
                            case "DEBUG":
                                Debug = (val == "1");
                                break;
                            case "UGL":
                                UGL_aktiv = (val == "1");
                                break;
                            case "NORTATEC":
                               NORTATEC_aktiv = (val == "1");
                               break;
                            case "DICON":
                               DICON = (val == "1");
                               break;
                            case "Name":
                               UGL_Name = val;
                               break;
                            case "Kundennummer":
                               UGL_Kunde = val;
                               break;
                            case "Lieferantennummer":
                               UGL_Lieferant = val;
                               break;
                            case "Anfrageart":
                               UGL_art = val;
                               break;
                            case "Waehrungskennzeichen":
                               UGL_Waehrung = val;
                               break;
                            case "Versionskennzeichen":
                               UGL_Version = val;
                               break;
                        }
                    }
                    catch { }
                }
            }
            }
            // def_shop is rebuilt after each parse with fixed values, independent of the settings
            // file.
            def_shop = new CShopRec("Max Mustermann", "MM", "NORTATEC", "0.Test01", "NORDWIND", "http://www.nordwind.example/v21/csp/ugsupload.csp?MIT=<NORDWIND>","OnlineOrderTemplate.html");
            
            return true;
        }

        /// <summary>
        /// Schreibt die Einstellungen zurück in die Konfigurationsdatei
        /// </summary>
        /// <param name="Filename"></param>
        /// <returns></returns>
        public static bool write_settings(string Filename)
        {
            StreamWriter writer;
            String line;
            string ports;
          
          try
          {
            // The file is truncated and rewritten with a section line followed by each key
            // read_settings understands, in a fixed order; text values are written as held and
            // flags as 1 or 0.
            using (writer = new StreamWriter(Filename))
            {
            line = "[EINSTELLUNGEN]";
            writer.WriteLine(line);
            line = "COMPORT=" + comport.ToString();
            writer.WriteLine(line);
            line = "PRG_PASS=" + PRGPass;
            writer.WriteLine(line);
            line = "INFO=" + INFOString;
            writer.WriteLine(line);
            line = "SHOP_INDEX=" + akt_shop_idx.ToString();
            writer.WriteLine(line);
            line = "UGL_LEN_KOP=" + UGL_LEN_KOP.ToString();
            writer.WriteLine(line);
            line = "UGL_LEN_POA=" + UGL_LEN_POA.ToString();
            writer.WriteLine(line);
            line = "UGL_LEN_END=" + UGL_LEN_END.ToString();
            writer.WriteLine(line);
            line = "UGL_STD_NAME=" + (UGL_STD_NAME ? "1" : "0");
            writer.WriteLine(line);
            line = "DATEN_VERZEICHNIS=" + DATEN_VERZEICHNIS;
            writer.WriteLine(line);
            line = "TEMP_VERZEICHNIS=" + TEMP_VERZEICHNIS;
            writer.WriteLine(line);
            line = "HTML_VERZEICHNIS=" + HTML_VERZEICHNIS;
            writer.WriteLine(line);
            line = "HTML_TEMPLATE=" + HTML_TEMPLATE;
            writer.WriteLine(line);
            line = "HTML_EXECUTE_DELAY=" + html_delay.ToString();
            writer.WriteLine(line);
            line = "OPH_ON=" + (oph_on ? "1" : "0");
            writer.WriteLine(line);
            line = "TIMER_INTERVAL=" + timer_interval.ToString();
            writer.WriteLine(line);

            // OpnPorts is joined with ';', so [4, 6] gives "4;6", which read_settings splits back;
            // an empty list writes an empty value.
            ports = "";
            try
            {
                foreach (int port in OpnPorts)
                {
                    if (ports != "") ports += ";";
                    ports = ports + port;
                }
            }
            catch (Exception ex)
            {
                AddLog(ex.Message);
            }
            line = "OPN_PORTS=" + ports;
            writer.WriteLine(line);

            line = "AUTO_SEND=" + (auto_send ? "1" : "0");
            writer.WriteLine(line);
            line = "AUTO_DEL=" + (auto_del ? "1" : "0");
            writer.WriteLine(line);
            line = "SHOP_SELECT=" + (shop_auswahl ? "1" : "0");
            writer.WriteLine(line);
            line = "LOG=" + (log_on ? "1" : "0");
            writer.WriteLine(line);
            line = "DEBUG=" + (Debug ? "1" : "0");
            writer.WriteLine(line);
            line = "UGL=" + (UGL_aktiv ? "1" : "0");
            writer.WriteLine(line);
            line = "NORTATEC=" + (NORTATEC_aktiv ? "1" : "0");
            writer.WriteLine(line);
            line = "DICON=" + (DICON ? "1" : "0");
            writer.WriteLine(line);
            line = "Name=" + UGL_Name;
            writer.WriteLine(line);
            line = "Kundennummer=" + UGL_Kunde;
            writer.WriteLine(line);
            line = "Lieferantennummer=" + UGL_Lieferant;
            writer.WriteLine(line);
            line = "Anfrageart=" + UGL_art;
            writer.WriteLine(line);
            line = "Waehrungskennzeichen=" + UGL_Waehrung;
            writer.WriteLine(line);
            line = "Versionskennzeichen=" + UGL_Version;
            writer.WriteLine(line);
            }

            return true;
          }
          catch (Exception ex)
            {
             AddLog("Fehler beim speichern der Konfigurationsdatei: " + ex.Message);
             MessageBox.Show("Fehler beim speichern der Konfigurationsdatei: " + ex.Message);
             return false;
            }

                
        }

        /// <summary>
        /// Liefert die Seriennummer zurück.
        /// </summary>
        /// <returns></returns>
        public static string GetSerial()
        {
         return "1234";
        }

    }
}
