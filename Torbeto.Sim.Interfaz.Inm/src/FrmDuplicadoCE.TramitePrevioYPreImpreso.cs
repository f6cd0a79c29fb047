/*
 * Handles side tasks of the duplicate foreigner's card (Carné de Extranjería) procedure on
 * FrmDuplicadoCE: copying a person's stored images onto a procedure as biometrics, recording card
 * delivery, choosing the newest earlier approved procedure, and managing the pre-printed card
 * number. Remote reads and writes go through Globales.ServicioRemoto. Form fields such as
 * tramiteInmActual, Beneficiario, m_tramite2, m_inscripcion and v_TramPrevio carry state between
 * handlers. HabilitaNroPreImpreso and ValidarNumeroPreImpreso share the etapaRetrocedida flag, so
 * the first decides whether the second checks and saves the number. The observed and corrected
 * radio buttons record notifications and clear bFlag.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Comun;


namespace Torbeto.Sim.Interfaz.Inm
{
    partial class FrmDuplicadoCE : System.Windows.Forms.Form
    {
        #region Auxiliar RCE - 23/11/2015
        /// <summary>
        /// Releases the designer components only on explicit disposal (disposing true), then lets
        /// the base Form release its own resources; on a finalizer call only the base part runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Copies the person's stored images onto a procedure and registers them one at a time as
        /// biometrics, after the user confirms. It reloads the current procedure, derives
        /// m_tramite2 from it through RetornaTramiteCarnet, and stops with a message when that
        /// yields null. m_tramite2 and m_inscripcion are form fields, so their values stay set
        /// after the handler returns.
        /// </summary>
        private void cmdPasarImag_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Desea Traspasar la Toma de Imágenes?", "Atención:", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                TramiteInm tramiteInmNuevo = null;
                m_tramite3 = Globales.ServicioRemoto.TramiteInmLeer(this.tramiteInmActual.NumeroTramite, false);
                m_tramite2 = RetornaTramiteCarnet(m_tramite3);
                if (m_tramite2 == null)
                {
                    MessageBox.Show("La persona NO tiene Imágenes, Migrar Data", "Mensaje: ", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                // Counts images that have no data, only to choose warning messages; none of these
                // warnings stops the transfer.
                int Contar_Blanco = 0;
                for (int i = 0; i < m_tramite2.Imagenes.Count; i++)
                {
                    if (m_tramite2.Imagenes[i].Imagen == null)
                    {
                        Contar_Blanco += 1;
                        // The counter is incremented just before this test, so its first clause
                        // cannot hold, and a warning is considered only when the empty image's
                        // carnet number equals m_carnetExt's.
                        if (Contar_Blanco < 1 || m_carnetExt.NumeroCarnet == m_tramite2.Imagenes[i].NumeroCarnet)
                        {
                            if (m_tramite2.Imagenes[i].Tipo == "M" || m_tramite2.Imagenes[i].Tipo == "F")
                            {
                                MessageBox.Show("La persona NO tiene Imágenes de Rostro ó Firma, Migrar Data, Puede Continuar con el Trámite", "Mensaje: ", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            else
                            {
                                // Taken together the three tests mean a count of exactly 3, so the
                                // incomplete-images warning appears only for the third empty image
                                // and never for a fourth.
                                if (Contar_Blanco >= 3 && Contar_Blanco > 2 && Contar_Blanco <= 3)
                                {
                                    MessageBox.Show("La persona NO tiene Imágenes completas, Migrar Data, Puede Continuar con el Trámite", "Mensaje: ", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                }
                            }
                        }
                    }
                }
                // A trimmed procedure number of exactly 9 characters takes the transfer path; any
                // other length only tells the user images already exist in SIM, and nothing is
                // written.
                if (m_tramite2.NumeroTramite.Trim().Length == 9)
                {
                    // Loads the procedure that receives the images and its RCE inscription, whose
                    // IdInscripcion is stamped on each image; without an inscription the handler
                    // stops before clearing or writing anything.
                    tramiteInmNuevo = Globales.ServicioRemoto.TramiteInmLeer(this.m_tramite2.NumeroTramite, true);

                    m_inscripcion = Globales.ServicioRemoto.InscripcionRceLeer(this.m_tramite2.NumeroTramite, false);
                    if (m_inscripcion == null)
                    {
                        MessageBox.Show("No Tiene Registro de Inscripción en RCE, Migrar Data", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    // The image list is emptied so that each registration call below carries only
                    // the image just added.
                    tramiteInmNuevo.Imagenes.Clear();

                    // One ImagenExtranjero instance is reused for every image; the list is cleared
                    // after each registration, so it never holds that object twice. Each copy gets
                    // the current procedure's person, Ultimo true and an empty carnet number.
                    ImagenExtranjero m_Preimagen = new ImagenExtranjero();
                    for (int i = 0; i < m_tramite2.Imagenes.Count; i++)
                    {
                        if (m_tramite2.Imagenes[i].Imagen != null)
                        {
                            m_Preimagen.Estado = System.Data.DataRowState.Unchanged;
                            m_Preimagen.IdPersona = this.tramiteInmActual.IdPersona;
                            m_Preimagen.NumeroTramite = m_tramite2.NumeroTramite;
                            m_Preimagen.Ultimo = true;
                            m_Preimagen.NumeroCarnet = "";
                            m_Preimagen.IdInscripcion = m_inscripcion.IdInscripcion;

                            m_Preimagen.Imagen = m_tramite2.Imagenes[i].Imagen;
                            // Maps the source IdDedo and Tipo to the stored pair. A null IdDedo,
                            // or one longer than one character, gives Tipo M or F with IdDedo null
                            // when the source Tipo is M or F and IdDedo is null or the text
                            // "NULL"; otherwise Tipo becomes H with IdDedo copied, e.g. IdDedo
                            // "07" gives Tipo "H", IdDedo "07". A one-character or empty IdDedo is
                            // itself used as Tipo, e.g. "F" gives Tipo "F" and IdDedo null.
                            if ((m_tramite2.Imagenes[i].IdDedo == null) || (m_tramite2.Imagenes[i].IdDedo.Length > 1))
                            {
                                if ((Convert.ToString(m_tramite2.Imagenes[i].IdDedo) == "NULL" || Convert.ToString(m_tramite2.Imagenes[i].IdDedo) == null) &&
                                    (Convert.ToString(m_tramite2.Imagenes[i].Tipo) == "M"))
                                {
                                    m_Preimagen.IdDedo = null;
                                    m_Preimagen.Tipo = "M";
                                }
                                else
                                {
                                    if ((Convert.ToString(m_tramite2.Imagenes[i].IdDedo) == "NULL" || Convert.ToString(m_tramite2.Imagenes[i].IdDedo) == null) &&
                                        (Convert.ToString(m_tramite2.Imagenes[i].Tipo) == "F"))
                                    {
                                        m_Preimagen.IdDedo = null;
                                        m_Preimagen.Tipo = "F";
                                    }
                                    else
                                    {
                                        m_Preimagen.IdDedo = Convert.ToString(m_tramite2.Imagenes[i].IdDedo);
                                        m_Preimagen.Tipo = "H";
                                    }
                                }
                            }
                            else
                            {
                                m_Preimagen.IdDedo = null;
                                m_Preimagen.Tipo = Convert.ToString(m_tramite2.Imagenes[i].IdDedo);
                            }


                            tramiteInmNuevo.Imagenes.Add(m_Preimagen);
                            // Registers one image per call, using the receiving procedure's own
                            // IdDependencia; source images with null data are skipped and never
                            // sent.
                            Globales.ServicioRemoto.TramiteInmRegistrarBiometria(tramiteInmNuevo, tramiteInmNuevo.IdDependencia, "");
                            tramiteInmNuevo.Imagenes.Clear();
                        }

                    }
                    MessageBox.Show("Las Imágenes se han Traspasados", "Mensaje: ", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;


                }
                else
                {
                    MessageBox.Show("Ya tiene imagenes en el SIM - Puede seguir con el trámite de Duplicado CE", "Mensaje: ", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }
        /// <summary>
        /// Registers delivery of the printed duplicate card. It requires at least one print record
        /// returned by ImpresionRceListarNumTramEntregado with "C" and "I" for the current
        /// procedure, otherwise it stops with a message.
        /// </summary>
        private void btnEntregaCE_Click(object sender, EventArgs e)
        {
            List<ImpresionRce> lImpresiones = Globales.ServicioRemoto.ImpresionRceListarNumTramEntregado("C", "I", this.tramiteInmActual.NumeroTramite);
            if (lImpresiones.Count == 0)
            {
                MessageBox.Show("No ha sido Impreso el Carné de Extranjería", "Mensaje: ", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }


            List<EntregaCarneExtranjeria> lEntrega = new List<EntregaCarneExtranjeria>();
            lEntrega = Globales.ServicioRemoto.EntregaCEListarxNT(this.tramiteInmActual.NumeroTramite);
            // When deliveries already exist for this procedure, EntregaCEAnularAnterior is called
            // for it before the new delivery is written.
            if (lEntrega.Count > 0)
            {
                Globales.ServicioRemoto.EntregaCEAnularAnterior(this.tramiteInmActual.NumeroTramite);
            }
            EntregaCarneExtranjeria m_entregaCE = new EntregaCarneExtranjeria();
            m_entregaCE.bEntregado = true;
            m_entregaCE.bAnulado = false;
            // Only the first print record is used; the break leaves the loop right after its ids
            // are copied.
            foreach (ImpresionRce item in lImpresiones)
            {
                m_entregaCE.nIdImpresion = item.IdImpresion;
                m_entregaCE.nIdRegistro = item.IdRegistro;
                m_entregaCE.sNumeroTramite = item.NumeroTramite;
                break;
            }
            Globales.ServicioRemoto.EntregaCERegistrar(m_entregaCE);
            MessageBox.Show("Ha sido Registrado la entrega del Duplicado de Carné de Extranjería", "Mensaje: ", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        /// <summary>
        /// Returns the previous card number stored on the procedure's RCE inscription, or an empty
        /// string when no inscription is found.
        /// </summary>
        private String NumeroCarnetAnteriorIns(TramiteInm tramiteINM)
        {
            String sCarnetAnterior = "";
            InscripcionRce inscripcion = Globales.ServicioRemoto.InscripcionRceLeer(tramiteINM.NumeroTramite, false);
            if (inscripcion != null)
            {
                sCarnetAnterior = inscripcion.NroCarnetAnterior;
                return sCarnetAnterior;
            }
            return sCarnetAnterior;
        }
        /// <summary>
        /// Looks up cards by the previous card number and returns the IdCarnet of the first whose
        /// NumeroTramite equals the given procedure's; e.g. cards for procedures A and B with
        /// procedure B gives B's IdCarnet. Returns 0 when the list is empty or nothing matches.
        /// </summary>
        private Int32 IdNumeroCarnetAnteriorIns(TramiteInm tramiteINM)
        {
            Int32 v_id_Carnet_Prr = 0;
            String sCarnetAnterior = NumeroCarnetAnteriorIns(tramiteINM);
            //    Crea lista para busqueda de los carnet concordantes para no traer yerro la lista
            List<CarnetExtranjeria> lCarnetExtr = Globales.ServicioRemoto.CarnetExtranjeriaListarPorNumCarnet(sCarnetAnterior);
            CarnetExtranjeria m_carnetExtrPrev = Globales.ServicioRemoto.CarnetExtranjeriaLeer(tramiteINM.NumeroTramite);

            if (lCarnetExtr.Count > 0)
            {
                foreach (CarnetExtranjeria item in lCarnetExtr)
                {
                    if (tramiteINM.NumeroTramite == item.NumeroTramite)
                    {
                        v_id_Carnet_Prr = item.IdCarnet;
                        return v_id_Carnet_Prr;
                    }

                }
            }
            return v_id_Carnet_Prr;
        }
        #endregion;



        #region Tramite Duplicado CE
        /// <summary>
        /// Fills v_TramPrevio with the latest approved procedures of the type chosen by
        /// TramiteMotivoPrev: "L" for SOL_VISA, "C" for CAM_CALMIG, "V" for CAMCLAVISA. With no
        /// beneficiary or an empty motive, v_TramPrevio keeps its previous value. Any exception is
        /// passed to SimException.LanzarError.
        /// </summary>
        private void CargarTramitePrevio()
        {
            try
            {
                if (this.Beneficiario != null)
                {
                    m_motivoTramitePrev = TramiteMotivoPrev();

                    if (m_motivoTramitePrev == "L")
                    {
                        // The list is read again here because TramiteMotivoPrev returns only the
                        // letter, not the lists it compared.
                        List<TramiteInm> v_TramPrevToxe = Globales.ServicioRemoto.TramiteInmLeerElUltimoAprobado(this.Beneficiario.IdPersona, (int)TipoTramiteIMN.SOL_VISA);
                        v_TramPrevio = v_TramPrevToxe;
                    }

                    if (m_motivoTramitePrev == "C")
                    {
                        List<TramiteInm> v_TramPrevCamb = Globales.ServicioRemoto.TramiteInmLeerElUltimoAprobado(this.Beneficiario.IdPersona, (int)TipoTramiteIMN.CAM_CALMIG); //2015 Inm Camb-Data CRTM
                        v_TramPrevio = v_TramPrevCamb;
                    }
                    if (m_motivoTramitePrev == "V")
                    {
                        List<TramiteInm> v_TramPrevCamb = Globales.ServicioRemoto.TramiteInmLeerElUltimoAprobado(this.Beneficiario.IdPersona, (int)TipoTramiteIMN.CAMCLAVISA);
                        v_TramPrevio = v_TramPrevCamb;
                    }
                }
            }
            catch (Exception exc)
            {
                SimException.LanzarError(exc);
            }
        }

        /// <summary>
        /// Decides which of three approved procedure types is newest by comparing FechaHora of the
        /// first entry of each non-null list, returning "L" (SOL_VISA), "C" (CAM_CALMIG), "V"
        /// (CAMCLAVISA), or "" when all three lists are null.
        /// </summary>
        private string TramiteMotivoPrev()
        {
            string v_tramiteMoviv = "";

            List<TramiteInm> v_TramPrevToxe = Globales.ServicioRemoto.TramiteInmLeerElUltimoAprobado(this.Beneficiario.IdPersona, (int)TipoTramiteIMN.SOL_VISA);

            List<TramiteInm> v_TramPrevCamb = Globales.ServicioRemoto.TramiteInmLeerElUltimoAprobado(this.Beneficiario.IdPersona, (int)TipoTramiteIMN.CAM_CALMIG); //2015 Inm Camb-Data CRTM

            List<TramiteInm> v_TramPrevViol = Globales.ServicioRemoto.TramiteInmLeerElUltimoAprobado(this.Beneficiario.IdPersona, (int)TipoTramiteIMN.CAMCLAVISA);

            // With all three present, SOL_VISA and CAM_CALMIG are compared first and the winner is
            // then compared with CAMCLAVISA. E.g. with CAM_CALMIG at T1, SOL_VISA at T2 and
            // CAMCLAVISA at T3, where T1 < T2 < T3, the first step gives "L" and the second
            // returns "V".
            if (v_TramPrevCamb != null && v_TramPrevToxe != null && v_TramPrevViol != null)
            {
                // Equal times in this first step leave the result empty, so both later checks are
                // skipped and "" is returned; an equal time in the second step keeps the first
                // step's letter instead.
                if (v_TramPrevToxe[0].FechaHora > v_TramPrevCamb[0].FechaHora)
                {
                    v_tramiteMoviv = "L";
                }
                else if (v_TramPrevToxe[0].FechaHora < v_TramPrevCamb[0].FechaHora)
                {
                    v_tramiteMoviv = "C";
                }

                if (v_tramiteMoviv == "L")
                {
                    if (v_TramPrevToxe[0].FechaHora > v_TramPrevViol[0].FechaHora)
                    {
                        v_tramiteMoviv = "L";
                        return v_tramiteMoviv;
                    }
                    else if (v_TramPrevToxe[0].FechaHora < v_TramPrevViol[0].FechaHora)
                    {
                        v_tramiteMoviv = "V";
                        return v_tramiteMoviv;
                    }
                }
                else if (v_tramiteMoviv == "C")
                {
                    if (v_TramPrevCamb[0].FechaHora > v_TramPrevViol[0].FechaHora)
                    {
                        v_tramiteMoviv = "C";
                        return v_tramiteMoviv;
                    }
                    else if (v_TramPrevCamb[0].FechaHora < v_TramPrevViol[0].FechaHora)
                    {
                        v_tramiteMoviv = "V";
                        return v_tramiteMoviv;
                    }
                }


            }
            else if (v_TramPrevCamb != null && v_TramPrevToxe != null && v_TramPrevViol == null)
            {
                if (v_TramPrevToxe[0].FechaHora > v_TramPrevCamb[0].FechaHora)
                {
                    v_tramiteMoviv = "L";
                    return v_tramiteMoviv;
                }
                else if (v_TramPrevToxe[0].FechaHora < v_TramPrevCamb[0].FechaHora)
                {
                    v_tramiteMoviv = "C";
                    return v_tramiteMoviv;
                }
            }
            else if (v_TramPrevCamb != null && v_TramPrevToxe == null && v_TramPrevViol != null)
            {
                if (v_TramPrevViol[0].FechaHora > v_TramPrevCamb[0].FechaHora)
                {
                    v_tramiteMoviv = "V";
                    return v_tramiteMoviv;
                }
                else if (v_TramPrevViol[0].FechaHora < v_TramPrevCamb[0].FechaHora)
                {
                    v_tramiteMoviv = "C";
                    return v_tramiteMoviv;
                }
            }
            else if (v_TramPrevCamb == null && v_TramPrevToxe != null && v_TramPrevViol != null)
            {
                if (v_TramPrevViol[0].FechaHora > v_TramPrevToxe[0].FechaHora)
                {
                    v_tramiteMoviv = "V";
                    return v_tramiteMoviv;
                }
                else if (v_TramPrevViol[0].FechaHora < v_TramPrevToxe[0].FechaHora)
                {
                    v_tramiteMoviv = "L";
                    return v_tramiteMoviv;
                }
            }
            else if (v_TramPrevCamb == null && v_TramPrevToxe != null && v_TramPrevViol == null)
            {
                v_tramiteMoviv = "L";
                return v_tramiteMoviv;
            }
            else if (v_TramPrevCamb != null && v_TramPrevToxe == null && v_TramPrevViol == null)
            {
                v_tramiteMoviv = "C";
                return v_tramiteMoviv;
            }
            else if (v_TramPrevCamb == null && v_TramPrevToxe == null && v_TramPrevViol != null)
            {
                v_tramiteMoviv = "V";
                return v_tramiteMoviv;
            }
            else if (v_TramPrevCamb == null && v_TramPrevToxe == null && v_TramPrevViol == null)
            {
                v_tramiteMoviv = "";
                return v_tramiteMoviv;
            }
            return v_tramiteMoviv;

        }
        #endregion

        #region Numero Pre Impreso
        /// <summary>
        /// Passes the card's old and new pre-printed numbers to FrmMotivoActuaCE so the user can
        /// give a reason. This method writes nothing itself; when the dialog returns OK it disables
        /// the text box and the button.
        /// </summary>
        private void btnActualizarNumPreImpreso_Click(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(this.txtNumPreImpresoCE.Text))
            {
                MessageBox.Show("Debe ingresar el N° Pre Impreso", "SIM-INM", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            MotivoActualizacionCE m_motivoCE = new MotivoActualizacionCE();
            // The card is found by the current procedure number, whereas HabilitaNroPreImpreso and
            // ValidarNumeroPreImpreso use the person's latest valid card.
            CarnetExtranjeria carnetExtr = Globales.ServicioRemoto.CarnetExtranjeriaLeerPorNumeroTramite(this.tramiteInmActual.NumeroTramite);
            if (carnetExtr == null)
            {
                MessageBox.Show("El trámite no tiene registro de Carné de Extranjería", "SIM-INM", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            m_motivoCE.IdCarnet = carnetExtr.IdCarnet;
            m_motivoCE.NumPreImpresoOld = carnetExtr.NumPreImpreso;
            m_motivoCE.NumPreImpresoNew = this.txtNumPreImpresoCE.Text;
            FrmMotivoActuaCE frm = new FrmMotivoActuaCE(m_motivoCE);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                MessageBox.Show("Motivo Actualizado Correctamente", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.btnNumPreImpresoCE.Enabled = false;
                this.txtNumPreImpresoCE.Enabled = false;
            }
        }
        /// <summary>
        /// Deshabilita controles para la actualización del Número Pre Impreso
        /// </summary>
        private void DeshabilitaMotivoActualiza()
        {
            this.txtNumPreImpresoCE.Enabled = false;
            this.btnNumPreImpresoCE.Enabled = false;
        }
        /// <summary>
        /// Enables editing only at the stage whose id is the ID_ETAPA_CONFOR_SUB_DINM master
        /// parameter with Estado "I". If the latest valid card already has a number, the button
        /// needs permission ACTUALIZA_MOTIVO_NROPREIMPR_CE; otherwise it is enabled outright.
        /// Either way etapaRetrocedida becomes true, which makes ValidarNumeroPreImpreso skip its
        /// checks while it stays true.
        /// </summary>
        private void HabilitaNroPreImpreso(EtapaTramiteInm etapaActual)
        {
            CarnetExtranjeria carnetExtranjeria = Globales.ServicioRemoto.CarnetExtranjeriaLeerUltimoVigente(Beneficiario.IdPersona);

            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_CONFOR_SUB_DINM"]) && etapaActual.Estado == "I")
            {
                this.txtNumPreImpresoCE.Enabled = true;
                if (carnetExtranjeria != null && !String.IsNullOrEmpty(carnetExtranjeria.NumPreImpreso))
                {
                    if (Funciones.VerificaPermisoUsuario(((Operador)(Globales.UsuarioActual)).IdOperador, "ACTUALIZA_MOTIVO_NROPREIMPR_CE", false, true))
                    {
                        this.btnNumPreImpresoCE.Enabled = true;
                    }
                    else
                    {
                        this.btnNumPreImpresoCE.Enabled = false;
                    }
                    etapaRetrocedida = true;
                }
                else
                {
                    this.btnNumPreImpresoCE.Enabled = true;
                    etapaRetrocedida = true;
                }
            }
            else
            {
                DeshabilitaMotivoActualiza();
            }

            // The stored number is shown whatever the stage, so the box can hold a value while
            // disabled.
            if (carnetExtranjeria != null)
            {
                this.txtNumPreImpresoCE.Text = carnetExtranjeria.NumPreImpreso;
            }

        }
        /// <summary>
        /// Left-pads with zeros to 8 characters, e.g. "1234" becomes "00001234"; blank text and
        /// values of 8 or more characters are left as typed.
        /// </summary>
        private void txtNumPreImpreso_LostFocus(object sender, EventArgs e)
        {
            if (this.txtNumPreImpresoCE.Text.Trim().Length > 0 && this.txtNumPreImpresoCE.Text.Trim().Length < 8)
            {
                this.txtNumPreImpresoCE.Text = this.txtNumPreImpresoCE.Text.Trim().PadLeft(8, '0');
            }
        }
        /// <summary>
        /// Returns true when the number fails, false when it passes or is not checked. Checks run
        /// only while etapaRetrocedida is false and at the ID_ETAPA_CONFOR_SUB_DINM stage with
        /// Estado "I". Empty text fails; a non-zero result from
        /// CarnetExtranjeriaBuscarNroPreImpreso means the number is taken and fails; otherwise the
        /// number is saved on the person's latest valid card here, so this check also writes.
        /// </summary>
        private bool ValidarNumeroPreImpreso(EtapaTramiteInm etapaActual)
        {
            bool noPasaValidacion = false;

            if (etapaRetrocedida == false)
            {
                if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_CONFOR_SUB_DINM"]) && etapaActual.Estado == "I")
                {
                    if (String.IsNullOrEmpty(this.txtNumPreImpresoCE.Text))
                    {
                        MessageBox.Show("Debe ingresar el N° Pre Impreso", "SIM-INM", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        noPasaValidacion = true;
                    }
                    else
                    {
                        if (Globales.ServicioRemoto.CarnetExtranjeriaBuscarNroPreImpreso(this.txtNumPreImpresoCE.Text.Trim()) == 0)
                        {
                            CarnetExtranjeria carnetExtranjeria = Globales.ServicioRemoto.CarnetExtranjeriaLeerUltimoVigente(Beneficiario.IdPersona);

                            int resultado = Globales.ServicioRemoto.CarnetExtranjeriaUpdateNroPreImpreso(carnetExtranjeria.IdCarnet, this.txtNumPreImpresoCE.Text.Trim());
                            // A failed update only shows an error; the method still returns false,
                            // so the caller continues as if it passed.
                            if (resultado <= 0)
                            {
                                MessageBox.Show("Ocurrió un error al actualizar el Nro Pre Impreso", "SIM-INM", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            }
                        }
                        else
                        {
                            MessageBox.Show("El N° Pre Impreso ya se encuentra asociado a otro número de carné", "SIM-INM", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            noPasaValidacion = true;
                        }
                    }
                }
            }

            return noPasaValidacion;
        }
        #endregion

        /// <summary>
        /// Opens the attached-documents dialog modally for the current procedure; does nothing when
        /// none is loaded.
        /// </summary>
        private void CmdDocumentoAdjuntoAgencia_Click(object sender, EventArgs e)
        {
            if (this.tramiteInmActual != null)
            {
                FrmDocumentosAdjuntos frm = new FrmDocumentosAdjuntos(this.tramiteInmActual.NumeroTramite);
                frm.ShowDialog();
            }
        }
        /// <summary>
        /// Marks the procedure as observed for biometric data. It first requires a stored
        /// Extranjero record with a non-blank Email and clears both radios if either is missing. On
        /// Yes it highlights and disables Observado, enables Subsanado, sends a notification with
        /// state 0 and sets bFlag false; on No both radios are unchecked.
        /// </summary>
        private void rbtObservado_Click(object sender, EventArgs e)
        {
            Guid Beneficiario = this.tramiteInmActual.IdPersona;
            Extranjero extr = Globales.ServicioRemoto.ExtranjeroLeer(this.tramiteInmActual.IdPersona);
            if (extr == null)
            {
                MessageBox.Show("Debe registrar los datos del ciudadano Extranjero", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                this.rbtObservado.Checked = false;
                this.rbtSubsanado.Checked = false;
                return;
            }
            if ((extr.Email == null) || (extr.Email.Trim() == ""))
            {
                MessageBox.Show("Debe registrar el Email ó Correo Electrónico del ciudadano Extranjero", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                this.rbtObservado.Checked = false;
                this.rbtSubsanado.Checked = false;
                return;
            }
            string preg = "¿Está seguro de registrar el trámite con la anotación OBSERVADO POR DATOS?";
            string cap = "Mensaje Observado";
            MessageBoxButtons but = MessageBoxButtons.YesNo;
            MessageBoxIcon ico = MessageBoxIcon.Exclamation;
            DialogResult respuesta;
            respuesta = MessageBox.Show(preg, cap, but, ico);
            if (respuesta == DialogResult.Yes)
            {
                this.rbtObservado.Checked = true;
                this.rbtSubsanado.Checked = false;
                this.rbtObservado.BackColor = System.Drawing.Color.Yellow;
                this.rbtObservado.ForeColor = System.Drawing.Color.Black;
                this.rbtSubsanado.BackColor = System.Drawing.SystemColors.ButtonFace;
                this.rbtSubsanado.ForeColor = System.Drawing.Color.Black;
                this.rbtObservado.Enabled = false;
                this.rbtSubsanado.Enabled = true;
                // The radios are updated before this call, the reverse of the order in
                // rbtSubsanado_Click.
                Globales.ServicioRemoto.RegistroEnvioNotificacion(this.tramiteInmActual.IdTipoTramite, this.tramiteInmActual.NumeroTramite, 0, "OBSERVADO POR DATOS BIOMÉTRICOS", Globales.UsuarioActual.IdSesion, ((Torbeto.Sim.Entidad.Operador)(Globales.UsuarioActual)).IdOperador);
                bFlag = false;
                return;
            }
            else
            {
                this.rbtObservado.Checked = false;
                this.rbtSubsanado.Checked = false;
                return;
            }
        }
        /// <summary>
        /// Records that the biometric observations were corrected. On Yes it sends a notification
        /// with state 1 first, then checks Subsanado, disables both radios and sets bFlag false; on
        /// No it leaves Observado checked and Subsanado unchecked.
        /// </summary>
        private void rbtSubsanado_Click(object sender, EventArgs e)
        {
            string preg = "¿Está seguro de registrar el trámite con la anotación BIOMETRÍAS SUBSANADAS?";
            string cap = "Mensaje Subsanado";
            MessageBoxButtons but = MessageBoxButtons.YesNo;
            MessageBoxIcon iCo = MessageBoxIcon.Exclamation;
            DialogResult respuesta;
            respuesta = MessageBox.Show(preg, cap, but, iCo);
            if (respuesta == DialogResult.Yes)
            {
                Globales.ServicioRemoto.RegistroEnvioNotificacion(this.tramiteInmActual.IdTipoTramite, this.tramiteInmActual.NumeroTramite, 1, "BIOMETRÍAS SUBSANADAS", Globales.UsuarioActual.IdSesion, ((Torbeto.Sim.Entidad.Operador)(Globales.UsuarioActual)).IdOperador);
                this.rbtObservado.Checked = false;
                this.rbtSubsanado.Checked = true;
                this.rbtSubsanado.BackColor = System.Drawing.Color.YellowGreen;
                this.rbtSubsanado.ForeColor = System.Drawing.Color.Black;
                this.rbtObservado.BackColor = System.Drawing.SystemColors.ButtonFace;
                this.rbtObservado.ForeColor = System.Drawing.Color.Black;
                this.rbtSubsanado.Enabled = false;
                this.rbtObservado.Enabled = false;
                bFlag = false;
                return;
            }
            else
            {
                this.rbtObservado.Checked = true;
                this.rbtSubsanado.Checked = false;
            }
        }
    }
}
