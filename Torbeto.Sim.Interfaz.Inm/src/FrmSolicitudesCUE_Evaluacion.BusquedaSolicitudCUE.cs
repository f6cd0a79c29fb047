/*
 * Fills the DgSolicitudCUE grid with CUE requests from Globales.ServicioRemoto and handles the
 * grid's reassignment menu, the search button, the F12 country picker, the admin checkbox and tab
 * selection. Both loaders send a SolicitudCUE filter to ObtenerSolicitudCUE_Lista and keep the
 * result in oSolicitudCUE_Seleccionado. They then unbind and clear the grid and add one row per
 * request, with a priority label taken from the days left until registration date plus 30. Right
 * after each row is added, its sPrioridad cell is coloured by the same day count. The admin
 * checkbox sets G_nPermisoReasigUsu_CUE, which the search then sends as a filter.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Microsoft.Office.Interop.Excel;
using Torbeto.Sim.Interfaz.Comun;
using Excel = Microsoft.Office.Interop.Excel;
using Torbeto.Sim.Interfaz.Inm;
using System.Data.SqlClient;

#endregion

namespace Torbeto.Sim.Interfaz.Inm
{
  public partial class FrmSolicitudesCUE_Evaluacion : System.Windows.Forms.Form
  {
  #region Búsqueda - Datos de Solicitud CUE
  /// <summary>
  /// Loads a single request by id and shows it only if its priority matches cmbPrioridadCUE, or in
  /// every case when the combo reads "SELECCIONAR". Requests with a different priority are fetched
  /// but never added, so the grid can end up empty.
  /// </summary>
  private void Buscar_IdSolicitudCUE_Indv(int IdSolicitudCUE_Indv)
  {
      SolicitudCUE oSolicitudCUE = new SolicitudCUE();
      // Query type code for the remote service; only the id is set beside it, so every other
      // filter field keeps its default.
      oSolicitudCUE.sTipo = "27";
      oSolicitudCUE.nIdSolicitudCUE = IdSolicitudCUE_Indv;

      // Overwrites the shared oSolicitudCUE_Seleccionado list, which the search button also
      // writes.
      oSolicitudCUE_Seleccionado = Globales.ServicioRemoto.ObtenerSolicitudCUE_Lista(oSolicitudCUE);

      // The grid is unbound before clearing because DataGridView refuses Rows.Clear and Rows.Add
      // while DataSource is set; the rows below are added by hand.
      DgSolicitudCUE.DataSource = null;
      DgSolicitudCUE.Rows.Clear();

          // Counts the rows added so far, so after each Rows.Add it is the index of the row just
          // added, as long as the grid started empty.
          int i = 0;
          string strPrioridad;

          foreach (var item in oSolicitudCUE_Seleccionado)
          {
              strPrioridad = "";

              // Days left = (registration date + 30 days) − today's server date, both taken as
              // whole dates. Example: registered 20 days ago gives 30 − 20 = 10.
              DateTime dFecha = item.dFechaHoraRegTram.Date;
              DateTime dFechaFinal = dFecha.AddDays(30).Date;
              // The current date comes from the remote service, not the local clock, and it is
              // fetched once for each item here and again in the styling loop.
              DateTime dFechaActual = Globales.ServicioRemoto.FechaActual().Date;
              TimeSpan difFechas = dFechaFinal - dFechaActual;

              int difCantidadDias = difFechas.Days;

              // Thresholds: 11 or more days is BAJO, 4 to 10 is MEDIO, and 3 or fewer is ALTO. In
              // the example above, 10 days gives MEDIO; registered 28 days ago gives 2, so ALTO.
              if (difCantidadDias >= 11)
              {
                  strPrioridad = "BAJO";
              }
              else
              {
                  if (difCantidadDias >= 4)
                  {
                      strPrioridad = "MEDIO";
                  }
                  else
                  {
                      // Both branches set ALTO, so overdue requests (negative days, e.g.
                      // registered 35 days ago gives −5) rank the same as those with 0 to 3 days
                      // left.
                      if (difCantidadDias >= 0)
                      {
                          strPrioridad = "ALTO";
                      }
                      if (difCantidadDias < 0)
                      {
                          strPrioridad = "ALTO";
                      }
                  }
              }

              // A finished evaluation replaces any computed priority. Because of this, such rows
              // never match the BAJO, MEDIO or ALTO filters below.
              if (item.sEtapa == "EVALUACIÓN" && item.sEstado == "F")
              {
                  strPrioridad = "CULMINADO";
              }


              // "SELECCIONAR" in the priority combo means no priority filter: every request is
              // added, including CULMINADO ones.
              if (cmbPrioridadCUE.Text == "SELECCIONAR")
              {
                  // Values are positional and must follow the grid's column order; the nulls leave
                  // those columns empty. A CUE code of "0" is shown as blank, and strPrioridad
                  // lands in the column named sPrioridad.
                  DgSolicitudCUE.Rows.Add
                  (
                      null, null, null, null,
                      item.nIdSolicitudCUE,
                      item.sNumSolicitudCUE,
                      item.dFechaSolicitud,
                      item.sEtapa,
                      item.sEstado,
                      item.nIdOperadorCUE,
                      item.sNombreUsuario,
                      null, null,
                      item.sNumeroTramite,
                      item.dFechaHoraRegTram,
                      item.sDesTramite,
                      (item.sCodigoCue == "0") ? "" : Convert.ToString(item.sCodigoCue),
                      null,
                      item.sIdDocumento,
                      item.sNumDocumento,
                      item.sNombre,
                      item.sPrimerApellido,
                      item.sSegundoApellido,
                      item.sIdPaisNacionalidad,
                      item.uIdPersona,
                      strPrioridad,
                      false
                                                   );

                  // Because of the break, the body runs at most once. It styles only row i, the
                  // row just added, and does not visit the other rows.
                  foreach (DataGridViewRow row in DgSolicitudCUE.Rows)
                  {
                      DateTime dFechaHora = item.dFechaHoraRegTram;
                      DateTime dFechaFinalCte = dFechaHora.AddDays(30).Date;
                      DateTime dFechaActualCte = Globales.ServicioRemoto.FechaActual().Date;
                      TimeSpan difFechasCte = dFechaFinalCte - dFechaActualCte;

                      int difCantidadDiasCte = difFechasCte.Days;

                      // Colours per day band: LightGreen for 11 or more days, Yellow for 4 to 10,
                      // and Red for 3 or fewer or overdue. Finished evaluations get white instead
                      // in every band.
                      if (difCantidadDiasCte >= 11)
                      {
                          if (item.sEtapa == "EVALUACIÓN" && item.sEstado == "F")
                          {
                              DgSolicitudCUE.Rows[i].Cells["sPrioridad"].Style.BackColor = Color.White;
                              DgSolicitudCUE.Rows[i].Cells["sPrioridad"].Style.ForeColor = Color.Black;
                          }
                          else
                          {
                              DgSolicitudCUE.Rows[i].Cells["sPrioridad"].Style.BackColor = Color.LightGreen;
                              DgSolicitudCUE.Rows[i].Cells["sPrioridad"].Style.ForeColor = Color.Black;
                          }
                      }
                      else
                      {
                          if (difCantidadDiasCte >= 4)
                          {
                              if (item.sEtapa == "EVALUACIÓN" && item.sEstado == "F")
                              {
                                  DgSolicitudCUE.Rows[i].Cells["sPrioridad"].Style.BackColor = Color.White;
                                  DgSolicitudCUE.Rows[i].Cells["sPrioridad"].Style.ForeColor = Color.Black;
                              }
                              else
                              {
                                  DgSolicitudCUE.Rows[i].Cells["sPrioridad"].Style.BackColor = Color.Yellow;
                                  DgSolicitudCUE.Rows[i].Cells["sPrioridad"].Style.ForeColor = Color.Black;
                              }
                          }
                          else
                          {
                              if (difCantidadDiasCte >= 0)
                              {
                                  if (item.sEtapa == "EVALUACIÓN" && item.sEstado == "F")
                                  {
                                      DgSolicitudCUE.Rows[i].Cells["sPrioridad"].Style.BackColor = Color.White;
                                      DgSolicitudCUE.Rows[i].Cells["sPrioridad"].Style.ForeColor = Color.Black;
                                  }
                                  else
                                  {
                                      DgSolicitudCUE.Rows[i].Cells["sPrioridad"].Style.BackColor = Color.Red;
                                      DgSolicitudCUE.Rows[i].Cells["sPrioridad"].Style.ForeColor = Color.Black;
                                  }
                              }
                              else
                              {
                                  if (difCantidadDiasCte < 0)
                                  {
                                      if (item.sEtapa == "EVALUACIÓN" && item.sEstado == "F")
                                      {
                                          DgSolicitudCUE.Rows[i].Cells["sPrioridad"].Style.BackColor = Color.White;
                                          DgSolicitudCUE.Rows[i].Cells["sPrioridad"].Style.ForeColor = Color.Black;
                                      }
                                      else
                                      {
                                          DgSolicitudCUE.Rows[i].Cells["sPrioridad"].Style.BackColor = Color.Red;
                                          DgSolicitudCUE.Rows[i].Cells["sPrioridad"].Style.ForeColor = Color.Black;
                                      }
                                  }//fin de difCantidadDiasCte < 0
                              }//fin de difCantidadDiasCte >= 0
                          }//fin de difCantidadDiasCte >= 4
                      }
                      // Advancing i here keeps it equal to the index of the next row to be added.
                      i++;
                      break;
                  }
              }

              // Shows the request only when the combo asks for BAJO and the computed label is
              // BAJO.
              if (cmbPrioridadCUE.Text == "BAJO" && strPrioridad == "BAJO")//BAJO
              {
                  DgSolicitudCUE.Rows.Add
                  (
                      null, null, null, null,
                      item.nIdSolicitudCUE,
                      item.sNumSolicitudCUE,
                      item.dFechaSolicitud,
                      item.sEtapa,
                      item.sEstado,
                      item.nIdOperadorCUE,
                      item.sNombreUsuario,
                      null, null,
                      item.sNumeroTramite,
                      item.dFechaHoraRegTram,
                      item.sDesTramite,
                      (item.sCodigoCue == "0") ? "" : Convert.ToString(item.sCodigoCue),
                      null,
                      item.sIdDocumento,
                      item.sNumDocumento,
                      item.sNombre,
                      item.sPrimerApellido,
                      item.sSegundoApellido,
                      item.sIdPaisNacionalidad,
                      item.uIdPersona,
                      strPrioridad,
                      false
                                                 );

                  foreach (DataGridViewRow row in DgSolicitudCUE.Rows)
                  {
                      DateTime dFechaHora = item.dFechaHoraRegTram;
                      DateTime dFechaFinalCte = dFechaHora.AddDays(30).Date;
                      DateTime dFechaActualCte = Globales.ServicioRemoto.FechaActual().Date;
                      TimeSpan difFechasCte = dFechaFinalCte - dFechaActualCte;

                      int difCantidadDiasCte = difFechasCte.Days;

                      // A BAJO label already implies 11 or more days, so this test always passes
                      // and the cell turns LightGreen.
                      if (difCantidadDiasCte >= 11)
                      {
                          DgSolicitudCUE.Rows[i].Cells["sPrioridad"].Style.BackColor = Color.LightGreen;
                          DgSolicitudCUE.Rows[i].Cells["sPrioridad"].Style.ForeColor = Color.Black;
                      }
                      i++;
                      break;
                  }
              }

              // Shows the request only when both the combo and the computed label are MEDIO.
              if (cmbPrioridadCUE.Text == "MEDIO" && strPrioridad == "MEDIO")//MEDIO
              {
                  DgSolicitudCUE.Rows.Add
                  (
                      null, null, null, null,
                      item.nIdSolicitudCUE,
                      item.sNumSolicitudCUE,
                      item.dFechaSolicitud,
                      item.sEtapa,
                      item.sEstado,
                      item.nIdOperadorCUE,
                      item.sNombreUsuario,
                      null, null,
                      item.sNumeroTramite,
                      item.dFechaHoraRegTram,
                      item.sDesTramite,
                      (item.sCodigoCue == "0") ? "" : Convert.ToString(item.sCodigoCue),
                      null,
                      item.sIdDocumento,
                      item.sNumDocumento,
                      item.sNombre,
                      item.sPrimerApellido,
                      item.sSegundoApellido,
                      item.sIdPaisNacionalidad,
                      item.uIdPersona,
                      strPrioridad,
                      false
                                                   );

                  foreach (DataGridViewRow row in DgSolicitudCUE.Rows)
                  {
                      DateTime dFechaHora = item.dFechaHoraRegTram;
                      DateTime dFechaFinalCte = dFechaHora.AddDays(30).Date;
                      DateTime dFechaActualCte = Globales.ServicioRemoto.FechaActual().Date;
                      TimeSpan difFechasCte = dFechaFinalCte - dFechaActualCte;

                      int difCantidadDiasCte = difFechasCte.Days;

                      // A MEDIO label implies 4 to 10 days, so this test always passes and the
                      // cell turns Yellow.
                      if (difCantidadDiasCte >= 4)
                      {
                          DgSolicitudCUE.Rows[i].Cells["sPrioridad"].Style.BackColor = Color.Yellow;
                          DgSolicitudCUE.Rows[i].Cells["sPrioridad"].Style.ForeColor = Color.Black;
                      }
                      i++;
                      break;
                  }
              }

              // Shows the request only when both the combo and the label are ALTO, which covers 3
              // or fewer days left as well as overdue requests.
              if (cmbPrioridadCUE.Text == "ALTO" && strPrioridad == "ALTO")//ALTO
              {
                  DgSolicitudCUE.Rows.Add
                  (
                      null, null, null, null,
                      item.nIdSolicitudCUE,
                      item.sNumSolicitudCUE,
                      item.dFechaSolicitud,
                      item.sEtapa,
                      item.sEstado,
                      item.nIdOperadorCUE,
                      item.sNombreUsuario,
                      null, null,
                      item.sNumeroTramite,
                      item.dFechaHoraRegTram,
                      item.sDesTramite,
                      (item.sCodigoCue == "0") ? "" : Convert.ToString(item.sCodigoCue),
                      null,
                      item.sIdDocumento,
                      item.sNumDocumento,
                      item.sNombre,
                      item.sPrimerApellido,
                      item.sSegundoApellido,
                      item.sIdPaisNacionalidad,
                      item.uIdPersona,
                      strPrioridad,
                      false
                                                  );

                  foreach (DataGridViewRow row in DgSolicitudCUE.Rows)
                  {
                      DateTime dFechaHora = item.dFechaHoraRegTram;
                      DateTime dFechaFinalCte = dFechaHora.AddDays(30).Date;
                      DateTime dFechaActualCte = Globales.ServicioRemoto.FechaActual().Date;
                      TimeSpan difFechasCte = dFechaFinalCte - dFechaActualCte;

                      int difCantidadDiasCte = difFechasCte.Days;

                      // Both branches paint Red, so every ALTO row is red whatever its day count.
                      if (difCantidadDiasCte >= 0)
                      {
                          DgSolicitudCUE.Rows[i].Cells["sPrioridad"].Style.BackColor = Color.Red;
                          DgSolicitudCUE.Rows[i].Cells["sPrioridad"].Style.ForeColor = Color.Black;
                      }
                      else
                      {
                          if (difCantidadDiasCte < 0)
                          {
                              DgSolicitudCUE.Rows[i].Cells["sPrioridad"].Style.BackColor = Color.Red;
                              DgSolicitudCUE.Rows[i].Cells["sPrioridad"].Style.ForeColor = Color.Black;
                          }
                      }
                      i++;
                      break;
                  }
              }//fin de ALTOS
          }//fin de : foreach (var item in oSolicitudCUE_Seleccionado)
  }

  #region context Menu DgSolicitudCUE
  /// <summary>
  /// Reassigns the evaluator of the request at row DgSolicitudCUE_filaSeleccionada. That index is
  /// set outside this code and must point to an existing row, or the indexer throws.
  /// </summary>
  private void toolReasignarUsuMenuItem1_Click(object sender, EventArgs e)
  {
      // The id, number and current operator are read from the grid cells, not from
      // oSolicitudCUE_Seleccionado, so they reflect what is displayed.
      int nIdSolicitudCUE_B = Convert.ToInt32(DgSolicitudCUE.Rows[DgSolicitudCUE_filaSeleccionada].Cells["nIdSolicitudCUEB"].Value);
      string sNumSolicitudCUE_B = Convert.ToString(DgSolicitudCUE.Rows[DgSolicitudCUE_filaSeleccionada].Cells["sNumSolicitudCUEB"].Value);
      int nIdOperador_B = Convert.ToInt32(DgSolicitudCUE.Rows[DgSolicitudCUE_filaSeleccionada].Cells["nIdOperadorB"].Value);

      string sEtapa_B = Convert.ToString(DgSolicitudCUE.Rows[DgSolicitudCUE_filaSeleccionada].Cells["sEtapa"].Value);
      string sEstado_B = Convert.ToString(DgSolicitudCUE.Rows[DgSolicitudCUE_filaSeleccionada].Cells["sEstado"].Value);
      string sNombreUsuarioEvaluador_B = Convert.ToString(DgSolicitudCUE.Rows[DgSolicitudCUE_filaSeleccionada].Cells["sNombreUsuarioEvaluadorB"].Value);

      // Since && binds tighter than ||, each stage/state pair is tested on its own. Finished
      // evaluation and analysis in state O, S or F all block reassignment.
      if (sEtapa_B == "EVALUACIÓN" && sEstado_B == "F" ||
          sEtapa_B == "ANÁLISIS" && sEstado_B == "O"  ||
          sEtapa_B == "ANÁLISIS" && sEstado_B == "S"  ||
          sEtapa_B == "ANÁLISIS" && sEstado_B == "F")
      {
          MessageBox.Show("No se puede reasignar al 'Usuario-Evaluador' cuando la 'Solicitud CUE' está en etapa 'ANÁLISIS FINALIZADO' ó 'ANÁLISIS OBSERVADO' ó 'ANÁLISIS SUBSANADO' ó 'EVALUACIÓN FINALIZADA'", "Atención", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
      }
      else
      {
          // The "E" argument tells the reassignment dialog that it comes from evaluation. The
          // dialog receives the current operator, request number and id.
          FrmReasignacionUsuarioCUE frm = new FrmReasignacionUsuarioCUE(nIdOperador_B, sNumSolicitudCUE_B, nIdSolicitudCUE_B, "E"){ WindowState = FormWindowState.Normal};//Evaluacion
          if (frm.ShowDialog(this) == DialogResult.OK)
          {
              // The request is reloaded only when the dialog returns OK; a cancel leaves the grid
              // as it was.
              CargaListaSolicitudCUE_Registrado_Usuario(nIdSolicitudCUE_B);
          }
      }

      // The counters are refreshed on every path, including a blocked or cancelled reassignment.
      CargaCantidadesAnalisis_SolicitudCUE();
  }
  #endregion

  #region Button btnCerrar, Buscar, Reasignar
  private void btnCerrarCUE_Click(object sender, EventArgs e)
  {
      this.Close();
  }

  /// <summary>
  /// Validates the search inputs, builds a filter and reloads the grid with every matching request.
  /// Unlike the single-request loader, no priority filter is applied here.
  /// </summary>
  private void btnBuscarCUE_DP_Click(object sender, EventArgs e)
  {
      // The counters are refreshed before validation, so they update even when a validation
      // message ends the search early.
      CargaCantidadesAnalisis_SolicitudCUE();

      // Code "NNN" together with "<NO DEFINIDO>" means no country, so the search must rely on
      // person data. Any other pair is treated as a country search.
      if (((ctlCodNacionalidad.Text.Trim() == "NNN") && (ctlNacionalidad.Text.Trim() == "<NO DEFINIDO>")))
      { //NNN - NACIONALIDAD NO DEFINIDO (Buscar Solicitud CUE por datos de la Persona)
          // At least one person field must be filled. A document type alone counts, but it is then
          // rejected by the check at 394.
          if (((ctlTipoDocumentoCUE.SelectedItem.ToString()) == "SELECCIONE") &&
                 (txtNumDocumentoCUE.Text.Trim() == "")
               && (txtNombreCUE.Text.Trim() == "")
               && (txtPrimerApellidoCUE.Text.Trim() == "")
               && (txtSegundoApellidoCUE.Text.Trim() == ""))
          {
              MessageBox.Show("Debe escribir algún dato de Búsqueda de la Persona", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Hand);
              return;
          }

          // The document type and number must be given together. These two checks reject either
          // one without the other.
          if ((ctlTipoDocumentoCUE.SelectedItem.ToString() == "SELECCIONE") &&
              (txtNumDocumentoCUE.Text.Trim() != ""))
          {
              MessageBox.Show("Debe elegir el Tipo de Documento a Buscar, para la 'Solicitud CUE'", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Hand);
              return;
          }

          if ((ctlTipoDocumentoCUE.SelectedItem.ToString() != "SELECCIONE") &&
              (txtNumDocumentoCUE.Text.Trim() == ""))
          {
              MessageBox.Show("Debe escribir el Documento a Buscar, para la 'Solicitud CUE'", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Hand);
              return;
          }

      } else {
          // In this branch the condition always holds. A country is required: its code must have
          // at least 3 trimmed characters and its name must not be blank.
          if (((ctlCodNacionalidad.Text.Trim() != "NNN") || (ctlNacionalidad.Text.Trim() != "<NO DEFINIDO>")))
          { //Nacionalidad definida (Buscar Solicitud CUE por País)
              // Codes with 0, 1 or 2 characters are rejected and focus returns to the code box.
              if ((ctlCodNacionalidad.Text.Trim().Length == 0) ||
                     (ctlCodNacionalidad.Text.Trim().Length == 1) ||
                     (ctlCodNacionalidad.Text.Trim().Length == 2) ||
                     (ctlNacionalidad.Text.Trim() == ""))
              {
                  System.Windows.Forms.MessageBox.Show("Debe elegir el País a Buscar, para la 'Solicitud CUE'", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                  ctlCodNacionalidad.Focus();
                  return;
              }
          }
      }

      SolicitudCUE oSolicitudCUE = new SolicitudCUE();
      // Query type code for the list search. Date, stage, state, priority, procedure type and
      // rectification filters are cleared so that only the fields set below narrow the result.
      oSolicitudCUE.sTipo = "13";
      oSolicitudCUE.nIdOperadorCUE = Globales.UsuarioActual.IdOperador;
      // The reassignment permission comes from the admin checkbox: 1 when checked, 0 otherwise.
      oSolicitudCUE.nPermisoReasigUsu = G_nPermisoReasigUsu_CUE;
      oSolicitudCUE.dFechaInicio = null;
      oSolicitudCUE.dFechaFinal = null;
      oSolicitudCUE.sEtapa = null;
      oSolicitudCUE.sEstado = null;

      oSolicitudCUE.sPrioridad = null;
      oSolicitudCUE.nIdTipoTramite = 0;
      oSolicitudCUE.sConfirRectifCUE = null;

      // The placeholder "SELECCIONE" is sent as null, not as a document type.
      if ((ctlTipoDocumentoCUE.SelectedItem.ToString()) == "SELECCIONE")
      { oSolicitudCUE.sIdDocumento = null; }
      else { oSolicitudCUE.sIdDocumento = ctlTipoDocumentoCUE.SelectedItem.ToString(); }

      // The number is dropped when no type is chosen. Only the country path reaches here with that
      // combination, because the person-data path rejects it.
      if ((txtNumDocumentoCUE.Text.Trim() == "" || (txtNumDocumentoCUE.Text.Trim() != "" &&
          (ctlTipoDocumentoCUE.SelectedItem.ToString()) == "SELECCIONE")))
      { oSolicitudCUE.sNumDocumento = null; }
      else { oSolicitudCUE.sNumDocumento = txtNumDocumentoCUE.Text.Trim(); }

      // Blank name fields are sent as null, never as empty strings.
      if ((txtNombreCUE.Text.Trim() == "")) { oSolicitudCUE.sNombre = null; }
      else { oSolicitudCUE.sNombre = txtNombreCUE.Text.Trim(); }

      if ((txtPrimerApellidoCUE.Text.Trim() == "")) { oSolicitudCUE.sPrimerApellido = null; }
      else { oSolicitudCUE.sPrimerApellido = txtPrimerApellidoCUE.Text.Trim(); }

      if ((txtSegundoApellidoCUE.Text.Trim() == "")) { oSolicitudCUE.sSegundoApellido = null; }
      else { oSolicitudCUE.sSegundoApellido = txtSegundoApellidoCUE.Text.Trim(); }

      // Country is null for the no-country pair or for either box being blank. Here "NNN" is
      // compared untrimmed, unlike the validation above.
      if (ctlCodNacionalidad.Text == "NNN" || ctlNacionalidad.Text == "<NO DEFINIDO>" ||
          ctlCodNacionalidad.Text.Trim() == "" || ctlNacionalidad.Text.Trim() == "")
      { oSolicitudCUE.sIdPaisNacionalidad = null; }
      else { oSolicitudCUE.sIdPaisNacionalidad = ctlCodNacionalidad.Text; }


      // Replaces the shared list that the single-request loader also fills.
      oSolicitudCUE_Seleccionado = Globales.ServicioRemoto.ObtenerSolicitudCUE_Lista(oSolicitudCUE);

      DgSolicitudCUE.DataSource = null;
      DgSolicitudCUE.Rows.Clear();

      int i = 0;
      string strPrioridad;

      // Same priority rule as the single-request loader: days left = registration + 30 − server
      // date. 11 or more is BAJO, 4 to 10 is MEDIO, 3 or fewer (including overdue) is ALTO, and a
      // finished evaluation is CULMINADO.
      foreach (var item in oSolicitudCUE_Seleccionado)
      {
          strPrioridad = "";

          DateTime dFecha = item.dFechaHoraRegTram.Date;
          DateTime dFechaFinal = dFecha.AddDays(30).Date;
          DateTime dFechaActual = Globales.ServicioRemoto.FechaActual().Date;
          TimeSpan difFechas = dFechaFinal - dFechaActual;

          int difCantidadDias = difFechas.Days;

          if (difCantidadDias >= 11)
          {
              strPrioridad = "BAJO";
          }
          else
          {
              if (difCantidadDias >= 4)
              {
                  strPrioridad = "MEDIO";
              }
              else
              {
                  if (difCantidadDias >= 0)
                  {
                      strPrioridad = "ALTO";
                  }
                  if (difCantidadDias < 0)
                  {
                      strPrioridad = "ALTO";
                  }
              }
          }

          if (item.sEtapa == "EVALUACIÓN" && item.sEstado == "F")
          {
              strPrioridad = "CULMINADO";
          }


          // Every returned request is added. The value order must match the grid columns, as in
          // the other loader.
          DgSolicitudCUE.Rows.Add
          (
              null, null, null, null,
              item.nIdSolicitudCUE,
              item.sNumSolicitudCUE,
              item.dFechaSolicitud,
              item.sEtapa,
              item.sEstado,
              item.nIdOperadorCUE,
              item.sNombreUsuario,
              null, null,
              item.sNumeroTramite,
              item.dFechaHoraRegTram,
              item.sDesTramite,
              (item.sCodigoCue == "0") ? "" : Convert.ToString(item.sCodigoCue),
              null,
              item.sIdDocumento,
              item.sNumDocumento,
              item.sNombre,
              item.sPrimerApellido,
              item.sSegundoApellido,
              item.sIdPaisNacionalidad,
              item.uIdPersona,
              strPrioridad,
              false
                                           );

          // Runs once per added row because of the break, colouring only row i with the same
          // bands: LightGreen, Yellow or Red, or White for finished evaluations.
          foreach (DataGridViewRow row in DgSolicitudCUE.Rows)
          {
              DateTime dFechaHora = item.dFechaHoraRegTram;
              DateTime dFechaFinalCte = dFechaHora.AddDays(30).Date;
              DateTime dFechaActualCte = Globales.ServicioRemoto.FechaActual().Date;
              TimeSpan difFechasCte = dFechaFinalCte - dFechaActualCte;

              int difCantidadDiasCte = difFechasCte.Days;

              if (difCantidadDiasCte >= 11)
              {
                  if (item.sEtapa == "EVALUACIÓN" && item.sEstado == "F")
                  {
                      DgSolicitudCUE.Rows[i].Cells["sPrioridad"].Style.BackColor = Color.White;
                      DgSolicitudCUE.Rows[i].Cells["sPrioridad"].Style.ForeColor = Color.Black;
                  }
                  else
                  {
                      DgSolicitudCUE.Rows[i].Cells["sPrioridad"].Style.BackColor = Color.LightGreen;
                      DgSolicitudCUE.Rows[i].Cells["sPrioridad"].Style.ForeColor = Color.Black;
                  }
              }
              else
              {
                  if (difCantidadDiasCte >= 4)
                  {
                      if (item.sEtapa == "EVALUACIÓN" && item.sEstado == "F")
                      {
                          DgSolicitudCUE.Rows[i].Cells["sPrioridad"].Style.BackColor = Color.White;
                          DgSolicitudCUE.Rows[i].Cells["sPrioridad"].Style.ForeColor = Color.Black;
                      }
                      else
                      {
                          DgSolicitudCUE.Rows[i].Cells["sPrioridad"].Style.BackColor = Color.Yellow;
                          DgSolicitudCUE.Rows[i].Cells["sPrioridad"].Style.ForeColor = Color.Black;
                      }
                  }
                  else
                  {
                      if (difCantidadDiasCte >= 0)
                      {
                          if (item.sEtapa == "EVALUACIÓN" && item.sEstado == "F")
                          {
                              DgSolicitudCUE.Rows[i].Cells["sPrioridad"].Style.BackColor = Color.White;
                              DgSolicitudCUE.Rows[i].Cells["sPrioridad"].Style.ForeColor = Color.Black;
                          }
                          else
                          {
                              DgSolicitudCUE.Rows[i].Cells["sPrioridad"].Style.BackColor = Color.Red;
                              DgSolicitudCUE.Rows[i].Cells["sPrioridad"].Style.ForeColor = Color.Black;
                          }
                      }
                      else
                      {
                          if (difCantidadDiasCte < 0)
                          {
                              if (item.sEtapa == "EVALUACIÓN" && item.sEstado == "F")
                              {
                                  DgSolicitudCUE.Rows[i].Cells["sPrioridad"].Style.BackColor = Color.White;
                                  DgSolicitudCUE.Rows[i].Cells["sPrioridad"].Style.ForeColor = Color.Black;
                              }
                              else
                              {
                                  DgSolicitudCUE.Rows[i].Cells["sPrioridad"].Style.BackColor = Color.Red;
                                  DgSolicitudCUE.Rows[i].Cells["sPrioridad"].Style.ForeColor = Color.Black;
                              }
                          }//fin de difCantidadDiasCte < 0
                      }//fin de difCantidadDiasCte >= 0
                  }//fin de difCantidadDiasCte >= 4
              }
              // Advances i so it matches the next added row's index.
              i++;
              break;
          }
      }
  }
  #endregion

  #region F12 PAISES NACIONALIDAD
  /// <summary>
  /// F12 in the country code box opens the country picker; any other key falls through to normal
  /// text entry.
  /// </summary>
  private void ctlCodNacionalidad_KeyDown(object sender, KeyEventArgs e)
  {
      if (e.KeyCode == Keys.F12)
      {
          NacionalidadLista();
      }
  }

  /// <summary>
  /// Lists every entry of Globales.PaisMaestro in a small picker, with a narrow code column and a
  /// wider name column.
  /// </summary>
  private void NacionalidadLista()
  {
      // The list is rebuilt on each call and stored in m_colPaises, replacing the previous list.
      m_colPaises = new List<Pais>(Globales.PaisMaestro.Values);
      FrmListaSmall<Pais> frm = new FrmListaSmall<Pais>(m_colPaises, "Paises");
      frm.BrowseColumns.Add(new BrowseColumnClass("IdPais", "Código", 50, 0));
      frm.BrowseColumns.Add(new BrowseColumnClass("Nombre", "Pais", 250, 1));

      // On OK, the code box gets IdPais and the name box gets Nacionalidad. The picker shows the
      // Nombre column, so the text written can differ from the text the user picked.
      if (frm.ShowDialog() == DialogResult.OK)
      {
          ctlCodNacionalidad.Text = frm.Result.IdPais;
          ctlNacionalidad.Text = frm.Result.Nacionalidad;
          frm.Dispose();
          ctlCodNacionalidad.Focus();
      }
  }
  #endregion

  /// <summary>
  /// Stores the admin checkbox state as 1 or 0. The search button sends this value as
  /// nPermisoReasigUsu on its next run.
  /// </summary>
  private void chkRolAdminSoliCUE_CheckedChanged(object sender, EventArgs e)
  {
      if (chkRolAdminSoliCUE.Checked == true)
      {
          G_nPermisoReasigUsu_CUE = 1;
      }
      else if (chkRolAdminSoliCUE.Checked == false)
      {
          G_nPermisoReasigUsu_CUE = 0;
      }
  }

  /// <summary>
  /// Tracks which search tab is being opened, using its Tag text. The two flags are set as an
  /// exclusive pair.
  /// </summary>
  private void tabControl_Eva_Selecting(object sender, TabControlCancelEventArgs e)
  {
      // Tabs without a Tag, or whose Tag matches neither text, leave both flags as they were.
      if (e.TabPage.Tag != null)
      {
          // The Tag strings must match exactly, accents included, or the flags are not updated.
          if (e.TabPage.Tag.ToString() == "Búsqueda - Datos de Solicitud CUE")
          {
              G_TapPage_Ev_DpS = true;
              G_TapPage_Ev_DP = false;
          }
          if (e.TabPage.Tag.ToString() == "Búsqueda - Datos Personales CUE")
          {
              G_TapPage_Ev_DpS = false;
              G_TapPage_Ev_DP = true;
          }
      }
  }
  #endregion
  }
}
