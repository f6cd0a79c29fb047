/*
 * Loads a procedure for carné printing and manages the form's two print queues. When the
 * procedure-number box is validated, the number is normalized and the procedure is fetched from
 * Globales.ServicioRemoto. It then passes a chain of checks: pending state, cancellation, allowed
 * type, permission, printing stage, linked person, payment and registration form. Each failed
 * check stops the chain with a message. m_tramite is swapped back and forth between the typed
 * procedure, kept in m_tramiteDuplicado, and the procedure returned by RetornaTramiteCarnet, so
 * each step reads the one it needs. InsertTramite keeps duplicates out of the queue grids, and the
 * Load handler sets the thread culture and fills the printer list.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Globalization;
using System.Threading;

using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Interfaz.Comun.UserControls;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Seguridad;
using Gma.QrCodeNet.Encoding;


namespace Torbeto.Sim.Interfaz.Inm
{
    internal partial class FrmImpresionCE : Form
    {

        /// <summary>
        /// Looks the carnet up by m_tramite's number, not by the guid argument, so m_tramite must
        /// be set before calling. When no record exists it shows a message and returns "".
        /// </summary>
        private string LeerNumeroCE(Guid guid)
        {

            CarnetExtranjeria ce = Globales.ServicioRemoto.CarnetExtranjeriaLeerPorNumeroTramite(m_tramite.NumeroTramite);
            if (ce == null)
            {
                MessageBox.Show("Aún no existe el registro del CE. Envíe a cola para crearlo.", "Atención: " + m_tramite.NumeroTramite + ".", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return "";
            }

            int longitud = ce.NumeroCarnet.Trim().Length;
            // A value such as " 12345678 " trims to 8 characters and comes back as "12345678". A
            // value of 9 or more characters once trimmed comes back exactly as stored, padding
            // included.
            if (longitud < 9)
            {
                return ce.NumeroCarnet.Trim();
            }

            return ce.NumeroCarnet;


        }


        /// <summary>
        /// Returns false when sNumeroTramite already appears in the first column of the chosen
        /// grid, and true otherwise, including for an empty grid. An nGrilla of 1 selects the CE
        /// queue grid and any other value selects the ficha grid; tipo only feeds the warning text.
        /// </summary>
        private bool InsertTramite(Int32 nGrilla, String sNumeroTramite)
        {
            bool TramiteInsertado = true;

            DataGridView mDGV;
            String tipo = "Fichas";
            if (nGrilla == 1)
            {
                mDGV = grdColaCE;
                tipo = "CE";
            }
            else
            {
                mDGV = grdFicha;
            }

            for (int Indice = 0; Indice < mDGV.RowCount; Indice++)
            {
                // The comparison is exact and case-sensitive on the cell text, so a number with
                // extra spaces does not count as a match. The first match shows one warning and
                // ends the scan.
                if (sNumeroTramite.Equals(mDGV.Rows[Indice].Cells[0].Value.ToString()))
                {
                    MessageBox.Show("El número de trámite " + sNumeroTramite + " ya está en la cola de impresión de " + tipo + ".", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    TramiteInsertado = false;
                    break;

                }
            }
            return TramiteInsertado;
        }

        private void FrmImpresionCE_Load(object sender, EventArgs e)
        {
            // The thread culture is set first so that later date formatting on this thread gives
            // dd/MM/yyyy, and long dates show invariant (English) month names.
            CultureInfo myCI = (CultureInfo)CultureInfo.InvariantCulture.Clone();
            myCI.DateTimeFormat.ShortDatePattern = "dd/MM/yyyy";
            myCI.DateTimeFormat.LongDatePattern = "dd MMMM yyyy";
            Thread.CurrentThread.CurrentCulture = myCI;
            Thread.CurrentThread.CurrentUICulture = myCI;

            // The form opens with both labeled text boxes hidden and the front side selected.
            labelTextBoxHorizontal.Habilitar_visible(false);
            labelTextBoxInclinado.Habilitar_visible(false);
            VerAnverso(true);


            DateTime FechaActual = Globales.ServicioRemoto.FechaActual();
            int tipoTramiteInsRce = Convert.ToInt32(Globales.ServicioRemoto.ParametroLeerUnParam("ID_TIPOTRAMITE_INS_RCE"));
            int tipoTramiteDupCe = Convert.ToInt32(Globales.ServicioRemoto.ParametroLeerUnParam("ID_TIPOTRAMITE_DUP_CE"));
            int tipoTramiteRenovCe = Convert.ToInt32(Globales.ServicioRemoto.ParametroLeerUnParam("ID_TIPOTRAMITE_RENOV_CE"));

            // A failure while listing local printers is only reported, so the form still loads,
            // just without those printers in the combo box.
            try
            {
                cbImpresoraLista.Items.AddRange(ImpresoraLocal.Listar());
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }


        }

        /// <summary>
        /// The two side handlers set opposite visibility on picAnverso and picReverso and pass the
        /// matching flag to VerAnverso.
        /// </summary>
        private void rdbAnverso_Click(object sender, EventArgs e)
        {
            picAnverso.Visible = false;
            picReverso.Visible = true;
            VerAnverso(true);
        }

        private void rdbReverso_Click(object sender, EventArgs e)
        {
            picAnverso.Visible = true;
            picReverso.Visible = false;
            VerAnverso(false);
        }

        /// <summary>
        /// Runs the whole load-and-check sequence for the typed number. Every failed check shows a
        /// message and returns, leaving in place whatever state was already assigned, such as
        /// m_tramite, m_persona or m_idTramite.
        /// </summary>
        private void ctlNroTramite_Validated(object sender, EventArgs e)
        {

            // The cast throws for a sender that is not a TextBox; the null check only covers a
            // null sender.
            TextBox txtSender = (TextBox)sender;
            if (txtSender == null) return;

            if (ctlNroTramite.Text.Trim() == "") return;

            // Any entry that is not exactly 11 characters is rebuilt from three parts: two
            // characters of the configured dependency's prefix, the last two digits of the year,
            // and seven digits. For example, "123" pads to "0000123", while "123456789" keeps only
            // its last seven, "3456789". The length test uses the untrimmed text, but the rebuild
            // uses the trimmed text.
            if (ctlNroTramite.Text.Length != 11)
            {
                ctlNroTramite.Text = Globales.DependenciaMaestro[Globales.DependenciaConfigurada.PadRight(3)].PrefijoTramite.Substring(0, 2) +
                                          DateTime.Today.Year.ToString().Substring(2, 2) +
                                          ctlNroTramite.Text.Trim().PadLeft(7, '0').Substring(ctlNroTramite.Text.Trim().PadLeft(7, '0').Length - 7, 7);

            }


            m_tramite = Globales.ServicioRemoto.TramiteInmLeer(ctlNroTramite.Text.Trim(), true);
            m_TramiteMod = m_tramite;
            if (m_tramite == null)
            {
                MessageBox.Show("Ingrese correctamente el número de trámite.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            else if (m_tramite != null && m_tramite.EstadoActual.Trim() != "P")
            {
                MessageBox.Show("El Trámite " + ctlNroTramite.Text + " no se encuentra en estado pendiente.\nVerificar.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }


            // Expedition procedures get their pre-print record saved here, before any of the later
            // checks run.
            if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.EXPEDICION_CE)
            {
                GrabarPreImpresionExpedicionCE();
            }


            // m_tramiteDuplicado keeps the typed procedure. For duplicates and data-modification
            // procedures, m_tramite becomes the procedure RetornaTramiteCarnet returns, and
            // m_idTramite takes that procedure's number.
            m_tramiteDuplicado = m_tramite;
            if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.DUP_CE || EsTramiteModificacionDatos(m_tramite))
            {
                m_tramite = RetornaTramiteCarnet(m_tramite);
            }
            m_idTramite = m_tramite.NumeroTramite;
            try
            {
                // A fresh read of the resolved procedure, so the cancellation and type checks
                // below apply to it rather than to the typed one.
                m_tramite = Globales.ServicioRemoto.TramiteInmLeer(m_idTramite, true);
                if (m_tramite == null)
                {
                    MessageBox.Show("El Trámite " + ctlNroTramite.Text + " no existe. Verifique el número ingresado.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                string sMotivoCancelacion = "";
                if (m_tramite.Cancelado)
                {
                    // The motive description is looked up only when an id is present; otherwise
                    // the message shows an empty motive.
                    if (m_tramite.IdMotivoCancelacion != null)
                    {
                        sMotivoCancelacion = Globales.MotivoTramiteMaestro[Convert.ToInt32(m_tramite.IdMotivoCancelacion)].Descripcion;
                    }
                    MessageBox.Show("El Trámite ingresado ha sido cancelado.\r\n Motivo: " + sMotivoCancelacion.Trim(), "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }


                // Only the six types held in the nTram fields continue. Any other type gets a
                // message naming it from TipoTramiteMaestro.
                if (m_tramite.IdTipoTramite != nTramIRCE && m_tramite.IdTipoTramite != nTramDUPC && m_tramite.IdTipoTramite != nTramRENOVCE && m_tramite.IdTipoTramite != nTramCCM &&
                    m_tramite.IdTipoTramite != nTramMODACT && m_tramite.IdTipoTramite != nTramEDC)
                {
                    MessageBox.Show("El tipo de trámite " + Globales.TipoTramiteMaestro[m_tramite.IdTipoTramite].Descripcion + " con Número " + ctlNroTramite.Text +
                                                            "\r\nno requiere Impresión del Carné de Extranjeria.", "Observación", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                if (!Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "IMPRESION_CE", true, true))
                {
                    return;
                }

                // The stage check and the person lookup go back to the typed procedure.
                m_tramite = m_tramiteDuplicado;
                if (!ValidaEtapaImp())
                {
                    MessageBox.Show("El trámite número " + ctlNroTramite.Text + "\r\n no se encuentra en la etapa de Impresión iniciada", "Observación:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }


                if (m_tramite.IdPersona == Guid.Empty)
                {
                    MessageBox.Show("El trámite aún no tiene asociada un registro de Persona.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                m_persona = Globales.ServicioRemoto.PersonaLeer(m_tramite.IdPersona);
                if (m_persona != null)
                {


                    m_CarnetExtrUlt = Globales.ServicioRemoto.CarnetExtranjeriaLeerUltimo(m_persona.IdPersona);


                    //*****validaciones antes de Impresión
                    ExoPagTramVulner m_ExoneraBachiller = new ExoPagTramVulner();
                    m_ExoneraBachiller = Globales.ServicioRemoto.LeerExoDerPagTram(m_tramiteDuplicado.NumeroTramite);
                    // Payment is required only when all of these hold: there is no exemption
                    // record, the typed procedure is INS_RCE, the person's migratory category is
                    // none of the listed convention categories, and its sigla is not "HUM". In
                    // that case a missing payment record for the fixed code stops printing.
                    if (m_ExoneraBachiller == null && m_tramiteDuplicado.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.INS_RCE &&
                        m_persona.IdCalidad != (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.Bajo_Convenio_humanitarios_DS_23 && m_persona.IdCalidad != (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.Bajo_Convenio_humanitarios_PTL && m_persona.IdCalidad != (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.Bajo_Convenio_tuberculosis_DS_23 && m_persona.IdCalidad != (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.Bajo_Convenio_tuberculosis_PTL && m_persona.IdCalidad != (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.Bajo_Convenio_seguridad_DS_23 && m_persona.IdCalidad != (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.Bajo_Convenio_seguridad_PTL
                        && m_persona.IdCalidad != (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.Supervenientes_Convenio_humanitarios_DS_23 && m_persona.IdCalidad != (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.Supervenientes_Convenio_humanitarios_PTL && Globales.ServicioRemoto.CalidadMigratoriaLeer(m_persona.IdCalidad).Sigla != "HUM")
                    {
                        Pagos m_Pagos = new Pagos();
                        m_Pagos = Globales.ServicioRemoto.PagosLeer(m_tramiteDuplicado.NumeroTramite, "1872");
                        if (m_Pagos == null)
                        {
                            MessageBox.Show("No se puede Imprimir el Carné ni la Ficha en el trámite " + m_tramite.NumeroTramite + ", porque no tiene registrado el Recibo por derecho de trámite, las excepciones según TUPA son los (Asilados, Refugiados y Familiar de Oficial).", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }

                    }

                    // The swap is repeated so that the registration-form lookup, the re-read and
                    // the carnet load all use the resolved procedure's number.
                    m_tramite = m_tramiteDuplicado;
                    if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.DUP_CE || EsTramiteModificacionDatos(m_tramite))
                    {
                        m_tramite = RetornaTramiteCarnet(m_tramite);
                    }

                    FichaInscripcion m_FichaIns = Globales.ServicioRemoto.FichaInscripcionLeerPorNumeroTramite(m_tramite.NumeroTramite);
                    m_tramite = Globales.ServicioRemoto.TramiteInmLeer(m_tramite.NumeroTramite, true);
                    if (m_FichaIns != null)
                    {
                        // The consultation audit is recorded only when a registration form exists,
                        // and before CargarCE runs. idPersonaValidarPersona and docDetalleValidar
                        // are passed by ref, so the call can change them.
                        AuditoriaConsultaData.registrarAuditoriaConsulta(m_tramite.IdPersona, m_tramite.NumeroTramite, ref idPersonaValidarPersona, ref docDetalleValidar, this.Text.Trim(), "CETR", "");
                        CargarCE(m_tramite.NumeroTramite, m_FichaIns, false);
                    }
                    else
                    {
                        MessageBox.Show("Genere la ficha de Inscripción para el trámite.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    if (m_persona == null) return;
                    if (m_persona.IdCalidad == (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.TRAA_CIENT_INVE_U_DOC || m_persona.IdCalidad == (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.RESID_ASILADO)
                    {
                        DateTime FechaActual = Globales.ServicioRemoto.FechaActual();

                    }

                }
                else
                {
                    MessageBox.Show("Hay un problema con el registro de la persona asociada a este trámite.", "Error:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // A third swap, so GenerarOcr gets the person read earlier together with the
                // resolved procedure's number.
                m_tramiteDuplicado = m_tramite;
                if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.DUP_CE || EsTramiteModificacionDatos(m_tramite))
                {
                    m_tramite = RetornaTramiteCarnet(m_tramite);
                }

                GenerarOcr(m_persona, m_tramite.NumeroTramite);

                // From here on m_tramite stays as the typed procedure. Its type decides which
                // queue checkboxes and register button are shown; a type matching none of the
                // branches leaves those controls as they were.
                m_tramite = m_tramiteDuplicado;
                if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.DUP_CE || EsTramiteModificacionDatos(m_tramite))
                {
                    chkCE_Cola.Visible = true;
                    chkFicha_Cola.Visible = true;
                    cmdRegistraFicha.Visible = false;
                }
                else if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.INS_RCE || m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.CAM_CALMIG)//CE duplicdo ó por primera vez
                {
                    chkCE_Cola.Visible = false;
                    chkFicha_Cola.Visible = true;
                    cmdRegistraFicha.Visible = true;
                }
                else if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.RENOV_CE)// Renovación CE
                {
                    chkCE_Cola.Visible = true;
                    chkFicha_Cola.Visible = true;
                    cmdRegistraFicha.Visible = false;
                }
                cmdEnviarCola.Focus();
            }
            catch (Exception Ex)
            {
                // Any exception inside the sequence goes to SimException.LanzarError. The number
                // normalization, first read and pre-print save before the try are not covered by
                // this handler.
                SimException.LanzarError(Ex);
            }
        }
    }
}
