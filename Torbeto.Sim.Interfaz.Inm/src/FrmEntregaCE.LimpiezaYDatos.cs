// Helpers the screen's handlers call: reset, clearing, status text, stage and person loading.
using System;
using System.Collections.Generic;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;

namespace Torbeto.Sim.Interfaz.Inm
{
    partial class FrmEntregaCE
    {
        /// <summary>
        /// Forgets the loaded procedure, its stages and its person.
        /// </summary>
        private void InicializarVariables()
        {
            m_tramiteInm = null;
            m_listaEtapaTramite = null;
            m_etapaActual = null;
            m_persona = null;
            m_extranjero = null;
            m_Representante = null;
            m_ListaImagenExtrajero = null;
            m_lstImagenes = null;
            m_movmigraLista = new List<MovMigra>();
        }

        /// <summary>
        /// Clears the procedure, person, representative and image fields.
        /// </summary>
        private void Limpiar()
        {
            ctlEstadoExpe.Text = "";
            ctlFechaInicioTramite.Text = "";
            ctlFechaFinTramite.Text = "";
            ctlCodDepOrigen.Text = "";
            ctlDepOrigen.Text = "";
            ctlCodDepActual.Text = "";
            ctlDepActual.Text = "";
            ctlPaterno.Text = "";
            ctlMaterno.Text = "";
            ctlNombres.Text = "";
            ctlFechaNacimiento.Text = "";
            ctlEdad.Text = "";
            ctlNumPasaporte.Text = "";
            ctlDireccion.Text = "";
            ctlTelefono.Text = "";
            ctlEmail.Text = "";
            ctlCodCalidadMigratoria.Text = "";
            ctlCalidadMigratoria.Text = "";
            ctlFoto.Image = null;
            ctlFirma.Image = null;
            ctlHuellaDerecha.Image = null;
            ctlHuellaIzquierda.Image = null;
            LimpiarRepresentante();
        }

        /// <summary>
        /// Request status letter to its label; unknown codes give a single space.
        /// </summary>
        private string EstadoTramite(string e)
        {
            switch (e)
            {
                case "P": return "PENDIENTE";
                case "A": return "APROBADO";
                case "D": return "DENEGADO";
                case "R": return "ANULADO";
                case "E": return "DESISTIDO";
                case "B": return "ABANDONO";
                case "S": return "SUSTRACCION DE LA MATERIA";
                case "N": return "NO PRESENTADA";
                default: return " ";
            }
        }

        /// <summary>
        /// Loads the procedure's stages; the current stage is the last one listed.
        /// </summary>
        private void CargarEtapas(string NumeroTramite)
        {
            try
            {
                m_listaEtapaTramite = Globales.ServicioRemoto.EtapaTramiteInmListarPorNroTramite(NumeroTramite);
                m_etapaActual = m_listaEtapaTramite[m_listaEtapaTramite.Count - 1];
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }

        /// <summary>
        /// Fills the holder's fields from m_persona and its foreigner record.
        /// </summary>
        private void CargarDatosPersona()
        {
            if (m_persona == null) return;
            ctlPaterno.Text = m_persona.ApellidoPaterno;
            ctlMaterno.Text = m_persona.ApellidoMaterno;
            ctlNombres.Text = m_persona.Nombre;
            ctlCodSexo.SelectedValue = m_persona.Sexo ?? "";
            ctlFechaNacimiento.Text = m_persona.FechaNacimiento.ToString("dd/MM/yyyy");
            ctlEdad.Text = Funciones.CalcularEdad(m_persona.FechaNacimiento, fechaActu).ToString();
            ctlNumPasaporte.Text = m_persona.UltimoPasaporte ?? "";
            ctlCodEstadoCivil.SelectedValue = m_persona.IdEstadoCivil ?? "";
            ctlCodNacionalidad.SelectedValue = m_persona.IdPaisNacionalidad ?? "";
            ctlCodPaisNacimiento.SelectedValue = m_persona.IdPaisNacimiento ?? "";
            ctlCodPaisResidencia.SelectedValue = m_persona.IdPaisResidencia ?? "";
            if (Globales.CalidadMigratoriaMaestro.ContainsKey(m_persona.IdCalidad))
            {
                ctlCodCalidadMigratoria.Text = Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Sigla;
                ctlCalidadMigratoria.Text = Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Descripcion;
            }
            m_extranjero = Globales.ServicioRemoto.ExtranjeroLeer(m_persona.IdPersona);
            if (m_extranjero != null)
            {
                ctlDireccion.Text = m_extranjero.Domicilio;
                ctlTelefono.Text = m_extranjero.Telefono;
                ctlEmail.Text = m_extranjero.Email;
                ctlUbigeoDomicilio.SelectedValue = m_extranjero.IdUbigeoDomicilio ?? "";
                ctlFechaInicial.Text = m_extranjero.FechaInicial.HasValue ? m_extranjero.FechaInicial.Value.ToString("dd/MM/yyyy") : "";
                ctlFechaEstadia.Text = m_extranjero.FechaEstadia.HasValue ? m_extranjero.FechaEstadia.Value.ToString("dd/MM/yyyy") : "";
            }
        }
    }
}

namespace Torbeto.Sim.Interfaz.Inm
{
    /// <summary>Kind of fingerprint check a dependency enables its reader for (1 PTP and 2 CE are
    /// the values the other screens send; delivery is the next).</summary>
    internal enum TipoVerificacion
    {
        Entrega = 3
    }

    /// <summary>VerificarBiometriaWsq's answers (1 when the fingers match, as FrmValidarHuellasEntregaCE reads it).</summary>
    internal enum TipoTransaccion
    {
        HuellaCorrecta = 1
    }

    /// <summary>Which text of a motive MotivoListarporTipo returns.</summary>
    internal enum CTipoMotivo : byte
    {
        Mensaje = 1
    }
}
