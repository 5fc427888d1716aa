using System;
using System.IO;
using System.Linq;

namespace Express_printer.Tests
{
    // the printer stand-ins' folders beside the program
    public static class Printers
    {
        public static void Add(string name, int status)
        {
            Directory.CreateDirectory(Folder(name));
            File.WriteAllText(Path.Combine(Folder(name), "PrinterStatus"), status.ToString());
        }

        // the labels that an action prints on a printer
        public static string[] Printed(string name, Action print)
        {
            string[] before = Directory.GetFiles(Folder(name), "*.txt");
            print();
            // Only files missing from the earlier snapshot count, so labels left by earlier tests
            // are ignored.
            return Directory.GetFiles(Folder(name), "*.txt").Except(before).Select(File.ReadAllText).ToArray();
        }

        private static string Folder(string name)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "printers", name);
        }
    }
}
