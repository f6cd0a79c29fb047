/*
 * Shows fingerprint comparison results and fingerprint images on the CUE request form. The remote
 * service in Comun.Globales.ServicioRemoto returns the data, and the form shows each outcome by
 * setting border colours and widths on paired shapes, a person shape and a coincidence shape for
 * each finger, and by setting the text of labels. CUEMatchPersonas reads a match table and handles
 * only the PD and ID fingers. CUEMatchPersonas_1 makes ten separate per-finger comparison calls,
 * counts the matches and writes a summary label, falling back to a validation-status query when
 * none match. CargarImagenes fills the photo and the ten finger picture boxes from a dictionary of
 * image bytes, showing a "not found" label for each key that is missing.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmSolicitudCUEHuellas : Form
    {
        #region Funciones
        /// <summary>
        /// Colours the PD and ID shape pairs from the match table for the request and person. The
        /// result table is also stored in the CUEMatch field, so other code on the form can read it
        /// after this call.
        /// </summary>
        private void CUEMatchPersonas(int nIdSolicitudCUE, Guid uIdPersona)
        {
            // The returned table must have the columns sIdDedo (compared as a string) and
            // bResultado (cast straight to bool), because every row reads both.
            CUEMatch = Comun.Globales.ServicioRemoto.SolicitudCUEMatch(nIdSolicitudCUE, uIdPersona);
            // With zero rows, control goes to the else branch, which paints all four PD and ID
            // shapes red.
            if (CUEMatch.Rows.Count > 0)
            {
                int i;
                int z;
                z = CUEMatch.Rows.Count - 1;
                if (z >= 0)
                {
                    // Rows are read in order, and each matching row overwrites the colour set by
                    // an earlier row for the same finger, so the last row for a finger decides its
                    // colour. For example, a true PD row followed by a false PD row leaves the PD
                    // shapes red.
                    for (i = 0; i <= z; i++)
                    {
                        CUEMatch.Rows[i]["bResultado"].ToString();

                        // Only the sIdDedo values "PD" and "ID" are handled. Rows with any other
                        // finger id fall through every branch and change nothing.
                        if (CUEMatch.Rows[i]["sIdDedo"].ToString() == "PD" &&
                            (bool)CUEMatch.Rows[i]["bResultado"] == true)
                        {
                            rshValPersona01_PD.BorderColor = Color.GreenYellow;
                            rshValPersona01_PD.BorderWidth = 4;

                            rshValPerCoincidencia01_PD.BorderColor = Color.GreenYellow;
                            rshValPerCoincidencia01_PD.BorderWidth = 4;
                        }
                        else if (CUEMatch.Rows[i]["sIdDedo"].ToString() == "PD" &&
                                (bool)CUEMatch.Rows[i]["bResultado"] == false)
                        {
                            // The false branches set only the colour and leave BorderWidth alone.
                            // A width of 4 set by an earlier true row or an earlier call therefore
                            // stays, now drawn in red.
                            rshValPersona01_PD.BorderColor = Color.Red;
                            rshValPerCoincidencia01_PD.BorderColor = Color.Red;
                        }
                        else if (CUEMatch.Rows[i]["sIdDedo"].ToString() == "ID" &&
                                (bool)CUEMatch.Rows[i]["bResultado"] == true)
                        {
                            rshValPersona02_ID.BorderColor = Color.GreenYellow;
                            rshValPersona02_ID.BorderWidth = 4;

                            rshValPerCoincidencia02_ID.BorderColor = Color.GreenYellow;
                            rshValPerCoincidencia02_ID.BorderWidth = 4;
                        }
                        else if (CUEMatch.Rows[i]["sIdDedo"].ToString() == "ID" &&
                                (bool)CUEMatch.Rows[i]["bResultado"] == false)
                        {
                            rshValPersona02_ID.BorderColor = Color.Red;
                            rshValPerCoincidencia02_ID.BorderColor = Color.Red;
                        }
                    }
                }

            }
            else //aun no se ha encontrado ni una persona parecida no hay ni siquiera un registro
            {
                // Only the PD and ID pairs are reset here. The shapes for the other eight fingers
                // keep whatever colours they had.
                rshValPersona01_PD.BorderColor = Color.Red;
                rshValPersona02_ID.BorderColor = Color.Red;

                rshValPerCoincidencia01_PD.BorderColor = Color.Red;
                rshValPerCoincidencia02_ID.BorderColor = Color.Red;
            }
        }

        /// <summary>
        /// Compares the fingerprints of the two given persons for the current request
        /// (this.nIdSolicitudCUE), one finger at a time, with ten service calls in a fixed order.
        /// It colours each finger's shape pair and counts the "YES" results. It then sets
        /// lblEsIgualHuellas_Adm to either a count of matching prints or a status message.
        /// </summary>
        private void CUEMatchPersonas_1(Guid uIdPersona_Adm, Guid uIdPersona_Cons)
        {
            //por defecto cuando hay resultado del find de cue, se reinicia todos y se vallidan todo desde cero
            rshValPersona01_PD.BorderColor = Color.Red;
            // Like the first line of this reset, these set only the PD and ID pairs to red. The
            // eight other pairs are set only by their own region below.
            rshValPersona02_ID.BorderColor = Color.Red;

            rshValPerCoincidencia01_PD.BorderColor = Color.Red;
            rshValPerCoincidencia02_ID.BorderColor = Color.Red;

            //imagenes wsq
            ///Leyenda: VALIDACION CONSULTADO vs VALIDACION ADMIS
            lblEsIgualHuellas_Adm.Text = "";
            // The coincidence label has its text cleared here, and after that only its ForeColor
            // is set. It follows the colour of the admission label but never gets summary text.
            lblEsIgualHuellas_Coin.Text = "";

            // bEsIgualHuella becomes true on the first "YES". cantHuellas counts every "YES"
            // across the ten calls, so it ends in the range 0 to 10.
            bool bEsIgualHuella = false; //por si hay al menos una coincidencia
            int cantHuellas = 0;

            #region es igual PD

            // The first argument picks which finger the service compares. Each region passes its
            // own value, and the values are not in sequential order: the AD region passes 5, QD
            // passes 4, AI passes 10 and QI passes 9. Changing a value moves the result onto a
            // different shape pair. The field SolicitudCUE_Imag_Comp is overwritten by each call,
            // so after this method only the result of the last call (QI) remains in it.
            this.SolicitudCUE_Imag_Comp = Comun.Globales.ServicioRemoto.ListarSolicitud_CompImagWsq(1, uIdPersona_Adm, uIdPersona_Cons, this.nIdSolicitudCUE);
            // Every region reads Rows[0]["DataTest"], so the service is expected to return at
            // least one row. "YES" makes the pair green with width 4. "NO" or "NULL" makes it red.
            // Any other value leaves the pair as it was.
            if (SolicitudCUE_Imag_Comp.Rows[0]["DataTest"].ToString() == "YES")
            {
                bEsIgualHuella = true;
                cantHuellas = cantHuellas + 1;
                rshValPersona01_PD.BorderColor = Color.GreenYellow;
                rshValPersona01_PD.BorderWidth = 4;

                rshValPerCoincidencia01_PD.BorderColor = Color.GreenYellow;
                rshValPerCoincidencia01_PD.BorderWidth = 4;
            }
            else if(SolicitudCUE_Imag_Comp.Rows[0]["DataTest"].ToString() == "NO" || SolicitudCUE_Imag_Comp.Rows[0]["DataTest"].ToString() == "NULL")
            {
                // As in CUEMatchPersonas, only the colour changes here, so a width of 4 from an
                // earlier green result stays.
                rshValPersona01_PD.BorderColor = Color.Red;
                rshValPerCoincidencia01_PD.BorderColor = Color.Red;
            }

            #endregion es igual PD

            #region es igual ID

            // The second comparison uses the same persons and request and updates the ID shape
            // pair. Its "YES" adds to the same counter.
            this.SolicitudCUE_Imag_Comp = Comun.Globales.ServicioRemoto.ListarSolicitud_CompImagWsq(2, uIdPersona_Adm, uIdPersona_Cons, this.nIdSolicitudCUE);
            if (SolicitudCUE_Imag_Comp.Rows[0]["DataTest"].ToString() == "YES") {
                bEsIgualHuella = true;
                cantHuellas = cantHuellas + 1;
                rshValPersona02_ID.BorderColor = Color.GreenYellow;
                rshValPersona02_ID.BorderWidth = 4;

                rshValPerCoincidencia02_ID.BorderColor = Color.GreenYellow;
                rshValPerCoincidencia02_ID.BorderWidth = 4;
            }
            else if (SolicitudCUE_Imag_Comp.Rows[0]["DataTest"].ToString() == "NO" || SolicitudCUE_Imag_Comp.Rows[0]["DataTest"].ToString() == "NULL") {
                rshValPersona02_ID.BorderColor = Color.Red;
                rshValPerCoincidencia02_ID.BorderColor = Color.Red;
            }
            #endregion es igual ID

            #region es igual MD

            // In this region and the ones below, the shapes for MD through QI are not reset at the
            // start of the method. If DataTest is something other than YES, NO or NULL, these
            // shapes keep the colours from an earlier call.
            this.SolicitudCUE_Imag_Comp = Comun.Globales.ServicioRemoto.ListarSolicitud_CompImagWsq(3, uIdPersona_Adm, uIdPersona_Cons, this.nIdSolicitudCUE);
            if (SolicitudCUE_Imag_Comp.Rows[0]["DataTest"].ToString() == "YES")
            {
                bEsIgualHuella = true;
                cantHuellas = cantHuellas + 1;
                rshValPersona03_MD.BorderColor = Color.GreenYellow;
                rshValPersona03_MD.BorderWidth = 4;

                rshValPerCoincidencia03_MD.BorderColor = Color.GreenYellow;
                rshValPerCoincidencia03_MD.BorderWidth = 4;
            }
            else if (SolicitudCUE_Imag_Comp.Rows[0]["DataTest"].ToString() == "NO" || SolicitudCUE_Imag_Comp.Rows[0]["DataTest"].ToString() == "NULL")
            {
                rshValPersona03_MD.BorderColor = Color.Red;
                rshValPerCoincidencia03_MD.BorderColor = Color.Red;
            }
            #endregion es igual MD

            #region es igual AD

            // This region passes 5 while the QD region below passes 4. The region names and shape
            // names decide which pair is coloured, not the numeric order.
            this.SolicitudCUE_Imag_Comp = Comun.Globales.ServicioRemoto.ListarSolicitud_CompImagWsq(5, uIdPersona_Adm, uIdPersona_Cons, this.nIdSolicitudCUE);
            if (SolicitudCUE_Imag_Comp.Rows[0]["DataTest"].ToString() == "YES") {
                bEsIgualHuella = true;
                cantHuellas = cantHuellas + 1;
                rshValPersona04_AD.BorderColor = Color.GreenYellow;
                rshValPersona04_AD.BorderWidth = 4;

                rshValPerCoincidencia04_AD.BorderColor = Color.GreenYellow;
                rshValPerCoincidencia04_AD.BorderWidth = 4;
            }
            else if (SolicitudCUE_Imag_Comp.Rows[0]["DataTest"].ToString() == "NO" || SolicitudCUE_Imag_Comp.Rows[0]["DataTest"].ToString() == "NULL")
            {
                rshValPersona04_AD.BorderColor = Color.Red;
                rshValPerCoincidencia04_AD.BorderColor = Color.Red;
            }
            #endregion es igual AD

            #region es igual QD

            // This call passes 4 and colours the QD pair (rshValPersona05_QD).
            this.SolicitudCUE_Imag_Comp = Comun.Globales.ServicioRemoto.ListarSolicitud_CompImagWsq(4, uIdPersona_Adm, uIdPersona_Cons, this.nIdSolicitudCUE);
            if (SolicitudCUE_Imag_Comp.Rows[0]["DataTest"].ToString() == "YES")
            {
                bEsIgualHuella = true;
                cantHuellas = cantHuellas + 1;
                rshValPersona05_QD.BorderColor = Color.GreenYellow;
                rshValPersona05_QD.BorderWidth = 4;

                rshValPerCoincidencia05_QD.BorderColor = Color.GreenYellow;
                rshValPerCoincidencia05_QD.BorderWidth = 4;
            }
            else if (SolicitudCUE_Imag_Comp.Rows[0]["DataTest"].ToString() == "NO" || SolicitudCUE_Imag_Comp.Rows[0]["DataTest"].ToString() == "NULL")
            {
                rshValPersona05_QD.BorderColor = Color.Red;
                rshValPerCoincidencia05_QD.BorderColor = Color.Red;
            }
            #endregion es igual QD

            #region es igual PI

            // This call and the ones below use the same pattern with the PI, II, MI, AI and QI
            // shape pairs.
            this.SolicitudCUE_Imag_Comp = Comun.Globales.ServicioRemoto.ListarSolicitud_CompImagWsq(6, uIdPersona_Adm, uIdPersona_Cons, this.nIdSolicitudCUE);
            if (SolicitudCUE_Imag_Comp.Rows[0]["DataTest"].ToString() == "YES") {
                bEsIgualHuella = true;
                cantHuellas = cantHuellas + 1;
                rshValPersona06_PI.BorderColor = Color.GreenYellow;
                rshValPersona06_PI.BorderWidth = 4;

                rshValPerCoincidencia06_PI.BorderColor = Color.GreenYellow;
                rshValPerCoincidencia06_PI.BorderWidth = 4;
            }
            else if (SolicitudCUE_Imag_Comp.Rows[0]["DataTest"].ToString() == "NO" || SolicitudCUE_Imag_Comp.Rows[0]["DataTest"].ToString() == "NULL")
            {
                rshValPersona06_PI.BorderColor = Color.Red;
                rshValPerCoincidencia06_PI.BorderColor = Color.Red;
            }
            #endregion es igual PI

            #region es igual II

            // A "YES" here adds one to cantHuellas, even if other fingers have already matched.
            this.SolicitudCUE_Imag_Comp = Comun.Globales.ServicioRemoto.ListarSolicitud_CompImagWsq(7, uIdPersona_Adm, uIdPersona_Cons, this.nIdSolicitudCUE);
            if (SolicitudCUE_Imag_Comp.Rows[0]["DataTest"].ToString() == "YES")
            {
                bEsIgualHuella = true;
                cantHuellas = cantHuellas + 1;
                rshValPersona07_II.BorderColor = Color.GreenYellow;
                rshValPersona07_II.BorderWidth = 4;

                rshValPerCoincidencia07_II.BorderColor = Color.GreenYellow;
                rshValPerCoincidencia07_II.BorderWidth = 4;
            }
            else if (SolicitudCUE_Imag_Comp.Rows[0]["DataTest"].ToString() == "NO" || SolicitudCUE_Imag_Comp.Rows[0]["DataTest"].ToString() == "NULL")
            {
                rshValPersona07_II.BorderColor = Color.Red;
                rshValPerCoincidencia07_II.BorderColor = Color.Red;
            }
            #endregion es igual II

            #region es igual MI

            // The value for MI is 8, which matches the order of the shape names here.
            this.SolicitudCUE_Imag_Comp = Comun.Globales.ServicioRemoto.ListarSolicitud_CompImagWsq(8, uIdPersona_Adm, uIdPersona_Cons, this.nIdSolicitudCUE);
            if (SolicitudCUE_Imag_Comp.Rows[0]["DataTest"].ToString() == "YES")
            {
                bEsIgualHuella = true;
                cantHuellas = cantHuellas + 1;
                rshValPersona08_MI.BorderColor = Color.GreenYellow;
                rshValPersona08_MI.BorderWidth = 4;

                rshValPerCoincidencia08_MI.BorderColor = Color.GreenYellow;
                rshValPerCoincidencia08_MI.BorderWidth = 4;
            }
            else if (SolicitudCUE_Imag_Comp.Rows[0]["DataTest"].ToString() == "NO" || SolicitudCUE_Imag_Comp.Rows[0]["DataTest"].ToString() == "NULL")
            {
                rshValPersona08_MI.BorderColor = Color.Red;
                rshValPerCoincidencia08_MI.BorderColor = Color.Red;
            }
            #endregion es igual MI

            #region es igual AI

            // The value 10 is paired with the AI shapes (rshValPersona09_AI).
            this.SolicitudCUE_Imag_Comp = Comun.Globales.ServicioRemoto.ListarSolicitud_CompImagWsq(10, uIdPersona_Adm, uIdPersona_Cons, this.nIdSolicitudCUE);
            if (SolicitudCUE_Imag_Comp.Rows[0]["DataTest"].ToString() == "YES")
            {
                bEsIgualHuella = true;
                cantHuellas = cantHuellas + 1;
                rshValPersona09_AI.BorderColor = Color.GreenYellow;
                rshValPersona09_AI.BorderWidth = 4;

                rshValPerCoincidencia09_AI.BorderColor = Color.GreenYellow;
                rshValPerCoincidencia09_AI.BorderWidth = 4;
            }
            else if (SolicitudCUE_Imag_Comp.Rows[0]["DataTest"].ToString() == "NO" || SolicitudCUE_Imag_Comp.Rows[0]["DataTest"].ToString() == "NULL")
            {
                rshValPersona09_AI.BorderColor = Color.Red;
                rshValPerCoincidencia09_AI.BorderColor = Color.Red;
            }
            #endregion es igual AI

            #region es igual QI

            // The value 9 is paired with the QI shapes, whose names use the "_10_" form.
            this.SolicitudCUE_Imag_Comp = Comun.Globales.ServicioRemoto.ListarSolicitud_CompImagWsq(9, uIdPersona_Adm, uIdPersona_Cons, this.nIdSolicitudCUE);
            if (SolicitudCUE_Imag_Comp.Rows[0]["DataTest"].ToString() == "YES")
            {
                bEsIgualHuella = true;
                cantHuellas = cantHuellas + 1;
                rshValPersona_10_QI.BorderColor = Color.GreenYellow;
                rshValPersona_10_QI.BorderWidth = 4;

                rshValPerCoincidencia_10_QI.BorderColor = Color.GreenYellow;
                rshValPerCoincidencia_10_QI.BorderWidth = 4;
            }
            else if (SolicitudCUE_Imag_Comp.Rows[0]["DataTest"].ToString() == "NO" || SolicitudCUE_Imag_Comp.Rows[0]["DataTest"].ToString() == "NULL")
            {
                rshValPersona_10_QI.BorderColor = Color.Red;
                rshValPerCoincidencia_10_QI.BorderColor = Color.Red;
            }
            #endregion es igual QI


            // The summary depends only on whether any finger returned "YES". Failed fingers do not
            // lower the count.
            if (bEsIgualHuella)
            {
                // The count picks between singular and plural wording. For example, a "YES" for PD
                // and ID only gives cantHuellas = 2 and the text "- 2 HUELLAS COINCIDENTES -",
                // while a single match gives "- 1 HUELLA COINCIDENTE -".
                if(cantHuellas == 1)//1 huella
                {
                    lblEsIgualHuellas_Adm.Text = "- " + cantHuellas.ToString() + " HUELLA COINCIDENTE -";
                }
                else //2 o mas huellas
                {
                    lblEsIgualHuellas_Adm.Text = "- " + cantHuellas.ToString() + " HUELLAS COINCIDENTES -";
                }

                lblEsIgualHuellas_Adm.ForeColor = Color.Green;
                lblEsIgualHuellas_Coin.ForeColor = Color.Green;
            }
            else if (!bEsIgualHuella)
            {

                // This second service call is made only when no finger matched. It uses just the
                // consulted person and the request id, and stores its table in
                // SolCUE_TareaValid_BioWsq_Huellas.
                this.SolCUE_TareaValid_BioWsq_Huellas = Comun.Globales.ServicioRemoto.ListarSolicitud_TareaValid_BioWsq_Huellas(uIdPersona_Cons, this.nIdSolicitudCUE);
                // The status code in Rows[0]["DataTest"] is compared as a string. "01", "02", and
                // "03" or "04" each have their own message.
                if (SolCUE_TareaValid_BioWsq_Huellas.Rows[0]["DataTest"].ToString() == "01")
                {
                    lblEsIgualHuellas_Adm.Text = "- NO COINCIDEN HUELLAS -";
                    lblEsIgualHuellas_Adm.ForeColor = Color.Red;
                    lblEsIgualHuellas_Coin.ForeColor = Color.Red;
                }
                else if (SolCUE_TareaValid_BioWsq_Huellas.Rows[0]["DataTest"].ToString() == "02")
                {
                    // Each status branch sets the same red colour on both labels and differs only
                    // in the admission label's text.
                    lblEsIgualHuellas_Adm.Text = "- FORMATO NO COMPARABLE -";
                    lblEsIgualHuellas_Adm.ForeColor = Color.Red;
                    lblEsIgualHuellas_Coin.ForeColor = Color.Red;
                }
                else if (SolCUE_TareaValid_BioWsq_Huellas.Rows[0]["DataTest"].ToString() == "03" ||
                        SolCUE_TareaValid_BioWsq_Huellas.Rows[0]["DataTest"].ToString() == "04")
                {
                    // The codes "03" and "04" share one message.
                    lblEsIgualHuellas_Adm.Text = "- HUELLAS NO VALIDADAS -";
                    lblEsIgualHuellas_Adm.ForeColor = Color.Red;
                    lblEsIgualHuellas_Coin.ForeColor = Color.Red;
                }
                else if (SolCUE_TareaValid_BioWsq_Huellas.Rows[0]["DataTest"].ToString() != "01" &&
                        SolCUE_TareaValid_BioWsq_Huellas.Rows[0]["DataTest"].ToString() != "02" &&
                        SolCUE_TareaValid_BioWsq_Huellas.Rows[0]["DataTest"].ToString() != "03" &&
                        SolCUE_TareaValid_BioWsq_Huellas.Rows[0]["DataTest"].ToString() != "04")
                    {
                        // This condition is the exact complement of the three above, so it works
                        // as a plain else. Any other code, including an empty string, shows "-
                        // HUELLAS NO ENCONTRADAS -".
                        lblEsIgualHuellas_Adm.Text = "- HUELLAS NO ENCONTRADAS -";
                        lblEsIgualHuellas_Adm.ForeColor = Color.Red;
                        lblEsIgualHuellas_Coin.ForeColor = Color.Red;
                    }
            }
        }
        #endregion funciones

        #region Cargar Imagenes de Consultado
        /// <summary>
        /// Loads the latest photo and ten finger images for a person into the picture boxes. The
        /// service returns a dictionary whose keys are "F" for the photo and the finger codes for
        /// the fingers.
        /// </summary>
        private void CargarImagenes(Guid uIdPersona)
        {
            System.IO.MemoryStream mstream;
            // The service is called with empty filter strings and an array holding one empty
            // string. The dictionary values are used directly as image bytes.
            var images = Comun.Globales.ServicioRemoto.MCMImagenBuscarUltimasPorIdPersona(uIdPersona, "", "", new string[] { "" });

            // A null result returns without touching any control, so the images from a previous
            // person stay on screen.
            if (images == null)
                return;
            else if (images.Count == 0)//Si no hay data de imagenes
            {
                //carga la foto por defecto
                this.CargaImagenBio(uIdPersona);
                // An empty dictionary hands off to CargaImagenBio and returns early. Because of
                // this, every Count > 0 test below is already true when reached.
                return;
            }

            // The photo and each finger are handled on their own. A missing key affects only its
            // own picture box and label.
            if (images.Count > 0 && images.ContainsKey("F"))
            {
                // Each image gets its own MemoryStream, which is not disposed here. GDI+ needs the
                // stream to stay open for as long as the Image created by Image.FromStream is in
                // use.
                mstream = new System.IO.MemoryStream(images["F"]);
                ctlFoto.Image = Image.FromStream(mstream);
            }
            else
            {
                // For a missing key, the image is cleared and the matching label is moved to the
                // front, made visible and given its text. This method never hides the label again,
                // so it stays visible if a later call finds the image.
                ctlFoto.Image = null;
                lbl_Coi_Foto.BringToFront();
                lbl_Coi_Foto.Visible = true;
                lbl_Coi_Foto.Text = "FOTO  NO  ENCONTRADA";
            }

            // The ten finger blocks below follow the same pattern. Each pairs a key with one
            // picture box and one "lbl_Coi_" label.
            if (images.ContainsKey("PD"))
            {
                mstream = new System.IO.MemoryStream(images["PD"]);
                picPD.Image = System.Drawing.Image.FromStream(mstream);
            }
            else
            {
                picPD.Image = null;
                lbl_Coi_PD_1.BringToFront();
                lbl_Coi_PD_1.Visible = true;
                lbl_Coi_PD_1.Text = "HUELLA NO ENCONTRADA";
            }

            if (images.ContainsKey("ID"))
            {
                mstream = new System.IO.MemoryStream(images["ID"]);
                picID.Image = System.Drawing.Image.FromStream(mstream);
            }
            else
            {
                picID.Image = null;
                lbl_Coi_ID_2.BringToFront();
                lbl_Coi_ID_2.Visible = true;
                lbl_Coi_ID_2.Text = "HUELLA NO ENCONTRADA";
            }

            if (images.ContainsKey("MD"))
            {
                mstream = new System.IO.MemoryStream(images["MD"]);
                picMD.Image = System.Drawing.Image.FromStream(mstream);
            }
            else
            {
                picMD.Image = null;
                lbl_Coi_MD_3.BringToFront();
                lbl_Coi_MD_3.Visible = true;
                lbl_Coi_MD_3.Text = "HUELLA NO ENCONTRADA";
            }

            if (images.ContainsKey("AD"))
            {
                mstream = new System.IO.MemoryStream(images["AD"]);
                picAD.Image = System.Drawing.Image.FromStream(mstream);
            }
            else
            {
                picAD.Image = null;
                lbl_Coi_AD_4.BringToFront();
                lbl_Coi_AD_4.Visible = true;
                lbl_Coi_AD_4.Text = "HUELLA NO ENCONTRADA";
            }

            if (images.ContainsKey("QD"))
            {
                mstream = new System.IO.MemoryStream(images["QD"]);
                picQD.Image = System.Drawing.Image.FromStream(mstream);
            }
            else
            {
                picQD.Image = null;
                lbl_Coi_QD_5.BringToFront();
                lbl_Coi_QD_5.Visible = true;
                lbl_Coi_QD_5.Text = "HUELLA NO ENCONTRADA";
            }

            if (images.ContainsKey("PI"))
            {
                mstream = new System.IO.MemoryStream(images["PI"]);
                picPI.Image = System.Drawing.Image.FromStream(mstream);
            }
            else
            {
                picPI.Image = null;
                lbl_Coi_PI_6.BringToFront();
                lbl_Coi_PI_6.Visible = true;
                lbl_Coi_PI_6.Text = "HUELLA NO ENCONTRADA";
            }

            if (images.ContainsKey("II"))
            {
                mstream = new System.IO.MemoryStream(images["II"]);
                picII.Image = System.Drawing.Image.FromStream(mstream);
            }
            else
            {
                picII.Image = null;
                lbl_Coi_II_7.BringToFront();
                lbl_Coi_II_7.Visible = true;
                lbl_Coi_II_7.Text = "HUELLA NO ENCONTRADA";
            }

            // The blocks for MI, AI and QI also test Count > 0. This behaves the same as the plain
            // ContainsKey tests above, because empty results have already returned.
            if (images.Count > 0 && images.ContainsKey("MI"))
            {
                mstream = new System.IO.MemoryStream(images["MI"]);
                picMI.Image = System.Drawing.Image.FromStream(mstream);
            }
            else
            {
                picMI.Image = null;
                lbl_Coi_MI_8.BringToFront();
                lbl_Coi_MI_8.Visible = true;
                lbl_Coi_MI_8.Text = "HUELLA NO ENCONTRADA";
            }

            if (images.Count > 0 && images.ContainsKey("AI"))
            {
                mstream = new System.IO.MemoryStream(images["AI"]);
                picAI.Image = System.Drawing.Image.FromStream(mstream);
            }
            else
            {
                picAI.Image = null;
                lbl_Coi_AI_9.BringToFront();
                lbl_Coi_AI_9.Visible = true;
                lbl_Coi_AI_9.Text = "HUELLA NO ENCONTRADA";
            }

            // This is the last finger block. Once it runs, every picture box either shows its
            // image or has been cleared with its "HUELLA NO ENCONTRADA" label showing.
            if (images.Count > 0 && images.ContainsKey("QI"))
            {
                mstream = new System.IO.MemoryStream(images["QI"]);
                picQI.Image = System.Drawing.Image.FromStream(mstream);
            }
            else
            {
                picQI.Image = null;
                lbl_Coi_QI_10.BringToFront();
                lbl_Coi_QI_10.Visible = true;
                lbl_Coi_QI_10.Text = "HUELLA NO ENCONTRADA";
            }
        }
        #endregion
    }
    ///end class
}
///end namespace
