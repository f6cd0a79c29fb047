/*
 * Shows a CUE request's applicant beside one of its coincidences so their identity data, photos
 * and fingerprints can be compared, and sets the shared state that the rest of the form reads. The
 * constructors store the request id, the applicant and coincidence lists, the selected identity id
 * and position, the evaluation mode and the stage text in fields before the controls are built.
 * Load then fills the applicant's labels and images and picks the coincidence: element 0 when both
 * the identity id and the position are zero, otherwise the element at the saved position. It then
 * loads that person's images. Under analysis it marks the fingerprints as reviewed on the remote
 * service, and it ends by matching the two persons. Applicant images come from the latest stored
 * captures, keyed by short codes; only an empty result falls back to enrolment captures, which are
 * matched by their description text.
 */
namespace Torbeto.Sim.Interfaz.Inm
{
    using System;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using System.Collections.Generic;
    using Torbeto.Sim.Interfaz.Comun;    
    using Torbeto.Sim.Entidad;

    public partial class FrmSolicitudCUEHuellas : Form
    {
        /// <summary>
        /// Holds the applicant's Guid as text. Only the parameterized constructors set it, and Load
        /// parses it with new Guid, so it must hold valid Guid text before the form loads.
        /// </summary>
        public string sUidPersona = "";
        public string sUidPerCoincidencia = "";
        /// <summary>
        /// The applicant list. Load reads only element 0, so extra elements are kept but never
        /// shown.
        /// </summary>
        private List<PersonaCUE> m_Administrado = new List<PersonaCUE>();
        /// <summary>
        /// The candidate list. Its count becomes the position control's maximum, and Load reads
        /// element 0 or the saved position from it, so it must not be empty when the form loads.
        /// </summary>
        private List<PersonaCUE> m_Coincidencias = new List<PersonaCUE>();
        private bool ValueChanged_Coin = true;
        /// <summary>
        /// Evaluation mode. Only the value "AN" lets Load mark the fingerprints as reviewed.
        /// </summary>
        private string G_AnalisisEvaluacion = "";
        /// <summary>
        /// Stage text. It is compared by exact string with the finished and corrected stage values
        /// in Load.
        /// </summary>
        private string G_sEtapaActual = "";
        /// <summary>
        /// Request number, copied as it stands into txtsNumSolicitud when the form loads.
        /// </summary>
        private string G_txt_NumSoliCUE = "";
        /// <summary>
        /// Request id. It is passed, together with the identity id, to the call that marks the
        /// fingerprints as reviewed.
        /// </summary>
        private int nIdSolicitudCUE;
        /// <summary>
        /// Identity id. Together with the saved position it decides which coincidence Load shows,
        /// and it is also sent to the review service.
        /// </summary>
        private int G_nIdIdentSoliCue;
        /// <summary>
        /// Zero-based index into the coincidence list. The first parameterized constructor never
        /// sets it, so with that constructor it stays 0.
        /// </summary>
        private int G_nIdIdentSoliCue_NumPos;
        private System.Data.DataTable CUEMatch;
        private System.Data.DataTable SolicitudCUE_Imag_Comp;
        private System.Data.DataTable SolCUE_TareaValid_BioWsq_Huellas;

        /// <summary>
        /// Only builds the controls. All fields keep their initializer values, so no person id or
        /// lists are available for Load to read.
        /// </summary>
        public FrmSolicitudCUEHuellas()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Requires Administrado to have at least one element, because element 0 supplies the
        /// person id. Fields are set before InitializeComponent and are only read later, in Load.
        /// </summary>
        public FrmSolicitudCUEHuellas(int nIdSolicitud, List<PersonaCUE> Administrado, 
            List<PersonaCUE> Coincidencias, string m_AnalisisEvaluacion, string sEtapaActual,
            int nIdIdentSoliCue_, string txt_NumSoliCUE)
        {
            // With this constructor the position stays 0. So a nonzero identity id, for example 5,
            // sends Load to the else branch with index 0, and the position control shows 1.
            nIdSolicitudCUE =  nIdSolicitud;
            // The List indexer throws ArgumentOutOfRangeException if Administrado is empty, so
            // construction fails before any control exists.
            sUidPersona = Administrado[0].uIdPersona.ToString();
            G_nIdIdentSoliCue = nIdIdentSoliCue_;
            G_txt_NumSoliCUE = txt_NumSoliCUE;
            // Both lists are kept as references, not copies, so any change the caller makes to
            // them before Load runs is what Load displays.
            m_Administrado = Administrado;
            m_Coincidencias = Coincidencias;
            G_AnalisisEvaluacion = m_AnalisisEvaluacion;
            G_sEtapaActual = sEtapaActual;
            InitializeComponent();
        }


        /// <summary>
        /// Same as the other constructor but it also takes the saved coincidence position, which is
        /// zero-based and is used in Load as an index into Coincidencias.
        /// </summary>
        public FrmSolicitudCUEHuellas(int nIdSolicitud, List<PersonaCUE> Administrado, 
            List<PersonaCUE> Coincidencias, int nIdIdentSoliCue_, int nIdIdentSoliCue_NumPos_, 
            string m_AnalisisEvaluacion, string sEtapaActual, string txt_NumSoliCUE)
        {
            // The parameter order differs from the other constructor: the two ints come before the
            // evaluation and stage strings. Callers must match this order, because the types alone
            // decide which overload is chosen.
            nIdSolicitudCUE =  nIdSolicitud;
            sUidPersona = Administrado[0].uIdPersona.ToString();
            G_txt_NumSoliCUE = txt_NumSoliCUE;
            m_Administrado = Administrado;
            m_Coincidencias = Coincidencias;
            G_nIdIdentSoliCue = nIdIdentSoliCue_;
            // A saved position that is out of range is not checked here. It fails later in Load,
            // when it is used to index the list and to set the position control.
            G_nIdIdentSoliCue_NumPos = nIdIdentSoliCue_NumPos_;
            G_AnalisisEvaluacion = m_AnalisisEvaluacion;
            G_sEtapaActual = sEtapaActual;
            InitializeComponent();
        }

        /// <summary>
        /// Load order matters here. The maximum of the position control is set before its Value is
        /// assigned below, because Value must stay within Minimum..Maximum or it throws.
        /// </summary>
        private void FrmSolicitudCUEHuellas_Load(object sender, EventArgs e)
        {
            //Numero max del coincidente
            nudPosicion.Maximum = m_Coincidencias.Count();

            // This starts as Guid.Empty and is always replaced by one of the branches below before
            // it is used.
            Guid guidPerCoincidencia = new Guid();
            
            // Cargar numero de solicitud
            txtsNumSolicitud.Text = G_txt_NumSoliCUE;

            //Carga el administrado
            Guid guidPersona = new Guid(sUidPersona);
            // Runs before any applicant label is filled. If the image service throws, Load stops
            // and the labels and the coincidence stay empty.
            CargarImagenesAdministrado(guidPersona);

            // Each ToString() throws if that field of the applicant record is null.
            lblnIdDocumentoAdm.Text = m_Administrado[0].sIdDocumento.ToString();
            lblsNumDocumentoAdm.Text = m_Administrado[0].sNumDocumento.ToString();
            lblNombreAdm.Text = m_Administrado[0].sNombre.ToString();
            lblsPrimerApellidoAdm.Text = m_Administrado[0].sPrimerApellido.ToString();
            lblsSegundoApellidoAdm.Text = m_Administrado[0].sSegundoApellido.ToString();
            lbldFechaNacimientoAdm.Text = m_Administrado[0].dFechaNacimiento.ToString();
            lblsGeneroAdm.Text = m_Administrado[0].sSexo.ToString();
            lblNacionalidadAdm.Text = m_Administrado[0].sIdNacionalidad.ToString();

            //Carga el COINCIDENTE
            if (this.G_nIdIdentSoliCue == 0 && G_nIdIdentSoliCue_NumPos == 0)
            {
                // Both values zero means no saved choice, so the first candidate is shown. The
                // position control keeps its designer value, which Load leaves untouched in this
                // branch.
                lblnIdDocumento.Text = m_Coincidencias[0].sIdDocumento.ToString();
                lblsNumDocumento.Text = m_Coincidencias[0].sNumDocumento.ToString();
                lblNombre.Text = m_Coincidencias[0].sNombre.ToString();
                lblsPrimerApellido.Text = m_Coincidencias[0].sPrimerApellido.ToString();
                lblsSegundoApellido.Text = m_Coincidencias[0].sSegundoApellido.ToString();
                lbldFechaNacimiento.Text = m_Coincidencias[0].dFechaNacimiento.ToString();
                lblsGenero.Text = m_Coincidencias[0].sSexo.ToString();
                lblNacionalidad.Text = m_Coincidencias[0].sIdNacionalidad.ToString();
                // The id goes through its text form and is parsed back into a Guid. This works as
                // long as uIdPersona's ToString yields a standard Guid format.
                guidPerCoincidencia = new Guid(m_Coincidencias[0].uIdPersona.ToString());
            }
            else
            {
                // The saved position must be below the list count. For example, with 3 candidates,
                // position 2 shows the third candidate, and position 3 throws before any label
                // changes.
                lblnIdDocumento.Text = m_Coincidencias[G_nIdIdentSoliCue_NumPos].sIdDocumento.ToString();
                lblsNumDocumento.Text = m_Coincidencias[G_nIdIdentSoliCue_NumPos].sNumDocumento.ToString();
                lblNombre.Text = m_Coincidencias[G_nIdIdentSoliCue_NumPos].sNombre.ToString();
                lblsPrimerApellido.Text = m_Coincidencias[G_nIdIdentSoliCue_NumPos].sPrimerApellido.ToString();
                lblsSegundoApellido.Text = m_Coincidencias[G_nIdIdentSoliCue_NumPos].sSegundoApellido.ToString();
                lbldFechaNacimiento.Text = m_Coincidencias[G_nIdIdentSoliCue_NumPos].dFechaNacimiento.ToString();
                lblsGenero.Text = m_Coincidencias[G_nIdIdentSoliCue_NumPos].sSexo.ToString();
                lblNacionalidad.Text = m_Coincidencias[G_nIdIdentSoliCue_NumPos].sIdNacionalidad.ToString();
                guidPerCoincidencia = new Guid(m_Coincidencias[G_nIdIdentSoliCue_NumPos].uIdPersona.ToString());
                // The control counts positions from one. For example, a saved index of 2 shows as
                // position 3, and this needs Maximum (the list count) to be at least 3.
                nudPosicion.Value = G_nIdIdentSoliCue_NumPos + 1;
            }            
            // Uses the Guid chosen by whichever branch ran, so the coincidence's images always
            // belong to the person whose labels were just filled.
            CargarImagenes(guidPerCoincidencia);

            // Marks the fingerprints as reviewed only during analysis ("AN") and only when the
            // request is neither finished nor corrected. This happens every time the form loads
            // under those conditions.
            if (G_AnalisisEvaluacion == "AN" && G_sEtapaActual != "F - FINALIZADO" && G_sEtapaActual != "S - SUBSANADO")
                Globales.ServicioRemoto.SolicitudCUE_ActHuellasRev(this.nIdSolicitudCUE, G_nIdIdentSoliCue);
                
            //Hacer Match del administrado con el coincidente
            CUEMatchPersonas_1(guidPersona, guidPerCoincidencia);
        }


        /// <summary>
        /// Fills the applicant's photo and ten fingerprint boxes from the latest stored captures.
        /// Each key that is present replaces its image, and each missing key clears the box and
        /// brings its not-found label in front of it.
        /// </summary>
        private void CargarImagenesAdministrado(Guid uIdAdministrado)
        {
            // Asks for the latest stored images of the applicant. The keys used below are "F" for
            // the photo and two letters per finger, where the first letter is the finger and the
            // second is the side (D or I).
            Dictionary<string, byte[]> oMCMImagenes = Globales.ServicioRemoto.MCMImagenBuscarUltimasPorIdPersona(uIdAdministrado, "", "", new string[] { "" });
            //Cargar las imagenes                       

            if (oMCMImagenes == null) return;
            // An empty result is the only case that falls back to enrolment captures. A null
            // result returns at once, so no image loads and no not-found label is shown.
            if (oMCMImagenes.Count == 0)
            {
                // The fallback handles the empty case fully, and the return skips every key check
                // below, which would otherwise mark all eleven boxes as not found.
                CargaImagenBioAdministrado(uIdAdministrado);
                return;
            }

            // One stream variable is reused for every image. Image.FromStream needs its stream
            // open for as long as the image is in use, so the streams are not disposed here.
            MemoryStream ms;
            //Foto
            if (oMCMImagenes.Count > 0 && oMCMImagenes.ContainsKey("F"))
            {
                // Image.FromStream throws ArgumentException when the bytes are not a readable
                // image format, and that exception ends the whole load instead of showing the
                // not-found label.
                ms = new MemoryStream(oMCMImagenes["F"]);
                ctlFotoAdm.Image = Image.FromStream(ms);
            }
            else
            {
                // Clearing the image as well as showing the label keeps a previous person's photo
                // from staying visible under the label.
                ctlFotoAdm.Image = null;
                lbl_Adm_Foto.BringToFront();
                lbl_Adm_Foto.Visible = true;
                // The label text, including its double spaces, is the same as in the enrolment
                // fallback, so both paths show the same message.
                lbl_Adm_Foto.Text = "FOTO  NO  ENCONTRADA";
            }

            //Huella DERECHA 
            //Pulgar DERECHO
            if (oMCMImagenes.ContainsKey("PD"))
            {
                // When a key is present, only the image is set. The label's Visible state is not
                // changed on this path, so it stays as it was before the call.
                ms = new MemoryStream(oMCMImagenes["PD"]);
                picPDAdm.Image = Image.FromStream(ms);
            }
            else
            {
                picPDAdm.Image = null;
                // Label suffixes run from 1 to 10 in the order right thumb, index, middle, ring
                // and little finger, then the same order for the left hand, which is also the
                // order of these checks.
                lbl_Adm_PD_1.Text = "HUELLA NO ENCONTRADA";
                lbl_Adm_PD_1.BringToFront();
                lbl_Adm_PD_1.Visible = true;

            }
            //INDICE DERECHO
            if (oMCMImagenes.ContainsKey("ID"))
            {
                ms = new MemoryStream(oMCMImagenes["ID"]);
                picIDAdm.Image = Image.FromStream(ms);
            }
            else
            {
                picIDAdm.Image = null;
                lbl_Adm_ID_2.Text = "HUELLA NO ENCONTRADA";
                lbl_Adm_ID_2.BringToFront();
                lbl_Adm_ID_2.Visible = true;

            }
            //MEDIO DERECHO
            if (oMCMImagenes.ContainsKey("MD"))
            {
                // Key "MD" fills the right middle-finger box, and "MI" further down fills the left
                // one.
                ms = new MemoryStream(oMCMImagenes["MD"]);
                picMDAdm.Image = Image.FromStream(ms);
            }
            else
            {
                picMDAdm.Image = null;
                lbl_Adm_MD_3.Text = "HUELLA NO ENCONTRADA";
                lbl_Adm_MD_3.BringToFront();
                lbl_Adm_MD_3.Visible = true;

            }
            //ANULAR DERECHO
            if (oMCMImagenes.ContainsKey("AD"))
            {
                // Key "AD" fills the right ring-finger box, and "AI" further down fills the left
                // one.
                ms = new MemoryStream(oMCMImagenes["AD"]);
                picADAdm.Image = Image.FromStream(ms);
            }
            else
            {
                picADAdm.Image = null;
                lbl_Adm_AD_4.Text = "HUELLA NO ENCONTRADA";
                lbl_Adm_AD_4.BringToFront();
                lbl_Adm_AD_4.Visible = true;

            }
            //QUIÑEQUE DERECHO
            if (oMCMImagenes.ContainsKey("QD"))
            {
                // The little finger uses the letter Q in its key ("QD" and "QI"). The enrolment
                // fallback fills these same boxes from the descriptions containing Meñique.
                ms = new MemoryStream(oMCMImagenes["QD"]);
                picQDAdm.Image = Image.FromStream(ms);
            }
            else
            {
                picQDAdm.Image = null;
                lbl_Adm_QD_5.Text = "HUELLA NO ENCONTRADA";
                lbl_Adm_QD_5.BringToFront();
                lbl_Adm_QD_5.Visible = true;

            }

            //Huella IZQUIERDA
            //PULGAR IZQUIERDO
            if (oMCMImagenes.ContainsKey("PI"))
            {
                // The left-hand checks start here. They use the same not-found text and the same
                // clear-then-label steps as the right hand.
                ms = new MemoryStream(oMCMImagenes["PI"]);
                picPIAdm.Image = Image.FromStream(ms);
            }
            else
            {
                picPIAdm.Image = null;
                lbl_Adm_PI_6.Text = "HUELLA NO ENCONTRADA";
                lbl_Adm_PI_6.BringToFront();
                lbl_Adm_PI_6.Visible = true;

            }
            //INDICE IZQUIERDO
            if (oMCMImagenes.ContainsKey("II"))
            {
                // Key "II" fills the left index box. A missing key shows lbl_Adm_II_7.
                ms = new MemoryStream(oMCMImagenes["II"]);
                picIIAdm.Image = Image.FromStream(ms);
            }
            else
            {
                picIIAdm.Image = null;
                lbl_Adm_II_7.Text = "HUELLA NO ENCONTRADA";
                lbl_Adm_II_7.BringToFront();
                lbl_Adm_II_7.Visible = true;

            }
            //MEDIO IZQUIERDO
            if (oMCMImagenes.Count > 0 && oMCMImagenes.ContainsKey("MI"))
            {
                // Count is at least 1 here, because the empty case already returned, so this
                // condition depends only on whether the key "MI" is present.
                ms = new MemoryStream(oMCMImagenes["MI"]);
                picMIAdm.Image = Image.FromStream(ms);
            }
            else
            {
                picMIAdm.Image = null;
                lbl_Adm_MI_8.Text = "HUELLA NO ENCONTRADA";
                lbl_Adm_MI_8.BringToFront();
                lbl_Adm_MI_8.Visible = true;
            }
            //ANULAR IZQUIERDO
            if (oMCMImagenes.Count > 0 && oMCMImagenes.ContainsKey("AI"))
            {
                // As with "MI", only the presence of key "AI" decides which branch runs.
                ms = new MemoryStream(oMCMImagenes["AI"]);
                picAIAdm.Image = Image.FromStream(ms);
            }
            else
            {
                picAIAdm.Image = null;
                lbl_Adm_AI_9.Text = "HUELLA NO ENCONTRADA";
                lbl_Adm_AI_9.BringToFront();
                lbl_Adm_AI_9.Visible = true;

            }
            //QUIÑEQUE IZQUIERDO
            if (oMCMImagenes.Count > 0 && oMCMImagenes.ContainsKey("QI"))
            {
                // The last box. After it, every applicant box either holds an image or shows its
                // not-found label, and control returns to Load.
                ms = new MemoryStream(oMCMImagenes["QI"]);
                picQIAdm.Image = Image.FromStream(ms);
            }
            else
            {
                picQIAdm.Image = null;
                lbl_Adm_QI_10.Text = "HUELLA NO ENCONTRADA";
                lbl_Adm_QI_10.BringToFront();
                lbl_Adm_QI_10.Visible = true;
            }
        }   

        /// <summary>
        /// Fallback used when no latest images exist. It reads the person record so it can look up
        /// the enrolment captures by document number, nationality country and document type.
        /// </summary>
        private void CargaImagenBioAdministrado(Guid uIdAdministrado)
        {
            // The person record supplies the three values that key the enrolment lookup. Any
            // fields it leaves empty are passed on unchanged.
            Persona oPersona = Globales.ServicioRemoto.PersonaLeer(uIdAdministrado);
            BioImagenCapturada oBioImagenCapturada = new BioImagenCapturada();
            // The capture type and capture code set here are part of the enrolment query and are
            // passed on as they stand.
            oBioImagenCapturada.sTipo = "02";
            oBioImagenCapturada.CodigoCaptura = 0;
            // The document number, nationality country and document type together identify which
            // enrolment captures belong to this applicant.
            oBioImagenCapturada.strNumeroDocumento = oPersona.NumDocIdentidad;
            oBioImagenCapturada.strPaisDocumento = oPersona.IdPaisNacionalidad;
            oBioImagenCapturada.strTipoDocumento = oPersona.IdDocIdentidad;

            // Count() on this list throws if the service returns null instead of an empty list.
            List<BioImagenCapturada> lstBioImagenCapturadas = Globales.ServicioRemoto.ListarBioImagenesEnrolamiento(oBioImagenCapturada);
            // Count() here is LINQ over the list. Any non-empty result takes the per-item path,
            // even if none of its descriptions match a case.
            if (lstBioImagenCapturadas.Count() > 0)
            {
                // Items are handled in list order. If two items share a description, the later one
                // overwrites the box and its label state, so the last one wins.
                foreach (BioImagenCapturada oImagenCapturada in lstBioImagenCapturadas)
                {
                    // Boxes whose description never appears in the list keep whatever image and
                    // label they had before, so a finger absent from the enrolment list is not
                    // flagged here.
                    switch (oImagenCapturada.DescripcionTipoImagen)
                    {
                        // Only the "Foto" description fills the applicant's photo box. All other
                        // cases fill fingerprint boxes.
                        case "Foto":
                            if (oImagenCapturada.ImagenCapturada != null)
                            {
                                // The converter may give back null for bytes it cannot read. The
                                // null check after it turns that case into the same not-found
                                // label as missing bytes.
                                ctlFotoAdm.Image = Funciones.ByteArrayToImage(oImagenCapturada.ImagenCapturada);

                                // This path always stretches the image to fill the box. The
                                // latest-images path leaves SizeMode as it was, so the same
                                // picture can look different depending on which path loaded it.
                                ctlFotoAdm.SizeMode = PictureBoxSizeMode.StretchImage;
                                // Reached only when bytes were present, so the label here means
                                // the bytes could not be converted, not that they were missing.
                                if (ctlFotoAdm.Image == null)
                                {
                                    lbl_Adm_Foto.BringToFront();
                                    lbl_Adm_Foto.Visible = true;
                                    lbl_Adm_Foto.Text = "FOTO  NO  ENCONTRADA";
                                }
                            }
                            else
                            {
                                // Bytes were missing for this description. The box keeps whatever
                                // image it had and only the label is shown in front of it.
                                lbl_Adm_Foto.BringToFront();
                                lbl_Adm_Foto.Visible = true;
                                lbl_Adm_Foto.Text = "FOTO  NO  ENCONTRADA";
                            }
                            break;
                        // Each finger case follows the same pattern as the photo: convert the
                        // bytes, stretch the image, and show the label if the result or the bytes
                        // are null.
                        case "Pulgar Derecho":

                            if (oImagenCapturada.ImagenCapturada != null)
                            {
                                picPDAdm.Image = Funciones.ByteArrayToImage(oImagenCapturada.ImagenCapturada);

                                picPDAdm.SizeMode = PictureBoxSizeMode.StretchImage;
                                if (picPDAdm.Image == null)
                                {
                                    lbl_Adm_PD_1.BringToFront();
                                    lbl_Adm_PD_1.Visible = true;
                                    lbl_Adm_PD_1.Text = "HUELLA NO ENCONTRADA";
                                }
                            }
                            else
                            {
                                lbl_Adm_PD_1.BringToFront();
                                lbl_Adm_PD_1.Visible = true;
                                lbl_Adm_PD_1.Text = "HUELLA NO ENCONTRADA";
                            }
                            break;
                        case "Indice Derecho":

                            if (oImagenCapturada.ImagenCapturada != null)
                            {
                                picIDAdm.Image = Funciones.ByteArrayToImage(oImagenCapturada.ImagenCapturada);

                                picIDAdm.SizeMode = PictureBoxSizeMode.StretchImage;
                                if (picIDAdm.Image == null)
                                {
                                    lbl_Adm_ID_2.BringToFront();
                                    lbl_Adm_ID_2.Visible = true;
                                    lbl_Adm_ID_2.Text = "HUELLA NO ENCONTRADA";

                                }
                            }
                            else
                            {
                                lbl_Adm_ID_2.BringToFront();
                                // In the switch below, each case matches DescripcionTipoImagen by
                                // exact text, so a description spelled differently leaves its
                                // picture box untouched and its not-found label hidden.
                                lbl_Adm_ID_2.Visible = true;
                                lbl_Adm_ID_2.Text = "HUELLA NO ENCONTRADA";
                            }
                            break;
                        // Fills picMDAdm, the box that key "MD" fills on the latest-images path.
                        case "Medio Derecho":

                            if (oImagenCapturada.ImagenCapturada != null)
                            {
                                picMDAdm.Image = Funciones.ByteArrayToImage(oImagenCapturada.ImagenCapturada);

                                picMDAdm.SizeMode = PictureBoxSizeMode.StretchImage;
                                if (picMDAdm.Image == null)
                                {
                                    lbl_Adm_MD_3.BringToFront();
                                    lbl_Adm_MD_3.Visible = true;
                                    lbl_Adm_MD_3.Text = "HUELLA NO ENCONTRADA";
                                }
                            }
                            else
                            {
                                lbl_Adm_MD_3.BringToFront();
                                lbl_Adm_MD_3.Visible = true;
                                lbl_Adm_MD_3.Text = "HUELLA NO ENCONTRADA";
                            }
                            break;
                        // Fills picADAdm, the box that key "AD" fills on the latest-images path.
                        case "Anular Derecho":

                            if (oImagenCapturada.ImagenCapturada != null)
                            {
                                picADAdm.Image = Funciones.ByteArrayToImage(oImagenCapturada.ImagenCapturada);

                                picADAdm.SizeMode = PictureBoxSizeMode.StretchImage;
                                if (picADAdm.Image == null)
                                {
                                    lbl_Adm_AD_4.BringToFront();
                                    lbl_Adm_AD_4.Visible = true;
                                    lbl_Adm_AD_4.Text = "HUELLA NO ENCONTRADA";
                                }
                            }
                            else
                            {
                                lbl_Adm_AD_4.BringToFront();
                                lbl_Adm_AD_4.Visible = true;
                                lbl_Adm_AD_4.Text = "HUELLA NO ENCONTRADA";
                            }
                            break;
                        // The text must contain the ñ exactly as written to match. It fills
                        // picQDAdm, the box that key "QD" fills on the latest-images path.
                        case "Meñique Derecho":

                            if (oImagenCapturada.ImagenCapturada != null)
                            {
                                picQDAdm.Image = Funciones.ByteArrayToImage(oImagenCapturada.ImagenCapturada);

                                picQDAdm.SizeMode = PictureBoxSizeMode.StretchImage;
                                if (picQDAdm.Image == null)
                                {
                                    lbl_Adm_QD_5.BringToFront();
                                    lbl_Adm_QD_5.Visible = true;
                                    lbl_Adm_QD_5.Text = "HUELLA NO ENCONTRADA";
                                }
                            }
                            else
                            {
                                lbl_Adm_QD_5.BringToFront();
                                lbl_Adm_QD_5.Visible = true;
                                lbl_Adm_QD_5.Text = "HUELLA NO ENCONTRADA";
                            }
                            break;
                        // The left-hand cases start here and mirror the right-hand ones box for
                        // box.
                        case "Pulgar Izquierdo":

                            if (oImagenCapturada.ImagenCapturada != null)
                            {
                                picPIAdm.Image = Funciones.ByteArrayToImage(oImagenCapturada.ImagenCapturada);

                                picPIAdm.SizeMode = PictureBoxSizeMode.StretchImage;
                                if (picPIAdm.Image == null)
                                {
                                    lbl_Adm_PI_6.BringToFront();
                                    lbl_Adm_PI_6.Visible = true;
                                    lbl_Adm_PI_6.Text = "HUELLA NO ENCONTRADA";
                                }
                            }
                            else
                            {
                                lbl_Adm_PI_6.BringToFront();
                                lbl_Adm_PI_6.Visible = true;
                                lbl_Adm_PI_6.Text = "HUELLA NO ENCONTRADA";
                            }
                            break;
                        // As with the right hand, this text is written without an accent, so
                        // matching depends on exactly that spelling.
                        case "Indice Izquierdo":

                            if (oImagenCapturada.ImagenCapturada != null)
                            {
                                picIIAdm.Image = Funciones.ByteArrayToImage(oImagenCapturada.ImagenCapturada);

                                picIIAdm.SizeMode = PictureBoxSizeMode.StretchImage;
                                if (picIIAdm.Image == null)
                                {
                                    lbl_Adm_II_7.BringToFront();
                                    lbl_Adm_II_7.Visible = true;
                                    lbl_Adm_II_7.Text = "HUELLA NO ENCONTRADA";
                                }
                            }
                            else
                            {
                                lbl_Adm_II_7.BringToFront();
                                lbl_Adm_II_7.Visible = true;
                                lbl_Adm_II_7.Text = "HUELLA NO ENCONTRADA";
                            }
                            break;
                        // Fills picMIAdm, the box that key "MI" fills on the latest-images path.
                        case "Medio Izquierdo":

                            if (oImagenCapturada.ImagenCapturada != null)
                            {
                                picMIAdm.Image = Funciones.ByteArrayToImage(oImagenCapturada.ImagenCapturada);

                                picMIAdm.SizeMode = PictureBoxSizeMode.StretchImage;
                                if (picMIAdm.Image == null)
                                {
                                    lbl_Adm_MI_8.BringToFront();
                                    lbl_Adm_MI_8.Visible = true;
                                    lbl_Adm_MI_8.Text = "HUELLA NO ENCONTRADA";
                                }
                            }
                            else
                            {
                                lbl_Adm_MI_8.BringToFront();
                                lbl_Adm_MI_8.Visible = true;
                                lbl_Adm_MI_8.Text = "HUELLA NO ENCONTRADA";
                            }
                            break;
                        // Fills picAIAdm, the box that key "AI" fills on the latest-images path.
                        case "Anular Izquierdo":


                            if (oImagenCapturada.ImagenCapturada != null)
                            {
                                picAIAdm.Image = Funciones.ByteArrayToImage(oImagenCapturada.ImagenCapturada);

                                picAIAdm.SizeMode = PictureBoxSizeMode.StretchImage;
                                if (picAIAdm.Image == null)
                                {
                                    lbl_Adm_AI_9.BringToFront();
                                    lbl_Adm_AI_9.Visible = true;
                                    lbl_Adm_AI_9.Text = "HUELLA NO ENCONTRADA";
                                }
                            }
                            else
                            {
                                lbl_Adm_AI_9.BringToFront();
                                lbl_Adm_AI_9.Visible = true;
                                lbl_Adm_AI_9.Text = "HUELLA NO ENCONTRADA";
                            }
                            break;
                        // The last case. Items with any description not listed in this switch are
                        // skipped without any effect.
                        case "Meñique Izquierdo":


                            if (oImagenCapturada.ImagenCapturada != null)
                            {
                                picQIAdm.Image = Funciones.ByteArrayToImage(oImagenCapturada.ImagenCapturada);

                                picQIAdm.SizeMode = PictureBoxSizeMode.StretchImage;
                                if (picQIAdm.Image == null)
                                {
                                    lbl_Adm_QI_10.BringToFront();
                                    lbl_Adm_QI_10.Visible = true;
                                    lbl_Adm_QI_10.Text = "HUELLA NO ENCONTRADA";
                                }
                            }
                            else
                            {
                                lbl_Adm_QI_10.BringToFront();
                                lbl_Adm_QI_10.Visible = true;
                                lbl_Adm_QI_10.Text = "HUELLA NO ENCONTRADA";
                            }
                            break;
                    }
                }
            }
            else
            {
                // No enrolment captures were returned, so every box is cleared and all eleven
                // not-found labels are shown. The null checks that follow always pass because the
                // image was set to null just before.
                ctlFotoAdm.Image = null;
                if (ctlFotoAdm.Image == null)
                {
                    lbl_Adm_Foto.BringToFront();
                    lbl_Adm_Foto.Visible = true;
                    lbl_Adm_Foto.Text = "FOTO  NO  ENCONTRADA";
                }
                //Huella DERECHA 
                //Pulgar DERECHO
                picPDAdm.Image = null;
                if (picPDAdm.Image == null)
                {
                    lbl_Adm_PD_1.BringToFront();
                    lbl_Adm_PD_1.Visible = true;
                    lbl_Adm_PD_1.Text = "HUELLA NO ENCONTRADA";
                }
                //INDICE DERECHO
                picIDAdm.Image = null;
                if (picIDAdm.Image == null)
                {
                    lbl_Adm_ID_2.BringToFront();
                    lbl_Adm_ID_2.Visible = true;
                    lbl_Adm_ID_2.Text = "HUELLA NO ENCONTRADA";

                }
                //MEDIO DERECHO
                picMDAdm.Image = null;
                if (picMDAdm.Image == null)
                {
                    lbl_Adm_MD_3.BringToFront();
                    lbl_Adm_MD_3.Visible = true;
                    lbl_Adm_MD_3.Text = "HUELLA NO ENCONTRADA";

                }
                //ANULAR DERECHO
                picADAdm.Image = null;
                if (picADAdm.Image == null)
                {
                    lbl_Adm_AD_4.BringToFront();
                    lbl_Adm_AD_4.Visible = true;
                    lbl_Adm_AD_4.Text = "HUELLA NO ENCONTRADA";
                }
                //QUIÑEQUE DERECHO
                picQDAdm.Image = null;
                if (picQDAdm.Image == null)
                {
                    lbl_Adm_QD_5.BringToFront();
                    lbl_Adm_QD_5.Visible = true;
                    lbl_Adm_QD_5.Text = "HUELLA NO ENCONTRADA";

                }

                //Huella IZQUIERDA
                //PULGAR IZQUIERDO
                picPIAdm.Image = null;
                // The left-hand boxes follow, using suffixes 6 to 10 in the same finger order as
                // the right hand.
                if (picPIAdm.Image == null)
                {
                    lbl_Adm_PI_6.BringToFront();
                    lbl_Adm_PI_6.Visible = true;
                    lbl_Adm_PI_6.Text = "HUELLA NO ENCONTRADA";

                }
                //INDICE IZQUIERDO
                picIIAdm.Image = null;
                if (picIIAdm.Image == null)
                {
                    lbl_Adm_II_7.BringToFront();
                    lbl_Adm_II_7.Visible = true;
                    lbl_Adm_II_7.Text = "HUELLA NO ENCONTRADA";
                }
                //MEDIO IZQUIERDO
                picMIAdm.Image = null;
                if (picMIAdm.Image == null)
                {
                    lbl_Adm_MI_8.BringToFront();
                    lbl_Adm_MI_8.Visible = true;
                    lbl_Adm_MI_8.Text = "HUELLA NO ENCONTRADA";
                }
                //ANULAR IZQUIERDO
                picAIAdm.Image = null;
                if (picAIAdm.Image == null)
                {
                    lbl_Adm_AI_9.BringToFront();
                    lbl_Adm_AI_9.Visible = true;
                    lbl_Adm_AI_9.Text = "HUELLA NO ENCONTRADA";

                }
                //QUIÑEQUE IZQUIERDO
                picQIAdm.Image = null;
                // After this box, all ten fingerprint boxes and the photo box are empty and
                // labelled, and control returns to Load, which goes on to the coincidence.
                if (picQIAdm.Image == null)
                {
                    lbl_Adm_QI_10.BringToFront();
                    lbl_Adm_QI_10.Visible = true;
                    lbl_Adm_QI_10.Text = "HUELLA NO ENCONTRADA";
                }

            }
        }
    }
}
