using System;

namespace Torbeto.Sim.Entidad.Reportes
{
    /// <summary>
    /// One row of the production report of migration movements. It has no logic of its own and
    /// holds values as they were read.
    /// </summary>
    [Serializable]
    public class MovmigraProduccion_RCM
    {
        // Parámetro que indica el tipo de transaccion migratoria (E/I)...
        private string m_TipoMov;
        // Parámetro que indica la fecha de la transaccion migratoria
        private DateTime m_FechaMov;
        // Parámetro que indica la fecha de digitacion de la transaccion migratoria
        private DateTime m_fechaDig;

        // Parámetro que indica la descripción de la transaccion migratoria
        private string m_Calmig_Desc;
        // Parámetro que indica la dependencia de control
        private string m_DependenciaControl;
        // Parámetro que indica la dependencia de digitacion
        private string m_DependenciaDigita;
        // Parámetro que indica el proc. destino
        private string m_ProcDest;

        // Parámetro que indica la aerolinea de procedencia/destino
        private string m_Aerolinea;
        // Parámetro que indica el pasaporte
        private string m_Pasaporte;

        // parametro Indica Id documento migratorio M/C/R
        private string m_IdDocumento;

        #region propiedad NumeroDoc
        /// <summary>
        /// NumeroDoc is the document number that goes with IdDocumento.
        /// </summary>
        private string m_NumeroDoc;
        public string NumeroDoc
        {
            get { return m_NumeroDoc; }
            set { m_NumeroDoc = value; }
        }
        #endregion
        // Parámetro que indica el Id documento control
        private string m_IdDocControl;

        // Parámetro que indica el documento control
        private string m_DocControl;
        // Parámetro que indica Permanencia
        private int m_Permanencia;

        // Parámetro que indica el apellido paterno
        private string m_Paterno;
        // Parámetro que indica el apellido materno
        private string m_Materno;
        // Parámetro que indica los nombres
        private string m_Nombres;

        // Parámetro que indica el lugar de nacuimiento
        private string m_Nacimiento;
        // Parámetro que indica la nacionalidad
        private string m_Nacionalidad;
        // Parámetro que indica la residencia
        private string m_Residencia;

        // Parámetro que indica el pasaporte actual
        private string m_pasaporteActual;

        // Parámetro que indica la fecha de nacimiento
        private DateTime m_fechaNac;
        // Parámetro que indica el sexo
        private string m_Sexo;
        // Parámetro que indica la ocupacion
        private string m_Ocupacion;
        // Parámetro que indica el estado civil
        private string m_EstadoCivil;

        // Parámetro que indica el Id del movmigratorio
        private string m_Idmovmigratorio;

        // Parámetro que indica observaciones
        private string m_Observaciones;

        // Parámetro que indica el Id Persona
        private Guid m_IdPersona;
        // Parámetro que indica el nombre operador
        private string m_Operador;

        // parámetro que idenrifica el medio de ingreso al país
        private string m_idMedTransporte;

        /// <summary>
        /// A string, so sorting by it is by text, not by number.
        /// </summary>
        private string m_correlativo;


        /// <summary>
        /// Until set, the DateTime fields are DateTime.MinValue and Permanencia is 0. A report may
        /// read these as real values unless they are filtered out.
        /// </summary>
        public MovmigraProduccion_RCM()
        { }

        public string TipoMov { get { return m_TipoMov; } set { m_TipoMov = value; } }
        /// <summary>
        /// FechaMov is when the movement took place and FechaDig is when it was typed in. The two
        /// can differ.
        /// </summary>
        public DateTime FechaMov { get { return m_FechaMov; } set { m_FechaMov = value; } }

        public string Calmig_Desc { get { return m_Calmig_Desc; } set { m_Calmig_Desc = value; } }
        public string DependenciaControl { get { return m_DependenciaControl; } set { m_DependenciaControl = value; } }
        public string ProcDest { get { return m_ProcDest; } set { m_ProcDest = value; } }

        public string Aerolinea { get { return m_Aerolinea; } set { m_Aerolinea = value; } }

        public string Pasaporte { get { return m_Pasaporte; } set { m_Pasaporte = value; } }

        public string DocControl { get { return m_DocControl; } set { m_DocControl = value; } }
        /// <summary>
        /// Defaults to 0, which cannot be told apart from a stay of zero.
        /// </summary>
        public int Permanencia { get { return m_Permanencia; } set { m_Permanencia = value; } }

        public string Paterno { get { return m_Paterno; } set { m_Paterno = value; } }
        public string Materno { get { return m_Materno; } set { m_Materno = value; } }
        public string Nombres { get { return m_Nombres; } set { m_Nombres = value; } }

        public string Nacimiento { get { return m_Nacimiento; } set { m_Nacimiento = value; } }
        public string Nacionalidad { get { return m_Nacionalidad; } set { m_Nacionalidad = value; } }
        public string Residencia { get { return m_Residencia; } set { m_Residencia = value; } }

        /// <summary>
        /// Kept apart from Pasaporte, so the two can hold different numbers for the same person.
        /// </summary>
        public string PasaporteActual { get { return m_pasaporteActual; } set { m_pasaporteActual = value; } }

        public DateTime FechaNac { get { return m_fechaNac; } set { m_fechaNac = value; } }
        public string Sexo { get { return m_Sexo; } set { m_Sexo = value; } }
        public string Ocupacion { get { return m_Ocupacion; } set { m_Ocupacion = value; } }
        public string EstadoCivil { get { return m_EstadoCivil; } set { m_EstadoCivil = value; } }

        public string Idmovmigratorio { get { return m_Idmovmigratorio; } set { m_Idmovmigratorio = value; } }

        /// <summary>
        /// An empty Guid means no person has been linked.
        /// </summary>
        public Guid IdPersona { get { return m_IdPersona; } set { m_IdPersona = value; } }


        public DateTime FechaDig { get { return m_fechaDig; } set { m_fechaDig = value; } }
        public string DependenciaDigita { get { return m_DependenciaDigita; } set { m_DependenciaDigita = value; } }

        public string IdDocumento { get { return m_IdDocumento; } set { m_IdDocumento = value; } }

        public string IdDocControl { get { return m_IdDocControl; } set { m_IdDocControl = value; } }

        public string Operador { get { return m_Operador; } set { m_Operador = value; } }

        public string Observaciones { get { return m_Observaciones; } set { m_Observaciones = value; } }

        public string IdMedTransporte { get { return m_idMedTransporte; } set { m_idMedTransporte = value; } }
        public string Correlativo { get { return m_correlativo; } set { m_correlativo = value; } }

    }
}
