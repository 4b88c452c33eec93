/*
 * Tests the CopySystemDll console program and COpticonDll.getData. The program's non-public static
 * Main is called through reflection while console output is captured, so the printed messages can
 * be checked. getData is given a port number and reads that port's csp2 text file from the base
 * directory.
 */
using System;
using System.IO;
using System.Reflection;
using Xunit;

namespace PelviRio.Tests
{
    public class ProgrammTests : Testordner
    {
        private static string CopySystemDll(params string[] args)
        {
            // Main is non-public and static, so it can only be reached by reflection with these
            // binding flags.
            MethodInfo main = Assembly.Load("CopySystemDll").GetType("CopySystemDll.Program").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);
            TextWriter konsole = Console.Out;
            StringWriter ausgabe = new StringWriter();
            Console.SetOut(ausgabe);
            try
            {
                main.Invoke(null, new object[] { args });
            }
            finally
            {
                // The console is restored in finally, so an exception from Main cannot leave the
                // output redirected for later tests.
                Console.SetOut(konsole);
            }
            return ausgabe.ToString();
        }

        [Fact]
        public void CopySystemDll_KopiertDieQuelldatei_UndMitWenigerAlsZweiParameternNichts()
        {
            string quelle = Path.Combine(Ordner, "a.dll"), ziel = Path.Combine(Ordner, "b.dll");
            File.WriteAllText(quelle, "inhalt");

            Assert.Contains("Kopieren erfolgreich.", CopySystemDll(quelle, ziel));
            Assert.Equal("inhalt", File.ReadAllText(ziel));

            // Deleting the copy first means its absence afterwards shows that the one-argument
            // call copied nothing.
            File.Delete(ziel);
            string ausgabe = CopySystemDll(quelle);
            Assert.Contains("Falsche Parameter", ausgabe);
            Assert.Contains("Quelldatei oder Zieldatei nicht gefunden!", ausgabe);
            Assert.False(File.Exists(ziel));
        }

        [Fact]
        public void COpticonDll_getData_SchreibtDieBarcodesNachOpnDat_UndLeertDenScanner()
        {
            string scanner = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "csp2_port7.txt");
            File.WriteAllText(scanner, "4006381333931\n9783161484100\n");
            try
            {
                // Every line written is prefixed with the file's last write time plus ";". That
                // time is read before getData, which empties the file and so changes its time.
                string zeit = File.GetLastWriteTime(scanner).ToString("yyyy-MM-dd HH:mm:ss;");

                Assert.True(COpticonDll.getData(7));
                Assert.Equal(new[] { zeit + "4006381333931", zeit + "9783161484100" }, File.ReadAllLines(CGlobal.TEMP_VERZEICHNIS + CGlobal.OPN_DATEN_NAME));
                Assert.Equal("", File.ReadAllText(scanner));

                Assert.False(COpticonDll.getData(8)); // kein Scanner an Port 8
            }
            finally
            {
                File.Delete(scanner);
            }
        }
    }
}
