/*
 * Holds one person's active alert: identity data, the alert type, its reason and reason type, and
 * three dates, each private field exposed through a matching get/set property. Instances are built
 * either empty and then filled through the properties, or in one step through the sixteen-argument
 * constructor, whose parameters follow the field order. Because the class is marked Serializable,
 * runtime serialization writes its private fields, so renaming them changes the serialized form.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class AlertasVigentes
    {
        private string m_Nombres;
        private string m_Apellidos;
        private string m_TipoDocumento;
        private string m_NroDocumento;
        private DateTime m_FechaNacimiento;
        private string m_Sexo;
        private string m_TipoAlerta;
        private string m_idMotivo;
        private string m_Motivo;
        private int m_idTipoMotivo;
        private string m_TipoMotivo;
        private DateTime m_FechaRegistroAlerta;
        private DateTime m_FechaInicioMedida;
        private DateTime m_FechaPlazo;
        /// <summary>
        /// m_dias is a string, not a number, so any arithmetic on it needs parsing first.
        /// </summary>
        private string m_dias;
        private string m_sPasNumero;

        /// <summary>
        /// Leaves every string null, every DateTime at DateTime.MinValue and idTipoMotivo at 0
        /// until the properties are set.
        /// </summary>
        public AlertasVigentes()
        {
        }
        /// <summary>
        /// Each parameter shares its field's name, so the this. prefix is what makes each line
        /// assign the field; without it the parameter would be assigned to itself and the field
        /// would stay at its default.
        /// </summary>
        public AlertasVigentes(string m_Nombres, string m_Apellidos, string m_TipoDocumento, string m_NroDocumento,
                               DateTime m_FechaNacimiento, string m_Sexo, string m_TipoAlerta, string m_idMotivo,
                               string m_Motivo, int m_idTipoMotivo, string m_TipoMotivo, DateTime m_FechaRegistroAlerta,
                               DateTime m_FechaInicioMedida, DateTime m_FechaPlazo, string m_dias, string m_sPasNumero)
        {
            this.m_Nombres = m_Nombres;
            this.m_Apellidos = m_Apellidos;
            this.m_TipoDocumento = m_TipoDocumento;
            this.m_NroDocumento = m_NroDocumento;
            this.m_FechaNacimiento = m_FechaNacimiento;
            this.m_Sexo = m_Sexo;
            this.m_TipoAlerta = m_TipoAlerta;
            this.m_idMotivo = m_idMotivo;
            this.m_Motivo = m_Motivo;
            this.m_idTipoMotivo = m_idTipoMotivo;
            this.m_TipoMotivo = m_TipoMotivo;
            this.m_FechaRegistroAlerta  = m_FechaRegistroAlerta;
            this.m_FechaInicioMedida  = m_FechaInicioMedida;
            this.m_FechaPlazo  = m_FechaPlazo;
            this.m_dias  = m_dias;
            this.m_sPasNumero = m_sPasNumero;
        }

        public string Nombres { get => m_Nombres; set => m_Nombres = value; }
        public string Apellidos { get => m_Apellidos; set => m_Apellidos = value; }
        public string TipoDocumento { get => m_TipoDocumento; set => m_TipoDocumento = value; }
        public string NroDocumento { get => m_NroDocumento; set => m_NroDocumento = value; }
        public DateTime FechaNacimiento { get => m_FechaNacimiento; set => m_FechaNacimiento = value; }
        public string Sexo { get => m_Sexo; set => m_Sexo = value; }
        public string TipoAlerta { get => m_TipoAlerta; set => m_TipoAlerta = value; }
        public string idMotivo { get => m_idMotivo; set => m_idMotivo = value; }
        public string Motivo { get => m_Motivo; set => m_Motivo = value; }
        /// <summary>
        /// idTipoMotivo is an int while idMotivo is a string, so the two ids are not
        /// interchangeable.
        /// </summary>
        public int idTipoMotivo { get => m_idTipoMotivo; set => m_idTipoMotivo = value; }
        public string TipoMotivo { get => m_TipoMotivo; set => m_TipoMotivo = value; }
        public DateTime FechaRegistroAlerta { get => m_FechaRegistroAlerta; set => m_FechaRegistroAlerta = value; }
        public DateTime FechaInicioMedida { get => m_FechaInicioMedida; set => m_FechaInicioMedida = value; }
        public DateTime FechaPlazo { get => m_FechaPlazo; set => m_FechaPlazo = value; }
        public string dias { get => m_dias; set => m_dias = value; }
        public string sPasNumero { get => m_sPasNumero; set => m_sPasNumero = value; }
    }
}
