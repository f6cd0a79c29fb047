/*
 * Screen for web procedures of the exoneración TAE type, with two modes chosen by radio buttons.
 * In the first mode, a date range fills a grid of procedures that are not in state "R", and
 * entering a row shows its applicant and state. In the second mode, the procedure number is typed
 * and looked up, validated and shown with its list of stored PDFs. Entering a PDF row writes its
 * bytes to a fixed file in a tempETW folder under the user's Personal folder and opens it with the
 * shell. The tempETW folder is created on load and emptied on load, on clearing and before each
 * PDF is written.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Comun;
using System.Drawing.Imaging;
using System.IO;

namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmListExoTAEweb : Form
    {
        
        /// <summary>
        /// Procedure currently shown; set by btnBuscar_Click or by entering a row of the list grid,
        /// and set back to null by LimpiarT.
        /// </summary>
        private TramiteInm v_TramiteInm;
        /// <summary>
        /// Applicant of the current procedure, read through PersonaLeer by its IdPersona.
        /// </summary>
        private Entidad.Persona m_persona;
        private string rutaArchivoA, rutaArchivoR;
        private bool modificar = false;
        private string rd="";
        private ArchivoPDF ImgAModRG_A, ImgAModRG_R;
        /// <summary>
        /// PDFs of the looked-up procedure, as returned by ImagenArchivoPDFListar, and bound to
        /// dtgDigRG only when not empty.
        /// </summary>
        private List<ArchivoPDF> v_objListImagenRG;
        private List<BeneficiarioTramite> v_objBenefTramite;

        /// <summary>
        /// Raw service result for the date range; col22TramiteWeb holds the same items minus state
        /// "R" and is the list bound to dtGListExoTaeWeb.
        /// </summary>
        private List<Tramite> colTramiteWeb = new List<Tramite>();
        private List<Tramite> col22TramiteWeb = new List<Tramite>();
        //Fecha actual
        private DateTime fecAct = Globales.ServicioRemoto.FechaActual().Date;

        #region Constructor(es)

        public FrmListExoTAEweb()
        {
            InitializeComponent();
        }

        #endregion

        #region Metodos

        private void ctlImgA_Click(object sender, EventArgs e)
        {

        }

        private void ctlVerA_Click(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Lookup by typed number, in this order: reject blank input, read the procedure, require
        /// type EXO_TAE, a number starting with "SW" and a state other than "R", then fill the
        /// applicant fields and state label, show observations, enable buttons by permission and
        /// load the PDF grid. Each rejection shows a message, focuses the number box and returns,
        /// leaving it editable.
        /// </summary>
        private void btnBuscar_Click(object sender, EventArgs e)
        {
            if (ctlNumExp.Text.Trim() == "")
            {
                MessageBox.Show("Ingrese el número de Trámite.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                ctlNumExp.Focus();
                return;
            }

            v_TramiteInm = Globales.ServicioRemoto.TramiteInmLeer(ctlNumExp.Text, false);
            if (v_TramiteInm == null)
            {
                MessageBox.Show("No se encontró ningún Trámite.\nVerificar", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                ctlNumExp.Focus();
                return;
            }

            // The permission is read once and drives both the image/save buttons and the
            // modify/delete buttons below.
            bool v_PermisoGrabar = Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador,
                "GRABAR_ESCANEO_TITULO_INM", false, true);

            if (v_TramiteInm != null)
            {
               
                if (v_TramiteInm.IdTipoTramite != (int)TipoTramiteIMN.EXO_TAE)
                {
                    MessageBox.Show("El Trámite tiene que ser de Exoneración TAE y realizado vía WEB.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    ctlNumExp.Focus();
                    return;
                }
                // A wrong type and a missing "SW" prefix show the same message, so the user cannot
                // tell which check failed.
                if (v_TramiteInm.NumeroTramite.Substring(0,2) != "SW")
                {
                    MessageBox.Show("El Trámite tiene que ser de Exoneración TAE y realizado vía WEB.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    ctlNumExp.Focus();
                    return;
                }

                if (v_TramiteInm.EstadoActual == "R")
                {
                    MessageBox.Show("El Trámite está Anulado.\nBuscar otro trámite de Exoneración TAE.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    ctlNumExp.Focus();
                    return;
                }

                if (!false)
                {
                    m_persona = Globales.ServicioRemoto.PersonaLeer(v_TramiteInm.IdPersona);
                    if (m_persona != null)
                    {
                        // A person record with an empty Guid is handled the same way as no record
                        // at all.
                        if (m_persona.IdPersona != Guid.Empty)
                        {
                            ctlApellidos.Text = m_persona.ApellidoPaterno.Trim() + " " + m_persona.ApellidoMaterno.Trim();
                            ctlNombres.Text = m_persona.Nombre.Trim();
                            // The birth date is converted and printed with the current culture's
                            // default format, which includes the time part.
                            ctlFecNac.Text = Convert.ToDateTime(m_persona.FechaNacimiento).ToString();
                            ctlNumExp.Text = v_TramiteInm.NumeroTramite;
                            // Maps the one-letter state code to a label; for example "P" becomes
                            // "PENDIENTE". A code outside the eight listed leaves the label empty.
                            string tram = "";
                            if (v_TramiteInm.EstadoActual == "D")
                            {
                                tram = "DENEGADO";
                            }
                            if (v_TramiteInm.EstadoActual == "S")
                            {
                                tram = "SUSTRACCION DE LA MATERIA";
                            }
                            if (v_TramiteInm.EstadoActual == "E")
                            {
                                tram = "DESISTIDO";
                            }
                            if (v_TramiteInm.EstadoActual == "A")
                            {
                                tram = "APROBADO";
                            }
                            if (v_TramiteInm.EstadoActual == "R")
                            {
                                tram = "ANULADO";
                            }
                            if (v_TramiteInm.EstadoActual == "P")
                            {
                                tram = "PENDIENTE";
                            }
                            if (v_TramiteInm.EstadoActual == "B")
                            {
                                tram = "ABANDONO";
                            }
                            if (v_TramiteInm.EstadoActual == "N")
                            {
                                tram = "NO PRESENTADA";
                            }
                            lblEstaTram.Text = tram;
                        }
                        else
                        {
                            MessageBox.Show("El Trámite NO está Asociado a una persona.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            ctlNumExp.Focus();
                            return;
                        }
                    }
                    else
                    {
                        MessageBox.Show("El Trámite NO está Asociado a una persona.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        ctlNumExp.Focus();
                        return;
                    }
                }
                if (v_TramiteInm.IdTipoTramite == (int)TipoTramiteIMN.EXO_TAE)
                {
                    ctlDescripcion.Text = v_TramiteInm.Observaciones;
                }
                else
                {
                    ctlDescripcion.Text = "";
                    btnBuscar.Enabled = false;

                    btnCargarImagenA.Enabled = false;
                    btnCargarImagenR.Enabled = false;
                    ctlVerA.Enabled = false;
                    ctlVerR.Enabled = false;
                    btnGrabar.Enabled = false;
                    return;
                }

                if (v_TramiteInm.EstadoActual != "R")
                {
                    // The reverse-image button is enabled whatever the permission, while
                    // load-image and save follow it.
                    btnCargarImagenA.Enabled = v_PermisoGrabar;
                    btnCargarImagenR.Enabled = true;
                    btnGrabar.Enabled = v_PermisoGrabar;
                    cargarImagenes(v_TramiteInm.NumeroTramite);
                }
            }

            btnModificar.Enabled = v_PermisoGrabar;
            btnEliminar.Enabled = v_PermisoGrabar;
            // The number box is locked after a successful lookup so the shown data stays matched
            // to it; Limpiar unlocks it again in typed-number mode.
            ctlNumExp.ReadOnly = true;
        }

        private void btnLimpiar_Click(object sender, EventArgs e)
        {
            // Form state is reset before the temp PDFs are deleted; the read-only state of the
            // number box is then restored to match the selected mode.
            LimpiarT();
            LimpiarPDF();

            if (rdB2.Checked == true)
            {
                ctlNumExp.ReadOnly = false;
            }
            if (rdB1.Checked == true)
            {
                ctlNumExp.ReadOnly = true;
            }


        }
        /// <summary>
        /// Puts the form back to its empty state: clears the data group, drops every loaded object,
        /// unbinds both grids, disables the action buttons and resets both date pickers. The
        /// permission check at the end only disables buttons that were already disabled above.
        /// </summary>
        public void LimpiarT()
        {
            Funciones.LimpiarControles(grpDatos, true, false, true);
            ctlDescripcion.Text = "";
            btnBuscar.Enabled = true;
            btnCargarImagenA.Enabled = false;
            btnCargarImagenR.Enabled = false;
            btnGrabar.Enabled = false;
            ctlImgA.Image = null;
            ctlImgA.Visible = false;
            ctlImgR.Image = null;
            ctlImgR.Visible = false;
            modificar = false;
            ImgAModRG_A = null;
            ImgAModRG_R = null;
            v_objListImagenRG = null;
            ctlVerA.Enabled = false;
            ctlVerR.Enabled = false;
            rd = "";
            m_persona = null;
            v_TramiteInm = null;
            v_objListImagenRG = null;
            dtgDigRG.DataSource = null;
            btnModificar.Enabled = false;
            btnEliminar.Enabled = false;
            btnCargarImagenA.Enabled = false;
            if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador,
                "GRABAR_ESCANEO_TITULO_INM", false, true) == false)
            {
                btnModificar.Enabled = false;
                btnGrabar.Enabled = false;
                btnEliminar.Enabled = false;
                btnCargarImagenA.Enabled = false;
            }
            // Only the binding is dropped; colTramiteWeb and col22TramiteWeb keep their items
            // until the next listing.
            dtGListExoTaeWeb.DataSource = null;

            //se carga fechaActual en ctlFecIni, ctlFecFin
            ctlFecIni.Value = fecAct;
            // fecAct is the server date taken once when the form was built, so a form left open
            // keeps resetting to that day.
            ctlFecFin.Value = fecAct;

            dtgDigRG.DataSource = null;
            lblEstaTram.Text = "";
        }

        /// <summary>
        /// Empties the tempETW folder and then deletes ExoTAEweb.pdf, showing a message if either
        /// step hits an IOException, which is what happens when a viewer still holds the file. The
        /// first call's result is ignored; only the second attempt decides the message.
        /// </summary>
        public void LimpiarPDF()
        {
            string executableFileDirectory = Path.GetDirectoryName(Application.ExecutablePath);
            string tempDestino = Environment.GetFolderPath(System.Environment.SpecialFolder.Personal); //ruta temporal
            eliminar_archivos(tempDestino + "\\tempETW\\");

            //Eliminar documento actual
            if (eliminar_archivos(tempDestino + "\\tempETW\\") == false)
            {
                MessageBox.Show("Cierre el .pdf que tiene abierto.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            if (eliminar_archivo(tempDestino + "\\tempETW\\ExoTAEweb.pdf") == false)
            {
                MessageBox.Show("Cierre el .pdf que tiene abierto.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// When the service returns an empty list, dtgDigRG keeps whatever DataSource it had
        /// before.
        /// </summary>
        private void cargarImagenes(string numeroTramite)
        {
            v_objListImagenRG = Globales.ServicioRemoto.ImagenArchivoPDFListar(numeroTramite);

            if (v_objListImagenRG.Count > 0)
            {
                dtgDigRG.DataSource = v_objListImagenRG;
            }
        }

        private void btnCerrar_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion

        /// <summary>
        /// Opens the PDF of the entered row, but only when the row index as text differs from
        /// dtgDigRG.Tag. The preview image is cleared first, then the bound ArchivoPDF is handed to
        /// CargarDatosConvenioSeleccionado.
        /// </summary>
        private void dtgDigRG_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (dtgDigRG.Rows.Count > 0)
            {
                if (dtgDigRG.Rows[e.RowIndex] != null)
                {
                    if (!e.RowIndex.ToString().Equals(dtgDigRG.Tag))
                    {
                        //Limpiar datos de la imagen digitalizada de RG
                        LimpiarConvenioMTPESeleccionado();

                        // The cast holds because dtgDigRG is bound only to v_objListImagenRG, a
                        // List of ArchivoPDF.
                        ArchivoPDF TramiteSeleccionado = (ArchivoPDF)dtgDigRG.Rows[e.RowIndex].DataBoundItem;

                        //Actualizar datos en pantalla
                        CargarDatosConvenioSeleccionado(TramiteSeleccionado);

                    }
                }
            }
        }

        /// <summary>
        /// Clears only the front preview image and its held ArchivoPDF; the reverse image is left
        /// alone.
        /// </summary>
        private void LimpiarConvenioMTPESeleccionado()
        {
            ctlImgA.Image = null;
            ctlImgA.Visible = false;
            ImgAModRG_A = null;
        }

        /// <summary>
        /// Returns false only for an IOException; other exceptions reach the caller. File.Delete
        /// does not throw for a file that does not exist, so a missing file counts as deleted.
        /// </summary>
        private bool eliminar_archivo(string archivo)
        {
            try
            {
                System.IO.File.Delete(archivo);
                return true;
            }
            catch (System.IO.IOException)
            {
                return false;
            }
        }

        /// <summary>
        /// Stops at the first file that cannot be deleted, so files listed before it are already
        /// gone when false comes back. A missing folder raises DirectoryNotFoundException, which is
        /// an IOException, so it also returns false.
        /// </summary>
        private bool eliminar_archivos(string directorio)
        {
            string[] files; bool eliminado;
            try
            {
                files = System.IO.Directory.GetFiles(directorio);
                foreach (string file in files)
                {
                    System.IO.File.Delete(file);
                }
                eliminado = true;
            }
            catch (System.IO.IOException)
            {
                eliminado = false;
            }
            return eliminado;
        }
        /// <summary>
        /// Writes the selected PDF to the single fixed file tempETW\ExoTAEweb.pdf and opens it.
        /// Because the name never changes, the folder must be emptied first; if the viewer still
        /// holds the previous file, a message is shown and nothing new is written or opened.
        /// </summary>
        private void CargarDatosConvenioSeleccionado(ArchivoPDF TramiteSeleccionado)
        {
            //Eliminar documento actual
            string executableFileDirectory = Path.GetDirectoryName(Application.ExecutablePath);
            string tempDestino = Environment.GetFolderPath(System.Environment.SpecialFolder.Personal); //ruta temporal
            if (eliminar_archivos(tempDestino + "\\tempETW\\") == false)
            {
                MessageBox.Show("Cierre el .pdf que tiene abierto.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            if (eliminar_archivo(tempDestino + "\\tempETW\\ExoTAEweb.pdf") == false)
            {
                MessageBox.Show("Cierre el .pdf que tiene abierto.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            string phat = "";
            string path = Path.GetDirectoryName(Application.ExecutablePath);

            string tempDestino2 = Environment.GetFolderPath(System.Environment.SpecialFolder.Personal); //ruta temporal
            phat = tempDestino2 + "\\tempETW\\" + "ExoTAEweb.pdf";

            // ---------------Lee la Imagen seleccionada y la descarga en la ruta indicada
            string fichero = phat;
            // FileMode.Create creates the file or truncates an existing one, so the written bytes
            // fully replace earlier content.
            FileStream sw11 = new FileStream(fichero, FileMode.Create, FileAccess.Write);
            sw11.Write(TramiteSeleccionado.imagArchivoPDF, 0, TramiteSeleccionado.imagArchivoPDF.Length);//pdf
            sw11.Close();

            System.Diagnostics.Process ps = new System.Diagnostics.Process();
            ps.StartInfo.FileName = phat;
            // Starting a process with a document path relies on shell execution to open it in the
            // program associated with PDF files.
            ps.Start();
            // Close releases the process handle only; it does not wait for the viewer or end it,
            // so the viewer can keep the file locked afterwards.
            ps.Close();
        }

        /// <summary>
        /// Returns false when the permission check, called here with true as its third argument,
        /// fails, and true otherwise.
        /// </summary>
        private bool Permisos2()
        {
            bool v_HabilitarControles = true;

            if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador,
                "GRABAR_ESCANEO_TITULO_INM", true, true) == false)
            {
                return v_HabilitarControles = false;
            }

            return v_HabilitarControles;

        }

        #region EVENTOS

        /// <summary>
        /// Starts with the action buttons disabled and, since rdB1 is checked at design time, with
        /// the number box locked. It creates the tempETW folder when missing and then empties it,
        /// so files left from an earlier session are removed.
        /// </summary>
        private void FrmDigitalizarRG_Load(object sender, EventArgs e)
        {
            btnModificar.Enabled = false;
            btnGrabar.Enabled = false;
            btnEliminar.Enabled = false;
            btnCargarImagenA.Enabled = false;
            if (rdB1.Checked == true)
            {
                ctlNumExp.ReadOnly = true;
            }

            //Creando ruta para la imagen descargada
            string tempDestino = Environment.GetFolderPath(System.Environment.SpecialFolder.Personal); //ruta temporal
            if (!Directory.Exists(tempDestino + "\\tempETW"))
            {
                // CreateDirectory also creates missing parent folders and does nothing if the
                // folder already exists.
                Directory.CreateDirectory(tempDestino + "\\tempETW" + "\\");
            }

            //Eliminar el contenido:
            string executableFileDirectory = Path.GetDirectoryName(Application.ExecutablePath);
            string tempDestino2 = Environment.GetFolderPath(System.Environment.SpecialFolder.Personal); //ruta temporal
            // This first attempt uses the path without a trailing separator and its result is
            // ignored; the checked attempt follows.
            eliminar_archivos(tempDestino2 + "\\tempETW");
            if (eliminar_archivos(tempDestino2 + "\\tempETW\\") == false)
            {
                MessageBox.Show("Cierre el .pdf que tiene abierto.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            if (eliminar_archivo(tempDestino2 + "\\tempETW\\ExoTAEweb.pdf") == false)
            {
                MessageBox.Show("Cierre el .pdf que tiene abierto.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void btnVerPDF_Click(object sender, EventArgs e)
        {    
        }

        //busca por fechas y muestra en lista los trámites web de exoneración TAE no anulados
        private void btnListExoTAEweb_Click(object sender, EventArgs e)
        {
            // Both branches give the same bounds: f1 is the start day at midnight and f2 the
            // midnight after the end day, so the end day is fully included. For example, start on
            // the 3rd and end on the 5th give bounds of the 3rd at 00:00 and the 6th at 00:00.
            // Only the branch with differing days checks for a reversed range.
            DateTime f1, f2;
            if (ctlFecIni.Value.Date != ctlFecFin.Value.Date)
            {
                f1 = ctlFecIni.Value.Date;
                f2 = ctlFecFin.Value.Date.AddDays(1);

                if (ctlFecIni.Value.Date > ctlFecFin.Value.Date)
                {
                    MessageBox.Show("Vuelva a eligir la fecha de busqueda.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    ctlFecIni.Focus();
                    return;
                }
            }
            else
            {
                f1 = ctlFecIni.Value.Date;
                f2 = ctlFecFin.Value.Date.AddDays(1);
            }

            int v_nIdOperador;
            string scodEtapa;
            int tipoTram;
            // The operator id comes from the parameter EXTAE_ID_OPERADOR; Convert.ToInt32 throws
            // if it is not a whole number.
            v_nIdOperador =Convert.ToInt32(Globales.ServicioRemoto.ParametroLeerUnParam("EXTAE_ID_OPERADOR"));
            scodEtapa = "100";
            // Stage "100", type 65 and "T" are fixed values passed to the service together with
            // the bounds and the operator.
            tipoTram=65;
            colTramiteWeb = Globales.ServicioRemoto.CETramiteInmWebxEtapaOperador(
                f1, f2, tipoTram, "T", v_nIdOperador, scodEtapa);

            // The message appears only when the service returns nothing, and in that case the grid
            // keeps its previous rows. If every record returned is in state "R", the grid is bound
            // to an empty list without any message.
            if (colTramiteWeb.Count > 0)
            {                
                // The grid is unbound before col22TramiteWeb is cleared and refilled, because it
                // is the same list instance the grid was showing.
                dtGListExoTaeWeb.DataSource = null;
                col22TramiteWeb.Clear();
                for (int i = 0; i < colTramiteWeb.Count; i++)
                {
                    if (colTramiteWeb[i].EstadoActual != "R")
                    {
                        col22TramiteWeb.Add(colTramiteWeb[i]);
                    }
                }

                dtGListExoTaeWeb.DataSource = col22TramiteWeb;
            }
            else
            {
                MessageBox.Show("No existe ningún Registro Encontrado con la fecha de busqueda.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                ctlFecIni.Focus();
                return;
            }
        }


        /// <summary>
        /// Shows the entered list row: puts its number in ctlNumExp and maps its state with the
        /// same codes as btnBuscar_Click. It then reads the full procedure again by that number to
        /// show its observations and fills the applicant fields. The PDF grid is not reloaded here.
        /// </summary>
        private void dtGListExoTaeWeb_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (dtGListExoTaeWeb.Rows.Count > 0)
            {
                if (dtGListExoTaeWeb.Rows[e.RowIndex] != null)
                {
                    if (!e.RowIndex.ToString().Equals(dtGListExoTaeWeb.Tag))
                    {
                        Tramite TramiteSeleccionado = (Tramite)dtGListExoTaeWeb.Rows[e.RowIndex].DataBoundItem;

                        ctlNumExp.Text = TramiteSeleccionado.NumeroTramite;
                        string tram = "";
                        if (TramiteSeleccionado.EstadoActual == "D")
                        {
                            tram = "DENEGADO";
                        }
                        if (TramiteSeleccionado.EstadoActual == "S")
                        {
                            tram = "SUSTRACCION DE LA MATERIA";
                        }
                        if (TramiteSeleccionado.EstadoActual == "E")
                        {
                            tram = "DESISTIDO";
                        }
                        if (TramiteSeleccionado.EstadoActual == "A")
                        {
                            tram = "APROBADO";
                        }
                        if (TramiteSeleccionado.EstadoActual == "R")
                        {
                            tram = "ANULADO";
                        }
                        if (TramiteSeleccionado.EstadoActual == "P")
                        {
                            tram = "PENDIENTE";
                        }
                        if (TramiteSeleccionado.EstadoActual == "B")
                        {
                            tram = "ABANDONO";
                        }
                        if (TramiteSeleccionado.EstadoActual == "N")
                        {
                            tram = "NO PRESENTADA";
                        }
                        lblEstaTram.Text = tram;
                        v_TramiteInm = Globales.ServicioRemoto.TramiteInmLeer(ctlNumExp.Text, false);
                        ctlDescripcion.Text = v_TramiteInm.Observaciones;


                        // The person is read with the list row's IdPersona, not with the one of
                        // the procedure read just above.
                        m_persona = Globales.ServicioRemoto.PersonaLeer(TramiteSeleccionado.IdPersona);
                        if (m_persona != null)
                        {
                            if (m_persona.IdPersona != Guid.Empty)
                            {
                                ctlApellidos.Text = m_persona.ApellidoPaterno.Trim() + " " + m_persona.ApellidoMaterno.Trim();
                                ctlNombres.Text = m_persona.Nombre.Trim();
                                ctlFecNac.Text = Convert.ToDateTime(m_persona.FechaNacimiento).ToString();
                            }
                            else
                            {
                                MessageBox.Show("El Trámite NO está Asociado a una persona.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                ctlNumExp.Focus();
                                return;
                            }
                        }
                        else
                        {
                            MessageBox.Show("El Trámite NO está Asociado a una persona.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            ctlNumExp.Focus();
                            return;
                        }


                    }
                }
            }
        }

        /// <summary>
        /// CheckedChanged fires for both checking and unchecking, so the branch runs only when rdB1
        /// has just become selected. Switching modes raises both handlers, so LimpiarT runs twice
        /// on each switch.
        /// </summary>
        private void rdB1_CheckedChanged(object sender, EventArgs e)
        {
            if (rdB2.Checked == false)
            {
                ctlNumExp.ReadOnly = true;
                grBxListar.Enabled = true;
            }
            LimpiarT();
        }

        /// <summary>
        /// Mirror of rdB1_CheckedChanged: when this mode is selected, the number box becomes
        /// editable and the date-list group is disabled; the form is cleared in either case.
        /// </summary>
        private void rdB2_CheckedChanged(object sender, EventArgs e)
        {
            if (rdB1.Checked == false)
            {
                ctlNumExp.ReadOnly = false;
                grBxListar.Enabled = false;
            }
            LimpiarT();
        }

        #endregion
    }

}
