// Fields the screen's handlers share.
using System;
using System.Collections.Generic;
using Torbeto.Sim.Comun;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;

namespace Torbeto.Sim.Interfaz.Inm
{
    partial class FrmCambioConsuladoVisa
    {
        /// <summary>
        /// Like every reference field here, it is null until assigned, so reads need an assignment
        /// first.
        /// </summary>
        private List<Dependencia> colConsulado;
        private Agregado m_Agregado;
        private CambioConsulado m_consulado;
        /// <summary>
        /// Two separate DocumentoOficial fields, so both documents can be held at the same time.
        /// </summary>
        private DocumentoOficial m_DocumentoOficios;
        private DocumentoOficial m_DocumentoResolucion;
        private EtapaTramiteInm m_etapaActual;
        private Agregado m_Garante;
        /// <summary>
        /// Two distinct Persona list fields, each null until assigned.
        /// </summary>
        private List<Persona> m_listaBeneficiarios;
        private List<Persona> m_listaBeneficiariosVisa;
        private Persona m_persona;
        /// <summary>
        /// A string field, so an unset value is null, not an empty string.
        /// </summary>
        private string m_tipoCalidad;
        private TramiteInm m_tramiteInmVisa;
        private TramiteSige m_tramiteSige;
        private Visa m_visa;
        /// <summary>
        /// Declared apart from m_tramiteInmVisa; the two TramiteInm fields are independent.
        /// </summary>
        private TramiteInm tramiteInmActual;
    }
}
