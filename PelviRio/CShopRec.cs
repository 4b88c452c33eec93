/*
 * Holds seven string values for one shop entry. Each value sits in a private field that starts as
 * an empty string and is exposed through a plain get/set property with no validation. Both
 * constructors go through one private initializer, so the parameterless form leaves every value
 * empty and the full form assigns the arguments by position.
 */
namespace PelviRio
{
    public class CShopRec
    {
        private string _haendler = "";
        public string Haendler
        {
            get { return _haendler; }
            set { _haendler = value; }
        }

        private string _kuerzel = "";
        public string Kuerzel
        {
            get { return _kuerzel; }
            set { _kuerzel = value; }
        }

        private string _typ = "";
        public string Typ
        {
            get { return _typ; }
            set { _typ = value; }
        }

        private string _benutzer = "";
        public string Benutzer
        {
            get { return _benutzer; }
            set { _benutzer = value; }
        }

        private string _pass = "";
        public string Pass
        {
            get { return _pass; }
            set { _pass = value; }
        }

        private string _url = "";
        public string Url
        {
            get { return _url; }
            set { _url = value; }
        }

        private string _html_template = "";
        public string Html_template
        {
            get { return _html_template; }
            set { _html_template = value; }
        }

        
        public CShopRec()
        {
            // Passes seven empty strings that match the field initializers, so a default instance
            // holds no null values.
            CShopRecInit("","","","","","","");
        }

        public CShopRec(string haendler, string kuerzel, string typ, string benutzer, string pass, string url, string html_template)
        {
            // Arguments are stored as given, so a null argument leaves that property null instead
            // of empty.
            CShopRecInit(haendler, kuerzel, typ, benutzer, pass, url,html_template);
        }

        /// <summary>
        /// All seven parameters are strings, so the compiler would not catch arguments given in the
        /// wrong order.
        /// </summary>
        private void CShopRecInit(string haendler, string kuerzel, string typ, string benutzer, string pass, string url, string html_template)
        {

            _haendler = haendler;
            _kuerzel = kuerzel;
            _typ = typ;
            _benutzer = benutzer;
            _pass = pass;
            _url = url;
            _html_template = html_template;

        }
    }
}
