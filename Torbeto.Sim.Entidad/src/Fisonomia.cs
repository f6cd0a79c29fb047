/*
 * Holds a serializable record with an id, a type code, a description, an abbreviation and an
 * active flag, each behind a pass-through property. The one derived value is DescripcionTipo,
 * which maps the type code to a label.
 */
using System;

namespace Torbeto.Sim.Entidad {

    [Serializable()]
    public class Fisonomia {

        private int m_IdFisonomia;
        private string m_Tipo;
        private string m_Descripcion;
        private bool m_Activo;
        private string m_Siglas;
        public Fisonomia() { }

        /// <summary>
        /// Parameters share the field names, so this. is what makes each assignment reach the
        /// field. Tipo stays null and Activo stays false.
        /// </summary>
        public Fisonomia(int m_IdFisonomia, string m_Descripcion, string m_Siglas) {
            this.m_IdFisonomia = m_IdFisonomia;
            this.m_Descripcion = m_Descripcion;
            this.m_Siglas = m_Siglas;
        }

        public int IdFisonomia {
            get {
                return m_IdFisonomia;
            }
            set {
                m_IdFisonomia = value;
            }
        }

        public string Tipo {
            get {
                return m_Tipo;
            }
            set {
                m_Tipo = value;
            }
        }

        public String DescripcionTipo {
            get {
                // Exact ordinal match: "0" and "1" get their own labels, and anything else,
                // including null, "2" or " 1", falls through to "Color de Cabello".
                return (m_Tipo == "0" ? "Ambos" : (m_Tipo == "1" ? "Color de Ojos" : "Color de Cabello"));
            }
        }

        public string Descripcion {
            get {
                return m_Descripcion;
            }
            set {
                m_Descripcion = value;
            }
        }

        public bool Activo {
            get {

                return m_Activo;
            }
            set {

                m_Activo = value;
            }
        }

        /// <summary>
        /// Abreviatura
        /// </summary>
        public string Siglas {
            get {
                return m_Siglas;
            }
            set {
                m_Siglas = value;
            }
        }
    }
}
