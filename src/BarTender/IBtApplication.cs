/*
 * Declares the embedded COM interface of the BarTender application, exposing only its Formats
 * collection and Quit, which prompts about saving unless given an option.
 */
using System.Runtime.InteropServices;

namespace BarTender
{
    [ComImport, TypeIdentifier, Guid("75248841-42D0-11D2-B7D3-00104B639F6F")]
    public interface IBtApplication
    {
        [DispId(3)]
        BarTender.Formats Formats { [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(9)]
        void Quit([In] BarTender.BtSaveOptions SaveChanges = BarTender.BtSaveOptions.btPromptSave);

    }
}
