/*
 * Supports a form that prints permanence permit cards and notifies the holder. It picks earlier
 * cards out of a person's card list, looks up a procedure's approval date and latest stage,
 * converts images to and from bytes, and resets the form. NotificarSine first registers an
 * official document for the loaded procedure in m_tramite. It then calls mtd_notificar_out_date to
 * build and send the notification, and annuls the registered document if that call returns false.
 * LimpiarClick clears m_tramite, m_persona and the flags that the rest of the form reads, so it
 * must run before a new procedure is loaded.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Entidad.Sine.Service;
using Torbeto.Sim.Entidad.Sine.Entity;
using Notificacion = Torbeto.Sim.Entidad.Sine.Entity.Notificacion;
namespace Torbeto.Sim.Interfaz.Inm
{
    partial class FrmImpresionCPTP
    {
        #region EVENTOS

        /// <summary>
        /// Returns the annulled card with the latest FechaInscripcion. The search starts from a
        /// newly constructed card, so if no card in the list is annulled, or the list is empty,
        /// that blank card comes back instead of null. Because the comparison is &gt;=, a later
        /// list entry with the same date replaces an earlier one. For example, with cards A
        /// (annulled, oldest), B (active, newest) and C (annulled, middle), the result is C.
        /// </summary>
        private CarnetExtranjeria CarnetOlds(List<CarnetExtranjeria> lista)
        {
            CarnetExtranjeria carne_der = new Sim.Entidad.CarnetExtranjeria();
            //Buscar el mayor
            for (int i = 0; i < lista.Count; i++) {
                if ((lista[i].FechaInscripcion >= carne_der.FechaInscripcion) && (lista[i].Anulado == true)) {
                    carne_der = lista[i];
                   
                }
            }
            return carne_der;
        }

        /// <summary>
        /// Runs in two passes. The first pass finds the newest card that is not annulled. The
        /// second pass finds the newest annulled card whose NumeroCarnet differs from that active
        /// card. A list with no annulled card returns the blank starting card.
        /// </summary>
        private CarnetExtranjeria SegundoCarnetOlds(List<CarnetExtranjeria> lista)
        {
            CarnetExtranjeria carne_der = new Sim.Entidad.CarnetExtranjeria();
            CarnetExtranjeria carneIzq = new Sim.Entidad.CarnetExtranjeria();
            //Buscar el mayor
            for (int i = 0; i < lista.Count; i++) 
            {
                // The first pass only sets carneIzq, which is used as the exclusion key in the
                // second loop.
                if ((lista[i].FechaInscripcion >= carneIzq.FechaInscripcion) && (lista[i].Anulado == false))
                {
                    carneIzq = lista[i];
                }
            }
            for (int i = 0; i < lista.Count; i++)
            {
                if ((lista[i].FechaInscripcion >= carne_der.FechaInscripcion) && (lista[i].Anulado == true) && (lista[i].NumeroCarnet != carneIzq.NumeroCarnet))
                {
                    carne_der = lista[i];
                }
            }
            return carne_der;
        }

        /// <summary>
        /// Puts the form back to its empty state so that no data from the previous person remains
        /// visible or in the fields.
        /// </summary>
        private void LimpiarClick()
        {
            m_idTramite = "";
            m_tramite = null;
            m_persona = null;
            m_tramiteDuplicado = null;
            m_idTramite = "";
            bEsFicha = true;
            volverImprimir = false;
            duplicado = false;
            dupli3 = false;
            lblNroCE.Text = "";
            lblApellidos.Text = "";
            lblCarAnt.Text = "";
            lblNoTrab.Text = "";
            lblNombres.Text = "";
            lblFechaN.Text = "";
            lblSexo.Text = "";
            lblEstadoC.Text = "";
            lblCalMig.Text = "";
            lblCodigoCalMig.Text = "";
            lblNacionalidad.Text = "";
            lblFechaVenc.Text = "";
            // These three labels are set back to their caption texts instead of being emptied,
            // because they serve as field titles on the card's back side.
            lblRev_Ojos.Text = "Fec. Inscripción :";
            lblRev_Cabello.Text = "Fec. Emisión:";
            lblRev_Pasaporte.Text = "Nº Pasaporte:";
            lblRev_TAE.Text = "";
            lblRev_ProRes.Text = "";
            ctlNroTramite.Text = "";
            lblEstadoTram.Text = "";
            lblFechaTram.Text = "";
            picRostro.Image = null;
            picFirma.Image = null;
            picHuella.Image = null;
            lblOCRB1.Text = "";
            lblOCRB2.Text = "";

            // Focus returns to the procedure-number box so the operator can type the next number
            // right away.
            ctlNroTramite.Focus();
            lblDep_Prov.Text = "";
            lblDistrito.Text = "";
            lblDireccion.Text = "";
            lblDirec2.Text = "";
            lblConvenios.Text = "";
            TipMadreT.Text = "";
            NomMadUsuMenEdadT.Text = "";
            DocMadUsuMenEdadT.Text = "";
            NumDocMadUsMeEdT.Text = "";
            TipPadreT.Text = "";
            NomPadUsuMenEdadT.Text = "";
            DocPadUsuMenEdadT.Text = "";
            NumDocPadUsMeEdT.Text = "";
        }

        /// <summary>
        /// Walks the procedure's official documents in the order the service returns them. It
        /// returns the FechaEnvio of the first document whose IdDocumento matches any of the six
        /// codes. The list order, not the order of the checks, decides which match wins. If no
        /// document matches, the result is null.
        /// </summary>
        private DateTime? FechaAproRD(TramiteInm tramiteCC)
        {
            DateTime? fechaTram = null; List<Torbeto.Sim.Entidad.DocumentoOficial> listaDocs = new List<DocumentoOficial>();
            listaDocs = Globales.ServicioRemoto.DocumentoOficialListarPorTramite(tramiteCC.NumeroTramite);
            foreach (Torbeto.Sim.Entidad.DocumentoOficial obj in listaDocs)
            {
                if (obj.IdDocumento == "RDI")
                {
                    return fechaTram = obj.FechaEnvio;
                }
                if (obj.IdDocumento == "RIN")
                {
                    return fechaTram = obj.FechaEnvio;
                }
                if (obj.IdDocumento == "RGE")
                {
                    return fechaTram = obj.FechaEnvio;
                }
                if (obj.IdDocumento == "RGV")
                {
                    return fechaTram = obj.FechaEnvio;
                }
                if (obj.IdDocumento == "RGT")
                {
                    return fechaTram = obj.FechaEnvio;
                }
                if (obj.IdDocumento == "RGP")
                {
                    return fechaTram = obj.FechaEnvio;
                }
            }
            return fechaTram;
        }

        private Torbeto.Sim.Entidad.EtapaTramiteInm CargarEtapaActual(Torbeto.Sim.Entidad.TramiteInm m_tramiteInm)
        {
            try
            {
                List<Torbeto.Sim.Entidad.EtapaTramiteInm> listaTramEtapa = Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.EtapaTramiteInmListarPorNroTramite(m_tramiteInm.NumeroTramite);
                // The last element of the list is taken as the current stage. An empty list throws
                // here, the catch passes the error to SimException.LanzarError, and the method
                // returns null.
                Sim.Entidad.EtapaTramiteInm etapaActual = listaTramEtapa[listaTramEtapa.Count - 1];
                return etapaActual;
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
                return null;
            }
        }

        private void pnlMain_Paint(object sender, PaintEventArgs e)
        {

        }

        // Obtiene el nombre del Dedo
        private string NombreDedo(string idDedo)
        {
            string strDedo = "";
            switch (idDedo)
            {
                case "PD":
                    strDedo = "Pulgar Derecho";
                    break;
                case "ID":
                    strDedo = "Índice Derecho";
                    break;
                case "MD":
                    strDedo = "Medio Derecho";
                    break;
                case "AD":
                    strDedo = "Anular Derecho";
                    break;
                case "QD":
                    strDedo = "Meñique Derecho";
                    break;
                case "PI":
                    strDedo = "Pulgar Izquierdo";
                    break;
                case "II":
                    strDedo = "Índice Izquierdo";
                    break;
                case "MI":
                    strDedo = "Medio Izquierdo";
                    break;
                case "AI":
                    strDedo = "Anular Izquierdo";
                    break;
                case "QI":
                    strDedo = "Meñique Izquierdo";
                    break;
            }
            return strDedo;
        }

        /// <summary>
        /// Convierte Array Byte a Imagen
        /// </summary>
        public static Image GetImageFromDB(byte[] tab)
        {
            // Decodes the stored bytes and rotates the image by 270 degrees before returning it. A
            // null array returns null. Any decoding error is swallowed, and the method also
            // returns null in that case.
            if (tab == null) { return null; }
            try
            {
                System.IO.MemoryStream ms = new System.IO.MemoryStream(tab);
                if (ms != null)
                {
                    Image img = Image.FromStream(ms, true);
                    img.RotateFlip(System.Drawing.RotateFlipType.Rotate270FlipNone);
                    ms.Dispose();
                    return img;
                }
            }
            catch (Exception)
            {
            }
            return null;
        }

        /// <summary>
        /// Saves the image in its own RawFormat, so the bytes keep the format the image was loaded
        /// from.
        /// </summary>
        public byte[] ImageToByteArray(System.Drawing.Image imageIn)
        {
            using (var ms = new System.IO.MemoryStream())
            {
                imageIn.Save(ms, imageIn.RawFormat);
                return ms.ToArray();
            }
        }


        /// <summary>
        /// Stores the first cell of the clicked row in tramOrigPTP. If there is no current row or
        /// the cell is empty, the exception is swallowed and tramOrigPTP keeps its previous value.
        /// </summary>
        private void grdColaCE_Click(object sender, EventArgs e)
        {
            try
            {
                int index = grdColaCE.CurrentRow.Index;
                tramOrigPTP = grdColaCE.Rows[index].Cells[0].Value.ToString();
            }
            catch (Exception)
            {
                ///NOTHING
            }
        }

        /// <summary>
        /// funcion para saber si el trámite es de Modificación de Datos Biográficos
        /// </summary>
        private bool EsTramiteModificacionDatos(Sim.Entidad.TramiteInm tTemporal)
        {
            // Returns true only when IdTipoTramite is 111 and the person's last generated document
            // has modality CTP or CPP. If the lookup fails, UltimoDocumentoGenerado returns an
            // empty string, so the result is false.
            bool bEsTramiteModDatos = false;
            if (tTemporal.IdTipoTramite == 111)
            {
                string strIdModalidad = UltimoDocumentoGenerado(tTemporal.IdPersona);
                if (strIdModalidad == "CTP" || strIdModalidad == "CPP")
                {
                    bEsTramiteModDatos = true;
                }
            }
            return bEsTramiteModDatos;
        }

        /// <summary>
        /// Registers a notification document for m_tramite and then tries to send it. If the
        /// sending step reports failure, the document is annulled so that no registered document is
        /// left without a notification. Without a loaded procedure, the method only shows a
        /// warning.
        /// </summary>
        private void NotificarSine()
        {
            if (m_tramite != null)
            {
                DocumentoOficial doc = new DocumentoOficial();
                doc.FechaEmision = DateTime.Now;
                doc.IdDependencia = Globales.DependenciaConfigurada;
                doc.FechaEnvio = DateTime.Now;
                doc.NumeroTramite = m_tramite.NumeroTramite;
                doc.IdTipoTramite = m_tramite.IdTipoTramite;
                // The year and both dates come from the workstation clock at the moment of the
                // call.
                doc.Ano = DateTime.Now.Year.ToString();
                doc.IdDocumento = Globales.ParametroMaestro["ID_DOC_CEDULA_NOTIF_SM"];
                doc.IdDocRef = null;
                doc.NroDocRef = null;
                doc.FechaDocRef = null;
                doc.Sumilla = "";
                doc.Observaciones = "";
                // The recipient name is built as paternal surname, maternal surname, then given
                // name, separated by spaces.
                doc.Destinatario = m_tramite.Paterno + " " + m_tramite.Materno + " " + m_tramite.Nombre;
                doc.RequisitoAdjunto = "";
                doc.InicialesDirector = "";
                doc.Activo = true;

                // The same master parameter serves both as the document id and as the request code
                // passed to DocumentoOficialRegistrar5.
                string codSolicitud = Globales.ParametroMaestro["ID_DOC_CEDULA_NOTIF_SM"];
                Torbeto.Sim.Entidad.DocumentoOficial objCV = Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.DocumentoOficialRegistrar5(doc, codSolicitud);

                if (this.mtd_notificar_out_date(objCV.IdDocOficial))
                {
                    //--El correo electrónico de alerta ya se envía en mtd_notificar_out_date
                }
                else
                {
                    // Annulment needs both the document number and the id returned by the
                    // registration call, together with the procedure number.
                    Globales.ServicioRemoto.DocumentoOficialAnular(objCV.NumeroDoc, objCV.IdDocOficial, m_tramite.NumeroTramite);
                    return;
                }
            }
            else
            {
                MessageBox.Show("No existe trámite para su notificación", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Fetches the rendered notice text (option 2) and the recipient's account for the
        /// procedure. It sends a notification only when the account lookup returns code "00". It
        /// returns true once the notification service also replies "00", even if the follow-up
        /// email fails, and returns false otherwise.
        /// </summary>
        private bool mtd_notificar_out_date(string iddocumento)
        {
            Dictionary<string, object> reporte = Globales.ServicioRemoto.NotificacionCedulaCarneCPPImpresion(2, m_tramite.NumeroTramite);
            ExpedienteT01Out res = Globales.ServicioRemoto.ConsultarUsuarioSine(m_tramite.NumeroTramite, TipoTramiteNot.NOTIFICACIONESRESTFUL);
            if (res != null && res.resultado.codigo.Equals("00"))
            {
                CrearNotificacionIn objNotificacionIn = new CrearNotificacionIn();
                Notificacion objNotificacion = new Notificacion();
                objNotificacion.numeroExpediente = m_tramite.NumeroTramite;
                objNotificacion.strAsunto = string.Format("EXPEDICIÓN DEL CARNÉ DE PERMISO DE PERMANENCIA TEMPORAL");
                // The report dictionary must contain the keys textohtml, cuerpo, cabecera, fecha,
                // numdoc and sano. A missing key throws here or in the lines below.
                objNotificacion.texto = reporte["textohtml"].ToString();
                // The destination user and nIdUsuario both come from the account's nIdUsuario. The
                // origin and the creator both come from nIdUsrActual.
                objNotificacion.idUsuDestino = res.expedienteT01.nIdUsuario;
                objNotificacion.nIdUsuario = res.expedienteT01.nIdUsuario;
                objNotificacion.idUsuOrigen = res.expedienteT01.nIdUsrActual;
                objNotificacion.idUsuCreacion = res.expedienteT01.nIdUsrActual;
                objNotificacion.numIdProcesoArea = res.expedienteT01.nIdProcesoSine;
                objNotificacion.nroIP = Globales.EstacionActual.NumeroIP;
                objNotificacion.idEstadoNotificacion = 1;
                objNotificacion.strSistema = "MIG-SIM";
                objNotificacion.direccionDestino = "MANUAL";
                // The display name is written as given name, then a comma, then both surnames.
                objNotificacion.strNomApeDestinoConExp = String.Format("{0}, {1} {2}", res.expedienteT01.sNombre, res.expedienteT01.sPaterno, res.expedienteT01.sMaterno);
                objNotificacion.strContenidoReporte = reporte["cuerpo"].ToString();
                objNotificacion.strTituloReporte = reporte["cabecera"].ToString();
                objNotificacion.strFechaReporte = reporte["fecha"].ToString();
                // numdoc and sano are parsed as integers, so a non-numeric value throws instead of
                // sending.
                objNotificacion.numNotificacion = int.Parse(reporte["numdoc"].ToString());
                objNotificacion.anio = int.Parse(reporte["sano"].ToString());
                objNotificacionIn.notificacion = objNotificacion;
                objNotificacionIn.opcionGuardar = 2;
                CrearNotificacionOut notificacion = Globales.ServicioRemoto.CrearNotificacionSine(objNotificacionIn, TipoTramiteNot.NOTIFICACIONESRESTFUL);
                if (notificacion != null && notificacion.resultado.codigo.Equals("00"))
                {
                    MessageBox.Show("Notificación enviada correctamente.", "SINE", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    Sim.Entidad.Extranjero extran = Sim.Interfaz.Comun.Globales.ServicioRemoto.ExtranjeroLeer(m_tramite.IdPersona);
                    // The email goes to the address stored on the foreigner's record. A failure
                    // here only shows a warning and does not change the true result.
                    bool enviado = EnviarCorreo.EnviarCorreoNotificacion(extran.Email);
                    if (!enviado)
                    {
                        MessageBox.Show("No pudo enviarse el correo electronico ", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    }
                    return true;
                }
                MessageBox.Show("La Notificación no se puede enviar.", "SINE", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return false;
            }
            return false;
        }

        /// <summary>
        /// Asks the remote service for the person's last generated document and returns its
        /// sIdDocumento. On error, the exception goes to SimException.LanzarError and the method
        /// returns an empty string.
        /// </summary>
        private string UltimoDocumentoGenerado(Guid uIdPersona)
        {
            string IdModalidad = "";
            Carne carne = new Carne();
            try
            {
                carne.uIdPersona = uIdPersona;
                carne = Globales.ServicioRemoto.ObtenerUltimoDocumentoGenerado(carne);
                IdModalidad = carne.sIdDocumento;
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
            return IdModalidad;
        }
        #endregion
    }
}
