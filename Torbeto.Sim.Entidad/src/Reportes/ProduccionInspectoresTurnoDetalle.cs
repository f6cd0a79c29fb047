/*
 * Holds one report detail row: a shift number, an identity document (IdDocumento, NumeroDoc), the
 * person's surnames and names, a prodes string, and a second document pair (IdDocControl,
 * NumDocControl). Every member is a plain get/set property with no logic.
 */
using System;

namespace Torbeto.Sim.Entidad.Reportes
{
	#region "ProduccionInspectoresTurnoDetalle"
	[Serializable()]
	public class ProduccionInspectoresTurnoDetalle
    {


        private int m_turno;
        private string m_IdDocumento;
        private string m_NumeroDoc;
        private string m_paterno;
        private string m_materno;
        private string m_nombres;
        private string m_prodes;

        private string m_IdDocControl;
        private string m_NumDocControl;

        public ProduccionInspectoresTurnoDetalle()
        {
		}

		/// <summary>
		/// An int, so a row that never had it set reports 0.
		/// </summary>
		public int Turno
		{
			get{return m_turno;}
			set{m_turno=value;}
		}

        public string IdDocumento
        {
            get{return m_IdDocumento;}
            set{m_IdDocumento=value;}
        }

        public string NumeroDoc
        {
            get{return m_NumeroDoc;}
            set{m_NumeroDoc=value;}
        }

        public string Paterno
        {
            get { return m_paterno; }
            set { m_paterno = value; }
        }

        public string Materno
        {
            get { return m_materno; }
            set { m_materno = value; }
        }

        public string Nombres
        {
            get { return m_nombres; }
            set { m_nombres = value; }
        }

        /// <summary>
        /// Keeps its lowercase name, so serializers that use member names emit it as written.
        /// </summary>
        public string prodes
        {
            get { return m_prodes; }
            set { m_prodes = value; }
        }

        public string IdDocControl
        {
            get { return m_IdDocControl; }
            set { m_IdDocControl = value; }
        }

        public string NumDocControl
        {
            get { return m_NumDocControl; }
            set { m_NumDocControl = value; }
        }
    }
	#endregion
}
