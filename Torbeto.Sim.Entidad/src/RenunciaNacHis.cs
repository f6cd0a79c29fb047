/*
 * Extends PersonaHis with an IdPersona string and seven fields whose names contain Renuncia, all
 * as pass-through properties on a serializable type. The two dates are nullable, so an unset
 * RenunciaFecha or RenunciaFechaInscripcion reads as null rather than DateTime.MinValue.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    /// <summary>
    /// [Serializable] is not inherited, so it is declared again here; runtime serialization of this
    /// object also requires PersonaHis to be serializable.
    /// </summary>
    [Serializable]
    public class RenunciaNacHis : PersonaHis
    {
        #region Atributos
        /// <summary>
        /// A string here, while Familiar in the same namespace types its IdPersona as Guid?, so
        /// values move between the two only through conversion.
        /// </summary>
        private string m_IdPersona;
        private string m_NroExpeRenuncia;
        private string m_RenunciaRegisTes;
        private DateTime? m_RenunciaFecha;
        private string m_RenunciaLugar;
        private string m_RenunciaNacAdopta;
        private DateTime? m_RenunciaFechaInscripcion;
        private string m_RenunciaNotas;
        #endregion Atributos

        #region Constructores
        public RenunciaNacHis()
        {
        }
        #endregion Constructores

        #region Propiedades
        public string IdPersona
        {
            get { return m_IdPersona; }
            set { m_IdPersona = value; }
        }

        public string NroExpeRenuncia
        {
            get { return m_NroExpeRenuncia; }
            set { m_NroExpeRenuncia = value; }
        }

        public string RenunciaRegisTes
        {
            get { return m_RenunciaRegisTes; }
            set { m_RenunciaRegisTes = value; }
        }

        public DateTime? RenunciaFecha
        {
            get { return m_RenunciaFecha; }
            set { m_RenunciaFecha = value; }
        }

        public string RenunciaLugar
        {
            get { return m_RenunciaLugar; }
            set { m_RenunciaLugar = value; }
        }

        public string RenunciaNacAdopta
        {
            get { return m_RenunciaNacAdopta; }
            set { m_RenunciaNacAdopta = value; }
        }

        public DateTime? RenunciaFechaInscripcion
        {
            get { return m_RenunciaFechaInscripcion; }
            set { m_RenunciaFechaInscripcion = value; }
        }

        public string RenunciaNotas
        {
            get { return m_RenunciaNotas; }
            set { m_RenunciaNotas = value; }
        }
        #endregion Propiedades
    }
}
