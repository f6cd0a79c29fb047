/*
 * Plain serializable data holder for a dato: an identifier, a description, a table name, a field
 * name and an active flag. It has no logic; each property only reads or writes its backing field.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class DatoRce
    {
        public DatoRce()
        {

        }
        string m_IdDato;
        public string IdDato
        {
            get { return m_IdDato; }
            set { m_IdDato = value; }
        }
        string m_Descripcion;
        public string Descripcion
        {
            get { return m_Descripcion; }
            set { m_Descripcion = value; }
        }
        string m_NombreTabla;
        public string NombreTabla
        {
            get { return m_NombreTabla; }
            set { m_NombreTabla = value; }
        }
        string m_NombreCampo;
        public string NombreCampo
        {
            get { return m_NombreCampo; }
            set { m_NombreCampo = value; }
        }
        /// <summary>
        /// Activo is false on a new instance until the caller sets it.
        /// </summary>
        bool m_Activo;
        public bool Activo
        {
            get { return m_Activo; }
            set { m_Activo = value; }
        }
    }
}
