/*
 * Defines a group record and a detail record that both carry IdParteDiario, the string by which a
 * detail can be matched to its group. Both can hold an image as a byte array next to its
 * identifier. Each pairs a non-nullable session and audit time with nullable pairs that stay null
 * until a caller records a later update or check. All properties simply read and write fields, and
 * nothing here checks that a detail's IdParteDiario matches any group.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    /// <summary>
    /// The group record holds the movement date and type, dependency, control document and
    /// transport data. It also holds the operator, itinerary, report identifiers, total,
    /// observations, image, state and batch, plus the audit pairs.
    /// </summary>
    [Serializable()]
    public class GrupoMovUsuario
    {
        
        private System.DateTime m_FechaMov;

        private string m_Tipo;

        private string m_IdDependencia;

        private string m_IdDocControl;

        private string m_IdViaTransporte;

        /// <summary>
        /// m_IdTransportista and m_IdOperador are ints and read 0 until set, while the other
        /// identifiers here are strings that read null.
        /// </summary>
        private int m_IdTransportista;

        private string m_NumParteDiarioViaje;

        private int m_IdOperador;

        private string m_idItinerario;

        private string m_IdParteDiario;

        /// <summary>
        /// m_Total is a plain stored count. Nothing in the class derives it from detail records, so
        /// callers must keep it in step themselves.
        /// </summary>
        private int m_Total;

        private string m_Observaciones;

        private string m_IdImagenTAM;

        /// <summary>
        /// The image array is kept and returned by reference, not copied, so changing its bytes
        /// after assignment changes this record's image too.
        /// </summary>
        private byte[] m_ImagenTAM;

        private string m_SiglaDependencia;

        private string m_EstadoParte;

        private int m_IdSesion;

        /// <summary>
        /// m_FechaHoraAud is non-nullable and reads DateTime.MinValue until assigned, while
        /// m_FechaHoraAct below stays null until a caller sets it.
        /// </summary>
        private DateTime m_FechaHoraAud;

        /// <summary>
        /// m_IdSesionAct and m_FechaHoraAct are separate nullables, so one can hold a value while
        /// the other is null; nothing here keeps them together.
        /// </summary>
        private System.Nullable<int> m_IdSesionAct;

        private System.Nullable<System.DateTime> m_FechaHoraAct;

        private string m_LoteParteDiario;

        public GrupoMovUsuario()
        {
        }

        public System.DateTime FechaMov
        {
            get
            {
                return this.m_FechaMov;
            }
            set
            {
                this.m_FechaMov = value;
            }
        }

        public string Tipo
        {
            get
            {
                return this.m_Tipo;
            }
            set
            {
                this.m_Tipo = value;
            }
        }

        public string IdDependencia
        {
            get
            {
                return this.m_IdDependencia;
            }
            set
            {
                this.m_IdDependencia = value;
            }
        }

        public string IdDocControl
        {
            get
            {
                return this.m_IdDocControl;
            }
            set
            {
                this.m_IdDocControl = value;
            }
        }

        public string IdViaTransporte
        {
            get
            {
                return this.m_IdViaTransporte;
            }
            set
            {
                this.m_IdViaTransporte = value;
            }
        }

        public int IdTransportista
        {
            get
            {
                return this.m_IdTransportista;
            }
            set
            {
                this.m_IdTransportista = value;
            }
        }

        public int IdOperador
        {
            get
            {
                return this.m_IdOperador;
            }
            set
            {
                this.m_IdOperador = value;
            }
        }

        public string IdItinerario
        {
            get
            {
                return this.m_idItinerario;
            }
            set
            {
                this.m_idItinerario = value;
            }
        }

        public string IdParteDiario
        {
            get
            {
                return this.m_IdParteDiario;
            }
            set
            {
                this.m_IdParteDiario = value;
            }
        }

        public int Total
        {
            get
            {
                return this.m_Total;
            }
            set
            {
                this.m_Total = value;
            }
        }

        public string Observaciones
        {
            get
            {
                return this.m_Observaciones;
            }
            set
            {
                this.m_Observaciones = value;
            }
        }

        public string NumParteDiarioViaje
        {
            get
            {
                return m_NumParteDiarioViaje;
            }
            set
            {
                m_NumParteDiarioViaje = value;
            }
        }

        public string IdImagenTAM
        {
            get
            {
                return this.m_IdImagenTAM;
            }
            set
            {
                this.m_IdImagenTAM = value;
            }
        }

        public byte[] ImagenTAM
        {
            get
            {
                return this.m_ImagenTAM;
            }
            set
            {
                this.m_ImagenTAM = value;
            }
        }

        public string SiglaDependencia
        {
            get
            {
                return m_SiglaDependencia;
            }
            set
            {
                m_SiglaDependencia = value;
            }
        }

        /// <summary>
        /// EstadoParte is an unchecked string of the same kind as GrupoMovUsuarioCarga.EstadoParte,
        /// and any value, including null, is accepted.
        /// </summary>
        public string EstadoParte
        {
            get
            {
                return m_EstadoParte;
            }
            set
            {
                m_EstadoParte = value;
            }
        }

        public int IdSesion
        {
            get
            {
                return m_IdSesion;
            }
            set
            {
                m_IdSesion = value;
            }
        }

        public DateTime FechaHoraAud
        {
            get
            {
                return m_FechaHoraAud;
            }
            set
            {
                m_FechaHoraAud = value;
            }
        }

        public System.Nullable<int> IdSesionAct
        {
            get
            {
                return m_IdSesionAct;
            }
            set
            {
                m_IdSesionAct = value;
            }
        }

        public System.Nullable<System.DateTime> FechaHoraAct
        {
            get
            {
                return m_FechaHoraAct;
            }
            set
            {
                m_FechaHoraAct = value;
            }
        }

        /// <summary>
        /// LoteParteDiario is a free string, and nothing here relates it to IdParteDiario or
        /// NumParteDiarioViaje.
        /// </summary>
        public string LoteParteDiario
        {
            get
            {
                return this.m_LoteParteDiario;
            }
            set
            {
                this.m_LoteParteDiario = value;
            }
        }
    }

    /// <summary>
    /// The detail record is one entry under an IdParteDiario, numbered by IdDetalle and linked to a
    /// movement by IdMovMigratorio. It carries its image along with image and verification states.
    /// </summary>
    [Serializable()]
    public class DetalleGrupoMovUsuario
    {
        private string m_IdParteDiario;

        /// <summary>
        /// IdDetalle is an int and reads 0 until set, so a detail not yet numbered reports 0.
        /// </summary>
        private int m_IdDetalle;

        private byte[] m_ImagenTAM;

        private string m_IdMovMigratorio;

        private string m_IdImagenTAM;

        /// <summary>
        /// The three state fields are free strings: this class accepts any value, including null,
        /// and defines no allowed set.
        /// </summary>
        private string m_EstadoImagen;

        private string m_EstadoVerificaT;

        private string m_EstadoVerificaD;

        private int m_IdSesion;

        private DateTime m_FechaHoraAud;

        private System.Nullable<int> m_IdSesionAct;

        private System.Nullable<System.DateTime> m_FechaHoraAct;

        /// <summary>
        /// A third nullable pair, m_IdSesionVer and m_FechaHoraVer, stays null until a caller
        /// records a verification. As with the update pair, nothing ties its two halves together.
        /// </summary>
        private System.Nullable<int> m_IdSesionVer;

        private System.Nullable<System.DateTime> m_FechaHoraVer;

        public DetalleGrupoMovUsuario()
        {
        }

        public string IdParteDiario
        {
            get
            {
                return m_IdParteDiario;
            }
            set
            {
                m_IdParteDiario = value;
            }
        }

        public int IdDetalle
        {
            get
            {
                return m_IdDetalle;
            }
            set
            {
                m_IdDetalle = value;
            }
        }

        /// <summary>
        /// Returns the stored array itself, so edits made through this reference reach the record.
        /// </summary>
        public byte[] ImagenTAM
        {
            get
            {
                return m_ImagenTAM;
            }
            set
            {
                m_ImagenTAM = value;
            }
        }

        public string IdMovMigratorio
        {
            get
            {
                return this.m_IdMovMigratorio;
            }
            set
            {
                this.m_IdMovMigratorio = value;
            }
        }

        public string IdImagenTAM
        {
            get
            {
                return this.m_IdImagenTAM;
            }
            set
            {
                this.m_IdImagenTAM = value;
            }
        }

        public string EstadoImagen
        {
            get
            {
                return m_EstadoImagen;
            }
            set
            {
                m_EstadoImagen = value;
            }
        }

        public string EstadoVerificaT
        {
            get
            {
                return m_EstadoVerificaT;
            }
            set
            {
                m_EstadoVerificaT = value;
            }
        }

        public string EstadoVerificaD
        {
            get
            {
                return m_EstadoVerificaD;
            }
            set
            {
                m_EstadoVerificaD = value;
            }
        }

        public int IdSesion
        {
            get
            {
                return m_IdSesion;
            }
            set
            {
                m_IdSesion = value;
            }
        }

        public DateTime FechaHoraAud
        {
            get
            {
                return m_FechaHoraAud;
            }
            set
            {
                m_FechaHoraAud = value;
            }
        }

        public System.Nullable<int> IdSesionAct
        {
            get
            {
                return m_IdSesionAct;
            }
            set
            {
                m_IdSesionAct = value;
            }
        }

        public System.Nullable<System.DateTime> FechaHoraAct
        {
            get
            {
                return m_FechaHoraAct;
            }
            set
            {
                m_FechaHoraAct = value;
            }
        }

        public System.Nullable<int> IdSesionVer
        {
            get
            {
                return m_IdSesionVer;
            }
            set
            {
                m_IdSesionVer = value;
            }
        }

        public System.Nullable<System.DateTime> FechaHoraVer
        {
            get
            {
                return m_FechaHoraVer;
            }
            set
            {
                m_FechaHoraVer = value;
            }
        }
    }
}
