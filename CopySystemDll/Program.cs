/*
 * Copies a file to a new name inside the system directory, taking both names from the command-line
 * arguments and reporting to the console.
 */
namespace CopySystemDll
{
    using System;
    using System.IO;

    internal class Program
    {
        private static void Main(string[] args)
        {
            string specialFolder = Environment.GetFolderPath(Environment.SpecialFolder.System);
            string oldFile = "";
            string newFile = "";
            try
            {
                if (args.Length >= 2)
                {
                    // If an argument is a rooted path, Path.Combine drops the system folder and
                    // uses that path instead.
                    oldFile = Path.Combine(specialFolder, args[0]);
                    newFile = Path.Combine(specialFolder, args[1]);
                }
                else
                {
                    Console.WriteLine("Falsche Parameter: 1. Parameter Name Quelldatei, 2. Parameter Name Zieldatei");
                }
                // With too few arguments oldFile stays empty, so File.Exists is false and the
                // not-found message follows the usage hint.
                if (File.Exists(oldFile))
                {
                    Console.WriteLine("Kopiere: " + oldFile + " -> " + newFile);
                    // An existing target file is overwritten.
                    File.Copy(oldFile, newFile, true);
                    Console.WriteLine("Kopieren erfolgreich.");
                }
                else
                {
                    Console.WriteLine("Quelldatei oder Zieldatei nicht gefunden!");
                }
            }
            catch (Exception exception)
            {
                // Errors such as denied access are printed, not rethrown.
                Console.WriteLine(exception.Message);
            }
        }
    }
}
