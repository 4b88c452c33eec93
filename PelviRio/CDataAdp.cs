/*
 * Checks pipe-delimited scanner lines: any record whose first field is "V" must have exactly seven
 * fields, or a message box reports it, and checking still goes on to the end.
 */
using System;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Windows.Forms;
using PelviRio;

namespace PelviRio
{
    public static class CDataAdp
    {
        public static bool FormatFileUGL(String[] ScannerDaten)
        {
            foreach (String LineData in ScannerDaten)
            {
                // Empty lines are skipped, and Split always returns at least one element, so
                // strArray[0] exists for every other line.
                if (LineData.Length != 0)
                {
                    String[] strArray = LineData.Split('|');
                    if (strArray[0] == "V")
                    {
                        if (strArray.Length != 7)
                        {
                            MessageBox.Show("Fehler vorlaufsatz hat keine 7 felder");
                        }
                    }   
                }
            }
            // The result is true even when a message was shown.
            return true;
        }
    }
}
