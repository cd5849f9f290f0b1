using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using DisplayStudioUserControl;

namespace Example
{
    /// <summary>
    /// The image editor (003) in a form: a BMP file, or a colour test card, loaded through
    /// LoadImage (the file without its 14-byte header, its rows top-down as a recorder's frame
    /// holds them).
    /// </summary>
    public static class ImageEditorHost
    {
        public static void Run(string file)
        {
            byte[] bmp = file != null ? File.ReadAllBytes(file) : TestCard();
            byte[] headerless = new byte[bmp.Length - 14];
            Array.Copy(bmp, 14, headerless, 0, headerless.Length);
            int rows = BitConverter.ToInt32(bmp, 22), stride = (BitConverter.ToInt32(bmp, 18) * BitConverter.ToInt16(bmp, 28) + 31) / 32 * 4;
            for (int row = 0; row < rows; row++)
            {
                Array.Copy(bmp, 54 + row * stride, headerless, 40 + (rows - 1 - row) * stride, stride);
            }
            Form form = new Form { Text = "ImageEditor", Width = 1180, Height = 640 };
            ImageEditor editor = new ImageEditor { Dock = DockStyle.Fill };
            form.Controls.Add(editor);
            form.Shown += (s, e) => editor.LoadImage(headerless);
            Application.Run(form);
        }

        /// <summary>
        /// A 320 x 240 24-bit BMP: colour bars over a grey ramp.
        /// </summary>
        public static byte[] TestCard()
        {
            using (Bitmap card = new Bitmap(320, 240, PixelFormat.Format24bppRgb))
            {
                Color[] bars = { Color.White, Color.Yellow, Color.Cyan, Color.Lime, Color.Magenta, Color.Red, Color.Blue, Color.Black };
                for (int y = 0; y < 240; y++)
                {
                    for (int x = 0; x < 320; x++)
                    {
                        int grey = x * 255 / 319;
                        card.SetPixel(x, y, y < 160 ? Color.FromArgb(bars[x / 40].R * 3 / 4, bars[x / 40].G * 3 / 4, bars[x / 40].B * 3 / 4)
                            : Color.FromArgb(grey, grey, grey));
                    }
                }
                using (MemoryStream stream = new MemoryStream())
                {
                    card.Save(stream, ImageFormat.Bmp);
                    return stream.ToArray();
                }
            }
        }
    }
}
