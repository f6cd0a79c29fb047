/*
 * Serializable description of a printer. It holds the printer name, a station id with separate
 * station and dependency names, two boolean flags named ImprimeInm and ImprimePas, and an active
 * flag. There is no logic or validation.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class Impresora
    {
        public Impresora()
        {
        }
        /// <summary>
        /// ImprimeInm, ImprimePas and Activo all start false, so each reads false until the caller
        /// sets it.
        /// </summary>
        bool m_ImprimeInm;
        public bool ImprimeInm
        {
            get { return m_ImprimeInm; }
            set { m_ImprimeInm = value; }
        }
        string m_NombreImp;
        public string NombreImp
        {
            get { return m_NombreImp; }
            set { m_NombreImp = value; }
        }
        int m_IdEstacion;
        public int IdEstacion
        {
            get { return m_IdEstacion; }
            set { m_IdEstacion = value; }
        }
        bool m_ImprimePas;
        public bool ImprimePas
        {
            get { return m_ImprimePas; }
            set { m_ImprimePas = value; }
        }
        bool m_Activo;
        public bool Activo
        {
            get { return m_Activo; }
            set { m_Activo = value; }
        }
        /// <summary>
        /// NombreEstacion and NombreDependencia are plain strings kept beside IdEstacion. Nothing
        /// here ties them to the id, so they can disagree if only one of them is updated.
        /// </summary>
        string m_NombreEstacion;
        public string NombreEstacion
        {
            get { return m_NombreEstacion; }
            set { m_NombreEstacion = value; }
        }
        string m_NombreDependencia;
        public string NombreDependencia
        {
            get { return m_NombreDependencia; }
            set { m_NombreDependencia = value; }
        }
    }
}
