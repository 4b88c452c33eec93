/*
 * Reads the barcodes stored in an Opticon scanner through the csp2 library on the given port and
 * writes them as "timestamp;barcode" lines to a file in the temp directory. getData opens the
 * port, checks for data, gathers packets into the static barList, writes the file with
 * CreateOPNFile, clears the scanner only if that write succeeded, then restores the port and logs
 * the port, device id and count.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Opticon.csp2;
using System.Windows.Forms;
using System.IO;
using System.IO.Ports;
using System.Diagnostics;

namespace PelviRio
{
    public static class COpticonDll
    {
        public static List<string> barList = new List<string>();

        public static bool getData(int port)
        {
            bool res = false;
            int bRet;
            int anzahl = 0;

            // barList is replaced on every call, so it holds only the scans from the latest read.
            barList = new List<string>();
            //Open Port
            try
            {
                // An exception from Init ends the call with false, before any data is read.
                bRet = csp2.Init(port);
            }
            catch (Exception ex)
            {
                Trace.WriteLine("Port Error" + ex.Message);
                return false;
            }

            //Read barcode if data available	

            Trace.WriteLine("csp2.DataAvailable");
            // A negative result means failure, zero means nothing is stored, and only a positive
            // result leads to reading packets.
            bRet = csp2.DataAvailable(port);
            if (bRet < 0)
            {
                Trace.WriteLine(" Fail!");
            }
            else if (bRet == 0)
            {
                Trace.WriteLine(" No data available!");
            }
            else
            {
                Trace.WriteLine(" Data available!");

                Trace.WriteLine("csp2.ReadRawData(...)");
                // ReadData returns the packet count, and packets are then fetched by index from 0
                // to anzahl - 1.
                anzahl = csp2.ReadData(port);
                BarCodeDataPacket packet;
                for (int i = 0; i < anzahl; i++)
                {
                    bRet = csp2.GetPacket(out packet, i, port);

                    // Zeit;Barcode
                    barList.Add(packet.dtTimestamp.ToString("yyyy-MM-dd HH:mm:ss;") + packet.strBarData);
                }
                if (anzahl > 0)
                {
                    // Scans are cleared from the scanner only after the file is written. If the
                    // write fails, they stay on the device and res stays false.
                    if (CreateOPNFile(barList))
                    {
                        // anzahl now holds the return value of ClearData, and the log below writes
                        // that value.
                        anzahl = csp2.ClearData(port);
                        res = true;
                    }
                    else
                    {
                        MessageBox.Show("Fehler beim erstellen der OPN/CS1504 Datei");
                        
                    }
                }
            }

            // get current info
            bRet = csp2.GetASCIIMode(port);
            string devId = "";
            csp2.GetDeviceId(out devId, port);

            //Close Port
            try
            {
                // An exception from Restore returns false, even if data was already read and
                // cleared, and skips the log.
                bRet = csp2.Restore(port);
            }
            catch (Exception ex)
            {
                Trace.WriteLine("Port Error" + ex.Message);
                return false;
            }
            CGlobal.AddLog(port + " " + devId + " " + anzahl);


            return res;
        }

        public static bool CreateOPNFile(List<string> daten)
        {
            bool erfolg=true;

            try
            {
                // The path is built by plain concatenation, so TEMP_VERZEICHNIS must end with a
                // separator. Any existing file is overwritten.
                using (StreamWriter sw = new StreamWriter(CGlobal.TEMP_VERZEICHNIS + CGlobal.OPN_DATEN_NAME, false))
                {
                    foreach (string row in daten)
                    {
                        sw.WriteLine(row);
                    }
                }
                
            }
            catch (Exception ex)
            {
                // On failure the error is logged and false is returned.
                CGlobal.AddLog(ex.Message);
                erfolg = false;
            }

            return erfolg;
        }
    }
}
