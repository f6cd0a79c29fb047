/*
 * Carries one notification and the data attached to it: expediente numbers, subject and text,
 * destination address, courier and publication dates, audit users and machine data, status, delay
 * counters, related people and files, and report text. Every property is a direct pass-through to
 * its private field, with no validation, conversion or derived value. Most members are nullable,
 * so a value nobody set reads as null rather than zero. The constructor fills only five defaults,
 * and the three lists start null until a caller assigns them.
 */
using System;
using System.Collections.Generic;

namespace Torbeto.Sim.Entidad.Sine.Entity
{
    [Serializable]
    public class Notificacion
    {
        /// <summary>
        /// Backing fields for the properties below; because the class is [Serializable], renaming
        /// one changes the serialized form even if the property name stays the same.
        /// </summary>
        int _idNotificacion;
        int? _tipoNotificacion;
        /// <summary>
        /// _strNumeroExpedienteSgd and _numeroExpedienteSgd are separate fields, so setting one
        /// property never updates the other.
        /// </summary>
        string _strNumeroExpedienteSgd;
        string _tipoNotificacionDesc;
        string _numeroExpedienteSgd;
        string _numeroExpediente;
        string _strAsunto;
        string _texto;
        int? _idTipoDestino;
        string _cargoAdministrado;
        string _direccionDestino;
        string _referenciaDestino;
        /// <summary>
        /// _plazoRespuesta and _idNotificacion are plain ints, so they read as 0, never null, when
        /// unset.
        /// </summary>
        int _plazoRespuesta;
        int? _idUsuCreacion;
        DateTime? _fecCreacion;
        DateTime? _envio;
        int? _fkIdCourier;
        DateTime? _entregaCourier;
        int? _idUsuModificacion;
        DateTime? _fecModificacion;
        DateTime? _notificacionPublicacion;
        int? _fkIdDiarios;
        string _diasPublicacion;
        string _nroIP;
        string _mac;
        string _ubigeo;
        int? _fkIdTipoDocumento;
        int? _fkIdTipoPersona;
        int? _eliminado;
        string _nombreAdministrado;
        int? _idDetallePersona;
        int? _idEstadoNotificacion;
        string _estadoNotificacion;
        int? _idUsuOrigen;
        int? _idUsuDestino;
        int? _fConExpediente;
        int? _nIdUsuario;
        string _strNomApeDestino;
        int? _demoraA;
        int? _demoraE;
        string _strNomApeDestinoConExp;
        /// <summary>
        /// The list fields hold whatever reference a caller assigns; they start null and nothing in
        /// this class creates them.
        /// </summary>
        List<PersonaRegNot> _personaRegNot;
        int? _numIdProcesoArea;
        int? _nIdUsuarioEsp;
        int? _idMovimientoNotificacion;
        int? _idRolUsuario;
        DateTime? _fecEnvio;
        string _requiereAprob;
        List<ArchivoAdjunto> _archivoAdjunto;
        string _strSistema;
        int? _cantRespAdministrado;
        string _obsNotificacion;
        int? _numNotificacion;
        int? _anio;
        string _unidadOrganica;
        string _numeroGenerado;
        DateTime? _fecInicio;
        DateTime? _fecFin;
        string _departamento;
        string _provincia;
        string _distrito;
        string _strTituloReporte;
        string _strFechaReporte;
        string _strContenidoReporte;
        string _strContenidoReporte2;
        List<PersonaInfo> _listaPersonas;

        /// <summary>
        /// Not nullable: an id that was never assigned reads as 0, so 0 cannot be told apart from
        /// "not set".
        /// </summary>
        public int idNotificacion { get => _idNotificacion; set => _idNotificacion = value; }  // Id de la Notificacion
        public int? tipoNotificacion { get => _tipoNotificacion; set => _tipoNotificacion = value; } // Tipo de Notificacion

        public string strNumeroExpedienteSgd { get => _strNumeroExpedienteSgd; set => _strNumeroExpedienteSgd = value; }

        public string tipoNotificacionDesc { get => _tipoNotificacionDesc; set => _tipoNotificacionDesc = value; } // Tipo de Notificacion Descripción   
        public string numeroExpedienteSgd { get => _numeroExpedienteSgd; set => _numeroExpedienteSgd = value; } // Numero del Documnto Asociado - Inicial Solicitud

        public string numeroExpediente { get => _numeroExpediente; set => _numeroExpediente = value; }

        public string strAsunto { get => _strAsunto; set => _strAsunto = value; }

        public string texto { get => _texto; set => _texto = value; } // Texto del cuerpo de la notificación   

        public int? idTipoDestino { get => _idTipoDestino; set => _idTipoDestino = value; }
        public string cargoAdministrado { get => _cargoAdministrado; set => _cargoAdministrado = value; }
        public string direccionDestino { get => _direccionDestino; set => _direccionDestino = value; } // Direccion del Destinatario
        public string referenciaDestino { get => _referenciaDestino; set => _referenciaDestino = value; } // Referencia de la direccion del Destinatario


        /// <summary>
        /// Unlike most members this is a plain int, so it always has a value; the constructor sets
        /// it to 0.
        /// </summary>
        public int plazoRespuesta { get => _plazoRespuesta; set => _plazoRespuesta = value; }
        public int? idUsuCreacion { get => _idUsuCreacion; set => _idUsuCreacion = value; }
        /// <summary>
        /// Nullable dates stay null until assigned, so readers must check HasValue before using
        /// .Value or an exception is thrown.
        /// </summary>
        public DateTime? fecCreacion { get => _fecCreacion; set => _fecCreacion = value; }
        public DateTime? envio { get => _envio; set => _envio = value; }
        public int? FK_idCourier { get => _fkIdCourier; set => _fkIdCourier = value; }

        public DateTime? entregaCourier { get => _entregaCourier; set => _entregaCourier = value; }
        public int? idUsuModificacion { get => _idUsuModificacion; set => _idUsuModificacion = value; }
        public DateTime? fecModificacion { get => _fecModificacion; set => _fecModificacion = value; }

        public DateTime? notificacionPublicacion { get => _notificacionPublicacion; set => _notificacionPublicacion = value; } // Fecha de Publicación           
        public int? FK_idDiarios { get => _fkIdDiarios; set => _fkIdDiarios = value; }

        /// <summary>
        /// Stored as text, not a number, so arithmetic or numeric comparison needs parsing first.
        /// </summary>
        public string diasPublicacion { get => _diasPublicacion; set => _diasPublicacion = value; } // Dias de Publicación           
        public string nroIP { get => _nroIP; set => _nroIP = value; }
        public string mac { get => _mac; set => _mac = value; } // MAC Origen del Computador           
        public string ubigeo { get => _ubigeo; set => _ubigeo = value; } // ubigeo del sistema           


        public int? FK_idTipoDocumento { get => _fkIdTipoDocumento; set => _fkIdTipoDocumento = value; }
        public int? FK_IdTipoPersona { get => _fkIdTipoPersona; set => _fkIdTipoPersona = value; }
        /// <summary>
        /// A nullable int, not a bool: null, 0 and any other value are distinct states that this
        /// class does not interpret.
        /// </summary>
        public int? eliminado { get => _eliminado; set => _eliminado = value; }

        public string nombreAdministrado { get => _nombreAdministrado; set => _nombreAdministrado = value; }
        public int? idDetallePersona { get => _idDetallePersona; set => _idDetallePersona = value; }
        public int? idEstadoNotificacion { get => _idEstadoNotificacion; set => _idEstadoNotificacion = value; }
        public string estadoNotificacion { get => _estadoNotificacion; set => _estadoNotificacion = value; }
        //para actividades
        public int? idUsuOrigen { get => _idUsuOrigen; set => _idUsuOrigen = value; }
        public int? idUsuDestino { get => _idUsuDestino; set => _idUsuDestino = value; }
        //para demora
        public int? fConExpediente { get => _fConExpediente; set => _fConExpediente = value; }
        public int? nIdUsuario { get => _nIdUsuario; set => _nIdUsuario = value; }
        public string strNomApeDestino { get => _strNomApeDestino; set => _strNomApeDestino = value; }
        /// <summary>
        /// Nullable, so null (not computed) and 0 (no delay) are different readings.
        /// </summary>
        public int? demoraA { get => _demoraA; set => _demoraA = value; } //demora A sine
        public int? demoraE { get => _demoraE; set => _demoraE = value; }//demora Esta

        //para nuevo registro
        public string strNomApeDestinoConExp { get => _strNomApeDestinoConExp; set => _strNomApeDestinoConExp = value; }

        /// <summary>
        /// The setter stores the caller's list reference without copying it, so later changes
        /// through either reference show in both.
        /// </summary>
        public List<PersonaRegNot> personaRegNot { get => _personaRegNot; set => _personaRegNot = value; }
        //para recepción
        public int? numIdProcesoArea { get => _numIdProcesoArea; set => _numIdProcesoArea = value; }

        public int? nIdUsuarioEsp { get => _nIdUsuarioEsp; set => _nIdUsuarioEsp = value; }
        public int? IdMovimientoNotificacion { get => _idMovimientoNotificacion; set => _idMovimientoNotificacion = value; }
        public int? idRolUsuario { get => _idRolUsuario; set => _idRolUsuario = value; }
        public DateTime? fecEnvio { get => _fecEnvio; set => _fecEnvio = value; }

        public string requiereAprob { get => _requiereAprob; set => _requiereAprob = value; }

        /// <summary>
        /// Same reference semantics as personaRegNot; null until assigned, so iterate only after a
        /// null check.
        /// </summary>
        public List<ArchivoAdjunto> archivoAdjunto { get => _archivoAdjunto; set => _archivoAdjunto = value; }

        public string strSistema { get => _strSistema; set => _strSistema = value; }

        public int? cantRespAdministrado { get => _cantRespAdministrado; set => _cantRespAdministrado = value; }

        public string obsNotificacion { get => _obsNotificacion; set => _obsNotificacion = value; }
        //para reporte
        public int? numNotificacion { get => _numNotificacion; set => _numNotificacion = value; }
        public int? anio { get => _anio; set => _anio = value; }
        public string unidadOrganica { get => _unidadOrganica; set => _unidadOrganica = value; }
        public string numeroGenerado { get => _numeroGenerado; set => _numeroGenerado = value; }
        /// <summary>
        /// fecInicio and fecFin are independent; nothing checks that fecInicio comes before fecFin.
        /// </summary>
        public DateTime? fecInicio { get => _fecInicio; set => _fecInicio = value; }
        public DateTime? fecFin { get => _fecFin; set => _fecFin = value; }
        public string departamento { get => _departamento; set => _departamento = value; }
        public string provincia { get => _provincia; set => _provincia = value; }
        public string distrito { get => _distrito; set => _distrito = value; }
        public string strTituloReporte { get => _strTituloReporte; set => _strTituloReporte = value; }
        /// <summary>
        /// Report date is plain text and is not derived from fecInicio or fecFin.
        /// </summary>
        public string strFechaReporte { get => _strFechaReporte; set => _strFechaReporte = value; }
        public string strContenidoReporte { get => _strContenidoReporte; set => _strContenidoReporte = value; }
        public string strContenidoReporte2 { get => _strContenidoReporte2; set => _strContenidoReporte2 = value; }

        /// <summary>
        /// Null until assigned, like the other lists.
        /// </summary>
        public List<PersonaInfo> listaPersonas { get => _listaPersonas; set => _listaPersonas = value; }
        /// <summary>
        /// Sets exactly five defaults through the properties. Every other member keeps its CLR
        /// default: nullable fields, strings and lists are null, and idNotificacion is 0.
        /// </summary>
        public Notificacion()
        {

            // plazoRespuesta is already 0 by default, so this line only makes the value explicit.
            this.plazoRespuesta = 0;//Por ahora obligatorio
            this.idTipoDestino = 1;
            // ubigeo is a string, so this default is the text "0", not a number.
            this.ubigeo = "0"; // Lima
            this.fConExpediente = 1; // Con expediente
            this.tipoNotificacion = 1; // Oficial
        }
    }

}
