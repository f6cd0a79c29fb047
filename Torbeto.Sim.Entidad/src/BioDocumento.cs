/*
 * Represents an identity document and the person it names, filled either from plain values or by
 * reading fields from a pr.prDoc. The reading constructor pulls each field through doc.Field and
 * turns the six-digit birth and expiry strings into dates with FechaYYMMDD. It then moves the
 * expiry to the nearest century and falls back to the first line when the raw type is empty. Edad
 * derives an age from FechaNacimiento, and CopiarDesde moves the personal fields between
 * instances.
 */
using System;
using pr;

namespace Torbeto.Sim.Entidad
{
    [Serializable()]
    public class BioDocumento
    {
        #region Constructores
        public BioDocumento(int m_CodigoDocumento, string m_PaisDocumento, string m_TipoDocumento, string m_NumeroDocumento, DateTime? m_FechaExpiracion, int? m_CodigoEnrolamiento, int? m_UltimoMovimiento)
        {
            this.m_CodigoDocumento = m_CodigoDocumento;
            this.m_PaisDocumento = m_PaisDocumento;
            this.m_TipoDocumento = m_TipoDocumento;
            this.m_NumeroDocumento = m_NumeroDocumento;
            this.m_FechaExpiracion = m_FechaExpiracion;
            this.m_CodigoEnrolamiento = m_CodigoEnrolamiento;
            this.m_UltimoMovimiento = m_UltimoMovimiento;
        }
        /// <summary>
        /// Sets only country, type, number and expiry; CodigoDocumento stays 0 and the two nullable
        /// codes stay null, while FechaExpiracion always has a value because the parameter is
        /// non-nullable.
        /// </summary>
        public BioDocumento(string m_PaisDocumento, string m_TipoDocumento, string m_NumeroDocumento, DateTime m_FechaExpiracion)
        {
            this.m_PaisDocumento = m_PaisDocumento;
            this.m_TipoDocumento = m_TipoDocumento;
            this.m_NumeroDocumento = m_NumeroDocumento;
            this.m_FechaExpiracion = m_FechaExpiracion;
        }

        public BioDocumento()
        {
        }

        public BioDocumento(pr.prDoc doc)
        {
            try
            {
                // Fields are read in this order, and any exception from one of them, including a
                // bad date, stops the rest; the object is never handed back because the catch
                // rethrows.
                NumeroDocumento = doc.Field(prDocField.prDFIdNumber);
                this.TipoDocumento = doc.Field(prDocField.prDFRawDocType);
                PaisDocumento = doc.Field(prDocField.prDFIssuingState);
                Apellidos = doc.Field(prDocField.prDFSurname);
                Nombres = doc.Field(prDocField.prDFGivenNames);
                Nacionalidad = doc.Field(prDocField.prDFNationality);
                // The culture window expands the two-digit year first, and the check below
                // compares how far this date and the same date 100 years later lie from now. For
                // example, a year placed 95 years back becomes 5 years ahead, so the later date is
                // kept. Only a forward shift is tried, and the birth date gets none.
                FechaExpiracion = FechaYYMMDD(doc.Field(prDocField.prDFExpirationDate));
                // Expiry takes whichever century places it nearest to today.
                if ((FechaExpiracion.Value.AddYears(100) - DateTime.Now).Duration() < (DateTime.Now - FechaExpiracion.Value).Duration())
                    FechaExpiracion = FechaExpiracion.Value.AddYears(100);
                FechaNacimiento = FechaYYMMDD(doc.Field(prDocField.prDFBirthDate));
                Sexo = doc.Field(prDocField.prDFGender);
                // An empty raw type falls back to the first text line with every '<' character
                // stripped.
                if(string.IsNullOrEmpty(this.TipoDocumento))
                    this.TipoDocumento = doc.Field(prDocField.prDFLine1).Replace("<", "");
            }
            catch (Exception excep)
            {
                // Callers receive a plain Exception whose message is the fixed prefix, a line
                // break and the inner message; the original exception is not attached as
                // InnerException.
                throw new Exception("Dato inválido en el documento.\r\n" + excep.Message);
            }
        }
        #endregion

        #region Lo original
        private int m_CodigoDocumento;
        private string m_PaisDocumento;
        private string m_TipoDocumento;
        private string m_NumeroDocumento;
        private DateTime? m_FechaExpiracion;
        private int? m_CodigoEnrolamiento;
        private int? m_UltimoMovimiento;


        public int CodigoDocumento
        {
            get
            {
                return m_CodigoDocumento;
            }
            set
            {
                m_CodigoDocumento = value;
            }
        }
        public string PaisDocumento
        {
            get
            {
                return m_PaisDocumento;
            }
            set
            {
                m_PaisDocumento = value;
            }
        }

        public string TipoDocumento
        {
            get
            {
                return m_TipoDocumento;
            }
            set
            {
                m_TipoDocumento = value;
            }
        }

        public string NumeroDocumento
        {
            get
            {
                return m_NumeroDocumento;
            }
            set
            {
                m_NumeroDocumento = value;
            }
        }

        public DateTime? FechaExpiracion
        {
            get
            {
                return m_FechaExpiracion;
            }
            set
            {
                m_FechaExpiracion = value;
            }
        }

        public int? CodigoEnrolamiento
        {
            get
            {
                return m_CodigoEnrolamiento;
            }
            set
            {
                m_CodigoEnrolamiento = value;
            }
        }

        public int? UltimoMovimiento
        {
            get
            {
                return m_UltimoMovimiento;
            }
            set
            {
                m_UltimoMovimiento = value;
            }
        }

        /// <summary>
        /// Copies the same nine fields the reading constructor fills and leaves the codes, the
        /// device and the nested documents as they were; a null doc throws NullReferenceException.
        /// </summary>
        public void CopiarDesde(BioDocumento doc)
        {
            NumeroDocumento = doc.NumeroDocumento;
            this.TipoDocumento = doc.TipoDocumento;
            PaisDocumento = doc.PaisDocumento;
            Apellidos = doc.Apellidos;
            Nombres = doc.Nombres;
            Nacionalidad = doc.Nacionalidad;
            FechaExpiracion = doc.FechaExpiracion;
            FechaNacimiento = doc.FechaNacimiento;
            Sexo = doc.Sexo;
        }
        #endregion

        #region SIMv3
        /// <summary>
        /// Documento sacado del MRZ
        /// </summary>
        private BioDocumento m_DocMrzARH;
        /// <summary>
        /// Nothing in this class sets the two nested documents, so they stay null until a caller
        /// assigns them, and CopiarDesde does not carry them over.
        /// </summary>
        public BioDocumento DocMrzARH
        {
            get { return m_DocMrzARH; }
            set { m_DocMrzARH = value; }
        }
        /// <summary>
        /// Documento sacado del RFID
        /// </summary>
        private BioDocumento m_DocRfidARH;
        public BioDocumento DocRfidARH
        {
            get { return m_DocRfidARH; }
            set { m_DocRfidARH = value; }
        }

        private string m_Apellidos;
        public string Apellidos
        {
            get { return m_Apellidos; }
            set { m_Apellidos = value; }
        }

        private string m_Nombres;
        public string Nombres
        {
            get { return m_Nombres; }
            set { m_Nombres = value; }
        }

        private string m_Nacionalidad;
        public string Nacionalidad
        {
            get { return m_Nacionalidad; }
            set { m_Nacionalidad = value; }
        }

        /// <summary>
        /// Subtracts the birth ticks from now and reads the year of the resulting date, which
        /// counts from year 1. A gap of 33 years and 10 months lands in year 34, so subtracting 1
        /// returns 33. A birth date later than now makes AddTicks throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        public int Edad
        {
            get
            {
                DateTime ahora = DateTime.Now;
                ahora = ahora.AddTicks(-FechaNacimiento.Ticks);
                return ahora.Year - 1;
            }
        }
        private DateTime m_FechaNacimiento;
        public DateTime FechaNacimiento
        {
            get { return m_FechaNacimiento; }
            set { m_FechaNacimiento = value; }
        }

        private string m_Sexo;
        public string Sexo
        {
            get { return m_Sexo; }
            set { m_Sexo = value; }
        }

        private string m_Dispositivo;
        public string Dispositivo
        {
            get { return m_Dispositivo; }
            set { m_Dispositivo = value; }
        }

        #endregion

        /// <summary>
        /// Metodo de Ayuda para poder convertir a Fecha.
        /// </summary>
        public DateTime FechaYYMMDD(string yymmdd)
        {
            try
            {
                // ToFourDigitYear uses the current culture's calendar window, so the century
                // chosen for a two-digit year depends on the machine's culture settings.
                int sYear = System.Globalization.CultureInfo.CurrentCulture.Calendar.ToFourDigitYear(Convert.ToInt32(yymmdd.Substring(0, 2)));
                // Characters 2-3 are the month and 4-5 the day, so "251231" gives month 12 and day
                // 31 in the windowed year; an impossible month or day makes the DateTime
                // constructor throw.
                return new DateTime(sYear, Convert.ToInt32(yymmdd.Substring(2, 2)), Convert.ToInt32(yymmdd.Substring(4, 2)));
            }
            catch
            {
                // Every failure, including null, input shorter than six characters or non-digits,
                // is rethrown as one Exception that quotes the raw input.
                throw new Exception("Fecha: valor o formato aammdd incorrecto. " + yymmdd); 
            }
        }
    }
}
