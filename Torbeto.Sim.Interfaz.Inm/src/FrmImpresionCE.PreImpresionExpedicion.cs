/*
 * Saves pre-print data for the current procedure. It reads the procedure, its person and its
 * existing inscription from the remote service, then builds a fresh InscripcionRce from fields of
 * both the inscription and the procedure. It sets an expiry date from the person's calidad and
 * age, and sends the result to the service together with the configured dependency. The procedure
 * and person read here overwrite the form's tramiteInmActual and Beneficiario fields, so other
 * members of the form see the refreshed values afterward.
 */
using System;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
///***Librerias para impresión PDF***///
using iTextSharp.text.pdf;
using System.Drawing.Printing;
using iTextSharp.text;
using System.Windows.Forms.Design.Behavior;
using Gma.QrCodeNet.Encoding;
using Gma.QrCodeNet.Encoding.Windows.Render;
using System.Drawing.Imaging;

namespace Torbeto.Sim.Interfaz.Inm
{
    /// <summary>
    /// Formulario para imprimir PDF
    /// </summary>
    internal partial class FrmImpresionCE : Form
    {
        #region Constructores

        #endregion

        #region Funciones

        /// <summary>
        /// Returns true once the service call completes. Any exception on the way, including a
        /// dereferenced null result, goes to SimException.LanzarError.
        /// </summary>
        private bool GrabarPreImpresionExpedicionCE()
        {
            try
            {
                // rce1 only supplies six fields. rce is a new object, so every property not
                // assigned below keeps InscripcionRce's default rather than the stored
                // inscription's value.
                InscripcionRce rce1 = new InscripcionRce();
                InscripcionRce rce = new InscripcionRce();

                // Must run first, because the person and inscription reads below use its IdPersona
                // and NumeroTramite.
                tramiteInmActual = Globales.ServicioRemoto.TramiteInmLeer(m_tramite.NumeroTramite, false);
                Beneficiario = Globales.ServicioRemoto.PersonaLeer(tramiteInmActual.IdPersona);

                rce1 = Globales.ServicioRemoto.InscripcionRceLeer(tramiteInmActual.NumeroTramite, false);
                rce.Anulado = rce1.Anulado;
                rce.FechaInicio = rce1.FechaInicio;
                rce.FechaVencRes = rce1.FechaVencRes;
                rce.IdInscripcion = rce1.IdInscripcion;
                rce.TipoInicio = rce1.TipoInicio;
                rce.NroCarnetAnterior = rce1.NroCarnetAnterior;

                // Only a calidad equal to 313 gets the age-dependent expiry.
                int idCalidad = Beneficiario.IdCalidad;

                if (idCalidad == 313)
                {
                    int iEdad = 0;

                    // Age is measured on dates only, so the time of day in either value cannot
                    // shift the result.
                    iEdad = Funciones.CalcularEdad(Beneficiario.FechaNacimiento.Date, m_fechaActual.Date);


                    // Example: a person aged 17 takes the else branch and gets 3 years, while a
                    // person aged exactly 18 gets 5.
                    if (iEdad >= 18)
                    {
                        rce.FechaCaducidad = m_fechaActual.AddYears(5);
                    }
                    else
                    {
                        rce.FechaCaducidad = m_fechaActual.AddYears(3);
                    }
                }
                else
                {
                    // Any other calidad gets 4 years regardless of age. Every branch adds to
                    // m_fechaActual itself, not to its Date, so any time component carries into
                    // FechaCaducidad.
                    rce.FechaCaducidad = m_fechaActual.AddYears(4);
                }
                
                // From here the procedure's state, identifiers, dates and document data are copied
                // one field at a time. A field left out of this list is not sent.
                rce.Automatico = tramiteInmActual.Automatico;
                rce.Cancelado = tramiteInmActual.Cancelado;
                rce.Completo = tramiteInmActual.Completo;
                rce.Culminado = tramiteInmActual.Culminado;
                rce.Torbeto = tramiteInmActual.Torbeto;
                rce.Errado = tramiteInmActual.Errado;
                rce.EstadoActual = tramiteInmActual.EstadoActual;
                rce.EtapaTramite = tramiteInmActual.EtapaTramite;
                rce.FechaDocSalida = tramiteInmActual.FechaDocSalida;
                rce.FechaFin = tramiteInmActual.FechaFin;
                rce.FechaHora = tramiteInmActual.FechaHora;
                rce.FechaHoraReg = tramiteInmActual.FechaHoraReg;
                rce.Gratuito = tramiteInmActual.Gratuito;
                rce.IdAreaActual = tramiteInmActual.IdAreaActual;
                rce.IdDepActual = tramiteInmActual.IdDepActual;
                rce.IdDependencia = tramiteInmActual.IdDependencia;
                rce.IdDepOrigen = tramiteInmActual.IdDepOrigen;
                rce.IdDocGarante = tramiteInmActual.IdDocGarante;
                rce.IdDocRepresentante = tramiteInmActual.IdDocRepresentante;
                rce.IdDocSalida = tramiteInmActual.IdDocSalida;
                rce.IdEtapaActual = tramiteInmActual.IdEtapaActual;
                rce.IdGarante = tramiteInmActual.IdGarante;
                rce.IdMotivoCancelacion = tramiteInmActual.IdMotivoCancelacion;
                rce.IdMotivoTramite = tramiteInmActual.IdMotivoTramite;
                rce.IdMovMigratorio = tramiteInmActual.IdMovMigratorio;
                rce.IdOrganizacion = tramiteInmActual.IdOrganizacion;
                rce.IdPersona = tramiteInmActual.IdPersona;
                rce.IdRepresentante = tramiteInmActual.IdRepresentante;
                rce.IdTipoTramite = tramiteInmActual.IdTipoTramite;
                rce.IdTramiteActual = tramiteInmActual.IdTramiteActual;
                rce.IdUltimaEtapa = tramiteInmActual.IdUltimaEtapa;
                rce.IdUltimoEvento = tramiteInmActual.IdUltimoEvento;
                rce.IdUltTipoEvento = tramiteInmActual.IdUltTipoEvento;
                rce.IdUsrActual = tramiteInmActual.IdUsrActual;
                rce.IdUsrDigita = tramiteInmActual.IdUsrDigita;
                // Imagenes and Pagos are assigned by reference, so rce and tramiteInmActual
                // point at the same collections.
                rce.Imagenes = tramiteInmActual.Imagenes;
                rce.ImportadoProv = tramiteInmActual.ImportadoProv;
                rce.NroDocGarante = tramiteInmActual.NroDocGarante;
                rce.NroDocRepresentante = tramiteInmActual.NroDocRepresentante;
                rce.NroDocSalida = tramiteInmActual.NroDocSalida;
                rce.NumeroTramite = tramiteInmActual.NumeroTramite;
                rce.NumeroTramiteOrigen = tramiteInmActual.NumeroTramiteOrigen;
                rce.Observaciones = tramiteInmActual.Observaciones;
                rce.Pagos = tramiteInmActual.Pagos;
                rce.Retenido = tramiteInmActual.Retenido;


                // Sends the assembled inscription with the configured dependency. If this throws,
                // the two form fields set above stay updated.
                Globales.ServicioRemoto.TramiteInmPreImpresionCE(rce, Globales.DependenciaConfigurada);

                return true;
                
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
                // Reached only if LanzarError returns instead of throwing.
                return false;
            }
        }
        #endregion

    }
}
