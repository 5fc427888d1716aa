using System;
using System.Collections.Generic;
using System.ServiceModel;
namespace Express_printer.wcf
{
    /// <summary>
    /// The print calls return false with msg set when the printer is not idle or an error occurs.
    /// On success msg is empty. GetImage returns a data URL, or an empty string on failure.
    /// GetPrinterStatus returns the raw WMI code, or -1 on failure.
    /// </summary>
    [ServiceContract]
    public interface IPrintWcfService
    {
        /// <summary>
        /// 使用配置的模板打印
        /// </summary>
        [OperationContract]
        bool Print(Dictionary<String, Object> data, int copies, out string msg);
        /// <summary>
        /// object打印模板
        /// </summary>
        /// <param name="data">数据集</param> 
        /// <param name="msg">返回提示信息</param> 
        /// <param name="copies">打印份数</param> 
        /// <param name="tpl">打印模板</param> 
        [OperationContract]
        bool Print2(Dictionary<String, Object> data, int copies, String tpl, out string msg);
        /// <summary>
        /// object打印模板指定打印机
        /// </summary>
        /// <param name="data">数据集</param> 
        /// <param name="msg">返回提示信息</param> 
        /// <param name="copies">打印份数</param> 
        /// <param name="tpl">打印模板</param> 
        /// <param name="printerName">打印机名称</param> 
        [OperationContract]
        bool Print3(Dictionary<String, Object> data, int copies, String tpl, string printerName, out string msg);
        /// <summary>
        /// 利用模板截取图
        /// </summary>
        /// <param name="width">截取宽度</param>
        /// <param name="height">截取高度</param>
        [OperationContract]
        string GetImage(Dictionary<String, Object> data, String templateUrl, int width, int height, out string msg);
        /// <summary>
        /// 获取打印机状态
        /// </summary>
        [OperationContract]
        int GetPrinterStatus(string printerName, out string msg);
    }
}
