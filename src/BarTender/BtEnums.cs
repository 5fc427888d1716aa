/*
 * Mirrors three enumerations of the BarTender COM type library; the TypeIdentifier attributes let
 * these local copies act as equivalent embedded interop types, so their values pass straight into
 * COM calls.
 */
using System.Runtime.InteropServices;


namespace BarTender
{
    [TypeIdentifier("d58562c1-e51b-11cf-8941-00a024a9083f", "BarTender.BtColors")]
    public enum BtColors
    {
        btColorsMono,
        btColors16,
        btColors256,
        /// <summary>
        /// Set explicitly to 4, so no member has the value 3.
        /// </summary>
        btColors24Bit = 4
    }

    [TypeIdentifier("d58562c1-e51b-11cf-8941-00a024a9083f", "BarTender.BtResolution")]
    public enum BtResolution
    {
        btResolutionScreen,
        btResolutionPrinter
    }

    [TypeIdentifier("d58562c1-e51b-11cf-8941-00a024a9083f", "BarTender.BtSaveOptions")]
    public enum BtSaveOptions
    {
        btPromptSave,
        btDoNotSaveChanges,
        btSaveChanges
    }

}
