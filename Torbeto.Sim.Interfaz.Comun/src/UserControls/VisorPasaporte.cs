/*
 * A Windows Forms control that draws a passport data page: holder data in fixed labels, two
 * rebuilt machine-readable lines, and the passport's photo, signature and barcode. Beside the page
 * it repeats that photo and signature, shows a registry photo and signature for comparison, and
 * shows the previous passport's images. The public loaders fetch or receive a TramitePas and its
 * Pasaporte and store them in m_tramitePas and m_pasaporte. They then call MostrarPersona to fill
 * the labels and MostrarImagenes to fill the picture boxes from the passport's image dictionaries
 * and the remote service, so both records must be stored before MostrarPersona runs and a new
 * barcode must be on the passport before MostrarImagenes reads it. ProcesarOCRB_PasSinCCalidad
 * instead parses a scanned machine-readable zone with Mrp, then either reloads the passport by its
 * number or fills the labels straight from the zone, and reports its outcome through errores and
 * mrp.ErrDescription.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Torbeto.Sim.Interfaz.Comun.MachineReadablePassport;
using System.IO;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;

using CB2D;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Entidad.Oblevan;

namespace Torbeto.Sim.Interfaz.Comun.UserControls
{
    public class VisorPasaporte : UserControl
    {
        private IContainer components;
        private Label label3;
        private Label label20;
        private Label label24;
        private Label label22;
        private Label label18;
        private Label label10;
        private Label label12;
        private Label label8;
        private Label label6;
        private Label label5;
        private Label label14;
        private Label label26;
        /// <summary>
        /// Public, so hosting code can read or overwrite these values; a MostrarPersona call that
        /// gets past its checks writes each of them again.
        /// </summary>
        public Label lblFechaExpiracion;
        public Label lblUbigeoNacimiento;
        public Label lblPaisNacionalidad;
        public Label lblSexo;
        public Label lblNombre;
        public Label lblPaterno;
        public Label lblPasNumero;
        public Label lblFechaNacimiento;
        public Label lblNumeroDoc;
        private Label label1;
        private PictureBox picFondo;
        private Label lblExpedicion;
        private Label lblFechaEmision;
        private Label lblOCRB2;
        private Label lblOCRB1;
        private PictureBox picFoto;
        private PictureBox picFirma;
        /// <summary>
        /// picFoto2 and picFoto3 share the same spot on the page; picFoto3 is created hidden, so
        /// the "X" image in picFoto2 is what shows there.
        /// </summary>
        private PictureBox picFoto2;
        private PictureBox picCB2D;
        private PictureBox picFoto3;
        private PictureBox picFoto4;
        /// <summary>
        /// Caption above the registry column; MostrarImagenes sets its text from the CONSULTARENIEC
        /// parameter and hides it when no live query can be made.
        /// </summary>
        private Label lblreniec;
        private PictureBox picFirma2;
        /// <summary>
        /// Red text filled with the registry restriction when one comes back; it is cleared only
        /// when the restriction code counts as no notice, and Limpiar leaves it.
        /// </summary>
        private Label lblrestriccion;
        private PictureBox picFirma3;
        private Label label2;
        private PictureBox picFoto5;
        /// <summary>
        /// Previous passport's signature and photo, filled from ImagenesPersonaUltimoPas.
        /// </summary>
        private PictureBox picFirma2UltimoPas;
        private Label label4;
        private PictureBox picFotoUltimoPas;

        /// <summary>
        /// Read by ProcesarOCRB_PasSinCCalidad, which sets it to 2 before use whatever count the
        /// caller passed; Limpiar resets it to 0.
        /// </summary>
        private int m_CantidadDeSaltos = 0;
        /// <summary>
        /// These two hold the last number handed to MostrarPasaporte(string) and
        /// MostrarPasaportePorNumeroTramite, stored before the lookup so they stay even when the
        /// lookup throws.
        /// </summary>
        private string m_PasNumero = null;
        private string m_NumeroTramite = null;
        /// <summary>
        /// Cadena OCR que se obtiene con el soporte de reconocimiento
        /// </summary>
        private string m_cadena = null;

        /// <summary>
        /// The two records the display methods read: MostrarPersona needs both, and MostrarImagenes
        /// needs the passport and uses the procedure record only for the live registry query.
        /// </summary>
        private Pasaporte m_pasaporte = null;
        private TramitePas m_tramitePas = null;
        /// <summary>
        /// Backing flags for the visibility properties below; they hold the last value set, not the
        /// boxes' current state, since MostrarImagenes and MostrarPersona change Visible directly.
        /// </summary>
        private bool m_MostrarImagenCB2D;

        private bool m_MostrarOCRB1;
        private bool m_MostrarOCRB2;
        /// <summary>
        /// Read only by MostrarPasaporteDesdeTramitePas, to decide whether a barcode is generated
        /// before the images are drawn.
        /// </summary>
        private bool m_exeGenerarCB2D;

        private Boolean m_mostrarImgVisor = false;
        /// <summary>
        /// Off by default, which disables the full-size viewer and the right-click menu.
        /// </summary>
        public Boolean MostrarImgVisor
        {
            get { return m_mostrarImgVisor; }
            set { m_mostrarImgVisor = value; }
        }

        /// <summary>
        /// On by default, which enables the registry photo and signature comparison in
        /// MostrarImagenes.
        /// </summary>
        private Boolean m_mostrarImgVisorOblevan = true;

        public Boolean MostrarImgVisorOblevan
        {
            get { return m_mostrarImgVisorOblevan; }
            set { m_mostrarImgVisorOblevan = value; }
        }
        
        /// <summary>
        /// Holds the last zone text given to ProcesarOCRB_PasSinCCalidad; setting it here does not
        /// start any parsing.
        /// </summary>
        public string CadenaOCRB
        {
            get { return m_cadena; }
            set { m_cadena = value; }
        }

        /// <summary>
        /// Storing a value through this and the next two properties loads nothing; the Mostrar
        /// methods and Limpiar overwrite them.
        /// </summary>
        public int CantidadDeSaltos
        {
            get { return m_CantidadDeSaltos; }
            set { m_CantidadDeSaltos = value; }
        }

        public string PasNumero
        {
            get { return m_PasNumero; }
            set { m_PasNumero = value; }
        }

        public string NumeroTramite
        {
            get { return m_NumeroTramite; }
            set { m_NumeroTramite = value; }
        }

        /// <summary>
        /// Assigning a record here does not repaint the control; call MostrarPersona and
        /// MostrarImagenes afterwards, with both records set first.
        /// </summary>
        public Pasaporte Pasaporte
        {
            get { return m_pasaporte; }
            set { m_pasaporte = value; }
        }

        public TramitePas TramitePas
        {
            get { return m_tramitePas; }
            set { m_tramitePas = value; }
        }

        /// <summary>
        /// Si es True muestra la imagen CB2D, de ser False no
        /// </summary>
        public bool MostrarImagenCB2D
        {
            get { return m_MostrarImagenCB2D; }
            set 
            { 
                m_MostrarImagenCB2D = value;
                // Applied to the box at once, unlike ExeGenerarCB2D, which only matters on the
                // next MostrarPasaporteDesdeTramitePas call.
                picCB2D.Visible = m_MostrarImagenCB2D;
            }
        }

        public bool MostrarOCRB1
        {
            get { return m_MostrarOCRB1; }
            set 
            { 
                m_MostrarOCRB1 = value;
                // MostrarPersona makes both machine-readable labels visible again, so false set
                // here lasts only until the next MostrarPersona call.
                lblOCRB1.Visible = m_MostrarOCRB1;
            }
        }

        public bool MostrarOCRB2
        {
            get { return m_MostrarOCRB2; }
            set 
            { 
                m_MostrarOCRB2 = value;
                lblOCRB2.Visible = m_MostrarOCRB2;
            }
        }

        /// <summary>
        /// Si es True genera la imagen de CB2D, de ser False no
        /// </summary>
        public bool ExeGenerarCB2D
        {
            get { return m_exeGenerarCB2D; }
            set { m_exeGenerarCB2D = value; }
        }

        /// <summary>
        /// Public so callers can add their items; evento_MouseDown shows it at the cursor.
        /// </summary>
        public ContextMenuStrip cmsOpcionesVisor = null;

        /// <summary>
        /// Set to 0 after a failed or blocking registry reply, and to 1 after an accepted one.
        /// </summary>
        private Int32 lnpasoreniec = 1;
        /// <summary>
        /// Replaced by a new Mrp on every non-empty ProcesarOCRB_PasSinCCalidad call; callers read
        /// its Data and ErrDescription afterwards.
        /// </summary>
        public Mrp mrp = new Mrp();
        /// <summary>
        /// Outcome of the last non-empty ProcesarOCRB_PasSinCCalidad call; null or empty input
        /// leaves the previous value in place.
        /// </summary>
        public bool errores = false;
        public VisorPasaporte()
        {
            // Must run first: it creates every label and picture box that the following lines and
            // AsignarEventoMouseDown touch.
            InitializeComponent();

            // Clears the designer placeholder text of the machine-readable lines.
            lblOCRB1.Text = "";
            lblOCRB2.Text = "";

            // The menu starts empty. Callers add their items through the public field.
            cmsOpcionesVisor = new ContextMenuStrip();
            cmsOpcionesVisor.Name = "contextMenuStripOpcionesVisor";
            cmsOpcionesVisor.Size = new System.Drawing.Size(61, 4);
            // Runs after InitializeComponent so the child controls already exist to receive the
            // handler.
            AsignarEventoMouseDown();
            
        }


        /// <summary>
        /// Elimina el contenido de las casillas para los datos de pasaporte.
        /// </summary>
        private void LimpiarDatos()
        {
            // lblExpedicion and lblrestriccion are not cleared, so both keep the previous load's
            // text after Limpiar.
            lblPasNumero.Text = "";
            lblPaterno.Text = "";
            lblNombre.Text = "";
            lblSexo.Text = "";
            lblPaisNacionalidad.Text = "";
            lblNumeroDoc.Text = "";
            lblUbigeoNacimiento.Text = "";
            lblFechaNacimiento.Text = "";
            lblFechaExpiracion.Text = "";
            lblFechaEmision.Text = "";
            lblOCRB1.Text = "";
            lblOCRB2.Text = "";
        }

        /// <summary>
        /// Quita las imagenes del visor.
        /// </summary>
        private void LimpiarImagen()
        {
            // Only the images go; the Visible states set by MostrarImagenes stay as they were.
            picFoto.Image = null;
            picFoto2.Image = null;
            picFirma.Image = null;
            picCB2D.Image = null;
            picFoto4.Image = null;
            picFoto5.Image = null;
            picFirma2.Image = null;
            picFirma3.Image = null;
            picFotoUltimoPas.Image = null;
            picFirma2UltimoPas.Image = null;
        }

        private void LimpiarVariables()
        {
            // Display flags, lnpasoreniec, mrp and errores are not reset here.
            m_CantidadDeSaltos = 0;
            m_PasNumero = null;
            m_NumeroTramite = null;
            m_cadena = null;
            m_pasaporte = null;
            m_tramitePas = null;
        }

        /// <summary>
        /// Picks a point size from the trimmed text length beyond maxLenght so long values fit the
        /// fixed layout. With maxLenght 32: up to 32 gives 12, 33–34 gives 11, 35–36 gives 10,
        /// 37–43 gives 9, 44–47 gives 7, 48–49 gives 6, 50–51 gives 5, and 52 or more gives 4.
        /// </summary>
        private void TamanioFuente(Label label, int maxLenght)
        {
            int fontSize = 0;

            // The length is taken after Trim, so leading or trailing spaces do not push the text
            // into a smaller size. With maxLenght 25, a 30-character name falls in 30 > 29 and ≤
            // 36 and gets 9.
            if (label.Text.Trim().Length <= maxLenght)
            {
                fontSize = 12;
            }
            else if (label.Text.Trim().Length > maxLenght && label.Text.Trim().Length <= maxLenght + 2)
            {
                fontSize = 11;
            }
            else if (label.Text.Trim().Length > maxLenght + 2 && label.Text.Trim().Length <= maxLenght + 4)
            {
                fontSize = 10;
            }
            else if (label.Text.Trim().Length > maxLenght + 4 && label.Text.Trim().Length <= maxLenght + 11)  
            {
                // Size 8 is never chosen: the step after 9 goes straight to 7.
                fontSize = 9;
            }
            else if (label.Text.Trim().Length > maxLenght + 11 && label.Text.Trim().Length <= maxLenght + 15)
            {
                fontSize = 7;
            }            
            else if (label.Text.Trim().Length > maxLenght + 15 && label.Text.Trim().Length <= maxLenght + 17)
            {
                fontSize = 6;
            }            
            else if (label.Text.Trim().Length > maxLenght + 17 && label.Text.Trim().Length <= maxLenght + 19)
            {
                fontSize = 5;
            }
            else
            {
                fontSize = 4;
            }

            try
            {
                // The new font keeps the family name but resets the style to Regular and the unit
                // to points.
                Font fuente = new Font(label.Font.Name, fontSize, FontStyle.Regular);
                label.Font = fuente;
            }
            catch (Exception ex)
            {
                // If building the font fails, the assignment above is skipped, the label keeps its
                // previous font, and the error goes to SimException.LanzarError.
                SimException.LanzarError(ex);
            }
        }

        /// <summary>
        /// Walks every child control in tab order, nested ones included, so a right-click anywhere
        /// opens the options menu. Controls added after construction do not get the handler.
        /// </summary>
        private void AsignarEventoMouseDown()
        {
            for (Control control = this.GetNextControl(this, true); control != null; control = this.GetNextControl(control, true))
            {
                // A failure attaching the handler to one control is ignored so the walk goes on to
                // the next.
                try
                {
                    control.MouseDown += evento_MouseDown;
                }
                catch
                {
                }
            }
            // The control itself also gets the handler, so a right-click on its bare surface opens
            // the menu too.
            this.MouseDown += evento_MouseDown;
        }

        /// <summary>
        /// Procede a limpiar el visor
        /// </summary>
        public void Limpiar()
        {
            // Text first, then images, then the stored records, so a following MostrarImagenes
            // call finds no passport and leaves the boxes empty.
            LimpiarDatos();
            LimpiarImagen();
            LimpiarVariables();
        }

        /// <summary>
        /// Metodo que convierten una cadena a un arreglo de bytes
        /// </summary>
        public static byte[] ConvertirCadenaArrayBytes(String text)
        {
            // Null gives null rather than an empty array.
            if (text == null)
            {
                return null;
            }

            // One byte per char, so the lengths match and an empty string gives an empty array.
            byte[] bytes = new byte[text.Length];

            for (int i = 0; i < text.Length; ++i)
            {
                // The cast keeps only the low 8 bits of each UTF-16 char: 'A' (65) gives 65, 'é'
                // (233) gives 233, and U+0141 (321) gives 65.
                bytes[i] = (byte)text[i];
            }

            return bytes;
        }

        /// <summary>
        /// Muestra las imagenes del pasaporte ya cargado
        /// </summary>
        public void MostrarImagenes()
        {
            // Only the first character of the CONSULTARENIEC parameter for this dependency is
            // parsed. 0 hides the OBLEVAN caption. 1 also allows the live registry query further
            // down. Any other digit shows the caption but never queries. An empty or non-numeric
            // value throws before any image is cleared.
            Int32 lestado = System.Convert.ToInt32(Globales.ServicioRemoto.ParametroLeerUnParam("CONSULTARENIEC" + Globales.DependenciaConfigurada.Trim()).Substring(0, 1));
            if (lestado == 0)
            {
                lblreniec.Text = "";
            } else
            {
                lblreniec.Text = "OBLEVAN";
            }

            // Images are cleared before the null check, so a null passport leaves every box empty.
            LimpiarImagen();

            if (m_pasaporte == null)
            {
                return;
            }
            Stream stream = null;
            Stream stream1 = null;
            Stream stream2 = null;
            Imagen imgMatriz = null;
                       
            //Mostrar Fotos de Ultimo Pasaporte
            //Foto de Pasaporte UltimoPas
            if (m_pasaporte.ImagenesPersonaUltimoPas.TryGetValue("F", out imgMatriz))
            {
                // A missing key or a null entry leaves the box empty from LimpiarImagen above; the
                // same holds for each image lookup below.
                if (imgMatriz != null)
                {
                    stream = new MemoryStream(imgMatriz.ImagenPersona);
                    picFotoUltimoPas.Image = Image.FromStream(stream);
                    picFotoUltimoPas.Image = Image.FromStream(stream);
                }
            }

            //Firma de Pasaporte UltimoPas
            if (m_pasaporte.ImagenesPersonaUltimoPas.TryGetValue("M", out imgMatriz))
            {
                if (imgMatriz != null)
                {
                    stream = new MemoryStream(imgMatriz.ImagenPersona);
                    picFirma2UltimoPas.Image = Image.FromStream(stream);
                    picFirma2UltimoPas.Image = Image.FromStream(stream);
                }
            }

            if (m_pasaporte.ImagenesPersona.TryGetValue("F", out imgMatriz))
            {
                if (imgMatriz != null)
                {
                    stream = new MemoryStream(imgMatriz.ImagenPersona);
                    // The passport photo goes both to the page box and to the copy in the column
                    // beside the page.
                    picFoto.Image = Image.FromStream(stream);
                    picFoto5.Image = Image.FromStream(stream);

                    // The "X" image is only looked at when an "F" photo exists.
                    if (m_pasaporte.ImagenesPersona.TryGetValue("X", out imgMatriz))
                    {
                        if (imgMatriz != null)
                        {
                            stream = new MemoryStream(imgMatriz.ImagenPersona);
                            // picFoto2 is the small second photo on the printed page.
                            picFoto2.Image = Image.FromStream(stream);
                        }
                    }

                }

                // The registry comparison runs only when the passport has an "F" photo. A record
                // already stored for this procedure number wins, and the live query is the
                // fallback.
                if (MostrarImgVisorOblevan == true)
                {
                    ImagenOblevan oblevan;
                    // The stored record is read by the passport's procedure number; a null
                    // sNumeroTramite on the result means none is stored.
                    oblevan = Globales.ServicioRemoto.ImagenOblevanLeer(m_pasaporte.NumeroTramite);
                    if (oblevan.sNumeroTramite != null )

                    {
                        // The stored photo goes to the hidden page box and to the visible registry
                        // column, and the stored signature goes to the registry signature box;
                        // lblreniec keeps whatever visibility it had.
                        stream1 = new MemoryStream(oblevan.xImagenFoto);
                        picFoto3.Image = Image.FromStream(stream1);
                        picFoto4.Image = Image.FromStream(stream1);
                        picFoto4.Visible = true;

                        stream2 = new MemoryStream(oblevan.xFirma);
                        picFirma2.Image = Image.FromStream(stream2);

                    }
                    else
                    {
                        // The live query needs a document number and the parameter value 1.
                        // Otherwise the registry caption and comparison boxes are hidden.
                        if (m_tramitePas != null && m_tramitePas.NumeroDoc != null && lestado == 1)
                        {
                            // The caption and both registry boxes are shown before the query, so
                            // on a failed reply they stay visible but empty, since LimpiarImagen
                            // cleared them.
                            lblreniec.Visible = true;
                            this.picFoto4.Visible = true;
                            this.picFirma2.Visible = true;
                            var PersonaIdentifica = new PersonaIdentifica(Globales.UsuarioActual, Globales.EstacionActual);
                            TIPORESPUESTARENIEC Resultado = new TIPORESPUESTARENIEC();
                            var NumDNI = this.m_tramitePas.NumeroDoc;
                            var formato = FormatoFirma.JPG;
                            var SubConsulta = TipoSubConsultaDNI.ConsultaDatosFotoFirma;
                            // The query identifies the current user and station, asks by document
                            // number for data, photo and signature with the signature as JPG, and
                            // returns its status through Resultado.
                            PersonaOblevanII PersonaOblevan = Globales.ServicioRemoto.consultarPersonaOblevanDNIMN(NumDNI, SubConsulta, formato, PersonaIdentifica, out Resultado);

                            // Every failed or blocking registry reply shows a notice and sets
                            // lnpasoreniec to 0, which skips only the registry photo and signature.
                            // The passport's own signature ("M") and barcode ("O") are still loaded.
                            if (Resultado == TIPORESPUESTARENIEC.ERRORDNIOPERADOR)
                            {
                                // The first two statuses show their enum names as the message
                                // text; the later ones show fixed text.
                                MessageBox.Show(TIPORESPUESTARENIEC.ERRORDNIOPERADOR.ToString(), "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                lnpasoreniec = 0;
                            }
                            else if (Resultado == TIPORESPUESTARENIEC.DNINOVALIDO)
                            {
                                MessageBox.Show(TIPORESPUESTARENIEC.DNINOVALIDO.ToString(), "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                lnpasoreniec = 0;
                            }
                            else if (Resultado == TIPORESPUESTARENIEC.ESTACION_USUARIONOREGISTRA)
                            {
                                MessageBox.Show("La Estacion y el Usuario no estan Registrados para Consultar OBLEVAN", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                lnpasoreniec = 0;
                            }
                            else if (Resultado == TIPORESPUESTARENIEC.ERRORGENERARPERSONA)
                            {
                                MessageBox.Show("Error Generar Persona", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                lnpasoreniec = 0;
                            }
                            else if (Resultado == TIPORESPUESTARENIEC.ERRORGENERARTRAMA)
                            {
                                MessageBox.Show("Error Generar Trama", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                lnpasoreniec = 0;
                            }
                            else if (Resultado == TIPORESPUESTARENIEC.ERRORRENIEC)
                            {
                                MessageBox.Show("Error OBLEVAN", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                lnpasoreniec = 0;
                            }
                            else if (Resultado == TIPORESPUESTARENIEC.NODEFINE)
                            {
                                MessageBox.Show("No Define", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                lnpasoreniec = 0;
                            }
                            else if (Resultado == TIPORESPUESTARENIEC.HORARIONOVALIDO)
                            {
                                MessageBox.Show("No esta dentro del Horario de Consultas a OBLEVAN", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                lnpasoreniec = 0;
                            }
                            else if (Resultado == TIPORESPUESTARENIEC.USUARIONOREGISTRA)
                            {
                                MessageBox.Show("Usuario no esta Registrada para Consultar OBLEVAN", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                lnpasoreniec = 0;
                            }
                            else if (Resultado == TIPORESPUESTARENIEC.ESTACIONOREGISTRA)
                            {
                                MessageBox.Show("Estacion no esta Registrada para Consultar OBLEVAN", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                lnpasoreniec = 0;
                            }
                            else if (PersonaOblevan.CodError != "0000")
                            {
                                MessageBox.Show(PersonaOblevan.DescripcionError.Trim(), "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                lnpasoreniec = 0;
                            }
                            else
                            {
                                // A blank restriction code, "1" or "6" means no notice. "N" and
                                // "*" show the restriction and skip the registry photo and
                                // signature, like an error. Any other code shows the restriction
                                // but loads the registry photo and signature.
                                if ((PersonaOblevan.CodRestriccion.Trim() == "") || (PersonaOblevan.CodRestriccion == "1") || ((PersonaOblevan.CodRestriccion == "6")))
                                {
                                    // Set back to 1 explicitly because the field keeps the value
                                    // from any earlier query.
                                    lnpasoreniec = 1;
                                    this.lblrestriccion.Text = "";
                                }
                                else if (PersonaOblevan.CodRestriccion == "N")
                                {
                                    lblrestriccion.Text = PersonaOblevan.Restriccion.Trim();
                                    MessageBox.Show(PersonaOblevan.Restriccion.Trim(), "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    lnpasoreniec = 0;
                                }
                                else if (PersonaOblevan.CodRestriccion == "*")
                                {
                                    lblrestriccion.Text = PersonaOblevan.Restriccion.Trim();
                                    MessageBox.Show(PersonaOblevan.Restriccion.Trim(), "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    lnpasoreniec = 0;
                                }
                                else
                                {
                                    lblrestriccion.Text = PersonaOblevan.Restriccion.Trim();
                                    MessageBox.Show(PersonaOblevan.Restriccion.Trim(), "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    lnpasoreniec = 1;
                                }
                            }

                            // Every branch of the chain above assigns lnpasoreniec, so this test
                            // reads the outcome of this query and not one left from an earlier
                            // load.
                            if (PersonaOblevan != null && lnpasoreniec == 1)
                            {
                                // The registry returns photo and signature as strings. Each char
                                // becomes one byte holding its low 8 bits.
                                byte[] byteArray = new byte[0];
                                byteArray = ConvertirCadenaArrayBytes(PersonaOblevan.ImagenFoto);
                                using (MemoryStream ms = new MemoryStream(byteArray))
                                {
                                    // One stream feeds both the registry column and the hidden
                                    // page box.
                                    picFoto4.Image = Image.FromStream(ms);
                                    picFoto4.Visible = true;
                                    picFoto3.Image = Image.FromStream(ms);
                                }


                                byteArray = new byte[0];
                                byteArray = ConvertirCadenaArrayBytes(PersonaOblevan.ImagenFirma);
                                using (MemoryStream ms = new MemoryStream(byteArray))
                                {
                                    picFirma2.Image = Image.FromStream(ms);
                                    // The signature box was already made visible before the query;
                                    // this keeps it visible.
                                    picFirma2.Visible = true;

                                }
                            }

                        }
                        else
                        {
                            // Reached when there is no procedure record or document number, or the
                            // parameter is not 1. The registry caption and column are then hidden.
                            lblreniec.Visible = false;
                            this.picFoto4.Visible = false;
                            this.picFirma2.Visible = false;

                        }
                        // The stored registry signature is shown only when a stored record was
                        // found, after the live-query branch was skipped.
                        if (oblevan.sNumeroTramite != null)
                        {
                            stream2 = new MemoryStream(oblevan.xFirma);
                            picFirma2.Image = Image.FromStream(stream2);

                        }

                    }


                }
            } 
                   
            // Runs whether or not an "F" photo was found; the signature goes to the page box and
            // to the copy beside the page.
            if (m_pasaporte.ImagenesPersona.TryGetValue("M", out imgMatriz))
            {
                if (imgMatriz != null)
                {
                    stream = new MemoryStream(imgMatriz.ImagenPersona);
                    Image firma = Image.FromStream(stream);

                    picFirma.Image = Image.FromStream(stream);

                    picFirma3.Image = Image.FromStream(stream);
                }
            }

            if (m_pasaporte.ImagenesPersona.TryGetValue("O", out imgMatriz))
            {
                if (imgMatriz != null)
                {
                    stream = new MemoryStream(imgMatriz.ImagenPersona);
                    // A stored barcode makes its box visible whatever MostrarImagenCB2D was set
                    // to.
                    picCB2D.Visible = true;
                    picCB2D.Image = Image.FromStream(stream);
                }
            }
        }

        /// <summary>
        /// Stretches the image to exactly targetW × targetH without keeping aspect ratio and
        /// returns it as 24-bit JPEG. The caller owns the returned stream.
        /// </summary>
        public static MemoryStream Redimensiona(Stream imagen, int targetW, int targetH, int resolucion)
        {

            Image img = Image.FromStream(imagen);
            // The source is decoded once and cloned; the clone is what gets drawn, and both are
            // disposed after the JPEG is written.
            Image image1 = (Image)img.Clone();
            // A 24-bit RGB target drops any alpha channel, which the JPEG encoding below could not
            // keep anyway.
            Bitmap bitmap = new Bitmap(targetW, targetH, PixelFormat.Format24bppRgb);
            // The requested dpi is capped at the new bitmap's own horizontal and vertical
            // resolution. If the bitmap reports 96, a request of 300 becomes 96 and 72 stays 72.
            resolucion = resolucion <= Convert.ToInt32(bitmap.HorizontalResolution) ? resolucion : Convert.ToInt32(bitmap.HorizontalResolution);
            resolucion = resolucion <= Convert.ToInt32(bitmap.VerticalResolution) ? resolucion : Convert.ToInt32(bitmap.VerticalResolution);
            bitmap.SetResolution(resolucion, resolucion);
            Graphics g = Graphics.FromImage(bitmap);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            g.InterpolationMode = InterpolationMode.HighQualityBicubic;
            g.PixelOffsetMode = PixelOffsetMode.HighQuality;
            // The whole source, from (0,0) to its width and height, is scaled into the full
            // target. A 400×500 photo asked for 200×200 is scaled to half its width and 0.4 of its
            // height.
            g.DrawImage(image1, new Rectangle(0, 0, targetW, targetH), new Rectangle(0, 0, img.Width, img.Height), GraphicsUnit.Pixel);
            MemoryStream mtream = new MemoryStream();
            bitmap.Save(mtream, ImageFormat.Jpeg);
            // Rewound so the caller reads the JPEG from its first byte.
            mtream.Position = 0;
            img.Dispose();
            image1.Dispose();
            bitmap.Dispose();
            g.Dispose();
            Image foto = Image.FromStream(mtream);
            return mtream;

        }
        /// <summary>
        /// Muestra la imagen perteneciente a pasaporte
        /// </summary>
        public void MostrarImagenes(Pasaporte pasaporte)
        {
            // A null argument clears the boxes but keeps the stored passport; the parameterless
            // overload instead clears and redraws from the stored one.
            LimpiarImagen();

            if (pasaporte == null)
            {
                return;
            }

            m_pasaporte = pasaporte;

            // MostrarImagenes clears the boxes again, reads the registry parameter and may query
            // the service.
            MostrarImagenes();


        }

        /// <summary>
        /// Procesa los datos del pasaporte y lo muestra en el visor
        /// </summary>
        public void MostrarPersona()
        {
            // Both the passport and its procedure record are required. Either one missing only
            // shows a warning and leaves the labels as they were.
            if (m_pasaporte == null)
            {
                MessageBox.Show("Los datos del Pasaporte, No se cargaron correctamente.", "Observación", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            if (m_tramitePas == null)
            {
                MessageBox.Show("Los datos del Trámite del Pasaporte, No se cargaron correctamente.", "Observación", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            Ubigeo ubigeo = null;

            // Only the EXP and REV procedure types set the heading. Other types keep the text
            // already shown. The type id is compared as a string with the master parameter.
            if( m_tramitePas.IdTipoTramite.ToString().Equals(Globales.ParametroMaestro["ID_TIPOTRAMITE_EXP"]) )
            {
                lblExpedicion.Text = "REPUBLICA DEL PERU";
            }
            else if( m_tramitePas.IdTipoTramite.ToString().Equals(Globales.ParametroMaestro["ID_TIPOTRAMITE_REV"]) )
            {
                lblExpedicion.Text = Globales.ParametroMaestro["TITULO_PAS_REVALIDADO"];
            }

            // The number comes from the passport here; MostrarPasaporteDesdeTramitePas shows the
            // procedure record's number instead.
            lblPasNumero.Text = m_pasaporte.PasNumero;

            // Surnames are used untrimmed here, while the machine-readable line below trims each
            // one.
            lblPaterno.Text = m_tramitePas.ApellidoPaterno + " " + m_tramitePas.ApellidoMaterno;

            // A 40-character surname line with the limit 32 lies in 37–43 and gets 9 points. Names
            // use the limit 25 and the birthplace uses 15.
            TamanioFuente(lblPaterno, 32);

            lblNombre.Text = m_tramitePas.Nombre;

            TamanioFuente(lblNombre, 25);

            lblSexo.Text = m_tramitePas.Sexo;

            // Nationality is fixed text whatever the birth country.
            lblPaisNacionalidad.Text = "PERUANA";

            // A Peruvian-born holder's birthplace comes from the OBLEVAN code when the procedure
            // was checked against OBLEVAN, and from the own code otherwise. Unknown codes show
            // blank. Foreign-born holders show the country name.
            if (m_tramitePas.Peruano.IdPaisNacimiento == "PER")
            {
                if (m_tramitePas.ConsultadoxOblevan == true)
                {
                    if (m_tramitePas.Peruano.sidubigeonacimientoreniec != null)
                    {
                        if (Globales.UbigeoMaestro.TryGetValue(m_tramitePas.Peruano.sidubigeonacimientoreniec, out ubigeo))
                        {
                            lblUbigeoNacimiento.Text = ubigeo.Nombre;
                        }
                        else
                        {
                            lblUbigeoNacimiento.Text = "";
                        }
                    }
                    else
                    {
                        lblUbigeoNacimiento.Text = "";
                    }
                }
                else
                {
                    if (m_tramitePas.Peruano.IdUbigeoNacimiento != null)
                    {
                        if (Globales.UbigeoMaestro.TryGetValue(m_tramitePas.Peruano.IdUbigeoNacimiento, out ubigeo))
                        {
                            lblUbigeoNacimiento.Text = ubigeo.Nombre;
                        }
                        else
                        {
                            lblUbigeoNacimiento.Text = "";
                        }
                    }
                    else
                    {
                        lblUbigeoNacimiento.Text = "";
                    }
                }
            }
            else
            {
                if (Globales.PaisMaestro.ContainsKey(m_tramitePas.Peruano.IdPaisNacimiento))
                {
                    lblUbigeoNacimiento.Text = Globales.PaisMaestro[m_tramitePas.Peruano.IdPaisNacimiento].Nombre;
                }
                else
                {
                    lblUbigeoNacimiento.Text = "";
                }
            }


            // With the limit 15, a 20-character place name lies in 20–26 and gets 9 points.
            TamanioFuente(lblUbigeoNacimiento, 15);

            lblNumeroDoc.Text = m_tramitePas.NumeroDoc;

            if (m_tramitePas.FechaNacimiento != DateTime.MinValue)
            {
                // The month abbreviation comes from the current culture and is upper-cased; under
                // an English culture, 5 March 1990 shows as 05 MAR 1990.
                lblFechaNacimiento.Text = m_tramitePas.FechaNacimiento.Value.ToString("dd MMM yyyy").ToUpper();
            }
            else
            {
                lblFechaNacimiento.Text = "";
            }

            if ((m_pasaporte.FechaExpiracion != DateTime.MinValue))
            {
                lblFechaExpiracion.Text = m_pasaporte.FechaExpiracion.ToString("dd MMM yyyy").ToUpper();
            }
            else
            {
                lblFechaExpiracion.Text = "";
            }

            // Cleared first, so a type with no matching date shows blank instead of the previous
            // passport's date.
            lblFechaEmision.Text = "";
            
            // EXP and EXE show the issue date. Other types show the revalidation date when it is
            // set.
            if( m_tramitePas.IdTipoTramite.ToString().Equals(Globales.ParametroMaestro["ID_TIPOTRAMITE_EXP"])
                || m_tramitePas.IdTipoTramite.ToString().Equals(Globales.ParametroMaestro["ID_TIPOTRAMITE_EXE"]) )
            {
                if ((m_pasaporte.FechaEmision != DateTime.MinValue))
                {
                    lblFechaEmision.Text = m_pasaporte.FechaEmision.ToString("dd MMM yyyy").ToUpper();
                }
            }
            else
            { 
                if( m_pasaporte.FechaRevalidacion.HasValue && m_pasaporte.FechaRevalidacion != DateTime.MinValue )
                {
                    if( m_pasaporte.FechaRevalidacion.HasValue )
                    {
                        lblFechaEmision.Text = m_pasaporte.FechaRevalidacion.Value.ToString("dd MMM yyyy").ToUpper();
                    }
                }                
            }

            if (mrp == null)
            {
                mrp = new Mrp();
            }

            // The machine-readable lines are rebuilt from the current data and overwrite OCRB1 and
            // OCRB2 on the passport object. Surnames are joined by one space. FechaNacimiento must
            // have a value here, or .Value throws.
            m_pasaporte.OCRB1 = LibSimPas.MRVLine1(m_tramitePas.ApellidoPaterno.Trim() + " " + m_tramitePas.ApellidoMaterno.Trim(), m_tramitePas.Nombre.Trim());

            m_pasaporte.OCRB2 = LibSimPas.MRVLine2(m_pasaporte.PasNumero, m_tramitePas.FechaNacimiento.Value, m_tramitePas.Sexo, m_pasaporte.FechaExpiracion);
                                    
            // Both lines are made visible here whatever MostrarOCRB1 and MostrarOCRB2 were set to.
            lblOCRB1.Visible = true;
            lblOCRB2.Visible = true;

            lblOCRB1.Text = m_pasaporte.OCRB1;
            lblOCRB2.Text = m_pasaporte.OCRB2;

        }

        public void MostrarPasaporteDesdeTramitePas(TramitePas tramitePas)
        {
            // A null argument returns with no message and leaves the previous records and labels.
            if (tramitePas == null)
            {
                return;
            }

            try
            {
                m_tramitePas = tramitePas;
                // The passport may be null. The labels taken from the procedure record are still
                // filled below, while the dates, machine-readable lines and barcode are skipped.
                m_pasaporte = tramitePas.Pasaporte;

                if (m_tramitePas == null)
                {
                    MessageBox.Show("Los datos del Trámite del Pasaporte, No se cargaron correctamente.", "Observación", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                Ubigeo ubigeo = null;

                if (m_tramitePas.IdTipoTramite.ToString().Equals(Globales.ParametroMaestro["ID_TIPOTRAMITE_EXP"]))
                {
                    lblExpedicion.Text = "REPUBLICA DEL PERU";
                }
                else if( m_tramitePas.IdTipoTramite.ToString().Equals(Globales.ParametroMaestro["ID_TIPOTRAMITE_REV"]) )
                {
                    lblExpedicion.Text = Globales.ParametroMaestro["TITULO_PAS_REVALIDADO"];
                }

                // The number shown is the procedure record's, not the passport's.
                lblPasNumero.Text = m_tramitePas.PasNumero;

                // Names go through ProcesarCaracteresEspeciales here, unlike in MostrarPersona.
                lblPaterno.Text = LibSimPas.ProcesarCaracteresEspeciales(m_tramitePas.ApellidoPaterno.Trim());
                // Each surname is trimmed and cleaned separately and joined with one space; the
                // paternal part is trimmed again after cleaning.
                lblPaterno.Text = lblPaterno.Text.Trim() + ( " " + LibSimPas.ProcesarCaracteresEspeciales( m_tramitePas.ApellidoMaterno.Trim() )  ) ;

                TamanioFuente(lblPaterno, 32);

                lblNombre.Text = LibSimPas.ProcesarCaracteresEspeciales(m_tramitePas.Nombre.Trim());

                TamanioFuente(lblNombre, 25);

                lblSexo.Text = m_tramitePas.Sexo;

                lblPaisNacionalidad.Text = "PERUANA";

                // This lookup does not read ConsultadoxOblevan, which MostrarPersona uses; here
                // Peruano.ConsOblevan below decides whether the OBLEVAN code replaces the result.
                if (m_tramitePas.Peruano.IdPaisNacimiento == "PER")
                {
                    if (m_tramitePas.Peruano.IdUbigeoNacimiento != null)
                    {
                        if (Globales.UbigeoMaestro.TryGetValue(m_tramitePas.Peruano.IdUbigeoNacimiento, out ubigeo))
                        {
                            lblUbigeoNacimiento.Text = ubigeo.Nombre;
                        }
                        else
                        {
                            lblUbigeoNacimiento.Text = "";
                        }
                    }
                    else
                    {
                        lblUbigeoNacimiento.Text = "";
                    }
                }
                else
                {
                    if (Globales.PaisMaestro.ContainsKey(m_tramitePas.Peruano.IdPaisNacimiento))
                    {
                        lblUbigeoNacimiento.Text = Globales.PaisMaestro[m_tramitePas.Peruano.IdPaisNacimiento].Nombre;
                    }
                    else
                    {
                        lblUbigeoNacimiento.Text = "";
                    }
                }

                if (m_tramitePas.Peruano.ConsOblevan == true)
                {
                    // The OBLEVAN birthplace code is read by its first two digits. Above 25 it
                    // resolves through the province lookup, otherwise through the department
                    // lookup. For example "14…" goes to department and "91…" to province. A null
                    // or shorter code throws and is reported by the catch below. This branch
                    // overrides the birthplace set above.
                    if (Convert.ToInt16(m_tramitePas.Peruano.sidubigeonacimientoreniec.Substring(0, 2)) > 25)
                    {
                        this.lblUbigeoNacimiento.Text = Globales.ServicioRemoto.UbigeoObtenerProvinciaOblevan(m_tramitePas.Peruano.sidubigeonacimientoreniec);
                    }
                    else
                    {
                        this.lblUbigeoNacimiento.Text = Globales.ServicioRemoto.UbigeoObtenerDepartamentoOblevan(m_tramitePas.Peruano.sidubigeonacimientoreniec);
                    }
                }
                
                TamanioFuente(lblUbigeoNacimiento, 15);

                lblNumeroDoc.Text = m_tramitePas.NumeroDoc;

                if (m_tramitePas.FechaNacimiento != DateTime.MinValue)
                {
                    lblFechaNacimiento.Text = m_tramitePas.FechaNacimiento.Value.ToString("dd MMM yyyy").ToUpper();
                }
                else
                {
                    lblFechaNacimiento.Text = "";
                }
                // Expiration and issue dates are only refreshed when the procedure has a passport
                // number and a passport, otherwise they keep their previous text.
                if (m_tramitePas.PasNumero != null && m_pasaporte != null)
                {
                    if ((m_pasaporte.FechaExpiracion != DateTime.MinValue))
                    {
                        lblFechaExpiracion.Text = m_pasaporte.FechaExpiracion.ToString("dd MMM yyyy").ToUpper();
                    }
                    else
                    {
                        lblFechaExpiracion.Text = "";
                    }

                    lblFechaEmision.Text = "";
                    // Only EXP shows the issue date in this path. Every other type falls to the
                    // revalidation date.
                    if( m_tramitePas.IdTipoTramite.ToString().Equals(Globales.ParametroMaestro["ID_TIPOTRAMITE_EXP"]) )
                    {
                        if (m_pasaporte.FechaEmision != DateTime.MinValue)
                        {
                            lblFechaEmision.Text = m_pasaporte.FechaEmision.ToString("dd MMM yyyy").ToUpper();
                        }
                    }
                    else if( m_pasaporte.FechaRevalidacion.HasValue && m_pasaporte.FechaRevalidacion != DateTime.MinValue )
                    {
                        if( m_pasaporte.FechaRevalidacion.HasValue )
                        {
                            lblFechaEmision.Text = m_pasaporte.FechaRevalidacion.Value.ToString("dd MMM yyyy").ToUpper();
                        }
                    }
                }

                if (m_pasaporte != null)
                {
                    // The machine-readable lines use the trimmed raw names, not the cleaned text
                    // shown in the labels, so the two can differ.
                    m_pasaporte.OCRB1 = LibSimPas.MRVLine1(m_tramitePas.ApellidoPaterno.Trim() + " " + m_tramitePas.ApellidoMaterno.Trim(), m_tramitePas.Nombre.Trim());

                    m_pasaporte.OCRB2 = LibSimPas.MRVLine2(m_tramitePas.PasNumero, m_tramitePas.FechaNacimiento.Value, m_tramitePas.Sexo, m_pasaporte.FechaExpiracion);

                    // Unlike MostrarPersona, this path does not change the Visible state of the
                    // machine-readable labels.
                    lblOCRB1.Text = m_pasaporte.OCRB1;
                    lblOCRB2.Text = m_pasaporte.OCRB2;
                }

                // The barcode must be generated before MostrarImagenes so the new "O" image is on
                // the passport when the images are drawn.
                if (m_exeGenerarCB2D == true && m_pasaporte != null)
                {
                    GenerarCB2D();
                }

                // If the procedure had no passport, MostrarImagenes sets the registry caption,
                // clears the boxes and returns.
                MostrarImagenes();
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }

        public void MostrarPersona(Pasaporte pasaporte)
        {
            // A null argument returns silently and, unlike MostrarPersona(), shows no warning.
            if (pasaporte == null)
            {
                return;
            }

            m_pasaporte = pasaporte;

            MostrarPersona();       

        }

        private void GenerarCB2D()
        {
            // The barcode is built from the procedure record and stored on m_tramitePas.Pasaporte,
            // which at the call in MostrarPasaporteDesdeTramitePas is the same object as
            // m_pasaporte.
            Image _img = Sim.Interfaz.Comun.Impresion.GenerarCB2D(m_tramitePas);

            if (_img != null)
            {
                Imagen _imgCB2d = new Imagen();

                // Dictionary.Add throws on a duplicate key, so any existing "O" image is removed
                // first. If generation returns null, the previous barcode stays.
                if (m_tramitePas.Pasaporte.ImagenesPersona.ContainsKey("O"))
                {
                    m_tramitePas.Pasaporte.ImagenesPersona.Remove("O");
                }

                _imgCB2d.NumeroTramite = m_tramitePas.NumeroTramite;
                _imgCB2d.TipoImagen = "O";
                // Stored as bytes, the form MostrarImagenes reads back through a MemoryStream.
                _imgCB2d.ImagenPersona = Validaciones.ConvertirImagenAByte(_img);

                m_tramitePas.Pasaporte.ImagenesPersona.Add("O", _imgCB2d);
            }
        }

        public void ProcesarOCRB_PasSinCCalidad(string cadena, int cantidadSaltos)
        {
            // Null or empty text returns before anything changes, so errores, mrp and the labels
            // keep the previous call's values.
            if (cadena == null)
            {
                return;
            }

            if (cadena.Length == 0)
            {
                return;
            }

            m_CantidadDeSaltos = cantidadSaltos;
            // m_CantidadDeSaltos is what reaches Procesar, as a string.
            m_CantidadDeSaltos = 2;
            m_cadena = cadena;

            // A new Mrp for each call, so no items or errors from an earlier zone remain.
            mrp = new Mrp();

            // Procesar returns true when the zone was read. From here on errores keeps that sense
            // and is set false on every failure path, with the reason in mrp.ErrDescription.
            errores = mrp.Procesar(cadena, m_CantidadDeSaltos.ToString());

            if (errores == true)
            {
                // A document type "P" is looked up by its number in the stored records and
                // repainted from them. Type "I" fills the labels straight from the zone. Any other
                // type changes no label.
                if ((mrp.Data.Items["DocumentType"].ValorProcesado).ToString().ToUpper() == "P")
                {
                    try
                    {
                        // The passport is fetched by the document number read from the zone, with
                        // the same flag MostrarPasaporte(string) passes.
                        m_tramitePas = Globales.ServicioRemoto.PasaporteBuscarPasImagenxPasNumero((mrp.Data.Items["DocumentNumber"].ValorProcesado).ToString(), true);

                        // No match shows nothing new; errores stays true unless the
                        // misread-character check below fails.
                        if (m_tramitePas != null)
                        {
                            m_pasaporte = m_tramitePas.Pasaporte;

                            if (m_tramitePas.IdTipoTramite.ToString().Equals(Globales.ParametroMaestro["ID_TIPOTRAMITE_EXP"]))
                            {
                                lblExpedicion.Text = "REPUBLICA DEL PERU";
                            }
                            else if( m_tramitePas.IdTipoTramite.ToString().Equals(Globales.ParametroMaestro["ID_TIPOTRAMITE_REV"]) )
                            {
                                lblExpedicion.Text = Globales.ParametroMaestro["TITULO_PAS_REVALIDADO"];
                            }

                            m_pasaporte.OCRB1 = LibSimPas.MRVLine1(m_tramitePas.ApellidoPaterno.Trim() + " " + m_tramitePas.ApellidoMaterno.Trim(), m_tramitePas.Nombre.Trim());

                            m_pasaporte.OCRB2 = LibSimPas.MRVLine2(m_tramitePas.PasNumero, m_tramitePas.FechaNacimiento.Value, m_tramitePas.Sexo, m_pasaporte.FechaExpiracion);

                            lblOCRB1.Text = m_pasaporte.OCRB1;
                            lblOCRB2.Text = m_pasaporte.OCRB2;
                        
                            // m_tramitePas is already stored, so MostrarPersona finds both
                            // records, and the images are then drawn from the same passport.
                            MostrarPersona(m_tramitePas.Pasaporte);
                            MostrarImagenes(m_pasaporte);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Errors here are kept on mrp for the caller instead of going to
                        // SimException.LanzarError.
                        errores = false;
                        mrp.ErrDescription = ex.Message.ToString();
                    }
                }
                else if ((mrp.Data.Items["DocumentType"].ValorProcesado).ToString().ToUpper() == "I")
                {
                    // This branch loads no records and leaves the images and stored records from
                    // any previous load.
                    lblPasNumero.Text = (mrp.Data.Items["DocumentNumber"].ValorProcesado).ToString();
                    lblPaterno.Text = (mrp.Data.Items["Names"].Descomposicion["LastName"].ValorProcesado).ToString().ToUpper();

                    TamanioFuente(lblPaterno, 32);

                    lblNombre.Text = (mrp.Data.Items["Names"].Descomposicion["FirstName"].ValorProcesado).ToString().ToUpper();

                    TamanioFuente(lblNombre, 25);

                    // Sex, nationality and country are shown as read and upper-cased, with no
                    // lookup in the master lists.
                    lblSexo.Text = (mrp.Data.Items["Sex"].ValorProcesado).ToString().ToUpper();

                    lblPaisNacionalidad.Text = (mrp.Data.Items["Nationality"].ValorProcesado).ToString().ToUpper();

                    // The zone's Country item is what fills the birthplace label.
                    lblUbigeoNacimiento.Text = (mrp.Data.Items["Country"].ValorProcesado).ToString().ToUpper();

                    TamanioFuente(lblUbigeoNacimiento, 15);

                    DateTime fechaParsed;

                    // The yyMMdd parse maps two-digit years by the current calendar's
                    // TwoDigitYearMax. With the Gregorian default of 2029, "850312" becomes 12 MAR
                    // 1985 and "250312" becomes 12 MAR 2025.
                    if (DateTime.TryParseExact((string)mrp.Data.Items["DateOfBirth"].ValorProcesado, "yyMMdd",
                                                        System.Globalization.CultureInfo.CurrentCulture, System.Globalization.DateTimeStyles.None, out fechaParsed))
                    {
                        lblFechaNacimiento.Text = (fechaParsed).ToString("dd MMM yyyy").ToUpper();
                    }
                    else
                    {
                        lblFechaNacimiento.Text = "";
                    }

                    if (DateTime.TryParseExact((string)mrp.Data.Items["DocumentExpiration"].ValorProcesado, "yyMMdd",
                                                        System.Globalization.CultureInfo.CurrentCulture, System.Globalization.DateTimeStyles.None, out fechaParsed))
                    {
                        lblFechaExpiracion.Text = (fechaParsed).ToString("dd MMM yyyy").ToUpper();
                        // The issue date is not in the zone, so it is shown as expiration minus
                        // six years. For example, 12 MAR 2030 expiration shows 12 MAR 2024.
                        lblFechaEmision.Text = fechaParsed.AddYears(-6).ToString("dd MMM yyyy").ToUpper();
                    }
                    else
                    {
                        lblFechaExpiracion.Text = "";
                        lblFechaEmision.Text = "";
                    }
                }

                // Misread characters count as failure even though the labels were already filled.
                if (mrp.Data.CantidadErrores != 0)
                {
                    errores = false;
                    mrp.ErrDescription = "Caracteres mal leidos: " + Convert.ToString(mrp.Data.CantidadErrores);
                }
            }
            else
            {
                errores = false;
                // Each of the three parts is added only when it has content, each with its own
                // prefix and line break. When all three are empty the description is "".
                mrp.ErrDescription = (mrp.ErrDescription == "" ? "" : "Error de Procesamiento: " + mrp.ErrDescription + Environment.NewLine) +
                                        (mrp.Data.ErrDescription == "" ? "" : "Error: " + mrp.Data.ErrDescription + Environment.NewLine) +
                                        (mrp.Data.CantidadErrores == 0 ? "" : "Caracteres mal leidos: " + Convert.ToString(mrp.Data.CantidadErrores));
            }
        }

        /// <summary>
        /// Stores both records from the argument and redraws labels, then images, with no name
        /// cleaning and no barcode generation.
        /// </summary>
        public void MostrarPasaporte(TramitePas tramitePas)
        {
            if (tramitePas == null)
            {
                return;
            }
            try
            {
                m_tramitePas = tramitePas;
                m_pasaporte = tramitePas.Pasaporte;


                MostrarPersona();
                MostrarImagenes();
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }

        public void MostrarPasaporte(Pasaporte pasaporte)
        {
            if (pasaporte == null)
            {
                return;
            }

            try
            {
                // The previously loaded TramitePas is kept. If none was loaded, MostrarPersona
                // only warns.
                m_pasaporte = pasaporte;

                MostrarPersona(m_pasaporte);
                MostrarImagenes(m_pasaporte);
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }

        /// <summary>
        /// Busca el pasaporte mediante el NumeroPasaporte, se aceptan pasaportes que aun no se los ha expedido.
        /// </summary>
        public void MostrarPasaporte(string pasNumero)
        {
            // The number is stored before the lookup, so it stays even when the lookup fails.
            m_PasNumero = pasNumero;
            try
            {
                m_tramitePas = Globales.ServicioRemoto.PasaporteBuscarPasImagenxPasNumero(m_PasNumero, true);                

                // m_tramitePas must be set before MostrarPersona, which needs both records. A null
                // result throws here and is reported through SimException.
                m_pasaporte = m_tramitePas.Pasaporte;

                MostrarPersona(m_pasaporte);
                MostrarImagenes(m_pasaporte);                
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }

        public void MostrarPasaportePorNumeroTramite(string numeroTramite)
        {
            m_NumeroTramite = numeroTramite;
            try
            {
                // Looked up by procedure number instead of passport number; a null result throws
                // on the next line and is reported below.
                m_tramitePas = Globales.ServicioRemoto.PasaporteBuscarPasImagenxNumeroTramite(m_NumeroTramite, true);

                m_pasaporte = m_tramitePas.Pasaporte;

                MostrarPersona(m_pasaporte);
                MostrarImagenes(m_pasaporte);                
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }

        public void MostrarPasaportePorNumeroTramite(string numeroTramite, string pasNumero)
        {
            m_NumeroTramite = numeroTramite;
            // pasNumero is only stored; the lookup uses the procedure number alone.
            m_PasNumero = pasNumero;
            try
            {
                m_tramitePas = Globales.ServicioRemoto.PasaporteBuscarPasImagenxNumeroTramite(m_NumeroTramite, true);

                m_pasaporte = m_tramitePas.Pasaporte;

                MostrarPersona(m_pasaporte);
                MostrarImagenes(m_pasaporte);
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }

        private void picFoto_Click(object sender, EventArgs e)
        {
            // The full-size viewer opens only when MostrarImgVisor is on, with the caption
            // "Paterno Materno, Nombre".
            if (m_mostrarImgVisor == false)
            {
                return;
            }

            // The viewer receives the bytes of the "F" entry, and m_tramitePas is read for the
            // caption.
            if (m_pasaporte != null && m_pasaporte.ImagenesPersona.Count > 0 && m_pasaporte.ImagenesPersona.ContainsKey("F"))
            {
                FrmFoto frmFoto = new FrmFoto(m_pasaporte.ImagenesPersona["F"].ImagenPersona, m_tramitePas.ApellidoPaterno + ' ' + m_tramitePas.ApellidoMaterno + ", " + m_tramitePas.Nombre, "Foto");
                frmFoto.CerrarOnClickForm = true;
                // Modal, with this control as owner.
                frmFoto.ShowDialog(this);
            }
        }

        /// <summary>
        /// The menu appears only when MostrarImgVisor is on and a TramitePas is loaded.
        /// </summary>
        private void evento_MouseDown(object sender, MouseEventArgs e)
        {
            if (m_mostrarImgVisor == false)
            {
                return;
            }

            if (m_tramitePas != null)
            {
                if (e.Button == MouseButtons.Right)
                {
                    // Control.MousePosition is in screen coordinates, so the menu opens at the
                    // cursor whichever child raised the event.
                    cmsOpcionesVisor.Show(Control.MousePosition.X, Control.MousePosition.Y);
                }
            }
        }

        /// <summary>
        /// Same rules as picFoto_Click, for the "M" signature, with the title "Firma".
        /// </summary>
        private void picFirma_Click(object sender, EventArgs e)
        {
            if (m_mostrarImgVisor == false)
            {
                return;
            }

            if (m_pasaporte != null && m_pasaporte.ImagenesPersona.Count > 0 && m_pasaporte.ImagenesPersona.ContainsKey("M"))
            {
                FrmFoto frmFoto = new FrmFoto(m_pasaporte.ImagenesPersona["M"].ImagenPersona, m_tramitePas.ApellidoPaterno + ' ' + m_tramitePas.ApellidoMaterno + ", " + m_tramitePas.Nombre, "Firma");
                frmFoto.CerrarOnClickForm = true;
                frmFoto.ShowDialog(this);
            }
        }

        private void picFondo_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The left 482 px is the printed page over picFondo. At x 488 the passport photo and
        /// signature are repeated, at 664 the registry ones and at 845 the previous passport's.
        /// picFondo is added last, so it stays behind every other control.
        /// </summary>
        private void InitializeComponent()
        {
            this.label3 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.lblFechaExpiracion = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.lblFechaEmision = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.lblUbigeoNacimiento = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.lblPaisNacionalidad = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.lblSexo = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.lblNombre = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lblPaterno = new System.Windows.Forms.Label();
            this.lblPasNumero = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lblFechaNacimiento = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.lblNumeroDoc = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.lblOCRB2 = new System.Windows.Forms.Label();
            this.lblOCRB1 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblExpedicion = new System.Windows.Forms.Label();
            this.lblreniec = new System.Windows.Forms.Label();
            this.lblrestriccion = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.picFirma2UltimoPas = new System.Windows.Forms.PictureBox();
            this.picFotoUltimoPas = new System.Windows.Forms.PictureBox();
            this.picFirma3 = new System.Windows.Forms.PictureBox();
            this.picFoto5 = new System.Windows.Forms.PictureBox();
            this.picFirma2 = new System.Windows.Forms.PictureBox();
            this.picFoto4 = new System.Windows.Forms.PictureBox();
            this.picFoto3 = new System.Windows.Forms.PictureBox();
            this.picFoto2 = new System.Windows.Forms.PictureBox();
            this.picCB2D = new System.Windows.Forms.PictureBox();
            this.picFirma = new System.Windows.Forms.PictureBox();
            this.picFoto = new System.Windows.Forms.PictureBox();
            this.picFondo = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picFirma2UltimoPas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFotoUltimoPas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFirma3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFoto5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFirma2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFoto4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFoto3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFoto2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCB2D)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFirma)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFoto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFondo)).BeginInit();
            this.SuspendLayout();
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.label3.ForeColor = System.Drawing.Color.Maroon;
            this.label3.Location = new System.Drawing.Point(10, 25);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(101, 17);
            this.label3.TabIndex = 1;
            this.label3.Text = "PASAPORTE";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label20.ForeColor = System.Drawing.Color.Maroon;
            this.label20.Location = new System.Drawing.Point(294, 172);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(145, 7);
            this.label20.TabIndex = 13;
            this.label20.Text = "FECHA DE NACIMIENTO - DATE OF BIRTH";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Font = new System.Drawing.Font("Microsoft Sans Serif", 5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label24.ForeColor = System.Drawing.Color.Maroon;
            this.label24.Location = new System.Drawing.Point(294, 201);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(155, 7);
            this.label24.TabIndex = 14;
            this.label24.Text = "FECHA DE EXPIRACION - DATE OF EXPRITY";
            // 
            // lblFechaExpiracion
            // 
            this.lblFechaExpiracion.AutoSize = true;
            this.lblFechaExpiracion.Font = new System.Drawing.Font("OCR-B-10 BT", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 2);
            this.lblFechaExpiracion.Location = new System.Drawing.Point(308, 209);
            this.lblFechaExpiracion.Name = "lblFechaExpiracion";
            this.lblFechaExpiracion.Size = new System.Drawing.Size(18, 17);
            this.lblFechaExpiracion.TabIndex = 11;
            this.lblFechaExpiracion.Text = "-";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("Microsoft Sans Serif", 5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label22.ForeColor = System.Drawing.Color.Maroon;
            this.label22.Location = new System.Drawing.Point(133, 201);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(132, 7);
            this.label22.TabIndex = 12;
            this.label22.Text = "FECHA DE EMISION - DATE OF ISSUE";
            // 
            // lblFechaEmision
            // 
            this.lblFechaEmision.AutoSize = true;
            this.lblFechaEmision.Font = new System.Drawing.Font("OCR-B-10 BT", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 2);
            this.lblFechaEmision.Location = new System.Drawing.Point(144, 210);
            this.lblFechaEmision.Name = "lblFechaEmision";
            this.lblFechaEmision.Size = new System.Drawing.Size(18, 17);
            this.lblFechaEmision.TabIndex = 15;
            this.lblFechaEmision.Text = "-";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label18.ForeColor = System.Drawing.Color.Maroon;
            this.label18.Location = new System.Drawing.Point(133, 144);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(150, 7);
            this.label18.TabIndex = 18;
            this.label18.Text = "LUGAR DE NACIMIENTO - PLACE OF BIRTH";
            // 
            // lblUbigeoNacimiento
            // 
            this.lblUbigeoNacimiento.Font = new System.Drawing.Font("OCR-B-10 BT", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 2);
            this.lblUbigeoNacimiento.Location = new System.Drawing.Point(144, 153);
            this.lblUbigeoNacimiento.Name = "lblUbigeoNacimiento";
            this.lblUbigeoNacimiento.Size = new System.Drawing.Size(158, 16);
            this.lblUbigeoNacimiento.TabIndex = 19;
            this.lblUbigeoNacimiento.Text = "-";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label10.ForeColor = System.Drawing.Color.Maroon;
            this.label10.Location = new System.Drawing.Point(133, 115);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(109, 7);
            this.label10.TabIndex = 16;
            this.label10.Text = "NACIONALIDAD - NATIONALITY";
            // 
            // lblPaisNacionalidad
            // 
            this.lblPaisNacionalidad.Font = new System.Drawing.Font("OCR-B-10 BT", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 2);
            this.lblPaisNacionalidad.Location = new System.Drawing.Point(144, 123);
            this.lblPaisNacionalidad.Name = "lblPaisNacionalidad";
            this.lblPaisNacionalidad.Size = new System.Drawing.Size(149, 16);
            this.lblPaisNacionalidad.TabIndex = 17;
            this.lblPaisNacionalidad.Text = "-";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label12.ForeColor = System.Drawing.Color.Maroon;
            this.label12.Location = new System.Drawing.Point(294, 145);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(45, 7);
            this.label12.TabIndex = 4;
            this.label12.Text = "SEXO - SEX";
            // 
            // lblSexo
            // 
            this.lblSexo.AutoSize = true;
            this.lblSexo.Font = new System.Drawing.Font("OCR-B-10 BT", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 2);
            this.lblSexo.Location = new System.Drawing.Point(308, 152);
            this.lblSexo.Name = "lblSexo";
            this.lblSexo.Size = new System.Drawing.Size(18, 17);
            this.lblSexo.TabIndex = 5;
            this.lblSexo.Text = "-";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label8.ForeColor = System.Drawing.Color.Maroon;
            this.label8.Location = new System.Drawing.Point(133, 85);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(91, 7);
            this.label8.TabIndex = 2;
            this.label8.Text = "NOMBRES - GIVEN NAME";
            // 
            // lblNombre
            // 
            this.lblNombre.AutoSize = true;
            this.lblNombre.Font = new System.Drawing.Font("OCR-B-10 BT", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 2);
            this.lblNombre.Location = new System.Drawing.Point(144, 93);
            this.lblNombre.Name = "lblNombre";
            this.lblNombre.Size = new System.Drawing.Size(18, 17);
            this.lblNombre.TabIndex = 3;
            this.lblNombre.Text = "-";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label6.ForeColor = System.Drawing.Color.Maroon;
            this.label6.Location = new System.Drawing.Point(133, 54);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(91, 7);
            this.label6.TabIndex = 6;
            this.label6.Text = "APELLIDOS - SUBNAMES";
            // 
            // lblPaterno
            // 
            this.lblPaterno.AutoSize = true;
            this.lblPaterno.BackColor = System.Drawing.Color.Transparent;
            this.lblPaterno.Font = new System.Drawing.Font("OCR-B-10 BT", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 2);
            this.lblPaterno.Location = new System.Drawing.Point(144, 63);
            this.lblPaterno.Name = "lblPaterno";
            this.lblPaterno.Size = new System.Drawing.Size(18, 17);
            this.lblPaterno.TabIndex = 9;
            this.lblPaterno.Text = "-";
            // 
            // lblPasNumero
            // 
            this.lblPasNumero.Font = new System.Drawing.Font("OCR-B-10 BT", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 2);
            this.lblPasNumero.Location = new System.Drawing.Point(144, 35);
            this.lblPasNumero.Name = "lblPasNumero";
            this.lblPasNumero.Size = new System.Drawing.Size(139, 16);
            this.lblPasNumero.TabIndex = 10;
            this.lblPasNumero.Text = "-";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label5.ForeColor = System.Drawing.Color.Maroon;
            this.label5.Location = new System.Drawing.Point(133, 24);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(113, 7);
            this.label5.TabIndex = 7;
            this.label5.Text = "PASAPORTE N° - PASSPORT N°";
            // 
            // lblFechaNacimiento
            // 
            this.lblFechaNacimiento.AutoSize = true;
            this.lblFechaNacimiento.Font = new System.Drawing.Font("OCR-B-10 BT", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 2);
            this.lblFechaNacimiento.Location = new System.Drawing.Point(308, 180);
            this.lblFechaNacimiento.Name = "lblFechaNacimiento";
            this.lblFechaNacimiento.Size = new System.Drawing.Size(18, 17);
            this.lblFechaNacimiento.TabIndex = 8;
            this.lblFechaNacimiento.Text = "-";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label14.ForeColor = System.Drawing.Color.Maroon;
            this.label14.Location = new System.Drawing.Point(133, 172);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(111, 7);
            this.label14.TabIndex = 1;
            this.label14.Text = "DOCUMENTO DE IDENTIDAD N°";
            // 
            // lblNumeroDoc
            // 
            this.lblNumeroDoc.Font = new System.Drawing.Font("OCR-B-10 BT", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 2);
            this.lblNumeroDoc.Location = new System.Drawing.Point(144, 182);
            this.lblNumeroDoc.Name = "lblNumeroDoc";
            this.lblNumeroDoc.Size = new System.Drawing.Size(147, 16);
            this.lblNumeroDoc.TabIndex = 1;
            this.lblNumeroDoc.Text = "-";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label26.Location = new System.Drawing.Point(254, 605);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(209, 12);
            this.label26.TabIndex = 4;
            this.label26.Text = "FIRMA DEL TITULAR - HOLDER\'S SIGNATURE";
            // 
            // lblOCRB2
            // 
            this.lblOCRB2.Font = new System.Drawing.Font("OCR-B-10 BT", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 2);
            this.lblOCRB2.Location = new System.Drawing.Point(6, 259);
            this.lblOCRB2.Name = "lblOCRB2";
            this.lblOCRB2.Size = new System.Drawing.Size(457, 17);
            this.lblOCRB2.TabIndex = 21;
            this.lblOCRB2.Text = "lblOCRB2";
            // 
            // lblOCRB1
            // 
            this.lblOCRB1.Font = new System.Drawing.Font("OCR-B-10 BT", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 2);
            this.lblOCRB1.Location = new System.Drawing.Point(6, 245);
            this.lblOCRB1.Name = "lblOCRB1";
            this.lblOCRB1.Size = new System.Drawing.Size(457, 13);
            this.lblOCRB1.TabIndex = 22;
            this.lblOCRB1.Text = "lblOCRB1";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 4F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label1.ForeColor = System.Drawing.Color.Maroon;
            this.label1.Location = new System.Drawing.Point(3, 229);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(135, 7);
            this.label1.TabIndex = 23;
            this.label1.Text = "FIRMA DEL TITULAR - HOLDER\'S SIGNATURE";
            // 
            // lblExpedicion
            // 
            this.lblExpedicion.AutoSize = true;
            this.lblExpedicion.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblExpedicion.ForeColor = System.Drawing.Color.Maroon;
            this.lblExpedicion.Location = new System.Drawing.Point(127, 0);
            this.lblExpedicion.Name = "lblExpedicion";
            this.lblExpedicion.Size = new System.Drawing.Size(204, 20);
            this.lblExpedicion.TabIndex = 25;
            this.lblExpedicion.Text = "REPUBLICA DEL PERU";
            // 
            // lblreniec
            // 
            this.lblreniec.AutoSize = true;
            this.lblreniec.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblreniec.ForeColor = System.Drawing.Color.Maroon;
            this.lblreniec.Location = new System.Drawing.Point(716, 6);
            this.lblreniec.Name = "lblreniec";
            this.lblreniec.Size = new System.Drawing.Size(64, 17);
            this.lblreniec.TabIndex = 28;
            this.lblreniec.Text = "OBLEVAN";
            // 
            // lblrestriccion
            // 
            this.lblrestriccion.AutoSize = true;
            this.lblrestriccion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblrestriccion.ForeColor = System.Drawing.Color.Red;
            this.lblrestriccion.Location = new System.Drawing.Point(482, 216);
            this.lblrestriccion.Name = "lblrestriccion";
            this.lblrestriccion.Size = new System.Drawing.Size(0, 13);
            this.lblrestriccion.TabIndex = 30;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.label2.ForeColor = System.Drawing.Color.Maroon;
            this.label2.Location = new System.Drawing.Point(516, 6);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(114, 17);
            this.label2.TabIndex = 32;
            this.label2.Text = "MIGRACIONES";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.label4.ForeColor = System.Drawing.Color.Maroon;
            this.label4.Location = new System.Drawing.Point(852, 7);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(149, 17);
            this.label4.TabIndex = 39;
            this.label4.Text = "FOTO ULTIMO PAS";
            // 
            // picFirma2UltimoPas
            // 
            this.picFirma2UltimoPas.Location = new System.Drawing.Point(845, 230);
            this.picFirma2UltimoPas.Name = "picFirma2UltimoPas";
            this.picFirma2UltimoPas.Size = new System.Drawing.Size(174, 41);
            this.picFirma2UltimoPas.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picFirma2UltimoPas.TabIndex = 40;
            this.picFirma2UltimoPas.TabStop = false;
            // 
            // picFotoUltimoPas
            // 
            this.picFotoUltimoPas.Location = new System.Drawing.Point(845, 25);
            this.picFotoUltimoPas.Name = "picFotoUltimoPas";
            this.picFotoUltimoPas.Size = new System.Drawing.Size(174, 202);
            this.picFotoUltimoPas.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picFotoUltimoPas.TabIndex = 38;
            this.picFotoUltimoPas.TabStop = false;
            // 
            // picFirma3
            // 
            this.picFirma3.Location = new System.Drawing.Point(488, 229);
            this.picFirma3.Name = "picFirma3";
            this.picFirma3.Size = new System.Drawing.Size(171, 41);
            this.picFirma3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picFirma3.TabIndex = 33;
            this.picFirma3.TabStop = false;
            // 
            // picFoto5
            // 
            this.picFoto5.Location = new System.Drawing.Point(488, 24);
            this.picFoto5.Name = "picFoto5";
            this.picFoto5.Size = new System.Drawing.Size(171, 202);
            this.picFoto5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picFoto5.TabIndex = 31;
            this.picFoto5.TabStop = false;
            // 
            // picFirma2
            // 
            this.picFirma2.Location = new System.Drawing.Point(664, 229);
            this.picFirma2.Name = "picFirma2";
            this.picFirma2.Size = new System.Drawing.Size(176, 41);
            this.picFirma2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picFirma2.TabIndex = 29;
            this.picFirma2.TabStop = false;
            // 
            // picFoto4
            // 
            this.picFoto4.Location = new System.Drawing.Point(664, 24);
            this.picFoto4.Name = "picFoto4";
            this.picFoto4.Size = new System.Drawing.Size(176, 202);
            this.picFoto4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picFoto4.TabIndex = 27;
            this.picFoto4.TabStop = false;
            // 
            // picFoto3
            // 
            this.picFoto3.Location = new System.Drawing.Point(366, 30);
            this.picFoto3.Name = "picFoto3";
            this.picFoto3.Size = new System.Drawing.Size(89, 106);
            this.picFoto3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picFoto3.TabIndex = 26;
            this.picFoto3.TabStop = false;
            this.picFoto3.Visible = false;
            // 
            // picFoto2
            // 
            this.picFoto2.Location = new System.Drawing.Point(366, 30);
            this.picFoto2.Name = "picFoto2";
            this.picFoto2.Size = new System.Drawing.Size(90, 106);
            this.picFoto2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picFoto2.TabIndex = 20;
            this.picFoto2.TabStop = false;
            // 
            // picCB2D
            // 
            this.picCB2D.Location = new System.Drawing.Point(146, 230);
            this.picCB2D.Name = "picCB2D";
            this.picCB2D.Size = new System.Drawing.Size(313, 42);
            this.picCB2D.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picCB2D.TabIndex = 3;
            this.picCB2D.TabStop = false;
            // 
            // picFirma
            // 
            this.picFirma.Location = new System.Drawing.Point(3, 172);
            this.picFirma.Name = "picFirma";
            this.picFirma.Size = new System.Drawing.Size(115, 41);
            this.picFirma.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picFirma.TabIndex = 3;
            this.picFirma.TabStop = false;
            this.picFirma.Click += new System.EventHandler(this.picFirma_Click);
            // 
            // picFoto
            // 
            this.picFoto.Location = new System.Drawing.Point(4, 42);
            this.picFoto.Name = "picFoto";
            this.picFoto.Size = new System.Drawing.Size(112, 134);
            this.picFoto.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picFoto.TabIndex = 2;
            this.picFoto.TabStop = false;
            this.picFoto.Click += new System.EventHandler(this.picFoto_Click);
            // 
            // picFondo
            // 
            this.picFondo.Image = global::Torbeto.Sim.Interfaz.Comun.Properties.Resources.FondoPasaporte;
            this.picFondo.Location = new System.Drawing.Point(0, 0);
            this.picFondo.Name = "picFondo";
            this.picFondo.Size = new System.Drawing.Size(482, 276);
            this.picFondo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picFondo.TabIndex = 24;
            this.picFondo.TabStop = false;
            this.picFondo.Click += new System.EventHandler(this.picFondo_Click);
            // 
            // VisorPasaporte
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Controls.Add(this.picFoto2);
            this.Controls.Add(this.picFirma2UltimoPas);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.picFotoUltimoPas);
            this.Controls.Add(this.picFirma3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.picFoto5);
            this.Controls.Add(this.lblrestriccion);
            this.Controls.Add(this.picFirma2);
            this.Controls.Add(this.lblreniec);
            this.Controls.Add(this.picFoto4);
            this.Controls.Add(this.picFoto3);
            this.Controls.Add(this.lblNombre);
            this.Controls.Add(this.lblPaterno);
            this.Controls.Add(this.lblExpedicion);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblOCRB2);
            this.Controls.Add(this.lblOCRB1);
            this.Controls.Add(this.label26);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.picCB2D);
            this.Controls.Add(this.picFirma);
            this.Controls.Add(this.label24);
            this.Controls.Add(this.picFoto);
            this.Controls.Add(this.lblFechaExpiracion);
            this.Controls.Add(this.label22);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lblFechaEmision);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.lblNumeroDoc);
            this.Controls.Add(this.lblUbigeoNacimiento);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.lblFechaNacimiento);
            this.Controls.Add(this.lblPaisNacionalidad);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.lblPasNumero);
            this.Controls.Add(this.lblSexo);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.picFondo);
            this.Name = "VisorPasaporte";
            this.Size = new System.Drawing.Size(1021, 275);
            ((System.ComponentModel.ISupportInitialize)(this.picFirma2UltimoPas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFotoUltimoPas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFirma3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFoto5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFirma2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFoto4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFoto3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFoto2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCB2D)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFirma)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFoto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFondo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// components is disposed only when not null; base.Dispose disposes the child controls
        /// added in InitializeComponent.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
