namespace Torbeto.Sim.Interfaz.Inm
{
    using Entidad;
    using Torbeto.Sim.Interfaz.Comun;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    using System.Xml.Serialization;

    internal partial class FrmImpresionCE : Form
    {
        /// <summary>
        /// Picks a letter from whichever of the person's latest procedures of types 55, 58 and 59
        /// is newest: "L" when the type-55 one wins, "C" for type 58 and "V" for type 59. A missing
        /// type simply drops out of the comparison. When all three are missing the result is empty.
        /// </summary>
        private string TramiteMotivo(TramiteInm tramite)
        {
            string str = "";
            TramiteInm item = Globales.ServicioRemoto.TramiteInmLeerUltimo(tramite.IdPersona, 55);
            TramiteInm inm2 = Globales.ServicioRemoto.TramiteInmLeerUltimo(tramite.IdPersona, 58);
            TramiteInm inm3 = Globales.ServicioRemoto.TramiteInmLeerUltimo(tramite.IdPersona, 59);
            // With all three present, type 55 is first compared with type 58, and the winner is
            // then compared with type 59. For example, if 55 is dated the 3rd, 58 the 1st and 59
            // the 5th, 55 beats 58 and then loses to 59, giving "V".
            if (((inm2 != null) && (item != null)) && (inm3 != null))
            {
                // Equal timestamps favour neither side. A tie here leaves the result empty, and
                // none of the later two-type blocks can apply, so the method returns "".
                if (item.FechaHora > inm2.FechaHora)
                {
                    str = "L";
                }
                else if (item.FechaHora < inm2.FechaHora)
                {
                    str = "C";
                }
                if (str == "L")
                {
                    if (item.FechaHora > inm3.FechaHora)
                    {
                        str = "L";
                        return str;
                    }
                    if (item.FechaHora < inm3.FechaHora)
                    {
                        str = "V";
                        return str;
                    }
                }
                else if (str == "C")
                {
                    if (inm2.FechaHora > inm3.FechaHora)
                    {
                        str = "C";
                        return str;
                    }
                    if (inm2.FechaHora < inm3.FechaHora)
                    {
                        str = "V";
                        return str;
                    }
                }
            }
            // Each of the remaining blocks covers exactly one present/absent combination of the
            // three procedures. At most one of them can match.
            if (((inm2 != null) && (item != null)) && (inm3 == null))
            {
                if (item.FechaHora > inm2.FechaHora)
                {
                    str = "L";
                    return str;
                }
                // A tie between the two procedures returns nothing here. Execution falls through
                // to the final empty return.
                if (item.FechaHora < inm2.FechaHora)
                {
                    str = "C";
                    return str;
                }
            }
            if (((inm2 != null) && (item == null)) && (inm3 != null))
            {
                if (inm3.FechaHora > inm2.FechaHora)
                {
                    str = "V";
                    return str;
                }
                if (inm3.FechaHora < inm2.FechaHora)
                {
                    str = "C";
                    return str;
                }
            }
            if (((inm2 == null) && (item != null)) && (inm3 != null))
            {
                if (inm3.FechaHora > item.FechaHora)
                {
                    str = "V";
                    return str;
                }
                if (inm3.FechaHora < item.FechaHora)
                {
                    str = "L";
                    return str;
                }
            }
            if (((inm2 == null) && (item != null)) && (inm3 == null))
            {
                str = "L";
                return str;
            }
            if (((inm2 != null) && (item == null)) && (inm3 == null))
            {
                str = "C";
                return str;
            }
            if (((inm2 == null) && (item == null)) && (inm3 != null))
            {
                str = "V";
                return str;
            }
            if (((inm2 == null) && (item == null)) && (inm3 == null))
            {
                str = "";
                return str;
            }
            return str;
        }

        /// <summary>
        /// Returns the first card in the person's list that is delivered, printed and not
        /// cancelled, and whose number differs from the card issued for this procedure. Returns
        /// empty when no card qualifies. The result depends on the order in which the service lists
        /// the cards.
        /// </summary>
        private string NumeroCarnetAnterior(TramiteInm tramiteINM)
        {
            string str = "";
            List<CarnetExtranjeria> list = Globales.ServicioRemoto.CarnetExtranjeriaListarPorPersona(tramiteINM.IdPersona);
            CarnetExtranjeria local = Globales.ServicioRemoto.CarnetExtranjeriaLeerPorNumeroTramite(tramiteINM.NumeroTramite);
            if (list.Count > 0)
            {
                using (List<CarnetExtranjeria>.Enumerator enumerator = list.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        CarnetExtranjeria current = enumerator.Current;
                        if (((current.Entregado && current.Impreso) && !current.Anulado) && (current.NumeroCarnet != local.NumeroCarnet))
                        {
                            str = current.NumeroCarnet;
                            return str;
                        }
                    }
                }
            }
            return str;
        }

        private string NumeroCarnetAnteriorIns(TramiteInm tramiteINM)
        {
            string str = "";
            InscripcionRce otro = Globales.ServicioRemoto.InscripcionRceLeer(tramiteINM.NumeroTramite, false);
            if (otro != null)
            {
                str = otro.NroCarnetAnterior;
            }
            return str;
        }

        /// <summary>
        /// Looks up cards by the previous-card number taken from the form's current procedure,
        /// m_tramite. It returns the id of the first card belonging to a different procedure
        /// number, or 0 when none is found.
        /// </summary>
        private int IdNumeroCarnetAnteriorIns(TramiteInm tramiteINM)
        {
            int num = 0;
            string str = this.NumeroCarnetAnteriorIns(this.m_tramite);
            List<CarnetExtranjeria> list = Globales.ServicioRemoto.CarnetExtranjeriaListarPorNumCarnet(str);
            Globales.ServicioRemoto.CarnetExtranjeriaLeer(tramiteINM.NumeroTramite);
            if (list.Count > 0)
            {
                using (List<CarnetExtranjeria>.Enumerator enumerator = list.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        CarnetExtranjeria current = enumerator.Current;
                        if (tramiteINM.NumeroTramite != current.NumeroTramite)
                        {
                            num = current.IdCarnet;
                            return num;
                        }
                    }
                }
            }
            return num;
        }

        /// <summary>
        /// Returns the first delivered, printed card with the same registration date as the
        /// person's most recently registered cancelled card, excluding the card issued for this
        /// procedure.
        /// </summary>
        private string NumeroCarnetAnteriorRecarnet(TramiteInm tramiteINM)
        {
            string str = "";
            List<CarnetExtranjeria> list = Globales.ServicioRemoto.CarnetExtranjeriaListarPorPersona(tramiteINM.IdPersona);
            CarnetExtranjeria local = Globales.ServicioRemoto.CarnetExtranjeriaLeerPorNumeroTramite(tramiteINM.NumeroTramite);
            // When the person has no cancelled card, CarnetOlds returns a new empty card. Its
            // default FechaInscripcion is then used in the comparison below.
            CarnetExtranjeria local2 = this.CarnetOlds(Globales.ServicioRemoto.CarnetExtranjeriaListarPorPersona(tramiteINM.IdPersona));
            if (list.Count > 0)
            {
                using (List<CarnetExtranjeria>.Enumerator enumerator = list.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        CarnetExtranjeria current = enumerator.Current;
                        if (((current.Entregado && current.Impreso) && (local2.FechaInscripcion == current.FechaInscripcion)) && (local == null || current.NumeroCarnet != local.NumeroCarnet))
                        {
                            str = current.NumeroCarnet;
                            return str;
                        }
                    }
                }
            }
            return str;
        }

        /// <summary>
        /// Returns the id of the first migratory movement whose control date falls on the same
        /// calendar day as fecha. The time of day is ignored. Returns empty when nothing matches.
        /// </summary>
        private string IdMovMigra(TramiteInm tramiteINM, DateTime fecha)
        {
            string str = "";
            List<MovMigra> list = Globales.ServicioRemoto.MovMigraListarPorPersona(tramiteINM.IdPersona);
            if (list.Count > 0)
            {
                using (List<MovMigra>.Enumerator enumerator = list.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        MovMigra current = enumerator.Current;
                        if (current.FechaControl.Date == fecha.Date)
                        {
                            str = current.IdMovMigratorio;
                            return str;
                        }
                    }
                }
            }
            return str;
        }

        /// <summary>
        /// Returns true when either the person's migratory category or this procedure's
        /// registration forbids work. A null category flag counts as not forbidden. With no
        /// registration, only the category flag decides.
        /// </summary>
        private bool NoAutorizadoTrabajar(TramiteInm m_tramite, Persona m_persona)
        {
            bool flag = false;
            InscripcionRce rce = new InscripcionRce();
            rce = Globales.ServicioRemoto.InscripcionRceLeer(m_tramite.NumeroTramite, false);
            bool? prohTrab = Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].ProhTrab;
            if (prohTrab.GetValueOrDefault() && prohTrab.HasValue)
            {
                return (flag = true);
            }
            if ((rce != null) && rce.ProhTrab)
            {
                return (flag = true);
            }
            if ((rce != null) && !rce.ProhTrab)
            {
                flag = false;
            }
            return flag;
        }

        /// <summary>
        /// True when an active print record of type "C", state "I" exists for the card issued to
        /// this procedure. Finding one also sets bImpresoNotificacion, and that flag is never reset
        /// here.
        /// </summary>
        private bool ValidaReImpDup(TramiteInm InsDuplicado)
        {
            bool flag = false;
            Globales.ServicioRemoto.CarnetExtranjeriaLeerPorNumeroTramite(InsDuplicado.NumeroTramite);
            CarnetExtranjeria local = Globales.ServicioRemoto.CarnetExtranjeriaLeerPorNumeroTramite(InsDuplicado.NumeroTramite);
            // The print records are listed by the number of m_tramiteDuplicado, while the card is
            // read by the parameter's number. Both must refer to the same procedure for a match.
            List<ImpresionRce> list = Globales.ServicioRemoto.ImpresionRceListarNumTram("C", "I", this.m_tramiteDuplicado.NumeroTramite);
            foreach (ImpresionRce rce in list)
            {
                if ((((local.IdCarnet == rce.IdRegistro) && (rce.Tipo == "C")) && !rce.Anulado) && (rce.Estado == "I"))
                {
                    this.bImpresoNotificacion = true;
                    return (flag = true);
                }
            }
            return flag;
        }

        /// <summary>
        /// Same rule as ValidaReImpDup, but the print records come from the renewal listing and use
        /// the parameter's procedure number.
        /// </summary>
        private bool ValidaReImpRenov(TramiteInm InsDuplicado)
        {
            bool flag = false;
            Globales.ServicioRemoto.CarnetExtranjeriaLeerPorNumeroTramite(InsDuplicado.NumeroTramite);
            CarnetExtranjeria local = Globales.ServicioRemoto.CarnetExtranjeriaLeerPorNumeroTramite(InsDuplicado.NumeroTramite);
            List<ImpresionRce> list = Globales.ServicioRemoto.ImpresionRceListarNumTramRenov("C", "I", InsDuplicado.NumeroTramite);
            foreach (ImpresionRce rce in list)
            {
                if ((((local.IdCarnet == rce.IdRegistro) && (rce.Tipo == "C")) && !rce.Anulado) && (rce.Estado == "I"))
                {
                    this.bImpresoNotificacion = true;
                    return (flag = true);
                }
            }
            return flag;
        }

        /// <summary>
        /// Returns the cancelled card with the latest registration date. Because the test is &gt;=,
        /// a tie goes to the later entry in the list. Returns a new empty card when none is
        /// cancelled.
        /// </summary>
        private CarnetExtranjeria CarnetOlds(List<CarnetExtranjeria> lista)
        {
            CarnetExtranjeria extranjeria = new CarnetExtranjeria();
            for (int i = 0; i < lista.Count; i++)
            {
                if ((lista[i].FechaInscripcion >= extranjeria.FechaInscripcion) && lista[i].Anulado)
                {
                    extranjeria = lista[i];
                }
            }
            return extranjeria;
        }

        /// <summary>
        /// The first pass finds the newest non-cancelled card. The second pass returns the newest
        /// cancelled card whose number differs from that one.
        /// </summary>
        private CarnetExtranjeria SegundoCarnetOlds(List<CarnetExtranjeria> lista)
        {
            CarnetExtranjeria extranjeria = new CarnetExtranjeria();
            CarnetExtranjeria extranjeria2 = new CarnetExtranjeria();
            for (int i = 0; i < lista.Count; i++)
            {
                if ((lista[i].FechaInscripcion >= extranjeria2.FechaInscripcion) && !lista[i].Anulado)
                {
                    extranjeria2 = lista[i];
                }
            }
            for (int j = 0; j < lista.Count; j++)
            {
                if (((lista[j].FechaInscripcion >= extranjeria.FechaInscripcion) && lista[j].Anulado) && (lista[j].NumeroCarnet != extranjeria2.NumeroCarnet))
                {
                    extranjeria = lista[j];
                }
            }
            return extranjeria;
        }

        /// <summary>
        /// Returns the screen to its state before any procedure was loaded. bEsFicha goes back to
        /// true. The reverse-side labels get their captions back rather than being blanked.
        /// </summary>
        private void LimpiarClick()
        {
            this.m_idTramite = "";
            this.m_tramite = null;
            this.m_persona = null;
            this.m_tramiteDuplicado = null;
            this.m_idTramite = "";
            this.bEsFicha = true;
            this.volverImprimir = false;
            this.duplicado = false;
            this.dupli3 = false;
            this.lblNroCE.Text = "";
            this.lblApellidos.Text = "";
            this.lblCarAnt.Text = "";
            this.lblNoTrab.Text = "";
            this.lblNombres.Text = "";
            this.lblFechaN.Text = "";
            this.lblSexo.Text = "";
            this.lblEstadoC.Text = "";
            this.lblCalMig.Text = "";
            this.lblCodigoCalMig.Text = "";
            this.lblNacionalidad.Text = "";
            this.lblFechaVenc.Text = "";
            this.lblRev_Ojos.Text = "Fec. Inscripción :";
            this.lblRev_Cabello.Text = "Fec. Emisión:";
            this.lblRev_FExped.Text = "Caducidad C.E.:";
            this.lblRev_Pasaporte.Text = "Nº Pas:";
            this.lblRev_TAE.Text = "";
            this.lblRev_ProRes.Text = "";
            this.ctlNroTramite.Text = "";
            this.lblEstadoTram.Text = "";
            this.lblFechaTram.Text = "";
            this.picRostro.Image = null;
            this.picFirma.Image = null;
            this.picHuella.Image = null;
            this.lblOCRB1.Text = "";
            this.lblOCRB2.Text = "";
            // Focus is moved before the address and parent labels are cleared, so those are
            // emptied after the input already has focus.
            this.ctlNroTramite.Focus();
            this.lblDep_Prov.Text = "";
            this.lblDistrito.Text = "";
            this.lblDireccion.Text = "";
            this.lblDirec2.Text = "";
            this.lblConvenios.Text = "";
            this.TipMadreT.Text = "";
            this.NomMadUsuMenEdadT.Text = "";
            this.DocMadUsuMenEdadT.Text = "";
            this.NumDocMadUsMeEdT.Text = "";
            this.TipPadreT.Text = "";
            this.NomPadUsuMenEdadT.Text = "";
            this.DocPadUsuMenEdadT.Text = "";
            this.NumDocPadUsMeEdT.Text = "";
        }

        /// <summary>
        /// Maps a two-letter finger code to its Spanish name. A null or unknown code gives an empty
        /// string.
        /// </summary>
        private string NombreDedo(string idDedo)
        {
            string str = "";
            string str2 = idDedo;
            if (str2 != null)
            {
                if (!(str2 == "PD"))
                {
                    if (str2 == "ID")
                    {
                        return "Índice Derecho";
                    }
                    if (str2 == "MD")
                    {
                        return "Medio Derecho";
                    }
                    if (str2 == "AD")
                    {
                        return "Anular Derecho";
                    }
                    if (str2 == "QD")
                    {
                        return "Meñique Derecho";
                    }
                    if (str2 == "PI")
                    {
                        return "Pulgar Izquierdo";
                    }
                    if (str2 == "II")
                    {
                        return "Índice Izquierdo";
                    }
                    if (str2 == "MI")
                    {
                        return "Medio Izquierdo";
                    }
                    if (str2 == "AI")
                    {
                        return "Anular Izquierdo";
                    }
                    if (str2 == "QI")
                    {
                        return "Meñique Izquierdo";
                    }
                }
                else
                {
                    str = "Pulgar Derecho";
                }
            }
            return str;
        }

        /// <summary>
        /// Treats the last stage in the service's list as the current one. An empty list throws,
        /// the error is reported, and null is returned.
        /// </summary>
        private EtapaTramiteInm CargarEtapaActual(TramiteInm m_tramiteInm)
        {
            try
            {
                List<EtapaTramiteInm> list = Globales.ServicioRemoto.EtapaTramiteInmListarPorNroTramite(m_tramiteInm.NumeroTramite);
                return list[list.Count - 1];
            }
            catch (Exception exception)
            {
                SimException.LanzarError(exception);
                return null;
            }
        }

        private void cmdRegistraFicha_Click(object sender, EventArgs e)
        {
            this.RegistraFicha(false, "F");
        }

        /// <summary>
        /// Returning true blocks registration. An empty form grid blocks in every mode. In verify
        /// mode nothing else is checked. Otherwise the procedure is inserted, and a failed insert
        /// blocks.
        /// </summary>
        private bool ValidaRegistraFicha(bool bVerifica)
        {
            bool flag = false;
            if (this.grdFicha.RowCount == 0)
            {
                MessageBox.Show("Para poder registrar una ficha, deberá enviar el trámite a cola.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return (flag = true);
            }
            if (bVerifica)
            {
                return flag;
            }
            string sNumeroT = Convert.ToString(this.grdFicha.Rows[this.grdFicha.CurrentRow.Index].Cells["sNumeroTramiteFicha"].Value);
            return (flag = !this.InsertTramite(1, sNumeroT));
        }

        /// <summary>
        /// xTipoGrid chooses the source row: "F" reads the form grid and "I" reads the print queue
        /// grid. Any other value leaves the procedure number empty.
        /// </summary>
        private void RegistraFicha(bool bReimprimir, string xTipoGrid)
        {
            int index;
            InscripcionRceDocumento documento = new InscripcionRceDocumento();
            EventoTramite tramite = new EventoTramite();
            bool flag = false;
            string numeroTramite = "";
            int num = 0;
            try
            {
                if (!this.ValidaRegistraFicha(bReimprimir))
                {
                    if (xTipoGrid == "F")
                    {
                        num = this.grdFicha.CurrentRow.Index;
                        numeroTramite = Convert.ToString(this.grdFicha.Rows[num].Cells["sNumeroTramiteFicha"].Value);
                    }
                    else if (xTipoGrid == "I")
                    {
                        num = this.grdColaCE.CurrentRow.Index;
                        numeroTramite = Convert.ToString(this.grdColaCE.Rows[num].Cells["sNumeroTramiteImpresion"].Value);
                    }
                    CarnetExtranjeria extranjeria = Globales.ServicioRemoto.CarnetExtranjeriaLeerPorNumeroTramite(numeroTramite);
                    if (extranjeria != null)
                    {
                        // A form is registered only when the card's printed state matches the
                        // mode: a reprint needs an already printed card, and a first registration
                        // needs an unprinted one. Otherwise no document or event is written.
                        if ((extranjeria.Impreso && bReimprimir) || (!extranjeria.Impreso && !bReimprimir))
                        {
                            flag = extranjeria.Impreso;
                            documento.sTipo = "01";
                            documento.sNumeroTramite = numeroTramite;
                            documento.nIdInscripcion = extranjeria.IdInscripcion.Value;
                            documento.bActivo = true;
                            documento.bReimpresion = flag;
                            // The report is exported only after ProcesarImpresion has run for the
                            // same row index, so the stored file comes from that call.
                            this.ProcesarImpresion(num, false, true, xTipoGrid);
                            documento.vArchivo = Exporta(this.oFichaExporta);
                            tramite.NumeroTramite = numeroTramite;
                            tramite.IdEvento = Convert.ToInt32(Globales.ParametroMaestro["ID_REGISTRA_FICHA"]);
                            tramite.IdMotEve = 4;
                            tramite.EstadoTramite = "P";
                            tramite.Observaciones = "REGISTRO DE FICHA DE INSCRIPCION";
                            Globales.ServicioRemoto.RegistroFichaInscripcionGeneral(documento, tramite);
                        }
                        // Queuing for printing happens only on a first registration with the queue
                        // box checked. It happens even when the block above skipped registration
                        // because the card was already printed.
                        if (!bReimprimir && this.chkCE_Cola.Checked)
                        {
                            Tramite inm = Globales.ServicioRemoto.TramiteLeer(numeroTramite);
                            Persona persona = Globales.ServicioRemoto.PersonaLeer(inm.IdPersona);
                            index = this.grdColaCE.Rows.Add();
                            // The row just added is always the last one, so the cells are written
                            // through Count - 1.
                            this.grdColaCE.Rows[this.grdColaCE.Rows.Count - 1].Cells[0].Value = numeroTramite;
                            this.grdColaCE.Rows[this.grdColaCE.Rows.Count - 1].Cells[1].Value = persona.ApellidoPaterno + " " + persona.ApellidoMaterno + ", " + persona.Nombre;
                            this.grdColaCE.Rows[this.grdColaCE.Rows.Count - 1].Cells[2].Value = persona.IdPersona.ToString();
                            this.lblCantCE.Text = this.grdColaCE.Rows.Count.ToString();
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                SimException.LanzarError(exception);
            }
            finally
            {
                documento = null;
                tramite = null;
            }
        }

        /// <summary>
        /// Reads the whole exported report in a single Read call. Its length must fit in an int.
        /// </summary>
        public static byte[] Exporta(CrystalDecisions.CrystalReports.Engine.ReportDocument oReporte)
        {
            Stream stream = oReporte.ExportToStream(CrystalDecisions.Shared.ExportFormatType.CrystalReport);
            byte[] buffer = new byte[stream.Length];
            stream.Read(buffer, 0, (int)stream.Length);
            return buffer;
        }

        public static string Serie(CrystalDecisions.CrystalReports.Engine.ReportDocument rd)
        {
            StringWriter writer = new StringWriter();
            new XmlSerializer(typeof(CrystalDecisions.CrystalReports.Engine.ReportDocument)).Serialize((TextWriter)writer, rd);
            return writer.ToString();
        }

        public static byte[] SerializeToBytes(CrystalDecisions.CrystalReports.Engine.ReportDocument oReporte)
        {
            byte[] buffer;
            using (MemoryStream stream = new MemoryStream())
            {
                new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter().Serialize(stream, oReporte);
                stream.Seek(0L, SeekOrigin.Begin);
                buffer = stream.ToArray();
            }
            return buffer;
        }

        private void cbImpresoraLista_SelectedValueChanged(object sender, EventArgs e)
        {
            string str = Convert.ToString(((ComboBox)sender).SelectedItem);
            MessageBox.Show(this, "Ha seleccionado el modelo de impresora " + str, "Selección de Impresora", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        public void AsignaTramite(string sNumeroT)
        {
            base.WindowState = FormWindowState.Normal;
            this.ctlNroTramite.Text = sNumeroT;
            this.ctlNroTramite.Focus();
            this.Refresh();
            this.cmdEnviarCola.Focus();
            this.Focus();
        }

        /// <summary>
        /// True only for procedure types 0x6f and 0x75 when the person's latest card is not
        /// cancelled. The warning appears only when the person has no card at all. A cancelled
        /// latest card returns false silently.
        /// </summary>
        private bool EsTramiteModificacionDatos(TramiteInm tTemporal)
        {
            bool flag = false;
            if ((tTemporal.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.MODDAT_CONDOC_RCE) || (tTemporal.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.RENOV_CE))
            {
                CarnetExtranjeria local = Globales.ServicioRemoto.CarnetExtranjeriaLeerUltimo(tTemporal.IdPersona);
                if (local != null)
                {
                    if (!local.Anulado)
                    {
                        return (flag = true);
                    }
                }
                else
                {
                    MessageBox.Show(this, "El ciudadano no tiene un carné de extranjería activo", "Atención", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            return flag;
        }

        /// <summary>
        /// Returns the id of the person's last generated document. Returns empty when the service
        /// returns null or an error is reported.
        /// </summary>
        private string UltimoDocumentoGenerado(Guid uIdPersona)
        {
            string str = "";
            Carne carne = new Carne();
            try
            {
                carne.uIdPersona = uIdPersona;
                carne = Globales.ServicioRemoto.ObtenerUltimoDocumentoGenerado(carne);
                if (carne != null)
                {
                    str = carne.sIdDocumento;
                }
            }
            catch (Exception exception)
            {
                SimException.LanzarError(exception);
            }
            return str;
        }
    }
}
