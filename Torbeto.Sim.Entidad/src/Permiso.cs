/*
 * Extends TramiteInm with the data of one permit: a type code, a start and end date, a reference
 * document, an active flag, and a larger set of trip-permit and migratory-movement values. All
 * stored values pass through plain get/set properties. The only computed member is
 * DescripcionTipo, which maps the type code to a display text on each read. The extra fields form
 * two parallel groups: one for the trip-permit procedure, and one with the _MM_Ult suffix that
 * holds the same kinds of values. Nothing in the class copies or reconciles one group into the
 * other.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class Permiso : TramiteInm
    {
        private string m_Tipo;
        /// <summary>
        /// The permit start and end dates are non-nullable, so an unset date reads
        /// DateTime.MinValue rather than null, unlike the nullable dates declared below.
        /// </summary>
        private DateTime m_FechaInicioPermiso;
        private DateTime m_FechaFinPermiso;
        private string m_IdDocRef;
        private string m_NroDocRef;
        private bool m_Activo;

        /// <summary>
        /// sExiste_SI_NO and sMensaje_PV_SI_NO are strings, not bools, so any text is accepted and
        /// callers must compare against the exact text they expect.
        /// </summary>
        private string m_sExiste_SI_NO;
        private string m_sNumTramitePermisoViaje;
        private DateTime? m_dFechaTramitePerViaje;
        private string m_sNumTramiteOrigenPrevio;
        /// <summary>
        /// uIdPersona is a Guid value type, so it can never be null and always holds some value,
        /// even before it is set.
        /// </summary>
        private Guid m_uIdPersona;
        private DateTime? m_dFechaInicioTramPerViaje;
        private DateTime? m_dFechaFinTramPerViaje;
        private string m_sNroDocSalidaTramPerViaje;
        private DateTime? m_dFechaDocSalidaTramPerViaje;
        /// <summary>
        /// bSalidaHabilitada and dFechaSalidaHabilitadaMovMig are separate fields, so the flag can
        /// be true while the date is null, or the other way round; nothing ties them together.
        /// </summary>
        private bool m_bSalidaHabilitada;
        private DateTime? m_dFechaSalidaHabilitadaMovMig;
        private string m_sIdModuloDigita;
        private string m_sCalidadMM_PERS;
        /// <summary>
        /// The _MM_Ult fields repeat the procedure numbers, the start and end dates, the exit
        /// document number and date, and the module id of the trip-permit fields above as an
        /// independent second set.
        /// </summary>
        private string m_sIdMovMigratorio_MM_Ult;
        private DateTime? m_dFechaControl_MM_Ult;
        private string m_sTramPerViaje_MM_Ult;
        private string m_sTramPrevio_MM_Ult;
        private DateTime? m_dFechaInicioTramPerViaje_MM_Ult;
        private DateTime? m_dFechaFinTramPerViaje_MM_Ult;
        private string m_sNroDocSalidaTramPerViaje_MM_Ult;
        private DateTime? m_dFechaDocSalidaTramPerViaje_MM_Ult;
        private string m_sIdModuloDigita_MM_Ult;
        private string m_sMensaje_PV_SI_NO;


        public Permiso() { }

        /// <summary>
        /// Tipo accepts any string, but only V, F and T get a real description from
        /// DescripcionTipo.
        /// </summary>
        public string Tipo
        {
            get { return m_Tipo; }
            set { m_Tipo = value; }
        }

        public DateTime FechaInicioPermiso
        {
            get { return m_FechaInicioPermiso; }
            set { m_FechaInicioPermiso = value; }
        }

        public DateTime FechaFinPermiso
        {
            get { return m_FechaFinPermiso; }
            set { m_FechaFinPermiso = value; }
        }

        public string IdDocRef
        {
            get { return m_IdDocRef; }
            set { m_IdDocRef = value; }
        }

        public string NroDocRef
        {
            get { return m_NroDocRef; }
            set { m_NroDocRef = value; }
        }

        public bool Activo
        {
            get { return m_Activo; }
            set { m_Activo = value; }
        }

        /// <summary>
        /// Recomputed from m_Tipo on every read and never stored, so a change to Tipo shows at
        /// once. The match is exact and case-sensitive: Tipo "F" gives "Permiso Para Firmar
        /// Contratos", while "f", null or any other code gives "&lt;No Definido&gt;".
        /// </summary>
        public string DescripcionTipo
        {
            get
            {
                // A new type code needs its own branch before the final placeholder; otherwise it
                // displays as <No Definido>.
                return (
                            m_Tipo == "V" ? "Permiso de Viaje" :
                            m_Tipo == "F" ? "Permiso Para Firmar Contratos" :
                            m_Tipo == "T" ? "Permiso para Trabajar" : "<No Definido>"
                        );
            }
        }

        public string sExiste_SI_NO
        {
            get { return m_sExiste_SI_NO; }
            set { m_sExiste_SI_NO = value; }
        }

        public string sNumTramitePermisoViaje
        {
            get { return m_sNumTramitePermisoViaje; }
            set { m_sNumTramitePermisoViaje = value; }
        }

        public DateTime? dFechaTramitePerViaje
        {
            get { return m_dFechaTramitePerViaje; }
            set { m_dFechaTramitePerViaje = value; }
        }

        public string sNumTramiteOrigenPrevio
        {
            get { return m_sNumTramiteOrigenPrevio; }
            set { m_sNumTramiteOrigenPrevio = value; }
        }

        public Guid uIdPersona
        {
            get { return m_uIdPersona; }
            set { m_uIdPersona = value; }
        }

        public DateTime? dFechaInicioTramPerViaje
        {
            get { return m_dFechaInicioTramPerViaje; }
            set { m_dFechaInicioTramPerViaje = value; }
        }

        public DateTime? dFechaFinTramPerViaje
        {
            get { return m_dFechaFinTramPerViaje; }
            set { m_dFechaFinTramPerViaje = value; }
        }

        public string sNroDocSalidaTramPerViaje
        {
            get { return m_sNroDocSalidaTramPerViaje; }
            set { m_sNroDocSalidaTramPerViaje = value; }
        }

        public DateTime? dFechaDocSalidaTramPerViaje
        {
            get { return m_dFechaDocSalidaTramPerViaje; }
            set { m_dFechaDocSalidaTramPerViaje = value; }
        }

        public bool bSalidaHabilitada
        {
            get { return m_bSalidaHabilitada; }
            set { m_bSalidaHabilitada = value; }
        }

        public DateTime? dFechaSalidaHabilitadaMovMig
        {
            get { return m_dFechaSalidaHabilitadaMovMig; }
            set { m_dFechaSalidaHabilitadaMovMig = value; }
        }

        public string sIdModuloDigita
        {
            get { return m_sIdModuloDigita; }
            set { m_sIdModuloDigita = value; }
        }

        public string sCalidadMM_PERS
        {
            get { return m_sCalidadMM_PERS; }
            set { m_sCalidadMM_PERS = value; }
        }

        public string sIdMovMigratorio_MM_Ult
        {
            get { return m_sIdMovMigratorio_MM_Ult; }
            set { m_sIdMovMigratorio_MM_Ult = value; }
        }

        public DateTime? dFechaControl_MM_Ult
        {
            get { return m_dFechaControl_MM_Ult; }
            set { m_dFechaControl_MM_Ult = value; }
        }

        public string sTramPerViaje_MM_Ult
        {
            get { return m_sTramPerViaje_MM_Ult; }
            set { m_sTramPerViaje_MM_Ult = value; }
        }

        public string sTramPrevio_MM_Ult
        {
            get { return m_sTramPrevio_MM_Ult; }
            set { m_sTramPrevio_MM_Ult = value; }
        }

        public DateTime? dFechaInicioTramPerViaje_MM_Ult
        {
            get { return m_dFechaInicioTramPerViaje_MM_Ult; }
            set { m_dFechaInicioTramPerViaje_MM_Ult = value; }
        }

        public DateTime? dFechaFinTramPerViaje_MM_Ult
        {
            get { return m_dFechaFinTramPerViaje_MM_Ult; }
            set { m_dFechaFinTramPerViaje_MM_Ult = value; }
        }

        public string sNroDocSalidaTramPerViaje_MM_Ult
        {
            get { return m_sNroDocSalidaTramPerViaje_MM_Ult; }
            set { m_sNroDocSalidaTramPerViaje_MM_Ult = value; }
        }

        public DateTime? dFechaDocSalidaTramPerViaje_MM_Ult
        {
            get { return m_dFechaDocSalidaTramPerViaje_MM_Ult; }
            set { m_dFechaDocSalidaTramPerViaje_MM_Ult = value; }
        }

        public string sIdModuloDigita_MM_Ult
        {
            get { return m_sIdModuloDigita_MM_Ult; }
            set { m_sIdModuloDigita_MM_Ult = value; }
        }

        public string sMensaje_PV_SI_NO
        {
            get { return m_sMensaje_PV_SI_NO; }
            set { m_sMensaje_PV_SI_NO = value; }
        }
    }
}
