/*
 * Holds one record of text, date and flag values tied to a pair of int ids, as a plain
 * serializable carrier with no behaviour of its own. Each private field is exposed through a
 * get/set property that reads or writes it directly, with no validation, trimming or conversion,
 * so whatever a caller stores is exactly what is returned and what gets serialized. The
 * constructor sets nothing, so a new instance holds the runtime defaults until callers fill it
 * property by property, in any order.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    /// <summary>
    /// The Serializable attribute lets runtime serializers that honour it write out every instance
    /// field, private ones included, so renaming or retyping a field here changes the serialized
    /// shape and can stop previously written data from reading back.
    /// </summary>
    [Serializable]
    public class CitasDocumentadosInm
    {
        /// <summary>
        /// Both ids are plain int with no initializer, so an unset id reads as 0; m_sIdCitasInmig
        /// is an int despite its prefix, and its property uses the same type.
        /// </summary>
        private int m_nIdCitasDatosDocument;
        private int m_sIdCitasInmig;

		/// <summary>
		/// All string fields start as null rather than empty, so code reading any of them must
		/// handle null until a value has been assigned.
		/// </summary>
		private string m_sCargoBeneficiario;
		private string m_sNumColegiatura;
		private string m_sPaisProvRenta;
		private string m_sVinculoGarante;
		private string m_sTiempoPerman;
		private string m_sNombreEmpresa;
		private string m_sDireccionEmpresa;

        private string m_sNombCongAsocExt;
		private string m_sNombCongAsocNac;
		private string m_sNombApellReprLegal;
		private string m_sDocReprLegal;
		private string m_sPlazoContrato;
		private string m_sCantAccionesEmp;
		private string m_sTipActivLugServ;

        /// <summary>
        /// Kept as text, unlike the nullable DateTime fields below, so no parsing or format check
        /// is applied and any string is stored exactly as given, even one that is not a date.
        /// </summary>
        private string m_sFechaVigenContrato;
		private string m_sNombApeApodLegal;
		private string m_sEmailApoderadoL;
		private string m_sDocIdentidadApodL;
		private string m_sLugPresentArt;
		/// <summary>
		/// Nullable so that a missing value stays null; reading .Value while it is unset throws
		/// InvalidOperationException, so check HasValue first.
		/// </summary>
		private DateTime? m_dFechPresentArt;
		private string m_sNombSindicato;

		private string m_sNombApellGarante;
		private DateTime? m_dFechNacGarante;
		private string m_sNacionGarante;
		private string m_sDocIdentGarante;
		private string m_sDomicilioGarante;
		private string m_sEmailGarante;
		private string m_sCentroTrabajoPeru;

		private string m_sCentroEstudios;
		private string m_sRucEmpresa;
		private string m_sDirecCentrTrabajo;
		private string m_sProfesion;
		private string m_sNombGrupoArtista;
		private string m_sNombEmpresa10UIT;

        /// <summary>
        /// Not nullable, so an instance that was never given this value reports DateTime.MinValue
        /// rather than null, and code that must tell unset apart has to compare against that
        /// default.
        /// </summary>
        private DateTime m_dFechaHoraAud;
        /// <summary>
        /// Defaults to false, so a new instance counts as inactive until bActivo is set to true.
        /// </summary>
        private bool m_bActivo;

        /// <summary>
        /// Leaves every field at its runtime default: null strings and nullable dates, 0 for both
        /// ids, DateTime.MinValue for m_dFechaHoraAud and false for m_bActivo.
        /// </summary>
        public CitasDocumentadosInm()
        {

        }

        public int nIdCitasDatosDocument
        {
            get { return m_nIdCitasDatosDocument; }
            set { m_nIdCitasDatosDocument = value; }
        }

        /// <summary>
        /// Passes the int field of the same stem through unchanged; an unset value reads as 0.
        /// </summary>
        public int sIdCitasInmig
        {
            get { return m_sIdCitasInmig; }
            set { m_sIdCitasInmig = value; }
        }


        public string sCargoBeneficiario
        {
            get { return m_sCargoBeneficiario; }
            set { m_sCargoBeneficiario = value; }
        }
        public string sNumColegiatura
        {
            get { return m_sNumColegiatura; }
            set { m_sNumColegiatura = value; }
        }
        public string sPaisProvRenta
        {
            get { return m_sPaisProvRenta; }
            set { m_sPaisProvRenta = value; }
        }
        public string sVinculoGarante
        {
            get { return m_sVinculoGarante; }
            set { m_sVinculoGarante = value; }
        }
        public string sTiempoPerman
        {
            get { return m_sTiempoPerman; }
            set { m_sTiempoPerman = value; }
        }
        public string sNombreEmpresa
        {
            get { return m_sNombreEmpresa; }
            set { m_sNombreEmpresa = value; }
        }
        public string sDireccionEmpresa
        {
            get { return m_sDireccionEmpresa; }
            set { m_sDireccionEmpresa = value; }
        }



        public string sNombCongAsocExt
        {
            get { return m_sNombCongAsocExt; }
            set { m_sNombCongAsocExt = value; }
        }
        public string sNombCongAsocNac
        {
            get { return m_sNombCongAsocNac; }
            set { m_sNombCongAsocNac = value; }
        }
        public string sNombApellReprLegal
        {
            get { return m_sNombApellReprLegal; }
            set { m_sNombApellReprLegal = value; }
        }
        public string sDocReprLegal
        {
            get { return m_sDocReprLegal; }
            set { m_sDocReprLegal = value; }
        }
        public string sPlazoContrato
        {
            get { return m_sPlazoContrato; }
            set { m_sPlazoContrato = value; }
        }
        public string sCantAccionesEmp
        {
            get { return m_sCantAccionesEmp; }
            set { m_sCantAccionesEmp = value; }
        }
        public string sTipActivLugServ
        {
            get { return m_sTipActivLugServ; }
            set { m_sTipActivLugServ = value; }
        }


        public string sFechaVigenContrato
        {
            get { return m_sFechaVigenContrato; }
            set { m_sFechaVigenContrato = value; }
        }
        public string sNombApeApodLegal
        {
            get { return m_sNombApeApodLegal; }
            set { m_sNombApeApodLegal = value; }
        }
        public string sEmailApoderadoL
        {
            get { return m_sEmailApoderadoL; }
            set { m_sEmailApoderadoL = value; }
        }
        public string sDocIdentidadApodL
        {
            get { return m_sDocIdentidadApodL; }
            set { m_sDocIdentidadApodL = value; }
        }
        public string sLugPresentArt
        {
            get { return m_sLugPresentArt; }
            set { m_sLugPresentArt = value; }
        }
        public DateTime? dFechPresentArt
        {
            get { return m_dFechPresentArt; }
            set { m_dFechPresentArt = value; }
        }
        public string sNombSindicato
        {
            get { return m_sNombSindicato; }
            set { m_sNombSindicato = value; }
        }



        public string sNombApellGarante
        {
            get { return m_sNombApellGarante; }
            set { m_sNombApellGarante = value; }
        }
        /// <summary>
        /// Assigning null clears the value; the nullable is passed through without any change.
        /// </summary>
        public DateTime? dFechNacGarante
        {
            get { return m_dFechNacGarante; }
            set { m_dFechNacGarante = value; }
        }
        public string sNacionGarante
        {
            get { return m_sNacionGarante; }
            set { m_sNacionGarante = value; }
        }
        public string sDocIdentGarante
        {
            get { return m_sDocIdentGarante; }
            set { m_sDocIdentGarante = value; }
        }
        public string sDomicilioGarante
        {
            get { return m_sDomicilioGarante; }
            set { m_sDomicilioGarante = value; }
        }
        public string sEmailGarante
        {
            get { return m_sEmailGarante; }
            set { m_sEmailGarante = value; }
        }
        public string sCentroTrabajoPeru
        {
            get { return m_sCentroTrabajoPeru; }
            set { m_sCentroTrabajoPeru = value; }
        }



        public string sCentroEstudios
        {
            get { return m_sCentroEstudios; }
            set { m_sCentroEstudios = value; }
        }
        public string sRucEmpresa
        {
            get { return m_sRucEmpresa; }
            set { m_sRucEmpresa = value; }
        }
        public string sDirecCentrTrabajo
        {
            get { return m_sDirecCentrTrabajo; }
            set { m_sDirecCentrTrabajo = value; }
        }
        public string sProfesion
        {
            get { return m_sProfesion; }
            set { m_sProfesion = value; }
        }
        public string sNombGrupoArtista
        {
            get { return m_sNombGrupoArtista; }
            set { m_sNombGrupoArtista = value; }
        }
        public string sNombEmpresa10UIT
        {
            get { return m_sNombEmpresa10UIT; }
            set { m_sNombEmpresa10UIT = value; }
        }

        /// <summary>
        /// A plain pass-through, so assigning default(DateTime) cannot be told apart from never
        /// assigning it.
        /// </summary>
        public DateTime dFechaHoraAud
        {
            get { return m_dFechaHoraAud; }
            set { m_dFechaHoraAud = value; }
        }

        public bool bActivo
        {
            get { return m_bActivo; }
            set { m_bActivo = value; }
        }
    }
}
