// Stand-in for BarTender's PrintSetup over COM: the printer and counts that Format.PrintOut uses.
namespace BarTender
{
    public class PrintSetup
    {
        public string Printer { get; set; }

        public int IdenticalCopiesOfLabel { get; set; }

        public int NumberSerializedLabels { get; set; }
    }
}
