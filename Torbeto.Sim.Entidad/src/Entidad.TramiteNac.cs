/*
 * Holds the state of a Tramite as it moves between dependencies, areas, users and stages, plus
 * output-document data, reception status and a list of ImagenNacionalizacion items. The class only
 * stores values: it adds fields to its base Tramite and exposes each one through a get/set
 * property. The long constructor fills most fields in one call. IdUltimoEvento, IdUltTipoEvento,
 * Imagenes, InicioSIMNAC and sEvaluador are taken by neither constructor, so they must be set
 * through their properties.
 */
using System;
using System.Collections.Generic;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class TramiteNac : Tramite
    {
        #region[ Campos ]

        private string m_IdDepOrigen;
        private string m_IdDepActual;
        private string m_IdAreaActual;
        private int m_IdUsrActual;              
        private string m_IdDocSalida;
        private string m_NroDocSalida;
        /// <summary>
        /// The nullable dates let null mean "no value", where a non-nullable DateTime would default
        /// to DateTime.MinValue instead.
        /// </summary>
        private DateTime? m_FechaDocSalida;
        private DateTime? m_FechaFin;
        private string m_EstadoActual;
        private bool m_Completo;
        private int m_IdEtapaActual;
        private int? m_IdUltimaEtapa;
        private int? m_IdUltimoEvento;
        private int? m_IdUltTipoEvento;
        /// <summary>
        /// Neither constructor assigns this list, so it starts null and a caller must assign one
        /// before adding items through Imagenes.
        /// </summary>
        private List<ImagenNacionalizacion> m_Imagenes;
        private bool m_InicioSIMNAC;

        /// <summary>
        /// Stored as a string, although the long constructor receives it as int?; see the
        /// conversion there.
        /// </summary>
        private string m_EstadoRecepcion;
        private string m_NroDocumento;
        private DateTime? m_FechaDerivacion;

        private string m_verDocumento;
        private string _observa;
        private string _Evaluador;
        #endregion                


        /// <summary>
        /// Sets VerDocumento to the fixed text "Ver Documento" and Observa to an empty string, so
        /// both read non-null on a fresh instance.
        /// </summary>
        public TramiteNac()
        {
            this.VerDocumento = "Ver Documento";
            this.Observa = "";
        }

        /// <summary>
        /// The parameters mix strings, ints and dates. m_IdUsrActual and m_IdEtapaActual are
        /// adjacent ints, and m_IdUltimaEtapa sits among the later arguments, so a transposed int
        /// compiles without error.
        /// </summary>
        public TramiteNac(string m_NumeroTramite, string m_IdDepOrigen, string m_IdDepActual,
            string m_IdAreaActual, int m_IdUsrActual, int m_IdEtapaActual, 
            string m_IdDocSalida, string m_NroDocSalida, DateTime? m_FechaDocSalida, DateTime? m_FechaFin,
            string m_EstadoActual, bool m_Completo, int? m_IdUltimaEtapa, int? m_EstadoRecepcion, string m_NroDocumento,
            DateTime? m_FechaDerivacion)
        {

            // This class declares no NumeroTramite field, so the value is assigned through the
            // inherited property.
            this.NumeroTramite = m_NumeroTramite;
            this.m_IdDepOrigen = m_IdDepOrigen;
            this.m_IdDepActual = m_IdDepActual;
            this.m_IdAreaActual = m_IdAreaActual;
            this.m_IdUsrActual = m_IdUsrActual;            
            this.m_IdEtapaActual = m_IdEtapaActual;
            this.m_IdDocSalida = m_IdDocSalida;
            this.m_NroDocSalida = m_NroDocSalida;
            this.m_FechaDocSalida = m_FechaDocSalida;
            this.m_FechaFin = m_FechaFin;
            this.m_EstadoActual = m_EstadoActual;
            this.m_Completo = m_Completo;
            this.m_IdUltimaEtapa = m_IdUltimaEtapa; 

            // No Convert.ToString overload takes int?, so the value is boxed to object. For
            // example, 3 becomes "3", and null becomes an empty string rather than null.
            this.EstadoRecepcion=Convert.ToString(m_EstadoRecepcion);
            this.NroDocumento=m_NroDocumento;
            this.FechaDerivacion=m_FechaDerivacion;
            // Observa is not set here. An instance built with this constructor therefore starts
            // with Observa null, while the parameterless constructor sets it to an empty string.
            this.VerDocumento = "Ver Documento";
        }

        #region[ Propiedades ]

        /// <summary>
        /// Campo "IdDepOrigen" de la Tabla "TB_InmTramite"
        /// </summary>
        public string IdDepOrigen
        {
            get { return m_IdDepOrigen; }
            set { m_IdDepOrigen = value; }
        }

        /// <summary>
        /// Campo "IdDepActual" de la Tabla "TB_InmTramite"
        /// </summary>
        public string IdDepActual
        {
            get { return m_IdDepActual; }
            set { m_IdDepActual = value; }
        }

        /// <summary>
        /// Campo "IdAreaActual" de la Tabla "TB_InmTramite"
        /// </summary>
        public string IdAreaActual
        {
            get { return m_IdAreaActual; }
            set { m_IdAreaActual = value; }
        }

        /// <summary>
        /// Campo "IdUsrActual" de la Tabla "TB_InmTramite"
        /// </summary>
        public int IdUsrActual
        {
            get { return m_IdUsrActual; }
            set { m_IdUsrActual = value; }
        }

        /// <summary>
        /// Campo "IdDocSalida" de la Tabla "TB_InmTramite"
        /// </summary>
        public string IdDocSalida
        {
            get { return m_IdDocSalida; }
            set { m_IdDocSalida = value; }
        }

        /// <summary>
        /// Campo "NroDocSalida" de la Tabla "TB_InmTramite"
        /// </summary>
        public string NroDocSalida
        {
            get { return m_NroDocSalida; }
            set { m_NroDocSalida = value; }
        }

        /// <summary>
        /// Campo "FechaDocSalida" de la Tabla "TB_InmTramite"
        /// </summary>
        public DateTime? FechaDocSalida
        {
            get { return m_FechaDocSalida; }
            set { m_FechaDocSalida = value; }
        }

        /// <summary>
        /// Campo "FechaFin" de la Tabla "TB_InmTramite"
        /// </summary>
        public DateTime? FechaFin
        {
            get { return m_FechaFin; }
            set { m_FechaFin = value; }
        }

        /// <summary>
        /// Campo "EstadoActual" de la Tabla "TB_InmTramite"
        /// </summary>
        public string EstadoActual
        {
            get { return m_EstadoActual; }
            set { m_EstadoActual = value; }
        }
        /// <summary>
        /// Campo "Completo" de la Tabla "TB_InmTramite"
        /// </summary>
        public bool Completo
        {
            get { return m_Completo; }
            set { m_Completo = value; }
        }

        /// <summary>
        /// Campo "IdEtapaActual" de la Tabla "TB_InmTramite"
        /// </summary>
        public int IdEtapaActual
        {
            get { return m_IdEtapaActual; }
            set { m_IdEtapaActual = value; }
        }

        /// <summary>
        /// Campo "IdUltimaEtapa" de la Tabla "TB_InmTramite"
        /// </summary>
        public int? IdUltimaEtapa
        {
            get { return m_IdUltimaEtapa; }
            set { m_IdUltimaEtapa = value; }
        }

        public int? IdUltimoEvento
        {
            get { return m_IdUltimoEvento; }
            set { m_IdUltimoEvento = value; }
        }

        public int? IdUltTipoEvento
        {
            get { return m_IdUltTipoEvento; }
            set { m_IdUltTipoEvento = value; }
        }

        /// <summary>
        /// Returns the stored list itself, so changes made through the returned reference show up
        /// on this instance.
        /// </summary>
        public List<ImagenNacionalizacion> Imagenes
        {
            get { return m_Imagenes; }
            set { m_Imagenes = value; }
        }

        public bool InicioSIMNAC
        {
            get { return m_InicioSIMNAC; }
            set { m_InicioSIMNAC = value; }
        }

         public string EstadoRecepcion
        {
            get { return m_EstadoRecepcion; }
            set { m_EstadoRecepcion = value; }
        }

        public string NroDocumento
        {
            get { return m_NroDocumento; }
            set { m_NroDocumento = value; }
        }

        public DateTime? FechaDerivacion
        {
            get { return m_FechaDerivacion; }
            set { m_FechaDerivacion = value; }
        }

        public string VerDocumento
        {
            get { return m_verDocumento; }
            set { m_verDocumento = value; }
        }

        public string Observa
        {
            get { return _observa; }
            set { _observa = value; }
        }

        /// <summary>
        /// The property is named sEvaluador while its field is _Evaluador, so code that binds by
        /// name must use sEvaluador.
        /// </summary>
        public string sEvaluador
        {
            get { return _Evaluador; }
            set { _Evaluador = value; }
        }
        #endregion
    }
}
