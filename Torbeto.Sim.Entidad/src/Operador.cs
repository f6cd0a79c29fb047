using System;
using System.Collections.Generic;

namespace Torbeto.Sim.Entidad
{
    /// <summary>
    /// Operator with type, active flag, permissions and groups.
    /// </summary>
    [Serializable()]
    public class Operador
    {
        private int m_idOperador;
        /// <summary>
        /// A char defaults to '\0' until set, which differs from any letter code.
        /// </summary>
        private char m_tipo;
        private bool m_activo;

        /// <summary>
        /// Neither list is initialized, so Permisos and Grupos return null until assigned; check
        /// before iterating.
        /// </summary>
        private List<OperadorProcedimiento> m_permisos;        

        private List<GrupoOperador> m_grupos;

        /// <summary>
        /// Propiedad usada por la entidad  que representa a IDOperador.
        /// </summary>
        public int IdOperador
        {
            get { return m_idOperador; }
            set { m_idOperador = value; }
        }

        /// <summary>
        /// Propiedad usada por la entidad  que representa a Tipo.
        /// </summary>
        public char Tipo
        {
            get { return m_tipo; }
            set { m_tipo = value; }
        }

        /// <summary>
        /// Propiedad usada por la entidad  que representa a Activo.
        /// </summary>
        public bool Activo
        {
            get { return m_activo; }
            set { m_activo = value; }
        }

        /// <summary>
        /// Propiedad usada por la entidad  que representa a Permisos.
        /// </summary>
        public List<OperadorProcedimiento> Permisos
        {
            get { return m_permisos; }
            set { m_permisos = value; }
        }

        /// <summary>
        /// Propiedad usada por la entidad  que representa a Grupos.
        /// </summary>
        public List<GrupoOperador> Grupos
        {
            get { return m_grupos; }
            set { m_grupos = value; }
        }

        /// <summary>
        /// Constructor de la entidad Operador
        /// </summary>
        public Operador() { }       
    }
}
