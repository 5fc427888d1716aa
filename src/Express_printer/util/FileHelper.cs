/*
 * Converts between Base64 text and images or file bytes: a file's raw bytes, or a bitmap
 * re-encoded as PNG, become a Base64 string, and a Base64 string decodes back into a bitmap.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace Express_printer.util
{
    public class FileHelper
    {
        /// <summary>
        /// 文件内容转base64
        /// </summary>
        public static string GetBase64Str(string path)
        {
            return Convert.ToBase64String(File.ReadAllBytes(path));
        }

        /// <summary>
        /// 图片转PNG格式的base64
        /// </summary>
        public static string GetBase64Str(Bitmap bmp)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                bmp.Save(ms, ImageFormat.Png);
                return Convert.ToBase64String(ms.ToArray());
            }
        }

        /// <summary>
        /// base64转图片
        /// </summary>
        public static Bitmap Base64ToBitmap(string base64Str)
        {
            // The stream is left open because a Bitmap built from a stream needs that stream for
            // as long as the bitmap lives.
            return new Bitmap(new MemoryStream(Convert.FromBase64String(base64Str)));
        }
    }
}
