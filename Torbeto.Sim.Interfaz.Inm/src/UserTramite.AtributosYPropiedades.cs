/*
 * Part of a WinForms user control that loads a procedure record, shows its status and lets the
 * host react through events. The second constructor stores a number, and the Load handler uses it
 * to start a search at once. Events use synchronized add/remove accessors, and several of them
 * pass a ref flag that subscribers can set to cancel an action. ActualilizarEstadoTramite re-reads
 * the loaded record from the remote service and sets a status image for its state code.
 * IncluirNumResolucionFirmas stamps a number, a date and a signature image onto a copy of a PDF
 * with iTextSharp and returns the new bytes.
 */
using Torbeto.Sim.Comun;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System;
using System.ComponentModel;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class UserTramite : UserControl
    {
        #region Atributos
        int m_tipoTramiteExp = 118;
        int m_Habilitacion_PTP = 1;
        int m_Habilitacion_CE = 2;

        /// <summary>
        /// These text fields start as empty strings rather than null, so reading one before
        /// anything assigns it yields "".
        /// </summary>
        string centrEstud = "";
        string garantesDatos = "";
        string centrTrabajo = "";
        string centrReligion = "";
        string datosProfesional = "";
        string datosRentista = "";
        string datosTrabDesig = "";
        string datosInversionista = "";
        string datosTrabInmig = "";
        string datosIpaPROFInmig = "";
        string datosFRInmig = "";
        string datosRCAInmig = "";
        string datosRNAInmig = "";
        string datosIIAInmig = "";
        string datosFR1Inmig = "";
        string datosFR2Inmig = "";
        string datosInterCorre = "";
        string datosArtista = "";
        #endregion
        #region Construcctor
        public UserTramite()
        {
            InitializeComponent();
        }

        /// <summary>
        /// InitializeComponent runs before the fields are set. A non-null num2 makes
        /// UserTramite_Load trigger a search automatically.
        /// </summary>
        public UserTramite(string num2, Torbeto.Sim.Comun.TipoTramiteIMN m_tipoTramite2)
        {
            InitializeComponent();
            this.m_tipoTramite = m_tipoTramite2;
            this.numB2 = num2;
        }
        #endregion
        #region Propiedades
        /// <summary>
        /// This is a plain pass-through to the field with no validation, so any value the designer
        /// or caller sets is kept as is.
        /// </summary>
        [Category("TORBETO"), Description("Indica el Tipo de Tramite del Control"), Browsable(true)]
        public Torbeto.Sim.Comun.TipoTramiteIMN TipoTramite
        {
            get { return m_tipoTramite; }
            set { m_tipoTramite = value; }
        }

        [Category("TORBETO"), Description("Indica el Tramite")
       , Browsable(false)]
        public Torbeto.Sim.Entidad.TramiteInm TramiteInm
        {
            get { return m_tramiteInm; }
            set { m_tramiteInm = value; }
        }

        [Category("TORBETO"), Description("Indica Agregado Representante")
       , Browsable(false)]
        public Torbeto.Sim.Entidad.Agregado Representante
        {
            get { return m_Representante; }
            set { m_Representante = value; }
        }

        [Category("TORBETO"), Description("Indica Garante"), Browsable(false)]
        public Torbeto.Sim.Entidad.Agregado Garante
        {
            get { return m_Garante; }
            set { m_Garante = value; }
        }

        /// <summary>
        /// The Mostrar* properties read and write the button's Visible directly. In WinForms, the
        /// getter returns false while the control or a parent is hidden, even after true was set.
        /// </summary>
        [Category("TORBETO"), Description("Muestra Opcion Denegar"), Browsable(true)]
        public bool MostrarDenegar
        {
            set { cmdDenegar.Visible = value; }
            get { return cmdDenegar.Visible; }
        }

        [Category("TORBETO"), Description("Muestra Opcion Desestimado"), Browsable(true)]
        public bool MostrarDesestimiento
        {
            set { cmdDesestimar.Visible = value; }
            get { return cmdDesestimar.Visible; }
        }

        [Category("TORBETO"), Description("Muestra Opcion Abandono"), Browsable(true)]
        public bool MostrarAbandono
        {
            set { cmdAbandono.Visible = value; }
            get { return cmdAbandono.Visible; }
        }

        [Category("TORBETO"), Description("Muestra Opcion No Presentada"), Browsable(true)]
        public bool MostrarNoPresentada
        {
            set { cmdNoPresentada.Visible = value; }
            get { return cmdNoPresentada.Visible; }
        }
        #endregion
        #region Eventos
        [Category("TORBETO"), Description("Ocurre al seleccionar un trámite"), Browsable(true)]
        public event TramiteInmDelegate TramiteCargado
        {
            // Synchronized locks on this instance during add and remove, so concurrent
            // subscriptions or removals do not overwrite each other's delegate combination.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { m_tramiteInmDelegate += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { m_tramiteInmDelegate -= value; }
        }
        /// <summary>
        /// Nothing happens without subscribers. The empty finally catches nothing, so an exception
        /// thrown by a handler reaches the caller of this method.
        /// </summary>
        protected virtual void OnTramiteCargado(Torbeto.Sim.Entidad.TramiteInm m_tramiteInm)
        {
            if (m_tramiteInmDelegate != null)
            {
                try
                {
                    m_tramiteInmDelegate(this, m_tramiteInm);
                }
                finally { }
            }
        }

        public event TramiteInmObservado TramiteObservado
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { m_tramiteInmObservado += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { m_tramiteInmObservado -= value; }
        }

        public event LimpiarControlesDelegate LimpiarControles
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { m_limpiarControles += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { m_limpiarControles -= value; }
        }
        /// <summary>
        /// Cancelar is passed by ref through the multicast delegate. Every handler sees the value
        /// left by the previous one, and the caller reads the last value written.
        /// </summary>
        protected virtual void OnLimpiarControles(ref bool Cancelar)
        {
            if (m_limpiarControles != null)
            {
                try
                {
                    m_limpiarControles(this, ref Cancelar);
                }
                finally { }
            }
        }

        public event CargaEtapasAprobar EtapasAprobar
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { m_cargaEtapasAprobar += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { m_cargaEtapasAprobar -= value; }
        }
        /// <summary>
        /// This works like OnLimpiarControles but also hands subscribers the record. A handler can
        /// set Cancelar to stop the caller's approve flow.
        /// </summary>
        protected virtual void OnEtapasAprobar(Torbeto.Sim.Entidad.TramiteInm tramiteInm, ref bool Cancelar)
        {
            if (m_cargaEtapasAprobar != null)
            {
                try
                {
                    m_cargaEtapasAprobar(this, tramiteInm, ref Cancelar);
                }
                finally { }
            }
        }

        public event CargaEtapasRegistrar EtapasRegistrar
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { m_cargaEtapasRegistrar += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { m_cargaEtapasRegistrar -= value; }
        }
        /// <summary>
        /// This has the same ref-cancel pattern as OnEtapasAprobar, used for the register-stage
        /// action.
        /// </summary>
        protected virtual void OnEtapasRegistrar(Torbeto.Sim.Entidad.TramiteInm tramiteInm, ref bool Cancelar)
        {
            if (m_cargaEtapasRegistrar != null)
            {
                try
                {
                    m_cargaEtapasRegistrar(this, tramiteInm, ref Cancelar);
                }
                finally { }
            }
        }
        #endregion


        #region EventosControles
        /// <summary>
        /// Focus goes to the register button when it is enabled and otherwise to the approve
        /// button. If a number was supplied through the second constructor, the search click
        /// handler is called directly with the search button as sender, as if the user had clicked
        /// it.
        /// </summary>
        private void UserTramite_Load(object sender, EventArgs e)
        {
            if (cmdRegistrarEtapa.Enabled)
                cmdRegistrarEtapa.Focus();
            else
                cmdAprobarEtapa.Focus();

            if (numB2 != null)
                cmdBuscarTramite_Click(cmdBuscarTramite, new EventArgs());
        }
        #endregion

        /// <summary>
        /// Both group boxes are cleared through the shared helper, and the observation text is
        /// reset separately.
        /// </summary>
        internal void Limpiar()
        {
            Funciones.LimpiarControles(grupoDatosExp, true, true, true);
            Funciones.LimpiarControles(grpEstado, true, true, true);
            ctlObservacion.Text = "";
        }

        /// <summary>
        /// Nothing happens when no record is loaded. Otherwise the record is re-read by its number
        /// and replaces the field, so later code works with the fresh copy.
        /// </summary>
        public void ActualilizarEstadoTramite()
        {
            if (m_tramiteInm == null)
                return;

            m_tramiteInm = Globales.ServicioRemoto.TramiteInmLeer(m_tramiteInm.NumeroTramite, false);
            ctlEstadoExpe.Text = EstadoTramite(m_tramiteInm.EstadoActual);

            // Each of the codes D, S, E, N, B and A sets its own image, shows the picture and
            // hides the stage group. The state holds one value, so at most one of these blocks
            // runs. Other codes leave the picture and group as they were, because nothing here
            // resets them.
            if (m_tramiteInm.EstadoActual == "D")
            {
                PicEstado.Image = Properties.Resources.Deneg;
                PicEstado.Visible = true;
                grupoEtapa.Visible = false;
            }
            if (m_tramiteInm.EstadoActual == "S")
            {
                PicEstado.Image = Properties.Resources.Sustraccion;
                PicEstado.Visible = true;
                grupoEtapa.Visible = false;
            }
            if (m_tramiteInm.EstadoActual == "E")
            {
                PicEstado.Image = Properties.Resources.Deses;
                PicEstado.Visible = true;
                grupoEtapa.Visible = false;
            }
            if (m_tramiteInm.EstadoActual == "N")
            {
                PicEstado.Image = Properties.Resources.No_Pres;
                PicEstado.Visible = true;
                grupoEtapa.Visible = false;
            }
            if (m_tramiteInm.EstadoActual == "B")
            {
                PicEstado.Image = Properties.Resources.Aban;
                PicEstado.Visible = true;
                grupoEtapa.Visible = false;
            }
            if (m_tramiteInm.EstadoActual == "A")
            {
                PicEstado.Image = Properties.Resources.Apro;
                PicEstado.Visible = true;
                grupoEtapa.Visible = false;
            }

            // For state P, the current stage id is compared with the numeric ID_RECONSIDERACION
            // and ID_APELACION parameters, and Convert.ToInt32 throws if a parameter text is not a
            // number. etapaActual must be set in these branches, because its Estado is read.
            if (m_tramiteInm.EstadoActual == "P" && m_tramiteInm.IdEtapaActual == Convert.ToInt32(Globales.ParametroMaestro["ID_RECONSIDERACION"]))
            {
                // During reconsideration, a stage already in F changes nothing, so the previous
                // image and group visibility stay.
                if (this.etapaActual.Estado != "F")
                {
                    PicEstado.Image = Properties.Resources.Recurs_P;
                    PicEstado.Visible = true;
                    grupoEtapa.Visible = false;
                }
            }
            else if (m_tramiteInm.EstadoActual == "P" && m_tramiteInm.IdEtapaActual == Convert.ToInt32(Globales.ParametroMaestro["ID_APELACION"]))
            {
                // During appeal, both outcomes hide the stage group. An F stage gets the print
                // variant of the appeal image.
                if (this.etapaActual.Estado != "F")
                {
                    PicEstado.Image = Properties.Resources.Recurs_A;
                    PicEstado.Visible = true;
                    grupoEtapa.Visible = false;
                }
                else
                {
                    PicEstado.Image = Properties.Resources.Recurs_A_Impresion;
                    PicEstado.Visible = true;
                    grupoEtapa.Visible = false;
                }
            }
        }

        /// <summary>
        /// This needs m_tramiteInm to be loaded, because the type check reads it while the update
        /// uses the NumeroTramite argument. Only a response bit of "1" shows the SQL message, and
        /// any other value passes silently.
        /// </summary>
        public void ActualizaEstadoPermisoTrabajo(string NumeroTramite, string Estado)
        {
            if (m_tramiteInm.IdTipoTramite == 92) //Permiso de Trabajo
            {
                //PERMISO DE TRABAJO
                PermisoTrabajoExtra respuestaptrabajo = Globales.ServicioRemoto.ActualizaEstadoPermisoTrabajo(NumeroTramite, Estado);
                if (respuestaptrabajo.sRespuestaBit == "1")
                {
                    MessageBox.Show(respuestaptrabajo.sRespuestaSQL, "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        /// <summary>
        /// The output document takes page 1's rotated size for every page. With several pages, only
        /// pages 1 and 2 match a branch, so from page 3 on nothing is copied. The SubGerente stream
        /// is not read here. Any failure comes out as a plain Exception that carries only the
        /// original message text.
        /// </summary>
        public byte[] IncluirNumResolucionFirmas(byte[] pdf, MemoryStream streamFirmaGerente, MemoryStream streamFirmaSubGerente, string NumRes, string FechaDoc)
        {

            try
            {
                // The reader parses the input bytes, and the writer renders into a fresh
                // MemoryStream that becomes the return value.
                PdfReader pdfInput = new PdfReader(pdf);
                Rectangle pageSize = pdfInput.GetPageSizeWithRotation(1);
                Document doc = new Document(pageSize);
                MemoryStream stream = new MemoryStream();
                PdfWriter writer = PdfWriter.GetInstance(doc, stream);
                doc.Open();
                //-------------------------------
                if (pdfInput.NumberOfPages > 1)
                {
                    for (int i = 1; i <= pdfInput.NumberOfPages; i++)
                    {
                        if (i == 1)
                        {
                            doc.NewPage();
                            PdfContentByte cb = writer.DirectContent;
                            // Helvetica-BoldOblique is one of the standard PDF fonts, so with
                            // embedding off (false) no font file is needed. CP1252 limits the text
                            // to that code page.
                            BaseFont Arial = BaseFont.CreateFont("Helvetica-BoldOblique", BaseFont.CP1252, false);
                            cb.SetFontAndSize(Arial, 12);
                            // Coordenadas en ABSOLUTO!
                            cb.BeginText();
                            // Positions are in points from the bottom-left corner. On multi-page
                            // input, the number goes at (220,592) and the date at (285,570).
                            // Single-page input uses (265,602) and (285,580).
                            cb.ShowTextAligned(Element.ALIGN_LEFT, NumRes, 220, 592, 0);
                            cb.ShowTextAligned(Element.ALIGN_LEFT, FechaDoc, 285, 570, 0);
                            cb.EndText();

                            // The text is written to the direct content before the imported page
                            // is added as a template at the origin. The page content is therefore
                            // painted after the stamped text in the same layer.
                            PdfImportedPage pdfPageH1 = writer.GetImportedPage(pdfInput, i);
                            cb.AddTemplate(pdfPageH1, 0, 0);
                        }
                        else if (i == 2)
                        {
                            doc.NewPage();
                            PdfContentByte cb = writer.DirectContent;
                            // Page 2 receives only the Gerente signature, drawn before that page's
                            // own content is placed.
                            MemoryStream StreamFirmaS = streamFirmaGerente;
                            var Imagen = iTextSharp.text.Image.GetInstance(StreamFirmaS);
                            var imageWidth = Imagen.Width;
                            var imageHeight = Imagen.Height;
                            float height = 90;
                            // Rate is width over height, so the image keeps its aspect ratio.
                            // Example: a 300x100 image gives rate 3, and
                            // with height 90 the width becomes 270.
                            var rate = imageWidth / imageHeight;

                            var width = rate * height;
                            Imagen.ScaleAbsolute(width, height);
                            // This centres the image on x=320. For example, a width of 270 gives
                            // 320 - 270/2 = 185. Convert.ToInt32 rounds the float to the nearest
                            // integer (ties to even) before the integer division.
                            var left = (320 - (Convert.ToInt32(width)) / 2);
                            // On page 2 the signature's bottom edge sits 140 points above the page
                            // bottom. In the single-page branch it sits at 120.
                            Imagen.SetAbsolutePosition(left, 140);
                            cb.AddImage(Imagen);

                            PdfImportedPage pdfPageH2 = writer.GetImportedPage(pdfInput, i);
                            cb.AddTemplate(pdfPageH2, 0, 0);
                        }
                    }
                }
                else if (pdfInput.NumberOfPages == 1)
                {
                    // With a single page, this loop runs once, and the text, the signature and the
                    // page all land on that one page.
                    for (int i = 1; i <= pdfInput.NumberOfPages; i++)
                    {
                        if (i == 1)
                        {
                            doc.NewPage();
                            PdfContentByte cb = writer.DirectContent;
                            BaseFont Arial = BaseFont.CreateFont("Helvetica-BoldOblique", BaseFont.CP1252, false);
                            cb.SetFontAndSize(Arial, 12);
                            // Coordenadas en ABSOLUTO!
                            cb.BeginText();
                            cb.ShowTextAligned(Element.ALIGN_LEFT, NumRes, 265, 602, 0);
                            cb.ShowTextAligned(Element.ALIGN_LEFT, FechaDoc, 285, 580, 0);
                            cb.EndText();

                            MemoryStream StreamFirmaS = streamFirmaGerente;
                            var Imagen = iTextSharp.text.Image.GetInstance(StreamFirmaS);
                            var imageWidth = Imagen.Width;
                            var imageHeight = Imagen.Height;
                            float height = 90;
                            var rate = imageWidth / imageHeight;

                            var width = rate * height;
                            Imagen.ScaleAbsolute(width, height);
                            var left = (320 - (Convert.ToInt32(width)) / 2);
                            Imagen.SetAbsolutePosition(left, 120);
                            cb.AddImage(Imagen);

                            PdfImportedPage pdfPageH1 = writer.GetImportedPage(pdfInput, i);
                            cb.AddTemplate(pdfPageH1, 0, 0);
                        }
                    }
                }

                // Close must come before ToArray, because it finishes and flushes the PDF into the
                // stream. MemoryStream.ToArray still works after iTextSharp closes the stream.
                doc.Close();
                return stream.ToArray();
            }
            catch (Exception ex)
            {
                // The new exception does not keep the original as its inner exception, so the
                // caller loses the original type and stack trace.
                throw new Exception("Error genérico " + ex.Message);
            }

        }
    }
}
