/*
 * Serves the WCF print contract through BarTender automation: each call starts its own BarTender
 * application, opens a label template, fills its named substrings from the data dictionary, and in
 * a finally block closes the template without saving and quits BarTender. Print, Print2 and Print3
 * differ only in where the template path and printer name come from, and all three hold the static
 * LockEntity.TASK_LOCK from the status check to shutdown, so concurrent print calls run one after
 * another. GetImage renders a filled template to a scaled image returned as a data URI, and
 * GetPrinterStatus returns the raw WMI status code.
 */
using BarTender;
using Express_printer.cache;
using Express_printer.constant;
using Express_printer.util;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Management;

namespace Express_printer.wcf
{
    /// <summary>
    /// Failures inside each operation's try block come back as false, an empty string or -1, with
    /// the exception message in msg.
    /// </summary>
    public class PrintWcfService : IPrintWcfService
    {
        /// <summary>
        /// Uses the templatePath and printerName application settings; copies is applied both as
        /// identical copies and as the serialized label count.
        /// </summary>
        public bool Print(Dictionary<String, Object> data, int copies, out string msg)
        {
            // msg is an out parameter, so it is set before any path can return; success leaves it
            // empty.
            msg = "";
            //创建BarTender启动程序业务
            BarTender.Application btApp = new BarTender.Application();
            //创建Format对象
            BarTender.Format btFormat = new BarTender.Format();
            //加锁，生成环境是部署多态打印机，同一时间只能操作一台
            lock (LockEntity.TASK_LOCK)
            {
                try
                {
                    // A missing printerName setting makes the indexer return null and ToString
                    // throw, which the catch turns into msg.
                    String printerName = ConfigurationManager.AppSettings["printerName"].ToString();
                    ManagementObject printerMgnt = new ManagementObject(string.Format("win32_printer.DeviceId='{0}'", printerName));
                    printerMgnt.Get();
                    string PrinterStatus = ((EPrinterStatus)Int32.Parse(printerMgnt.Properties["PrinterStatus"].Value.ToString())).ToString();
                    // Only status 3, the idle member, passes; with 4 the cast gives the printing
                    // member's name and with 5 the digits "5", and both end the call with the busy
                    // message.
                    if (!EPrinterStatus.空闲.ToString().Equals(PrinterStatus))
                    {
                        msg = "打印机正忙，请稍后发送打印任务";
                        return false;
                    }
                    //选择打印机
                    btFormat = btApp.Formats.Open(ConfigurationManager.AppSettings["templatePath"].ToString(), false, "");
                    btFormat.PrintSetup.Printer = printerName;
                    //设置打印份数
                    btFormat.PrintSetup.IdenticalCopiesOfLabel = copies;
                    //打印份数/张数    
                    btFormat.PrintSetup.NumberSerializedLabels = copies;

                    // Each key is written as a named substring holding its value's text; a null
                    // value throws on ToString and stops the job before PrintOut.
                    foreach (String key in data.Keys)
                    {
                        //打印内容
                        btFormat.SetNamedSubStringValue(key, data[key].ToString());
                    }

                    //打印
                    btFormat.PrintOut(false, false);
                    return true;
                }
                catch (Exception ex)
                {
                    msg = ex.Message;
                    return false;
                }
                finally
                {
                    // These run inside the lock, after any return in the try, so the next waiting
                    // call starts only once this BarTender instance has quit.
                    btFormat.Close(BarTender.BtSaveOptions.btDoNotSaveChanges);
                    btApp.Quit(BarTender.BtSaveOptions.btDoNotSaveChanges);
                }
            }
        }

        /// <summary>
        /// Same flow as Print, but the template path comes from tpl while the printer still comes
        /// from the printerName setting.
        /// </summary>
        public bool Print2(Dictionary<String, Object> data, int copies, String tpl, out string msg)
        {
            msg = "";
            //创建BarTender启动程序业务
            BarTender.Application btApp = new BarTender.Application();
            //创建Format对象
            BarTender.Format btFormat = new BarTender.Format();
            //加锁，生成环境是部署多态打印机，同一时间只能操作一台
            lock (LockEntity.TASK_LOCK)
            {
                try
                {
                    String printerName = ConfigurationManager.AppSettings["printerName"].ToString();
                    ManagementObject printerMgnt = new ManagementObject(string.Format("win32_printer.DeviceId='{0}'", printerName));
                    printerMgnt.Get();
                    string PrinterStatus = ((EPrinterStatus)Int32.Parse(printerMgnt.Properties["PrinterStatus"].Value.ToString())).ToString();
                    if (!EPrinterStatus.空闲.ToString().Equals(PrinterStatus))
                    {
                        msg = "打印机正忙，请稍后发送打印任务";
                        return false;
                    }
                    //选择打印机
                    btFormat = btApp.Formats.Open(tpl, false, "");
                    btFormat.PrintSetup.Printer = printerName;
                    //设置打印份数
                    btFormat.PrintSetup.IdenticalCopiesOfLabel = copies;
                    //打印份数/张数    
                    btFormat.PrintSetup.NumberSerializedLabels = copies;

                    foreach (String key in data.Keys)
                    {
                        //打印内容
                        btFormat.SetNamedSubStringValue(key, data[key].ToString());
                    }

                    //打印
                    btFormat.PrintOut(false, false);
                    return true;
                }
                catch (Exception ex)
                {
                    msg = ex.Message;
                    return false;
                }
                finally
                {
                    btFormat.Close(BarTender.BtSaveOptions.btDoNotSaveChanges);
                    btApp.Quit(BarTender.BtSaveOptions.btDoNotSaveChanges);
                }
            }
        }

        /// <summary>
        /// Same flow as Print, with both template path and printer name from the caller; the name
        /// serves for the WMI status query and as the BarTender printer.
        /// </summary>
        public bool Print3(Dictionary<String, Object> data, int copies, String tpl, string printerName, out string msg)
        {
            msg = "";
            //创建BarTender启动程序业务
            BarTender.Application btApp = new BarTender.Application();
            //创建Format对象
            BarTender.Format btFormat = new BarTender.Format();
            //加锁，生成环境是部署多态打印机，同一时间只能操作一台
            lock (LockEntity.TASK_LOCK)
            {
                try
                {
                    ManagementObject printerMgnt = new ManagementObject(string.Format("win32_printer.DeviceId='{0}'", printerName));
                    printerMgnt.Get();
                    string PrinterStatus = ((EPrinterStatus)Int32.Parse(printerMgnt.Properties["PrinterStatus"].Value.ToString())).ToString();
                    if (!EPrinterStatus.空闲.ToString().Equals(PrinterStatus))
                    {
                        msg = "打印机正忙，请稍后发送打印任务";
                        return false;
                    }
                    //选择打印机
                    btFormat = btApp.Formats.Open(tpl, false, "");
                    btFormat.PrintSetup.Printer = printerName;
                    //设置打印份数
                    btFormat.PrintSetup.IdenticalCopiesOfLabel = copies;
                    //打印份数/张数    
                    btFormat.PrintSetup.NumberSerializedLabels = copies;

                    foreach (String key in data.Keys)
                    {
                        //打印内容
                        btFormat.SetNamedSubStringValue(key, data[key].ToString());
                    }

                    //打印
                    btFormat.PrintOut(false, false);
                    return true;
                }
                catch (Exception ex)
                {
                    msg = ex.Message;
                    return false;
                }
                finally
                {
                    btFormat.Close(BarTender.BtSaveOptions.btDoNotSaveChanges);
                    btApp.Quit(BarTender.BtSaveOptions.btDoNotSaveChanges);
                }
            }
        }

        /// <summary>
        /// Unlike the print operations, this takes no lock and checks no printer status; it only
        /// renders the filled template.
        /// </summary>
        public string GetImage(Dictionary<String, Object> data, String templateUrl, int width, int height, out string msg)
        {
            //创建BarTender启动程序业务
            BarTender.Application btApp = new BarTender.Application();
            //创建Format对象
            BarTender.Format btFormat = new BarTender.Format();
            // Starts null so the catch can tell whether a file name was built; File.Exists returns
            // false for null.
            string localStr = null;
            try
            {
                msg = string.Empty;
                btFormat = btApp.Formats.Open(templateUrl, false, "");
                foreach (KeyValuePair<String, Object> p in data)
                {
                    btFormat.SetNamedSubStringValue(p.Key, p.Value.ToString());
                }
                // Names the temporary file by whole milliseconds between now and 1970-01-01 08:00
                // on the local clock, so at 08:00:01.5 that day it would be 1500.jpg; the C:\pic
                // folder is not created here.
                localStr = "C:\\pic\\" + (long)(DateTime.Now - Convert.ToDateTime("1970-01-01 08:00:00")).TotalMilliseconds + ".jpg";
                btFormat.ExportToFile(localStr, "jpg", BtColors.btColors24Bit, BtResolution.btResolutionPrinter, BtSaveOptions.btDoNotSaveChanges);
                // The export is read back through FileHelper as Base64 and decoded into a Bitmap,
                // so the source size is the exported pixel size.
                string oriBase64Str = FileHelper.GetBase64Str(localStr);
                using (Bitmap bmp = FileHelper.Base64ToBitmap(oriBase64Str))
                using (Bitmap bmp_Target = new Bitmap(width, height))
                {
                    // The whole source is stretched into width by height without keeping its
                    // aspect ratio: an 800 by 400 export drawn at 200 by 200 shrinks 4 times
                    // across and 2 times down; a width or height of zero or less makes new Bitmap
                    // throw, which the catch reports.
                    using (Graphics g = Graphics.FromImage(bmp_Target))
                    {
                        g.DrawImage(bmp, new Rectangle(0, 0, width, height), new Rectangle(0, 0, bmp.Width, bmp.Height), GraphicsUnit.Pixel);
                    }
                    string base64Str = FileHelper.GetBase64Str(bmp_Target);
                    // Removed before returning so a successful call leaves no file in C:\pic.
                    File.Delete(localStr);
                    return "data:image/png;base64," + base64Str;
                }
            }
            catch (Exception ex)
            {
                if (File.Exists(localStr))
                {
                    File.Delete(localStr);
                }
                msg = ex.Message;
                return string.Empty;
            }
            finally
            {
                // Runs on success and failure alike, ending this call's BarTender instance.
                btFormat.Close(BarTender.BtSaveOptions.btDoNotSaveChanges);
                btApp.Quit(BarTender.BtSaveOptions.btDoNotSaveChanges);
            }
        }

        /// <summary>
        /// Returns the raw WMI PrinterStatus number without mapping it to EPrinterStatus, such as 3
        /// for idle; any failure, such as an unknown printer name, returns -1 with the message in
        /// msg.
        /// </summary>
        public int GetPrinterStatus(string printerName, out string msg)
        {
            try
            {
                msg = "";
                ManagementObject printerMgnt = new ManagementObject(string.Format("win32_printer.DeviceId='{0}'", printerName));
                printerMgnt.Get();
                return Int32.Parse(printerMgnt.Properties["PrinterStatus"].Value.ToString());
            }
            catch (Exception ex)
            {
                msg = ex.Message;
                return -1;
            }
        }
    }
}
