/*
 * Runs a multi-finger scan through FPDevice and turns the accepted images into one record per
 * finger. IsAvailable and Acquire both go through Initialize, which checks the device and keeps it
 * in a static field. Acquire reads the parameter dictionary and builds capture profiles from the
 * missing fingers. It then configures the device and shows AcquisitionForm modally. After OK it
 * maps the device's image slots to fingers 1–10, converts each with MakeHuellaCapturada, and
 * leaves the outcome in SuccessResult or FailResult for the caller to read.
 */
using acquisition_commons;
using captura_imagenes;
using captura_imagenes.provider;
using custom_winform_controls;
using componente_futronic.fs6;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Timers;
using log4net;

namespace componente_futronic
{
	public class AcquisitionManager
	{
		private static readonly ILog log = LogManager.GetLogger(typeof(AcquisitionManager));

		/// <summary>
		/// Set only on a failed Acquire and never cleared, so it is meaningful only after a Fail
		/// result.
		/// </summary>
		private string failResult;
		public string FailResult => failResult;

		/// <summary>
		/// Assigned only when every present finger converts; a failing call leaves the previous
		/// dictionary in place.
		/// </summary>
		private Dictionary<int, ImagenCapturada> successResult;
		public Dictionary<int, ImagenCapturada> SuccessResult => successResult;

		/// <summary>
		/// Static, so all instances share it. Any instance whose own scannerAvailable is still
		/// false creates a new device in Initialize and replaces the one stored here.
		/// </summary>
		public static componente_futronic.fs6.FPDevice m_devFP;
		private bool scannerAvailable = false;

		private bool rotateSegment = true;
		private bool sound = true;
		private bool autocapture = true;
		private bool segmentation = true;

		private Size _acquisitionFormSize = Screen.PrimaryScreen.WorkingArea.Size;
		public Size AcquisitionFormSize
		{
			get { return _acquisitionFormSize; }
			set { _acquisitionFormSize = value; }
		}

		private bool IsInitialized()
		{
			return (m_devFP != null && scannerAvailable);
		}

		/// <summary>
		/// Opens the device only to check slap and segmentation support, then closes it before any
		/// throw. If both checks fail, the segmentation message overwrites the slaps one.
		/// scannerAvailable is set only after both pass, so a failed check is repeated on the next
		/// call.
		/// </summary>
		private void Initialize()
		{
			if (IsInitialized())
			{
				return;
			}
			m_devFP = new componente_futronic.fs6.FPDevice();
			if (m_devFP.Open())
			{
				string message = "";
				if (!m_devFP.CanSlaps())
				{
					message = "No soporta capturas de palmas";
				}
				if (!m_devFP.CanSegmentation())
				{
					message = "No soporta segmentación";
				}
				m_devFP.Close();
				if (message.Length > 0)
				{
					throw new FingerprintException("Dispositivo no iniciado. " + message + ".");
				}
				scannerAvailable = true;
			}
			else
			{
				throw new FingerprintException("Dispositivo no iniciado. " + m_devFP.GetErrorMessage());
			}
		}

		/// <summary>
		/// Catches and logs any exception from Initialize, so callers only see false.
		/// </summary>
		public bool IsAvailable()
		{
			try
			{
				Initialize();
				return true;
			}
			catch (Exception e)
			{
				log.Error("Dispositivo no inicializado", e);
				return false;
			}
		}

		private List<string> acquisitionParameters = new List<string> { "MissingFingers", "Timeout", "SegmentationWidth", "SegmentationHeight" };

		/// <summary>
		/// Groups fingers into thumbs (1 and 6), right hand (2–5) and left hand (7–10), and
		/// subtracts each missing finger from its group's count. Example: {1, 3, 12} drops 12 as
		/// out of range, leaving left 4, right 3 and thumbs 1. The result is three profiles in
		/// left, right, thumbs order. A group with every finger missing is omitted, and all ten
		/// missing gives an empty list. The out-of-range removal changes the caller's set.
		/// </summary>
		internal List<AcquisitionProfile> GetAcquisitionProfile(HashSet<int> missingFingers)
		{
			List<AcquisitionProfile> result = new List<AcquisitionProfile>();

			int leftProfileSize = 4;
			int rightProfileSize = 4;
			int thumbsProfileSize = 2;

			if (missingFingers != null && missingFingers.Count >= 0)
			{
				missingFingers.RemoveWhere(n => n < 1 || n > 10);// do not allow out-of-range wrong fingers;
				                                                 //remove from profiles
				foreach (int dedo in missingFingers)
				{
					if (dedo == 1 || dedo == 6)
					{
						thumbsProfileSize--;
						continue;
					}
					if (dedo > 1 && dedo < 6)
					{
						rightProfileSize--;
						continue;
					}
					if (dedo > 6 && dedo < 11)
					{
						leftProfileSize--;
						continue;
					}
				}
			}

			if (leftProfileSize > 0)
			{
				result.Add(new AcquisitionProfile(FingerType.FT_LEFT_4_FINGERS, leftProfileSize, 4));
			}
			if (rightProfileSize > 0)
			{
				result.Add(new AcquisitionProfile(FingerType.FT_RIGHT_4_FINGERS, rightProfileSize, 4));
			}
			if (thumbsProfileSize > 0)
			{
				result.Add(new AcquisitionProfile(FingerType.FT_2_THUMBS, thumbsProfileSize, 2));
			}

			return result;
		}

		public AcquisitionResult Acquire(Dictionary<string, object> parameters)
		{
			int timeout = ParametersHelper.GetValue<int>(parameters, acquisitionParameters, "Timeout", 5000); //ms
			try
			{
				Initialize();
			}
			catch (FingerprintException fe)
			{
				failResult = "Captura de biométrias no se puede realizar. " + fe.Message;
				return AcquisitionResult.Fail;
			}

			var missingFingers = ParametersHelper.GetValue<HashSet<int>>(parameters, acquisitionParameters, "MissingFingers", null);
			var profiles = GetAcquisitionProfile(missingFingers);
			if (profiles == null || profiles.Count == 0)
			{
				failResult = "No se realizará la captura, todos los dedos están marcados como ausentes";
				return AcquisitionResult.Fail;
			}
			// Expected width and height go to the device as zero; any size change is applied
			// afterwards in MakeHuellaCapturada from SegmentationWidth and SegmentationHeight.
			m_devFP.SetAngle(rotateSegment);
			m_devFP.SetSound(sound);
			m_devFP.SetAutoCapture(autocapture);
			m_devFP.SetSegmentation(segmentation);
			m_devFP.AcquisitionTimeout = timeout;
			m_devFP.FreeBuffer();
			m_devFP.SetExpectedWidth(0);
			m_devFP.SetExpectedHeight(0);
			AcquisitionForm form = new AcquisitionForm(m_devFP);
			form.Size = _acquisitionFormSize;
			form.MissingFingers = missingFingers;
			form.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			form.AcquisitionProfileItems = profiles;

			DialogResult dr = form.ShowDialog();
			if (dr == DialogResult.OK)
			{
				//IMAGEN BÁSICA EN ARRAY
				AcceptedImage[] newImg = m_devFP.AiImage;
				Dictionary<int, ImagenCapturada> images = new Dictionary<int, ImagenCapturada>();
				bool allValid = true;
				// Reuses the caller's set instead of copying it, so fingers the operator marks
				// missing in the form are added to the set passed in parameters.
				HashSet<int> missFingers = missingFingers == null ? new HashSet<int>() : missingFingers;
				if (form.AcquisitionMissingFingers != null )
				{
					foreach(int finger in form.AcquisitionMissingFingers)
					{
						missFingers.Add(finger);
					}
				}

				// Starting slots in AiImage: left-hand fingers walk down from 6, thumbs walk down
				// from 8, and right-hand fingers walk up from 9. With all fingers present, 1 and 6
				// get 8 and 7, 2–5 get 9–12, and 7–10 get 6, 5, 4 and 3. The downward walks skip
				// empty slots; the upward one does not.
				int idImagenPalmaIzquierda = 6;
				int idImagenPalmaDerecha = 9;
				int idImagenPulgarIzquierdo = 8;

				//CONVERSIÓN DE IMAGENES
				for (int idDedo = 1; idDedo <= 10; idDedo++)
				{
					if (missFingers == null || !missFingers.Contains(idDedo))
					{
						int idImagen = 0;
						// An empty right-hand slot leaves idImagen at 0, so that finger is skipped
						// without error and the slot pointer does not advance.
						if (EsPalmaDerecha(idDedo))
						{
							if (newImg[idImagenPalmaDerecha].pAcceptedImage != null)
							{
								idImagen = idImagenPalmaDerecha++;
							}
						}
						else if (EsPulgares(idDedo))
						{
							while (newImg[idImagenPulgarIzquierdo].pAcceptedImage == null) idImagenPulgarIzquierdo--;
							idImagen = idImagenPulgarIzquierdo--;
						}
						else
						{
							while (newImg[idImagenPalmaIzquierda].pAcceptedImage == null) idImagenPalmaIzquierda--;
							idImagen = idImagenPalmaIzquierda--;
						}

						if (idImagen != 0)
						{
							int segWidth = ParametersHelper.GetValue<int>(parameters, acquisitionParameters, "SegmentationWidth", 0);
							int segHeight = ParametersHelper.GetValue<int>(parameters, acquisitionParameters, "SegmentationHeight", 0);
							// One failed conversion stops the loop and fails the whole call,
							// discarding fingers already converted.
							var imagenCapturada = MakeHuellaCapturada(newImg[idImagen], (sbyte)idDedo, segWidth, segHeight);
							if (imagenCapturada == null)
							{
								allValid = false;
								break;
							}
							images.Add(idDedo, imagenCapturada);
						}
					}
				}

				if (allValid)
				{
					successResult = images;
					return AcquisitionResult.Ok;
				}
				else
				{
					failResult = "Imágenes no obtenidas de la captura de biométrias";
					return AcquisitionResult.Fail;
				}
			}
			else
			{
				failResult = "Captura de biometrías cancelada";
				return AcquisitionResult.Fail;
			}
		}

		private bool EsPalmaDerecha(int i)
		{
			return (i >= 2 && i <= 5);
		}

		private bool EsPulgares(int i)
		{
			return (i == 1 || i == 6);
		}

		/// <summary>
		/// Centres an 8-bit, one-byte-per-pixel image on a white (255) canvas of the new size. An
		/// axis that shrinks is cropped equally from both sides; an axis that grows is padded.
		/// Example: width 500 to 400 copies 400 columns starting at source column 50. Width 300 to
		/// 400 copies all 300 into columns 50–349 and leaves the rest white. With odd differences,
		/// the extra column or row is cropped or padded on the right or bottom.
		/// </summary>
		private static byte[] ResizeToFit(byte[] snapShot, int width, int height, int newWidth, int newHeight)
		{
			byte[] pInBits = new byte[newWidth * newHeight];

			for (int iIndex = 0; iIndex < pInBits.Length; ++iIndex)
			{
				pInBits[iIndex] = 255;
			}

			int yN = 0, xN = 0, yRows = 0, xCols = 0, xStart = 0, yStart = 0;

			if (newWidth < width)
			{
				xN = (width - newWidth) / 2; xStart = 0; xCols = newWidth;
			}
			else
			{
				xN = 0; xStart = (newWidth - width) / 2; xCols = width;
			}

			if (newHeight < height)
			{
				yN = (height - newHeight) / 2; yStart = 0; yRows = newHeight;
			}
			else
			{
				yN = 0; yStart = (newHeight - height) / 2; yRows = height;
			}

			for (int i = 0; i < yRows; i++)
			{
				Array.Copy(snapShot, ((i + yN) * width) + xN, pInBits, ((i + yStart) * newWidth) + xStart, xCols);
			}
			return pInBits;
			}

		/// <summary>
		/// Resizes only when both target sizes are positive and at least one differs from the
		/// device image; zero keeps the device size. The WSQ buffer allows one byte per pixel and
		/// is trimmed to the length the conversion reports. A WSQ failure returns null and fails
		/// the whole Acquire, while an ANSI failure only logs and leaves the template null.
		/// </summary>
		private captura_imagenes.provider.HuellaCapturada MakeHuellaCapturada(AcceptedImage img, sbyte fingerPos, int width, int height)
		{
			byte[] rawImage;
			int newWidth;
			int newHeight;

			if (width > 0 && height > 0 && (width != img.nImageWidth || height != img.nImageHeight))
			{
				rawImage = ResizeToFit(img.pAcceptedImage, img.nImageWidth, img.nImageHeight, width, height);
				newWidth = width;
				newHeight = height;
			} else
			{
				rawImage = img.pAcceptedImage;
				newWidth = img.nImageWidth;
				newHeight = img.nImageHeight;
			}

			HuellaCapturada huella = new HuellaCapturada();
			huella.imagenRaw = rawImage;
			huella.imagenRawSize = new Size(newWidth, newHeight);

			int size = 0;
			byte[] wsq = new byte[newWidth * newHeight];
			if (m_devFP.ConvertRAWToWSQ(rawImage, newWidth, newHeight, wsq, ref size))
			{
				byte[] wsqMin = new byte[size];
				Array.Copy(wsq, 0, wsqMin, 0, size);
				huella.imagenWsq = wsqMin;
			}
			else
			{
				log.Error("Imagen wsq no obtenida");
				return null;
			}

			// The template is built from the device image at its own size, not from the resized
			// copy used for WSQ and the bitmap.
			byte[] ansi = new byte[m_devFP.AnsiSdkGetMaxTemplateSize()];
			int maxSizeAnsi = 0;
			if (m_devFP.AnsiTemplateFromRAWImage(img.pAcceptedImage, img.nImageWidth, img.nImageHeight, fingerPos, ansi, ref maxSizeAnsi))
			{
				byte[] ansiMin = new byte[maxSizeAnsi];
				Array.Copy(ansi, 0, ansiMin, 0, maxSizeAnsi);
				huella.ansiTemplate = ansiMin;
			}
			else
			{
				log.Error("Plantilla ansi no obtenida");
				huella.ansiTemplate = null;
			}


			huella.nfiqQuality = img.nNFIQ;

			huella.bitmap = RawToBitmap(rawImage, newWidth, newHeight);

			return huella;
		}

		/// <summary>
		/// Copies each gray byte into equal B, G and R bytes, then copies row by row because Stride
		/// is padded to a multiple of four. For example, width 5 gives 15 data bytes in a 16-byte
		/// stride. The loop guard stops early if raw holds fewer than width*height bytes.
		/// </summary>
		public static Bitmap RawToBitmap(byte[] raw, int width, int height)
		{
			byte[] data = new byte[raw.Length * 3];

			//copy the raw information to the RGB channels
			for (int i = 0; i < raw.Length; i++)
			{
				data[i * 3] = raw[i];
				data[(i * 3) + 1] = raw[i];
				data[(i * 3) + 2] = raw[i];
			}
			Bitmap b = new Bitmap(width, height, PixelFormat.Format24bppRgb);
			var bmData = b.LockBits(new Rectangle(0, 0, b.Width, b.Height), ImageLockMode.WriteOnly, b.PixelFormat);
			int rowBytes = width * 3;
			for (int row = 0; row < height && (row + 1) * rowBytes <= data.Length; row++)
			{
				Marshal.Copy(data, row * rowBytes, bmData.Scan0 + (row * bmData.Stride), rowBytes);
			}
			b.UnlockBits(bmData);
			return b;
		}

	}
}
