/*
 * Carries eight text values for one family member as public read-write properties over private
 * fields. Nothing is validated or trimmed, and every field starts as null until its setter runs.
 */
using System;

namespace Torbeto.Sim.Interfaz.Inm.EntidadesRpt
{
    /// <summary>
    /// Public, unlike ExpedienteRecibirRpt, so code outside this assembly can build and read these
    /// objects.
    /// </summary>
    public class FamiliarRpt
    {
        /// <summary>
        /// The fields are declared with the System.String alias and exposed as string properties;
        /// both name the same type.
        /// </summary>
        private String m_Tipo;
        private String m_ApePat;
        private String m_ApeMat;
        private String m_Nombre;
        private String m_Nacionalidad;
        private String m_Residencia;
        private String m_Estado;
        /// <summary>
        /// The only field with a lower-case name; its property is Pasaporte.
        /// </summary>
        private String m_pasaporte;

        /// <summary>
        /// Sets nothing, so a new instance has all eight properties null.
        /// </summary>
        public FamiliarRpt()
        {

        }

        public string Tipo
        {
            get
            {
                return m_Tipo;
            }
            set
            {
                m_Tipo = value;
            }
        }
        public string ApePat
        {
            get
            {
                return m_ApePat;
            }
            set
            {
                m_ApePat = value;
            }
        }
        public string ApeMat
        {
            get
            {
                return m_ApeMat;
            }
            set
            {
                m_ApeMat = value;
            }
        }
        public string Nombre
        {
            get
            {
                return m_Nombre;
            }
            set
            {
                m_Nombre = value;
            }
        }
        public string Nacionalidad
        {
            get
            {
                return m_Nacionalidad;
            }
            set
            {
                m_Nacionalidad = value;
            }
        }
        public string Residencia
        {
            get
            {
                return m_Residencia;
            }
            set
            {
                m_Residencia = value;
            }
        }
        public string Estado
        {
            get
            {
                return m_Estado;
            }
            set
            {
                m_Estado = value;
            }
        }
        /// <summary>
        /// Reads and writes m_pasaporte, the field declared last above.
        /// </summary>
        public string Pasaporte
        {
            get
            {
                return m_pasaporte;
            }
            set
            {
                m_pasaporte = value;
            }
        }

    }
}
