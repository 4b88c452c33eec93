// Stand-in for the OPN2001/CS1504 scanner SDK (Opticon.csp2) and its device; no registry serves
// the real SDK. Only the members that COpticonDll calls. The scanner on port N is the text file
// csp2_port<N>.txt in the running program's folder, one barcode a line; without that file there
// is no scanner on the port.
using System;
using System.Collections.Generic;
using System.IO;

namespace Opticon.csp2
{
    public class BarCodeDataPacket
    {
        public string strBarData;
        public DateTime dtTimestamp;
        public string strId;
    }

    public static class csp2
    {
        public const int STATUS_OK = 0;
        public const int NO_DEVICE = -1;
        public const int INVALID_INDEX = -2;

        private static readonly Dictionary<int, List<string>> gelesen = new Dictionary<int, List<string>>();

        private static string ScannerDatei(int port)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "csp2_port" + port + ".txt");
        }

        private static List<string> Barcodes(int port)
        {
            List<string> barcodes = new List<string>();
            foreach (string zeile in File.ReadAllLines(ScannerDatei(port)))
            {
                if (zeile.Trim().Length > 0)
                    barcodes.Add(zeile.Trim());
            }
            return barcodes;
        }

        public static int Init(int port)
        {
            return File.Exists(ScannerDatei(port)) ? STATUS_OK : NO_DEVICE;
        }

        public static int DataAvailable(int port)
        {
            if (!File.Exists(ScannerDatei(port))) return NO_DEVICE;
            return Barcodes(port).Count > 0 ? 1 : 0;
        }

        public static int ReadData(int port)
        {
            if (!File.Exists(ScannerDatei(port))) return NO_DEVICE;
            gelesen[port] = Barcodes(port);
            return gelesen[port].Count;
        }

        public static int GetPacket(out BarCodeDataPacket packet, int index, int port)
        {
            packet = new BarCodeDataPacket();
            List<string> barcodes;
            if (!gelesen.TryGetValue(port, out barcodes) || index < 0 || index >= barcodes.Count)
                return INVALID_INDEX;
            packet.strBarData = barcodes[index];
            packet.dtTimestamp = File.GetLastWriteTime(ScannerDatei(port));
            GetDeviceId(out packet.strId, port);
            return STATUS_OK;
        }

        public static int ClearData(int port)
        {
            if (!File.Exists(ScannerDatei(port))) return NO_DEVICE;
            File.WriteAllText(ScannerDatei(port), "");
            gelesen.Remove(port);
            return STATUS_OK;
        }

        public static int GetASCIIMode(int port)
        {
            return Init(port) == STATUS_OK ? 1 : NO_DEVICE;
        }

        public static int GetDeviceId(out string id, int port)
        {
            id = "";
            if (!File.Exists(ScannerDatei(port))) return NO_DEVICE;
            id = "CSP2-" + port;
            return STATUS_OK;
        }

        public static int Restore(int port)
        {
            gelesen.Remove(port);
            return STATUS_OK;
        }
    }
}
