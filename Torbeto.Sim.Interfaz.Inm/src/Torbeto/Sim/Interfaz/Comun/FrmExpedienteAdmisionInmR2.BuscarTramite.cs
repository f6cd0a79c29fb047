/*
 * Loads an existing immigration procedure, chosen in a search dialog, into the admission form. It
 * resets the payment-exemption state, then fills the applicant's personal data, document number
 * and age from Globales.ServicioRemoto calls and the Globales master tables. It shows the
 * procedure's status and turns buttons, panels and checkboxes on or off according to the procedure
 * type, whether a reviewer record exists and the current stage. Form fields such as
 * m_listaDetalleReq, ent_ExpedienteRevisor and representante are cleared before the type-specific
 * branch refills them, and the exemption section runs after that branch even when it throws. A
 * second handler opens the details of the loaded person.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using Torbeto.Sim.Negocio.Comun;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Entidad;

namespace Torbeto.Sim.Interfaz.Comun
{
    public partial class FrmExpedienteAdmisionInmR2 : System.Windows.Forms.Form
    {

        #region Eventos

        /// <summary>
        /// Runs when the search button is clicked. Everything that reloads the form happens only
        /// when the search dialog closes with OK, but the print and label checks at the end run
        /// after any close.
        /// </summary>
        private void cmdBuscarTramite_Click(object sender, EventArgs e)
        {
            // The search form is modal, so ResultadoTramite is read only after the user has closed
            // it, and its fields drive every later step.
            FrmTramiteBuscar frm = new FrmTramiteBuscar();
            frm.ShowDialog();
            if (frm.DialogResult == DialogResult.OK)
            {
                //desabilitar el check de control de error de los requisitos
                int otengoRequisito = 0;
                // Hides the exemption checkbox and records in otengoRequisito whether it was
                // ticked before clearing it.
                ctlExonerarDerechoPago.Visible = false;
                if (ctlExonerarDerechoPago.Checked == true)
                {
                    otengoRequisito = 1;
                }
                ctlExonerarDerechoPago.Checked = false;

                //controlar que este checkeado para poner la variable controlrequisitos
                if (ctlExonerarDerechoPago.Checked == false)
                {
                   if ( controlrequisitos == true)
                    {
                        controlrequisitos = false;
                        otengoRequisito = 0;
                    }
                }

                if (otengoRequisito == 1)
                {
                    controlrequisitos = false;
                    otengoRequisito = 0;
                }
                // Drops exemption data left by an earlier search: the exemption controls are
                // disabled and cleared and both cached exemption objects are released, so the
                // exemption section near the end starts empty.
                HabilitarControlExoneracionDerechoPago(false);
                LimpiarExoneracionDerechoPago();
                objExoDerPagoTramiteRecuperado = null;
                objExoDerPagoTramiteTemporal = null;
                //---------------------------------------------
                ctlTipoTramite.Tag = Convert.ToInt32(frm.ResultadoTramite.IdTipoTramite);
                LimpiarControles02();
                lblNumTram.Text = frm.ResultadoTramite.NumeroTramite;
                lblDescTram.Text = frm.ResultadoTramite.DescTipoTramite;
                ctlObservaciones.Text = frm.ResultadoTramite.Observaciones;
                // valorTramite keeps the type id for the representative rule that follows the age
                // calculation.
                int valorTramite = 0;// para saber el tipo de trámite
                valorTramite = frm.ResultadoTramite.IdTipoTramite;

                lblNTM.Text = "Trámite Buscado";
                // An empty IdPersona means the procedure has no linked person. The else branch
                // then resets the form to a new-record state instead of filling applicant data.
                if (frm.ResultadoTramite.IdPersona != Guid.Empty)
                {
                    // m_persona stays set after this handler and is what the details button at the
                    // end of this file opens.
                    m_persona = Globales.ServicioRemoto.PersonaLeer(frm.ResultadoTramite.IdPersona);
                    ctlApellidoPaterno.Text = m_persona.ApellidoPaterno;
                    ctlApellidoMaterno.Text = m_persona.ApellidoMaterno;
                    ctlNombres.Text = m_persona.Nombre;
                    // Any value other than F, including null or empty, is shown as male.
                    ctlSexo.Text = m_persona.Sexo == "F" ? "F" : "M";
                    lblDescSexo.Text = m_persona.Sexo == "F" ? "Femenino" : "Masculino";
                    // Quality descriptions, sigla and nationality come from the in-memory master
                    // tables, indexed by the person's quality id and nationality country id, not
                    // from further service calls.
                    cmdCalMigDes.Text = Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Descripcion.Trim();
                    ctlLugarNacimiento.Text = Globales.PaisMaestro[m_persona.IdPaisNacionalidad].IdPais;
                    ctlLugarNacimientoDescripcion.Text = Globales.PaisMaestro[m_persona.IdPaisNacionalidad].Nacionalidad;
                    cmdCalMigId.Text = Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Sigla;
                    cmdCalMigDes.Text = Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Descripcion.Trim();
                  
                    // For types 58, 113 and 126 the disability checkbox is shown read-only and is
                    // ticked only when the procedure has a representative id. For all other types
                    // it is hidden.
                    if (frm.ResultadoTramite.IdTipoTramite == 58 || frm.ResultadoTramite.IdTipoTramite == 113 || frm.ResultadoTramite.IdTipoTramite == 126)
                    {
                        chkDiscapacitado.Visible = true;
                        chkDiscapacitado.Enabled = false;

                        if (frm.ResultadoTramite.IdRepresentante != null)
                        {
                            chkDiscapacitado.Checked = true;
                        }
                        else
                        {
                            chkDiscapacitado.Checked = false;
                        }
                    }
                    else
                    {
                        chkDiscapacitado.Visible = false;
                    }

                    // Only type 58 loads the representative as an Agregado and fills its fields. A
                    // null result leaves those fields as they were.
                    if (frm.ResultadoTramite.IdTipoTramite == 58)
                    {
                        Agregado objAgregado = new Agregado();
                        objAgregado = Globales.ServicioRemoto.AgregadoLeer(frm.ResultadoTramite.IdRepresentante);
                        if (objAgregado != null)
                            ColocarDatosAgregado(objAgregado);                        
                    }
                    //mostrando los datos del pasaporte y su ultima visa 
                    m_movmigraLista = Globales.ServicioRemoto.MovMigraListarPorPersonaTop(m_persona.IdPersona, 1);

                    MovMigra objMovMigra;

                    if (m_movmigraLista != null && m_movmigraLista.Count > 0)
                    {
                        string idMovmigra = m_movmigraLista[0].IdMovMigratorio;
                        objMovMigra = Globales.ServicioRemoto.MovMigraLeer(idMovmigra);
                    }
                    else
                    {
                        objMovMigra = null;
                    }

                    //---------------------------------------------------------------------------------
                    List<DocPersona> listaDocPersona = Globales.ServicioRemoto.DocumentoPersonaListarPorPersona(m_persona.IdPersona);

                    // Resolves the passport number in order. If the person has documents on file,
                    // the last active PAS entry wins, because the loop does not stop at the first
                    // match. If that leaves an empty or dashed value, the movement's NumeroDoc is
                    // tried, then UltimoPasaporte, then the dash placeholder. If the text is still
                    // empty or dashed, the last active non-PAS document is shown. Example: the PAS
                    // loop leaves the text empty, there is no movement and no UltimoPasaporte; the
                    // text becomes five dashes, and an active non-PAS document then replaces it.
                    if (listaDocPersona != null && listaDocPersona.Count > 0)
                    {
                        foreach (DocPersona obj in listaDocPersona)
                        {
                            if (obj.IdDocumento == "PAS" && obj.Activo == true)
                            {
                                cmdPasaporte.Text = obj.Numero;
                            }
                        }
                        if (cmdPasaporte.Text == null || cmdPasaporte.Text == "" || cmdPasaporte.Text == "-----")
                        {
                            if (objMovMigra != null)
                            {
                                cmdPasaporte.Text = objMovMigra.NumeroDoc;
                            }
                            else
                            {
                                if (m_persona.UltimoPasaporte != null && m_persona.UltimoPasaporte != "")
                                {
                                    cmdPasaporte.Text = m_persona.UltimoPasaporte;
                                }
                                else
                                {
                                    cmdPasaporte.Text = "-----";
                                }
                            }
                        }
                        // This second check also catches a movement whose NumeroDoc was null or
                        // empty, not only the placeholder.
                        if (cmdPasaporte.Text == null || cmdPasaporte.Text == "" || cmdPasaporte.Text == "-----")
                        {
                            foreach (DocPersona obj in listaDocPersona)
                            {
                                if (obj.IdDocumento != "PAS" && obj.Activo == true)
                                {
                                    cmdPasaporte.Text = obj.Numero;
                                }
                            }
                        }
                    }
                    else
                    {
                        // With no documents on file the same movement, last-passport and
                        // placeholder order applies, but there is no non-PAS document to fall back
                        // on.
                        if (objMovMigra != null)
                        {
                            cmdPasaporte.Text = objMovMigra.NumeroDoc;

                        }
                        else
                        {
                            if (m_persona.UltimoPasaporte != null && m_persona.UltimoPasaporte != "")
                            {
                                cmdPasaporte.Text = m_persona.UltimoPasaporte;
                            }
                            else
                            {
                                cmdPasaporte.Text = "------";
                            }
                        }
                    }
                    // The birth date is written as dd/MM/yyyy and parsed back with the current
                    // culture to get the age.
                    ctlBenFechaNac.Text = m_persona.FechaNacimiento.ToString("dd/MM/yyyy");

                    {
                        DateTime fechaNac;
                        // Age is measured against the server's date rather than the local clock,
                        // so every client computes the same age for the same person.
                        DateTime FechaServidor = Globales.ServicioRemoto.FechaActual().Date;
                        if (DateTime.TryParse(ctlBenFechaNac.Text, out fechaNac))
                        {
                            int Edad = Funciones.CalcularEdad(fechaNac, FechaServidor);
                            // Zero or negative ages, such as from a birth date after the server
                            // date, are shown as 0.
                            if (Edad > 0)
                            {
                                ctlEdad.Text = Edad.ToString();
                                txtEdad.Text = Edad.ToString();
                            }
                            else
                            {
                                ctlEdad.Text = " 0 ";
                                txtEdad.Text = "0";
                            }
                        }

                        //según la edad el representante es obligatorio u opcional
                        if ((valorTramite == 58 || valorTramite == 113 || valorTramite == 126) && Convert.ToInt32(txtEdad.Text) < 18)
                            grupoGarRep.Text = "Representante - Obligatorio";
                        else
                            grupoGarRep.Text = "Representante - Opcional";
                    }

                }
                else
                {
                    // With no linked person, the form returns to a new-record state: m_estado is
                    // N, editing is enabled, dependencies and payments are reloaded, the receipt
                    // date is set, and every applicant field is blanked.
                    LimpiarControles();
                    InicializarVariables();
                    InicializarGridRequisito();
                    gridTodos.DataSource = null;
                    lblCant.Text = gridTodos.RowCount.ToString();
                    m_estado = "N";
                    Habilitar(true);
                    cargarDependencias();
                    ctlFechaRecibo.Text = fechaActu.ToShortDateString();
                    ctlTipoTramite.Focus();
                    cargarPagos();

                    ctlApellidoPaterno.Text = "";
                    ctlApellidoMaterno.Text = "";
                    ctlNombres.Text = "";
                    ctlSexo.Text = "";
                    lblDescSexo.Text = "";
                    cmdCalMigDes.Text = "";
                    ctlLugarNacimiento.Text = "";
                    ctlLugarNacimientoDescripcion.Text = "";
                    cmdCalMigId.Text = "";
                    cmdCalMigDes.Text = "";
                    cmdPasaporte.Text = "";
                    ctlBenFechaNac.Text = "";
                    ctlEdad.Text = "";
                    txtEdad.Text = "";
                }
                // Stages are loaded in both branches, before the status and type checks below.
                CargarEtapas();

                // A searched procedure is shown for consultation: the representative and
                // observation groups are locked and the status group appears.
                grupoGarRep.Enabled = false;
                grupoObservacion.Enabled = false;
                grupoEstado.Visible = true;

                string EstadoActual = "";
                string EstadoNombre = "";
                EstadoActual = frm.ResultadoTramite.EstadoActual;
                // Maps the one-letter state to its label. A letter not listed here leaves the
                // label empty.
                if (EstadoActual == "A")
                    EstadoNombre = "APROBADO";
                else if (EstadoActual == "P")
                    EstadoNombre = "PENDIENTE";
                else if (EstadoActual == "R")
                    EstadoNombre = "ANULADO";
                else if (EstadoActual == "D")
                    EstadoNombre = "DENEGADO";
                else if (EstadoActual == "E")
                    EstadoNombre = "DESISTIDO";
                else if (EstadoActual == "B")
                    EstadoNombre = "ABANDONO";
                else if (EstadoActual == "N")
                    EstadoNombre = "NO PRESENTADA";
                else if (EstadoActual == "X")
                    EstadoNombre = "PERDIDA";
                ctlEstadoExpe.Text = EstadoNombre;
                // An approved procedure cannot have its payment exemption modified.
                if (EstadoNombre == "APROBADO")
                {
                    btnModificarExoPago.Enabled = false;
                }
                // Clears requirement lists, representative, associated persons and the reviewer
                // record from an earlier search, so the branch below only sees data for this
                // procedure.
                m_listaDetalleReq = null;
                m_DesabiListaDetalleReq = null;
                representante = null;
                v_listaPersona2 = null;
                ent_ExpedienteRevisor = null;
                btnEditarDaBe.Visible = false;


                // Any exception thrown while configuring the type-specific controls is shown in a
                // message box. The exemption section after the catch still runs.
                try
                {

                    //aca comparamos que tipo de tramite es
                    if (frm.ResultadoTramite.IdTipoTramite == 58 || //CCM
                        frm.ResultadoTramite.IdTipoTramite == 55 || //Multiple
                        frm.ResultadoTramite.IdTipoTramite == 57 || //SIMPLIFICADO
                        frm.ResultadoTramite.IdTipoTramite == 59 ||
                        frm.ResultadoTramite.IdTipoTramite == 92 ||
                        frm.ResultadoTramite.IdTipoTramite == 93 ||
                        frm.ResultadoTramite.IdTipoTramite == 113||
                        frm.ResultadoTramite.IdTipoTramite == 126 ||
                        frm.ResultadoTramite.IdTipoTramite == 118 ||
                        frm.ResultadoTramite.IdTipoTramite == 56)
                    {
                        ctlTipoTramite.Tag = 0;
                        EtapaTramiteInm etapaCCM = EtapaActual();

                        // A nonzero result means a reviewer record exists for this procedure
                        // number.
                        int existe = Globales.ServicioRemoto.ExisteExpedienteRevisor(frm.ResultadoTramite.NumeroTramite);
                        if (existe != 0)
                        {
                            ExpedienteRevisor expeCCM = new ExpedienteRevisor();
                            expeCCM = Globales.ServicioRemoto.ExpedienteListarRevisorLeer(frm.ResultadoTramite.NumeroTramite);

                            // Requirements are listed by the reviewer record's verification id,
                            // not by the procedure number.
                            m_listaDetalleReq = Globales.ServicioRemoto.ListaDeRequisitosPorTramiteParaRevisor(expeCCM.nIdverifExp);
                            try
                            {
                                // The nullable flag ticks the Mercosur box only when it has the
                                // value true. Null, false, or any exception while reading it leave
                                // the box unticked.
                                bool? chkAcuerdoMercosur = expeCCM.bEvaAcuerdoMercoSur;

                                if (chkAcuerdoMercosur == true && chkAcuerdoMercosur != null)
                                {
                                    ckbMercosur.Checked = true;
                                }
                                else
                                {
                                    ckbMercosur.Checked = false;
                                }
                            }
                            catch (Exception)
                            {
                                ckbMercosur.Checked = false;
                            }
                            
                            // Numbers the requirements in list order starting at 1. For example,
                            // three requirements get Contador 1, 2 and 3.
                            int Contador = 1;

                            for (int i = 0; i < m_listaDetalleReq.Count; i++)
                            {
                                m_listaDetalleReq[i].Contador = Contador;
                                Contador++;
                            }

                            // ent_ExpedienteRevisor keeps the reviewer record for the completion
                            // and state checks below.
                            ent_ExpedienteRevisor = new ExpedienteRevisor();
                            ent_ExpedienteRevisor = expeCCM;

                            switch (Globales.CalidadMigratoriaMaestro[expeCCM.nIdCalidad].Tipo)
                            {
                                case "T":
                                    ctlDescTipoCal.Text = "TEMPORAL";
                                    cmdTipoCalidadSolicVisa.SelectedIndex = 0;
                                    break;
                                case "R":
                                    ctlDescTipoCal.Text = "RESIDENTE";
                                    cmdTipoCalidadSolicVisa.SelectedIndex = 1;
                                    break;
                                case "I":
                                    ctlDescTipoCal.Text = "INMIGRANTE";
                                    cmdTipoCalidadSolicVisa.SelectedIndex = 2;
                                    break;
                                case "N":
                                    ctlDescTipoCal.Text = "NO DEFINIDO";
                                    cmdTipoCalidadSolicVisa.SelectedIndex = 0;
                                    break;
                                default:
                                    break;
                            }

                            ctlCodCalmigNueva.Text = Globales.CalidadMigratoriaMaestro[expeCCM.nIdCalidad].Sigla;
                            ctlCodCalmigNueva.Tag = expeCCM.nIdCalidad;
                            ctlCalMigNueva.Text = expeCCM.CalidadMigratoria;
                            ctlTipoTramite.Tag = expeCCM.nIdTipoTramite; //uso para saber si es del tipo de trámite de CCM
                            grupoAsignarCalidadMigratoria.Enabled = true;

                            //cuando el trámite es de Tipo del tramite de dar cartilla. Dar cartillla es un movimiento migratorio distinto de visa multiple
                            if ((int)ctlTipoTramite.Tag == 58)
                                //esta metodo carga los pagos por el tipo de tramite que en este instante es de dar cartilla
                                cargarPagos();

                            // In stage 46, a completed reviewer record locks modification and
                            // enables printing only when its state is A; otherwise printing keeps
                            // its earlier state. An incomplete record is editable, and the
                            // requirements dialog opens automatically unless the type is 57, 92,
                            // 93, 113 or 126.
                            if (etapaCCM.IdEtapa == 46)
                            {
                                if (ent_ExpedienteRevisor.bCompletado)
                                {
                                    btnMOdificar.Enabled = false;
                                    if (ent_ExpedienteRevisor.sEstado == "A")
                                    {
                                        btnImprimir.Enabled = true;
                                    }
                                }
                                else
                                {
                                    btnMOdificar.Enabled = true;
                                    btnImprimir.Enabled = true;
                                    // The Mercosur and resident-registration boxes are editable
                                    // only for type 58. Other types clear and lock them.
                                    if ((int)ctlTipoTramite.Tag == 58)
                                    {
                                        ckbMercosur.Enabled = true;
                                        chkRegResid.Enabled = true;
                                    }
                                    else
                                    {
                                        ckbMercosur.Enabled = false;
                                        ckbMercosur.Checked = false;
                                        chkRegResid.Enabled = false;
                                        chkRegResid.Checked = false;
                                    }

                                    if ((int)ctlTipoTramite.Tag != 57 &&
                                        (int)ctlTipoTramite.Tag != 92 &&
                                        (int)ctlTipoTramite.Tag != 93 &&
                                        (int)ctlTipoTramite.Tag != 113 &&
                                        (int)ctlTipoTramite.Tag != 126)
                                    {
                                        btnRequisitos.Focus();
                                        // The click handler is called directly with a null sender
                                        // and null arguments, so it must not depend on either.
                                        btnRequisitos_Click(null, null);
                                    }
                                }
                                // In stage 46 the migratory quality already chosen cannot be
                                // changed, but the requirements stay reachable.
                                cmdTipoCalidadSolicVisa.Enabled = false;
                                ctlCodCalmigNueva.Enabled = false;
                                btnRequisitos.Enabled = true;
                            }
                            else if (etapaCCM.IdEtapa == 11 || etapaCCM.IdEtapa == 12)
                            {
                                // In stages 11 and 12 the quality can be changed, except for types
                                // 57, 92, 93, 113 and 126.
                                if ((int)ctlTipoTramite.Tag != 57 &&
                                    (int)ctlTipoTramite.Tag != 92 &&
                                    (int)ctlTipoTramite.Tag != 93 &&
                                    (int)ctlTipoTramite.Tag != 113 &&
                                    (int)ctlTipoTramite.Tag != 126)
                                {
                                    cmdTipoCalidadSolicVisa.Enabled = true;
                                    ctlCodCalmigNueva.Enabled = true;
                                }
                                btnRequisitos.Enabled = true;
                                // m_DesabiListaDetalleReq is set only in these stages, and it
                                // refers to the requirement list just loaded.
                                m_DesabiListaDetalleReq = m_listaDetalleReq;
                                btnImprimir.Enabled = true;
                                // Unlike stage 46, the Mercosur box stays locked here even for
                                // type 58, while resident registration is editable.
                                if ((int)ctlTipoTramite.Tag == 58)
                                {
                                    ckbMercosur.Enabled = false;
                                    chkRegResid.Enabled = true;
                                }
                                else
                                {
                                    ckbMercosur.Enabled = false;
                                    ckbMercosur.Checked = false;
                                    chkRegResid.Enabled = false;
                                    chkRegResid.Checked = false;
                                }

                                // This exclusion list also contains 118. For type 118, the
                                // requirements dialog does not open and modification is not
                                // enabled here.
                                if ((int)ctlTipoTramite.Tag != 57 &&
                                    (int)ctlTipoTramite.Tag != 92 &&
                                    (int)ctlTipoTramite.Tag != 93 &&
                                    (int)ctlTipoTramite.Tag != 113 &&
                                    (int)ctlTipoTramite.Tag != 118 &&
                                    (int)ctlTipoTramite.Tag != 126)
                                {
                                    btnRequisitos.Focus();
                                    btnRequisitos_Click(null, null);
                                    btnMOdificar.Enabled = true;
                                }
                            }
                            else
                            {
                                // Any other stage is read-only except for printing.
                                btnMOdificar.Enabled = false;
                                btnImprimir.Enabled = true;
                                if ((int)ctlTipoTramite.Tag == 58)
                                {
                                    ckbMercosur.Enabled = true;
                                    chkRegResid.Enabled = true;
                                }
                                else
                                {
                                    ckbMercosur.Enabled = false;
                                    ckbMercosur.Checked = false;
                                    chkRegResid.Enabled = false;
                                    chkRegResid.Checked = false;
                                }
                            }

                            // The CCM person-association panel is the default and its grid is
                            // emptied. Only type 55 switches to the visa panel below.
                            pnAsociarPersonVisa.Visible = false;
                            pnAsociarpersonCCM.Visible = true;
                            gvPersona.DataSource = null;
                            gvPersona.Update();

                            //visa multiple: se muestran las personas asociadas y su representante
                            if (frm.ResultadoTramite.IdTipoTramite == 55)
                            {
                                representante = new Agregado();
                                v_listaPersona2 = new List<Persona>();
                                // Type 55 lists every person tied to the procedure number, plus
                                // the representative's name. The panel is shown but disabled, so
                                // the list cannot be edited.
                                v_listaPersona2 = Globales.ServicioRemoto.PersonaListarPorNroTramiteVisaMultiple(frm.ResultadoTramite.NumeroTramite);
                                gvPersona.DataSource = v_listaPersona2;
                                lblCantidadPersonas.Text = v_listaPersona2.Count.ToString();
                                representante = Globales.ServicioRemoto.AgregadoLeer(frm.ResultadoTramite.IdRepresentante);
                                if (representante != null)
                                {
                                    lblNombreRepresentante.Text = representante.NombreRazon;
                                }
                                else
                                {
                                    lblNombreRepresentante.Text = "";
                                }
                                pnAsociarPersonVisa.Visible = true;
                                pnAsociarpersonCCM.Visible = false;
                                pnAsociarPersonVisa.Enabled = false;
                            }

                            // Saving stays off whenever a reviewer record exists. The
                            // beneficiary-data edit button is offered only for types 58, 113 and
                            // 126.
                            CmdGrabar.Enabled = false;
                            if (frm.ResultadoTramite.IdTipoTramite == 58 || frm.ResultadoTramite.IdTipoTramite == 113 || frm.ResultadoTramite.IdTipoTramite == 126)
                            {
                                btnEditarDaBe.Visible = true;
                            }
                            else
                            {
                                btnEditarDaBe.Visible = false;
                            }
                        }
                        else
                        {
                            // Without a reviewer record, stages 11 and 12 open the quality
                            // assignment empty, with TEMPORAL preselected at index 0. Other stages
                            // lock it along with requirements and modification.
                            if (etapaCCM.IdEtapa == 11 || etapaCCM.IdEtapa == 12)
                            {
                                grupoAsignarCalidadMigratoria.Enabled = true;
                                cmdTipoCalidadSolicVisa.Text = "";
                                cmdTipoCalidadSolicVisa.Enabled = true;
                                ctlDescTipoCal.Text = "";
                                ctlCodCalmigNueva.Text = "";
                                ctlCalMigNueva.Text = "";
                                btnRequisitos.Enabled = true;
                                ctlCodCalmigNueva.Enabled = true;
                                btnMOdificar.Enabled = true;
                                cmdTipoCalidadSolicVisa.SelectedIndex = 0;/* TEMPORAL*/
                                ctlDescTipoCal.Text = "TEMPORAL";
                            }
                            else
                            {
                                grupoAsignarCalidadMigratoria.Enabled = false;
                                btnRequisitos.Enabled = false;
                                ctlCodCalmigNueva.Enabled = false;
                                btnMOdificar.Enabled = false;
                                ctlDescTipoCal.Text = "";
                            }
                            pnAsociarPersonVisa.Visible = false;
                            pnAsociarpersonCCM.Visible = true;
                            gvPersona.DataSource = null;
                            gvPersona.Update();
                        }


                    }
                    else
                    {
                        // Types outside the list skip the reviewer record: quality controls are
                        // disabled, saving is enabled, and modification and printing start
                        // disabled.
                        pnAsociarPersonVisa.Visible = false;
                        pnAsociarpersonCCM.Visible = true;
                        gvPersona.DataSource = null;
                        gvPersona.Update();

                        DesabilitarControlesDeCalidadMigratoria();
                        CmdGrabar.Enabled = true;
                        btnMOdificar.Enabled = false;
                        ckbMercosur.Enabled = false;
                        ckbMercosur.Checked = false;
                        chkRegResid.Enabled = false;
                        chkRegResid.Checked = false;
                        btnMOdificar.Enabled = false;
                        btnImprimir.Enabled = false;

                        EtapaTramiteInm eta = EtapaActual();

                        if (frm.ResultadoTramite.IdTipoTramite == 57 ||
                            frm.ResultadoTramite.IdTipoTramite == 92 ||
                            frm.ResultadoTramite.IdTipoTramite == 93 ||
                            frm.ResultadoTramite.IdTipoTramite == 113 ||
                            frm.ResultadoTramite.IdTipoTramite == 126)

                        {
                            if (eta.IdEtapa == 12 && eta.Estado == "I") //etapa de calidad migratoria
                            {
                                int existeSimpli = Globales.ServicioRemoto.ExisteExpedienteRevisor(frm.ResultadoTramite.NumeroTramite);

                                if (existeSimpli == 1)
                                {
                                    grupoAsignarCalidadMigratoria.Enabled = true;
                                    cmdTipoCalidadSolicVisa.Enabled = false;
                                    ctlCodCalmigNueva.Enabled = false;
                                    btnRequisitos.Enabled = true;
                                    btnImprimir.Enabled = true;
                                }
                                else
                                {
                                    MessageBox.Show("Continue el trámite de Prórroga de Residencia de forma normal."
                              , "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    cmdIRtram.Focus();
                                }
                            }

                        }
                        // eta is the stage read above. Printing is the only control this check
                        // changes.
                        if (frm.ResultadoTramite.IdTipoTramite == 66 && eta.IdEtapa == 12 && eta.Estado == "I") //Salida del País y es la etapa de calidad migratoria
                        {
                            btnImprimir.Enabled = true;
                        }
                    }

                }

                catch (Exception ex)
                {
                    // Only the message is shown. Controls changed before the exception keep their
                    // new state.
                    System.Windows.Forms.MessageBox.Show(ex.Message, "Mensaje:",
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                }

                //-------- aca verificamos si esta exonerada la persona si esta exonerada del pago visible TRUE
                //-------------------Mostramos los datos de exoneracion de derecho de pago.
                //obtengo los datos del tramite guardado si esta exonerado
                ExoPagTramVulner datosExo = Globales.ServicioRemoto.LeerExoDerPagTram(lblNumTram.Text);
                // The exemption lookup uses the procedure number shown in lblNumTram. A null
                // result leaves the exemption controls disabled and cleared, as set at the start.
                if (datosExo != null)
                {
                    //buscamos los datos de la solicitud de vulnerable
                    List<SolicitudVulnerable> listaSol = Globales.ServicioRemoto.ListarSolicitudVulnerableporFiltro(new SolicitudVulnerable()
                    {
                        sDependencia = Globales.DependenciaConfigurada,
                        sNumeroTramiteVinculado = this.lblNumTram.Text
                    }
                    );

                    // A vulnerability request for this dependency and procedure takes precedence:
                    // its number and comments are shown, and the description ends in CCM when its
                    // type is 58, otherwise PRR. Only when there is no such request is the
                    // exemption record kept as recovered and displayed.
                    if (listaSol.Count > 0)
                    {
                        this.solicitudVulnerable = listaSol[0];
                        //si son datos de exoneración los muestro.

                        HabilitarControlExoneracionDerechoPago(true);
                        this.txtComentariosVuln.Text = datosExo.sObservaciones;
                        this.txtSolDescripcionSoli.Text = "SOLICITUD DE ACREDITACIÓN DE VULNERABILIDAD - " + (this.solicitudVulnerable.nIdTipoTramite==58?"CCM":"PRR");
                        this.txtNumeroSolicitud.Text = this.solicitudVulnerable.sNumeroSolicitud;
                    }
                    else
                    {
                        //muestro los datos de exoneración
                        objExoDerPagoTramiteRecuperado = datosExo;
                        HabilitarControlExoneracionDerechoPago(true);
                        MostrarDatosExoneracionDerPago(objExoDerPagoTramiteRecuperado);
                        RegistroRecuperadoExoneracionPago();
                    }

                }
                // Payment controls and ctlFecExp are locked in every case after a search returns
                // OK.
                grupoPago.Enabled = false;
                ctlFecExp.Enabled = false;
                //---fin de ver si esta exonerado o no                    

            }
           
            // These checks sit outside the OK branch, so they run after every close of the search
            // dialog and read ResultadoTramite as it then stands. Each one can only turn printing
            // on, and the AECID label is set only for types 113 and 126; for other types it keeps
            // its earlier state.
            if (EsTramiteNuevoTupa(frm.ResultadoTramite.IdTipoTramite) || frm.ResultadoTramite.IdTipoTramite == 122)

            {
                btnImprimir.Enabled = true;
            }

            //Se quiera imprimer el formato 06 del cambio de calidad migratoria
            if(frm.ResultadoTramite.IdTipoTramite == 64 || frm.ResultadoTramite.IdTipoTramite == 95 || frm.ResultadoTramite.IdTipoTramite == 118)//TIPO DE TRAMITE: 64, 95 y 118
            {                
                btnImprimir.Enabled = true;
            }

            //Se muestra la etiqueta de que el tipo de trámite es para un BENEFICIARIO DE LA AECID
            if (frm.ResultadoTramite.IdTipoTramite == 113) //TIPO DE TRAMITE: 113 = CCM ESPECIAL
            {
                //Si el expediente pertenece a un BENEFICIARIO DE LA AECID entonces se mostrará la etiqueta
                LblBeneficiarioAecid.Visible = this.EsBeneficiarioAECID(frm.ResultadoTramite.NumeroTramite);
            }

            //Se muestra la etiqueta de que el tipo de trámite es para un BENEFICIARIO DE LA AECID
            if (frm.ResultadoTramite.IdTipoTramite == 126) //TIPO DE TRAMITE: 126 = PRR ESPECIAL
            {
                //Si el expediente pertenece a un BENEFICIARIO DE LA AECID entonces se mostrará la etiqueta
                LblBeneficiarioAecid.Visible = this.EsBeneficiarioAECID(frm.ResultadoTramite.NumeroTramite);
            }
        }

        /// <summary>
        /// Opens the person's details modally in explore mode, but only when a person has been
        /// loaded into m_persona.
        /// </summary>
        private void cmdDetallesPer_Click(object sender, EventArgs e)
        {
            if (m_persona != null)
            {
                FrmExtranjero frmExtranjero = new FrmExtranjero(m_persona, EstadosForm.Explorar);
                frmExtranjero.ShowDialog();
            }
        }

        #endregion
    }
}
