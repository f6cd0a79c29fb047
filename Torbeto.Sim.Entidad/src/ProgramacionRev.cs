/*
 * Carries one programming record as plain serializable values: integer identifiers, a date, an
 * expedient count, an option number, a type string, a reviser count and an active flag. Each
 * property passes values straight to its private field without checks.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class ProgramacionRev
    {
        #region Miembros privados
        private int m_nIdProgram;
        /// <summary>
        /// A non-nullable DateTime, so an unassigned date reads as DateTime.MinValue.
        /// </summary>
        private DateTime m_dFecProgram;
        private int m_nIdSesion;
        private int m_nNumExped;
        private int m_nOpcion;
        private string m_sTipoProgramacion;
        private int m_nNumeroRevisores;
        private bool _Activo;
        #endregion

        #region Propiedades
        public int NIdProgram
        { 
            get{ return m_nIdProgram;}
            set{ m_nIdProgram = value;}
        }

        public DateTime DFecProgram
        { 
            get{ return m_dFecProgram;}
            set{ m_dFecProgram = value;}
        }

        public int NIdSesion
        { 
            get{ return m_nIdSesion;}
            set{ m_nIdSesion = value;}
        }

        public int NNumExped
        { 
            get{ return m_nNumExped;}
            set{ m_nNumExped = value;}
        }

        public int NOpcion
        { 
            get{ return m_nOpcion;}
            set{ m_nOpcion = value;}
        }

        public string STipoProgramacion
        {
            get { return m_sTipoProgramacion; }
            set { m_sTipoProgramacion = value; }
        }

        /// <summary>
        /// Unlike its neighbours, this property name starts lower-case. Anything binding by
        /// property name must use this exact spelling.
        /// </summary>
        public int nNumeroRevisores
        {
            get { return m_nNumeroRevisores; }
            set { m_nNumeroRevisores = value; }
        }


        /// <summary>
        /// Defaults to false, so a freshly constructed record counts as inactive until set.
        /// </summary>
        public bool Activo
        {
            get { return _Activo; }
            set { _Activo = value; }
        }

        #endregion
    }
}
