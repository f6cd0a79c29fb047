using System;

namespace Torbeto.Sim.Entidad
{

    /// <summary>
    /// The base class Archivo must also stay serializable for instances of this class to serialize.
    /// </summary>
    [Serializable()]
    public class ArchivoRree : Archivo
    {
        private string m_NomArcRree;
        private int m_IdImportacion;
        private bool m_Culminado;
        /// <summary>
        /// Both flags default to false, so a new instance reads as neither finished nor active
        /// until it is set.
        /// </summary>
        private bool m_Activo;

        public ArchivoRree()
        {
        }

        /// <summary>Obtiene o establece el campo NomArcRree de la Clase ArchivoRree.</summary>
        public string NomArcRree
        {
            get
            {
                return this.m_NomArcRree;
            }
            set
            {
                this.m_NomArcRree = value;
            }
        }

        /// <summary>Obtiene o establece el campo IdImportacion de la Clase ArchivoRree.</summary>
        public int IdImportacion
        {
            get
            {
                return this.m_IdImportacion;
            }
            set
            {
                this.m_IdImportacion = value;
            }
        }

        /// <summary>Obtiene o establece el campo Culminado de la Clase ArchivoRree.</summary>
        public bool Culminado
        {
            get
            {
                return this.m_Culminado;
            }
            set
            {
                this.m_Culminado = value;
            }
        }

        /// <summary>Obtiene o establece el campo Activo de la Clase ArchivoRree.</summary>
        public bool Activo
        {
            get
            {
                return this.m_Activo;
            }
            set
            {
                this.m_Activo = value;
            }
        }
    }
}
