/*
 * Serializable holder of an int id, a description string and an active flag, whose setters accept
 * any value without checks.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class Requisito
    {
        public Requisito()
        {
        }
        /// <summary>
        /// Sets only Descripcion, so IdRequisito stays 0 and Activo stays false until assigned; a
        /// null argument is stored as null.
        /// </summary>
        public Requisito(string m_Descripcion)
        {
            this.m_Descripcion = m_Descripcion;
        }
        // Private
        private int m_IdRequisito;
        private string m_Descripcion;
        private bool m_Activo;

        #region "Public Properties"
        // Public
        public int IdRequisito
        {
             get    {  return m_IdRequisito; }
             set    {  m_IdRequisito = value; }
        }
        public string Descripcion
        {
             get    {  return m_Descripcion; }
             set    {  m_Descripcion = value; }
        }
        public bool Activo
        {
             get    {  return m_Activo; }
             set    {  m_Activo = value; }
        }
        #endregion
    }
}
