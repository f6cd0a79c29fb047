/*
 * Fills the migratory-quality panel of an immigration case and runs the checks that decide whether
 * a person or a stage may move forward. CargarDatosCalidad loads the quality-change record into
 * m_CCM and the person into m_persona through Globales.ServicioRemoto, then shows current and
 * requested quality from the CalidadMigratoriaMaestro table. When there is no change record, it
 * falls back to the person's own quality and to MostrarCalSolicitadaActualizada. ValidarPersona,
 * ValidarPersona2, validarAlertas and validarEtapas read m_persona, and validarEtapas also passes
 * m_CCM on, so these fields should be loaded before those checks run. Each check shows a message
 * box and returns false to stop the caller.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using System.Drawing.Printing;
using Gma.QrCodeNet.Encoding;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmRegularizacionMigratoriaEx : Form
    {
        /// <summary>
        /// Does nothing when the argument is null. Any exception raised while loading goes to
        /// SimException.LanzarError, so controls filled before the failing step keep their new
        /// values.
        /// </summary>
        private void CargarDatosCalidad(TramiteInm m_tramiteInm)
        {
            try
            {
                if (m_tramiteInm != null)
                {
                    // m_CCM is replaced on every call, and a null result sends control to the else
                    // branch below, which works from the person alone.
                    m_CCM = Globales.ServicioRemoto.CambioCalMigLeer(m_tramiteInm.NumeroTramite,false);
                    m_persona = Globales.ServicioRemoto.PersonaLeer(m_tramiteInm.IdPersona);
                    if (m_CCM != null)
                    {
                        // Text fields get the sigla and description, while the Tag properties set
                        // below keep the numeric ids, so later code can read the ids without
                        // parsing text.
                        ctlCodCalmigActual.Text = Globales.CalidadMigratoriaMaestro[m_CCM.IdCalAnterior].Sigla;
                        ctlDesCalmigActual.Text = Globales.CalidadMigratoriaMaestro[m_CCM.IdCalAnterior].Descripcion;
                        // A null Tipo becomes an empty string. In that case the T/R switch further
                        // down matches nothing and ctlFecha keeps whatever text it had.
                        cmdTipoCalidad.Text = Globales.CalidadMigratoriaMaestro[m_CCM.IdCalSolicitada].Tipo==null ? "":Globales.CalidadMigratoriaMaestro[m_CCM.IdCalSolicitada].Tipo;
                        ctlCodCalmigNueva.Text = Globales.CalidadMigratoriaMaestro[m_CCM.IdCalSolicitada].Sigla;
                        ctlCalMigNueva.Text = Globales.CalidadMigratoriaMaestro[m_CCM.IdCalSolicitada].Descripcion;
                        ctlCodCalmigActual.Tag = m_CCM.IdCalAnterior;
                        ctlCodCalmigNueva.Tag = m_CCM.IdCalSolicitada;
                        ctlDescTipoCal.Text = Globales.CalidadMigratoriaMaestro[m_CCM.IdCalSolicitada].DescripcionTipo == null ? "" : Globales.CalidadMigratoriaMaestro[m_CCM.IdCalSolicitada].DescripcionTipo; 
                        ctlTiempoVisa.Text = m_CCM.Permanencia.ToString();
                        

                        // The comparison trims TipoPermanencia, but the switch below does not, so
                        // a padded "A" still enters this block without setting label3.
                        if (m_CCM.TipoPermanencia.Trim() == "A")
                        {
                            chkCArg.Visible = false;
                            chkAMSur.Visible = false;
                            chkRegResid.Visible = false;
                           
                            // The check boxes are hidden, yet their Checked state is still copied
                            // from m_CCM, so code that reads them later gets the stored agreement
                            // flags.
                            chkAMSur.Checked = m_CCM.AcuerdoMercoSur;
                            chkCArg.Checked = m_CCM.ConvenioArgentina;
                            chkRegResid.Checked = m_CCM.RegularResidencia;


                            chkAMSur.Visible = false;
                            chkCArg.Visible = false;
                            chkRegResid.Visible = false;
                        }
                        // A stay in days ("D") labels the field in days, the other two units as
                        // years; no other value changes the label here.
                        switch (m_CCM.TipoPermanencia)
                        {
                            case "D":
                                label3.Text = "DIAS";
                                break;
                            case "M":
                                label3.Text = "AÑO";
                                break;
                            case "A":
                                label3.Text = "AÑO";
                                break;
                        }
                        // m_DocumentoResolucion is read as it stands when this runs. Nothing here
                        // assigns it.
                        if (m_DocumentoResolucion != null)
                        {
                            if (m_DocumentoResolucion.FechaEnvio != null)
                            {
                                // The expiry shown is the send date plus the stay. For example,
                                // Tipo "T" with Permanencia 90 gives the send date plus 90 days,
                                // and Tipo "R" with Permanencia 2 gives the send date plus two
                                // years. Any other Tipo leaves ctlFecha unchanged.
                                switch (cmdTipoCalidad.Text)
                                {
                                    case "T":
                                        ctlFecha.Text = m_DocumentoResolucion.FechaEnvio.Value.AddDays(m_CCM.Permanencia).ToShortDateString();
                                        break;
                                    case "R":
                                        ctlFecha.Text = m_DocumentoResolucion.FechaEnvio.Value.AddYears(m_CCM.Permanencia).ToShortDateString();
                                        break;
                                }
                            }
                            // Both dates must be present. They are then shown through
                            // Convert.ToString, which uses the default DateTime format and so
                            // includes the time part.
                            if (m_CCM.FechaAprobacion != null && m_CCM.FechaVencimiento != null)
                            {
                                ctlFechaApro.Text = Convert.ToString(m_CCM.FechaAprobacion);
                                ctlFechaVenci.Text = Convert.ToString(m_CCM.FechaVencimiento);
                            }

                        }

                        // With a reviewer file and case type 55 or 58, the requested-quality combo
                        // and code field are locked. In every other case their Enabled state is
                        // left as it was.
                        int nRevisor = Globales.ServicioRemoto.ExisteExpedienteRevisor(m_tramiteInm.NumeroTramite);
                        if (nRevisor > 0)
                        {
                            if (m_tipoTramite == 55 || m_tipoTramite == 58)
                            {
                                cmdTipoCalidad.Enabled = false;
                                ctlCodCalmigNueva.Enabled = false;
                            }
                        }
                        // When a reviewer file exists and the current stage is one of the four
                        // listed, MostrarCalSolicitadaActualizada overwrites both the current
                        // quality taken from m_persona and the requested quality set above.
                        // m_etapaActual must already be assigned at this point.
                        int nExpRev = Globales.ServicioRemoto.ExisteExpedienteRevisor(m_tramiteInm.NumeroTramite);
                        if (nExpRev > 0)
                        {
                            if (m_etapaActual.IdEtapa == 11 || m_etapaActual.IdEtapa == 12 || m_etapaActual.IdEtapa == 2 || m_etapaActual.IdEtapa == 23)
                            {
                                MostrarCalSolicitadaActualizada(m_tramiteInm.NumeroTramite);
                            }
                        }
                    }
                    else
                    {
                        if (m_persona != null)
                        {
                            ctlCodCalmigActual.Text = Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Sigla;
                            ctlDesCalmigActual.Text = Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Descripcion.ToString();
                            ctlCodCalmigActual.Tag = m_persona.IdCalidad;
                            switch (Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Tipo)
                            {
                                case "T":
                                    ctlDesTipoCalActual.Text = "TEMPORAL";
                                    break;
                                case "R":
                                    ctlDesTipoCalActual.Text = "RESIDENTE";
                                    break;
                                case "I":
                                    ctlDesTipoCalActual.Text = "INMIGRANTE";
                                    break;
                                case "N":
                                    ctlDesTipoCalActual.Text = "NO DEFINIDO";
                                    break;
                            }

                        }
                        // Runs whether or not m_persona is null. It repeats the person fill above
                        // and then applies the reviewer-file logic on its own.
                        MostrarCalSolicitadaActualizada(m_tramiteInm.NumeroTramite);
                        int nRevisor = Globales.ServicioRemoto.ExisteExpedienteRevisor(m_tramiteInm.NumeroTramite);
                        // Only stage 2 toggles the requested-quality controls: locked when a
                        // reviewer file exists, unlocked when none does. Other stages keep the
                        // current state.
                        if (nRevisor > 0)
                        {
                            if (m_etapaActual.IdEtapa == 2)
                            {
                                cmdTipoCalidad.Enabled = false;
                                ctlCodCalmigNueva.Enabled = false;
                            }
                        }
                        else
                        {
                            if (m_etapaActual.IdEtapa == 2)
                            {
                                cmdTipoCalidad.Enabled = true;
                                ctlCodCalmigNueva.Enabled = true;
                            }
                        }
                    }


                    // Appeal state is looked up with the case number of tramiteInmActual, not
                    // the m_tramiteInm argument, so both must refer to the same case for the label
                    // to be right.
                    m_ApelTramListaDIN4 = Globales.ServicioRemoto.ListTramRegApeladosDINDG(tramiteInmActual.NumeroTramite);
                    // Ends up true only when the first entry for this case is an active appeal,
                    // meaning bApelacion is true and bAnulado is not true.
                    bool bap = false;

                    
                    if (m_ApelTramListaDIN4 != null && m_ApelTramListaDIN4.Count > 0)
                    {
                        foreach (ApelacionTramite apelTram in m_ApelTramListaDIN4)
                        {

                            // Only the first entry whose case number matches decides the label,
                            // because both branches break. For example, a list holding another
                            // case, then this case with bApelacion true and bAnulado false, shows
                            // "TRÁMITE APELADO".
                            if (apelTram.sNumeroTramite == tramiteInmActual.NumeroTramite)
                            {
                                if (apelTram.bApelacion == true && apelTram.bAnulado != true)
                                {
                                    lblApelacion.Text = "TRÁMITE APELADO";
                                    bap = true;
                                    break;
                                }
                                else
                                {
                                    bap = false;
                                    break;
                                }
                            }
                            

                        }

                        // Clearing the label when no entry matches keeps text from an earlier load
                        // from staying on screen.
                        if (!bap)
                        {
                            lblApelacion.Text = "";
                        }
                        
                    }
                    else
                    {
                        lblApelacion.Text = "";
                    }


                    // Compares the trimmed description text, so the match depends on the master
                    // table's wording. RENTISTA hides the stay-length fields and empties the stay
                    // value.
                    if (ctlCalMigNueva.Text.Trim() == "RENTISTA")
                    {
                        label7.Visible = false;
                        ctlFecha.Visible = false;
                        ctlTiempoVisa.Visible = false;
                        label3.Text = "R";
                        label3.Visible = false;
                        ctlTiempoVisa.Text = "";
                    }


                    // Overwrites label3 set by the unit switch whenever the requested description
                    // is INMIGRANTE.
                    if (ctlCalMigNueva.Text.Trim() == "INMIGRANTE" )
                    {
                        label3.Text = "I";
                    }
                }
            }
            catch (Exception ex)
            {
                 SimException.LanzarError(ex);
            }
        }

        /// <summary>
        /// First refreshes the current quality from m_persona in the same way as
        /// CargarDatosCalidad's fallback branch. Then, only when the case has a reviewer file, it
        /// sets the requested quality from reviewer data. The parameter is used only for the two
        /// service queries.
        /// </summary>
        private void MostrarCalSolicitadaActualizada(string sNumeroTramite)
        {
            if (m_persona != null)
            {
                ctlCodCalmigActual.Text = Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Sigla;
                ctlDesCalmigActual.Text = Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Descripcion.ToString();
                ctlCodCalmigActual.Tag = m_persona.IdCalidad;
                switch (Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Tipo)
                {
                    case "T":
                        ctlDesTipoCalActual.Text = "TEMPORAL";
                        break;
                    case "R":
                        ctlDesTipoCalActual.Text = "RESIDENTE";
                        break;
                    case "I":
                        ctlDesTipoCalActual.Text = "INMIGRANTE";
                        break;
                    case "N":
                        ctlDesTipoCalActual.Text = "NO DEFINIDO";
                        break;
                }
            }
                int nRevisor = Globales.ServicioRemoto.ExisteExpedienteRevisor(sNumeroTramite);
                if (nRevisor > 0)
                {
                    // The new instance is replaced at once by the service result, so all values
                    // used below come from the service.
                    ExpedienteRevisor Rev = new ExpedienteRevisor();
                    Rev = Globales.ServicioRemoto.ExpedienteListarRevisorLeer(sNumeroTramite);

                    if (m_CCM == null)
                    {
                        switch (Globales.CalidadMigratoriaMaestro[Rev.nIdCalidad].Tipo)
                        {
                            case "T":
                                ctlDescTipoCal.Text = "TEMPORAL";
                                cmdTipoCalidad.SelectedIndex = 3;
                                label3.Text = "AÑO";
                                ctlTiempoVisa.Text = "1";break;
                            case "R":
                                ctlDescTipoCal.Text = "RESIDENTE";
                                cmdTipoCalidad.SelectedIndex = 3;
                                label3.Text = "AÑO";
                                ctlTiempoVisa.Text = "1";
                                break;
                            case "I":
                                ctlDescTipoCal.Text = "INMIGRANTE";
                                cmdTipoCalidad.SelectedIndex = 3;
                                label3.Text = "";
                                break;
                            case "N":
                                ctlDescTipoCal.Text = "NO DEFINIDO";
                                cmdTipoCalidad.SelectedIndex = 3;
                                label3.Text = "AÑO";
                                ctlTiempoVisa.Text = "1";
                                break;

                        }

                    }
                    // ctlDescTipoCal may hold text from m_CCM or from the switch above. Either
                    // way, RESIDENTE hides the three agreement check boxes.
                    if (ctlDescTipoCal.Text.Trim() == "RESIDENTE")
                    {
                        chkCArg.Visible = false;
                        chkAMSur.Visible = false;
                        chkRegResid.Visible = false;
                    }

                    // Whenever a reviewer file exists, the requested quality is set to master
                    // entry 333, including its Tag. This replaces any requested quality that
                    // CargarDatosCalidad filled from m_CCM.
                    int nCalidadMigratotia=333;
                    ctlCodCalmigNueva.Text = Globales.CalidadMigratoriaMaestro[nCalidadMigratotia].Sigla;
                    ctlCodCalmigNueva.Tag = nCalidadMigratotia;
                    ctlCalMigNueva.Text = Globales.CalidadMigratoriaMaestro[nCalidadMigratotia].Descripcion;

                    // Same RENTISTA handling as in CargarDatosCalidad, except that label3 is
                    // emptied rather than set to "R".
                    if (ctlCalMigNueva.Text.Trim() == "RENTISTA")
                    {
                        label7.Visible = false;
                        ctlFecha.Visible = false;
                        ctlTiempoVisa.Visible = false;
                        label3.Text = "";
                        label3.Visible = false;
                        ctlTiempoVisa.Text = "";
                    }

                }


        }

        private void CargarDatosAdicionales(int TipoTra)
        {
            int TipoTramite = TipoTra;
        }

        /// <summary>
        /// Rereads the case by its number and computes the current stage from the fresh copy. It
        /// then replays the TramiteCargado handler as if the user control had loaded the case. The
        /// stage is recomputed first so that the handler and the status refresh see the updated
        /// case.
        /// </summary>
        private void ActualizarTramite()
        {

            tramiteInmActual = Globales.ServicioRemoto.TramiteInmLeer(tramiteInmActual.NumeroTramite, false);
            m_etapaActual = userEtapas1.EtapaActual(tramiteInmActual);
            userTramite1_TramiteCargado(userTramite1, tramiteInmActual);
            userTramite1.ActualilizarEstadoTramite();
        }

        /// <summary>
        /// Returns true without any check when m_persona is null. Otherwise the checks run in
        /// order: the person's quality type, the latest movement, and then the foreigner's card and
        /// annual fee. The first failure shows its message and returns false.
        /// </summary>
        private bool ValidarPersona()
        {
            if (m_persona != null)
            {
                if (Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Tipo == "N")
                {
                    MessageBox.Show("Extranjero con Tipo de Calidad Migratoria <<No Definido>> no puede realizar este Tramite. "+"\r\n "+"Debe acercarse actualizar sus datos ", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }

                // Only one movement is requested, the one the service treats as most recent. No
                // movement at all blocks the case, and so does a latest movement whose quality
                // type is N.
                List<MovMigra> m_Lista = Globales.ServicioRemoto.MovMigraListarPorPersonaTop(m_persona.IdPersona, 1);
                if (m_Lista.Count > 0)
                {
                    DateTime fechaControl = m_Lista[0].FechaControl;

                    if (Globales.CalidadMigratoriaMaestro[m_Lista[0].IdCalidad].Tipo == "N")
                    {
                        MessageBox.Show("El último movimiento migratorio de la persona fue con calidad Migratoria <<No Definido>>, "+"\r\n "+
                                                                           "Regularizar su Movimiento Migratorio antes de continuar", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }
                }
                else
                {
                    MessageBox.Show("La Persona no registra movimientos Migratorios, regularizar en CM para continuar con el tramite", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }

                Visa Visa = new Visa();
                CarnetExtranjeria CarnetExtr = new CarnetExtranjeria();
                CarnetExtr = Globales.ServicioRemoto.CarnetExtranjeriaLeer(m_persona.IdPersona);
                // A missing card blocks only people whose quality type is not T. A type-T person
                // without a card falls through to the final true.
                if (CarnetExtr == null && Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Tipo != "T")
                {
                    MessageBox.Show("Beneficario No tiene Carné Activo Valido", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
                else if (CarnetExtr != null)
                {
                    List<PagoTasaAnual> ListaDatos = Globales.ServicioRemoto.PagoTasaAnualListarPorNroCarnet(CarnetExtr.NumeroCarnet);
                    // Every fee record returned is examined: if any AnoPago matches the current
                    // year the check passes, otherwise it fails once all records have been read.
                    if (ListaDatos != null)
                    {
                        foreach (PagoTasaAnual registro in ListaDatos)
                        {
                            if (registro.AnoPago == m_fechaActual.Year.ToString())
                            {
                                return true;
                            }
                        }
                        // A null or empty fee list lets the check pass. Only a non-empty list with
                        // no record for m_fechaActual's year fails, and AnoPago is compared as
                        // text with the year, such as "2024".
                        if (ListaDatos.Count > 0)
                        {
                            MessageBox.Show("no se ha realizado el Pago de la Tasa Anual", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return false;
                        }
                    }
                }
            }
            return true;

        }

        

        /// <summary>
        /// Repeats ValidarPersona's quality and movement checks, with a cutoff on the latest
        /// movement's date checked before its quality type. It does not check the card or fee.
        /// </summary>
        private bool ValidarPersona2()
        {
            if (m_persona != null)
            {
                if (Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Tipo == "N")
                {
                    MessageBox.Show("Extranjero con Tipo de Calidad Migratoria <<No Definido>> no puede realizar este Tramite. "+"\r\n "+"Debe acercarse actualizar sus datos ", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }


                List<MovMigra> m_Lista = Globales.ServicioRemoto.MovMigraListarPorPersonaTop(m_persona.IdPersona, 1);
                if (m_Lista.Count > 0)
                {

                    DateTime fecha2011 = Convert.ToDateTime("01/01/1994");
                    DateTime fechaLimite = Convert.ToDateTime("31/12/2011");
                    DateTime fechaControl = m_Lista[0].FechaControl;

                    // The test is strictly later than midnight at the start of 31/12/2011, so a
                    // FechaControl carrying a time later that same day already counts as later and
                    // is rejected.
                    if (fechaControl > fechaLimite)
                    {
                        MessageBox.Show("No puede hacer un trámite de Cambio Calidada Migratoria que Regulariza la Residencia del Extranjero, "+
                                        "si el último movimiento migratorio de la persona sea mayor al 31/12/2011.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }

                    if (Globales.CalidadMigratoriaMaestro[m_Lista[0].IdCalidad].Tipo == "N")
                    {
                        MessageBox.Show("El último movimiento migratorio de la persona fue con calidad Migratoria <<No Definido>>, "+"\r\n "+
                                                                           "Regularizar su Movimiento Migratorio antes de continuar", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }
                }
                else
                {
                    MessageBox.Show("La Persona no registra movimientos Migratorios, regularizar en CM para continuar con el trámite", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }

            }
            return true;
        }

        /// <summary>
        /// Returns true if at least one attached document is listed for the current case, and false
        /// for an empty list.
        /// </summary>
        private bool ValidarRequisitos()
        {
            List<DocumentoAdjunto> m_Lista = Globales.ServicioRemoto.DocumentoAdjuntoListarPorNroTramite(tramiteInmActual.NumeroTramite.ToString());
            if (m_Lista.Count != 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Rereads tramiteInmActual first, so every stage check sees the stored state. Stage ids
        /// not listed, and listed stages whose conditions pass, return true.
        /// </summary>
        private bool validarEtapas(EtapaTramiteInm Etapa)
        {
            tramiteInmActual = Globales.ServicioRemoto.TramiteInmLeer(tramiteInmActual.NumeroTramite, false);
            switch (Etapa.IdEtapa)
            {
                case 12: //CMG : ASOCIACIÓN DE EXTRANJERO
                    if (m_persona == null)
                    {
                        MessageBox.Show("Para aprobar la Etapa de Asociación de Beneficiario,"+"\r\n "+"El trámite debe estar asociado a una persona", "Alerta: ", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return false;
                    }
                    else
                    {
                        // With a person linked, stage 12 calls the save button's handler directly
                        // with a fresh CancelEventArgs and then lets approval proceed.
                        CmdGrabar_Click(CmdGrabar, new CancelEventArgs());
                    }
                    break;

                case 2: //REVISION DE DOCUMENTO
                    if (m_persona == null)
                    {
                        MessageBox.Show("Para aprobar la Etapa de Asociación de Beneficiario,"+"\r\n "+"El trámite debe estar asociado a una persona", "Alerta: ", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return false;
                    }

                    // Convert.ToInt32 throws on empty or non-numeric age text. That ends
                    // validation with an exception before the delivery-place checks run.
                    int nEdad = Convert.ToInt32(userBeneficiario1.ctlEdad.Text);
                    if (cmbLugarEntrega.Text == "")
                    {
                        MessageBox.Show("Para aprobar la Etapa de REVISIÓN DE DOCUMENTOS," + "\r\n" + "debe de haber seleccionado el lugar de entrega de Carnet", "Alerta: ", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return false;
                    }
                    else
                    {
                        // An empty delivery place is reported here. Any further rule on the
                        // selected place is left to validar_LugarEntrega.
                        if (!validar_LugarEntrega())
                        {
                            return false;
                        }
                    }
                    // For stage 2, a pending state "I" only informs the user. Approval still
                    // returns true after the message.
                    if (Etapa.Estado == "I")
                    {
                        MessageBox.Show("Esta pendiente la aprobación de los documentos presentados del trámite", "Alerta: ", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    break;

                // A pending biometric stage opens the capture form modally and returns false
                // whatever happens there, so approval needs a later attempt.
                case 4: //TOMA DE BIOMETRIA
                    if (Etapa.Estado == "I")
                    {
                        MessageBox.Show("El Beneficiario debe tomar sus datos biométricos", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        FrmBiometriaPTP f = new FrmBiometriaPTP(false, tramiteInmActual.NumeroTramite);
                        f.ShowDialog();
                        return false;
                    }
                    break;

                // A pending stage 75 passes through a fixed sequence: alerts, subsanation status,
                // reviewer state, notification document, and appeal resolution with
                // pre-evaluation. Every path inside this block returns false, so the stage is
                // never approved from here.
                case 75: //CONFORMIDAD JEFATURAL
                    if (Etapa.Estado == "I")
                    {
                        if(!validarAlertas(tramiteInmActual.NumeroTramite))
                        {
                            if (tramiteInmActual.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.REG_MIGRA_EX)
                            {
                                // Sw_alerta is set to 1 on an alert failure and to 0 on success,
                                // but only for REG_MIGRA_EX cases. gbxAlertas is enabled so the
                                // user can handle the alerts.
                                Sw_alerta = 1;
                            }
                            gbxAlertas.Enabled = true;
                            return false;
                        }
                        else
                        {
                            if (tramiteInmActual.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.REG_MIGRA_EX)
                            {
                                Sw_alerta = 0;
                            }
                        }
                        // Read before the subsanation check but used only after it. The
                        // subsanation check can therefore return first without using this value.
                        ExpedienteRevisor ExpRevi = Globales.ServicioRemoto.ExpedienteListarRevisorLeer(tramiteInmActual.NumeroTramite);

                        if(Globales.ServicioRemoto.TramiteValidarEstatusSubsanacion(tramiteInmActual.NumeroTramite))
                        {
                            MessageBox.Show("Para aprobar la Etapa de Conformidad Jefatural,"+"\r"+"Primero validar los requistos subsanados del trámite", "Alerta: ", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            return false;
                        }

                        // Reviewer state "R" blocks the stage and moves focus to the
                        // document-review button.
                        if (ExpRevi.sEstado == "R")
                        {
                            MessageBox.Show("Para aprobar la Etapa de Conformidad Jefatural,"+"\r\n"+"Primero apruebe los requistos del trámite", "Alerta: ", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            btnRevDoc.Focus();

                            return false;
                        }
                        else
                        {
                                DocumentoOficial m_documentoTemporalDev;

                                // The document type id comes from ParametroMaestro. When no
                                // notification document exists, the resolution form opens with the
                                // case and m_CCM, and approval is refused.
                                m_documentoTemporalDev = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramiteInmActual.NumeroTramite,
                                                           Globales.ParametroMaestro["ID_DOC_CEDULA_NOTIF_SM"]);
                                if(m_documentoTemporalDev == null)
                                {
                                    MessageBox.Show("Para aprobar la etapa, debe registrar la Conformidad Jefatural", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                    FrmResolucionDir f = new FrmResolucionDir(tramiteInmActual, m_CCM, "N", "0", "D", "APROBADO", false);
                                    f.ShowDialog();
                                    return false;
                                }



                                //Buscar la Resolucion de Apelacion mediante el TIPO DE DOCUMENTO:
                                bool bTDocExisteApel = false;
                                // With an appeal resolution on file, a pre-evaluation with
                                // EstadoPre "A" is registered only when the appeal notification
                                // document is missing. Without an appeal resolution, the same
                                // record is registered unconditionally.
                                bTDocExisteApel = Globales.ServicioRemoto.DocumentoOficialExistePorTipoTramite_Apelacion(tramiteInmActual.NumeroTramite, Globales.ParametroMaestro["ID_DOC_RESOLDIREC"] );
                                if (bTDocExisteApel)
                                {
                                    //buscando CEDULA
                                    m_documentoTemporalDev = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipoDoc_Apelacion_PTP_CPP(tramiteInmActual.NumeroTramite, Globales.ParametroMaestro["ID_DOC_CEDULA_NOTIF_SM"]);
                                    if (m_documentoTemporalDev == null)
                                    {
                                        TramiteInmPre m_tipoPreEvaluacionSM = new TramiteInmPre();
                                        m_tipoPreEvaluacionSM.NumeroTramite = tramiteInmActual.NumeroTramite;
                                        m_tipoPreEvaluacionSM.RequisitoAdjunto = "";
                                        m_tipoPreEvaluacionSM.EstadoPre = "A";
                                        Globales.ServicioRemoto.RegistrarPreEvaluacion(m_tipoPreEvaluacionSM);
                                    }
                                }
                                else
                                {
                                    TramiteInmPre m_tipoPreEvaluacionSM = new TramiteInmPre();
                                    m_tipoPreEvaluacionSM.NumeroTramite = tramiteInmActual.NumeroTramite;
                                    m_tipoPreEvaluacionSM.RequisitoAdjunto = "";
                                    m_tipoPreEvaluacionSM.EstadoPre = "A";
                                    Globales.ServicioRemoto.RegistrarPreEvaluacion(m_tipoPreEvaluacionSM);
                                }


                                // Even after registration, this path returns false, and the
                                // message sends final approval to the case-completion option.
                                MessageBox.Show("La aprobación final de esta etapa lo realiza el jefe zonal desde la opción culminación de expediente", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                return false;
                        }
                    }
                    break;

                // A pending prints stage is always blocked here.
                case 6: //FICHAS
                    if (Etapa.Estado == "I")
                    {
                        MessageBox.Show("Fase que se realiza por Impresión", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return false;
                    }
                    break;
            }
            return true;
        }

        /// <summary>
        /// Only beneficiaries aged 18 or more are checked. Younger ones return true without
        /// querying the service.
        /// </summary>
        private bool validarAlertas(string NumeroTramite)
        {
            if (Convert.ToInt32(userBeneficiario1.ctlEdad.Text) >= 18)
            {
                List<AlertaTramite> Lista = Globales.ServicioRemoto.ListarAlertasTramite(NumeroTramite);
                // An empty alert list blocks the stage, asking for the alert query first. A
                // non-empty list with no blocking entry ends in true.
                if(Lista.Count > 0)
                {
                    foreach (AlertaTramite oAlerTram in Lista)
                    {
                        // Only codes 01, 02 and 03 with an empty sEstadoSub can block. Alert id 1
                        // blocks only for nationality MEX, id 2 only for COL, and any other id
                        // always blocks. For example, code 02 with id 2 blocks a COL national but
                        // lets any other nationality continue.
                        if ((oAlerTram.sCodigoMensajeAlerta == "03" && oAlerTram.sEstadoSub == "") || (oAlerTram.sCodigoMensajeAlerta == "01" && oAlerTram.sEstadoSub == "") || (oAlerTram.sCodigoMensajeAlerta == "02" && oAlerTram.sEstadoSub == ""))
                        {
                            if (oAlerTram.nIdAlerta == 1)
                            {
                                // m_persona is dereferenced here, so it must be loaded whenever an
                                // unresolved alert with id 1 or 2 is present.
                                if (m_persona.IdPaisNacionalidad == "MEX")
                                {
                                    MessageBox.Show("No puede aprobar la etapa. Debe subsanar las alertas.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    return false;
                                }
                            }
                            else if (oAlerTram.nIdAlerta == 2)
                            {
                                if (m_persona.IdPaisNacionalidad == "COL")
                                {
                                    MessageBox.Show("No puede aprobar la etapa. Debe subsanar las alertas.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    return false;
                                }
                            }
                            else
                            {
                                MessageBox.Show("No puede aprobar la etapa. Debe subsanar las alertas.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return false;
                            }
                        }
                    }
                }
                else
                {
                    MessageBox.Show("Debe realizar la consultas de alertas al beneficiario.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Returns an empty string when the stay is blank, when the approval-date mask is still in
        /// either of its blank forms, or when the unit is not D, M or A. Otherwise it adds the stay
        /// to the approval date with the time removed.
        /// </summary>
        private string ObtenerFechaVencVisa(string valor)
        {
            if (ctlTiempoVisa.Text == "")
            {
                return "";
            }
            if (ctlFechaApro.Text == "__/__/____")
            {
                return "";
            }
            if (ctlFechaApro.Text == "  /  /")
            {
                return "";
            }
            try
            {
                switch (valor)
                {
                    case "D":
                        // Days are parsed as a double, while months and years are parsed as whole
                        // numbers. For example, a stay of "2" with "M" gives the approval date
                        // plus two months, and AddMonths moves a day 31 back to day 30 in a 30-day
                        // target month.
                        return Convert.ToDateTime(ctlFechaApro.Text.ToString()).Date.AddDays(Convert.ToDouble(ctlTiempoVisa.Text.ToString())).Date.ToShortDateString().ToString();
                    case "M":
                        return Convert.ToDateTime(ctlFechaApro.Text.ToString()).Date.AddMonths(Convert.ToInt32(ctlTiempoVisa.Text.ToString())).Date.ToShortDateString().ToString();
                    case "A":
                        return Convert.ToDateTime(ctlFechaApro.Text.ToString()).Date.AddYears(Convert.ToInt32(ctlTiempoVisa.Text.ToString())).Date.ToShortDateString().ToString();
                }
                return "";
            }
            catch (Exception ex)
            {
                // A parse failure in the date or stay is passed to SimException.LanzarError and
                // then yields an empty string.
                SimException.LanzarError(ex);
                return "";
            }
        }
                
        private void ActivarControles(bool estado)
        {
            // Disabling the group box also disables every control inside it.
            grupoCCM.Enabled = estado;
        }

        /// <summary>
        /// Enables or disables the entity lookup, remove, code, name and record controls together,
        /// so they stay in the same state.
        /// </summary>
        private void Habiliar(bool estado)
        {
            cmdEntidad.Enabled = estado;
            cmdQuitarEntidad.Enabled = estado;
            ctlCodEntidad.Enabled = estado;
            ctlEntidad.Enabled = estado;
            cmdFichaEntidad.Enabled = estado;
        }
    }
}
