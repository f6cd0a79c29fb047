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
        /// Builds the pre-print card record for the current case and sends it to the remote
        /// service. Returns true only when the remote call completes; any exception is passed to
        /// SimException.LanzarError and the method returns false.
        /// </summary>
        private bool GrabarPreImpresionExpedicionCE()
        {
            try
            {
                InscripcionRce rce1 = new InscripcionRce();
                // rce1 is only a source to copy from; rce is the new object that gets sent, so
                // fields not copied below stay at their defaults.
                InscripcionRce rce = new InscripcionRce();

                // The case is re-read from the service by its number rather than taken from
                // m_tramite, so the record is built from the current server state. The lookup must
                // come first because the person and the registration are both keyed on it.
                tramiteInmPruebita = Globales.ServicioRemoto.TramiteInmLeer(m_tramite.NumeroTramite, false);
                Beneficiario = Globales.ServicioRemoto.PersonaLeer(tramiteInmPruebita.IdPersona);

                // Only these six registration fields carry over from the existing record;
                // everything else comes from the case read above or from the expiry rule below.
                rce1 = Globales.ServicioRemoto.InscripcionRceLeer(tramiteInmPruebita.NumeroTramite, false);
                rce.Anulado = rce1.Anulado;
                rce.FechaInicio = rce1.FechaInicio;
                rce.FechaVencRes = rce1.FechaVencRes;
                rce.IdInscripcion = rce1.IdInscripcion;
                rce.TipoInicio = rce1.TipoInicio;
                rce.NroCarnetAnterior = rce1.NroCarnetAnterior;

                // The expiry depends on the holder's status code as stored on the person record.
                int idCalidad = Beneficiario.IdCalidad;

                // Status 313 gets an age-based term; every other status gets a flat four years.
                if (idCalidad == 313)
                {
                    int iEdad = 0;

                    // Age is taken at m_fechaActual with both dates truncated to midnight, so the
                    // time of day does not shift a birthday boundary.
                    iEdad = Funciones.CalcularEdad(Beneficiario.FechaNacimiento.Date, m_fechaActual.Date);


                    // The threshold is inclusive: a holder who turns 18 on m_fechaActual already
                    // gets the five-year term.
                    if (iEdad >= 18)
                    {
                        // Example: m_fechaActual 10 Mar gives an expiry of 10 Mar five years
                        // later. AddYears keeps the time of day and moves 29 Feb to 28 Feb in a
                        // non-leap year.
                        rce.FechaCaducidad = m_fechaActual.AddYears(5);
                    }
                    else
                    {
                        // Under 18 gets three years. The term is fixed at issue even if the holder
                        // comes of age before it ends.
                        rce.FechaCaducidad = m_fechaActual.AddYears(3);
                    }
                }
                else
                {
                    // Four years for any status other than 313, whatever the age.
                    rce.FechaCaducidad = m_fechaActual.AddYears(4);
                }
                
                // The case fields are copied one by one onto the registration object. A field
                // added to the case is not sent unless a line is added here.
                rce.Automatico = tramiteInmPruebita.Automatico;
                rce.Cancelado = tramiteInmPruebita.Cancelado;
                rce.Completo = tramiteInmPruebita.Completo;
                rce.Culminado = tramiteInmPruebita.Culminado;
                rce.Torbeto = tramiteInmPruebita.Torbeto;
                rce.Errado = tramiteInmPruebita.Errado;
                rce.EstadoActual = tramiteInmPruebita.EstadoActual;
                rce.EtapaTramite = tramiteInmPruebita.EtapaTramite;
                rce.FechaDocSalida = tramiteInmPruebita.FechaDocSalida;
                rce.FechaFin = tramiteInmPruebita.FechaFin;
                rce.FechaHora = tramiteInmPruebita.FechaHora;
                rce.FechaHoraReg = tramiteInmPruebita.FechaHoraReg;
                rce.Gratuito = tramiteInmPruebita.Gratuito;
                rce.IdAreaActual = tramiteInmPruebita.IdAreaActual;
                rce.IdDepActual = tramiteInmPruebita.IdDepActual;
                rce.IdDependencia = tramiteInmPruebita.IdDependencia;
                rce.IdDepOrigen = tramiteInmPruebita.IdDepOrigen;
                rce.IdDocGarante = tramiteInmPruebita.IdDocGarante;
                rce.IdDocRepresentante = tramiteInmPruebita.IdDocRepresentante;
                rce.IdDocSalida = tramiteInmPruebita.IdDocSalida;
                rce.IdEtapaActual = tramiteInmPruebita.IdEtapaActual;
                rce.IdGarante = tramiteInmPruebita.IdGarante;
                rce.IdMotivoCancelacion = tramiteInmPruebita.IdMotivoCancelacion;
                rce.IdMotivoTramite = tramiteInmPruebita.IdMotivoTramite;
                rce.IdMovMigratorio = tramiteInmPruebita.IdMovMigratorio;
                rce.IdOrganizacion = tramiteInmPruebita.IdOrganizacion;
                rce.IdPersona = tramiteInmPruebita.IdPersona;
                rce.IdRepresentante = tramiteInmPruebita.IdRepresentante;
                rce.IdTipoTramite = tramiteInmPruebita.IdTipoTramite;
                rce.IdTramiteActual = tramiteInmPruebita.IdTramiteActual;
                rce.IdUltimaEtapa = tramiteInmPruebita.IdUltimaEtapa;
                rce.IdUltimoEvento = tramiteInmPruebita.IdUltimoEvento;
                rce.IdUltTipoEvento = tramiteInmPruebita.IdUltTipoEvento;
                rce.IdUsrActual = tramiteInmPruebita.IdUsrActual;
                rce.IdUsrDigita = tramiteInmPruebita.IdUsrDigita;
                // Imagenes and Pagos are assigned by reference, so rce and tramiteInmPruebita
                // point at the same collections.
                rce.Imagenes = tramiteInmPruebita.Imagenes;
                rce.ImportadoProv = tramiteInmPruebita.ImportadoProv;
                rce.NroDocGarante = tramiteInmPruebita.NroDocGarante;
                rce.NroDocRepresentante = tramiteInmPruebita.NroDocRepresentante;
                rce.NroDocSalida = tramiteInmPruebita.NroDocSalida;
                rce.NumeroTramite = tramiteInmPruebita.NumeroTramite;
                rce.NumeroTramiteOrigen = tramiteInmPruebita.NumeroTramiteOrigen;
                rce.Observaciones = tramiteInmPruebita.Observaciones;
                rce.Pagos = tramiteInmPruebita.Pagos;
                rce.Retenido = tramiteInmPruebita.Retenido;


                // The office sent with the record is the one configured on this workstation, not
                // the case's own IdDependencia.
                Globales.ServicioRemoto.TramiteInmPreImpresionCE(rce, Globales.DependenciaConfigurada);

                return true;
                
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
                return false;
            }
        }
        #endregion

    }
}
