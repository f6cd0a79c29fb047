/*
 * Serializable, mutable record describing one alert raised against a procedure number:
 * identifiers, message code and text, a restriction type, an observation, a status string,
 * attached supporting bytes, timestamps, a session number, an active flag and a user. It carries
 * no logic, since each property reads or writes its backing field directly with no validation,
 * trimming or conversion. Callers create it empty and populate it through the setters in any
 * order, because no property depends on another.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class AlertaTramite
    {
        /// <summary>
        /// Plain integer with no range check, so any value, including zero or a negative number, is
        /// stored.
        /// </summary>
        private int tipo;
        private string numeroTramite;
        private int idAlerta;
        private string nombreAlerta;
        private string codigoMensajeAlerta;
        private string mensajeAlerta;
        private string tipoRestriccion;
        private string observacion;
        private string estadoSub;
        /// <summary>
        /// The property hands out and stores this same array reference without copying, so changes
        /// made through one holder are visible to every other holder.
        /// </summary>
        private byte[] archivoSustento;
        /// <summary>
        /// Non-nullable, so an alert never given a registration time reads as DateTime.MinValue
        /// rather than null.
        /// </summary>
        private DateTime fechaHoraRegistro;
        /// <summary>
        /// Nullable, unlike the registration time, so an unset value stays null and can be told
        /// apart from any real date.
        /// </summary>
        private DateTime? fechaHoraASubSanacion;
        private int idSesion;
        private bool activo;
        private string usuario;

        /// <summary>
        /// Leaves every field at its default: zero for the integers, false for the active flag,
        /// null for the strings, the array and the optional time, and DateTime.MinValue for the
        /// registration time.
        /// </summary>
        public AlertaTramite()
        {
        }

        public int xTipo
        {
            get
            {
                return this.tipo;
            }
            set
            {
                this.tipo = value;
            }
        }

        public string sNumeroTramite
        {
            get
            {
                return this.numeroTramite;
            }
            set
            {
                this.numeroTramite = value;
            }
        }

        public int nIdAlerta
        {
            get
            {
                return this.idAlerta;
            }
            set
            {
                this.idAlerta = value;
            }
        }

        public string sNombreAlerta
        {
            get
            {
                return this.nombreAlerta;
            }
            set
            {
                this.nombreAlerta = value;
            }
        }

        public string sCodigoMensajeAlerta
        {
            get
            {
                return this.codigoMensajeAlerta;
            }
            set
            {
                this.codigoMensajeAlerta = value;
            }
        }

        public string sMensajeAlerta
        {
            get
            {
                return this.mensajeAlerta;
            }
            set
            {
                this.mensajeAlerta = value;
            }
        }

        public string sTipoRestriccion
        {
            get
            {
                return this.tipoRestriccion;
            }
            set
            {
                this.tipoRestriccion = value;
            }
        }

        public string sObservacion
        {
            get
            {
                return this.observacion;
            }
            set
            {
                this.observacion = value;
            }
        }

        public string sEstadoSub
        {
            get
            {
                return this.estadoSub;
            }
            set
            {
                this.estadoSub = value;
            }
        }

        public byte[] xArchivoSustento
        {
            get
            {
                return this.archivoSustento;
            }
            set
            {
                this.archivoSustento = value;
            }
        }

        public DateTime dFechaHoraRegistro
        {
            get
            {
                return this.fechaHoraRegistro;
            }
            set
            {
                this.fechaHoraRegistro = value;
            }
        }

        public DateTime? dFechaHoraASubSanacion
        {
            get
            {
                return this.fechaHoraASubSanacion;
            }
            set
            {
                this.fechaHoraASubSanacion = value;
            }
        }

        public int nIdSesion
        {
            get
            {
                return this.idSesion;
            }
            set
            {
                this.idSesion = value;
            }
        }

        /// <summary>
        /// Reads false until set, because the constructor does not initialize it.
        /// </summary>
        public bool bActivo
        {
            get
            {
                return this.activo;
            }
            set
            {
                this.activo = value;
            }
        }

        public string sUsuario
        {
            get
            {
                return this.usuario;
            }
            set
            {
                this.usuario = value;
            }
        }
    }
}
