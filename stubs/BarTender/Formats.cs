// Stand-in for BarTender's Formats collection over COM: opens a template as a Format (see Format.cs).
namespace BarTender
{
    public class Formats
    {
        public Format Open(string FileName, bool CloseOutFirstFormat, string UsePrinter)
        {
            return new Format(FileName);
        }
    }
}
