/*
 * Shows one captured camera frame in its own window, with zoom and save options. The constructor
 * turns the raw frame into myImage. Mono frames become an 8-bit grey bitmap. Colour frames are
 * demosaiced by the camera library into rgbImage and copied into a 24- or 48-bit bitmap. The raw
 * frame, the demosaiced buffer and the format flags stay in fields, so saveImageToFile can write
 * either the displayed bitmap or the library's TIFF and RAW output. Load and zoom_Click size the
 * window through refreshImage, and closing the window offers a save unless imageSave shows one
 * already happened.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Lumenera.USB;

using static Lumenera.USB.dll;
using System.IO;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Drawing;

namespace Snapshots
{
    public partial class imageDisplay : Form
    {
        Bitmap myImage;
        IntPtr m_iCam;
        LucamPixelFormat m_lpPf = new LucamPixelFormat();
        int m_iWidth = 0;
        int m_iHeight = 0;
        /// <summary>
        /// The frame exactly as captured; mono TIFF and all RAW saves are written from it.
        /// </summary>
        byte[] pdata;

        LucamConversion m_lcConversion;
        /// <summary>
        /// Demosaiced RGB24 or RGB48 pixels for colour frames, the source for colour TIFF and the
        /// library BMP write.
        /// </summary>
        byte[] rgbImage;
        /// <summary>
        /// True once the image has been saved, or when there is nothing to save; while false,
        /// closing the window opens the save dialog.
        /// </summary>
        bool imageSave;
        /// <summary>
        /// Display scale, 1.0 for 100%, set by zoom_Click and applied in refreshImage.
        /// </summary>
        double zoomFactor = 1.0;
        bool m_bMonochrome = false;
        bool m_bLittleEndian = false;
        int m_iBitDepth = 0;
        /// <summary>
        /// Builds the displayed bitmap from one captured frame. Mono frames are copied into a grey
        /// bitmap and the constructor returns early; colour frames are first demosaiced into
        /// rgbImage.
        /// </summary>
        public imageDisplay(IntPtr camera, string title, byte[] rawImage, int width, int height, LucamPixelFormat pixel, LucamConversion conversion)
        {
            int size = 0;
            InitializeComponent();
            this.Text = title;
            m_iCam = camera;
            m_lpPf = pixel;
            m_lcConversion = conversion;
            m_bLittleEndian = Lumenera.USB.api.IsFormatLittleEndian(camera);
            m_iHeight = height;
            m_iWidth = width;
            m_bMonochrome = false;
            // A colour-format property of zero is taken as a mono sensor; any other value goes
            // through the demosaic path below.
            if (Lumenera.USB.api.GetProperty(camera, LucamProperty.PROP_COLOR_FORMAT) == 0)
            {
                m_bMonochrome = true;
            }
            // True bits per sample, used only to scale 16-bit mono samples down to 8 bits for
            // display.
            m_iBitDepth = Lumenera.USB.api.GetTruePixelDepth(camera);

            // size is the raw frame length in bytes: one byte per pixel for 8-bit frames, two for
            // 16-bit.
            size = width * height;
            if (pixel == LucamPixelFormat.PIXELFORMAT16)
                size = size * 2;

           //keep the raw frame as captured, for TIFF and RAW saving
            pdata = rawImage;
            
                // Three output bytes per raw byte gives 3 per pixel for RGB24 and 6 for RGB48;
                // e.g. 640x480 at 16 bits gives 614400 * 3 = 1843200 bytes, which is 640 * 480 *
                // 6.
                rgbImage = new byte[size * 3];

                if (m_bMonochrome)
                {
                    BitmapData rd = new BitmapData();
                    Rectangle rect = new Rectangle(0, 0, width, height);
                    if (pixel == LucamPixelFormat.PIXELFORMAT8)
                    {
                        myImage = new Bitmap(width, height, PixelFormat.Format8bppIndexed);
                        rd = myImage.LockBits(rect, System.Drawing.Imaging.ImageLockMode.ReadWrite, PixelFormat.Format8bppIndexed, rd);
                        // Copied row by row, since GDI+ rounds each locked row up to a multiple
                        // of 4 bytes.
                        for (int row = 0; row < height; row++)
                            Marshal.Copy(pdata, row * width, rd.Scan0 + row * rd.Stride, width);

                        myImage.UnlockBits(rd);
                        ColorPalette p = myImage.Palette;
                        myImage.Palette = Create8bitMonoPalette(p);
                        myImage.RotateFlip(RotateFlipType.RotateNoneFlipNone);
                        imagePB.Width = myImage.Width;
                        imagePB.Height = myImage.Height;
                        imagePB.Image = myImage;

                        return;
                    }
                    else
                    {
                        // GDI+ cannot draw 16bpp grey, so the top 8 of the m_iBitDepth bits are
                        // shown with the grey palette; pdata keeps the full depth for saving.
                        myImage = new Bitmap(width, height, PixelFormat.Format8bppIndexed);

                        rd = myImage.LockBits(rect, System.Drawing.Imaging.ImageLockMode.ReadWrite, PixelFormat.Format8bppIndexed, rd);
                        // grey uses the bitmap's padded stride, so pixel i lands at row i / width,
                        // column i % width, and the whole buffer goes over in one copy.
                        byte[] grey = new byte[rd.Stride * height];
                        for (int i = 0; i < width * height; i++)
                        {
                            // Each sample spans two bytes in the order the camera reports; little
                            // endian bytes 0xBC, 0x0A read as 0x0ABC.
                            int sample = m_bLittleEndian ? pdata[2 * i] | pdata[2 * i + 1] << 8 : pdata[2 * i] << 8 | pdata[2 * i + 1];
                            // Shifting by m_iBitDepth - 8 keeps the top 8 bits: at 12 bits, 0x0ABC
                            // >> 4 = 0xAB, and the maximum 4095 maps to 255.
                            grey[i / width * rd.Stride + i % width] = (byte)(sample >> (m_iBitDepth - 8));
                        }
                        Marshal.Copy(grey, 0, rd.Scan0, grey.Length);


                        myImage.UnlockBits(rd);
                        myImage.Palette = Create8bitMonoPalette(myImage.Palette);
                        myImage.RotateFlip(RotateFlipType.RotateNoneFlipNone);
                        imagePB.Width = myImage.Width;
                        imagePB.Height = myImage.Height;
                        imagePB.Image = myImage;

                        return;
                    }
                }
               //demosaic
               try
                {
                    // The library writes demosaiced pixels into rgbImage using the given
                    // conversion settings; if it throws, the message is shown and myImage stays
                    // null, which imageDisplay_Load detects.
                    if (pixel == LucamPixelFormat.PIXELFORMAT8)
                        dll.LucamConvertFrameToRgb24(camera, rgbImage, pdata, width, height, LucamPixelFormat.PIXELFORMAT8, ref conversion);
                    else
                        dll.LucamConvertFrameToRgb48(camera, rgbImage, pdata, width, height, LucamPixelFormat.PIXELFORMAT16, ref conversion);
                }
                catch
                {
                    MessageBox.Show("Error: Cannot Create RGB Image", "Blank Camera", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    return;
                }

                if (pixel == LucamPixelFormat.PIXELFORMAT8)
                {
                    myImage = new Bitmap(width, height, PixelFormat.Format24bppRgb);
                }
                else
                {
                    myImage = new Bitmap(width, height, PixelFormat.Format48bppRgb);
                }

               
                
                BitmapData data = new BitmapData();
                Rectangle rect1 = new Rectangle(0, 0, width, height);
                
                if (pixel == LucamPixelFormat.PIXELFORMAT8)
                {
                    data = myImage.LockBits(rect1, System.Drawing.Imaging.ImageLockMode.ReadWrite, PixelFormat.Format24bppRgb, data);
                    // A 24-bit row is width*3 bytes in rgbImage but Stride bytes in the bitmap,
                    // e.g. width 1001 gives 3003 against a stride of 3004, hence the row-by-row
                    // copy; 48-bit rows likewise use width*6.
                    for (int row = 0; row < height; row++)
                        Marshal.Copy(rgbImage, row * width * 3, data.Scan0 + row * data.Stride, width * 3);
                    myImage.UnlockBits(data);
                }
                else
                {
                    data = myImage.LockBits(rect1, System.Drawing.Imaging.ImageLockMode.ReadWrite, PixelFormat.Format48bppRgb, data);
                    for (int row = 0; row < height; row++)
                        Marshal.Copy(rgbImage, row * width * 6, data.Scan0 + row * data.Stride, width * 6);
                    myImage.UnlockBits(data);
                }

                // Rotate180FlipX has the same effect as a vertical flip, so the first row of
                // rgbImage ends up at the bottom of the displayed colour image; mono frames get no
                // flip.
                myImage.RotateFlip(RotateFlipType.Rotate180FlipX);
                imagePB.Width = myImage.Width;
                imagePB.Height = myImage.Height;
                imagePB.Image = myImage;
            
        }

        private void imageDisplay_Load(object sender, EventArgs e)
        {
            // No image was made when the conversion failed, which has been reported, so the
            // window closes with nothing to save.
            if (myImage == null)
            {
                // Marking the image as saved stops imageDisplay_FormClosed from opening a save
                // dialog for the missing image.
                imageSave = true;
                Close();
                return;
            }
            refreshImage();
        }

        private void saveImageToFile(object sender, EventArgs e)
        {

            SaveFileDialog sfd = new SaveFileDialog();
            sfd.InitialDirectory = @"My Documents\My Pictures";
            sfd.SupportMultiDottedExtensions = true;
            sfd.DefaultExt = ".bmp";
            sfd.AddExtension = true;
            sfd.Filter = "BMP Files(*.bmp)|*.bmp|JPEG Files(*.jpg;*.jpeg)|*.jpg;*jpeg|GIF Files(*.gif)|*.gif|TIFF Files(*.tiff)|*.tiff|PNG Files(*.png)|*.png | RAW File (*.raw)|*.raw";
            // 16-bit frames can only go out through the library's TIFF and RAW writers, so the
            // list shrinks to those two.
            if (m_lpPf == LucamPixelFormat.PIXELFORMAT16)
                sfd.Filter = "TIFF Image(*.tiff)|*.tiff| RAW Image (*.raw)|*.raw";

            try
            {
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    string fileN;
                    int filterIndex = sfd.FilterIndex;
                    if (m_lpPf == LucamPixelFormat.PIXELFORMAT16)
                        filterIndex = (filterIndex == 1) ? 4 : 6;
                    switch (filterIndex)
                    {
                        case 1:

                            fileN = sfd.FileName;

                            if (fileN.Contains(".") == false)
                            {
                                fileN = fileN + ".bmp";
                            }
                            // The library writes the 24-bit demosaiced buffer to fileN, then the
                            // displayed bitmap is written as BMP to the name exactly as chosen.
                            dll.LucamSaveImageEx(m_iCam, m_iWidth, m_iHeight, LucamPixelFormat.PIXELFORMAT24, rgbImage, fileN);
                            myImage.Save(sfd.FileName, ImageFormat.Bmp);
                            break;
                        case 2:
                            // JPEG, GIF and PNG are written from the displayed bitmap through
                            // GDI+, not from the library buffers.
                            myImage.Save(sfd.FileName, ImageFormat.Jpeg);
                            break;
                        case 3:
                            myImage.Save(sfd.FileName, ImageFormat.Gif);
                            break;
                        case 4:
                            fileN = sfd.FileName;
                            if (fileN.Contains(".") == false)
                            {
                                fileN = fileN + ".tiff";
                            }
                            // A mono frame is written as captured. A colour one is written from the
                            // demosaiced buffer, 24-bit for 8-bit frames and 48-bit for 16-bit frames.
                            if (m_bMonochrome)
                            {
                                dll.LucamSaveImageEx(m_iCam, m_iWidth, m_iHeight, m_lpPf, pdata, fileN);
                            }
                            else if (m_lpPf == LucamPixelFormat.PIXELFORMAT8)
                            {
                                dll.LucamSaveImageEx(m_iCam, m_iWidth, m_iHeight, LucamPixelFormat.PIXELFORMAT24, rgbImage, fileN);
                            }
                            else
                            {
                                dll.LucamSaveImageEx(m_iCam, m_iWidth, m_iHeight, LucamPixelFormat.PIXELFORMAT48, rgbImage, fileN);
                            }
                            break;
                        case 5:
                            myImage.Save(sfd.FileName, ImageFormat.Png);
                            break;
                        case 6:
                            fileN = sfd.FileName;
                            if (fileN.Contains(".") == false)
                            {
                                fileN = fileN + ".raw";
                            }
                            
                            // RAW writes the captured frame unchanged, one or two bytes per pixel.
                            if (m_lpPf == LucamPixelFormat.PIXELFORMAT8)
                            {
                                dll.LucamSaveImageEx(m_iCam, m_iWidth, m_iHeight, LucamPixelFormat.PIXELFORMAT8, pdata, fileN);
                            }
                            else
                            {
                                dll.LucamSaveImageEx(m_iCam, m_iWidth, m_iHeight, LucamPixelFormat.PIXELFORMAT16, pdata, fileN);
                            }
                            
                            break;
                    }
                    // Set only after a confirmed dialog: cancelling leaves it false, and a write
                    // that throws jumps to the catch first, so closing the window asks again.
                    imageSave = true;
                }
            }
            catch
            {
                MessageBox.Show("Cannot save" + Text);
            }
        }

        private void imageDisplay_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The window is already closed here, so this dialog offers a last save but cannot keep
            // the window open.
            if (imageSave == false)
            {
                UseWaitCursor = true;
                saveImageToFile(this, e);
                UseWaitCursor = false;
            }
        }


        private void refreshImage()
        {
            imagePB.SizeMode = PictureBoxSizeMode.Zoom;
            // Target picture size, e.g. a 1280x1024 frame at 25% gives 320x256.
            int iWidth = (int)(myImage.Width * zoomFactor);
            int iHeight = (int)(myImage.Height * zoomFactor);

            imagePB.Size = new Size(iWidth, iHeight);
            imagePB.ResumeLayout(true);
            System.Drawing.Rectangle workingRectangle = Screen.PrimaryScreen.WorkingArea;
            // The window is first set to nearly the whole working area, then trimmed down to the
            // picture below, so it never grows past the screen.
            Size = new Size(workingRectangle.Width - 10, workingRectangle.Height - 30);
            Location = new Point(5, 5);

            if (ClientSize.Width > imagePB.Width)
            {
                ClientSize = new Size(imagePB.Width, ClientSize.Height);
            }
            // imagePB.Bottom includes the 24-pixel menu strip above the picture, so the height is
            // trimmed to that rather than to the picture height.
            if (ClientSize.Height > imagePB.Bottom)
            {
                ClientSize = new Size(ClientSize.Width, imagePB.Bottom);
            }
            

            // A picture that fits after trimming gets a fixed border and no scrollbars; a larger
            // one keeps scrollbars and a resizable border.
            if (imagePB.Width <= ClientSize.Width && imagePB.Bottom <= ClientSize.Height)
            {
                AutoScroll = false;
                FormBorderStyle = FormBorderStyle.Fixed3D;

            }
            else
            {
                AutoScroll = true;
                FormBorderStyle = FormBorderStyle.Sizable;
            }
        }

        private void zoom_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            // The factor comes from the menu text: "200%" loses its last character to give "200",
            // which becomes 2.0, so every zoom item's text must end in one extra character.
            zoomFactor = double.Parse(item.Text.Remove(item.Text.Length - 1)) / 100;


            // Both menus carry the same six levels, so the check mark is cleared in each and set
            // on the matching text in each, keeping them in step whichever menu was used.
            foreach (ToolStripMenuItem item1 in zoomTSMItem.DropDownItems)
            {
                item1.Checked = false;
            }

            foreach (ToolStripMenuItem item1 in ZoomCMS.Items)
            {
                item1.Checked = false;
            }

            foreach (ToolStripMenuItem item1 in zoomTSMItem.DropDownItems)
            {
                if (item1.Text == item.Text)
                    item1.Checked = true;
            }
            
             foreach (ToolStripMenuItem item1 in ZoomCMS.Items)
             {
                 if (item1.Text == item.Text)
                     item1.Checked = true;
             }
            
            refreshImage();
        }

        private void imagePB_MouseHover(object sender, EventArgs e)
        {
            imagePB.Cursor = Cursors.Cross;
        }


        public Bitmap byteArrayToBitmap(ref byte[] byteArrayIn)
        {
            // A blank 100x100 bitmap is returned, after the exception text is shown, if the bytes
            // cannot be read as an image; on success the blank is disposed and replaced.
            Bitmap returnImage = new Bitmap(100, 100);
            try
            {
                MemoryStream tmp = new MemoryStream(byteArrayIn);
                Bitmap blank = returnImage;
                returnImage = new Bitmap(tmp);
                blank.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            return returnImage;
        }

        /// <summary>
        /// Overwrites the given palette with a 256-level grey ramp, entry i being (i, i, i), and
        /// returns it; the caller assigns it back to Palette, since the getter hands out a copy.
        /// </summary>
        public ColorPalette Create8bitMonoPalette(ColorPalette y)
        {

            Color[] monoc = new Color[256];

            for (int ix = 0; ix < 256; ix++)
            {
                monoc[ix] = Color.FromArgb(255, ix, ix, ix);
            }

            // Only as many entries as the palette holds are filled; an 8-bit indexed bitmap has
            // 256.
            for (int i = 0; i < y.Entries.Length; i++)
            {
                y.Entries[i] = monoc[i];
            }

            return y;
        }
    }
}
