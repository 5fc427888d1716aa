/*
 * Numbers three printer kinds, as named by the members, starting at 1.
 */
namespace Express_printer.constant
{
    public enum EDeviceType
    {
        条码打印机 = 1,
        A4纸打印机 = 2,
        针式打印机 = 3
    }
}
