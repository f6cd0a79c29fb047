/*
 * Validates, authorizes and edits the payment rows of this payments control. Rows reach gridPagos
 * through PagosBindingSource, where column 8 holds the deposit type ("BN" or "POS").
 * cmdBuscarPagos_Click can rebind the grid after merging in a POS payment picked from a search
 * dialog. When a combo cell is edited, the EditingControlShowing handler stores the row index in
 * numeroFilaSelected, and dvgCombo_SelectedIndexChanged reads it to lock or unlock that row's
 * cells for the chosen type. PagosIngresados checks the same cells before the payments are
 * accepted, ValidarPermisos ties each procedure type to a permission code, and TramiteMotivo
 * derives a one-letter reason from the beneficiary's latest procedures.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Comun;
using System.ComponentModel;
using System.Windows.Forms;


namespace Torbeto.Sim.Interfaz.Inm.UserControls
{
    public partial class UserPagos : UserControl
    {
        /// <summary>
        /// _Function:PagosIngresados
        /// _Description:validar los pagos ingresados
        /// </summary>
        public Boolean PagosIngresados()
        {
            // Starts true and is only ever set to false; the first row that sets it false ends the
            // method, so later rows are never checked.
            Boolean validacion_base = true;
            int num_rows = 0;
            int num_rows_actual = 0;
            try
            {
                // Picks how many rows to check. For INS_RCE with diasMulta 0 and more than one
                // row, the last row is left out: 3 rows gives 2 checked, 1 row gives 1 checked.
                // Every other procedure type, or INS_RCE with a nonzero diasMulta, checks all
                // rows.
                if (tipoTramite != (int)TipoTramiteIMN.INS_RCE)
                    num_rows = gridPagos.Rows.Count;
                else 
                {
                    if (tipoTramite == (int)TipoTramiteIMN.INS_RCE && diasMulta != 0)
                        num_rows = gridPagos.Rows.Count;
                    else if (tipoTramite == (int)TipoTramiteIMN.INS_RCE && gridPagos.Rows.Count == 1)
                        num_rows = gridPagos.Rows.Count;
                    else
                        num_rows = gridPagos.Rows.Count - 1;
                }

                // A "BN" row needs a non-blank column 10 and a "POS" row a non-blank column 11.
                // For both, column 6 must not read "000000", and a row with no value in column 8
                // fails whatever the other cells hold.
                for (int i = 0; i < num_rows; i++)
                {
                    // Counts the rows actually visited, so an empty grid (or INS_RCE with zero
                    // rows, where num_rows is -1) never reaches true at the end.
                    num_rows_actual++;
                    //Validacion Campo 11 
                    if (gridPagos.Rows[i].Cells[8].Value != null && gridPagos.Rows[i].Cells[8].Value.ToString() == "BN")
                    {
                        //validamos si el valor es nulo
                        if (gridPagos.Rows[i].Cells[10].Value == null)
                        {
                            validacion_base = false;
                        }

                    }
                    if (gridPagos.Rows[i].Cells[8].Value != null && gridPagos.Rows[i].Cells[8].Value.ToString() == "BN")
                    {
                        //validamos si el campo es diferente de null
                        if (gridPagos.Rows[i].Cells[10].Value != null)
                        {
                            // Column 6 is only read here and in the POS branch, after column 10 or
                            // 11 is known to be non-null. A null column 6 throws, and the catch
                            // below turns that into false.
                            if (gridPagos.Rows[i].Cells[10].Value.ToString().Trim() == "" || gridPagos.Rows[i].Cells[6].Value.ToString() == "000000")
                            {
                                validacion_base = false;
                            }
                        }

                    }

                    //Validacion campo 12
                    if (gridPagos.Rows[i].Cells[8].Value != null && gridPagos.Rows[i].Cells[8].Value.ToString() == "POS")
                    {
                        //validamos si el valor es nulo
                        if (gridPagos.Rows[i].Cells[11].Value == null)
                        {
                            validacion_base = false;
                        }

                    }
                    if (gridPagos.Rows[i].Cells[8].Value != null && gridPagos.Rows[i].Cells[8].Value.ToString() == "POS")
                    {
                        //validamos si el campo es diferente de null
                        if (gridPagos.Rows[i].Cells[11].Value != null)
                        {
                            if (gridPagos.Rows[i].Cells[11].Value.ToString().Trim() == "" || gridPagos.Rows[i].Cells[6].Value.ToString() == "000000")
                            {
                                validacion_base = false;
                            }
                            
                        }

                    }
                    
                    //Validamos campo 8
                    if (gridPagos.Rows[i].Cells[8].Value == null)
                    {
                        // A missing deposit type fails the row, and the focus step below then
                        // sends the user to column 8.
                        validacion_base = false;
                    }

                    //Validaciones Finales
                    if (!validacion_base)
                    {
                        // Moves the grid's current cell to the cell the user has to fix: column 10
                        // for "BN", column 11 for "POS", column 8 otherwise. The grid then takes
                        // focus.
                        if (gridPagos.Rows[i].Cells[8].Value != null)
                        {
                            if(gridPagos.Rows[i].Cells[8].Value.ToString()=="BN")
                            {
                                gridPagos.CurrentCell = gridPagos.Rows[i].Cells[10];
                            }
                            else if (gridPagos.Rows[i].Cells[8].Value.ToString() == "POS")
                            {
                                gridPagos.CurrentCell = gridPagos.Rows[i].Cells[11];
                            }
                            else
                            {
                                gridPagos.CurrentCell = gridPagos.Rows[i].Cells[8];
                            }
                        }
                        else
                        {
                            gridPagos.CurrentCell = gridPagos.Rows[i].Cells[8];
                        }
                        gridPagos.Focus();
                        // Stops at the first failing row, so only one problem is pointed out per
                        // call.
                        return false;
                    }
                    
                }
                //Retornando valores
                if ((validacion_base) && ((num_rows_actual > 0)))
                {
                    // Reached only when every visited row passed and at least one row was visited.
                    return true;
                }
                else
                    return false;
            }
            catch (Exception ex)
            {
                // Any exception during the checks is handed to SimException.LanzarError, and the
                // payments are reported as not valid.
                SimException.LanzarError(ex);
                return false;
            }
        }
        //update-21-08-2017
        private Boolean ValidarPermisos() 
        {
            // Stays false unless the current operator holds the permission code tied to
            // tipoTramiteInm; procedure types not listed here always return false. Some types
            // share a code: HOMOLOGACION_VISA_POR_TARJ_RESID_CANJE_VISAS uses
            // REG_PAGO_CANRESI_SALDEF, and CANCELACION_VISA and CARNET_ANTERIOR use
            // REG_PAGO_DUPLIC_CE.
            Boolean validacion=false;
            //Validaciones por codigo de permisos
            if(tipoTramiteInm==TipoTramiteIMN.INS_RCE)
            {
                // Unlike PagosIngresados, which compares the integer tipoTramite, these checks
                // read the enum field tipoTramiteInm.
                if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "REGISTRAR_PAGO_IRCE", true, true))
                {
                    validacion = true;
                } 
            }
            if (tipoTramiteInm == TipoTramiteIMN.PRO_RES)
            {
                if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "REG_PAGO_PRORR_RESIDE", true, true))
                {
                    validacion = true;
                }
            }
            if (tipoTramiteInm == TipoTramiteIMN.DUP_CE)
            {
                if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "REG_PAGO_DUPLIC_CE", true, true))
                {
                    validacion = true;
                }
            }
            if (tipoTramiteInm == TipoTramiteIMN.CAN_RESSALDEF)
            {
                if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "REG_PAGO_CANRESI_SALDEF", true, true))
                {
                    validacion = true;
                }
            }
            if (tipoTramiteInm == TipoTramiteIMN.HOMOLOGACION_VISA_POR_TARJ_RESID_CANJE_VISAS)
            {
                if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "REG_PAGO_CANRESI_SALDEF", true, true))
                {
                    validacion = true;
                }
            }

            if (tipoTramiteInm == TipoTramiteIMN.CANCELACION_VISA)
            {
                if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "REG_PAGO_DUPLIC_CE", true, true))
                {
                    validacion = true;
                }
            }
            if (tipoTramiteInm == TipoTramiteIMN.CARNET_ANTERIOR)
            {
                if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "REG_PAGO_DUPLIC_CE", true, true))
                {
                    validacion = true;
                }
            }
            
            return validacion;
        }

        //update-20-09-2017
        String TramiteMotivo(Guid Beneficiario) 
        {
            // Reads the beneficiary's latest CANCELACION_CE, LIBERADO_CE and SERVICIO_INM
            // procedures through three remote calls. The newest one that exists decides the
            // result: cancellation gives "L", release gives "C", INM service gives "V", and none
            // gives "". Equal timestamps fall through the comparisons.
            String Motivo = "";
            TramiteInm Tramite_Leido_Cancelacion;
            TramiteInm Tramite_Leido_Liberado;
            TramiteInm Tramite_Leido_Servicio_INM;

            //guardamos en variables los valores leidos
            Tramite_Leido_Cancelacion = Globales.ServicioRemoto.TramiteInmLeerUltimo(Beneficiario, (int)TipoTramiteIMN.CANCELACION_CE);
            Tramite_Leido_Liberado = Globales.ServicioRemoto.TramiteInmLeerUltimo(Beneficiario, (int)TipoTramiteIMN.LIBERADO_CE);
            Tramite_Leido_Servicio_INM = Globales.ServicioRemoto.TramiteInmLeerUltimo(Beneficiario, (int)TipoTramiteIMN.SERVICIO_INM);

            //validaciones de todos los casos
            if (Tramite_Leido_Liberado != null && Tramite_Leido_Cancelacion != null && Tramite_Leido_Servicio_INM != null)
            {
                //comparando fechas
                if(Tramite_Leido_Cancelacion.FechaHora>Tramite_Leido_Liberado.FechaHora)
                {
                    // Cancellation newer than release gives "L", release newer gives "C". If both
                    // times are equal, Motivo stays empty and neither branch below runs.
                    Motivo="L";
                }
                else if (Tramite_Leido_Cancelacion.FechaHora < Tramite_Leido_Liberado.FechaHora)
                {
                    Motivo="C";
                }
                

                //comparando la mayor fecha de los 2 con el ultimo servicio inm
                if(Motivo=="L")
                {
                    // Example: cancellation at t=5, release at t=1 and service at t=3 gives Motivo
                    // "L" above, then 5 > 3 returns "L". A service at t=7 would return "V"
                    // instead.
                    if (Tramite_Leido_Cancelacion.FechaHora > Tramite_Leido_Servicio_INM.FechaHora)
                    {
                        Motivo = "L";
                        return Motivo;
                    }
                    else if (Tramite_Leido_Cancelacion.FechaHora < Tramite_Leido_Servicio_INM.FechaHora)
                    {
                        Motivo = "V";
                        return Motivo;
                    }
                }
                else if(Motivo=="C")
                {
                    // Release was the newer of the two, so it is compared with the service date in
                    // the same way.
                    if (Tramite_Leido_Liberado.FechaHora > Tramite_Leido_Servicio_INM.FechaHora)
                    {
                        Motivo = "C";
                        return Motivo;
                    }
                    else if (Tramite_Leido_Liberado.FechaHora < Tramite_Leido_Servicio_INM.FechaHora)
                    {
                        Motivo = "V";
                        return Motivo;
                    }
                    
                }
            }
            
            //validaciones cuando le falta solo 1
            if (Tramite_Leido_Liberado != null && Tramite_Leido_Cancelacion != null && Tramite_Leido_Servicio_INM == null)
            { 
                //comparando fechas
                if(Tramite_Leido_Cancelacion.FechaHora>Tramite_Leido_Liberado.FechaHora)
                {
                    // With no INM service on record, the cancellation-versus-release comparison
                    // alone gives the answer.
                    Motivo="L";
                    return Motivo;
                }
                else if (Tramite_Leido_Cancelacion.FechaHora < Tramite_Leido_Liberado.FechaHora)
                {
                    Motivo="C";
                    return Motivo;
                }
            
            }
            else if (Tramite_Leido_Liberado != null && Tramite_Leido_Cancelacion == null && Tramite_Leido_Servicio_INM != null)
            {
                // Only release and service exist: the newer service gives "V", the newer release
                // gives "C".
                if (Tramite_Leido_Servicio_INM.FechaHora > Tramite_Leido_Liberado.FechaHora)
                {
                    Motivo = "V";
                    return Motivo;
                }
                else if (Tramite_Leido_Servicio_INM.FechaHora < Tramite_Leido_Liberado.FechaHora)
                {
                    Motivo = "C";
                    return Motivo;
                }
            
            }
            else if (Tramite_Leido_Liberado == null && Tramite_Leido_Cancelacion != null && Tramite_Leido_Servicio_INM != null)
            {

                // Only cancellation and service exist: the newer service gives "V", the newer
                // cancellation gives "L".
                if (Tramite_Leido_Servicio_INM.FechaHora > Tramite_Leido_Cancelacion.FechaHora)
                {
                    Motivo = "V";
                    return Motivo;
                }
                else if (Tramite_Leido_Servicio_INM.FechaHora < Tramite_Leido_Cancelacion.FechaHora)
                {
                    Motivo = "L";
                    return Motivo;
                }
            
            }
            
            //cuando solamente tiene 1
            else if (Tramite_Leido_Liberado == null && Tramite_Leido_Cancelacion != null && Tramite_Leido_Servicio_INM == null)
            {
                // The cases with a single procedure on record map it straight to its letter, with
                // no date comparison.
                Motivo = "L";
                return Motivo;
            
            }
            else if (Tramite_Leido_Liberado != null && Tramite_Leido_Cancelacion == null && Tramite_Leido_Servicio_INM == null)
            {
                Motivo = "C";
                return Motivo;
            
            }
            else if (Tramite_Leido_Liberado == null && Tramite_Leido_Cancelacion == null && Tramite_Leido_Servicio_INM != null)
            {
                Motivo = "V";
                return Motivo;
            
            }
            else if (Tramite_Leido_Liberado == null && Tramite_Leido_Cancelacion == null && Tramite_Leido_Servicio_INM == null)
            {
                // No procedure of any of the three types exists for this beneficiary.
                Motivo = "";
                return Motivo;
            
            }

            // Reached only when equal timestamps stopped every branch from returning. Motivo then
            // holds "" or the letter set in the first comparison, for example "L" when
            // cancellation and service share the same time.
            return Motivo;
        }

        private void btnOtrosPagos_Click(object sender, EventArgs e)
        {
            // The other-payments dialog opens only for CAM_CALMIG and only with the
            // REG_PAGO_CAM_CALMIG permission; in every other case the click does nothing.
            if (tipoTramiteInm == TipoTramiteIMN.CAM_CALMIG && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "REG_PAGO_CAM_CALMIG", true, true))
            {
                int tipoForm = 1;
                FrmPagosOtros MV = new FrmPagosOtros(tipoForm,tramiteInm);
                MV.StartPosition = FormStartPosition.CenterScreen;
                // Shown modally with this control as owner, so the control waits until the dialog
                // closes.
                MV.ShowDialog(this);
            }
        }

        private void cmdBuscarPagos_Click(object sender, EventArgs e)
        {
            // Searches POS payments by the current procedure number passed as a string; nothing
            // changes unless the dialog closes with OK.
            FrmBuscaPagosAsociadosPOS frm = new FrmBuscaPagosAsociadosPOS(tramiteInm.NumeroTramite.ToString());
            frm.ShowDialog();
            if (frm.DialogResult == DialogResult.OK)
            {
                // Keeps the chosen payment in the m_pagoTramite field, which is shared with the
                // rest of the control.
                m_pagoTramite = frm.ResultadoPagoTramite;

                int IdTipoTramite = m_pagoTramite.IdTipoTramite;
                string IdTipoPago = m_pagoTramite.IdTipoPago;
                List<Pagos> List = new List<Pagos>();

                // Builds a fresh list holding every item of m_listaPagos. Non-initial items with
                // the chosen payment's IdTipoPago and IdTipoTramite are overwritten with its POS
                // voucher, card name, date and IdPagoTramite. The item objects are the same ones
                // held in m_listaPagos, so those entries change too.
                foreach (Pagos item in m_listaPagos)
                {
                    if (!item.PagoInicial && item.IdTipoPago == IdTipoPago && item.IdTipoTramite == IdTipoTramite)
                    {
                        // A matching item whose voucher or receipt reads "NNNNNN" is reported as
                        // already waived, and the method leaves without rebinding the grid.
                        // Matches updated earlier in the loop keep their new values.
                        if (item.CodVoucher == "NNNNNN" || item.NroRecibo == "NNNNNN")
                        {
                            MessageBox.Show("El pago seleccionado ya fue exonerado","Información",MessageBoxButtons.OK,MessageBoxIcon.Warning);
                            return;
                        }

                        item.TipoDeposito = "POS";
                        item.CodVoucher = m_pagoTramite.CodVoucher;
                        item.NombreTarjeta = m_pagoTramite.NombreTarjeta;
                        item.Fecha = m_pagoTramite.FechaHoraPago;
                        item.IdPagoTramite = m_pagoTramite.IdPagoTramite;
                    }

                    // Items that do not match are added unchanged, so the rebuilt grid keeps every
                    // payment in its original order.
                    List.Add(item);
                }
                //Llenando el gridPagos
                PagosBindingSource.DataSource = List;
            }
        }

        

        //update-21-08-2017
        private void gridPagos_EditingControlShowing_1(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Reacts only to combo-box editors, which the deposit-type column uses.
            if (e.Control is ComboBox)
            {

                DataGridViewComboBoxEditingControl cbo = e.Control as DataGridViewComboBoxEditingControl;
                // dvgCombo_SelectedIndexChanged reads this row index, so it must be set before the
                // combo selection can change.
                numeroFilaSelected = cbo.EditingControlRowIndex;
                // Hooks the combo so that choosing "BN" or "POS" immediately relocks that row's
                // cells.
                cbo.SelectedIndexChanged += new EventHandler(dvgCombo_SelectedIndexChanged);
                if (cbo.SelectedItem != null)
                {
                    if (cbo.SelectedItem.ToString() == "POS")
                    {
                        cbo.SelectedIndexChanged += new EventHandler(dvgCombo_SelectedIndexChanged);
                        cbo.SelectedIndexChanged -= new EventHandler(dvgCombo_SelectedIndexChanged);
                    }
                    
                }
                gridPagos.GetCellCount(DataGridViewElementStates.Selected);
            }
        }
       
        private void dvgCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The sender is the grid's combo editor; the row affected is the one stored in
            // numeroFilaSelected, not one taken from the sender.
            ComboBox combo = sender as ComboBox;
            DataGridViewRow row = gridPagos.Rows[numeroFilaSelected]; 
            if (combo.SelectedItem != null)
            {
                // "POS" locks the receipt number and opens the voucher, card number and card type
                // cells. Columns 9 and 10 get the fixed 212,208,200 background and columns 11 to
                // 13 white. These are the cells PagosIngresados requires for that type (column
                // 11).
                if (combo.SelectedItem.ToString() == "POS")
                {                    
                    //para el numero recibo 
                    gridPagos.Rows[numeroFilaSelected].Cells["nroReciboDataGridViewTextBoxColumn"].ReadOnly = true;                    
                    gridPagos.Rows[numeroFilaSelected].Cells["CodVoucher"].ReadOnly = false;
                    gridPagos.Rows[numeroFilaSelected].Cells["NumTarjetaPOS"].ReadOnly = false;
                    gridPagos.Rows[numeroFilaSelected].Cells["comboTipoTarjetaPOS"].ReadOnly = false;
                    gridPagos.Rows[numeroFilaSelected].Cells[9].Style.BackColor = Color.FromArgb(212, 208, 200);
                    gridPagos.Rows[numeroFilaSelected].Cells[10].Style.BackColor = Color.FromArgb(212, 208, 200);
                    gridPagos.Rows[numeroFilaSelected].Cells[11].Style.BackColor = Color.White;
                    gridPagos.Rows[numeroFilaSelected].Cells[12].Style.BackColor = Color.White;
                    gridPagos.Rows[numeroFilaSelected].Cells[13].Style.BackColor = Color.White;
                }
                else if (combo.SelectedItem.ToString() == "BN")
                {
                    
                    //para el numero recibo 
                    gridPagos.Rows[numeroFilaSelected].Cells["nroReciboDataGridViewTextBoxColumn"].ReadOnly = false;
                    gridPagos.Rows[numeroFilaSelected].Cells["CodVoucher"].ReadOnly = true;
                    gridPagos.Rows[numeroFilaSelected].Cells["NumTarjetaPOS"].ReadOnly = true;
                    gridPagos.Rows[numeroFilaSelected].Cells["comboTipoTarjetaPOS"].ReadOnly = true;
                    gridPagos.Rows[numeroFilaSelected].Cells[9].Style.BackColor = Color.White;
                    gridPagos.Rows[numeroFilaSelected].Cells[10].Style.BackColor = Color.White;
                    gridPagos.Rows[numeroFilaSelected].Cells[11].Style.BackColor = Color.FromArgb(212, 208, 200);
                    gridPagos.Rows[numeroFilaSelected].Cells[12].Style.BackColor = Color.FromArgb(212, 208, 200);
                    gridPagos.Rows[numeroFilaSelected].Cells[13].Style.BackColor = Color.FromArgb(212, 208, 200);
                }
            }
            
        }

        /// <summary> 
        /// Limpiar los recursos que se estén utilizando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben desechar; false en caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            // components is only disposed when called with disposing true; the base UserControl
            // disposal always runs afterwards.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
