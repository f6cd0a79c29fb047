/*
 * Holds the data for one procedure record: an ID, a type and a number, a person's document and
 * name fields, a Correo, two related person Guids, and three Interpol-office fields. It also
 * carries the operator and session ids and three more integer ids: IdHab_Recon_CCMCE,
 * IdCalAnterior and IdCalSolicitada. Each property maps to one private field and stores the value
 * as given, with no parsing or validation.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class TramiteCCMCE
    {
        #region campos
        /// <summary>
        /// ID, UidGarante and UidRepresentante are non-nullable Guids that default to Guid.Empty,
        /// so an unset reference cannot be told apart from one explicitly set to Guid.Empty.
        /// </summary>
        Guid m_ID;
        int m_nIdTipoTramite;
        String m_sNumeroTramite;
        String m_sTipoDocumento;
        String m_sNumeroDocumento;
        String m_sNacionalidad;
        String m_sPrimerApellido;
        String m_sSegundoApellido;
        String m_sNombres;
        /// <summary>
        /// Despite the d prefix, this field and m_dfechaOficioInterpol hold dates as String.
        /// Nothing here parses them, so the format and culture depend entirely on the code that
        /// writes and reads them.
        /// </summary>
        String m_dFechaNacimiento;
        String m_sCorreo;
        Guid m_uidGarante;
        Guid m_uidRepresentante;
        String m_idOficioInterpol;
        String m_nroOficioInterpol;
        String m_dfechaOficioInterpol;
        /// <summary>
        /// The five integer ids default to 0 when unset; the class makes no distinction between 0
        /// and a missing value.
        /// </summary>
        int m_nIdOperador;
        int m_nIdSesion;
        int m_nIdHab_Recon_CCMCE;
        int m_nIdCalAnterior;
        int m_nIdCalSolicitada;
        #endregion

        #region constructor
        public TramiteCCMCE()
        {
        }
        #endregion

        #region propiedades
        public Guid ID
        {
            get { return this.m_ID; }
            set { this.m_ID = value; }
        }

        /// <summary>
        /// Properties drop the field prefixes: IdTipoTramite reads m_nIdTipoTramite and
        /// NumeroTramite reads m_sNumeroTramite.
        /// </summary>
        public int IdTipoTramite
        {
            get { return this.m_nIdTipoTramite; }
            set { this.m_nIdTipoTramite = value; }
        }

        public String NumeroTramite
        {
            get { return this.m_sNumeroTramite; }
            set { this.m_sNumeroTramite = value; }
        }

        public String TipoDocumento
        {
            get { return this.m_sTipoDocumento; }
            set { this.m_sTipoDocumento = value; }
        }

        public String NumeroDocumento
        {
            get { return this.m_sNumeroDocumento; }
            set { this.m_sNumeroDocumento = value; }
        }

        public String Nacionalidad
        {
            get { return this.m_sNacionalidad; }
            set { this.m_sNacionalidad = value; }
        }

        public String PrimerApellido
        {
            get { return this.m_sPrimerApellido; }
            set { this.m_sPrimerApellido = value; }
        }

        public String SegundoApellido
        {
            get { return this.m_sSegundoApellido; }
            set { this.m_sSegundoApellido = value; }
        }

        /// <summary>
        /// The singular property Nombre reads and writes the plural field m_sNombres.
        /// </summary>
        public String Nombre
        {
            get { return this.m_sNombres; }
            set { this.m_sNombres = value; }
        }

        public String FechaNacimiento
        {
            get { return this.m_dFechaNacimiento; }
            set { this.m_dFechaNacimiento = value; }
        }

        public String Correo
        {
            get { return this.m_sCorreo; }
            set { this.m_sCorreo = value; }
        }

        public Guid UidGarante
        {
            get { return this.m_uidGarante; }
            set { this.m_uidGarante = value; }
        }

        public Guid UidRepresentante
        {
            get { return this.m_uidRepresentante; }
            set { this.m_uidRepresentante = value; }
        }

        public String IdOficioInterpol
        {
            get { return this.m_idOficioInterpol; }
            set { this.m_idOficioInterpol = value; }
        }

        public String NroOficioInterpol
        {
            get { return this.m_nroOficioInterpol; }
            set { this.m_nroOficioInterpol = value; }
        }

        /// <summary>
        /// A String like FechaNacimiento, so sorting or comparing on it orders text character by
        /// character, not chronologically.
        /// </summary>
        public String FechaOficioInterpol
        {
            get { return this.m_dfechaOficioInterpol; }
            set { this.m_dfechaOficioInterpol = value; }
        }

        public int IdOperador
        {
            get { return this.m_nIdOperador; }
            set { this.m_nIdOperador = value; }
        }

        public int IdSesion
        {
            get { return this.m_nIdSesion; }
            set { this.m_nIdSesion = value; }
        }

        public int IdHab_Recon_CCMCE
        {
            get { return this.m_nIdHab_Recon_CCMCE; }
            set { this.m_nIdHab_Recon_CCMCE = value; }
        }

        public int IdCalAnterior
        {
            get { return this.m_nIdCalAnterior; }
            set { this.m_nIdCalAnterior = value; }
        }

        public int IdCalSolicitada
        {
            get { return this.m_nIdCalSolicitada; }
            set { this.m_nIdCalSolicitada = value; }
        }
        #endregion
    }
}
