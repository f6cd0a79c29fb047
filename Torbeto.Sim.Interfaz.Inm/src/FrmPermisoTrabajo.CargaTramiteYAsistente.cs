/*
 * Part of a wizard form that loads an immigration procedure by number, checks it, and fills the
 * header, stage, person and payment controls from the remote service. CargarTramite sets the
 * shared m_tramiteInm and m_persona, which the later checks and date helpers read, and it locks
 * the form for closed states. The page-2 events choose between a blank payment sheet built from
 * templates (no procedure yet) and one merged with saved payments and exemptions (procedure
 * loaded). Both sheets are bound through pagosBindingSource. ValidarRecibosLlenos then checks each
 * grid row before the wizard may leave that page.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using DateInterval = Microsoft.VisualBasic.DateInterval;

namespace Torbeto.Sim.Interfaz.Inm {
  partial class FrmPermisoTrabajo {
    #region METODOS

    /// <summary>
    /// Returns true as soon as m_persona has a document with IdDocumento "PAS" that is active. An
    /// empty list, or no active PAS entry, shows a warning and returns false. m_persona must
    /// already be set, normally by CargarTramite.
    /// </summary>
    private bool ValidarPerPasActivo()
    {
      bool tienePasaporteActivo = false;

      List<DocPersona> listaDocPersona = Globales.ServicioRemoto.DocumentoPersonaListarPorPersona(m_persona.IdPersona);

      foreach (var docPersona in listaDocPersona)
      {
        if (docPersona.IdDocumento == "PAS" && docPersona.Activo == true)
        {
          tienePasaporteActivo = true;
          return tienePasaporteActivo;
        }
      }

      MessageBox.Show("Beneficiario no cuenta con Pasaporte activo", "Mensaje",
     MessageBoxButtons.OK, MessageBoxIcon.Warning);

      return tienePasaporteActivo;
    }

    /// <summary>
    /// Requires the prerequisite procedure held in tramPrevio to exist and have state "A". A
    /// missing one and any other state each show their own message and return false.
    /// </summary>
    private bool ValidarTramPrevio()
    {
      if (tramPrevio == null)
      {
        MessageBox.Show("Beneficiario debe realizar el trámite PERMISO PARA FIRMAR CONTRATOS.", "Mensaje",
        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        return false;
      }

      if (tramPrevio != null && tramPrevio.EstadoActual != "A")
      {
        MessageBox.Show("El trámite previo PERMISO PARA FIRMAR CONTRATOS debe encontrarse APROBADO.\nNo Procede el Trámite",
        "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        return false;
      }

      if (tramPrevio != null && tramPrevio.EstadoActual == "A")
      {
        return true;
      }


      return false;
    }

    /// <summary>
    /// Returns true only when a procedure of this form's type is found, has left area "MPA", and is
    /// pending or approved. Denied, withdrawn, not-presented or abandoned procedures, lookup
    /// failures and exceptions all return false, after locking the form or showing a message. The
    /// stages are loaded before the null check, and CargarEtapas reads ctlTramite.Text, not the
    /// numero argument.
    /// </summary>
    private bool CargarTramite(string numero)
    {
      try
      {
        m_tramiteInm = Globales.ServicioRemoto.TramiteInmLeer(numero, false);

        CargarEtapas();

                if (m_tramiteInm != null)
                {
                    // A procedure of another type is rejected before any control is filled, so the
                    // form keeps whatever it showed before.
                    if (m_tramiteInm.IdTipoTramite != m_tipoTramite)
                    {
                        MessageBox.Show("El Trámite ingresado no es un Trámite de Permiso de Trabajo", "Mensaje",
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return false;
                    }

                    if (m_tramiteInm.IdAreaActual.Trim() == "MPA")
                    {
                        MessageBox.Show("El Trámite: " + m_tramiteInm.NumeroTramite + " aún no ha sido recibido \r\n por la Secretaria de Inmigración.", "Informa:",
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return false;
                    }

                    ctlFechaInicioTramite.Text = m_tramiteInm.FechaHora.ToShortDateString();
                    ctlFechaFinTramite.Text = m_tramiteInm.FechaFin == null ? "" : m_tramiteInm.FechaFin.ToString();
                    ctlCodDepOrigen.Text = m_tramiteInm.IdDepOrigen;
                    ctlCodDepActual.Text = m_tramiteInm.IdDepActual;
                    ctlDepOrigen.Text = Globales.DependenciaMaestro[m_tramiteInm.IdDepOrigen].Nombre;
                    ctlDepActual.Text = Globales.DependenciaMaestro[m_tramiteInm.IdDepActual].Nombre;
                    // Maps the one-letter state to its label. Any code not listed here, "P"
                    // included, shows as PENDIENTE.
                    ctlEstadoExpe.Text = m_tramiteInm.EstadoActual == "D" ? "DENEGADO" : m_tramiteInm.EstadoActual =="A" ? "APROBADO" : m_tramiteInm.EstadoActual == "E" ? "DESISTIDO" : m_tramiteInm.EstadoActual == "B" ? "ABANDONO" : m_tramiteInm.EstadoActual == "S" ? "SUSTRACCION DE LA MATERIA" : m_tramiteInm.EstadoActual == "N" ? "NO PRESENTADA" : "PENDIENTE";

                    // Each stage is matched against stage ids held as text in ParametroMaestro.
                    // The id is converted again for every branch on every pass.
                    List<EtapaTramiteInm> m_listaEta = Globales.ServicioRemoto.EtapaTramiteInmListarPorNroTramite(numero);
                    foreach (EtapaTramiteInm etap in m_listaEta)
                    {
                        // The reception stage and the association stage below write the same
                        // beneficiary representative and observation controls. When both exist,
                        // the one later in the list wins.
                        if (etap.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_RECEPCION_DINM"]))
                        {
                            Agregado aggRecepDINM = Globales.ServicioRemoto.AgregadoLeer(etap.IdRepresentante);
                            ctlObsBen.Text = etap.Observaciones;
                            if (aggRecepDINM != null)
                            {
                                _ctlEtapaBenCodDocRep.Text = aggRecepDINM.IdDocumento;
                                _ctlEtapaBenDocRep.Text = aggRecepDINM.NumeroDoc;

                                if (aggRecepDINM.IdNacionalidad != null)
                                {
                                    _ctlEtapaBenCodigoNacRep.Text = aggRecepDINM.IdNacionalidad;
                                    ctlEtapaBenNacRep.Text = Globales.PaisMaestro[aggRecepDINM.IdNacionalidad].Nacionalidad;
                                }

                                ctlEtapaBenNomRazRep.Text = aggRecepDINM.NombreRazon;
                            }
                        }

                        if (etap.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"]))
                        {
                            Agregado aggAsocBen = Globales.ServicioRemoto.AgregadoLeer(etap.IdRepresentante);
                            ctlObsBen.Text = etap.Observaciones;
                            if (aggAsocBen != null)
                            {
                                _ctlEtapaBenCodDocRep.Text = aggAsocBen.IdDocumento;
                                _ctlEtapaBenDocRep.Text = aggAsocBen.NumeroDoc;

                                if (aggAsocBen.IdNacionalidad != null)
                                {
                                    _ctlEtapaBenCodigoNacRep.Text = aggAsocBen.IdNacionalidad;
                                    ctlEtapaBenNacRep.Text = Globales.PaisMaestro[aggAsocBen.IdNacionalidad].Nacionalidad;
                                }

                                ctlEtapaBenNomRazRep.Text = aggAsocBen.NombreRazon;
                            }

                            // A finished association stage ("F") disables the first approve button
                            // so it cannot be approved twice.
                            if (etap.Estado == "F")
                            {
                                cmdAprobarWP1.Enabled = false;
                            }
                        }

                        if (etap.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_CONFOR_UCI"]))
                        {
                            Agregado aggRevisaUnidadContrato = Globales.ServicioRemoto.AgregadoLeer(etap.IdRepresentante);
                            ctlObsRegPer.Text = etap.Observaciones;
                            if (aggRevisaUnidadContrato != null)
                            {
                                _ctlEtapaCodDocRepresentante.Text = aggRevisaUnidadContrato.IdDocumento;
                                _ctlEtapaDocRepresentante.Text = aggRevisaUnidadContrato.NumeroDoc;

                                if (aggRevisaUnidadContrato.IdNacionalidad != null)
                                {
                                    _ctlCodigoNacRep.Text = aggRevisaUnidadContrato.IdNacionalidad;
                                    ctlNacRep.Text = Globales.PaisMaestro[aggRevisaUnidadContrato.IdNacionalidad].Nacionalidad;
                                }

                                ctlEtapaNombreRazRep.Text = aggRevisaUnidadContrato.NombreRazon;
                            }

                            lblNombreEtapaWP2.Text = etap.NombreEtapa;
                            lblNumEtapaWP2.Text = "3";
                            // Only "I" reads as INICIADO. Any other stage state is shown as
                            // FINALIZADO.
                            ctlEstadoEtapaWP2.Text = etap.Estado == "I" ? "INICIADO" : "FINALIZADO";

                            if (etap.Estado == "F")
                            {
                                cmdAprobarWP2.Enabled = false;
                            }
                        }

                        if (etap.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_CONFOR_SUB_DINM"]))
                        {
                            Agregado aggSubDirReg = Globales.ServicioRemoto.AgregadoLeer(etap.IdRepresentante);
                            ctlObsConSub.Text = etap.Observaciones;
                            if (aggSubDirReg != null)
                            {
                                _ctlEtapaConSubCodDocRep.Text = aggSubDirReg.IdDocumento;
                                _ctlEtapaConSubDocRep.Text = aggSubDirReg.NumeroDoc;

                                if (aggSubDirReg.IdNacionalidad != null)
                                {
                                    _ctlEtapaConSubCodigoNacRep.Text = aggSubDirReg.IdNacionalidad;
                                    ctlEtapaConSubNacRep.Text = Globales.PaisMaestro[aggSubDirReg.IdNacionalidad].Nacionalidad;
                                }

                                ctlEtapaConSubNomRazRep.Text = aggSubDirReg.NombreRazon;
                            }

                            lblNombreEtapaWP3.Text = etap.NombreEtapa;
                            lblNumEtapaWP3.Text = "4";
                            ctlEstadoEtapaWP3.Text = etap.Estado == "I" ? "INICIADO" : "FINALIZADO";
                        }
          }

          // The first person linked to the procedure becomes m_persona. With no linked person,
          // m_persona keeps its earlier value.
          List<Persona> listaPersona = Globales.ServicioRemoto.PersonaListarPorNroTramiteInmigracion(numero);
          if (listaPersona.Count > 0)
          {
            m_persona = listaPersona[0];
          }
          // Only a pending procedure is validated again here.
          if (m_tramiteInm.EstadoActual == "P")
          {
            ValidarTramite();
          }

          CargarDatosPersona();

          // States "D" and "S" share the denied image. Like the next three closed states, it
          // disables editing and printing and returns false.
          if (m_tramiteInm.EstadoActual == "D" || m_tramiteInm.EstadoActual == "S")
          {
            picDenegado.BringToFront();
            picDenegado.Visible = true;
            ActivarControles(false);
            cmdImprimir.Enabled = false;
            return false;
          }

          if (m_tramiteInm.EstadoActual == "E")
          {
            picDesestimado.BringToFront();
            picDesestimado.Visible = true;
            ActivarControles(false);
            cmdImprimir.Enabled = false;
            return false;
          }
          if (m_tramiteInm.EstadoActual == "N")
          {
            picNoPresent01.BringToFront();
            picNoPresent01.Visible = true;
            ActivarControles(false);
            cmdImprimir.Enabled = false;
            return false;
          }
          if (m_tramiteInm.EstadoActual == "B")
          {
            picAband01.BringToFront();
            picAband01.Visible = true;
            ActivarControles(false);
            cmdImprimir.Enabled = false;
            return false;
          }

          // An approved procedure is locked for editing but, unlike the closed states, allows
          // printing and falls through to return true.
          if (m_tramiteInm.EstadoActual == "A")
          {
            picAprobado.BringToFront();
            picAprobado.Visible = true;
            cmdImprimir.Enabled = true;
            ActivarControles(false);
          }

          #region Validar si el tramite pertenece a la agencia virtual
          // A procedure is treated as filed through the virtual agency when its file's first
          // detail carries the session id stored in ID_SESION_AG_VIRTUAL. A missing file or empty
          // detail list skips the check.
          Expediente expediente = Globales.ServicioRemoto.ExpedienteLeerPorNumeroTramiteSimple(m_tramiteInm.NumeroTramite);
          List<DetalleExpediente> detallesExpediente = expediente != null ? Globales.ServicioRemoto.DetalleExpedienteListarPorExpediente(expediente.NumeroExpediente) : null;
          int idSessionAgV = Convert.ToInt32(Globales.ServicioRemoto.ParametroLeerUnParam("ID_SESION_AG_VIRTUAL"));
          if (detallesExpediente != null && detallesExpediente.Count > 0 && idSessionAgV == detallesExpediente[0].IdSesion)
          {
            ActivarControles(false);
            groupBox1.Visible = false;
          }
          #endregion
        }
        else
        {
          MessageBox.Show("Expediente no encontrado", "Mensaje: ",
          MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
          return false;
        }
      }
      catch (Exception ex)
      {
        SimException.LanzarError(ex);
        return false;
      }
      return true;
    }

    /// <summary>
    /// Binds the stage list for the number typed in ctlTramite and takes its last element as the
    /// current stage m_etapaActual, so list order decides which stage is current.
    /// </summary>
    private void CargarEtapas()
    {
      try
      {
        m_listaEtapaTramite = Globales.ServicioRemoto.EtapaTramiteInmListarPorNroTramite(ctlTramite.Text);
        EtapasBindingSource.DataSource = m_listaEtapaTramite;
        m_etapaActual = m_listaEtapaTramite[m_listaEtapaTramite.Count - 1];
      }
      catch (Exception ex)
      {
        SimException.LanzarError(ex);
      }
    }

    /// <summary>
    /// Walks the grid rows and stops at the first bad row, focusing the offending cell and
    /// returning false. esCorrecto is not reset between rows, but this is harmless because a false
    /// value returns at once.
    /// </summary>
    private bool ValidarRecibosLlenos()
    {
      bool esCorrecto = true;
      bool resultado = true;

      for (int i = 0; i < gridPagos.Rows.Count; i++)
      {
        DataGridViewRow row = gridPagos.Rows[i];
        Pagos pagoConfirmado = (Pagos)row.DataBoundItem;

        if (pagoConfirmado != null)
        {
          // Only payments whose template is marked PagoInicial need a receipt number. Null, blank
          // and "000000" all count as missing.
          PagoTramitePlantilla plantillaElegida = Globales.ServicioRemoto.PagoTramitePlantillaLeer(m_tipoTramite, pagoConfirmado.IdTipoPago);
          if (plantillaElegida.PagoInicial == true)
          {
            if (pagoConfirmado.NroRecibo == null)
            {
              esCorrecto = false;
            }
            if (pagoConfirmado.NroRecibo != null)
            {
              if (pagoConfirmado.NroRecibo.Trim() == "" || pagoConfirmado.NroRecibo == "000000")
              {
                esCorrecto = false;
              }
            }

            if (esCorrecto == false)
            {
              MessageBox.Show("Falta ingresar el Número de Recibo de " + Globales.TipoPagoMaestro[pagoConfirmado.IdTipoPago].Descripcion,
                              "Faltan datos", MessageBoxButtons.OK, MessageBoxIcon.Warning);

              gridPagos.CurrentCell = row.Cells["nroReciboDataGridViewTextBoxColumn"];
              gridPagos.Focus();
              resultado = false;
              return false;
            }
          }
        }
        // The saved payments are fetched again for every row. Date and duplicate checks apply only
        // when the procedure has other than exactly one saved payment and the row's Validado cell
        // holds 1.
        m_listaPagosTram = Globales.ServicioRemoto.PagosBuscarPorTramite(ctlTramite.Text);
        if ((m_listaPagosTram.Count != 1) && ((int)row.Cells["ValidadoDataGridViewTextBoxColumn"].Value == 1))
        {
          DateTime fechaRecibo;
          try
          {
            // The year is right-padded with '0' before parsing, while the month and day are
            // left-padded. For example, month "3" becomes "03" and day "1" becomes "01".
            if (!DateTime.TryParseExact((row.Cells["AnioReciboDataGridViewTextBoxColumn"].FormattedValue.ToString().PadRight(4, '0') + row.Cells["MesReciboDataGridViewTextBoxColumn"].FormattedValue.ToString().PadLeft(2, '0') + row.Cells["DiaReciboDataGridViewTextBoxColumn"].FormattedValue.ToString().PadLeft(2, '0')), "yyyyMMdd", null, System.Globalization.DateTimeStyles.None, out fechaRecibo))
            {
              MessageBox.Show("La fecha no es correcta.", "Atención:", MessageBoxButtons.OK,
              MessageBoxIcon.Asterisk);
              row.ErrorText = "Fecha de Recibo es inválida";

              gridPagos.CurrentCell = row.Cells["DiaReciboDataGridViewTextBoxColumn"];
              gridPagos.Focus();
              resultado = false;
              return false;
            }
            pagoConfirmado.Fecha = fechaRecibo.Date;


            // A positive count from the service means the same receipt number, date and payment
            // type already exist, and the row is rejected.
            int existe = Globales.ServicioRemoto.PagosValidaReciboBNDuplicado("", pagoConfirmado.NroRecibo, pagoConfirmado.Fecha, pagoConfirmado.IdTipoPago, true);
            if (existe > 0)
            {
              MessageBox.Show("El Nro de Recibo " + pagoConfirmado.NroRecibo + " se encuentra duplicado en la fecha " + pagoConfirmado.Fecha.ToShortDateString() + ".\r\nTipo de Pago: " + Globales.TipoPagoMaestro[pagoConfirmado.IdTipoPago].Descripcion + ", verifique los datos.",
              "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
              row.ErrorText = "Nro de Recibo duplicado";

              gridPagos.CurrentCell = row.Cells["DiaReciboDataGridViewTextBoxColumn"];
              gridPagos.Focus();
              resultado = false;
              return false;
            }
          }
          catch (Exception ex)
          {
            SimException.LanzarError(ex);
            resultado = false;
            return false;
          }
        }
      }

      return true;
    }

    private void PasarFocoGrabar()
    {
      // Focus moves to Next only when the current row is the last one. With no current row
      // focus stays where it goes.
      if (gridPagos.CurrentRow != null && gridPagos.CurrentRow.Index == (gridPagos.RowCount == 0 ? 0 : gridPagos.RowCount - 1))
      {
        ctlWizard.btnNext.Focus();
      }
    }

    /// <summary>
    /// Builds a fresh unsaved payment sheet from the templates for m_tipoTramite. It is used when
    /// no procedure exists yet, so no saved values are merged in.
    /// </summary>
    private bool CargarPlanillaPagos()
    {
      bool resultado = true;
      bool datoEncontrado;

      try
      {
        m_listaPagos = new List<Pagos>();
        plantillaLista = new List<PagoTramitePlantilla>();
        plantillaLista = Globales.ServicioRemoto.PagoTramitePlantillaBuscarPorTipoTramite(m_tipoTramite);

        foreach (var plantilla in plantillaLista)
        {
          datoEncontrado = false;

          // Together with the nested checks this keeps a template only when PagoInicial is exactly
          // true. A false value, or a null if the type allows it, leaves it out.
          if (plantilla.PagoInicial != false)
          {
            if (plantilla.PagoInicial == false)
            {
              datoEncontrado = false;
            }
            else

            if (plantilla.PagoInicial == true)
            {
              datoEncontrado = true;
            }
          }

          TipoPago tipoPago = Globales.ServicioRemoto.TipoPagoLeer(plantilla.IdTipoPago);

          // Fine-type payments ignore the template rule and are included only when m_multa is set.
          if (tipoPago.Multa == true)
          {
            datoEncontrado = m_multa;
          }

          if (datoEncontrado == true)
          {
            // Each row copies amount and currency from its template and is marked Added so it is
            // saved as new.
            pago = new Pagos();
            pago.IdTipoPago = plantilla.IdTipoPago;
            pago.Importe = plantilla.Importe;
            pago.IdMoneda = plantilla.IdMoneda;
            pago.Estado = DataRowState.Added;
            m_listaPagos.Add(pago);
          }

        }
        pagosBindingSource.DataSource = m_listaPagos;
      }
      catch (Exception ex)
      {
        SimException.LanzarError(ex);
        resultado = false;
      }
      return resultado;
    }

    /// <summary>
    /// Builds the payment sheet for a loaded procedure, selecting templates by residence type and
    /// then overlaying stored data for the number in ctlTramite.
    /// </summary>
    private bool CargarPagos()
    {
      bool resultado = true;
      bool datoEncontrado;

      try
      {
        m_listaPagos = new List<Pagos>();
        plantillaLista = new List<PagoTramitePlantilla>();
        plantillaLista = Globales.ServicioRemoto.PagoTramitePlantillaBuscarPorTipoTramite(m_tipoTramite);

        foreach (var plantilla in plantillaLista)
        {
          datoEncontrado = false;

          // "G" templates always apply, while "R" and "I" apply only when m_tipoCalidad has the
          // same code. Any other code leaves the template out unless the fine rule below turns it
          // on.
          switch (plantilla.TipoResidencia)
          {
            case "G":
              datoEncontrado = true;
              break;
            case "R":
              if (m_tipoCalidad == "R")
                datoEncontrado = true;
              break;
            case "I":
              if (m_tipoCalidad == "I")
              {
                datoEncontrado = true;
              }
              break;
          }

          TipoPago tipoPago = Globales.ServicioRemoto.TipoPagoLeer(plantilla.IdTipoPago);

          if (tipoPago.Multa == true)
          {
            datoEncontrado = m_multa;
          }

          if (datoEncontrado == true)
          {
            pago = new Pagos();
            pago.IdTipoPago = plantilla.IdTipoPago;
            pago.Importe = plantilla.Importe;
            pago.IdMoneda = plantilla.IdMoneda;
            pago.Estado = DataRowState.Added;

            // A saved payment for the same procedure and payment type replaces the template's
            // amount and adds its receipt number, trimmed, plus its date and verification code.
            Pagos pagoGuardado = Globales.ServicioRemoto.PagosLeer(ctlTramite.Text, plantilla.IdTipoPago);
            if (pagoGuardado != null)
            {
              pago.NumeroTramite = pagoGuardado.NumeroTramite;
              pago.NroRecibo = pagoGuardado.NroRecibo.ToString().Trim();
              pago.Fecha = pagoGuardado.Fecha;
              pago.Importe = pagoGuardado.Importe;
              pago.CodVerificacion = pagoGuardado.CodVerificacion;
            }

            // An exemption is applied after the saved payment, so its date, currency and amount
            // win. The verification code is then forced to "NNNNNN".
            Exoneracion exoneracion = Globales.ServicioRemoto.ExoneracionLeerPorTramiteTipoPago(ctlTramite.Text, pago.IdTipoPago);

            if (exoneracion != null)
            {
              pago.Fecha = exoneracion.FechaHora.Date;
              pago.IdMoneda = exoneracion.IdMoneda;
              pago.Importe = exoneracion.Monto;
              pago.CodVerificacion = "NNNNNN";
            }

            m_listaPagos.Add(pago);
          }
        }
        pagosBindingSource.DataSource = m_listaPagos;
      }
      catch (Exception ex)
      {
        SimException.LanzarError(ex);
        resultado = false;
      }
      return resultado;
    }

    //Función que calcula días transcurridos.
    private void CalculaDias()
    {
      // Shows the whole-day count between the two pickers. With equal times of day, a start on the
      // 1st and an end on the 4th gives 3. An end before the start clears the field instead of
      // showing a negative number.
      TimeSpan diferencia = ctlFecFin.Value.Subtract(ctlFecIni.Value);
      int dias = Convert.ToInt32(DateAndTime.DateDiff(DateInterval.Day, ctlFecIni.Value, ctlFecFin.Value));
      if (ctlFecFin.Value < ctlFecIni.Value)
      {
        ctlDias.Text = "";
      }
      else
        if (dias >= 0)
        {
          ctlDias.Text = dias.ToString();
        }
    } // CalculaDias

    /// <summary>
    /// Reads the procedure again from the service and returns its Completo flag. No other check is
    /// made.
    /// </summary>
    private bool ValidaRequisitos(string numero)
    {
      Torbeto.Sim.Entidad.TramiteInm x = Globales.ServicioRemoto.TramiteInmLeer(numero, false);

      bool r_Documentos = false;

      r_Documentos = x.Completo;

      return r_Documentos;
    }

    /// <summary>
    /// Looks for a passport number in a fixed order: the person's UltimoPasaporte, then an identity
    /// document of type "PAS", then the first active entry in the latest-passport list, then the
    /// newest migration movement, checking its main document before its control document. All three
    /// lookups run before any test. With no match the result is an empty string, and an exception
    /// also returns an empty string after being reported.
    /// </summary>
    private string NumeroPasaporte(Persona persona)
    {
      try
      {
        string numeroPasaporte = "";
        Persona personaLeida = new Persona();
        personaLeida = Globales.ServicioRemoto.PersonaLeer(persona.IdPersona);
        List<DocPersona> listaUltimoPas = Globales.ServicioRemoto.DocumentoPersonaListarUltimoPas(persona.IdPersona);
        List<MovMigra> movimientos = Globales.ServicioRemoto.MovMigraListarPorPersonaTop(persona.IdPersona, 1);
        if (personaLeida.UltimoPasaporte != null)
        {
          numeroPasaporte = personaLeida.UltimoPasaporte;
          return numeroPasaporte;
        }
        if (personaLeida.IdDocIdentidad == "PAS")
        {
          numeroPasaporte = personaLeida.NumDocIdentidad;
          return numeroPasaporte;
        }
        foreach (var item in listaUltimoPas)
        {
          if (item.Activo == true)
          {
            numeroPasaporte = item.Numero;
            return numeroPasaporte;
          }
        }
        if (movimientos != null && movimientos.Count > 0)
        {
          if (movimientos[0].IdDocumento == "PAS")
          {
            numeroPasaporte = movimientos[0].NumeroDoc;
            return numeroPasaporte;
          }
          else if (movimientos[0].IdDocControl == "PAS")
          {
            numeroPasaporte = movimientos[0].NumDocControl;
            return numeroPasaporte;
          }
        }
        return numeroPasaporte;
      }
      catch (Exception ex)
      {
        SimException.LanzarError(ex);
        return "";
      }
    }

    /// <summary>
    /// Returns the control date of the person's newest migration movement only when that movement
    /// is an entry ("E"). Otherwise it returns null.
    /// </summary>
    private DateTime? FechaInicial()
    {
      DateTime? fecha = null;
      List<MovMigra> movimientos = Globales.ServicioRemoto.MovMigraListarPorPersonaTop(m_persona.IdPersona, 1);
      if (movimientos.Count > 0 && movimientos[0].Tipo == "E")
      {
        fecha = movimientos[0].FechaControl;
        return fecha;
      }

      return fecha;
    }

    /// <summary>
    /// Adds the allowed stay in days to the entry's control date. An entry with Permanencia 90
    /// gives a date 90 days after its control date. Returns null when the newest movement is not an
    /// entry.
    /// </summary>
    private DateTime? FechaEstadia()
    {
      DateTime? fecha = null;
      double estadia = 0.0;

      List<MovMigra> movimientos = Globales.ServicioRemoto.MovMigraListarPorPersonaTop(m_persona.IdPersona, 1);
      if (movimientos.Count > 0 && movimientos[0].Tipo == "E")
      {
        estadia = movimientos[0].Permanencia;
        fecha = movimientos[0].FechaControl.AddDays(estadia);
        return fecha;
      }

      return fecha;
    }

    #endregion

    #region EVENTOS
    /// <summary>
    /// Both pickers start on m_fechaActual, so the day count begins at 0.
    /// </summary>
    private void ctlWizard_Load(object sender, System.EventArgs e)
    {
      ctlFecIni.Value = m_fechaActual;
      ctlFecFin.Value = m_fechaActual;
    }

    private void ctlWizardPage1_ShowFromBack(object sender, System.EventArgs e)
    {
    }

    private void ctlWizardPage1_ShowFromNext(object sender, System.EventArgs e)
    {
    }

    /// <summary>
    /// Going back to the payment page with a loaded procedure rebuilds the sheet with saved
    /// payments and exemptions.
    /// </summary>
    private void ctlWizardPage2_ShowFromBack(object sender, System.EventArgs e)
    {
      try
      {
        if (m_tramiteInm != null)
        {
          InicializaPagos();
          CargarPagos();
        }
      }
      catch (Exception ex)
      {
        SimException.LanzarError(ex);
      }
    }

    /// <summary>
    /// Arriving forward without a procedure shows only the blank template sheet.
    /// </summary>
    private void ctlWizardPage2_ShowFromNext(object sender, System.EventArgs e)
    {
      try
      {
        if (m_tramiteInm == null)
        {
          InicializaPagos();
          CargarPlanillaPagos();
        }
      }
      catch (Exception ex)
      {
        SimException.LanzarError(ex);
      }
    }

    /// <summary>
    /// Setting e.Cancel keeps the wizard on the payment page. Receipts are checked first, then a
    /// procedure number must exist. An exception is reported without cancelling.
    /// </summary>
    private void ctlWizardPage2_ValidatingPage(object sender, Torbeto.Sim.Interfaz.Comun.Wizard.PageEventArgs e)
    {
      try
      {
        if (!ValidarRecibosLlenos())
        {
          e.Cancel = true;
          return;
        }
        if (m_tramiteInm == null)
        {
          MessageBox.Show("Genere el número de expediente para el trámite", "Atención:", MessageBoxButtons.OK,
          MessageBoxIcon.Asterisk);
          cmdObtenerNumExp.Focus();
          e.Cancel = true;
          return;
        }
      }
      catch (Exception ex)
      {
        SimException.LanzarError(ex);
      }
    }

    private void ctlWizardPage3_ShowFromBack(object sender, System.EventArgs e)
    {
      // Once the association stage in the cached stage list is finished, associating again and
      // editing the beneficiary observations are blocked.
      foreach (EtapaTramiteInm etap in m_listaEtapaTramite)
      {
        if (etap.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"]) && etap.Estado.ToString() == "F")
        {
          cmdAsociar.Enabled = false;
          cmdEtapaBenAsociarRep.Enabled = false;
          ctlObsBen.ReadOnly = true;
        }
      }
      // Reloads the procedure so the stage controls reflect the latest server data. m_tramiteInm
      // must not be null here.
      CargarTramite(m_tramiteInm.NumeroTramite);
    }

    private void ctlWizardPage3_ShowFromNext(object sender, System.EventArgs e)
    {
    }
    #endregion
  }
}
