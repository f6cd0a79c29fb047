/*
 * Screen capture and GDI+ bitmap helpers: capture a window or the whole virtual screen, rotate
 * into an enlarged canvas, convert to gray, fade alpha over white, load files without keeping them
 * locked, save JPEG at a chosen quality, build a compressed thumbnail, parse "R,G,B" text and
 * encode images to bytes. Image results are new Bitmaps that the caller owns and should dispose.
 * Capture relies on the user32 calls declared at the top, with RECT receiving the window bounds.
 * The thumbnail path chains scaling, SaveJPGWithCompressionSetting and reloading through a
 * temp.jpg file in the application startup folder, which every call overwrites. Capture and save
 * errors are reported in a message box instead of being thrown.
 */
using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Drawing.Printing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;

namespace Torbeto.Sim.Interfaz.Comun
{
	/// <summary>
	/// Manipulates image
	/// </summary>
	public class ImageManipulation
	{
       

		/// <summary>
		/// Raises the window to the top of the Z order, so that CopyFromScreen later picks up this
		/// window's pixels rather than whatever overlaps it.
		/// </summary>
		[DllImport("user32.dll")]
		protected static extern bool BringWindowToTop(IntPtr hWnd);

		/// <summary>
		/// Fills a RECT with the window's outer bounds in screen coordinates.
		/// </summary>
		[DllImport("user32.dll")]
		protected static extern bool GetWindowRect(IntPtr hwnd, out RECT rect);

		/// <summary>
		/// Sequential layout keeps the Win32 field order left, top, right, bottom, which lets
		/// GetWindowRect write into this struct. Right and bottom are edges, not sizes.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		protected struct RECT {
			public RECT(int left, int top, int right, int bottom) {
				this.left = left;
				this.top = top;
				this.right = right;
				this.bottom = bottom;
			}

			public Rectangle Rect {
				get {
					// Converts edges to a size: RECT(10, 20, 110, 70) becomes a Rectangle at (10,
					// 20) that is 100 by 50.
					return new Rectangle(left, top, right - left, bottom - top);
				}
			}

			public static RECT FromXYWH(int x, int y, int width, int height) {
				// Inverse of Rect: position plus size becomes edges, so (10, 20, 100, 50) gives
				// right 110 and bottom 70.
				return new RECT(
					x,
					y,
					x + width,
					y + height 
					);
			}

			public static RECT FromRectangle(Rectangle rect) {
				return new RECT(
					rect.Left, 
					rect.Top,
					rect.Right,
					rect.Bottom
					);
			}

			public int left;
			public int top;
			public int right;
			public int bottom;
		}
		
		/// <summary>
		/// Takes the screenshot of the current foreground window
		/// </summary>
		/// <returns></returns>
		public static System.Drawing.Bitmap PrintScreen() {
			// Captures whichever window Window.GetForegroundWindow reports at the moment of the
			// call.
			return ImageManipulation.PrintScreen(Window.GetForegroundWindow());
		}

		/// <summary>
		/// Takes the screenshot of the specified window
		/// </summary>
		/// <param name="handle">Handle of the window. Use System.IntPtr.Zero for a screenshot of the wole screen</param>
		/// <returns></returns>
		public static System.Drawing.Bitmap PrintScreen(IntPtr handle) {
			BringWindowToTop(handle);

			System.Drawing.Bitmap bitmap = null;
			try {
				using (System.Drawing.Graphics graphics = System.Drawing.Graphics.FromHwnd(handle)) {
					RECT rectangle = new RECT();
					GetWindowRect(handle, out rectangle);
					// With IntPtr.Zero the window rectangle is ignored, and the virtual screen
					// spanning all monitors is captured instead.
					Rectangle rect = handle == IntPtr.Zero ? SystemInformation.VirtualScreen : rectangle.Rect;
	

					// When the visible clip area has no width or height, no bitmap is created and
					// null is returned.
					if (((int) graphics.VisibleClipBounds.Width <= 0 
						 || 
						 (int) graphics.VisibleClipBounds.Height <= 0)) {
					} else {
						// The bitmap takes its resolution from the window's Graphics and its size
						// from the chosen rectangle.
						bitmap = new System.Drawing.Bitmap(rect.Width, rect.Height, graphics);
						using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage (bitmap)) {
							// Copies screen pixels starting at the rectangle's top-left into the
							// bitmap origin, so anything shown over that area is captured as well.
							g.CopyFromScreen(rect.X, rect.Y, 0, 0 , rect.Size, CopyPixelOperation.SourceCopy);                        
						}
					} 
				}
			} catch( Exception ex ) {
				// Errors are shown in a message box and not rethrown, so the caller only sees the
				// returned value, which may be null.
				MessageBox.Show(ex.ToString(), "Capture failed" , MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			
			return bitmap;
		}
       
        /// <summary>
        /// Rotates an image.
        /// </summary>
        /// <param name="image">The image to rotate.</param>
        /// <param name="angle">The angle (in degrees) to rotate.</param>
        /// <returns>The rotated image.</returns>
        public static System.Drawing.Bitmap RotateImage(System.Drawing.Image image, float angle)
        {
            if (image == null)
            {
                throw new ArgumentNullException("image");
            }
            const double pi2 = Math.PI / 2.0;
            float oldWidth = image.Width;
            float oldHeight = image.Height;
            // Converts degrees to radians, so 30° gives about 0.524.
            double theta = angle * Math.PI / 180.0;
            double locked_theta = theta;
            // Make sure the angle is not negative.
            while (locked_theta < 0.0)
            {
                locked_theta += 2 * Math.PI;
            }
            double newHeight;
            double newWidth;
            int newWidthValue;
            int newHeightValue;
            Bitmap bmp;
            System.Drawing.Graphics graphics;
            double a;
            double a1;
            double b;
            double b1;
            System.Drawing.Point[] points;
            // In the first and third quadrants width projects onto cosine and height onto sine;
            // the second and fourth swap these roles. In every case a and b1 end up as the
            // horizontal pieces and a1 and b as the vertical pieces.
            if (locked_theta >= 0 && locked_theta < pi2 || locked_theta >= Math.PI && locked_theta < (Math.PI + pi2))
            {
                a = Math.Abs(Math.Cos(locked_theta)) * (double)oldWidth;
                b = Math.Abs(Math.Sin(locked_theta)) * (double)oldWidth;
                a1 = Math.Abs(Math.Cos(locked_theta)) * (double)oldHeight;
                b1 = Math.Abs(Math.Sin(locked_theta)) * (double)oldHeight;
            }
            else
            {
                a = Math.Abs(Math.Sin(locked_theta)) * (double)oldHeight;
                b = Math.Abs(Math.Cos(locked_theta)) * (double)oldHeight;
                a1 = Math.Abs(Math.Sin(locked_theta)) * (double)oldWidth;
                b1 = Math.Abs(Math.Cos(locked_theta)) * (double)oldWidth;
            }
            // Bounding box of the rotated rectangle: a 100×50 image at 30° gives a ≈ 86.6 and b1 =
            // 25, for a width of 111.6, and a1 ≈ 43.3 and b = 50, for a height of 93.3. Both are
            // rounded up to 112 and 94.
            newWidth = a + b1;
            newHeight = a1 + b;

            newWidthValue = (int)Math.Ceiling(newWidth);
            newHeightValue = (int)Math.Ceiling(newHeight);

            // A new Bitmap starts fully transparent, so the corners outside the rotated image stay
            // empty.
            bmp = new System.Drawing.Bitmap(newWidthValue, newHeightValue);

            graphics = System.Drawing.Graphics.FromImage(bmp);
            // DrawImage with three points maps the source's top-left, top-right and bottom-left
            // corners onto them, and each quadrant puts those corners on different canvas edges.
            // At 30° the top-left lands at (25, 0), the top-right at (112, 50) and the bottom-left
            // at (0, 43).
            if (locked_theta >= 0 && locked_theta < pi2)
            {
                points = new System.Drawing.Point[]{
                                   new System.Drawing.Point((int)(b1), 0),
                                   new System.Drawing.Point(newWidthValue, (int)(b)),
                                   new System.Drawing.Point(0, (int)(a1))
                                         };
            }
            else if (locked_theta >= pi2 && locked_theta < Math.PI)
            {
                points = new System.Drawing.Point[]{
                                   new System.Drawing.Point(newWidthValue, (int)(b)),
                                   new System.Drawing.Point((int)(a), newHeightValue),
                                   new System.Drawing.Point((int)(b1), 0)
                                         };
            }
            else if (locked_theta >= Math.PI && locked_theta < (Math.PI + pi2))
            {
                points = new System.Drawing.Point[]{
                                   new System.Drawing.Point((int)(a), newHeightValue),
                                   new System.Drawing.Point(0, (int)(a1)),
                                   new System.Drawing.Point(newWidthValue, (int)(b))
                                         };
            }
            else
            {
                points = new System.Drawing.Point[]{
                                   new System.Drawing.Point(0, (int)(a1)),
                                   new System.Drawing.Point((int)(b1), 0),
                                   new System.Drawing.Point((int)(a), newHeightValue)
                                         };
            }
            graphics.DrawImage(image, points);
            graphics.Dispose();

            return bmp;
        }

        /// <summary>
        /// Each output channel becomes 0.3·R + 0.59·G + 0.11·B of the source pixel while alpha is
        /// kept, so pure red (255, 0, 0) becomes about (77, 77, 77).
        /// </summary>
        public static System.Drawing.Bitmap ConvertToGrayscale(System.Drawing.Bitmap source)
        {
            Bitmap grayBitmap = new Bitmap(source.Width, source.Height);
            using (Graphics gr = Graphics.FromImage(grayBitmap))
            {
                //create the grayscale ColorMatrix
                System.Drawing.Imaging.ColorMatrix colorMatrix = new System.Drawing.Imaging.ColorMatrix(
                   new float[][]{
							new float[]{.3f, .3f, .3f, 0, 0},
							new float[]{.59f, .59f, .59f, 0, 0},
							new float[]{.11f, .11f, .11f, 0, 0},
							new float[]{0, 0, 0, 1, 0},
							new float[]{0, 0, 0, 0, 1},
							new float[]{0, 0, 0, 0, 0}
						});

                //create some image attributes
                System.Drawing.Imaging.ImageAttributes attributes = new System.Drawing.Imaging.ImageAttributes();

                //set the color matrix attribute
                attributes.SetColorMatrix(colorMatrix);

                //draw the original image on the new image
                //using the grayscale color matrix
                gr.DrawImage(source, new Rectangle(0, 0, source.Width, source.Height),
                   0, 0, source.Width, source.Height, GraphicsUnit.Pixel, attributes);

                //dispose the Graphics object
                gr.Dispose();
            }

            return grayBitmap;
        }

        /// <summary>
		/// Produces a change of image brightness
		/// </summary>
		/// <param name="image">System.Drawing.Image image, image which one going to change brightness degree.</param>
		/// <param name="width">Width of the result image</param>
		/// <param name="height">Height of the result image</param>
		/// <param name="brightness">Degreee of brightness that going to apply to the image.</param>
        public static Bitmap ImageBrightness(Bitmap image, int width, int height, float brightness)
        {
            // A null image yields null instead of an exception.
            if (image == null)
                return null;

            // Only the alpha row differs from identity. Alpha is multiplied by brightness / 100,
            // so 100 leaves pixels as they are and 50 halves each pixel's opacity.
            ColorMatrix cmPicture = new ColorMatrix(new float[][]
				{
					new float[]{1, 0, 0, 0, 0},
					new float[]{0, 1, 0, 0, 0},
					new float[]{0, 0, 1, 0, 0},
					new float[]{0, 0, 0, (float)brightness/100, 0},
					new float[]{0, 0, 0, 0, 1},});

            ImageAttributes attributes = new ImageAttributes();
            attributes.SetColorMatrix(cmPicture, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);
            Bitmap bmReturn;
            // The result takes the requested width and height, and the source is stretched to fill
            // it.
            using (Graphics graphics = Graphics.FromImage(bmReturn = new Bitmap(width, height)))
            {
                //make sure the entire image is earsed before the transperancy is added in. Corrects an issue of the semitransparent overaly getting drawn onto itself
                graphics.Clear(Color.White);
                // Because the background is white, lowered alpha shows as blending toward white,
                // so at 50 a black pixel comes out mid-gray.
                graphics.SmoothingMode = SmoothingMode.HighQuality;
                graphics.DrawImage(image, new Rectangle(0, 0, width, height), 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, attributes);
                graphics.Dispose();
            }
            return bmReturn;
        }

        public static Bitmap ImageBrightness(string sourceFile, int width, int height, float brightness)
        {
            // Image.FromFile returns a Metafile for vector files, which the as cast turns into
            // null, so the call then returns null. The source is disposed only after the new
            // bitmap has been drawn from it.
            using (Bitmap bitmapSource = Image.FromFile(sourceFile, true) as Bitmap)
            {
                return ImageBrightness(bitmapSource, width, height, brightness);
            }
        }

        public static Bitmap ImageBrightness(byte[] bitmap, int width, int height, float brightness)
        {
            Stream stream = null;
            stream = new MemoryStream(bitmap);
            // The bytes are decoded by GDI+, and data in an unsupported format makes
            // Image.FromStream throw ArgumentException.
            return ImageBrightness((Bitmap)Image.FromStream(stream), width, height, brightness);
        }

        /// <summary>
        /// Searches the installed GDI+ encoders by exact, case-sensitive MIME type such as
        /// "image/jpeg", and returns null when none matches.
        /// </summary>
        public static ImageCodecInfo GetEncoderInfo(String mimeType)
        {
            int j;
            ImageCodecInfo[] encoders;
            encoders = ImageCodecInfo.GetImageEncoders();
            for (j = 0; j < encoders.Length; ++j)
            {
                if (encoders[j].MimeType == mimeType)
                {
                    return encoders[j];
                }
            }
            return null;
        }

        public static System.Drawing.Bitmap LoadImage(string FileName)
        {
            System.Drawing.Bitmap tempBitmap;
            // Loading directly keeps the file locked. Drawing it into a fresh bitmap and disposing
            // the original releases that lock, so the file can be replaced or deleted while the
            // returned copy stays usable.
            tempBitmap = new System.Drawing.Bitmap(FileName);
            Bitmap newBitmap = new System.Drawing.Bitmap(tempBitmap.Width, tempBitmap.Height);
            Graphics graph = System.Drawing.Graphics.FromImage(newBitmap);
            graph.DrawImage(tempBitmap, 0, 0, newBitmap.Width, newBitmap.Height);
            graph.Dispose();
            tempBitmap.Dispose();
            return newBitmap;

        }

        public static void SaveJPGWithCompressionSetting(System.Drawing.Image image,
                                    string szFileName, long lCompression)
        {
            EncoderParameters eps = new EncoderParameters(1);
            // For the JPEG encoder, Quality runs from 0 to 100, with higher values meaning less
            // compression and larger files. lCompression is passed through unchanged.
            eps.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, lCompression);
            ImageCodecInfo ici = GetEncoderInfo("image/jpeg");

            try
            {
                //Guardamos la imagen
                image.Save(szFileName, ici, eps);
            }
            catch (Exception ex)
            {
                // Save errors are shown in a message box and not rethrown, so the method returns
                // normally either way.
                MessageBox.Show(ex.Message, " Atención !", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Builds a JPEG thumbnail at the given quality and returns it as an in-memory bitmap. It
        /// also sets fileInfo to the temp.jpg written along the way, so the caller can read its
        /// path or size.
        /// </summary>
        public static System.Drawing.Image ObtenerResultado (System.Drawing.Bitmap SourceToImage, int factorCompresion, 
                                                            ref System.IO.FileInfo fileInfo)
        {

            bool barAncho = true;
            bool barAlto = false;

            // Images default to fitting a width of 200, and images taller than they are wide
            // switch to fitting a height of 150.
            if (SourceToImage.Height > SourceToImage.Width)
            {
                barAncho = false;
                barAlto = true;
            }
            // Images narrower than 200 are never widened; for them, only a height above 150
            // triggers scaling. For example, 400×300 scales by 0.5 to 200×150, 300×600 scales by
            // 0.25 to 75×150, and 150×100 stays 150×100.
            if (SourceToImage.Width < 200)
            {
                barAncho = false;
                if (SourceToImage.Height > 150)
                    barAlto = true;
            }
            float valorEscala = 1;
            if (SourceToImage.Width > 0)
            {
                if (barAncho)
                {
                    valorEscala = 200f / SourceToImage.Width;
                    //Redimensionamos a un ancho de 200.
                }
            }

            if (SourceToImage.Height > 0)
            {
                if (barAlto)
                {
                    valorEscala = 150f / SourceToImage.Height;
                    //Redimensionamos a un alto de 150
                }
            }
            // Target sizes are truncated toward zero when cast to int.
            System.Drawing.Bitmap redimensionado = new System.Drawing.Bitmap((int)(SourceToImage.Width * valorEscala), (int)(SourceToImage.Height * valorEscala));
            System.Drawing.Graphics graho = System.Drawing.Graphics.FromImage(redimensionado);
            graho.DrawImage(SourceToImage, 0, 0, redimensionado.Width, redimensionado.Height);

            //Local disk
            try
            {
                // The scaled image is written to temp.jpg in the startup folder, replacing any
                // earlier file, and then read back so the returned image carries the JPEG
                // compression.
                SaveJPGWithCompressionSetting(redimensionado, System.Windows.Forms.Application.StartupPath + "\\temp.jpg", factorCompresion);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, " Error", MessageBoxButtons.OK,MessageBoxIcon.Hand);

            }
            System.Drawing.Bitmap image = new System.Drawing.Bitmap(System.Windows.Forms.Application.StartupPath + "\\temp.jpg");
            // Copying into bitmap2 and disposing the loaded image releases the lock on temp.jpg,
            // which leaves the file free for the next call.
            System.Drawing.Bitmap bitmap2 = new System.Drawing.Bitmap(image.Width, image.Height);
            //Creamos un nuevo mapa de bits con la imagen guardada
            System.Drawing.Graphics graphics2 = System.Drawing.Graphics.FromImage(bitmap2);
            graphics2.DrawImage(image, 0, 0, bitmap2.Width, bitmap2.Height);
            graphics2.Dispose();
            image.Dispose();
            // fileInfo describes temp.jpg on disk, so its Length is the compressed size.
            fileInfo = new System.IO.FileInfo(System.Windows.Forms.Application.StartupPath + "\\temp.jpg");
            graho.Dispose();
            return bitmap2;
        }
     
        /// <summary>
        /// Parses "R,G,B" text in that order. For "10,20,30", red 10 comes from the text before the
        /// first comma, green 20 from the remainder "20,30", and blue 30 from the final "30".
        /// </summary>
        public static System.Drawing.Color ObtenerColor(string colorRGB)
        {

            int red = 0, green = 0, blue = 0;
            int posicionComa;
            // Empty or whitespace-only input yields Color.Empty rather than black.
            if (colorRGB.Trim() == "")
            {
                return System.Drawing.Color.Empty;
            }
            else
            {

                //Se asume que esta indexado en el orden R,G,B
                for (int ciclo = 0; ciclo <= 2; ciclo++)
                {
                    posicionComa = colorRGB.IndexOf(",", 0);
                    switch (ciclo)
                    {
                        case 0:
                            // int.Parse accepts surrounding spaces, so "10, 20, 30" parses as
                            // well.
                            red = int.Parse(colorRGB.Substring(0, posicionComa));
                            break;
                        case 1:
                            green = int.Parse(colorRGB.Substring(0, posicionComa));
                            break;
                        case 2:
                            blue = int.Parse(colorRGB.Substring(0));
                            colorRGB = "";
                            break;
                    }
                    // Drops the parsed part and its comma. On the last pass the text was already
                    // emptied and the comma position is −1, so Substring(0) leaves it empty.
                    colorRGB = colorRGB.Substring((posicionComa + 1));
                }
                // Color.FromArgb throws ArgumentException for any component outside 0 to 255.
                return Color.FromArgb(red, green, blue);
            }
        }

        public static byte[] ConvertirImagenAByte(object imagen)
        {
            byte[] bts = new byte[120400];
            System.Drawing.ImageConverter converter = new System.Drawing.ImageConverter();
            // ImageConverter encodes the image into a new byte array; the preallocated array only
            // supplies the byte[] type, and its contents are not used.
            return (byte[])converter.ConvertTo(imagen, bts.GetType());
        }

        public static System.Drawing.Image ImagenAScala(System.Drawing.Image SourceToImage, float ancho,float alto)
        {

            // Returns a bitmap copy of the source at the same size, drawn at full scale.
            System.Drawing.Bitmap redimensionado = new System.Drawing.Bitmap(SourceToImage.Width, SourceToImage.Height);
            System.Drawing.Graphics graho = System.Drawing.Graphics.FromImage(redimensionado);
            graho.DrawImage(SourceToImage, 0, 0, redimensionado.Width, redimensionado.Height);
            //Redimensionamos la imagen a un tamaño de redimensionado.Width * redimensionado.Height.
            graho.Dispose();

            return redimensionado;

        }
    }
}
