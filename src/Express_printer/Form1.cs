/*
 * Runs the print service window: the constructor builds a WCF ServiceHost for PrintWcfService and
 * the Load event opens it, so the service listens while the form is up. The test button shows the
 * WMI status of the printer typed in, and the print button sends one fixed sample label through
 * BarTender to the configured printer.
 */
using Express_printer.constant;
using System;
using System.Configuration;
using System.Management;
using System.Windows.Forms;

namespace Express_printer
{
    public partial class Form1 : Form
    {
        public Form1()
        {
            InitializeComponent();
            // Built here but opened only in Form1_Load; with no base addresses given, its
            // endpoints come from the application configuration.
            printWcfHost = new System.ServiceModel.ServiceHost(typeof(wcf.PrintWcfService));
        }
        private System.ServiceModel.ServiceHost printWcfHost;
        private void Form1_Load(object sender, EventArgs e)
        {
            printWcfHost.Open();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                String printerPath = textBox1.Text.Trim();
                ManagementObject printerMgnt = new ManagementObject(string.Format("win32_printer.DeviceId='{0}'", printerPath));
                printerMgnt.Get();
                // The WMI PrinterStatus number is cast to EPrinterStatus and turned into text: 3,
                // 4 and 7 give their member names, while any other value, such as 5, shows as the
                // digits "5".
                string PrinterStatus = ((EPrinterStatus)Int32.Parse(printerMgnt.Properties["PrinterStatus"].Value.ToString())).ToString();
                textBox2.Text = PrinterStatus;
            }
            catch (Exception ex)
            {
                textBox2.Text = ex.Message;
            }
        }
        private void button2_Click(object sender, EventArgs e)
        {
            // Created before the try so the finally block can always close and quit them, even
            // when the status check returns before Open replaces this placeholder Format.
            BarTender.Application btApp = new BarTender.Application();
            BarTender.Format btFormat = new BarTender.Format();
            try
            {
                String printerName = ConfigurationManager.AppSettings["printerName"].ToString();
                ManagementObject printerMgnt = new ManagementObject(string.Format("win32_printer.DeviceId='{0}'", printerName));
                printerMgnt.Get();
                string PrinterStatus = ((EPrinterStatus)Int32.Parse(printerMgnt.Properties["PrinterStatus"].Value.ToString())).ToString();
                // Only the idle status lets printing go on; printing, offline or any unmapped
                // status stops here with a busy message.
                if (!EPrinterStatus.空闲.ToString().Equals(PrinterStatus))
                {
                    this.textBox2.Text = "打印机正忙，请稍后发送打印任务";
                    return;
                }
                //选择打印机
                btFormat = btApp.Formats.Open(ConfigurationManager.AppSettings["templatePath"].ToString(), false, "");
                btFormat.PrintSetup.Printer = printerName;

                //设置打印份数
                btFormat.PrintSetup.IdenticalCopiesOfLabel = 1;

                //打印份数/张数    
                btFormat.PrintSetup.NumberSerializedLabels = 1;

                //打印内容
                btFormat.SetNamedSubStringValue("name", "555");
                btFormat.SetNamedSubStringValue("bar", "SF1351205396645");

                //打印
                btFormat.PrintOut(false, false);
            }
            catch (Exception ex)
            {
                this.textBox2.Text = ex.Message;
            }
            finally
            {
                // Closing without saving leaves the template file unchanged, and Quit ends the
                // BarTender instance this click started.
                btFormat.Close(BarTender.BtSaveOptions.btDoNotSaveChanges);
                btApp.Quit(BarTender.BtSaveOptions.btDoNotSaveChanges);
            }
        }
    }
}
