/*
 * Carries one detail row of revision data: revisor, program, session and user ids, an
 * authorization date, an option, a user name, an expedient number and a name. It shares the
 * NIdProgram, NIdSesion and NOpcion property names with ProgramacionRev, but nothing in this code
 * connects the two types or checks the ids. Each property is a plain pass-through to its field.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class ProgramacionRevDet
    {
        #region Miembros privados
        private int m_nIdRevDet;
        private int m_nIdRevisor;
        private int m_nIdProgram;
        private int m_nIdSesion;
        private int m_nIdUsuario;
        /// <summary>
        /// Non-nullable, so a row without an authorization date reads as DateTime.MinValue rather
        /// than null.
        /// </summary>
        private DateTime m_dFechaAutoriza;
        private int m_nOpcion;
        private int m_nidUsuario;
        private string m_sUsuario;
        private int m_nNumeroExp;
        private string m_sNombre;
        #endregion

        #region Propiedades
        public int NIdRevDet
        { 
            get{ return m_nIdRevDet;}
            set{ m_nIdRevDet = value;}
        }

        public int NIdRevisor
        {
            get { return m_nIdRevisor; }
            set { m_nIdRevisor = value; }
        }

        public int NIdProgram
        { 
            get{ return m_nIdProgram;}
            set{ m_nIdProgram = value;}
        }

        public int NIdSesion
        { 
            get{ return m_nIdSesion;}
            set{ m_nIdSesion = value;}
        }

        public int NIdUsuario
        { 
            get{ return m_nIdUsuario;}
            set{ m_nIdUsuario = value;}
        }

        public DateTime DFechaAutoriza
        { 
            get{ return m_dFechaAutoriza;}
            set{ m_dFechaAutoriza = value;}
        }

        public int NOpcion
        { 
            get{ return m_nOpcion;}
            set{ m_nOpcion = value;}
        }

        public string SUsuario
        {
            get { return m_sUsuario; }
            set { m_sUsuario = value; }
        }

        /// <summary>
        /// This property and sNombre start lower-case, unlike the rest. Name-based binding must use
        /// this exact spelling.
        /// </summary>
        public int nNumeroExp
        {
            get { return m_nNumeroExp; }
            set { m_nNumeroExp = value; }
        }

        public string sNombre
        {
            get { return m_sNombre; }
            set { m_sNombre = value; }
        }
        #endregion
    }
}
