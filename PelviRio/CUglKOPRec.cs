/*
 * Defines a record marked by "KOP" and version "02.00", with private string fields for customer
 * and supplier numbers, request type and number, order text, delivery date, currency and clerk.
 */
namespace PelviRio
{
    internal class CUglKOPRec
    {
        private const string Kennzeichen = "KOP"; 
        private const string Versionskennzeichen = "02.00";
        

        private string _kundennummer;
        private string _lieferantennummer;
        private string _anfrageart;
        private string _anfragenummer;
        private string _kundenauftragstext;
        private string _vorgangsnummer;
        private string _lieferdatum;
        private string _waehrungskennzeichen;
        private string _sachbearbeiter;


        public CUglKOPRec()
        { }
    }

}
