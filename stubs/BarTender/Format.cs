// Stand-in for BarTender's Format, a label opened from a template, driven over COM; there is no COM here.
// A template is a text file, one named substring a line. PrintOut writes the label as a text file into
// the printer stand-in's folder printers/<Printer>/ beside the program (see stubs/System.Management).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;

namespace BarTender
{
    public class Format
    {
        private readonly string fileName;
        private readonly Dictionary<string, string> subStrings = new Dictionary<string, string>();

        public Format()
        {
        }

        internal Format(string fileName)
        {
            this.fileName = fileName;
            foreach (string name in File.ReadAllLines(fileName).Select(l => l.Trim()).Where(l => l.Length > 0))
            {
                subStrings[name] = "";
            }
        }

        public PrintSetup PrintSetup { get; } = new PrintSetup();

        private IEnumerable<string> Lines
        {
            get { return subStrings.Select(p => p.Key + "=" + p.Value); }
        }

        public void SetNamedSubStringValue(string SubStringName, string Value)
        {
            if (!subStrings.ContainsKey(SubStringName))
            {
                throw new ArgumentException(string.Format("The format has no named substring '{0}'", SubStringName));
            }
            subStrings[SubStringName] = Value;
        }

        /// <summary>
        /// This stub ignores both flags and only writes the label as a text file into
        /// printers/&lt;Printer&gt;, throwing if that folder does not exist; BarTender sends the
        /// job to the printer.
        /// </summary>
        public void PrintOut(bool ShowStatusWindow, bool ShowPrintDialog)
        {
            string label = string.Join(Environment.NewLine, new[] {
                "template=" + fileName,
                "IdenticalCopiesOfLabel=" + PrintSetup.IdenticalCopiesOfLabel,
                "NumberSerializedLabels=" + PrintSetup.NumberSerializedLabels }.Concat(Lines));
            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "printers", PrintSetup.Printer);
            File.WriteAllText(Path.Combine(folder, DateTime.Now.Ticks + ".txt"), label);
        }

        /// <summary>
        /// Colors, Resolution and SaveChanges are ignored in this stub, whose image just lists the
        /// substrings as text.
        /// </summary>
        public void ExportToFile(string FileName, string FileType, BtColors Colors, BtResolution Resolution, BtSaveOptions SaveChanges)
        {
            string[] lines = Lines.ToArray();
            using (Bitmap bmp = new Bitmap(600, 20 + 40 * lines.Length))
            using (Graphics g = Graphics.FromImage(bmp))
            using (Font font = new Font(FontFamily.GenericSansSerif, 20))
            {
                g.Clear(Color.White);
                for (int i = 0; i < lines.Length; i++)
                {
                    g.DrawString(lines[i], font, Brushes.Black, 10, 10 + 40 * i);
                }
                bmp.Save(FileName, FileType == "jpg" ? ImageFormat.Jpeg : (ImageFormat)new ImageFormatConverter().ConvertFromString(FileType));
            }
        }

        public void Close(BtSaveOptions SaveChanges)
        {
        }
    }
}
