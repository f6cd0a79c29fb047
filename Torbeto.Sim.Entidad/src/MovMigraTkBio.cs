/*
 * Links a migration movement identifier to a transaction identifier and a dependency, with a
 * result text and a cancellation flag. Every property stores and returns its field unchanged. The
 * constructor sets nothing, so strings start null, the numbers start at 0 and Anulado starts
 * false.
 */
using System;

using Torbeto.Sim.Entidad;

namespace Torbeto.Sim.Entidad
{
    [Serializable()]
    public class MovMigraTkBio
    {
        private int m_IdMovMigraTkBio;

        private string m_IdMovMigratorio;

        /// <summary>
        /// The transaction identifier is an Int64, wider than the int key in m_IdMovMigraTkBio.
        /// Copying it into an int would need a checked conversion to avoid overflow on values above
        /// Int32.MaxValue.
        /// </summary>
        private Int64 m_IdTran_TransactionId;

        private string m_IdDependencia;

        private string m_Resultado;

        private bool m_Anulado;

        public MovMigraTkBio()
        {
        }

        public int IdMovMigraTkBio
        {
            get
            {
                return m_IdMovMigraTkBio;
            }
            set
            {
                m_IdMovMigraTkBio = value;
            }
        }

        public string IdMovMigratorio
        {
            get
            {
                return m_IdMovMigratorio;
            }
            set
            {
                m_IdMovMigratorio = value;
            }
        }

        public Int64 IdTran_TransactionId
        {
            get
            {
                return m_IdTran_TransactionId;
            }
            set
            {
                m_IdTran_TransactionId = value;
            }
        }

        public string IdDependencia
        {
            get
            {
                return m_IdDependencia;
            }
            set
            {
                m_IdDependencia = value;
            }
        }

        public string Resultado
        {
            get
            {
                return m_Resultado;
            }
            set
            {
                m_Resultado = value;
            }
        }

        public bool Anulado
        {
            get
            {
                return m_Anulado;
            }
            set
            {
                m_Anulado = value;
            }
        }
    }
    
}
