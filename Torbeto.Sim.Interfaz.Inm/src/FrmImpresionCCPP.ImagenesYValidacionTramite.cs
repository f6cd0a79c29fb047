/*
 * Holds the helper and event-handler side of a card-printing form: space-counting string helpers,
 * image helpers that flatten transparency or convert between images and JPEG bytes, remote
 * look-ups that pick which trámite of a person carries images and which carné number to show, and
 * the checks that run before a trámite is queued for printing. The trámite-number Validated
 * handler drives the main flow: it normalises the typed number, loads the trámite from the remote
 * service, checks state, type, permission, print stage and person, then calls GenerarOcr. The form
 * fields m_tramite, m_tramiteDuplicado, m_persona, m_idTramite, ValidateEjec and volverImprimir
 * carry state between handlers. For DUP_CPP trámites the code repeatedly swaps m_tramite to the
 * related carné trámite and back, so the order of those assignments matters.
 * VerificarImpresionCPTP decides whether printing may go ahead and, when a reprint is confirmed,
 * voids the previous print record and registers a new one.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Comun;

namespace Torbeto.Sim.Interfaz.Inm
{
    
    internal partial class FrmImpresionCCPP : Form
    {
        /// <summary>
        /// Counts only the literal space character ' '; tabs and other whitespace are not counted.
        /// For example, "A B  C" gives 3. The argument must not be null, because cadena.Length is
        /// read directly.
        /// </summary>
        private static int ContarEspacios(string cadena)
        {
            int contador = 0;


            for (var i = 0; i < cadena.Length; i++)
            {
                if (cadena[i].Equals(' '))
                {
                    contador++;
                }
            }

            return contador;

        }
        /// <summary>
        /// Returns the zero-based index of the ind-th space, where ind counts from 1. For example,
        /// "AB CD EF" with ind 2 returns 5. If there are fewer than ind spaces, or ind is 0 or
        /// negative, it returns 0. Callers cannot tell that result apart from a real space at index
        /// 0.
        /// </summary>
        private int PosicionEspacios(string cadena, int ind)
        {
            int posicion = 0;
            int contador = 0;

            for (var i = 0; i < cadena.Length; i++)
            {
                if (cadena[i].Equals(' '))
                {
                    contador++;
                    // The counter is incremented before the comparison, which is why ind is
                    // 1-based.
                    if (contador == ind)
                    {
                        posicion = i;
                        return posicion;

                    }

                }
            }

            return posicion;

        }


        /// <summary>
        /// Chooses which trámite's images to use for a person and returns a new, empty TramiteInm
        /// rather than null when nothing qualifies. The first block looks at the person's latest
        /// trámite, read with the fixed argument 113. When no carné is pending, it prefers that
        /// trámite and falls back to the last CPP. When a carné is pending, it prefers the last CPP
        /// and falls back to that trámite. The second block then overrides any earlier choice
        /// whenever the latest trámite itself has images.
        /// </summary>
        private TramiteInm tramiteconimagenes(Guid uidpersona)
        {
            // This default instance is what gets returned when no candidate has images.
            TramiteInm tramite = new TramiteInm();
            // buscar el ultimo tramite de la tabla
            List<TramiteInm> listaTramites = Comun.Globales.ServicioRemoto.TramiteInmLeerElUltimo(uidpersona, 113);
            // An empty list skips the whole first selection, and the second look-up also finds
            // nothing.
            if (listaTramites.Count > 0)
            {
                long cantcarnetpendientes = 0;
                // buscar si existe carnet pendiente
                cantcarnetpendientes = Comun.Globales.ServicioRemoto.CarnetPTPValidarCCMPendientePersona(listaTramites[0].IdPersona);
                // The pending-carné count decides the preference order. A count of zero tries the
                // latest trámite first.
                if (cantcarnetpendientes == 0)
                {
                    //solo es para escogido CPP
                    TramiteInm tramiteUltimo = Comun.Globales.ServicioRemoto.TramiteInmLeer(listaTramites[0].NumeroTramite, true);
                    // When Imagenes is null, rather than empty, neither fallback is consulted and
                    // tramite stays at its default.
                    if (tramiteUltimo.Imagenes != null)
                    {
                        if (tramiteUltimo.Imagenes.Count > 0)
                        {
                            tramite = tramiteUltimo;
                        }
                        else
                        {
                            // buscar ultimo cpp
                            TramiteInm tramiteantcarnet = Comun.Globales.ServicioRemoto.TramiteInmLeerUltimoCPP(listaTramites[0].IdPersona, true);
                            // The fallback is taken only when it actually has at least one image.
                            if (tramiteantcarnet.Imagenes != null && tramiteantcarnet.Imagenes.Count > 0)
                            {
                                tramite = tramiteantcarnet;
                            }

                        }
                    }
                }
                else
                {
                    // buscar ultimo carnet procesado
                    TramiteInm tramiteantcarnet = Comun.Globales.ServicioRemoto.TramiteInmLeerUltimoCPP(listaTramites[0].IdPersona, true);
                    // The pending-carné branch mirrors the one above with the order reversed: last
                    // processed CPP first, then the latest trámite.
                    if (tramiteantcarnet.Imagenes != null)
                    {
                        if (tramiteantcarnet.Imagenes.Count > 0)
                        {
                            tramite = tramiteantcarnet;
                        }
                        else
                        {
                            //si no, buscar el cpp
                            TramiteInm tramiteUltimo = Comun.Globales.ServicioRemoto.TramiteInmLeer(listaTramites[0].NumeroTramite, true);
                            if (tramiteUltimo.Imagenes != null && tramiteUltimo.Imagenes.Count > 0)
                            {
                                tramite = tramiteUltimo;
                            }
                        }
                    }

                }
            }

            // busco si hay carne pendiente
            List<TramiteInm> listaTramites2 = Comun.Globales.ServicioRemoto.TramiteInmLeerElUltimo(uidpersona, 113);
            // The same latest-trámite query runs again. If that trámite has images it replaces
            // whatever was chosen above. For example, if the latest trámite has none but the last
            // CPP has 2, the CPP chosen earlier survives. If the latest has 1, it wins regardless
            // of pending carnés.
            if (listaTramites2.Count > 0)
            {

                TramiteInm tramiteultimocarnet = Comun.Globales.ServicioRemoto.TramiteInmLeer(listaTramites2[0].NumeroTramite, true);
                if (tramiteultimocarnet.Imagenes != null)
                {
                    if (tramiteultimocarnet.Imagenes.Count > 0)
                    {
                        tramite = tramiteultimocarnet;
                    }
                }

            }


            return tramite;
        }

        public static Bitmap ReemplazarTransparencia(string file, Color background)
        {
            // Loads the file with Image.FromFile and delegates to the Image overload.
            return ReemplazarTransparencia(Image.FromFile(file), background);
        }

        public static Bitmap ReemplazarTransparencia(Image image, Color background)
        {
            // The image must really be a Bitmap; any other Image subtype makes this cast throw
            // InvalidCastException.
            return ReemplazarTransparencia((Bitmap)image, background);
        }
        /// <summary>
        /// Builds a 24bpp RGB copy, which has no alpha channel, of the same size. Clearing it to
        /// background and drawing the source with SourceOver makes fully transparent pixels take
        /// the background colour, while partly transparent pixels blend with it. For example, a
        /// pixel with alpha 0 over white becomes white.
        /// </summary>
        public static Bitmap ReemplazarTransparencia(Bitmap bitmap, Color background)
        {
            Bitmap newBitmap;
            Size oSize = bitmap.Size;
            newBitmap = new Bitmap(oSize.Width, bitmap.Size.Height, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            Graphics g = Graphics.FromImage(newBitmap);
            g.Clear(background);
            g.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceOver;
            g.DrawImage(bitmap, 0, 0);
            return newBitmap;
        }
        /// <summary>
        /// Encodes the image as JPEG into an in-memory stream and returns its bytes. JPEG is lossy
        /// and keeps no transparency, so transparent areas should be flattened first with the
        /// helpers above.
        /// </summary>
        public byte[] imageToByteArray(System.Drawing.Image imageIn)
        {
            MemoryStream ms = new MemoryStream();
            imageIn.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
            return ms.ToArray();
        }
        /// <summary>
        /// Same flattening idea as ReemplazarTransparencia, but the result uses the default Bitmap
        /// pixel format. DrawImageUnscaledAndClipped draws at pixel size without scaling and clips
        /// to the rectangle. The Graphics object is disposed by the using block.
        /// </summary>
        private Bitmap Transparent2Color(Bitmap bmp1, Color target)
        {
            Bitmap bmp2OK = new Bitmap(bmp1.Width, bmp1.Height);      // a bitmap with the original size
            Rectangle r_bmp2 = new Rectangle(Point.Empty, bmp1.Size); // the rectangle of both bitmaps
            using (Graphics g = Graphics.FromImage(bmp2OK))           // get a Graphics for bmp2OK
            {
                g.Clear(target);
                g.DrawImageUnscaledAndClipped(bmp1, r_bmp2);           // draw bmp1 with transparent pixels
            }
            return bmp2OK;
        }

        /// <summary>
        /// Looks up the CPP carné by trámite number using form state rather than its argument. For
        /// a DUP_CPP duplicate, m_tramite is replaced by the related carné trámite from
        /// RetornaTramiteCarnet and stays replaced after the method returns. Otherwise it reads the
        /// carné for the current m_tramite.
        /// </summary>
        private string LeerNumeroCPTP(Guid guid)
        {
            CarnetPTP carnetPTP;
            {
                if (m_tramiteDuplicado.IdTipoTramite == (int)TipoTramiteIMN.DUP_CPP)
                {
                    m_tramite = RetornaTramiteCarnet(m_tramiteDuplicado);
                    carnetPTP = Comun.Globales.ServicioRemoto.CarnetPTPLeerPorNumeroTramite(m_tramite.NumeroTramite);
                }
                else
                {
                    carnetPTP = Comun.Globales.ServicioRemoto.CarnetPTPLeerPorNumeroTramite(m_tramite.NumeroTramite);
                }

            }
            // When no carné record exists yet, the user is told to send the trámite to the queue
            // so the record gets created, and an empty string is returned.
            if (carnetPTP == null)
            {
                MessageBox.Show("Aún no existe el registro del Carné CPP. Envíe a cola para crearlo.", "Atención: " + m_tramite.NumeroTramite + ".", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return "";
            }





            // Numbers whose trimmed length is under 9 come back trimmed. Longer ones come back as
            // stored. For example, "12345   " returns "12345", while "123456789 " keeps its
            // trailing space.
            int longitud = carnetPTP.NumeroCarnet.Trim().Length;
            if (longitud < 9)
            {
                return carnetPTP.NumeroCarnet.Trim();
            }
            else
            {
                return carnetPTP.NumeroCarnet;
            }
        }


        /// <summary>
        /// The MemoryStream is left open because GDI+ needs the source stream to stay open for the
        /// whole lifetime of an Image created by Image.FromStream.
        /// </summary>
        public Image byteArrayToImage(byte[] byteArrayIn)
        {
            MemoryStream ms = new MemoryStream(byteArrayIn);
            Image returnImage = Image.FromStream(ms);
            return returnImage;
        }

        /// <summary>
        /// Returns true when m_tramite's number is not already in column 0 of the chosen grid.
        /// nGrilla 1 selects grdColaCE and any other value selects grdFicha. On the first match it
        /// warns the user and returns false. Every row's first cell must hold a value, because
        /// ToString is called on it.
        /// </summary>
        private bool InsertTramite(int nGrilla)
        {
            //1=Grilla CE 2= Grilla Ficha

            bool completado = true;
            DataGridView grillaAUsar;

            if (nGrilla == 1)
            {
                grillaAUsar = grdColaCE;
            }
            else
            {
                grillaAUsar = grdFicha;
            }


            for (int i = 0; i < grillaAUsar.RowCount; i++)
            {
                if (m_tramite.NumeroTramite.Equals(grillaAUsar.Rows[i].Cells[0].Value.ToString()))
                {
                    MessageBox.Show("El número de trámite " + m_tramite.NumeroTramite + " ya está en la cola de impresión.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    completado = false;
                    break;
                }
            }
            return completado;

        }

        /// <summary>
        /// Calls the remote current-date service first, hides the two label text boxes, and shows
        /// the front side. It then fills the printer combo from the local printer list. A failure
        /// while listing printers is shown in a message box and does not stop the form from
        /// loading.
        /// </summary>
        private void FrmImpresionCPTP_Load(object sender, EventArgs e)
        {
            Comun.Globales.ServicioRemoto.FechaActual();

            labelTextBoxHorizontal.Habilitar_visible(false);
            labelTextBoxInclinado.Habilitar_visible(false);

            VerAnverso(true);
            try
            {
                cbImpresoraLista.Items.AddRange(ImpresoraLocal.Listar());
            }
            catch (Exception excepcion)
            {
                MessageBox.Show(this, excepcion.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// Swaps the visibility of the two picture boxes, then lets VerAnverso(true) update the
        /// rest of the front-side view.
        /// </summary>
        private void rdbAnverso_Click(object sender, EventArgs e)
        {
            picAnverso.Visible = false;
            picReverso.Visible = true;
            VerAnverso(true);
        }

        /// <summary>
        /// The inverse of the front-side handler: it shows picAnverso, hides picReverso, and calls
        /// VerAnverso(false).
        /// </summary>
        private void rdbReverso_Click(object sender, EventArgs e)
        {
            picAnverso.Visible = true;
            picReverso.Visible = false;
            VerAnverso(false);
        }

        private void ctlNroTramite_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        /// <summary>
        /// Runs the whole check only while ValidateEjec is false. A full success sets it to true,
        /// so later Validated events do nothing until it is cleared again. Each failing check shows
        /// a message and returns early, leaving m_tramite at whatever it was last set to.
        /// </summary>
        private void ctlNroTramite_Validated(object sender, EventArgs e)
        {
            if (ValidateEjec == false)
            {
                TextBox txtTramite = (TextBox)sender;
                if (txtTramite == null)
                {
                    return;
                }
                if (ctlNroTramite.Text.Trim() == "")
                {
                    return;
                }
                // A number that is not 11 characters long is rebuilt as: the first 2 characters of
                // the configured dependency's trámite prefix, then the last two digits of the
                // current year, then the typed digits left-padded with zeros and cut to the last
                // 7. For example, prefix "AB" with year digits "YY" and input "123" gives
                // "ABYY0000123". The dependency key is padded to 3 characters before the
                // dictionary look-up.
                if (ctlNroTramite.Text.Length != 11) ctlNroTramite.Text = Comun.Globales.DependenciaMaestro[Comun.Globales.DependenciaConfigurada.PadRight(3)].PrefijoTramite.Substring(0, 2) + DateTime.Today.Year.ToString().Substring(2, 2) + ctlNroTramite.Text.Trim().PadLeft(7, '0').Substring(ctlNroTramite.Text.Trim().PadLeft(7, '0').Length - 7, 7);
                m_tramite = Comun.Globales.ServicioRemoto.TramiteInmLeer(ctlNroTramite.Text.Trim(), true);
                if (m_tramite == null)
                {
                    MessageBox.Show("Ingrese correctamente el número de trámite.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // Only a trámite whose trimmed EstadoActual is "P" continues; the message tells
                // the user it is not pending.
                if (m_tramite != null && (m_tramite.EstadoActual.Trim() != "P") )
                {
                    MessageBox.Show("El Trámite " + ctlNroTramite.Text.ToString() + " no se encuentra en estado pendiente.\nVerificar.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // The trámite as typed is kept in m_tramiteDuplicado. For a DUP_CPP duplicate, the
                // checks below run on the related carné trámite, which is then reloaded with
                // images by its number.
                m_tramiteDuplicado = m_tramite;
                if (m_tramiteDuplicado.IdTipoTramite == (int)TipoTramiteIMN.DUP_CPP)
                {
                    m_tramite = RetornaTramiteCarnet(m_tramite);

                }
                m_idTramite = m_tramite.NumeroTramite;
                try
                {
                    m_tramite = Comun.Globales.ServicioRemoto.TramiteInmLeer(m_idTramite, true);
                    if (m_tramite == null)
                    {
                        MessageBox.Show("El Trámite " + ctlNroTramite.Text.ToString() + " no existe. Verifique el número ingresado.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    string motivoCancelacion = "";
                    // A cancelled trámite stops here. The reason text comes from the motive table
                    // only when IdMotivoCancelacion has a value; otherwise it is empty.
                    if (m_tramite.Cancelado)
                    {
                        if (m_tramite.IdMotivoCancelacion.HasValue)
                        {
                            motivoCancelacion = Comun.Globales.MotivoTramiteMaestro[Convert.ToInt32(m_tramite.IdMotivoCancelacion)].Descripcion;
                        }

                        MessageBox.Show("El Trámite ingresado ha sido cancelado.\r\n Motivo: " + motivoCancelacion.Trim(), "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }

                    // Only REG_MIGRA_EX, DUP_CPP and MODDAT_CONDOC_RCE trámites continue; any
                    // other type is reported with its description from the type table.
                    if (m_tramite.IdTipoTramite != (int)TipoTramiteIMN.REG_MIGRA_EX && m_tramite.IdTipoTramite != (int)TipoTramiteIMN.DUP_CPP && m_tramite.IdTipoTramite != (int)TipoTramiteIMN.MODDAT_CONDOC_RCE)
                    {
                        MessageBox.Show("El tipo de trámite " + Comun.Globales.TipoTramiteMaestro[m_tramite.IdTipoTramite].Descripcion + " con Número " + ctlNroTramite.Text + "\r\no requiere Impresión del Carné C.P.P.", "Observación", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    // valido que el usuario tenga permiso para ingresar a la opcion
                    if (Comun.Funciones.VerificaPermisoUsuario(Comun.Globales.UsuarioActual.IdOperador, "IMPRESION_CPTP".ToUpper(), true, true) == false)
                    {
                        return;
                    }

                    // vuelvo a igualar
                    m_tramite = m_tramiteDuplicado;

                    //registra en la etapa del proceso
                    if (registrarEtapaImpresion() == false)
                    {
                        return;
                    }

                    if (ValidaEtapaImp() == false)
                    {
                        MessageBox.Show("El trámite número " + ctlNroTramite.Text + "\r\n no se encuentra en la etapa de Impresión iniciada", "Observación:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    // A trámite with no linked person, shown by Guid.Empty, cannot continue
                    // because the person record is needed for GenerarOcr.
                    if (m_tramite.IdPersona == Guid.Empty)
                    {
                        MessageBox.Show("El trámite aún no tiene asociada un registro de Persona.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }

                    m_persona = Comun.Globales.ServicioRemoto.PersonaLeer(m_tramite.IdPersona);

                    if (m_persona == null)
                    {
                        MessageBox.Show("Hay un problema con el registro de la persona asociada a este trámite.", "Error:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    //set de variables
                    m_tramiteDuplicado = m_tramite;

                    if (m_tramiteDuplicado.IdTipoTramite == (int)TipoTramiteIMN.DUP_CPP)
                    {
                        m_tramite = RetornaTramiteCarnet(m_tramite);
                    }
                    GenerarOcr(m_persona, m_tramite.NumeroTramite);
                    m_tramite = m_tramiteDuplicado;
                    ValidateEjec = true;
                    cmdEnviarCola.Focus();
                }

                catch (Exception ex)
                {
                    // Any exception is passed to LanzarError, and ValidateEjec is reset so the
                    // next validation runs the checks again.
                    Comun.SimException.LanzarError(ex);
                    ValidateEjec = false;
                }

            }

        }

        /// <summary>
        /// Returns true when printing may proceed and false when the user declines, cancels the
        /// motive dialog, or an exception occurs. For REG_MIGRA_EX, DUP_CPP and renewal CPP
        /// trámites, a missing or not-yet-printed carné returns true. An already printed carné asks
        /// whether to reprint. Trámites of other types fall through to true.
        /// </summary>
        private bool VerificarImpresionCPTP(string sNroTram)
        {

            try
            {
                TramiteInm tramiteImp = Comun.Globales.ServicioRemoto.TramiteInmLeer(sNroTram, false);
                if (tramiteImp.IdTipoTramite == (int)TipoTramiteIMN.REG_MIGRA_EX || tramiteImp.IdTipoTramite == (int)TipoTramiteIMN.DUP_CPP || EsTramiteActRenovCPP(tramiteImp))
                {

                    // buscar carnet con el nro de tramite
                    CarnetPTP carPTP = Comun.Globales.ServicioRemoto.CarnetPTPLeerPorNumeroTramite(sNroTram);
                    if (carPTP == null)
                    {
                        return true;
                    }


                    if (carPTP.Impreso == true)
                    {
                        DialogResult imprimir = MessageBox.Show("El Carné del tramite " + sNroTram + " ya fue impreso anteriormente. \r\n¿Desea reimprimir?", "Atención:", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (imprimir == DialogResult.Yes)
                        {
                            // volverImprimir decides whether a confirmed reprint is also recorded.
                            // When it is false the method returns true without registering
                            // anything.
                            if (volverImprimir)
                            {

                                ImpresionCPTP reimpresion = new ImpresionCPTP();

                                // motivo de reactivacion
                                List<MotivoImpresion> motivosCarnet = Comun.Globales.ServicioRemoto.MotivoImpresionListar("C");
                                Comun.FrmListaSmall<MotivoImpresion> _frmlista = new Comun.FrmListaSmall<MotivoImpresion>(motivosCarnet, "Motivo de Reactivación:");
                                _frmlista.BrowseColumns.Add(new Comun.BrowseColumnClass("Tipo", "Código", 50, 0));
                                _frmlista.BrowseColumns.Add(new Comun.BrowseColumnClass("Descripcion", "Descripción", 200, 1));

                                // After a motive is chosen, the active print record is located.
                                // Records listed for m_tramite's number are searched first; if
                                // there are none, the general list is searched. The first record
                                // matching the carné id with type "C" that is not voided wins, and
                                // idImpresion stays 0 when nothing matches. That record is voided,
                                // and a new pending reprint is registered for sNroTram.
                                if (_frmlista.ShowDialog() == DialogResult.OK)
                                {
                                    int idImpresion = 0;
                                    CarnetPTP carnetp = Comun.Globales.ServicioRemoto.CarnetPTPLeerPorNumeroTramite(m_tramite.NumeroTramite);
                                    List<ImpresionCPTP> impresiones = new List<ImpresionCPTP>();
                                    List<ImpresionCPTP> retorno = Comun.Globales.ServicioRemoto.ImpresionCPTPListarNumTram("C", "I", m_tramite.NumeroTramite);
                                    if (retorno.Count == 0)
                                    {
                                        impresiones = Comun.Globales.ServicioRemoto.ImpresionCPTPListar("C", "I");
                                    }

                                    if (retorno.Count == 0)
                                    {
                                        foreach (ImpresionCPTP x in impresiones)
                                        {
                                            if (carnetp.IdCarnetPTP == x.IdRegistro && x.Tipo == "C" && x.Anulado == false)
                                            {
                                                idImpresion = x.IdImpresion;
                                                break;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        foreach (ImpresionCPTP z in retorno)
                                        {
                                            if (carnetp.IdCarnetPTP == z.IdRegistro && z.Tipo == "C" && z.Anulado == false)
                                            {
                                                idImpresion = z.IdImpresion;
                                                break;
                                            }
                                        }
                                    }
                                    Comun.Globales.ServicioRemoto.ImpresionCPTPAnularAnterior(carnetp.IdCarnetPTP, idImpresion, "C");
                                    reimpresion.IdMotivoImpresion = _frmlista.Result.IdMotivoImpresion;
                                    reimpresion.NumeroTramite = sNroTram;
                                    reimpresion.Observaciones = "Reimpresion de CPTP: " + _frmlista.Result.Descripcion;
                                    reimpresion.Tipo = "C";// REIMPRESION DE CARNET
                                    reimpresion.IdRegistro = carnetp.IdCarnetPTP;
                                    reimpresion.IdEstacion = Comun.Globales.EstacionActual.IdEstacion;
                                    reimpresion.Estado = "P";
                                    reimpresion.Anulado = false;
                                    reimpresion.NombreImpresora = NombreImpresora();
                                    reimpresion.IdTipoTramite = tramiteImp.IdTipoTramite;
                                    Comun.Globales.ServicioRemoto.ImpresionCPTPRegistrar(reimpresion);
                                    _frmlista.Dispose();
                                    // Clearing volverImprimir means the next confirmed reprint is
                                    // not recorded unless the flag is set again.
                                    volverImprimir = false;
                                    return true;
                                }
                                else
                                {
                                    // Cancelling the motive dialog also clears the flag and blocks
                                    // printing.
                                    volverImprimir = false;
                                    return false;
                                }

                            }
                            else
                            {
                                return true;
                            }

                        }
                        else return false;
                    }
                }
                else if (EsTramiteActRenovCPP(tramiteImp) == true)
                {
                    // This branch works on the foreigner's card: it resolves the related carné
                    // trámite through RetornaTramiteCarnet and checks CarnetExtranjeria instead of
                    // CarnetPTP, using the same reprint and motive flow.
                    TramiteInm _t = new TramiteInm();
                    tramiteImp = Comun.Globales.ServicioRemoto.TramiteInmLeer(sNroTram, false);
                    _t = tramiteImp;
                    tramiteImp = RetornaTramiteCarnet(_t);

                    CarnetExtranjeria carE = Comun.Globales.ServicioRemoto.CarnetExtranjeriaLeerPorNumeroTramite(tramiteImp.NumeroTramite);
                    if (carE == null)
                    {
                        return true;
                    }

                    if (carE.Impreso == true)
                    {
                        DialogResult imprimir = MessageBox.Show("El CPP del tramite " + sNroTram + " ya fue impreso anteriormente. \r\n¿Desea reimprimir?", "Atención:", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (imprimir == DialogResult.Yes)
                        {
                            if (volverImprimir)
                            {

                                ImpresionRce reimpresionR = new ImpresionRce();
                                // motivo de reactivacion
                                List<MotivoImpresion> motivosCarnet = Comun.Globales.ServicioRemoto.MotivoImpresionListar("C");
                                Comun.FrmListaSmall<MotivoImpresion> _frmlista = new Comun.FrmListaSmall<MotivoImpresion>(motivosCarnet, "Motivo de Reactivación:");
                                _frmlista.BrowseColumns.Add(new Comun.BrowseColumnClass("Tipo", "Código", 50, 0));
                                _frmlista.BrowseColumns.Add(new Comun.BrowseColumnClass("Descripcion", "Descripción", 200, 1));
                                if (_frmlista.ShowDialog() == DialogResult.OK)
                                {
                                    int idImpresion = 0;
                                    CarnetExtranjeria carnetExt = Comun.Globales.ServicioRemoto.CarnetExtranjeriaLeerPorNumeroTramite(tramiteImp.NumeroTramite);
                                    List<ImpresionRce> impresionRces = new List<ImpresionRce>();

                                    // As above, records are looked up by m_tramite's number first,
                                    // with the general list as the fallback.
                                    List<ImpresionRce> retorno = Comun.Globales.ServicioRemoto.ImpresionRceListarNumTram("C", "I", m_tramite.NumeroTramite);
                                    if (retorno.Count == 0)
                                    {
                                        impresionRces = Comun.Globales.ServicioRemoto.ImpresionRceListar("C", "I");
                                    }


                                    if (retorno.Count == 0)
                                    {
                                        foreach (ImpresionRce x in impresionRces)
                                        {
                                            if (carnetExt.IdCarnet == x.IdRegistro && x.Tipo == "C" && x.Anulado == false)
                                            {
                                                idImpresion = x.IdImpresion;
                                                break;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // This loop has no break, so when several records match,
                                        // the last one wins. In the loop above, the first match
                                        // wins.
                                        foreach (ImpresionRce x in retorno)
                                        {
                                            if (carnetExt.IdCarnet == x.IdRegistro && x.Tipo == "C" && x.Anulado == false)
                                                idImpresion = x.IdImpresion;
                                        }
                                    }
                                    // The previous CE print record is voided before the new
                                    // pending reprint record, with the chosen motive, is
                                    // registered.
                                    Comun.Globales.ServicioRemoto.ImpresionRceAnularAnterior(carnetExt.IdCarnet, idImpresion, "C");
                                    reimpresionR.IdMotivoImpresion = _frmlista.Result.IdMotivoImpresion;
                                    reimpresionR.NumeroTramite = sNroTram;
                                    reimpresionR.Observaciones = "Reimpresion de CE: " + _frmlista.Result.Descripcion;
                                    reimpresionR.Tipo = "C";  // REIMPRESION DE CARNET
                                    reimpresionR.IdRegistro = carnetExt.IdCarnet;
                                    reimpresionR.IdEstacion = Comun.Globales.EstacionActual.IdEstacion;
                                    reimpresionR.Estado = "P";
                                    reimpresionR.Anulado = false;
                                    reimpresionR.NombreImpresora = NombreImpresora();
                                    Comun.Globales.ServicioRemoto.ImpresionRceRegistrar(reimpresionR);
                                    _frmlista.Dispose();
                                    volverImprimir = false;
                                    tramiteImp = _t;
                                    return true;
                                }
                                else
                                {
                                    tramiteImp = _t;
                                    volverImprimir = false;
                                    return false;
                                }
                            }
                            else
                            {
                                tramiteImp = _t;
                                return true;
                            }

                        }
                        else
                        {
                            tramiteImp = _t;
                            return false;
                        }
                    }
                }
                // Reached for other trámite types and for carnés that exist but are not yet marked
                // as printed.
                return true;
            }
            catch (Exception ex)
            {
                // Errors are passed to LanzarError, and false is returned so printing does not
                // proceed.
                Comun.SimException.LanzarError(ex);
                return false;
            }
        }

        private void cmdRemoveFicha_Click(object sender, EventArgs e)
        {
            QuitarFilas("F");
        }

        private void cmdRemoveCE_Click(object sender, EventArgs e)
        {
            QuitarFilas("C");
        }
    }
}
