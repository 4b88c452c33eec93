using System;
using System.Text;
using System.IO;
using System.Diagnostics;
using System.Threading;
using System.Net;

using System.Management;

namespace PelviRio
{
    internal class CHtmlCreater
    {
        private const string FLAG_URL = "[PANDA-SHOP-URL]";
        private const string FLAG_USER = "[PANDA-ONLINE-ID]";
        private const string FLAG_PASS = "[PANDA-ONLINE-PW]";
        private const string FLAG_DATEN = "[PANDA-NORTATEC-Content]";
        private const string FLAG_HAENDLER = "[PANDA-GH]";
        private const string FLAG_NORTATEC_NAME = "[PANDA-NORTATEC-Filename]";
        private const string FLAG_INPUT_DATEN = "[PANDA_INPUT_DATEN]";
        private const string FLAG_DATEN_ANZAHL = "[PANDA_DATEN_ANZAHL]";
        private string _nortatec_name;
        private string _html_template;
        private string _html_daten;
        private string _nortatec_daten;
        private string new_html_file;
        private CShopRec _shop;

        /// <summary>
        /// Erstellt wird ein neues HTML-Dokument mit dem Templatetext
        /// und dem NORTATEC-Datenstream, sowie dem ebenfalls zu erstellenden 
        /// anderweitigen Templatetexten und Parametern.
        /// 
        /// 
        /// </summary>
        /// <param name="html_template"></param>
        /// <param name="nortatec_name"></param>
        public CHtmlCreater(string html_template, string nortatec_name)
        {
            _html_template = html_template;
            _nortatec_name = nortatec_name;
        }



        /// <summary>
        /// Lädt das HTML-Template in den Moemnorystream
        /// danach kann dieser mit der Datenstream-daten bestückt werden,
        /// welches anschließend als HTM/HTML gespeichert wird und auf dem dafür 
        /// im PC-Setup definierten Programm ausgeführt.
        /// </summary>
        /// <returns></returns>
        public bool LoadHtmlTemplate()
        {
            string file = Path.Combine(CGlobal.HTML_VERZEICHNIS, _html_template);

            if (File.Exists(file))
            {
                try
                {
                    using (StreamReader sr = new StreamReader(file, Encoding.GetEncoding(1252)))
                    {
                        _html_daten = sr.ReadToEnd();

                    }
                    return true;
                }
                catch (Exception ex)
                {
                    CGlobal.AddLog(ex.Message);
                    return false;
                }
            }
            else
            {
                return false;
            }
        }


        /// <summary>
        /// Datenstream-daten aus NORTATEC-Datei auslesen und im Memorystream hinterlegen.
        /// Danach kann dieser mit den Templatedaten als HTML-Datei gespeichert werden.
        /// </summary>
        /// <returns></returns>
        public bool LoadNortatecDaten()
        {
            if (File.Exists(_nortatec_name))
            {
                try
                {
                    using (StreamReader sr = new StreamReader(_nortatec_name, Encoding.GetEncoding(1252)))
                    {
                        _nortatec_daten = sr.ReadToEnd();

                    }
                    return true;
                }
                catch (Exception ex)
                {
                    CGlobal.AddLog(ex.Message);
                    return false;
                }
            }
            else
            {
                return false;
            }
        }



        /// <summary>
        /// HTML aus den Templatetextdaten unter Nutzung der Datenstreamdaten erstellen.
        /// Des weiteren werden noch Shopdaten und andere Werte in den HTML-Stream geschrieben und
        /// randere Text bzw. Templateteile, welcher bestimmte Flagwerte enthält mit dem Datenstream
        /// ersetzt.
        /// und anschließend als Datei hinterlegt, die unmittelbar danach mit dem dafür im PC-Setup
        /// definierten Programm ausgeführt wird.
        /// </summary>
        /// <param name="shop"></param>
        /// <returns></returns>
        public bool CreateHtml(CShopRec shop, out string new_fname)
        {
            int cnt = 0;
            string fname = "";

            _shop = shop;


            do
            {
                cnt++;
                fname = Path.Combine(CGlobal.TEMP_VERZEICHNIS, _shop.Haendler + "_" + cnt.ToString() + ".html");
            } while (File.Exists(fname));

            new_fname = fname;

            try
            {
                string[] nortatec_zeilen = _nortatec_daten.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);

                string inp = "";
                foreach (string zeile in nortatec_zeilen)
                {
                    inp += "<input type=\"hidden\" name=\"data[][data]\" value=\"" + WebUtility.HtmlEncode(zeile) + "\">\r\n";
                }
                _html_daten = _html_daten.Replace(FLAG_DATEN_ANZAHL, nortatec_zeilen.Length.ToString());
                _html_daten = _html_daten.Replace(FLAG_INPUT_DATEN, inp);

                _html_daten = _html_daten.Replace(FLAG_URL, _shop.Url);
                _html_daten = _html_daten.Replace(FLAG_USER, _shop.Benutzer);
                _html_daten = _html_daten.Replace(FLAG_PASS, _shop.Pass);
                _html_daten = _html_daten.Replace(FLAG_HAENDLER, _shop.Haendler);
                _html_daten = _html_daten.Replace(FLAG_NORTATEC_NAME, _nortatec_name);
                _html_daten = _html_daten.Replace(FLAG_DATEN, _nortatec_daten);
                
                _html_daten = _html_daten.Replace(FLAG_URL, _shop.Url);

                using (StreamWriter sw = new StreamWriter(fname, false, Encoding.GetEncoding(1252)))
                {
                    sw.Write(_html_daten);
                }
                return true;
            }
            catch (Exception ex)
            {
                CGlobal.AddLog(ex.Message);
                return false;
            }

        }








        /// <summary>
        /// Neue Html-Datei direkt im Standard-Programm aufrufen
        /// </summary>
        /// <param name="fname"></param>
        /// <returns></returns>
        public bool ExecuteNewHtmlFile(string fname)
        {
            try
            {
                Process.Start(fname);

                if (CGlobal.html_delay > 0)
                {
                    Thread.Sleep(CGlobal.html_delay);
                }

                return true;
            }
            catch (Exception ex)
            {
                CGlobal.AddLog(ex.Message);
                return false;
            }
        }




    }
}
