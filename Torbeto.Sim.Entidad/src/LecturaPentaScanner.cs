/*
 * Holds the outcome of reading one identity document: text data from the page, a set of check
 * results as flags, the operator, dependency and session ids, an error code and message, and six
 * images as byte arrays. IDisposable is implemented with the usual Dispose and Dispose(bool) pair.
 * Disposing only nulls the six image arrays through LimpiarVariables; text, flags and ids stay
 * readable afterwards. No state marks the object as disposed, so it can be refilled and disposed
 * again.
 */
using Torbeto.Sim.Entidad;
using System;

namespace Torbeto.Sim.Entidad
{
	/// <summary>
	/// Serialization includes the image arrays, so a copy made after Dispose carries null images
	/// while the text fields and flags are still present.
	/// </summary>
	[Serializable]
	public class LecturaPentaScanner : IDisposable
	{
		private string sTypeDocument;
		private string sDocumentNumber;
		private string sSecondName;
		private string sFirstName;
		private string sNationality;
		private string sSex;
		private DateTime dDateOfBirth;
		private DateTime dDateOfIssue;
		private bool bB900Ink;
		/// <summary>
		/// The only nullable flag: null is a third state alongside true and false, and tests
		/// written as if (x == true) treat null as false.
		/// </summary>
		private bool? bIcaoMrzCompilance;
		private bool bChecksumVerification;
		private bool bDocumentExpireDate;
		private bool bAgeVerification;
		private bool bUvDullness;
		private bool bChip;
		private bool bTypeDocumentDetected;
		private bool bMinor18;
		private bool bModificate;
		private string sMRZ;
		/// <summary>
		/// Plain ints with 0 as the unset value; no check here that they are positive.
		/// </summary>
		private int nIdOperador;
		private int nIdDependencia;
		private string sCodeError;
		private string sMensajeError;
		private bool bRptaProcedimiento;
		private byte[] iChipFoto;
		private byte[] iChipFirma;
		private byte[] iLuzVisibleFoto;
		private byte[] iLuzVisible;
		private byte[] iLuzUltravioleta;
		private byte[] iLuzInfraroja;
		private int nIdSession;
		private string sPaterno;

        /// <summary>
        /// Calling it more than once only nulls already-null fields, so repeated calls are
        /// harmless.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // The class declares no finalizer; this call keeps the standard pattern in place for
            // subclasses that might add one.
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Virtual so a subclass can release its own data; an override should call this base method
        /// so the image arrays are still dropped. With disposing false nothing is done.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                LimpiarVariables();
            }
        }
        /// <summary>
        /// Only drops this object's references; any other holder of the same arrays (for example a
        /// caller that read IChipFoto earlier) keeps them alive and usable.
        /// </summary>
        private void LimpiarVariables()
        {
            iChipFoto = null;
            iChipFirma = null;
            iLuzVisibleFoto = null;
            iLuzVisible = null;
            iLuzUltravioleta = null;
            iLuzInfraroja = null;
        }

        public string SPaterno
		{
			get
			{
				return sPaterno;
			}
			set
			{
				sPaterno = value;
			}
		}

		public bool BTypeDocumentDetected
		{
			get
			{
				return bTypeDocumentDetected;
			}
			set
			{
				bTypeDocumentDetected = value;
			}
		}

		public string STypeDocument
		{
			get
			{
				return sTypeDocument;
			}
			set
			{
				sTypeDocument = value;
			}
		}

		public string SDocumentNumber
		{
			get
			{
				return sDocumentNumber;
			}
			set
			{
				sDocumentNumber = value;
			}
		}

		public string SNationality
		{
			get
			{
				return sNationality;
			}
			set
			{
				sNationality = value;
			}
		}

		public string SSecondName
		{
			get
			{
				return sSecondName;
			}
			set
			{
				sSecondName = value;
			}
		}

		public bool BModificate
		{
			get
			{
				return bModificate;
			}
			set
			{
				bModificate = value;
			}
		}

		public string SFirstName
		{
			get
			{
				return sFirstName;
			}
			set
			{
				sFirstName = value;
			}
		}

		public string SSex
		{
			get
			{
				return sSex;
			}
			set
			{
				sSex = value;
			}
		}

		public bool BMinor18
		{
			get
			{
				return bMinor18;
			}
			set
			{
				bMinor18 = value;
			}
		}

		public bool BRptaProcedimiento
		{
			get
			{
				return bRptaProcedimiento;
			}
			set
			{
				bRptaProcedimiento = value;
			}
		}

		public string SMRZ
		{
			get
			{
				return sMRZ;
			}
			set
			{
				sMRZ = value;
			}
		}

		public bool BB900Ink
		{
			get
			{
				return bB900Ink;
			}
			set
			{
				bB900Ink = value;
			}
		}

		/// <summary>
		/// Returns the nullable value as is; callers must handle null.
		/// </summary>
		public bool? BIcaoMrzCompilance
		{
			get
			{
				return bIcaoMrzCompilance;
			}
			set
			{
				bIcaoMrzCompilance = value;
			}
		}

		public bool BChecksumVerification
		{
			get
			{
				return bChecksumVerification;
			}
			set
			{
				bChecksumVerification = value;
			}
		}

		public bool BDocumentExpireDate
		{
			get
			{
				return bDocumentExpireDate;
			}
			set
			{
				bDocumentExpireDate = value;
			}
		}

		public bool BAgeVerification
		{
			get
			{
				return bAgeVerification;
			}
			set
			{
				bAgeVerification = value;
			}
		}

		public bool BUvDullness
		{
			get
			{
				return bUvDullness;
			}
			set
			{
				bUvDullness = value;
			}
		}

		public bool BChip
		{
			get
			{
				return bChip;
			}
			set
			{
				bChip = value;
			}
		}

		public DateTime DDateOfBirth
		{
			get
			{
				return dDateOfBirth;
			}
			set
			{
				dDateOfBirth = value;
			}
		}

		public DateTime DDateOfIssue
		{
			get
			{
				return dDateOfIssue;
			}
			set
			{
				dDateOfIssue = value;
			}
		}

		public int NIdOperador
		{
			get
			{
				return nIdOperador;
			}
			set
			{
				nIdOperador = value;
			}
		}

		public int NIdDependencia
		{
			get
			{
				return nIdDependencia;
			}
			set
			{
				nIdDependencia = value;
			}
		}

		public string SCodeError
		{
			get
			{
				return sCodeError;
			}
			set
			{
				sCodeError = value;
			}
		}

		public string SMensajeError
		{
			get
			{
				return sMensajeError;
			}
			set
			{
				sMensajeError = value;
			}
		}

		/// <summary>
		/// Like the other image properties, this returns the stored array itself, not a copy; after
		/// Dispose it returns null.
		/// </summary>
		public byte[] IChipFoto
		{
			get
			{
				return iChipFoto;
			}
			set
			{
				iChipFoto = value;
			}
		}

		public byte[] IChipFirma
		{
			get
			{
				return iChipFirma;
			}
			set
			{
				iChipFirma = value;
			}
		}

		public byte[] ILuzVisibleFoto
		{
			get
			{
				return iLuzVisibleFoto;
			}
			set
			{
				iLuzVisibleFoto = value;
			}
		}

		public byte[] ILuzVisible
		{
			get
			{
				return iLuzVisible;
			}
			set
			{
				iLuzVisible = value;
			}
		}

		public byte[] ILuzUltravioleta
		{
			get
			{
				return iLuzUltravioleta;
			}
			set
			{
				iLuzUltravioleta = value;
			}
		}

		public byte[] ILuzInfraroja
		{
			get
			{
				return iLuzInfraroja;
			}
			set
			{
				iLuzInfraroja = value;
			}
		}

		/// <summary>
		/// Session id stored as given; 0 until set.
		/// </summary>
		public int NIdSession
		{
			get
			{
				return nIdSession;
			}
			set
			{
				nIdSession = value;
			}
		}
	}
}
