/*
 * Decides which trámite and images apply to a person, converts images for storage and printing,
 * and validates a typed trámite number before a PTP card is printed. Validation walks a chain of
 * remote-service calls and fills the shared fields m_tramite, m_tramiteDuplicado, m_idTramite and
 * m_persona. LeerNumeroCPTP and VerificarImpresionCPTP later read those fields. For type 95 and
 * data-modification trámites, m_tramite is briefly swapped to the card's trámite and then
 * restored, so the order of these steps matters. ValidateEjec, volverImprimir and
 * bImpresoNotificacion are flags shared with other handlers of the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Interfaz.Comun.UserControls;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Gma.QrCodeNet.Encoding;
using Gma.QrCodeNet.Encoding.Windows.Render;
using Torbeto.Sim.Entidad;

namespace Torbeto.Sim.Interfaz.Inm
{
    internal partial class FrmImpresionCPTP : Form
    {
        /// <summary>
        /// Starts from an empty TramiteInm and replaces it only with a candidate whose Imagenes
        /// list is non-empty. The caller therefore gets a blank object rather than null when no
        /// candidate qualifies. The PER_TEM_PER_VEN search runs first and the DUP_CPTP search
        /// second. For example, if both the latest PER_TEM_PER_VEN trámite and the latest DUP_CPTP
        /// trámite carry images, the DUP_CPTP one is returned.
        /// </summary>
        private TramiteInm tramiteconimagenes(Guid uidpersona)
        {
            TramiteInm otramiteconimagen = new TramiteInm();
            // Only the first element of the returned list is used; an empty list skips the whole
            // PER_TEM_PER_VEN branch.
            List<TramiteInm> listatram = Globales.ServicioRemoto.TramiteInmLeerElUltimo(uidpersona, Convert.ToInt32(Torbeto.Sim.Comun.TipoTramiteIMN.PER_TEM_PER_VEN));
            if (listatram.Count > 0)
            {
                int vcert=0;
                // A zero result reads the trámite itself first and falls back to the person's
                // latest PTP trámite. A non-zero result tries the same two sources in reverse
                // order.
                vcert = Globales.ServicioRemoto.CarnetPTPValidarCCMPendientePersona(listatram[0].IdPersona);
                if (vcert==0)
                {
                    var otramiteconimagen1 = Globales.ServicioRemoto.TramiteInmLeer(listatram[0].NumeroTramite, true);
                    // Both sources are tried only when Imagenes is an empty list; a null list ends
                    // this branch with no further attempt.
                    if (otramiteconimagen1.Imagenes!=null)
                    {
                        if (otramiteconimagen1.Imagenes.Count > 0)
                        {
                            otramiteconimagen = otramiteconimagen1;
                        }
                        else
                        {
                            var otramiteconimagen2 = Globales.ServicioRemoto.TramiteInmLeerUltimoPTP(listatram[0].IdPersona, true);
                            if (otramiteconimagen2.Imagenes != null && otramiteconimagen2.Imagenes.Count > 0)
                            {
                                otramiteconimagen = otramiteconimagen2;
                            }
                           
                        }
                    }
                    
                }
                else
                {
                    var otramiteconimagen3 = Globales.ServicioRemoto.TramiteInmLeerUltimoPTP(listatram[0].IdPersona, true);
                    if (otramiteconimagen3.Imagenes != null)
                    {
                        if (otramiteconimagen3.Imagenes.Count > 0)
                        {
                            otramiteconimagen = otramiteconimagen3;
                        }
                        else
                        {
                            var otramiteconimagen4 = Globales.ServicioRemoto.TramiteInmLeer(listatram[0].NumeroTramite,true);
                            if (otramiteconimagen4.Imagenes != null && otramiteconimagen4.Imagenes.Count > 0)
                            {
                                otramiteconimagen = otramiteconimagen4;
                            }
                        }
                    }
                }
               
                
            }

            // Runs whatever the first search chose, so a DUP_CPTP trámite with images overrides
            // the earlier pick.
            List<TramiteInm> listatramm = Globales.ServicioRemoto.TramiteInmLeerElUltimo(uidpersona, Convert.ToInt32(Torbeto.Sim.Comun.TipoTramiteIMN.DUP_CPTP));
            if (listatramm.Count > 0)
            {
                var otramiteconimagen1 = Globales.ServicioRemoto.TramiteInmLeer(listatramm[0].NumeroTramite, true);
                if (otramiteconimagen1.Imagenes!=null && otramiteconimagen1.Imagenes.Count > 0)
                {
                    otramiteconimagen = otramiteconimagen1;
                }

            }
            return otramiteconimagen ;
        }


        #region FUNCIONES PARA LUEGO IMPRIMIR MISCELANEOS....

        // funcion para eliminar el fondo transparente del archivo
        public static Bitmap ReemplazarTransparencia(string file, Color background)
        {
            // Loads the file and delegates through the Image overload to the Bitmap overload.
            return ReemplazarTransparencia(Image.FromFile(file), background);
        }

        public static Bitmap ReemplazarTransparencia(Image image, Color background)
        {
            // The cast only succeeds when the image is really a Bitmap; any other Image subclass
            // raises InvalidCastException here.
            return ReemplazarTransparencia((Bitmap)image, background);
        }

        public static Bitmap ReemplazarTransparencia(Bitmap bitmap, Color background)
        {
            Bitmap result;
            Graphics graphics;
            Size size = bitmap.Size;

            // 24bpp RGB has no alpha channel, so the result is fully opaque. Clearing it with the
            // background colour and then drawing with SourceOver blends every transparent pixel
            // onto that colour. A fully transparent pixel ends up as the background; a
            // half-transparent one becomes a mix of both.
            result = new Bitmap(size.Width, bitmap.Size.Height, PixelFormat.Format24bppRgb);
            graphics = Graphics.FromImage(result);

            graphics.Clear(background);

            graphics.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceOver;
            graphics.DrawImage(bitmap, 0, 0);

            return result;
        }

        // funcion para convertir un image en array byte para cargar en BD
        public byte[] imageToByteArray(System.Drawing.Image imageIn)
        {
            MemoryStream ms = new MemoryStream();
            // Always encodes as JPEG, whatever the source format, so the bytes are lossy and carry
            // no transparency.
            imageIn.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
            return ms.ToArray();
        }

       

        #endregion  FUNCIONES PARA LUEGO IMPRIMIR MISCELANEOS....



        private Bitmap Transparent2Color(Bitmap bmp1, Color target)
        {

            // Unlike ReemplazarTransparencia, this keeps the default 32bpp ARGB format. It draws
            // with DrawImageUnscaledAndClipped, which places the source at its pixel size and
            // clips it to the rectangle r, so the output has exactly the input's width and height.
            Bitmap bmp2 = new Bitmap(bmp1.Width, bmp1.Height);
            Rectangle r = new Rectangle(Point.Empty, bmp1.Size);
            using (Graphics G = Graphics.FromImage(bmp2))
            {
                G.Clear(target);
                G.DrawImageUnscaledAndClipped(bmp1, r);
            }
            return bmp2;
        }

        private string LeerNumeroCPTP(System.Guid guid)
        {
            CarnetPTP oCarnetPTP;

            // When the current duplicate trámite has type id 95 or is a data-modification trámite,
            // the card is searched under the trámite that RetornaTramiteCarnet returns. As a side
            // effect, m_tramite is left pointing at that trámite.
            if (m_tramiteDuplicado.IdTipoTramite == 95 || EsTramiteModificacionDatos(m_tramite))
            {
                m_tramite = RetornaTramiteCarnet(m_tramiteDuplicado);
                oCarnetPTP = Globales.ServicioRemoto.CarnetPTPLeerPorNumeroTramite(m_tramite.NumeroTramite);
            }
            else
            {
                oCarnetPTP = Globales.ServicioRemoto.CarnetPTPLeerPorNumeroTramite(m_tramite.NumeroTramite);
            }
            if (oCarnetPTP == null)
            {
                MessageBox.Show("Aún no existe el registro del Carné PTP. Envíe a cola para crearlo.", "Atención: " + m_tramite.NumeroTramite + ".", MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
                // An empty string tells the caller that no card record exists; the user has
                // already been told to queue its creation.
                return "";
            }
            else
            {
                // A number whose trimmed length is under 9 comes back trimmed; otherwise the raw
                // value is returned, trailing spaces included. For example, "12345  " gives
                // "12345", while "123456789  " is returned unchanged.
                int largo = oCarnetPTP.NumeroCarnet.Trim().Length;
                if (largo < 9)
                    return oCarnetPTP.NumeroCarnet.Trim();
                else
                    return oCarnetPTP.NumeroCarnet;
            }
        }
        public Image byteArrayToImage(byte[] byteArrayIn)
        {
            // The stream is not closed, because Image.FromStream needs its source stream to stay
            // open for the image's whole lifetime.
            MemoryStream ms = new MemoryStream(byteArrayIn);
            Image returnImage = Image.FromStream(ms);
            return returnImage;
        }

        /// <summary>
        /// Returns true when m_tramite's number is not yet in column 0 of the chosen grid. nGrilla
        /// 1 selects grdColaCE and any other value selects grdFicha. A duplicate shows a warning
        /// and returns false.
        /// </summary>
        private bool InsertTramite(Int32 nGrilla)
        {
            bool bInicial = true;

            DataGridView myGrid;

            if (nGrilla == 1)
                myGrid = grdColaCE;
            else
                myGrid = grdFicha;

            for (int i = 0; i < myGrid.RowCount; i++)
	        {
                // The comparison is exact and case-sensitive against each row's first cell, and
                // the loop stops at the first match.
                if (m_tramite.NumeroTramite.Equals(myGrid.Rows[i].Cells[0].Value.ToString()))
                {
                    MessageBox.Show("El número de trámite " + m_tramite.NumeroTramite + " ya está en la cola de impresión.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    bInicial = false;
                    break;
                }
	        }
            return bInicial;
        }

        private void FrmImpresionCPTP_Load(object sender, EventArgs e)
        {
            Globales.ServicioRemoto.FechaActual();

                labelTextBoxHorizontal.Habilitar_visible(false);
                labelTextBoxInclinado.Habilitar_visible(false);

        }

        private void rdbAnverso_Click(object sender, EventArgs e)
        {
            picAnverso.Visible = false;
            picReverso.Visible = true;
            VerAnverso(true);
        }

        private void rdbReverso_Click(object sender, EventArgs e)
        {
            picAnverso.Visible = true;
            picReverso.Visible = false;
            VerAnverso(false);
        }

        private void ctlNroTramite_Validating(object sender, CancelEventArgs e)
        {

        }

        /// <summary>
        /// While ValidateEjec is true, later Validated events do nothing. In this method it becomes
        /// true only after every check below passes, and it is reset to false in the catch block.
        /// </summary>
        private void ctlNroTramite_Validated(object sender, EventArgs e)
        {
            if (!ValidateEjec)
            {
                TextBox tempTxt = (TextBox)sender;


                if (tempTxt == null)
                    return;

                if (ctlNroTramite.Text.Trim() == "")
                    return;

                // Any entry that is not 11 characters long is rebuilt as an 11-character number.
                // It takes 2 characters from the configured dependency's PrefijoTramite (the
                // dependency key is padded to 3 characters), then the last two digits of the
                // current year, then the last 7 characters of the entry left-padded with zeros.
                // With prefix "XY", typing "1234" gives "XY", the two year digits and "0001234".
                if (ctlNroTramite.Text.Length != 11)
                    ctlNroTramite.Text = Globales.DependenciaMaestro[Globales.DependenciaConfigurada.PadRight(3)].PrefijoTramite.Substring(0, 2) + System.DateTime.Today.Year.ToString().Substring(2, 2) + ctlNroTramite.Text.Trim().PadLeft(7, '0').Substring(ctlNroTramite.Text.Trim().PadLeft(7, '0').Length - 7, 7);

                m_tramite = Globales.ServicioRemoto.TramiteInmLeer(ctlNroTramite.Text.Trim(), true);
                // m_TramiteMod keeps the trámite exactly as typed, even after m_tramite is
                // reassigned further down.
                m_TramiteMod = m_tramite;

                if (m_tramite == null)
                {
                    MessageBox.Show("Ingrese correctamente el número de trámite.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }


                // Only trámites whose trimmed current state is "P" go any further.
                if (m_tramite != null && m_tramite.EstadoActual.Trim() != "P")
                {
                    MessageBox.Show("El Trámite " + ctlNroTramite.Text + " no se encuentra en estado pendiente.\nVerificar.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                m_tramiteDuplicado = m_tramite;

                // Type 95 and data-modification trámites are checked through the card trámite they
                // refer to. The one typed stays in m_tramiteDuplicado.
                if (m_tramiteDuplicado.IdTipoTramite == 95 || EsTramiteModificacionDatos(m_tramite))
                {
                    m_tramite = RetornaTramiteCarnet(m_tramiteDuplicado);
                }

                m_idTramite = m_tramite.NumeroTramite;
              
                
                try
                {
               
                    // Reads the trámite again by m_idTramite with images, so the checks below see
                    // the card trámite rather than the object from the previous read.
                    m_tramite = Globales.ServicioRemoto.TramiteInmLeer(m_idTramite,true);

                    if (m_tramite == null)
                    {
                        MessageBox.Show("El Trámite " + ctlNroTramite.Text + " no existe. Verifique el número ingresado.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }


                    string sMotivo = "";
                    // A cancelled trámite stops here; the reason text is filled only when a
                    // cancellation motive id is present.
                    if (m_tramite.Cancelado == true)
                    {
                        if (m_tramite.IdMotivoCancelacion != null)
                        {
                            sMotivo = Globales.MotivoTramiteMaestro[Convert.ToInt32(m_tramite.IdMotivoCancelacion)].Descripcion;
                        }
                        MessageBox.Show("El Trámite ingresado ha sido cancelado.\r\n Motivo: " + sMotivo.Trim(), "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }

                    // Only these card types or a data-modification trámite are accepted for
                    // printing; any other type shows its description and stops.
                    if (m_tramite.IdTipoTramite != (int)Torbeto.Sim.Comun.TipoTramiteIMN.PER_TEM_PER_VEN
                        && m_tramite.IdTipoTramite != (int)Torbeto.Sim.Comun.TipoTramiteIMN.RenovacionCarnetPTP
                        && m_tramite.IdTipoTramite != (int)Torbeto.Sim.Comun.TipoTramiteIMN.DUP_CPTP
                        && !EsTramiteModificacionDatos(m_tramite)
                        && m_tramite.IdTipoTramite != (int)Torbeto.Sim.Comun.TipoTramiteIMN.MODIF_COND_PERM)
                    {
                        
                        MessageBox.Show("El tipo de trámite " + Globales.TipoTramiteMaestro[m_tramite.IdTipoTramite].Descripcion + " con Número " + ctlNroTramite.Text + "\r\nno requiere Impresión del Carné P.T.P.",
                                            "Observación", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }

                    if (!Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "IMPRESION_CPTP", true, true))
                        return;

                    // Restores the typed trámite so that registering and validating the printing
                    // stage act on it rather than on the card trámite.
                    m_tramite = m_tramiteDuplicado;

                    if (!registrarEtapaImpresion())
                        return;

                    if (!ValidaEtapaImp())
                    {
                        MessageBox.Show("El trámite número " + ctlNroTramite.Text + "\r\n no se encuentra en la etapa de Impresión iniciada",
                                        "Observación:", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }

                    // Guid.Empty marks a trámite with no person linked yet.
                    if (m_tramite.IdPersona == Guid.Empty)
                    {
                        MessageBox.Show("El trámite aún no tiene asociada un registro de Persona.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }

                    m_persona = Globales.ServicioRemoto.PersonaLeer(m_tramite.IdPersona);

                    if (m_persona == null)
                    {
                        MessageBox.Show("Hay un problema con el registro de la persona asociada a este trámite.", "Error:", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }

                    
                    m_tramiteDuplicado = m_tramite;

                    // Swaps to the card trámite again so GenerarOcr gets that trámite's number;
                    // m_tramite is then restored to the typed trámite.
                    if (m_tramiteDuplicado.IdTipoTramite == 95 || EsTramiteModificacionDatos(m_tramite))
                    {
                        m_tramite = RetornaTramiteCarnet(m_tramiteDuplicado);
                    }
                    GenerarOcr(m_persona, m_tramite.NumeroTramite);

                    m_tramite = m_tramiteDuplicado;

                    // Set only after the whole chain succeeds; every early return above leaves the
                    // flag unchanged.
                    ValidateEjec = true;

                    cmdEnviarCola.Focus();
                }
                catch (Exception err)
                {
                    SimException.LanzarError(err);
                    ValidateEjec = false;
                }
            }
        }

        /// <summary>
        /// Returns true when printing may go ahead. That covers a trámite outside the card types, a
        /// missing card record, and a card not yet printed. For a card already printed, the user is
        /// asked first: answering No returns false, and answering Yes with volverImprimir false
        /// returns true without registering anything.
        /// </summary>
        private bool VerificarImpresionCPTP(string sNroTram)
        {
            try
            {
                var tramiteTemp = Globales.ServicioRemoto.TramiteInmLeer(sNroTram, false);
                if (tramiteTemp.IdTipoTramite == Convert.ToInt32(Torbeto.Sim.Comun.TipoTramiteIMN.RenovacionCarnetPTP) || tramiteTemp.IdTipoTramite == Convert.ToInt32(Torbeto.Sim.Comun.TipoTramiteIMN.PER_TEM_PER_VEN)
                    || tramiteTemp.IdTipoTramite == Convert.ToInt32(Torbeto.Sim.Comun.TipoTramiteIMN.DUP_CPTP) || EsTramiteModificacionDatos(m_tramite))
                {
                    var vCarnetPTP = Globales.ServicioRemoto.CarnetPTPLeerPorNumeroTramite(sNroTram);
                    // Reset on every card-type check; it becomes true only on the
                    // reprint-registration path below.
                    bImpresoNotificacion = false;
                    if (vCarnetPTP == null)
                    {
                        return true;
                    }
                    
                        if (vCarnetPTP.Impreso)
                        {
                            DialogResult otr = MessageBox.Show("El Carné del tramite " + sNroTram + " ya fue impreso anteriormente. \r\n¿Desea reimprimir?", "Atención:", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                            if (otr == DialogResult.Yes)
                            {
                                // With volverImprimir true, a reprint reason must be chosen.
                                // Cancelling that list returns false, while confirming annuls the
                                // earlier print record and registers a new one. volverImprimir is
                                // cleared on both outcomes.
                                if (volverImprimir == true)
                                {
                                    bImpresoNotificacion = true;
                                    ImpresionCPTP otr1 = new ImpresionCPTP();
                                    List<MotivoImpresion> la = Globales.ServicioRemoto.MotivoImpresionListar("C");
                                    FrmListaSmall<MotivoImpresion> lst = new FrmListaSmall<MotivoImpresion>(la, "Motivo de Reactivación:");
                                    lst.BrowseColumns.Add(new BrowseColumnClass("Tipo", "Código", 50, 0));
                                    lst.BrowseColumns.Add(new BrowseColumnClass("Descripcion", "Descripción", 200, 1));
                                    if (lst.ShowDialog() == DialogResult.OK)
                                    {
                                        Int32 id = 0;
                                        CarnetPTP crnt = Globales.ServicioRemoto.CarnetPTPLeerPorNumeroTramite(m_tramite.NumeroTramite);
                                        List<ImpresionCPTP> lista = new List<ImpresionCPTP>();
                                        // Print records filtered by this trámite number are
                                        // preferred. Only when there are none does the code fall
                                        // back to the full "C"/"I" list.
                                        List<ImpresionCPTP> lista123 = Globales.ServicioRemoto.ImpresionCPTPListarNumTram("C", "I", m_tramite.NumeroTramite);
                                        if (lista123.Count == 0)
                                            lista = Globales.ServicioRemoto.ImpresionCPTPListar("C", "I");
                                        if (lista123.Count == 0)
                                        {
                                            foreach (ImpresionCPTP x in lista)
                                            {
                                                // Picks the first record of type "C", not annulled,
                                                // whose IdRegistro equals the card id; with no
                                                // match, id stays 0.
                                                if (crnt.IdCarnetPTP == x.IdRegistro && x.Tipo == "C" && !x.Anulado)
                                                {
                                                    id = x.IdImpresion;
                                                    break;
                                                }
                                            }
                                        }else
                                        {
                                             foreach (ImpresionCPTP x in lista123)
                                            {
                                                if (crnt.IdCarnetPTP == x.IdRegistro && x.Tipo == "C" && !x.Anulado)
                                                {
                                                    id = x.IdImpresion;
                                                    break;
                                                }
                                            }

                                        }
                                        // The earlier print record is annulled before the new one
                                        // is registered, so that card has at most one active
                                        // record from this path.
                                        Globales.ServicioRemoto.ImpresionCPTPAnularAnterior(crnt.IdCarnetPTP, id, "C");
                                        otr1.IdMotivoImpresion = lst.Result.IdMotivoImpresion;
                                        otr1.NumeroTramite = sNroTram;
                                        otr1.Observaciones = "Reimpresion de CPTP: " + lst.Result.Descripcion;
                                        otr1.Tipo = "C";
                                        otr1.IdRegistro = crnt.IdCarnetPTP;
                                        otr1.IdEstacion = Globales.EstacionActual.IdEstacion;
                                        // The new record starts in state "P", with type "C", not
                                        // annulled, and tied to the current station and printer.
                                        otr1.Estado = "P";
                                        otr1.Anulado = false;
                                        otr1.NombreImpresora = NombreImpresora();
                                        Globales.ServicioRemoto.ImpresionCPTPRegistrar(otr1);
                                        lst.Dispose();
                                        volverImprimir = false;
                                        return true;
                                    }
                                    volverImprimir = false;
                                    return false;
                                }

                                return true;
                            }
                            else
                            {
                                return false;

                            }
                        }
                   
                }
                return true;

            }
            catch(Exception ex) {
               SimException.LanzarError(ex);
                return false;
            }
}


        private void cmdRemoveFicha_Click(object sender, EventArgs e)
        {
            // Each remove button passes its own letter code, "F" here and "C" below, to
            // QuitarFilas.
            QuitarFilas("F");
        }

        private void cmdRemoveCE_Click(object sender, EventArgs e)
        {
            QuitarFilas("C");
        }
    }
}
