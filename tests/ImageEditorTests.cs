using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DisplayStudioUserControl;
using Xunit;

namespace BridaFen.PelvetroSDK2.Tests
{
    /// <summary>
    /// The editor as a host uses it: an image loaded, then its sliders and buttons (their handlers
    /// run as a click or scroll runs them).
    /// </summary>
    public class ImageEditorTests : IDisposable
    {
        private readonly ImageEditor _editor = new ImageEditor();
        private readonly byte[] _card;

        public ImageEditorTests()
        {
            byte[] bmp = Example.ImageEditorHost.TestCard();
            _card = bmp.Skip(14).ToArray();
            _editor.LoadImage(_card);
        }

        public void Dispose()
        {
            _editor.Dispose();
        }

        private T Field<T>(string name)
        {
            return (T)typeof(ImageEditor).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(_editor);
        }

        private void Run(string handler, EventArgs args = null)
        {
            typeof(ImageEditor).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(_editor, new object[] { _editor, args ?? EventArgs.Empty });
        }

        private void Slide(string trackBar, int value)
        {
            Field<TrackBar>(trackBar).Value = value;
            Run(trackBar + "_Scroll");
        }

        /// <summary>
        /// Mean of channel c (0 blue, 1 green, 2 red) over the pixels, and their spread.
        /// </summary>
        private static double Mean(byte[] image, int c)
        {
            return Enumerable.Range(0, (image.Length - 40) / 3).Average(i => image[40 + 3 * i + c]);
        }

        private static double Spread(byte[] image)
        {
            double mean = Mean(image, 1);
            return Enumerable.Range(0, (image.Length - 40) / 3).Average(i => Math.Abs(image[40 + 3 * i + 1] - mean));
        }

        private byte[] Pixels
        {
            get { return Field<byte[]>("_imageArray"); }
        }

        [Fact]
        public void LoadingShowsTheImage()
        {
            Assert.Equal(_card, Pixels);
            Image shown = Field<PictureBox>("pictureBox1").Image;
            Assert.Equal(Field<PictureBox>("pictureBox1").Size, shown.Size);
        }

        [Fact]
        public void BrightnessAndContrastSlidersChangeTheChannelsTheirWay()
        {
            Slide("trkIntensity", 5);
            Assert.True(Mean(Pixels, 1) > Mean(_card, 1) + 20);
            // Moving the same slider again starts over from the image before it.
            Slide("trkIntensity", -5);
            Assert.True(Mean(Pixels, 1) < Mean(_card, 1) - 20);
            byte[] before = Pixels.ToArray();
            Slide("trkContrast", 5);
            Assert.True(Spread(Pixels) > Spread(before) + 5);
            Slide("trkContrast", -5);
            Assert.True(Spread(Pixels) < Spread(before) * 0.8);
            // After an undo the same slider starts from the restored image.
            Run("toolStripBtnUndo_Click");
            Slide("trkContrast", 0);
            Assert.Equal(_card, Pixels);
        }

        [Fact]
        public void HueSaturationAndSharpenSlidersChangeColoursAndEdges()
        {
            // A pixel of the red bar (bottom-up row 200, column 220): turned by 120 degrees it is green.
            int at = 40 + (200 * 320 + 220) * 3;
            Slide("trkHue", 120);
            Assert.True(Pixels[at + 1] > Pixels[at + 2] + 100);
            byte[] green = Pixels.ToArray();
            Slide("trkSaturation", -5);
            Assert.True(Math.Abs(Pixels[at + 1] - Pixels[at + 2]) < Math.Abs(green[at + 1] - green[at + 2]) - 50);
            // Sharpening steepens the step between two bars (columns 199 and 200).
            Run("toolStripBtnUndo_Click");
            int left = 40 + (200 * 320 + 199) * 3, right = left + 3;
            Slide("trkSharpen", 10);
            Assert.True(Math.Abs(Pixels[left] - Pixels[right]) > Math.Abs(_card[left] - _card[right]));
        }

        [Fact]
        public void HistogramSpreadsAndSmoothenBlursAndUndoRestores()
        {
            Slide("trkContrast", -8);
            double flat = Spread(Pixels);
            Run("toolStripBtnHistoGram_Click");
            Assert.True(Spread(Pixels) > flat * 2);
            byte[] before = Pixels.ToArray();
            // The slider used before the equalization now starts from the equalized image.
            Slide("trkContrast", 0);
            Assert.Equal(before, Pixels);
            Run("toolStripBtnSmoothen_Click");
            // The edge between two bars softens.
            int left = 40 + (200 * 320 + 39) * 3, right = left + 3;
            Assert.True(Math.Abs(Pixels[left] - Pixels[right]) < Math.Abs(before[left] - before[right]));
            Run("toolStripBtnUndo_Click");
            Assert.Equal(_card, Pixels);
        }

        /// <summary>
        /// Save, answering the file dialog with a file name of the chosen type.
        /// </summary>
        [Theory]
        [InlineData(1, ".jpg", new byte[] { 0xFF, 0xD8 })]
        [InlineData(2, ".bmp", new byte[] { 0x42, 0x4D })]
        [InlineData(3, ".gif", new byte[] { 0x47, 0x49 })]
        public void SaveWritesEachFormat(int filterIndex, string extension, byte[] signature)
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + extension);
            SaveFileDialog dialog = Field<SaveFileDialog>("saveFileDialog1");
            dialog.FilterIndex = filterIndex;
            Timer answer = new Timer { Interval = 300 };
            answer.Tick += (s, e) =>
            {
                answer.Stop();
                // Mono's file dialog: type the name, press Save.
                ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog)).Text = file;
                typeof(FileDialog).GetMethod("OnClickOpenSaveButton", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dialog, new object[] { dialog, EventArgs.Empty });
            };
            answer.Start();
            Run("toolStripBtnSave_Click");
            byte[] saved = File.ReadAllBytes(file);
            Assert.Equal(signature, saved.Take(2).ToArray());
            File.Delete(file);
        }

        [Fact]
        public void ZoomCropAndCopyPaste()
        {
            PictureBox box = Field<PictureBox>("pictureBox1");
            Size size = box.Size;
            Run("toolStripBtnZoomIn_Click");
            Assert.Equal(new Size(size.Width + 10, size.Height + 10), box.Size);
            Run("toolStripZoomOut_Click");
            Assert.True(box.Width < size.Width + 10);

            Slide("trkIntensity", 0);
            Run("toolStripBtnCrop_Click");
            Run("pictureBox1_MouseDown", new MouseEventArgs(MouseButtons.Left, 1, 10, 20, 0));
            Run("pictureBox1_MouseUp", new MouseEventArgs(MouseButtons.Left, 1, 110, 80, 0));
            Assert.Equal(new Size(100, 60), box.Size);
            // The slider used before the crop now starts from the cropped image.
            byte[] cropped = Pixels.ToArray();
            Slide("trkIntensity", 0);
            Assert.Equal(cropped, Pixels);

            Run("toolStripBtnUndo_Click");
            Run("toolStripBthCopy_Click");
            Assert.True(Field<ToolStripButton>("toolStripBtnPaste").Enabled);
            // Mono's clipboard does not offer the copy as DataFormats.Bitmap, so paste finds no
            // bitmap; it still clears the clipboard and disables itself.
            Run("toolStripBtnPaste_Click");
            Assert.False(Field<ToolStripButton>("toolStripBtnPaste").Enabled);
        }
    }
}
