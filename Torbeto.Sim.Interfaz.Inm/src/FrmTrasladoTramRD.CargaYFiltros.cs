/*
 * Shows or hides the form's tab pages from two permission checks, annuls the grid rows the user
 * ticks through the remote service, and filters six grids by trámite number. The filter handlers
 * share one pattern: each keeps a full in-memory list field and a filtered list field, and it
 * rebinds its grid to one or the other as the user types. The full lists must be filled before the
 * user types in a filter box, because FindAll is called on them directly. The annul handler clears
 * its grid after it runs, so the user has to search again to see the new state.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Comun;

namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmTrasladoTramRD : System.Windows.Forms.Form
    {
        /// <summary>
        /// The three if blocks are mutually exclusive, so at most one removal block runs. With
        /// neither permission all six pages go, with only DIN the three DG pages go, and with only
        /// DGSP the first three pages go. With both permissions every page stays.
        /// </summary>
        private void FrmTrasladoTramRD_Load(object sender, System.EventArgs e)
        {

            bool VerDIN = false;
            bool VerDGSP = false;



            if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "TRASLADO_TRAM_RD_DIN", false, true))
            {
                VerDIN = true;
            }

            if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "TRASLADO_TRAM_RD_DG", false, true))
            {
                VerDGSP = true;
            }


            if ((!VerDIN) && (!VerDGSP))
            {
                tabTramRD.TabPages.Remove(tpNED1);
                tabTramRD.TabPages.Remove(tpRD2);
                tabTramRD.TabPages.Remove(tpRD3);
                tabTramRD.TabPages.Remove(tpRDG4);
                tabTramRD.TabPages.Remove(tpNEDG5);
                tabTramRD.TabPages.Remove(tpRDG6);
            }

            // Only the DIN permission, so only the pages for that side stay.
            if ((VerDIN) && (!VerDGSP))
            {
                tabTramRD.TabPages.Remove(tpRDG4);
                tabTramRD.TabPages.Remove(tpNEDG5);
                tabTramRD.TabPages.Remove(tpRDG6);
            }

            // The nested check covers the remaining case of DGSP alone, where the first three
            // pages are removed.
            if (!VerDIN)
            {
                if (VerDGSP)
                {
                    tabTramRD.TabPages.Remove(tpNED1);
                    tabTramRD.TabPages.Remove(tpRD2);
                    tabTramRD.TabPages.Remove(tpRD3);

                }
                
            }
        }


        /// <summary>
        /// This check passes true as its third argument, unlike the two checks in the load handler.
        /// When it returns false nothing else happens here.
        /// </summary>
        private void btnAnular_Click(object sender, System.EventArgs e)
        {
            try
            {
                bool Perm = Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "REG_TRASTRAM_RD_ANULAR", true, true);
                if (Perm == true)
                {
                    // An empty grid means no search has bound rows yet.
                    if (dgvBusTram.RowCount == 0)
                    {
                        MessageBox.Show("Presione botón Buscar.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }

                    DialogResult respuesta47 = MessageBox.Show("¿Desea Anular el Registro elegido de Traslado de Trámite?", "Mensaje", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (respuesta47 == DialogResult.Yes)
                    {
                        int filta47 = 0;
                        int Anu47 = 0;
                        // Each row is sorted by its bAnularReg cell. Null or "" counts as
                        // unmarked, and 1 or "1" is marked for annulment. Any other value, such as
                        // true or false, matches neither branch and is skipped. For example, with
                        // 3 rows and none marked, filta47 reaches 3 on the last row and the
                        // "select a record" message is shown.
                        for (int h = 0; h < dgvBusTram.RowCount; ++h)
                        {
                            if ((dgvBusTram.Rows[h].Cells["bAnularReg"].Value == null)
                                || (dgvBusTram.Rows[h].Cells["bAnularReg"].Value.Equals("")))
                            {
                                ++filta47;
                                if (dgvBusTram.RowCount == filta47)
                                {
                                    MessageBox.Show("Seleccione un registro para Anular.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    return;
                                }
                            }
                            else if ((dgvBusTram.Rows[h].Cells["bAnularReg"].Value.Equals(1))
                                || (dgvBusTram.Rows[h].Cells["bAnularReg"].Value.Equals("1")))
                            {
                                bool Esta47 = Convert.ToBoolean(dgvBusTram.Rows[h].Cells["bAnulado3"].Value);
                                // Convert.ToBoolean(1) is true, so this branch handles rows that
                                // are not yet annulled.
                                if (Esta47 != Convert.ToBoolean(1))
                                {
                                    int ID47 = Convert.ToInt32(dgvBusTram.Rows[h].Cells["nIdRDTrasladoDV76"].Value);
                                    string nTra = Convert.ToString(dgvBusTram.Rows[h].Cells["sNumeroTramiteDC78"].Value);
                                    // The service is called once per row, in grid order. So rows
                                    // before a later early return or exception have already been
                                    // annulled.
                                    Globales.ServicioRemoto.ActualRegRecibidoANULAR(Convert.ToBoolean(1), nTra, ID47);
                                    ++Anu47;
                                }
                                else
                                {
                                    // Returning here stops the loop, but rows annulled earlier in
                                    // the same click stay annulled, and the grid keeps its current
                                    // binding.
                                    string mess = "El Registro elegido para Anular "
                                        + Convert.ToString(dgvBusTram.Rows[h].Cells["sNumeroTramiteDC78"].Value)
                                        + " y con\nNº RDTraslado: "
                                        + Convert.ToInt32(dgvBusTram.Rows[h].Cells["nIdRDTrasladoDV76"].Value)
                                        + " ya esta Anulado";

                                    MessageBox.Show(mess, "Información", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    return;
                                }
                            }


                        }

                        // The grid is unbound whether or not anything was annulled.
                        dgvBusTram.DataSource = null;
                        if (Anu47 > 0)
                        {
                            MessageBox.Show("Registro(s) Anulado(s) Correctamente.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {
                            // This is reached when rows carried marks but none was 1 or "1", for
                            // example when every mark was a boolean.
                            MessageBox.Show("Seleccione un registro para Anular.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return;
                        }
                    }
                }

            }


            catch (Exception ex)
            {
                // Any failure, including one from the remote call, is only shown to the user. The
                // loop does not roll back calls that have already finished.
                MessageBox.Show(ex.Message, "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Unlike the other filter boxes, this one filters only when the grid has a data source or
        /// rows. Trim is used only for the emptiness test. The untrimmed text is the search value,
        /// so leading or trailing spaces become part of the match. Text made only of spaces
        /// restores the full list.
        /// </summary>
        private void RDINrectext_TextChanged(object sender, System.EventArgs e)
        {
            if ((dgvReci2DIN2.DataSource != null) || (dgvReci2DIN2.RowCount != 0))
            {
                 if (RDINrectext.Text.Trim() != "")
                {
                    MemberMatch<TramRDtraslado> miTramLiq = new MemberMatch<TramRDtraslado>();
                    miTramLiq.FindClasses.Add(new FindClass("sNumeroTramite", RDINrectext.Text, TipoComparacion.CadenaContiene));
                    // The matches go into a separate field, so m_TramRDtrasLista26 stays whole and
                    // clearing the box can restore it. For example, typing "12" binds only items
                    // whose sNumeroTramite contains "12".
                    m_TramRDtL26 = m_TramRDtrasLista26.FindAll(miTramLiq.Match);
                    dgvReci2DIN2.DataSource = m_TramRDtL26;
                }
                else
                {
                    dgvReci2DIN2.DataSource = m_TramRDtrasLista26;
                }
            }
        }


        /// <summary>
        /// This has no grid guard, so m_TramRDtrasListaRecib3 must already hold a list when text is
        /// entered.
        /// </summary>
        private void RDINtext_TextChanged(object sender, System.EventArgs e)
        {
            if (RDINtext.Text.Trim() != "")
            {
                MemberMatch<TramRDtraslado> misRT = new MemberMatch<TramRDtraslado>();
                misRT.FindClasses.Add(new FindClass("sNumeroTramite", RDINtext.Text, TipoComparacion.CadenaContiene));
                // The filtered list replaces the previous filtered result each time the text
                // changes. Each keystroke filters the full list again, not the last result.
                m_TramRDRecib32 = m_TramRDtrasListaRecib3.FindAll(misRT.Match);
                dgvRecibidos3.DataSource = m_TramRDRecib32;
            }
            else
            {
                dgvRecibidos3.DataSource = m_TramRDtrasListaRecib3;
            }
        }

        /// <summary>
        /// This uses the same contains-filter on sNumeroTramite, reading the full list
        /// m_TramRDtrasListaRecib4.
        /// </summary>
        private void EDGtext_TextChanged(object sender, System.EventArgs e)
        {
            if (EDGtext.Text.Trim() != "")
            {
                MemberMatch<TramRDtraslado> misRT = new MemberMatch<TramRDtraslado>();
                misRT.FindClasses.Add(new FindClass("sNumeroTramite", EDGtext.Text, TipoComparacion.CadenaContiene));
                m_TramRDRecib42 = m_TramRDtrasListaRecib4.FindAll(misRT.Match);
                dgvRecibidosDG.DataSource = m_TramRDRecib42;
            }
            else
            {
                dgvRecibidosDG.DataSource = m_TramRDtrasListaRecib4;
            }
        }

        /// <summary>
        /// The full list m_TramRDtrasListaRecib5 is left untouched, and clearing the box rebinds
        /// it.
        /// </summary>
        private void NEDGtext_TextChanged(object sender, System.EventArgs e)
        {
            if (NEDGtext.Text.Trim() != "")
            {
                MemberMatch<TramRDtraslado> miTramLiq = new MemberMatch<TramRDtraslado>();
                miTramLiq.FindClasses.Add(new FindClass("sNumeroTramite", NEDGtext.Text, TipoComparacion.CadenaContiene));
                m_TramRDtLaRecib52 = m_TramRDtrasListaRecib5.FindAll(miTramLiq.Match);
                dgvNListDG.DataSource = m_TramRDtLaRecib52;
            }
            else
            {
                dgvNListDG.DataSource = m_TramRDtrasListaRecib5;
            }
        }

        /// <summary>
        /// This filters m_TramRDtrasListaRecib6 into m_TramRDRecib6a for grid dgvLReg1DG6.
        /// </summary>
        private void RDGenvtext_TextChanged(object sender, System.EventArgs e)
        {
            if (RDGenvtext.Text.Trim() != "")
            {
                MemberMatch<TramRDtraslado> misRT = new MemberMatch<TramRDtraslado>();
                misRT.FindClasses.Add(new FindClass("sNumeroTramite", RDGenvtext.Text, TipoComparacion.CadenaContiene));
                m_TramRDRecib6a = m_TramRDtrasListaRecib6.FindAll(misRT.Match);
                dgvLReg1DG6.DataSource = m_TramRDRecib6a;
            }
            else
            {
                dgvLReg1DG6.DataSource = m_TramRDtrasListaRecib6;
            }
        }


        /// <summary>
        /// This filters m_TramRDtrasListaReg61 into m_TramRDReg61b. Clearing the text rebinds
        /// dgvRecibid2DG6 to the full list.
        /// </summary>
        private void RDGrectext_TextChanged(object sender, System.EventArgs e)
        {
            if (RDGrectext.Text.Trim() != "")
            {
                MemberMatch<TramRDtraslado> misRT = new MemberMatch<TramRDtraslado>();
                misRT.FindClasses.Add(new FindClass("sNumeroTramite", RDGrectext.Text, TipoComparacion.CadenaContiene));
                m_TramRDReg61b = m_TramRDtrasListaReg61.FindAll(misRT.Match);
                dgvRecibid2DG6.DataSource = m_TramRDReg61b;
            }
            else
            {
                dgvRecibid2DG6.DataSource = m_TramRDtrasListaReg61;
            }
        }
    }
}
