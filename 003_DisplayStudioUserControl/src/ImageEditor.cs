/*
 * Hosts an image editor that keeps the picture as a BMP byte array without its 14-byte file header
 * and hands that array to native filters in ImgProcessor.Dll, which change it in place. Image
 * bytes enter through LoadImage, the Open button, Paste or a finished crop. Every display, copy,
 * save and zoom rebuilds a Bitmap from the array with AddHeader, whose flip count depends on the
 * isRotate and isRecorded flags. The slider handlers share _imageArray, _modifiedArray and
 * lastOperation, so moving one slider again re-applies its filter to a fixed snapshot instead of
 * stacking results, while Undo copies _imageOriginal back.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace DisplayStudioUserControl
{
    public partial class ImageEditor : UserControl
    {
        #region Variables


        /// <summary>
        /// Working image: the BMP data that follows the 14-byte file header. The native filters
        /// edit it in place, and every redraw, copy, save and zoom reads it.
        /// </summary>
        byte[] _imageArray;
        /// <summary>
        /// Base that the current slider filter is applied to. It is refreshed from _imageArray only
        /// when the slider in use differs from lastOperation.
        /// </summary>
        byte[] _modifiedArray;
        /// <summary>
        /// Source that Undo restores from; only LoadImage and the Open button set it.
        /// </summary>
        byte[] _imageOriginal;
        /// <summary>
        /// Last full-size Bitmap built by the histogram, load and undo handlers; the slider and
        /// zoom handlers declare a local of the same name instead.
        /// </summary>
        Bitmap _image;
        Bitmap m_Bitmap;
        /// <summary>
        /// Names the filter that last produced _imageArray, so a slider handler can tell a repeated
        /// move of the same slider from a switch to another filter.
        /// </summary>
        enum Operation 
        {
            NOOP, 
            Bright, 
            Contrast, 
            Saturate, 
            Hue, 
            Sharpen, 
            Smooth, 
            Crop
        };
        private PictureBox _newPB = new PictureBox();
        string _fileName = string.Empty;
        /// <summary>
        /// Used only as the size of placeholder bitmaps in the save handler, which are then
        /// replaced by the AddHeader result.
        /// </summary>
        int _imageWidth = 320;
        int _imageHeight = 320;
        /// <summary>
        /// Set when a file is opened and never cleared in this class; while it is true, AddHeader
        /// adds one more vertical flip.
        /// </summary>
        bool isRecorded;
        /// <summary>
        /// Armed by the crop button and cleared only after a crop with a nonzero area, so a failed
        /// drag can be retried without pressing the button again.
        /// </summary>
        bool crop;
        /// <summary>
        /// True between a mouse-down while crop is armed and the following mouse-up.
        /// </summary>
        bool isDrag;
        /// <summary>
        /// Drag start in screen coordinates, because DrawReversibleFrame draws in screen space.
        /// </summary>
        Point _picStartPoint;
        /// <summary>
        /// Drag corners in picture box client coordinates, used to cut the displayed image.
        /// </summary>
        Point _cropStart;
        Point _cropEnd;
        Bitmap bmpCrop;
        /// <summary>
        /// Return code of the last native filter; the handlers treat 0 as success.
        /// </summary>
        int isApplied;
        /// <summary>
        /// Image that PrintPicture draws. Loads, filters and undo update it; zoom and crop do not.
        /// </summary>
        Image printImage;
        bool isCopied;
        bool isUndo;
        /// <summary>
        /// Set by a successful crop. While it is set, most handlers recompute isRotate before
        /// calling AddHeader. Undo clears it, and so does Paste after an opened file.
        /// </summary>
        bool isCroppedDone;
        bool isCropped;
        bool isPasted;
        /// <summary>
        /// Last dashed selection frame, in screen coordinates. It is kept so the next mouse move
        /// can draw over it again and so erase it.
        /// </summary>
        private Rectangle theRectangle = new Rectangle(new Point(0, 0), new Size(0, 0));
        /// <summary>
        /// Picture box size used after Open and Undo.
        /// </summary>
        int _initialWidth = 320;
        int _initialHeight = 320;
        /// <summary>
        /// When false, AddHeader adds one more vertical flip; see AddHeader for how the flips
        /// combine.
        /// </summary>
        bool isRotate = true;
        Operation thisOperation;
        /// <summary>
        /// Reset to NOOP by load, histogram and undo, so the next slider move takes a fresh
        /// snapshot of _imageArray.
        /// </summary>
        Operation lastOperation;
        #endregion 
        /*
          Method      : ImageEditor
          Purpose     : This method constructor of the control
          Parameters  : None
          Return Type : N/A
         */
        public ImageEditor()
        {
            InitializeComponent();
            // Each value label starts out showing a slider position. Paste and Undo stay disabled
            // until a copy or an edit enables them.
            lblIntensity.Text = trkContrast.Value.ToString();
            lblContrast.Text = trkContrast.Value.ToString();
            hue.Text = trkHue.Value.ToString();
            lblSatu.Text = trkSaturation.Value.ToString();
            lblSharp.Text = trkSharpen.Value.ToString();
            _picStartPoint = new Point();
            toolStripBtnPaste.Enabled = false;
            toolStripBtnUndo.Enabled = false;
            _cropStart = new Point();
            _cropEnd = new Point();
            thisOperation = Operation.NOOP;
            lastOperation = Operation.NOOP;
        }

        #region Methods
        /// <summary>
        /// Accepts BMP bytes without the 14-byte file header, the layout AddHeader expects. It
        /// makes three separate copies (working array, slider base and undo source), so later edits
        /// to one never reach the others. Unlike Open, it keeps the current picture box size and
        /// leaves isRecorded and isRotate alone, so the flips AddHeader applies depend on what ran
        /// before.
        /// </summary>
        public void LoadImage(byte[] ImageData)
        {
            try
            {
                
                _imageArray = new byte[ImageData.Length];
                _modifiedArray = new byte[ImageData.Length];
                _imageOriginal = new byte[_imageArray.Length];
                
                Array.Copy(ImageData, _imageArray, ImageData.Length);
                Array.Copy(ImageData, _modifiedArray, ImageData.Length);
                Array.Copy(_imageArray, _imageOriginal, _imageArray.Length);

                _image = new Bitmap(pictureBox1.Width, pictureBox1.Height);
                
                _image = AddHeader(_imageArray);
                printImage = _image;
                
                // GetThumbnailImage stretches the bitmap to exactly the picture box size; the
                // aspect ratio is not kept.
                pictureBox1.Image = (Image)_image.GetThumbnailImage(pictureBox1.Width, pictureBox1.Height, null, new System.IntPtr());
                thisOperation = Operation.NOOP;
                lastOperation = Operation.NOOP;
            }
            catch (Exception ex)
            {
                // A failure, such as a null argument or bytes Bitmap cannot parse, is only
                // reported in a message box, and fields already assigned keep their new values.
                MessageBox.Show(ex.Message.ToString());
            }
        }

        /// <summary>
        /// Rebuilds a loadable bitmap by writing a 14-byte file header in front of the array: two
        /// bytes from head, the array length as four bytes from BitConverter, four zero bytes and
        /// the data offset 54, then the array itself. Returns null if anything throws, after
        /// showing the message.
        /// </summary>
        private Bitmap AddHeader(Byte[] imageDataDetails)
        {
            Bitmap image =null;
                
            try
            {
                Int32 iSize = imageDataDetails.GetLength(0);
                using (MemoryStream kms = new MemoryStream(iSize + 14))
                {
                    // Only the first four entries of head are ever written out.
                    Byte[] head = new Byte[13] ;
                    head[0] = 0x42;
                    head[1] = 0x4D;
                    kms.Write(head,0,2);
                    
                    byte[] sizeb = System.BitConverter.GetBytes(iSize);
                    kms.Write(sizeb,0,4);
                    
                    head[0] = 0x00;
                    head[1] = 0x00;
                    head[2] = 0x00;
                    head[3] = 0x00;
                    kms.Write(head,0,4);

                    int size;
                    // The offset is fixed, whatever header layout the array itself carries.
                    size = 54;// position of starting data in the file
                    sizeb = System.BitConverter.GetBytes(size);
                    kms.Write(sizeb,0,4);
                    kms.GetBuffer();
                    kms.Write(imageDataDetails,0,iSize);
                    image = new Bitmap(kms);
                    // Rotate180FlipX amounts to a vertical flip, so the flips cancel in pairs.
                    // This call always runs, one more runs when isRotate is false, and another
                    // when isRecorded is true. An opened file (isRecorded and isRotate both true)
                    // gets two flips and shows unflipped; LoadImage data with neither extra flag
                    // gets one flip.
                    image.RotateFlip(RotateFlipType.Rotate180FlipX);
                    if (!isRotate)
                    {
                        image.RotateFlip(RotateFlipType.Rotate180FlipX);
                    }
                    if (isRecorded)
                    {
                        image.RotateFlip(RotateFlipType.Rotate180FlipX);
                    }
                    
                    kms.Close();
                    return image;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
                return image;
            }
        }

        private void toolStripBtnHistoGram_Click(object sender, EventArgs e)
        {
            try
            {
                // Equalization runs in place on the working array and leaves _modifiedArray alone.
                // On success lastOperation is reset, so the next slider starts from the equalized
                // image. Each click equalizes the already equalized result again.
                isApplied = DoHistogramEqualization(_imageArray);

                if(isApplied == 0)
                {
                    // A cropped array was saved from the displayed, already flipped image.
                    // Clearing isRotate adds a flip, and for an opened file isRotate is set back
                    // to true, so after a crop AddHeader flips twice in both cases.
                    if (isCroppedDone)
                    {
                        isRotate = false;
                    }

                    if (isCroppedDone && isRecorded)
                    {
                        isRotate = true;
                    }
                    _image = new Bitmap(pictureBox1.Width, pictureBox1.Height);
                    _image = AddHeader(_imageArray);
                    pictureBox1.Image = (Image)_image.GetThumbnailImage(pictureBox1.Width, pictureBox1.Height, null, new System.IntPtr());
                    printImage = _image;
                    // Undo becomes available once an edit has been shown.
                    toolStripBtnUndo.Enabled = true;
                    lastOperation = Operation.NOOP;
                }
            }
            catch (Exception ex)
            {
                // Shows the stack trace rather than the message, unlike the other handlers.
                MessageBox.Show(ex.StackTrace);
            }
        }

        /// <summary>
        /// Reads a .bmp file from disk, skips its 14-byte file header, and makes the result both
        /// the working image and the undo source.
        /// </summary>
        private void toolStripBtnOpen_Click(object sender, EventArgs e)
        {
            openFileDialog1.CheckFileExists = true;
            openFileDialog1.ShowReadOnly = false;
            openFileDialog1.Filter = "Bitmap Files (*)|*.bmp;";
            openFileDialog1.FilterIndex = 2;

            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // These settings mark an opened file and drop crop and clipboard state left from
                // an earlier image; the clipboard itself is cleared too.
                isRecorded = true;
                isCropped = false;
                isCopied = false;
                isRotate = true;
                toolStripBtnPaste.Enabled = false;
                Clipboard.Clear();
                System.IO.FileStream fs;
                long strFileSize = 0;
               

                try
                {
                    _fileName = openFileDialog1.FileName;//File Name

                    fs = new System.IO.FileStream(_fileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                        
                    strFileSize = fs.Length;
                    // The array is one byte longer than the data after the header. For example, a
                    // 1078-byte file gives a 1065-byte array, of which Read can fill at most the
                    // first 1064 bytes, so the last byte stays zero.
                    _imageArray = new Byte[strFileSize - 13];
                    fs.Seek(14, System.IO.SeekOrigin.Begin);
                    
                    //Read File
                    fs.Read(_imageArray, 0, (int)strFileSize - 13);
                    m_Bitmap = new Bitmap(_initialWidth, _initialHeight);
                    m_Bitmap = AddHeader(_imageArray);
                    _imageOriginal = new byte[_imageArray.Length];
                    Array.Copy(_imageArray, _imageOriginal, _imageArray.Length);
                    //Showing Image in PictureBox
                    pictureBox1.BorderStyle = BorderStyle.Fixed3D;
                    // After Open the image is always stretched to 320 by 320 and the box is
                    // resized to match.
                    pictureBox1.Image = (Image)m_Bitmap.GetThumbnailImage(_initialWidth, _initialHeight, null, new System.IntPtr());
                    pictureBox1.Size = new Size(_initialWidth, _initialHeight);
                    this.Invalidate();
                    fs.Close();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message.ToString());

                }
            }
        }

        /// <summary>
        /// Saves a full-resolution bitmap rebuilt from _imageArray, not the zoomed thumbnail on
        /// screen. Filter index 1, 2 or 3 picks JPEG, BMP or GIF.
        /// </summary>
        private void toolStripBtnSave_Click(object sender, EventArgs e)
        {
            try
            {

                this.saveFileDialog1.Filter = "JPeg Image|*.jpg|Bitmap Image|*.bmp|Gif Image|*.gif";
                this.saveFileDialog1.Title = "Save an Image File";
                DialogResult result = this.saveFileDialog1.ShowDialog();

                // If the file name is not an empty string open it for saving. 

                if (result == DialogResult.OK && this.saveFileDialog1.FileName != "")
                {
                    FileStream fs = (System.IO.FileStream)this.saveFileDialog1.OpenFile();

                    switch (this.saveFileDialog1.FilterIndex)
                    {
                        case 1: // Save as jpeg
                           
                                Bitmap bmp = new Bitmap(_imageWidth, _imageHeight);
                                // With no image loaded, nothing is written to the opened stream.
                                if (_imageArray != null)
                                {
                                    // Uses the same flip bookkeeping as the display handlers, so
                                    // the saved bitmap has the orientation AddHeader gives on
                                    // screen.
                                    if (isCroppedDone)
                                    {
                                        isRotate = false;
                                    }
                                    if (isCroppedDone && isRecorded)
                                    {
                                        isRotate = true;
                                    }
                                    bmp = AddHeader(_imageArray);
                                    bmp.Save(fs, System.Drawing.Imaging.ImageFormat.Jpeg);
                                }
                            break;

                        case 2: // Save as bmp

                            
                               Bitmap bmp2 = new Bitmap(_imageWidth, _imageHeight);
                               if (_imageArray != null)
                               {
                                   if (isCroppedDone)
                                   {
                                       isRotate = false;
                                   }
                                   if (isCroppedDone && isRecorded)
                                   {
                                       isRotate = true;
                                   }
                                   bmp2 = AddHeader(_imageArray);
                                   bmp2.Save(fs, System.Drawing.Imaging.ImageFormat.Bmp);
                               }
                            break;

                        case 3: // Save as gif
                            
                                Bitmap bmp3 = new Bitmap (_imageWidth,_imageHeight);
                                if (_imageArray != null)
                                {
                                    if (isCroppedDone)
                                    {
                                        isRotate = false;
                                    }
                                    if (isCroppedDone && isRecorded)
                                    {
                                        isRotate = true;
                                    }
                                    bmp3 = AddHeader(_imageArray);
                                    bmp3.Save(fs, System.Drawing.Imaging.ImageFormat.Gif);
                                }
                            
                            break;
                    }

                    fs.Close();

                }


            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }


        }

        /// <summary>
        /// Puts a bitmap rebuilt from the working array on the clipboard, scaled to the current
        /// picture box size, and enables Paste. isRotate is not recomputed here, so the flip count
        /// follows whatever state the last handler left.
        /// </summary>
        private void toolStripBthCopy_Click(object sender, EventArgs e)
        {
            try
            {
                Bitmap newImage = new Bitmap(pictureBox1.Width, pictureBox1.Height);
                newImage = AddHeader(_imageArray);
                Clipboard.SetImage(newImage.GetThumbnailImage(pictureBox1.Width, pictureBox1.Height, null, new System.IntPtr()));
                toolStripBtnPaste.Enabled = true;

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }

        }

        /// <summary>
        /// Takes a clipboard bitmap, shows it at its own size, and replaces the working array with
        /// its BMP encoding minus the 14-byte file header. _imageOriginal is untouched, so Undo
        /// still returns to the last opened or loaded image.
        /// </summary>
        private void toolStripBtnPaste_Click(object sender, EventArgs e)
        {
            try
            {
                if (Clipboard.GetDataObject().GetDataPresent(DataFormats.Bitmap))
                {
                    // Image is the bitmap displayed and possibly flipped; bitmap, fetched
                    // separately, is the one encoded into the array.
                    Bitmap Image = (Bitmap)Clipboard.GetDataObject().GetData(DataFormats.Bitmap);
                    Bitmap bitmap = (Bitmap)Clipboard.GetDataObject().GetData(DataFormats.Bitmap);
                    // With isRotate cleared, later AddHeader calls add a flip until Open or Undo
                    // sets it back, or a later crop makes the handlers recompute it.
                    isRotate = false;
                    // Only after a crop of an opened file is the shown image flipped and
                    // isCroppedDone cleared.
                    if (isCroppedDone && isRecorded)
                    {
                        Image.RotateFlip(RotateFlipType.Rotate180FlipX);
                        isCroppedDone = false;
                    }
                    pictureBox1.Image = Image;
                    pictureBox1.Size = new Size(Image.Width, Image.Height);
                    int iheadersize = 0;

                    // 4 bytes for 32-bit formats, 3 for 24-bit, and 0 otherwise. With 0, the bitmap
                    // is converted to 32-bit before saving.
                    if (Image.PixelFormat == System.Drawing.Imaging.PixelFormat.Format32bppArgb ||
                        Image.PixelFormat == System.Drawing.Imaging.PixelFormat.Format32bppPArgb ||
                        Image.PixelFormat == System.Drawing.Imaging.PixelFormat.Format32bppRgb)
                    {
                        iheadersize = 4;
                    }
                    else if (Image.PixelFormat == System.Drawing.Imaging.PixelFormat.Format24bppRgb)
                    {
                        iheadersize = 3;
                    }

                    if (iheadersize == 0)
                    {
                        bitmap = new Bitmap(bitmap);
                    }
                    MemoryStream ms = new MemoryStream();
                    bitmap.Save(ms, System.Drawing.Imaging.ImageFormat.Bmp);
                    ms.Seek(14, SeekOrigin.Begin);
                    // The size comes from the saved stream, including any row padding, read from
                    // just after the 14-byte file header.
                    _imageArray = new Byte[ms.Length - 14];
                    ms.Read(_imageArray, 0, _imageArray.Length);
                    ms.Close();
                    isCopied = true;
                    isPasted = true;

                }
                // The clipboard is cleared and Paste disabled whether or not a bitmap was found,
                // so each copy can be pasted once.
                Clipboard.Clear();
                toolStripBtnPaste.Enabled = false;

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
        }

        /// <summary>
        /// Restores the working array from _imageOriginal and the box to 320 by 320, discarding
        /// crops, pastes and filters. Slider positions and labels stay where they were, and
        /// lastOperation is reset so the next slider move snapshots the restored image.
        /// </summary>
        private void toolStripBtnUndo_Click(object sender, EventArgs e)
        {
            try
            {
                // isRotate true with isCroppedDone false gives AddHeader its pre-crop flip count
                // again.
                isRotate = true;
                isCroppedDone = false;
                isCopied = false;
                isCropped = false;
                toolStripBtnPaste.Enabled = false;
                _image = new Bitmap(_initialWidth, _initialHeight);
                _image = AddHeader(_imageOriginal);
                printImage = _image;
                _imageArray = new byte[_imageOriginal.Length];
                Array.Copy(_imageOriginal, _imageArray, _imageOriginal.Length);
                lastOperation = Operation.NOOP;
                pictureBox1.Size = new Size(_initialWidth, _initialHeight);
                pictureBox1.Image = (Image)_image.GetThumbnailImage(_initialWidth, _initialHeight, null, new System.IntPtr());
                Clipboard.Clear();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
        }

        /// <summary>
        /// Only arms the crop; the cut happens in pictureBox1_MouseUp after a drag.
        /// </summary>
        private void toolStripBtnCrop_Click(object sender, EventArgs e)
        {
            crop = true;
            isCropped = true;

        }


        private void pictureBox1_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (crop)
                {
                    isDrag = true;
                    // Screen point for the rubber-band frame; _cropStart keeps the same point in
                    // client coordinates for the cut.
                    _picStartPoint = pictureBox1.PointToScreen(new Point(e.Location.X, e.Location.Y));
                    _cropStart = new Point(e.X, e.Y);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
        }


        private void pictureBox1_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                // Moves are tracked only up to the box's right and bottom edges. The last tracked
                // point stays in _cropEnd until mouse-up overwrites it.
                if (crop && isDrag && e.X <= pictureBox1.Width && e.Y <= pictureBox1.Height)
                {
                    // DrawReversibleFrame inverts what it draws, so drawing the previous rectangle
                    // again erases it before the new one is drawn. Dragging left or up gives a
                    // negative width or height.
                    ControlPaint.DrawReversibleFrame(theRectangle, pictureBox1.BackColor, FrameStyle.Dashed);
                    Point tmpPoint = pictureBox1.PointToScreen(new Point(e.X, e.Y));
                    int width = tmpPoint.X - _picStartPoint.X;
                    int height = tmpPoint.Y - _picStartPoint.Y;
                    theRectangle = new Rectangle(_picStartPoint.X, _picStartPoint.Y, width, height);
                    ControlPaint.DrawReversibleFrame(theRectangle, pictureBox1.BackColor, FrameStyle.Dashed);
                    Graphics graphics = pictureBox1.CreateGraphics();
                    _cropEnd = new Point(e.X, e.Y);
                }
                
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
        }


        
        /// <summary>
        /// Cuts the selected rectangle out of the displayed image, which is already scaled to the
        /// box, so the crop keeps only the on-screen resolution. Corners are normalized: start (50,
        /// 40) and end (10, 100) give x 10, y 40, width 40 and height 60.
        /// </summary>
        private void pictureBox1_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                if (crop && isDrag)
                {
                    // The release point is not clamped. A rectangle reaching past the image makes
                    // Clone throw, and the catch only reports it.
                    _cropEnd = new Point(e.X, e.Y);
                    isDrag = false;
                    
                    //Cropping Function
                    Bitmap oBitmapIn = new Bitmap(pictureBox1.Image);
                    int x = _cropStart.X < _cropEnd.X ? _cropStart.X : _cropEnd.X ;
                    int y = _cropStart.Y < _cropEnd.Y ? _cropStart.Y : _cropEnd.Y ;
                    int width = _cropStart.X < _cropEnd.X ? _cropEnd.X - _cropStart.X : _cropStart.X - _cropEnd.X;
                    int height = _cropStart.Y < _cropEnd.Y ? _cropEnd.Y - _cropStart.Y : _cropStart.Y - _cropEnd.Y;
                    // A click without movement, or a purely horizontal or vertical drag, gives
                    // zero area. In that case crop stays armed so another drag can be made.
                    if (width > 0 && height > 0 && _cropStart.X != _cropEnd.X && _cropStart.Y != _cropEnd.Y)
                    {
                        Rectangle rect = new Rectangle(x, y, width, height);

                        bmpCrop = oBitmapIn.Clone(rect, pictureBox1.Image.PixelFormat);
                        pictureBox1.Size = new System.Drawing.Size(width, height);
                        pictureBox1.Image = (Image)bmpCrop.GetThumbnailImage(pictureBox1.Width, pictureBox1.Height, null, new System.IntPtr());

                        MemoryStream ms = new MemoryStream();

                        //Saving BMPImage to a MemoryStream
                        bmpCrop.Save(ms, System.Drawing.Imaging.ImageFormat.Bmp);
                        ms.Position = 0;
                        //MemoryStream to a Byte Array
                        _imageArray = new Byte[ms.Length];
                        ms.Seek(14, SeekOrigin.Begin);
                        ms.Read(_imageArray, 0, (int)(ms.Length - 14));
                        //Cleaning up the Objects
                        theRectangle = new Rectangle(0, 0, 0, 0);
                        rect = new Rectangle(0, 0, 0, 0);
                        oBitmapIn.Dispose();
                        ms.Close();

                        crop = false;
                        // isCroppedDone makes later handlers recompute isRotate, and isRotate
                        // false covers the case where no file was opened. lastOperation Crop
                        // forces the next slider to snapshot the cropped array.
                        isCroppedDone = true;
                        isRotate = false;
                        lastOperation = Operation.Crop;
                        
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
        }

        /// <summary>
        /// Applies AdjustBrightness with the slider value (-10 to 10) to a fresh copy of the
        /// snapshot in _modifiedArray, so only the latest position counts. Moving to 3 and then to
        /// 5 shows the base brightened by 5, not 8; switching to Contrast afterwards takes the
        /// brightened array as its new base.
        /// </summary>
        private void trkIntensity_Scroll(object sender, EventArgs e)
        {
            try
            {
                // Same flip bookkeeping as the histogram handler, keeping AddHeader at two flips
                // after a crop.
                if (isCroppedDone)
                {
                    isRotate = false;
                }
                if (isCroppedDone && isRecorded)
                {
                    isRotate = true;
                }
                // This local hides the _image field, which this handler leaves unchanged.
                Bitmap _image = new Bitmap(pictureBox1.Width, pictureBox1.Height);
                thisOperation = Operation.Bright;
                if (lastOperation != thisOperation)
                {
                    _modifiedArray = new byte[_imageArray.Length];
                    Array.Copy(_imageArray, _modifiedArray, _imageArray.Length);
                }
                
                // The copy is needed because the native function overwrites the array it is given;
                // without it the snapshot would absorb each result.
                _imageArray = new byte[_modifiedArray.Length];
                Array.Copy(_modifiedArray, _imageArray, _modifiedArray.Length);
                isApplied = AdjustBrightness(_imageArray, Convert.ToInt16(trkIntensity.Value.ToString()));

                // On a nonzero return the display, label and lastOperation stay as they were, but
                // _imageArray has already been replaced by the array passed to the native call.
                if (isApplied == 0)
                {
                    //Adding Header to Byte Array
                    _image = AddHeader(_imageArray);
                    //Showing the Image in PictureBox

                    pictureBox1.Image = (Image)_image.GetThumbnailImage(pictureBox1.Width, pictureBox1.Height, null, new System.IntPtr());
                    lblIntensity.Text = trkIntensity.Value.ToString();
                    printImage = _image;
                    toolStripBtnUndo.Enabled = true;
                    lastOperation = thisOperation;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
        }

        /// <summary>
        /// Same snapshot-and-reapply sequence as brightness, using AdjustContrast with a slider
        /// range of -10 to 10.
        /// </summary>
        private void trkContrast_Scroll(object sender, EventArgs e)
        {
            try
            {
                if (isCroppedDone)
                {
                    isRotate = false;
                }
                if (isCroppedDone && isRecorded)
                {
                    isRotate = true;
                }
                Bitmap _image = new Bitmap(pictureBox1.Width, pictureBox1.Height);
                thisOperation = Operation.Contrast;
                if (lastOperation != thisOperation)
                {
                    _modifiedArray = new byte[_imageArray.Length];
                    Array.Copy(_imageArray, _modifiedArray, _imageArray.Length);
                }

                _imageArray = new byte[_modifiedArray.Length];
                Array.Copy(_modifiedArray, _imageArray, _modifiedArray.Length);
                
                isApplied = AdjustContrast(_imageArray, Convert.ToInt16(trkContrast.Value.ToString()));
                
                if (isApplied == 0)
                {
                    //Adding Header to Byte Array
                    _image = AddHeader(_imageArray);

                    //Showing the Image in PictureBox
                    pictureBox1.Image = (Image)_image.GetThumbnailImage(pictureBox1.Width, pictureBox1.Height, null, new System.IntPtr());
                    lblContrast.Text = trkContrast.Value.ToString();
                    printImage = _image;
                    toolStripBtnUndo.Enabled = true;
                    lastOperation = thisOperation;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
        }

        private void trkSmooth_Scroll(object sender, EventArgs e)
        {
            try
            {
                if (isCroppedDone)
                {
                    isRotate = false;
                }
                if (isCroppedDone && isRecorded)
                {
                    isRotate = true;
                }
                Bitmap bmp = new Bitmap(pictureBox1.Width, pictureBox1.Height);
                isApplied = Smoothen(_imageArray);
                bmp = AddHeader(_imageArray);
                pictureBox1.Image = (Image)bmp.GetThumbnailImage(pictureBox1.Width, pictureBox1.Height, null, new System.IntPtr());
                toolStripBtnUndo.Enabled = true;
                printImage = bmp;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
        }

        /// <summary>
        /// Same sequence using AdjustHue. This slider runs from 0 to 180, and its value is shown in
        /// the label named hue.
        /// </summary>
        private void trkHue_Scroll(object sender, EventArgs e)
        {
            try
            {
                if (isCroppedDone)
                {
                    isRotate = false;
                }
                if (isCroppedDone && isRecorded)
                {
                    isRotate = true;
                }
                Bitmap _image = new Bitmap(pictureBox1.Width, pictureBox1.Height);

                thisOperation = Operation.Hue;
                if (lastOperation != thisOperation)
                {
                    _modifiedArray = new byte[_imageArray.Length];
                    Array.Copy(_imageArray, _modifiedArray, _imageArray.Length);
                }

                _imageArray = new byte[_modifiedArray.Length];
                Array.Copy(_modifiedArray, _imageArray, _modifiedArray.Length);
                isApplied = AdjustHue(_imageArray, Convert.ToInt16(trkHue.Value.ToString()));
                
                if (isApplied == 0)
                {
                
                    //Adding Header to Byte Array
                    _image = AddHeader(_imageArray);

                    //Showing the Image in PictureBox
                    pictureBox1.Image = (Image)_image.GetThumbnailImage(pictureBox1.Width, pictureBox1.Height, null, new System.IntPtr());
                    hue.Text = trkHue.Value.ToString();
                    printImage = _image;
                    toolStripBtnUndo.Enabled = true;
                    lastOperation = thisOperation;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
        }

        /// <summary>
        /// Maps the slider to a float factor before calling AdjustSaturation. Negative positions
        /// become 1 + value/10, so -10 gives 0 and -5 gives 0.5; positive positions pass through
        /// unchanged, so 3 gives 3.
        /// </summary>
        private void trkSaturation_Scroll(object sender, EventArgs e)
        {
            try
            {
                if (isCroppedDone)
                {
                    isRotate = false;
                }
                if (isCroppedDone && isRecorded)
                {
                    isRotate = true;
                }
                float val = Convert.ToInt16(trkSaturation.Value.ToString());
                // The label is updated before the zero check, so it changes even when no filter
                // runs.
                lblSatu.Text = trkSaturation.Value.ToString();
                if (val < 0)
                {
                    val = 1 + ((float)val / 10);
                }
              
                // A factor of 0, from position 0 or -10, skips the filter and leaves the image and
                // lastOperation unchanged.
                if (val != 0)
                { 
                    Bitmap bmp = new Bitmap(pictureBox1.Width, pictureBox1.Height);
                    thisOperation = Operation.Saturate;
                    if (lastOperation != thisOperation)
                    {
                        _modifiedArray = new byte[_imageArray.Length];
                        Array.Copy(_imageArray, _modifiedArray, _imageArray.Length);
                    }
                    _imageArray = new byte[_modifiedArray.Length];
                    Array.Copy(_modifiedArray, _imageArray, _modifiedArray.Length);
                    
                    isApplied = AdjustSaturation(_imageArray, val);
                    
                    if (isApplied == 0)
                    {
                        bmp = AddHeader(_imageArray);
                        pictureBox1.Image = (Image)bmp.GetThumbnailImage(pictureBox1.Width, pictureBox1.Height, null, new System.IntPtr());
                        printImage = bmp;
                        toolStripBtnUndo.Enabled = true;
                        lastOperation = thisOperation;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
        }

        /// <summary>
        /// Same snapshot sequence using Sharpen with a range of -10 to 10. Unlike the other
        /// sliders, the result is shown and lastOperation recorded whatever the native call
        /// returns.
        /// </summary>
        private void trkSharpen_Scroll(object sender, EventArgs e)
        {
            try
            {
                if (isCroppedDone)
                {
                    isRotate = false;
                }
                if (isCroppedDone && isRecorded)
                {
                    isRotate = true;
                }
                Bitmap _image = new Bitmap(pictureBox1.Width, pictureBox1.Height);
                thisOperation = Operation.Sharpen;
                if (lastOperation != thisOperation)
                {
                    _modifiedArray = new byte[_imageArray.Length];
                    Array.Copy(_imageArray, _modifiedArray, _imageArray.Length);
                }
                _imageArray = new byte[_modifiedArray.Length];
                Array.Copy(_modifiedArray, _imageArray, _modifiedArray.Length);
                isApplied = Sharpen(_imageArray, Convert.ToInt16(trkSharpen.Value.ToString()));
                _image = AddHeader(_imageArray);
                pictureBox1.Image = (Image)_image.GetThumbnailImage(pictureBox1.Width, pictureBox1.Height, null, new System.IntPtr());
                lblSharp.Text = trkSharpen.Value.ToString();
                printImage = _image;
                toolStripBtnUndo.Enabled = true;
                lastOperation = thisOperation;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
        }

        /// <summary>
        /// Prints printImage through PrintPicture after the user confirms the printer dialog.
        /// </summary>
        private void toolStripBtnPrint_Click(object sender, EventArgs e)
        {
            
            try
            {
                PrintDocument docToPrint = new PrintDocument();
                docToPrint.PrintPage += new PrintPageEventHandler(PrintPicture);

                // Call the ShowDialog method. This method displays the 
                // dialog box, which is used to display the printer dialog.
                PrintDialog printDialog1 = new PrintDialog();
                printDialog1.Document = docToPrint;

                if (printDialog1.ShowDialog() ==  DialogResult.OK)
                    docToPrint.Print();

                // Undo is enabled whether or not printing took place.
                toolStripBtnUndo.Enabled = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
        }

        /// <summary>
        /// Draws printImage at its own pixel size from the page's top-left corner. Only one page
        /// prints, since HasMorePages is never set.
        /// </summary>
        private void PrintPicture(object sender, PrintPageEventArgs e)
        {
            try 
            { 
                e.Graphics.DrawImage(printImage, 0, 0); 
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
        }

        /// <summary>
        /// Grows the box by 10 pixels per click and rebuilds the view from _imageArray, so repeated
        /// zooms never rescale an earlier thumbnail. A square 320 box grows to 570; the next step
        /// would give 580, which fails the height limit, so growth stops there.
        /// </summary>
        private void toolStripBtnZoomIn_Click(object sender, EventArgs e)
        {
            try
            {
                if (isCroppedDone)
                {
                    isRotate = false;
                }
                if (isCroppedDone && isRecorded)
                {
                    isRotate = true;
                }
                int iFactor = 10;


                int zoomWidth = pictureBox1.Width + iFactor;

                int zoomHeight = pictureBox1.Height + iFactor;

                if (zoomWidth < 785 && zoomHeight < 580)
                {

                    Bitmap _image = new Bitmap(zoomWidth, zoomHeight);

                    _image = AddHeader(_imageArray);

                    pictureBox1.Size = new Size(zoomWidth, zoomHeight);

                    pictureBox1.Image = (Image)_image.GetThumbnailImage(zoomWidth, zoomHeight, null, new System.IntPtr());

                    toolStripBtnUndo.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
        }

        /// <summary>
        /// Shrinks the box by 10 pixels per click while both sides stay above 50, so a 320 box
        /// stops at 60. isRecorded makes no difference to the steps taken.
        /// </summary>
        private void toolStripZoomOut_Click(object sender, EventArgs e)
        {
            try
            {
                if (isCroppedDone)
                {
                    isRotate = false;
                }
                if (isCroppedDone && isRecorded)
                {
                    isRotate = true;
                }
                int iFactor = 10;


                int zoomWidth = pictureBox1.Width - iFactor;

                int zoomHeight = pictureBox1.Height - iFactor;

                if (isRecorded)
                {
                    if (zoomWidth > 50 && zoomHeight > 50)
                    {

                        Bitmap _image = new Bitmap(zoomWidth, zoomHeight);

                        _image = AddHeader(_imageArray);

                        pictureBox1.Size = new Size(zoomWidth, zoomHeight);

                        pictureBox1.Image = (Image)_image.GetThumbnailImage(zoomWidth, zoomHeight, null, new System.IntPtr());

                        toolStripBtnUndo.Enabled = true;
                    }
                }
                else
                {
                    if (zoomWidth > 50 && zoomHeight > 50)
                    {

                        Bitmap _image = new Bitmap(zoomWidth, zoomHeight);

                        _image = AddHeader(_imageArray);

                        pictureBox1.Size = new Size(zoomWidth, zoomHeight);

                        pictureBox1.Image = (Image)_image.GetThumbnailImage(zoomWidth, zoomHeight, null, new System.IntPtr());

                        toolStripBtnUndo.Enabled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
        }

        /// <summary>
        /// Same snapshot sequence keyed on Smooth. Clicking again smooths the same base and gives
        /// the same result instead of smoothing further; another operation in between starts a new
        /// base.
        /// </summary>
        private void toolStripBtnSmoothen_Click(object sender, EventArgs e)
        {
            try
            {
                if (isCroppedDone)
                {
                    isRotate = false;
                }
                if (isCroppedDone && isRecorded)
                {
                    isRotate = true;
                }
                Bitmap bmp = new Bitmap(pictureBox1.Width, pictureBox1.Height);
                thisOperation = Operation.Smooth;
                if (lastOperation != thisOperation)
                {
                    _modifiedArray = new byte[_imageArray.Length];
                    Array.Copy(_imageArray, _modifiedArray, _imageArray.Length);
                }

                _imageArray = new byte[_modifiedArray.Length];
                Array.Copy(_modifiedArray, _imageArray, _modifiedArray.Length);

                isApplied = Smoothen(_imageArray);
                if (isApplied == 0)
                {
                    bmp = AddHeader(_imageArray);
                    pictureBox1.Image = (Image)bmp.GetThumbnailImage(pictureBox1.Width, pictureBox1.Height, null, new System.IntPtr());
                    toolStripBtnUndo.Enabled = true;
                    printImage = bmp;
                    lastOperation = thisOperation;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
        }

        #endregion

        #region Dll Imports
        /// <summary>
        /// Each native filter takes the headerless BMP array, with no length argument, and changes
        /// it in place; callers treat a return of 0 as success. If ImgProcessor.Dll cannot be
        /// loaded, the first call throws DllNotFoundException, which the calling handler's catch
        /// reports.
        /// </summary>
        [DllImport("ImgProcessor.Dll", EntryPoint = "AdjustBrightness", SetLastError = false, CharSet = CharSet.Ansi, ExactSpelling = false, CallingConvention = CallingConvention.StdCall)]
        public static extern int AdjustBrightness(byte[] BMP, short Offset);

        [DllImport("ImgProcessor.Dll", EntryPoint = "AdjustContrast", SetLastError = false, CharSet = CharSet.Ansi, ExactSpelling = false, CallingConvention = CallingConvention.StdCall)]

        public static extern int AdjustContrast(byte[] BMP, short Offset);

        [DllImport("ImgProcessor.Dll", EntryPoint = "AdjustHue", SetLastError = false, CharSet = CharSet.Ansi, ExactSpelling = false, CallingConvention = CallingConvention.StdCall)]

        public static extern int AdjustHue(byte[] BMP, short Offset);

        /// <summary>
        /// Takes the float factor produced by the saturation slider mapping.
        /// </summary>
        [DllImport("ImgProcessor.Dll", EntryPoint = "AdjustSaturation", SetLastError = false, CharSet = CharSet.Ansi, ExactSpelling = false, CallingConvention = CallingConvention.StdCall)]

        public static extern int AdjustSaturation(byte[] BMP, float Offset);

        [DllImport("ImgProcessor.Dll", EntryPoint = "Sharpen", SetLastError = false, CharSet = CharSet.Ansi, ExactSpelling = false, CallingConvention = CallingConvention.StdCall)]

        public static extern int Sharpen(byte[] BMP, short Weight);

        /// <summary>
        /// Takes no parameter, so the histogram handler passes the working array directly, with no
        /// snapshot to restore from.
        /// </summary>
        [DllImport("ImgProcessor.Dll", EntryPoint = "DoHistogramEqualization", SetLastError = false, CharSet = CharSet.Ansi, ExactSpelling = false, CallingConvention = CallingConvention.StdCall)]

        public static extern int DoHistogramEqualization(byte[] BMP);

        [DllImport("ImgProcessor.Dll", EntryPoint = "Smoothen", SetLastError = false, CharSet = CharSet.Ansi, ExactSpelling = false, CallingConvention = CallingConvention.StdCall)]

        public static extern int Smoothen(byte[] BMP);

        #endregion

    }

} 
