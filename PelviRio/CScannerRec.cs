namespace PelviRio
{
    public class CScannerRec
    {
        public int ErrorCount;

        private string _datum;
        private string _kunde;
        private string _kundenText;
        private string _artikel;
        private string _menge;
        private string _liefer;
        /// <summary>
        /// Defaults to "A", one of the first-field values the constructor compares against.
        /// </summary>
        private string _kennzeichen = "A";


        /// <summary>
        /// Erstellt eine neue Instanz von CScannerRec
        /// und prüft, ob der übergebene Datensatz Einträge enthält.
        /// </summary>
        /// <param name="rec"></param>
        public CScannerRec(string[] rec)
        {
            ErrorCount = 0;

            // An empty record leaves ErrorCount at one. A null array throws here, because Length
            // is read without a check.
            if (rec.Length > 0)
            {
                if (rec[0] == "V")
                {
                }
                if (rec[0] == "A")
                {
                }
            }
            else
            {
                ErrorCount++;
            }
        }
    }
}
