/*
 * Loads one person's photo and ten fingerprint images from the remote service into the form's
 * picture boxes. It also lets the user step through the candidate matches in m_Coincidencias with
 * two buttons and a numeric spinner. Every navigation path hides the not-found labels through
 * BackImagenFotosHuellas, fills the detail labels from the selected entry, then calls
 * CargarImagenes for the match and CUEMatchPersonas_1 with the form's own person (parsed from
 * sUidPersona) and the match. The shared flag ValueChanged_Coin is lowered while a button moves
 * the spinner, so the spinner's own ValueChanged handler does not load the same entry again. Only
 * the two buttons report the viewed match back to the service.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Comun;
using System.Runtime.InteropServices;
using System.Drawing;
using Torbeto.Sim.Interfaz.Comun;
namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmSolicitudCUEHuellas : Form
    {
		
		# region "Carga de imagenes Biometricas"
        /// <summary>
        /// Fills the photo box and the ten fingerprint boxes for one person. Any slot with no
        /// usable image gets its label overlaid instead. Slots whose image type never shows up in
        /// the result are left blank.
        /// </summary>
        private void CargaImagenBio(System.Guid uIdPersona){

            // The empty Persona is discarded as soon as the service result arrives; only that
            // result's document fields are used below.
            Torbeto.Sim.Entidad.Persona persona = new Torbeto.Sim.Entidad.Persona();

            persona = Globales.ServicioRemoto.PersonaLeer(uIdPersona);
            //coincidencias
            //Foto Coincidente
            Torbeto.Sim.Entidad.BioImagenCapturada oBDCoincidente = new Torbeto.Sim.Entidad.BioImagenCapturada();
            // The query is fixed at type "02" and capture code 0, so the only per-person inputs
            // are document number, document type and the nationality country, which goes into the
            // document-country field.
            oBDCoincidente.sTipo = "02";
            oBDCoincidente.CodigoCaptura = 0;
            oBDCoincidente.strNumeroDocumento = persona.NumDocIdentidad;
            oBDCoincidente.strPaisDocumento = persona.IdPaisNacionalidad;
            oBDCoincidente.strTipoDocumento = persona.IdDocIdentidad;

            // The returned list decides the branch: one or more entries fill the boxes one by one,
            // while an empty list takes the else branch and marks all eleven slots as not found.
            System.Collections.Generic.List<Torbeto.Sim.Entidad.BioImagenCapturada> cRequisitos_IdentidadCUE = Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.ListarBioImagenesEnrolamiento(oBDCoincidente);
            if (System.Linq.Enumerable.Count(cRequisitos_IdentidadCUE) > 0)
            {
                // All eleven boxes are cleared before the loop so a slot missing from the result
                // does not keep the previous person's image. Labels are not hidden here, so a
                // label left visible by an earlier call stays up unless BackImagenFotosHuellas ran
                // first.
                this.ctlFoto.Image = null;
                this.picPD.Image = null;
                this.picID.Image = null;
                this.picMD.Image = null;
                this.picAD.Image = null;
                this.picQD.Image = null;
                this.picPI.Image = null;
                this.picII.Image = null;
                this.picMI.Image = null;
                this.picAI.Image = null;
                this.picQI.Image = null;
                // Each entry is routed by the exact text of DescripcionTipoImagen, with case and
                // accents as written. A description not listed matches no case and is skipped. If
                // two entries share a description, a later one with bytes replaces the image, but
                // a later one without bytes only raises the label over the earlier image.
                foreach (BioImagenCapturada obj in cRequisitos_IdentidadCUE)
                {
                    switch (obj.DescripcionTipoImagen)
                    {
                        // Every case follows one pattern: null bytes show the label, non-null
                        // bytes are converted, and a conversion that yields null also shows the
                        // label. For example, a "Foto" entry whose bytes decode ends up in ctlFoto
                        // with its label untouched.
                        case "Foto":
                            if (obj.ImagenCapturada != null)
                            {
                                this.ctlFoto.Image = Torbeto.Sim.Interfaz.Comun.Funciones.ByteArrayToImage(obj.ImagenCapturada);
                                // StretchImage scales the picture to the box size without keeping
                                // its aspect ratio.
                                this.ctlFoto.SizeMode = PictureBoxSizeMode.StretchImage;
                                // Covers bytes that were present but that ByteArrayToImage turned
                                // into no image.
                                if (ctlFoto.Image == null)
                                {
                                    this.lbl_Coi_Foto.BringToFront();
                                    this.lbl_Coi_Foto.Visible = true;
                                    this.lbl_Coi_Foto.Text = "FOTO  NO  ENCONTRADA";
                                }
                            }
                            else
                            {
                                // This branch only runs for an entry that arrived without bytes.
                                if (obj.ImagenCapturada == null)
                                {
                                    this.lbl_Coi_Foto.BringToFront();
                                    this.lbl_Coi_Foto.Visible = true;
                                    this.lbl_Coi_Foto.Text = "FOTO  NO  ENCONTRADA";
                                }
                            }
                            break;
                        case "Pulgar Derecho":
                            if (obj.ImagenCapturada != null)
                            {
                                this.picPD.Image = Torbeto.Sim.Interfaz.Comun.Funciones.ByteArrayToImage(obj.ImagenCapturada);
                                this.picPD.SizeMode = PictureBoxSizeMode.StretchImage;
                                if (picPD.Image == null)
                                {
                                    this.lbl_Coi_PD_1.BringToFront();
                                    this.lbl_Coi_PD_1.Visible = true;
                                    this.lbl_Coi_PD_1.Text = "HUELLA NO ENCONTRADA";
                                }
                            }
                            else
                            {
                                if (obj.ImagenCapturada == null)
                                {
                                    this.lbl_Coi_PD_1.BringToFront();
                                    this.lbl_Coi_PD_1.Visible = true;
                                    this.lbl_Coi_PD_1.Text = "HUELLA NO ENCONTRADA";
                                }
                            }
                            break;
                        case "Indice Derecho":
                            if (obj.ImagenCapturada != null)
                            {
                                this.picID.Image = Torbeto.Sim.Interfaz.Comun.Funciones.ByteArrayToImage(obj.ImagenCapturada);
                                this.picID.SizeMode = PictureBoxSizeMode.StretchImage;
                                if (picID.Image == null)
                                {
                                    this.lbl_Coi_ID_2.BringToFront();
                                    this.lbl_Coi_ID_2.Visible = true;
                                    this.lbl_Coi_ID_2.Text = "HUELLA NO ENCONTRADA";
                                }
                            }
                            else
                            {
                                if (obj.ImagenCapturada == null)
                                {
                                    this.lbl_Coi_ID_2.BringToFront();
                                    this.lbl_Coi_ID_2.Visible = true;
                                    this.lbl_Coi_ID_2.Text = "HUELLA NO ENCONTRADA";
                                }
                            }
                            break;
                        case "Medio Derecho":
                            if (obj.ImagenCapturada != null)
                            {
                                this.picMD.Image = Torbeto.Sim.Interfaz.Comun.Funciones.ByteArrayToImage(obj.ImagenCapturada);
                                this.picMD.SizeMode = PictureBoxSizeMode.StretchImage;
                                if (picMD.Image == null)
                                {
                                    this.lbl_Coi_MD_3.BringToFront();
                                    this.lbl_Coi_MD_3.Visible = true;
                                    this.lbl_Coi_MD_3.Text = "HUELLA NO ENCONTRADA";
                                }
                            }
                            else
                            {
                                if (obj.ImagenCapturada == null)
                                {
                                    this.lbl_Coi_MD_3.BringToFront();
                                    this.lbl_Coi_MD_3.Visible = true;
                                    this.lbl_Coi_MD_3.Text = "HUELLA NO ENCONTRADA";
                                }
                            }
                            break;
                        case "Anular Derecho":
                            if (obj.ImagenCapturada != null)
                            {
                                this.picAD.Image = Torbeto.Sim.Interfaz.Comun.Funciones.ByteArrayToImage(obj.ImagenCapturada);
                                this.picAD.SizeMode = PictureBoxSizeMode.StretchImage;
                                if (picAD.Image == null)
                                {
                                    this.lbl_Coi_AD_4.BringToFront();
                                    this.lbl_Coi_AD_4.Visible = true;
                                    this.lbl_Coi_AD_4.Text = "HUELLA NO ENCONTRADA";
                                }
                            }
                            else
                            {
                                if (obj.ImagenCapturada == null)
                                {
                                    this.lbl_Coi_AD_4.BringToFront();
                                    this.lbl_Coi_AD_4.Visible = true;
                                    this.lbl_Coi_AD_4.Text = "HUELLA NO ENCONTRADA";
                                }
                            }
                            break;
                        // The case text contains the ñ; a description spelled without it falls
                        // through every case and its slot stays blank.
                        case "Meñique Derecho":
                            if (obj.ImagenCapturada != null)
                            {
                                this.picQD.Image = Torbeto.Sim.Interfaz.Comun.Funciones.ByteArrayToImage(obj.ImagenCapturada);
                                this.picQD.SizeMode = PictureBoxSizeMode.StretchImage;
                                if (picQD.Image == null)
                                {
                                    this.lbl_Coi_QD_5.BringToFront();
                                    this.lbl_Coi_QD_5.Visible = true;
                                    this.lbl_Coi_QD_5.Text = "HUELLA NO ENCONTRADA";
                                }
                            }
                            else
                            {
                                if (obj.ImagenCapturada == null)
                                {
                                    this.lbl_Coi_QD_5.BringToFront();
                                    this.lbl_Coi_QD_5.Visible = true;
                                    this.lbl_Coi_QD_5.Text = "HUELLA NO ENCONTRADA";
                                }
                            }
                            break;
                        case "Pulgar Izquierdo":
                            if (obj.ImagenCapturada != null)
                            {
                                this.picPI.Image = Torbeto.Sim.Interfaz.Comun.Funciones.ByteArrayToImage(obj.ImagenCapturada);
                                this.picPI.SizeMode = PictureBoxSizeMode.StretchImage;
                                if (picPI.Image == null)
                                {
                                    this.lbl_Coi_PI_6.BringToFront();
                                    this.lbl_Coi_PI_6.Visible = true;
                                    this.lbl_Coi_PI_6.Text = "HUELLA NO ENCONTRADA";
                                }
                            }
                            else
                            {
                                if (obj.ImagenCapturada == null)
                                {
                                    this.lbl_Coi_PI_6.BringToFront();
                                    this.lbl_Coi_PI_6.Visible = true;
                                    this.lbl_Coi_PI_6.Text = "HUELLA NO ENCONTRADA";
                                }
                            }
                            break;
                        case "Indice Izquierdo":
                            if (obj.ImagenCapturada != null)
                            {
                                this.picII.Image = Torbeto.Sim.Interfaz.Comun.Funciones.ByteArrayToImage(obj.ImagenCapturada);
                                this.picII.SizeMode = PictureBoxSizeMode.StretchImage;
                                if (picII.Image == null)
                                {
                                    this.lbl_Coi_II_7.BringToFront();
                                    this.lbl_Coi_II_7.Visible = true;
                                    this.lbl_Coi_II_7.Text = "HUELLA NO ENCONTRADA";
                                }
                            }
                            else
                            {
                                if (obj.ImagenCapturada == null)
                                {
                                    this.lbl_Coi_II_7.BringToFront();
                                    this.lbl_Coi_II_7.Visible = true;
                                    this.lbl_Coi_II_7.Text = "HUELLA NO ENCONTRADA";
                                }

                            }
                            break;
                        case "Medio Izquierdo":
                            if (obj.ImagenCapturada != null)
                            {
                                this.picMI.Image = Torbeto.Sim.Interfaz.Comun.Funciones.ByteArrayToImage(obj.ImagenCapturada);
                                this.picMI.SizeMode = PictureBoxSizeMode.StretchImage;
                                if (picMI.Image == null)
                                {
                                    this.lbl_Coi_MI_8.BringToFront();
                                    this.lbl_Coi_MI_8.Visible = true;
                                    this.lbl_Coi_MI_8.Text = "HUELLA NO ENCONTRADA";
                                }
                            }
                            else
                            {
                                if (obj.ImagenCapturada == null)
                                {
                                    this.lbl_Coi_MI_8.BringToFront();
                                    this.lbl_Coi_MI_8.Visible = true;
                                    this.lbl_Coi_MI_8.Text = "HUELLA NO ENCONTRADA";
                                }
                            }
                            break;
                        case "Anular Izquierdo":
                            if (obj.ImagenCapturada != null)
                            {
                                this.picAI.Image = Torbeto.Sim.Interfaz.Comun.Funciones.ByteArrayToImage(obj.ImagenCapturada);
                                this.picAI.SizeMode = PictureBoxSizeMode.StretchImage;
                                if (picAI.Image == null)
                                {
                                    this.lbl_Coi_AI_9.BringToFront();
                                    this.lbl_Coi_AI_9.Visible = true;
                                    this.lbl_Coi_AI_9.Text = "HUELLA NO ENCONTRADA";
                                }
                            }
                            else
                            {
                                if (obj.ImagenCapturada == null)
                                {
                                    this.lbl_Coi_AI_9.BringToFront();
                                    this.lbl_Coi_AI_9.Visible = true;
                                    this.lbl_Coi_AI_9.Text = "HUELLA NO ENCONTRADA";
                                }
                            }
                            break;
                        case "Meñique Izquierdo":
                            if (obj.ImagenCapturada != null)
                            {
                                this.picQI.Image = Torbeto.Sim.Interfaz.Comun.Funciones.ByteArrayToImage(obj.ImagenCapturada);
                                this.picQI.SizeMode = PictureBoxSizeMode.StretchImage;
                                if (picQI.Image == null)
                                {
                                    this.lbl_Coi_QI_10.BringToFront();
                                    this.lbl_Coi_QI_10.Visible = true;
                                    this.lbl_Coi_QI_10.Text = "HUELLA NO ENCONTRADA";
                                }
                            }
                            else
                            {
                                if (obj.ImagenCapturada == null)
                                {
                                    this.lbl_Coi_QI_10.BringToFront();
                                    this.lbl_Coi_QI_10.Visible = true;
                                    this.lbl_Coi_QI_10.Text = "HUELLA NO ENCONTRADA";
                                }
                            }
                            break;
                    }
                }

            }
            else
            {
                // No images came back: each box is set to null, so each following check passes and
                // all eleven labels show their not-found text.
                this.ctlFoto.Image = null;
                if (ctlFoto.Image == null)
                {
                    this.lbl_Coi_Foto.BringToFront();
                    this.lbl_Coi_Foto.Visible = true;
                    this.lbl_Coi_Foto.Text = "FOTO  NO  ENCONTRADA";
                }

                this.picPD.Image = null;
                if (picPD.Image == null)
                {
                    this.lbl_Coi_PD_1.BringToFront();
                    this.lbl_Coi_PD_1.Visible = true;
                    this.lbl_Coi_PD_1.Text = "HUELLA NO ENCONTRADA";
                }

                this.picID.Image = null;
                if (picID.Image == null)
                {
                    this.lbl_Coi_ID_2.BringToFront();
                    this.lbl_Coi_ID_2.Visible = true;
                    this.lbl_Coi_ID_2.Text = "HUELLA NO ENCONTRADA";
                }

                this.picMD.Image = null;
                if (picMD.Image == null)
                {
                    this.lbl_Coi_MD_3.BringToFront();
                    this.lbl_Coi_MD_3.Visible = true;
                    this.lbl_Coi_MD_3.Text = "HUELLA NO ENCONTRADA";
                }

                this.picAD.Image = null;
                if (picAD.Image == null)
                {
                    this.lbl_Coi_AD_4.BringToFront();
                    this.lbl_Coi_AD_4.Visible = true;
                    this.lbl_Coi_AD_4.Text = "HUELLA NO ENCONTRADA";
                }

                this.picQD.Image = null;
                if (picQD.Image == null)
                {
                    this.lbl_Coi_QD_5.BringToFront();
                    this.lbl_Coi_QD_5.Visible = true;
                    this.lbl_Coi_QD_5.Text = "HUELLA NO ENCONTRADA";
                }

                this.picPI.Image = null;
                if (picPI.Image == null)
                {
                    this.lbl_Coi_PI_6.BringToFront();
                    this.lbl_Coi_PI_6.Visible = true;
                    this.lbl_Coi_PI_6.Text = "HUELLA NO ENCONTRADA";
                }

                this.picII.Image = null;
                if (picII.Image == null)
                {
                    this.lbl_Coi_II_7.BringToFront();
                    this.lbl_Coi_II_7.Visible = true;
                    this.lbl_Coi_II_7.Text = "HUELLA NO ENCONTRADA";
                }

                this.picMI.Image = null;
                if (picMI.Image == null)
                {
                    this.lbl_Coi_MI_8.BringToFront();
                    this.lbl_Coi_MI_8.Visible = true;
                    this.lbl_Coi_MI_8.Text = "HUELLA NO ENCONTRADA";
                }

                this.picAI.Image = null;
                if (picAI.Image == null)
                {
                    this.lbl_Coi_AI_9.BringToFront();
                    this.lbl_Coi_AI_9.Visible = true;
                    this.lbl_Coi_AI_9.Text = "HUELLA NO ENCONTRADA";
                }

                this.picQI.Image = null;
                if (picQI.Image == null)
                {
                    this.lbl_Coi_QI_10.BringToFront();
                    this.lbl_Coi_QI_10.Visible = true;
                    this.lbl_Coi_QI_10.Text = "HUELLA NO ENCONTRADA";
                }
            }

        }
	
		# endregion

        /// <summary>
        /// Moves to the next match: hides the overlays, advances the spinner, shows the entry's
        /// details and images, runs the fingerprint comparison, then reports the viewed match when
        /// the form is in analysis mode.
        /// </summary>
        private void btnSiguiente_Click(object sender, EventArgs e)
        {

            // Stops at the spinner's upper limit; with Value 4 and Maximum 4 the click does
            // nothing.
            if (nudPosicion.Value < nudPosicion.Maximum)
            {
                // Hides the "not found" labels from the previous match before loading the new one.
                // Picture boxes are not cleared here.
                this.BackImagenFotosHuellas();

                // Setting Value below raises ValueChanged; with the flag false that handler skips
                // its own load, so the entry is loaded only once, here.
                ValueChanged_Coin = false;
                // int.Parse of the decimal's text works because the value is whole; a value with a
                // fractional part would make it throw.
                nudPosicion.Value = int.Parse(nudPosicion.Value.ToString()) + 1;

                // The spinner is 1-based and the list 0-based: Value 4 reads m_Coincidencias[3].
                // The index stays in range only while Maximum is not larger than the number of
                // entries.
                int idx = int.Parse(nudPosicion.Value.ToString()) - 1;
                //--------datos de persona

                this.lblnIdDocumento.Text = m_Coincidencias[idx].sIdDocumento.ToString();
                // Every field is read with ToString, so a null field in the entry throws here,
                // before the images are loaded.
                this.lblsNumDocumento.Text = m_Coincidencias[idx].sNumDocumento.ToString();
                this.lblNombre.Text = m_Coincidencias[idx].sNombre.ToString();
                this.lblsPrimerApellido.Text = m_Coincidencias[idx].sPrimerApellido.ToString();
                this.lblsSegundoApellido.Text = m_Coincidencias[idx].sSegundoApellido.ToString();
                this.lbldFechaNacimiento.Text = m_Coincidencias[idx].dFechaNacimiento.ToString();
                this.lblsGenero.Text = m_Coincidencias[idx].sSexo.ToString();
                this.lblNacionalidad.Text = m_Coincidencias[idx].sIdNacionalidad.ToString();

                // The Guid is rebuilt from the text form of uIdPersona before it is passed on.
                System.Guid pPersonaID = new System.Guid(m_Coincidencias[idx].uIdPersona.ToString());

                // Loads the matched person's images before the comparison call below.
                this.CargarImagenes(pPersonaID);
                //-------carga de huellas
                //Valores de la persona
                string tPersonaID = sUidPersona;
                // sUidPersona must hold valid GUID text, or the Guid constructor throws a
                // FormatException after the new match's details and images are already on screen.
                System.Guid tPersonaID0 = new System.Guid(tPersonaID);
                //Valores de la coincidencia
                this.CUEMatchPersonas_1(tPersonaID0, pPersonaID);

                // Restores the flag only after all loading, so typing in the spinner works again
                // from here on.
                ValueChanged_Coin = true;

                // The report is sent only when G_AnalisisEvaluacion is "AN" and the stage is
                // neither "F - FINALIZADO" nor "S - SUBSANADO". With "AN" and "F - FINALIZADO",
                // for example, nothing is sent. The call passes the request id and the entry's
                // nIdIdentSoliCue.
                if (G_AnalisisEvaluacion == "AN" && G_sEtapaActual != "F - FINALIZADO" && G_sEtapaActual != "S - SUBSANADO")
                {
                    Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.SolicitudCUE_ActHuellasRev(this.nIdSolicitudCUE, m_Coincidencias[idx].nIdIdentSoliCue);
                }
            }
        }

        /// <summary>
        /// Mirror of btnSiguiente_Click that moves one entry back, with the same flag handling,
        /// loading order and conditional report.
        /// </summary>
        private void btnAnterior_Click(object sender, EventArgs e)
        {

            // Stops at the first entry; with Value 1 the click does nothing.
            if (nudPosicion.Value > 1)
            {

                this.BackImagenFotosHuellas();
                ValueChanged_Coin = false;

                // Value 3 becomes 2, and the index below becomes 1, the second entry.
                nudPosicion.Value = int.Parse(nudPosicion.Value.ToString()) - 1;
                int idx = int.Parse(nudPosicion.Value.ToString()) - 1;

                this.lblnIdDocumento.Text = m_Coincidencias[idx].sIdDocumento.ToString();
                this.lblsNumDocumento.Text = m_Coincidencias[idx].sNumDocumento.ToString();
                this.lblNombre.Text = m_Coincidencias[idx].sNombre.ToString();
                this.lblsPrimerApellido.Text = m_Coincidencias[idx].sPrimerApellido.ToString();
                this.lblsSegundoApellido.Text = m_Coincidencias[idx].sSegundoApellido.ToString();
                this.lbldFechaNacimiento.Text = m_Coincidencias[idx].dFechaNacimiento.ToString();
                this.lblsGenero.Text = m_Coincidencias[idx].sSexo.ToString();
                this.lblNacionalidad.Text = m_Coincidencias[idx].sIdNacionalidad.ToString();
                // Passes uIdPersona straight through, whereas the forward button rebuilds it from
                // its text.
                this.CargarImagenes(m_Coincidencias[idx].uIdPersona);
                //-------carga de huellas
                //Valores de la persona
                string tPersonaID = sUidPersona;
                // The same rule on sUidPersona applies here: text that is not a valid GUID throws
                // after the match is already shown.
                System.Guid tPersonaID0 = new System.Guid(tPersonaID);

                //Valores de la coincidencia
                this.CUEMatchPersonas_1(tPersonaID0, m_Coincidencias[idx].uIdPersona);

                // Re-enables the spinner handler once the move is complete.
                ValueChanged_Coin = true;

                // The same analysis-mode and stage test as the forward button guards the report.
                if (G_AnalisisEvaluacion == "AN" && G_sEtapaActual != "F - FINALIZADO" && G_sEtapaActual != "S - SUBSANADO")
                {
                    Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.SolicitudCUE_ActHuellasRev(this.nIdSolicitudCUE, m_Coincidencias[idx].nIdIdentSoliCue);
                }
            }
        }

        /// <summary>
        /// Loads the entry for a value typed or scrolled into the spinner. Unlike the buttons, this
        /// path never sends the review report.
        /// </summary>
        private void nudPosicion_ValueChanged(object sender, EventArgs e)
        {

            // A false flag means a button is moving the spinner and loads the entry itself.
            if (ValueChanged_Coin == true)
            {
                // A decimal's text is never empty, so only the zero test can trigger the reset.
                // Setting Value to 1 raises this handler again while the flag is still true, so
                // the nested call loads the first entry before this call goes on with Value 1.
                if (nudPosicion.Value.ToString().Trim() == "" || nudPosicion.Value == 0)
                {
                    nudPosicion.Value = 1;
                }
                // A value above Maximum cannot occur here because NumericUpDown rejects it, so in
                // practice this only filters out negative values.
                if (nudPosicion.Value <= nudPosicion.Maximum && nudPosicion.Value >= 1)
                {

                    // Hides the previous match's overlays; the picture boxes themselves are
                    // refilled by CargarImagenes.
                    this.BackImagenFotosHuellas();

                    // Assigning the unchanged value raises no second ValueChanged, since
                    // NumericUpDown only raises it when the value differs.
                    nudPosicion.Value = int.Parse(nudPosicion.Value.ToString());
                    // Value 2 gives index 1, the same 1-based to 0-based shift as the buttons.
                    int idx = int.Parse(nudPosicion.Value.ToString()) - 1;

                    //--------datos de persona
                    this.lblnIdDocumento.Text = m_Coincidencias[idx].sIdDocumento.ToString();
                    this.lblsNumDocumento.Text = m_Coincidencias[idx].sNumDocumento.ToString();
                    this.lblNombre.Text = m_Coincidencias[idx].sNombre.ToString();
                    this.lblsPrimerApellido.Text = m_Coincidencias[idx].sPrimerApellido.ToString();
                    this.lblsSegundoApellido.Text = m_Coincidencias[idx].sSegundoApellido.ToString();
                    this.lbldFechaNacimiento.Text = m_Coincidencias[idx].dFechaNacimiento.ToString();
                    this.lblsGenero.Text = m_Coincidencias[idx].sSexo.ToString();
                    this.lblNacionalidad.Text = m_Coincidencias[idx].sIdNacionalidad.ToString();

                    System.Guid pPersonaID = new System.Guid(m_Coincidencias[idx].uIdPersona.ToString());

                    // Images of the chosen match are loaded before the comparison runs, the same
                    // order the buttons use.
                    this.CargarImagenes(pPersonaID);

                    //-------carga de huellas
                    //Valores de la persona
                    string tPersonaID = sUidPersona;
                    // An invalid sUidPersona throws here, after the labels and images of the new
                    // entry have been updated.
                    System.Guid tPersonaID0 = new System.Guid(tPersonaID);

                    //Valores de la coincidencia
                    this.CUEMatchPersonas_1(tPersonaID0, pPersonaID);
                }
            }
        }

        /// <summary>
        /// The bodies of this handler and the next four are empty, so key presses, validation,
        /// clicks and focus on the spinner get only the control's built-in handling.
        /// </summary>
        private void nudPosicion_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void nudPosicion_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void nudPosicion_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        private void nudPosicion_Click(object sender, EventArgs e)
        {
        }

        private void nudPosicion_Enter(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Hides and blanks all twenty-two overlay labels, the eleven lbl_Coi ones and the eleven
        /// lbl_Adm ones. It does not touch any picture box, so images stay until something replaces
        /// them.
        /// </summary>
        private void BackImagenFotosHuellas()
        {
            // Clearing the text as well means a label shown again later carries only the text
            // written at that moment.
            this.lbl_Coi_Foto.Visible = false;
            this.lbl_Coi_Foto.Text = "";
            this.lbl_Coi_PD_1.Visible = false;
            this.lbl_Coi_PD_1.Text = "";
            this.lbl_Coi_ID_2.Visible = false;
            this.lbl_Coi_ID_2.Text = "";
            this.lbl_Coi_MD_3.Visible = false;
            this.lbl_Coi_MD_3.Text = "";
            this.lbl_Coi_AD_4.Visible = false;
            this.lbl_Coi_AD_4.Text = "";
            this.lbl_Coi_QD_5.Visible = false;
            this.lbl_Coi_QD_5.Text = "";

            this.lbl_Coi_PI_6.Visible = false;
            this.lbl_Coi_PI_6.Text = "";
            this.lbl_Coi_II_7.Visible = false;
            this.lbl_Coi_II_7.Text = "";
            this.lbl_Coi_MI_8.Visible = false;
            this.lbl_Coi_MI_8.Text = "";
            this.lbl_Coi_AI_9.Visible = false;
            this.lbl_Coi_AI_9.Text = "";
            this.lbl_Coi_QI_10.Visible = false;
            this.lbl_Coi_QI_10.Text = "";

            // The lbl_Adm labels are reset along with lbl_Coi, although nothing in this code sets
            // them.
            this.lbl_Adm_Foto.Visible = false;
            this.lbl_Adm_Foto.Text = "";
            this.lbl_Adm_PD_1.Visible = false;
            this.lbl_Adm_PD_1.Text = "";
            this.lbl_Adm_ID_2.Visible = false;
            this.lbl_Adm_ID_2.Text = "";
            this.lbl_Adm_MD_3.Visible = false;
            this.lbl_Adm_MD_3.Text = "";
            this.lbl_Adm_AD_4.Visible = false;
            this.lbl_Adm_AD_4.Text = "";
            this.lbl_Adm_QD_5.Visible = false;
            this.lbl_Adm_QD_5.Text = "";

            this.lbl_Adm_PI_6.Visible = false;
            this.lbl_Adm_PI_6.Text = "";
            this.lbl_Adm_II_7.Visible = false;
            this.lbl_Adm_II_7.Text = "";
            this.lbl_Adm_MI_8.Visible = false;
            this.lbl_Adm_MI_8.Text = "";
            this.lbl_Adm_AI_9.Visible = false;
            this.lbl_Adm_AI_9.Text = "";
            this.lbl_Adm_QI_10.Visible = false;
            this.lbl_Adm_QI_10.Text = "";
        }
    }
}
