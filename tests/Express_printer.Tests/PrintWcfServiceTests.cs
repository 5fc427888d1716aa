using Express_printer.util;
using Express_printer.wcf;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using Xunit;

namespace Express_printer.Tests
{
    public class PrintWcfServiceTests
    {
        private readonly PrintWcfService service = new PrintWcfService();
        /// <summary>
        /// The int 42 checks that values that are not strings are written as text, giving bar=42.
        /// </summary>
        private readonly Dictionary<string, object> data = new Dictionary<string, object> { { "name", "张三" }, { "bar", 42 } };
        private string msg;

        [Fact]
        public void PrintPrintsDataWithCopiesOnConfiguredTemplateAndPrinter()
        {
            string label = Assert.Single(Printers.Printed("LabelPrinter", () => Assert.True(service.Print(data, 2, out msg), msg)));
            Assert.Contains("template=label.btw", label);
            Assert.Contains("IdenticalCopiesOfLabel=2", label);
            Assert.Contains("name=张三", label);
            Assert.Contains("bar=42", label);
        }

        [Fact]
        public void Print2UsesGivenTemplateAndFailsOnMissingTemplateOrField()
        {
            // This is a relative path, so the template is written to the current directory; its
            // single line makes code the only substring that Print2 may set.
            File.WriteAllText("box.btw", "code\n");
            string label = Assert.Single(Printers.Printed("LabelPrinter", () =>
                Assert.True(service.Print2(new Dictionary<string, object> { { "code", "X1" } }, 1, "box.btw", out msg), msg)));
            Assert.Contains("template=box.btw", label);
            Assert.Contains("code=X1", label);

            Assert.False(service.Print2(data, 1, "missing.btw", out msg));
            Assert.Contains("missing.btw", msg);
            // box.btw has no name substring, so setting it throws inside the stub, and Print2
            // returns false with a message naming the field.
            Assert.False(service.Print2(data, 1, "box.btw", out msg));
            Assert.Contains("name", msg);
        }

        [Fact]
        public void Print3UsesGivenPrinterAndRefusesBusyOrMissingPrinter()
        {
            Printers.Add("Shelf", 3);
            string label = Assert.Single(Printers.Printed("Shelf", () => Assert.True(service.Print3(data, 3, "label.btw", "Shelf", out msg), msg)));
            // Print3 puts the count into NumberSerializedLabels, while Print put it into
            // IdenticalCopiesOfLabel.
            Assert.Contains("NumberSerializedLabels=3", label);
            Assert.Contains("name=张三", label);

            Printers.Add("Busy", 2);
            Assert.Empty(Printers.Printed("Busy", () => Assert.False(service.Print3(data, 1, "label.btw", "Busy", out msg))));
            Assert.Equal("打印机正忙，请稍后发送打印任务", msg);
            Assert.False(service.Print3(data, 1, "label.btw", "NoSuchPrinter", out msg));
            Assert.Equal("Not found", msg);
        }

        [Fact]
        public void GetImageReturnsLabelAsScaledPng()
        {
            string image = service.GetImage(data, "label.btw", 300, 100, out msg);
            Assert.StartsWith("data:image/png;base64,", image);
            using (Bitmap bmp = FileHelper.Base64ToBitmap(image.Substring("data:image/png;base64,".Length)))
            {
                // The exported text image comes back resized to exactly the requested 300 by 100.
                Assert.Equal(new Size(300, 100), bmp.Size);
                // At least one dark pixel shows that text was drawn on the white background.
                Assert.Contains(true, Dark(bmp));
            }

            // On failure GetImage returns an empty string instead of a data URI.
            Assert.Equal("", service.GetImage(data, "missing.btw", 300, 100, out msg));
            Assert.Contains("missing.btw", msg);
        }

        private static IEnumerable<bool> Dark(Bitmap bmp)
        {
            for (int x = 0; x < bmp.Width; x++)
            {
                for (int y = 0; y < bmp.Height; y++)
                {
                    yield return bmp.GetPixel(x, y).GetBrightness() < 0.5;
                }
            }
        }

        [Fact]
        public void GetPrinterStatusReturnsStatusOrMinusOne()
        {
            Assert.Equal(3, service.GetPrinterStatus("LabelPrinter", out msg));
            Assert.Equal(-1, service.GetPrinterStatus("NoSuchPrinter", out msg));
            Assert.Equal("Not found", msg);
        }
    }
}
