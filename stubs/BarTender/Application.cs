// Stand-in for BarTender's Application, the label program driven over COM; there is no COM here.
// It holds no state: Formats opens the stand-in's text templates (see Format.cs).
namespace BarTender
{
    public class Application : IBtApplication
    {
        public Formats Formats { get; } = new Formats();

        public void Quit(BtSaveOptions SaveChanges = BtSaveOptions.btPromptSave)
        {
        }
    }
}
