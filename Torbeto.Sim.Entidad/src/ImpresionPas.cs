/*
 * Holds the data of one print attempt as a mutable, serializable set of properties with no logic
 * of its own. Ids and strings are stored as given, and two nested objects are created up front.
 * Every setter accepts any value, including null, without checks.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    /// <summary>
    /// [Serializable] lets runtime serialization copy the private fields, so the nested Tramite and
    /// MotivoImpresion objects travel with this object, and their types must be serializable as
    /// well.
    /// </summary>
    [Serializable]
    public class ImpresionPas
    {
        private string m_NumeroTramite;
        public string NumeroTramite
        {
            get { return m_NumeroTramite; }
            set { m_NumeroTramite = value; }
        }

        private string m_PasNumero;
        public string PasNumero
        {
            get { return m_PasNumero; }
            set { m_PasNumero = value; }
        }

        /// <summary>
        /// Plain int with no range check; it reads 0 until set.
        /// </summary>
        private int m_NroIntentoImp;
        public int NroIntentoImp
        {
            get { return m_NroIntentoImp; }
            set { m_NroIntentoImp = value; }
        }

        private int m_IdMotivoImpresion;
        public int IdMotivoImpresion
        {
            get { return m_IdMotivoImpresion; }
            set { m_IdMotivoImpresion = value; }
        }

        private bool m_FallaIntento;
        public bool FallaIntento
        {
            get { return m_FallaIntento; }
            set { m_FallaIntento = value; }
        }

        private DateTime m_FechaHora;
        public DateTime FechaHora
        {
            get { return m_FechaHora; }
            set { m_FechaHora = value; }
        }

        private string m_Observaciones;
        public string Observaciones
        {
            get { return m_Observaciones; }
            set { m_Observaciones = value; }
        }

        private int m_IdOperador;
        public int IdOperador
        {
            get { return m_IdOperador; }
            set { m_IdOperador = value; }
        }


        /// <summary>
        /// Created together with the object, so the getter returns an instance rather than null
        /// until a caller assigns null.
        /// </summary>
        Tramite m_Tramite = new Tramite();
        public Tramite Tramite
        {
            get { return m_Tramite; }
            set { m_Tramite = value; }
        }

        MotivoImpresion m_MotivoImpresion = new MotivoImpresion();
        public MotivoImpresion MotivoImpresion
        {
            get { return m_MotivoImpresion; }
            set { m_MotivoImpresion = value; }
        }

        private string m_NombreImpresora;
        public string NombreImpresora
        {
            get { return m_NombreImpresora; }
            set { m_NombreImpresora = value; }
        }

        private int m_IdEstacion;
        public int IdEstacion
        {
            get { return m_IdEstacion; }
            set { m_IdEstacion = value; }
        }
	
    }
}
