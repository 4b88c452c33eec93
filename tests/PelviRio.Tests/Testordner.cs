using System;
using System.IO;
using System.Reflection;
using Xunit;

// CGlobal is static: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PelviRio.Tests
{
    /// <summary>
    /// Each test gets its own program, data and temp folders and its own log.
    /// </summary>
    public abstract class Testordner : IDisposable
    {
        protected readonly string Ordner = Path.Combine(Path.GetTempPath(), "PelviRioTest_" + Guid.NewGuid().ToString("N"));

        protected Testordner()
        {
            CGlobal.PROGRAMM_VERZEICHNIS = Ordner;
            CGlobal.DATEN_VERZEICHNIS = Directory.CreateDirectory(Path.Combine(Ordner, "daten")).FullName + Path.DirectorySeparatorChar;
            CGlobal.TEMP_VERZEICHNIS = Directory.CreateDirectory(Path.Combine(Ordner, "temp")).FullName + Path.DirectorySeparatorChar;
            CGlobal.LOG_DATEI_ABSOLUT = Path.Combine(Ordner, "PelviRio.log");
        }

        public virtual void Dispose()
        {
            Directory.Delete(Ordner, true);
        }

        protected static object Feld(object o, string name)
        {
            return o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        protected static void Rufe(object o, string name, params object[] args)
        {
            o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);
        }

        /// <summary>
        /// Converts the input as the timer does for a shop of the given type and returns the one
        /// file written, split on CR LF.
        /// </summary>
        protected static string[] Wandle(string typ, string eingabe, out string datei)
        {
            CGlobal.akt_shop = new CShopRec("Erika", "EB", typ, "user1", "geheim", "http://shop.example/bestellen", "OnlineOrderTemplate.html");
            string eingang = CGlobal.TEMP_VERZEICHNIS + CGlobal.MDE_DATEN_NAME;
            File.WriteAllText(eingang, eingabe);
            Assert.True(CGlobal.CreateOutFile(eingang));
            datei = CGlobal.DATEN_VERZEICHNIS + Assert.Single(CGlobal.neue_dateien);
            string text = File.ReadAllText(datei);
            Assert.EndsWith("\r\n", text);
            return text.Substring(0, text.Length - 2).Split(new[] { "\r\n" }, StringSplitOptions.None);
        }
    }
}
