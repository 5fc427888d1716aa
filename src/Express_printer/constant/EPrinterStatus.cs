namespace Express_printer.constant
{
    /// <summary>
    /// System.Management.ManagementBaseObject.PrinterStatus属性的枚举值
    /// </summary>
    public enum EPrinterStatus
    {
        /// <summary>
        /// 脱机打印机
        /// </summary>
        脱机 = 7,
        /// <summary>
        /// 打印机正在打印
        /// </summary>
        打印中 = 4,
        /// <summary>
        /// 空闲打印机
        /// </summary>
        空闲 = 3
    }
}
