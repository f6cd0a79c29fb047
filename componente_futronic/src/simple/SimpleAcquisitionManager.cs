/*
 * Captures a single finger for MonodactilarScannerManager using the same device check as the
 * multi-finger manager, but with its own static device field. Acquire applies ScannerConfiguration
 * to the device and shows SimpleAcquisitionForm modally. It takes the image slot the form reports
 * in fingerTypeToAcquire and builds one HuellaCapturada with WSQ, ANSI template, NFIQ and bitmap,
 * wrapped in a MonodactilarResult.
 */
using acquisition_commons;
using captura_imagenes.provider;
using componente_futronic.fs6;
using System;
using System.Windows.Forms;
using log4net;

namespace componente_futronic.simple
{
	public class SimpleAcquisitionManager : acquisition_commons.MonodactilarScannerManager
	{
		private static readonly ILog log = LogManager.GetLogger(typeof(SimpleAcquisitionManager));

		/// <summary>
		/// Static and distinct from AcquisitionManager.m_devFP; an instance whose scannerAvailable
		/// is false replaces it in Initialize.
		/// </summary>
		public static FPDevice m_devFP;

		private bool scannerAvailable = false;

		private bool rotateSegment = true;
		private bool sound = true;
		private bool autocapture = true;
		private bool segmentation = true;
		
		public SimpleAcquisitionManager(MonodactilarScannerConfiguration config) : base (config)
		{
		}

		private bool IsInitialized()
		{
			return (m_devFP != null && scannerAvailable);
		}

		/// <summary>
		/// Opens the device only to check support and closes it before any throw; a later failing
		/// check overwrites the earlier message.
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
			} else
			{
				throw new FingerprintException("Dispositivo no iniciado. " + m_devFP.GetErrorMessage());
			}
		}

		/// <summary>
		/// Returns false on any exception without logging it.
		/// </summary>
		public override bool IsAvailable()
		{
			try
			{
				Initialize();
				return true;
			}
			catch (FingerprintException)
			{
				return false;
			}
			catch (Exception)
			{
				return false;
			}
		}

		public override MonodactilarResult Acquire(MonodactilarParams parameters)
		{
			try
			{
				Initialize();
			}
			catch (FingerprintException fe)
			{
				return MonodactilarResult.Fail(MonodactilarResult.Error.Crear("Captura de biométrias no se puede realizar. " + fe.Message));
			}

			int dedoId = parameters.IdDedo;

			m_devFP.SetAngle(rotateSegment);
			m_devFP.SetSound(sound);
			m_devFP.SetAutoCapture(autocapture);
			m_devFP.SetSegmentation(segmentation);
			m_devFP.SetDrawSegments(false);
			// Expected image size, timeout and form size come from the configuration only when it
			// marks them valid; otherwise these calls are skipped.
			if (ScannerConfiguration.IsValidImageSize)
			{
				m_devFP.SetExpectedHeight(ScannerConfiguration.ImageSize.Height);
				m_devFP.SetExpectedWidth(ScannerConfiguration.ImageSize.Width);
			}
			if (ScannerConfiguration.IsValidTimeout)
			{
				m_devFP.AcquisitionTimeout = ScannerConfiguration.Timeout;
			}
			m_devFP.FreeBuffer();

			SimpleAcquisitionForm form = new SimpleAcquisitionForm(m_devFP);
			if (ScannerConfiguration.IsValidFormSize)
			{
				form.Size = ScannerConfiguration.FormSize;
			}
			form.TitleText = CodigoDedo.Nombre(dedoId);
			form.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;

			DialogResult dr = form.ShowDialog();
			if (dr == DialogResult.OK)
			{
				//IMAGEN BÁSICA EN ARRAY
				AcceptedImage[] newImg = m_devFP.AiImage;
				HuellaCapturada result = null;

				// The form's finger type, cast to byte, indexes the device's image array; an empty
				// slot fails the capture.
				if (newImg[(byte)form.fingerTypeToAcquire].pAcceptedImage != null)
				{
					result = MakeHuellaCapturada(newImg[(byte)form.fingerTypeToAcquire], (sbyte)dedoId);
				}
				if (result != null)
				{
					return MonodactilarResult.Success(result);
				}
				else
				{
					return MonodactilarResult.Fail(MonodactilarResult.Error.Crear("Imágenes no obtenidas de la captura de biométrias"));
				}
			}
			else
			{
				return MonodactilarResult.Fail(MonodactilarResult.Error.Crear("Captura de biometrías cancelada"));
			}
		}

		/// <summary>
		/// Unlike the multi-finger version, there is no resizing, and an ANSI failure returns null
		/// as well, so both WSQ and template are required. The WSQ buffer allows one byte per pixel
		/// and is trimmed to the reported length.
		/// </summary>
		private captura_imagenes.provider.HuellaCapturada MakeHuellaCapturada(AcceptedImage img, sbyte fingerPos)
		{
			HuellaCapturada huella = new HuellaCapturada();

			int size = 0;
			byte[] wsq = new byte[img.nImageWidth * img.nImageHeight];
			if (m_devFP.ConvertRAWToWSQ(img.pAcceptedImage, img.nImageWidth, img.nImageHeight, wsq, ref size))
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
				return null;
			}


			huella.nfiqQuality = img.nNFIQ;

			huella.bitmap = AcquisitionHelpers.RawToBitmap(img.pAcceptedImage, img.nImageWidth, img.nImageHeight);


			huella.imagenRaw = img.pAcceptedImage;
			huella.imagenRawSize = new System.Drawing.Size(img.nImageWidth, img.nImageHeight);

			return huella;
		}

	}
}
