/*
 * Carries one record of ten values between layers with no behaviour of its own. Every property
 * reads and writes its backing field directly, with no checks, so any value is accepted and
 * returned unchanged, including null strings.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    /// <summary>
    /// Binary serialization with this attribute stores the private fields by name, so renaming a
    /// field breaks reading data written before the rename.
    /// </summary>
    [Serializable()]
    public class AuditoriaIdentidadInspector
    {
        #region Atributos
        /// <summary>
        /// The explicit zeros match the int default. The strings start null, the bool false and the
        /// date DateTime.MinValue until a caller sets them.
        /// </summary>
        int nIdAuditoriaIdentidadInspector = 0;
        int nIdSesion = 0;
        int nIdOperador = 0;
        string sIdDocIdentidad;
        string sNumDocIdentidad;
        string sNombrePuestoControl;
        bool bActivo;
        string sCodRpta;
        string sMensaje;
        DateTime dFechaHoraAud;
        #endregion

        #region Propiedades
        public int NIdAuditoriaIdentidadInspector
        {
            get { return nIdAuditoriaIdentidadInspector; }
            set { nIdAuditoriaIdentidadInspector = value; }
        }
        public int NIdSesion
        {
            get { return nIdSesion; }
            set { nIdSesion = value; }
        }
        public int NIdOperador
        {
            get { return nIdOperador; }
            set { nIdOperador = value; }
        }
        public string SIdDocIdentidad
        {
            get { return sIdDocIdentidad; }
            set { sIdDocIdentidad = value; }
        }
        public string SNumDocIdentidad
        {
            get { return sNumDocIdentidad; }
            set { sNumDocIdentidad = value; }
        }
        public string SNombrePuestoControl
        {
            get { return sNombrePuestoControl; }
            set { sNombrePuestoControl = value; }
        }
        public bool BActivo
        {
            get { return bActivo; }
            set { bActivo = value; }
        }
        public string SCodRpta
        {
            get { return sCodRpta; }
            set { sCodRpta = value; }
        }
        public string SMensaje
        {
            get { return sMensaje; }
            set { sMensaje = value; }
        }
        public DateTime DFechaHoraAud
        {
            get { return dFechaHoraAud; }
            set { dFechaHoraAud = value; }
        }
        #endregion
    }
}
