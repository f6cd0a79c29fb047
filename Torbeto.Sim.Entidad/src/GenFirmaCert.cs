/*
 * Serializable data object that gathers the data behind one certificate: its number and
 * dependencia, the applicant's document and name, the beneficiary's document, nationality, names
 * and birth date, a PDF as raw bytes, a code, a registration date, a session id and an expediente
 * number. Each property only stores or returns its field; the setter is written before the getter,
 * which has no effect on behaviour. Nothing checks that the fields agree with each other or are
 * filled.
 */
using System;

namespace Torbeto.Sim.Entidad
{
 [Serializable]
public class GenFirmaCert
{
    public GenFirmaCert()
    {
    }



    #region Atributos
    private string m_nrocertificado;
    private string m_iddependencia;
    private string m_nrodocumento;
    /// <summary>
    /// These are the applicant fields; the beneficiary fields below are kept separate, so the two
    /// people can differ and are filled independently.
    /// </summary>
    private string m_solicitante_tipdoc;
    private string m_solicitante_nrodoc;
    private string m_solicitante_nombre;
    private string m_beneficiario_tipodoc;
    private string m_beneficiario_nacionalidad;
    private string m_beneficiario_nrodoc;
    private string m_beneficiario_ap;
    private string m_beneficiario_am;
    private string m_beneficiario_nombre;
    /// <summary>
    /// A non-nullable DateTime, so an unknown birth date cannot be stored as null and reads as
    /// DateTime.MinValue.
    /// </summary>
    private DateTime m_beneficiario_fecnac;
    /// <summary>
    /// Holds a reference to the caller's array, so bytes changed through that array after
    /// assignment also change the stored PDF; serializing the object writes out the whole array.
    /// </summary>
    private byte[] m_archivo_pdf;
    private string m_codval;
    private DateTime  m_fecharegistro;
    private int m_sesion;
    private string m_numeroexpediente;
    #endregion

    #region Propiedades

        public string Nrocertificado
        {
            set { m_nrocertificado = value; }
            get { return m_nrocertificado; }
        }
        public string Iddependencia
        {
            set { m_iddependencia = value; }
            get { return m_iddependencia; }
        }
        public string Nrodocumento
        {
            set { m_nrodocumento = value; }
            get { return m_nrodocumento; }
        }


        public string Solicitante_tipdoc
        {
            set { m_solicitante_tipdoc = value; }
            get { return m_solicitante_tipdoc; }
        }
        public string Solicitante_nrodoc
        {
            set { m_solicitante_nrodoc = value; }
            get { return m_solicitante_nrodoc; }
        }
        public string Solicitante_nombre
        {
            set { m_solicitante_nombre = value; }
            get { return m_solicitante_nombre; }
        }



        public string Beneficiario_tipodoc
        {
            set { m_beneficiario_tipodoc = value; }
            get { return m_beneficiario_tipodoc; }
        }
        public string Beneficiario_nacionalidad
        {
            set { m_beneficiario_nacionalidad = value; }
            get { return m_beneficiario_nacionalidad; }
        }
        public string Beneficiario_nrodoc
        {
            set { m_beneficiario_nrodoc = value; }
            get { return m_beneficiario_nrodoc; }
        }
        public string Beneficiario_ap
        {
            set { m_beneficiario_ap = value; }
            get { return m_beneficiario_ap; }
        }
        public string Beneficiario_am
        {
            set { m_beneficiario_am = value; }
            get { return m_beneficiario_am; }
        }
        public string Beneficiario_nombre
        {
            set { m_beneficiario_nombre = value; }
            get { return m_beneficiario_nombre; }
        }
        public DateTime Beneficiario_fecnac
        {
            set { m_beneficiario_fecnac = value; }
            get { return m_beneficiario_fecnac; }
        }
        /// <summary>
        /// Returns the stored array itself, not a copy, and returns null until set.
        /// </summary>
        public byte[] Archivo_pdf
        {
            set { m_archivo_pdf = value; }
            get { return m_archivo_pdf; }
        }
        public string Codval
        {
            set { m_codval = value; }
            get { return m_codval; }
        }
        /// <summary>
        /// Like Beneficiario_fecnac, this reads as DateTime.MinValue when unset.
        /// </summary>
        public DateTime  Fecharegistro
        {
            set { m_fecharegistro = value; }
            get { return m_fecharegistro; }
        }
        /// <summary>
        /// The session id is an int and is 0 until assigned.
        /// </summary>
        public int Sesion
        {
            set { m_sesion = value; }
            get { return m_sesion; }
        }
        public string Numeroexpediente
        {
            set { m_numeroexpediente = value; }
            get { return m_numeroexpediente; }
        }

    #endregion
    }
}
