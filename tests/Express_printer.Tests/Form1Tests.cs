using Express_printer.wcf;
using System;
using System.ServiceModel;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Express_printer.Tests
{
    // the window as the program starts it: Load opens the service host, which stays open
    public class ShownForm : IDisposable
    {
        public readonly Form1 Form = new Form1();

        public ShownForm()
        {
            Form.Show();
        }

        public void Dispose()
        {
            Form.Dispose();
        }
    }

    public class Form1Tests : IClassFixture<ShownForm>
    {
        private readonly Form1 form;

        public Form1Tests(ShownForm shown)
        {
            form = shown.Form;
        }

        private string Click(string button, string printerName)
        {
            form.Controls["textBox1"].Text = printerName;
            ((Button)form.Controls[button]).PerformClick();
            return form.Controls["textBox2"].Text;
        }

        [Fact]
        public void LoadOpensTheServiceAtTheConfiguredAddress()
        {
            // The service that Load opens must answer at this address over a basic HTTP binding,
            // and LabelPrinter's status file is expected to hold 3.
            ChannelFactory<IPrintWcfService> factory = new ChannelFactory<IPrintWcfService>(new BasicHttpBinding(), "http://localhost:8733/PrintWcfService/");
            string msg;
            Assert.Equal(3, factory.CreateChannel().GetPrinterStatus("LabelPrinter", out msg));
            factory.Close();
        }

        [Fact]
        public void TestButtonShowsStatusOrError()
        {
            Assert.Equal("空闲", Click("button1", "LabelPrinter"));
            Assert.Equal("Not found", Click("button1", "NoSuchPrinter"));
            Assert.Equal("Not found", Click("button1", ""));
        }

        [Fact]
        public void PrintButtonPrintsTestLabelOnlyWhenIdle()
        {
            string label = Assert.Single(Printers.Printed("LabelPrinter", () => Click("button2", "")));
            Assert.Contains("name=555", label);
            Assert.Contains("bar=SF1351205396645", label);

            // Status 2 gets the busy message and prints nothing; the finally block restores 3,
            // WMI's idle status, so later tests still find the printer idle.
            Printers.Add("LabelPrinter", 2);
            try
            {
                Assert.Empty(Printers.Printed("LabelPrinter", () => Assert.Equal("打印机正忙，请稍后发送打印任务", Click("button2", ""))));
            }
            finally
            {
                Printers.Add("LabelPrinter", 3);
            }
        }
    }
}
