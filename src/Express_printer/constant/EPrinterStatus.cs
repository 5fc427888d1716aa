namespace Express_printer.constant
{
    //
    // 摘要:
    //     System.Management.ManagementBaseObject.PrinterStatus属性的枚举值
    public enum EPrinterStatus
    {
        //
        // 摘要:
        //     脱机打印机
        脱机 = 7,
        //
        // 摘要:
        //     打印机正在打印
        打印中 = 4,
        //
        // 摘要:
        //     空闲打印机
        空闲 = 3
    }
}
