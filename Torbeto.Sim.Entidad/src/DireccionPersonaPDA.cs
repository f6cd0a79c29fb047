/*
 * Holds one address record keyed by nIdCitaVerifica. It covers the beneficiary's ubigeo and
 * address, a separate domicile, an optional legal representative's ubigeo and address, and the
 * country of residence. It also has street details: zone and street-type ids with their text,
 * number, interior, floor, Mz, Lote, km and a reference. An attached file is kept as bytes. Each
 * property just stores or returns its field. The number, floor and km parts are plain ints, so an
 * unset value reads as 0 and looks the same as an explicit 0.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    /// <summary>
    /// Entidad para Direccion PDA
    /// </summary>
    [Serializable()]
    public class DireccionPersonaPDA
    {
        /// <summary>
        /// nIdCitaVerifica has the same name and type as the field in CitaVisaHumanitaria and
        /// FisionomiaPersonaPDA. Nothing here checks that it matches an existing record.
        /// </summary>
        private int m_nIdCitaVerifica;
        private string m_sIdUbigeoBeneficiario;
        private string m_sDireccionBeneficiario;
        /// <summary>
        /// The domicile ubigeo and text are kept apart from the beneficiary's address, and neither
        /// is copied from the other.
        /// </summary>
        private string m_sIdUbigeoDomicilio;
        private string m_sDomicilio;
        /// <summary>
        /// bUbigeoRepLegal is only a flag. It does not clear or require sIdUbigeoRepLegal and
        /// sDireccionRepLegal, so readers should check it before using those values.
        /// </summary>
        private bool m_bUbigeoRepLegal;
        private string m_sIdUbigeoRepLegal;
        private string m_sDireccionRepLegal;
        private string m_sIdPaisResidencia;
        /// <summary>
        /// Zone and street type are each stored twice, as an int id and as text. The class does not
        /// keep each pair in sync, so setting one leaves the other unchanged.
        /// </summary>
        private int m_nIdTipoZona;
        /// <summary>
        /// Tipo Zona
        /// </summary>
        private string m_sTipoZona;
        private int m_nIdTipoVia;
        /// <summary>
        /// Tipo Via
        /// </summary>
        private string m_sTipoVia;
        /// <summary>
        /// Número
        /// </summary>
        private int m_nNumeroDireccion;
        /// <summary>
        /// Interior
        /// </summary>
        private string m_sInteriorDireccion;
        /// <summary>
        /// Piso
        /// </summary>
        private int m_nPisoDireccion;
        /// <summary>
        /// Mz
        /// </summary>
        private string m_sMzDireccion;
        /// <summary>
        /// Lote
        /// </summary>
        private string m_sLoteDireccion;
        /// <summary>
        /// Km
        /// </summary>
        private int m_nKmDireccion;

        /// <summary>
        /// Archivo
        /// </summary>
        private Byte[] m_txtArchivoRecLuzPdf;

        /// <summary>
        /// The reference is free text with no length or format rule applied here.
        /// </summary>
        private string m_sReferenciaDireccion;

        public int nIdCitaVerifica
        {
            get { return this.m_nIdCitaVerifica; }
            set { this.m_nIdCitaVerifica = value; }
        }

        public string sIdUbigeoBeneficiario
        {
            get { return this.m_sIdUbigeoBeneficiario; }
            set { this.m_sIdUbigeoBeneficiario = value; }
        }

        public string sDireccionBeneficiario
        {
            get { return this.m_sDireccionBeneficiario; }
            set { this.m_sDireccionBeneficiario = value; }
        }

        public string sIdUbigeoDomicilio
        {
            get { return this.m_sIdUbigeoDomicilio; }
            set { this.m_sIdUbigeoDomicilio = value; }
        }

        public string sDomicilio
        {
            get { return this.m_sDomicilio; }
            set { this.m_sDomicilio = value; }
        }

        public bool bUbigeoRepLegal
        {
            get { return this.m_bUbigeoRepLegal; }
            set { this.m_bUbigeoRepLegal = value; }
        }

        public string sIdUbigeoRepLegal
        {
            get { return this.m_sIdUbigeoRepLegal; }
            set { this.m_sIdUbigeoRepLegal = value; }
        }

        public string sDireccionRepLegal
        {
            get { return this.m_sDireccionRepLegal; }
            set { this.m_sDireccionRepLegal = value; }
        }

        public string sIdPaisResidencia
        {
            get { return this.m_sIdPaisResidencia; }
            set { this.m_sIdPaisResidencia = value; }
        }

        public int nIdTipoZona
        {
            get { return this.m_nIdTipoZona; }
            set { this.m_nIdTipoZona = value; }
        }

        public string sTipoZona
        {
            get { return this.m_sTipoZona; }
            set { this.m_sTipoZona = value; }
        }

        public int nIdTipoVia
        {
            get { return this.m_nIdTipoVia; }
            set { this.m_nIdTipoVia = value; }
        }

        public string sTipoVia
        {
            get { return this.m_sTipoVia; }
            set { this.m_sTipoVia = value; }
        }

        /// <summary>
        /// nNumeroDireccion, nPisoDireccion and nKmDireccion are ints, while the interior, Mz and
        /// Lote parts are strings. Only the string parts can hold letters or be null.
        /// </summary>
        public int nNumeroDireccion
        {
            get { return this.m_nNumeroDireccion; }
            set { this.m_nNumeroDireccion = value; }
        }

        public string sInteriorDireccion
        {
            get { return this.m_sInteriorDireccion; }
            set { this.m_sInteriorDireccion = value; }
        }

        public int nPisoDireccion
        {
            get { return this.m_nPisoDireccion; }
            set { this.m_nPisoDireccion = value; }
        }

        public string sMzDireccion
        {
            get { return this.m_sMzDireccion; }
            set { this.m_sMzDireccion = value; }
        }

        public string sLoteDireccion
        {
            get { return this.m_sLoteDireccion; }
            set { this.m_sLoteDireccion = value; }
        }

        public int nKmDireccion
        {
            get { return this.m_nKmDireccion; }
            set { this.m_nKmDireccion = value; }
        }

        /// <summary>
        /// The getter and setter pass the array reference itself. Any change to its bytes made
        /// through the caller's reference is seen by this object too. The value may be null.
        /// </summary>
        public byte[] txtArchivoRecLuzPdf
        {
            get { return this.m_txtArchivoRecLuzPdf; }
            set { this.m_txtArchivoRecLuzPdf = value; }
        }

        public string sReferenciaDireccion
        {
            get { return this.m_sReferenciaDireccion; }
            set { this.m_sReferenciaDireccion = value; }
        }
    }
}
