/*
 * Helper routines for the carné de extranjería printing form. They query Globales.ServicioRemoto
 * to work out a person's previous carné, which of three procedure types happened last, whether the
 * person may not work, and whether a carné was already printed. RegistraFicha depends on
 * ValidaRegistraFicha: it reads the selected row from grdFicha or grdColaCE and calls
 * ProcesarImpresion to build the ficha. It then passes the ficha, exported by Exporta, to the
 * remote service with an event record, and can add the procedure to the print queue grid.
 * LimpiarClick resets the per-procedure fields the other methods read, such as m_tramite,
 * m_tramiteDuplicado and the duplicate flags.
 */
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
        /// Reads the person's latest procedure of type ids 55, 58 and 59 and returns "L", "C" or
        /// "V" for whichever of the three has the latest FechaHora. It returns "" when none exists.
        /// Only the procedures that were found take part, so one present procedure wins outright
        /// and two are compared directly.
        /// </summary>
        private string TramiteMotivo(TramiteInm tramite)
        {
            string motivo = "";
            TramiteInm tramiteSolVisa = Globales.ServicioRemoto.TramiteInmLeerUltimo(tramite.IdPersona, 55);
            TramiteInm tramiteCamCalMig = Globales.ServicioRemoto.TramiteInmLeerUltimo(tramite.IdPersona, 58);
            TramiteInm tramiteCamClaVisa = Globales.ServicioRemoto.TramiteInmLeerUltimo(tramite.IdPersona, 59);
            // With all three present, the later of the 55 and 58 procedures is picked first and
            // then compared with the 59 one. Example: 55 at 10:00, 58 at 09:00 and 59 at 11:00
            // gives "L" after the first step, then "V".
            if (((tramiteCamCalMig != null) && (tramiteSolVisa != null)) && (tramiteCamClaVisa != null))
            {
                // Equal FechaHora values match neither branch, so motivo stays "" and no later
                // block applies, because every block below needs at least one procedure missing.
                // The method then returns "".
                if (tramiteSolVisa.FechaHora > tramiteCamCalMig.FechaHora)
                {
                    motivo = "L";
                }
                else if (tramiteSolVisa.FechaHora < tramiteCamCalMig.FechaHora)
                {
                    motivo = "C";
                }
                // If the winner of the first step has the same FechaHora as the 59 procedure,
                // neither inner branch returns, and the first-step letter is the result.
                if (motivo == "L")
                {
                    if (tramiteSolVisa.FechaHora > tramiteCamClaVisa.FechaHora)
                    {
                        motivo = "L";
                        return motivo;
                    }
                    if (tramiteSolVisa.FechaHora < tramiteCamClaVisa.FechaHora)
                    {
                        motivo = "V";
                        return motivo;
                    }
                }
                else if (motivo == "C")
                {
                    if (tramiteCamCalMig.FechaHora > tramiteCamClaVisa.FechaHora)
                    {
                        motivo = "C";
                        return motivo;
                    }
                    if (tramiteCamCalMig.FechaHora < tramiteCamClaVisa.FechaHora)
                    {
                        motivo = "V";
                        return motivo;
                    }
                }
            }
            // Only the 58 and 55 procedures exist: the later one decides. A tie falls through and
            // ends with "".
            if (((tramiteCamCalMig != null) && (tramiteSolVisa != null)) && (tramiteCamClaVisa == null))
            {
                if (tramiteSolVisa.FechaHora > tramiteCamCalMig.FechaHora)
                {
                    motivo = "L";
                    return motivo;
                }
                if (tramiteSolVisa.FechaHora < tramiteCamCalMig.FechaHora)
                {
                    motivo = "C";
                    return motivo;
                }
            }
            if (((tramiteCamCalMig != null) && (tramiteSolVisa == null)) && (tramiteCamClaVisa != null))
            {
                if (tramiteCamClaVisa.FechaHora > tramiteCamCalMig.FechaHora)
                {
                    motivo = "V";
                    return motivo;
                }
                if (tramiteCamClaVisa.FechaHora < tramiteCamCalMig.FechaHora)
                {
                    motivo = "C";
                    return motivo;
                }
            }
            if (((tramiteCamCalMig == null) && (tramiteSolVisa != null)) && (tramiteCamClaVisa != null))
            {
                if (tramiteCamClaVisa.FechaHora > tramiteSolVisa.FechaHora)
                {
                    motivo = "V";
                    return motivo;
                }
                if (tramiteCamClaVisa.FechaHora < tramiteSolVisa.FechaHora)
                {
                    motivo = "L";
                    return motivo;
                }
            }
            // From here on, exactly one or none of the three exists, so no date comparison is
            // needed.
            if (((tramiteCamCalMig == null) && (tramiteSolVisa != null)) && (tramiteCamClaVisa == null))
            {
                motivo = "L";
                return motivo;
            }
            if (((tramiteCamCalMig != null) && (tramiteSolVisa == null)) && (tramiteCamClaVisa == null))
            {
                motivo = "C";
                return motivo;
            }
            if (((tramiteCamCalMig == null) && (tramiteSolVisa == null)) && (tramiteCamClaVisa != null))
            {
                motivo = "V";
                return motivo;
            }
            if (((tramiteCamCalMig == null) && (tramiteSolVisa == null)) && (tramiteCamClaVisa == null))
            {
                motivo = "";
                return motivo;
            }
            return motivo;
        }

        /// <summary>
        /// Returns the number of the first carné in the person's list that is delivered, printed,
        /// not annulled and numbered differently from the carné tied to this procedure's
        /// NumeroTramite. It returns "" when no carné qualifies. The result depends on the order in
        /// which the service lists the carnés.
        /// </summary>
        private string NumeroCarnetAnterior(TramiteInm tramiteINM)
        {
            string numeroCarnetAnterior = "";
            List<CarnetExtranjeria> carnets = Globales.ServicioRemoto.CarnetExtranjeriaListarPorPersona(tramiteINM.IdPersona);
            CarnetExtranjeria carnetTramite = Globales.ServicioRemoto.CarnetExtranjeriaLeerPorNumeroTramite(tramiteINM.NumeroTramite);
            if (carnets.Count > 0)
            {
                using (List<CarnetExtranjeria>.Enumerator enumerator = carnets.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        CarnetExtranjeria carnet = enumerator.Current;
                        if (((carnet.Entregado && carnet.Impreso) && !carnet.Anulado) && (carnet.NumeroCarnet != carnetTramite.NumeroCarnet))
                        {
                            numeroCarnetAnterior = carnet.NumeroCarnet;
                            return numeroCarnetAnterior;
                        }
                    }
                }
            }
            return numeroCarnetAnterior;
        }

        /// <summary>
        /// Takes the previous carné number straight from the procedure's RCE inscription record. It
        /// returns "" when no inscription is found, and whatever NroCarnetAnterior holds otherwise.
        /// </summary>
        private string NumeroCarnetAnteriorIns(TramiteInm tramiteINM)
        {
            string numeroCarnetAnterior = "";
            InscripcionRce inscripcion = Globales.ServicioRemoto.InscripcionRceLeer(tramiteINM.NumeroTramite, false);
            if (inscripcion != null)
            {
                numeroCarnetAnterior = inscripcion.NroCarnetAnterior;
            }
            return numeroCarnetAnterior;
        }

        /// <summary>
        /// Resolves the previous carné number from the inscription of this.m_tramite, not from the
        /// parameter. It then returns the IdCarnet of the first carné with that number whose
        /// NumeroTramite differs from the parameter's. The result is 0 when the list is empty or
        /// every entry belongs to the same procedure.
        /// </summary>
        private int IdNumeroCarnetAnteriorIns(TramiteInm tramiteINM)
        {
            int idCarnet = 0;
            string numeroCarnetAnterior = this.NumeroCarnetAnteriorIns(this.m_tramite);
            List<CarnetExtranjeria> carnets = Globales.ServicioRemoto.CarnetExtranjeriaListarPorNumCarnet(numeroCarnetAnterior);
            Globales.ServicioRemoto.CarnetExtranjeriaLeer(tramiteINM.NumeroTramite);
            if (carnets.Count > 0)
            {
                using (List<CarnetExtranjeria>.Enumerator enumerator = carnets.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        CarnetExtranjeria carnet = enumerator.Current;
                        if (tramiteINM.NumeroTramite != carnet.NumeroTramite)
                        {
                            idCarnet = carnet.IdCarnet;
                            return idCarnet;
                        }
                    }
                }
            }
            return idCarnet;
        }

        /// <summary>
        /// Like NumeroCarnetAnterior, but matches carnés by the inscription date of the person's
        /// most recent annulled carné instead of excluding annulled ones. It returns the first
        /// delivered and printed carné with that date whose number differs from this procedure's
        /// carné. A missing procedure carné does not exclude anything.
        /// </summary>
        private string NumeroCarnetAnteriorRecarnet(TramiteInm tramiteINM)
        {
            string numeroCarnetAnterior = "";
            List<CarnetExtranjeria> carnets = Globales.ServicioRemoto.CarnetExtranjeriaListarPorPersona(tramiteINM.IdPersona);
            CarnetExtranjeria carnetTramite = Globales.ServicioRemoto.CarnetExtranjeriaLeerPorNumeroTramite(tramiteINM.NumeroTramite);
            // CarnetOlds gets a second, separately fetched copy of the person's carné list. If
            // none is annulled, it returns a blank CarnetExtranjeria, and only carnés whose
            // FechaInscripcion equals that blank value can match.
            CarnetExtranjeria carnetAnulado = this.CarnetOlds(Globales.ServicioRemoto.CarnetExtranjeriaListarPorPersona(tramiteINM.IdPersona));
            if (carnets.Count > 0)
            {
                using (List<CarnetExtranjeria>.Enumerator enumerator = carnets.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        CarnetExtranjeria carnet = enumerator.Current;
                        if (((carnet.Entregado && carnet.Impreso) && (carnetAnulado.FechaInscripcion == carnet.FechaInscripcion)) && (carnetTramite == null || carnet.NumeroCarnet != carnetTramite.NumeroCarnet))
                        {
                            numeroCarnetAnterior = carnet.NumeroCarnet;
                            return numeroCarnetAnterior;
                        }
                    }
                }
            }
            return numeroCarnetAnterior;
        }

        /// <summary>
        /// Returns the IdMovMigratorio of the first listed movement of the person whose
        /// FechaControl falls on the same calendar day as fecha, ignoring time of day. It returns
        /// "" when none does.
        /// </summary>
        private string IdMovMigra(TramiteInm tramiteINM, DateTime fecha)
        {
            string idMovMigratorio = "";
            List<MovMigra> movimientos = Globales.ServicioRemoto.MovMigraListarPorPersona(tramiteINM.IdPersona);
            if (movimientos.Count > 0)
            {
                using (List<MovMigra>.Enumerator enumerator = movimientos.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        MovMigra movimiento = enumerator.Current;
                        if (movimiento.FechaControl.Date == fecha.Date)
                        {
                            idMovMigratorio = movimiento.IdMovMigratorio;
                            return idMovMigratorio;
                        }
                    }
                }
            }
            return idMovMigratorio;
        }

        /// <summary>
        /// Reports a work prohibition when either source sets it: the migratory-status master entry
        /// for the person's IdCalidad, or the procedure's RCE inscription. The status master is
        /// checked first and wins even when no inscription exists. The status flag is a nullable
        /// bool and counts only when it is true. With no inscription and no status prohibition, the
        /// result stays false.
        /// </summary>
        private bool NoAutorizadoTrabajar(TramiteInm m_tramite, Persona m_persona)
        {
            bool noAutorizado = false;
            InscripcionRce rce = new InscripcionRce();
            rce = Globales.ServicioRemoto.InscripcionRceLeer(m_tramite.NumeroTramite, false);
            bool? prohTrab = Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].ProhTrab;
            if (prohTrab.GetValueOrDefault() && prohTrab.HasValue)
            {
                return (noAutorizado = true);
            }
            if ((rce != null) && rce.ProhTrab)
            {
                return (noAutorizado = true);
            }
            if ((rce != null) && !rce.ProhTrab)
            {
                noAutorizado = false;
            }
            return noAutorizado;
        }

        /// <summary>
        /// Looks for an earlier print of the carné tied to the given procedure. When one is found,
        /// it sets bImpresoNotificacion and returns true; otherwise the flag is left unchanged.
        /// </summary>
        private bool ValidaReImpDup(TramiteInm InsDuplicado)
        {
            bool existeImpresion = false;
            Globales.ServicioRemoto.CarnetExtranjeriaLeerPorNumeroTramite(InsDuplicado.NumeroTramite);
            CarnetExtranjeria carnetTramite = Globales.ServicioRemoto.CarnetExtranjeriaLeerPorNumeroTramite(InsDuplicado.NumeroTramite);
            // The print list is fetched using this.m_tramiteDuplicado's number, while the carné is
            // looked up using the parameter's number, so m_tramiteDuplicado must be set before the
            // call.
            List<ImpresionRce> impresiones = Globales.ServicioRemoto.ImpresionRceListarNumTram("C", "I", this.m_tramiteDuplicado.NumeroTramite);
            foreach (ImpresionRce impresion in impresiones)
            {
                // A print counts only when it refers to this carné's IdCarnet, has Tipo "C" and
                // Estado "I", and is not annulled.
                if ((((carnetTramite.IdCarnet == impresion.IdRegistro) && (impresion.Tipo == "C")) && !impresion.Anulado) && (impresion.Estado == "I"))
                {
                    this.bImpresoNotificacion = true;
                    return (existeImpresion = true);
                }
            }
            return existeImpresion;
        }

        /// <summary>
        /// Same check as ValidaReImpDup, but it uses the renewal print listing and takes the
        /// procedure number only from the parameter. It also sets bImpresoNotificacion when it
        /// finds a matching print.
        /// </summary>
        private bool ValidaReImpRenov(TramiteInm InsDuplicado)
        {
            bool existeImpresion = false;
            Globales.ServicioRemoto.CarnetExtranjeriaLeerPorNumeroTramite(InsDuplicado.NumeroTramite);
            CarnetExtranjeria carnetTramite = Globales.ServicioRemoto.CarnetExtranjeriaLeerPorNumeroTramite(InsDuplicado.NumeroTramite);
            List<ImpresionRce> impresiones = Globales.ServicioRemoto.ImpresionRceListarNumTramRenov("C", "I", InsDuplicado.NumeroTramite);
            foreach (ImpresionRce impresion in impresiones)
            {
                if ((((carnetTramite.IdCarnet == impresion.IdRegistro) && (impresion.Tipo == "C")) && !impresion.Anulado) && (impresion.Estado == "I"))
                {
                    this.bImpresoNotificacion = true;
                    return (existeImpresion = true);
                }
            }
            return existeImpresion;
        }

        /// <summary>
        /// Scans the list for the annulled carné with the latest FechaInscripcion. Because the
        /// comparison uses &gt;=, the later entry in the list wins among equal dates. With no
        /// annulled carné, it returns a new, blank CarnetExtranjeria rather than null.
        /// </summary>
        private CarnetExtranjeria CarnetOlds(List<CarnetExtranjeria> lista)
        {
            CarnetExtranjeria carnetAnulado = new CarnetExtranjeria();
            for (int i = 0; i < lista.Count; i++)
            {
                if ((lista[i].FechaInscripcion >= carnetAnulado.FechaInscripcion) && lista[i].Anulado)
                {
                    carnetAnulado = lista[i];
                }
            }
            return carnetAnulado;
        }

        /// <summary>
        /// Finds the latest annulled carné whose number differs from the latest non-annulled one.
        /// The first pass picks the current carné by the latest FechaInscripcion among non-annulled
        /// entries. The second pass applies the same latest-date rule to annulled entries, skipping
        /// the current carné's number. Blank objects are returned when nothing matches.
        /// </summary>
        private CarnetExtranjeria SegundoCarnetOlds(List<CarnetExtranjeria> lista)
        {
            CarnetExtranjeria carnetAnulado = new CarnetExtranjeria();
            CarnetExtranjeria carnetVigente = new CarnetExtranjeria();
            for (int i = 0; i < lista.Count; i++)
            {
                if ((lista[i].FechaInscripcion >= carnetVigente.FechaInscripcion) && !lista[i].Anulado)
                {
                    carnetVigente = lista[i];
                }
            }
            for (int j = 0; j < lista.Count; j++)
            {
                if (((lista[j].FechaInscripcion >= carnetAnulado.FechaInscripcion) && lista[j].Anulado) && (lista[j].NumeroCarnet != carnetVigente.NumeroCarnet))
                {
                    carnetAnulado = lista[j];
                }
            }
            return carnetAnulado;
        }

        /// <summary>
        /// Clears the loaded procedure, person, duplicate state and every displayed field so a new
        /// procedure number can be entered. bEsFicha goes back to true. The reverse-side captions
        /// get their fixed label text back instead of being emptied, and focus is placed on the
        /// procedure number box.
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
        /// Maps a two-letter finger code to its display name. A null code or any code not listed
        /// gives "".
        /// </summary>
        private string NombreDedo(string idDedo)
        {
            string nombre = "";
            string codigoDedo = idDedo;
            if (codigoDedo != null)
            {
                if (!(codigoDedo == "PD"))
                {
                    if (codigoDedo == "ID")
                    {
                        return "Índice Derecho";
                    }
                    if (codigoDedo == "MD")
                    {
                        return "Medio Derecho";
                    }
                    if (codigoDedo == "AD")
                    {
                        return "Anular Derecho";
                    }
                    if (codigoDedo == "QD")
                    {
                        return "Meñique Derecho";
                    }
                    if (codigoDedo == "PI")
                    {
                        return "Pulgar Izquierdo";
                    }
                    if (codigoDedo == "II")
                    {
                        return "Índice Izquierdo";
                    }
                    if (codigoDedo == "MI")
                    {
                        return "Medio Izquierdo";
                    }
                    if (codigoDedo == "AI")
                    {
                        return "Anular Izquierdo";
                    }
                    if (codigoDedo == "QI")
                    {
                        return "Meñique Izquierdo";
                    }
                }
                else
                {
                    nombre = "Pulgar Derecho";
                }
            }
            return nombre;
        }

        /// <summary>
        /// Returns the last stage in the list the service gives for the procedure, which is taken
        /// as the current one. An empty list makes the index -1 and throws. The catch passes the
        /// exception to SimException.LanzarError and returns null if control comes back.
        /// </summary>
        private EtapaTramiteInm CargarEtapaActual(TramiteInm m_tramiteInm)
        {
            try
            {
                List<EtapaTramiteInm> etapas = Globales.ServicioRemoto.EtapaTramiteInmListarPorNroTramite(m_tramiteInm.NumeroTramite);
                return etapas[etapas.Count - 1];
            }
            catch (Exception exception)
            {
                SimException.LanzarError(exception);
                return null;
            }
        }

        /// <summary>
        /// The button registers a new ficha, not a reprint, from the row selected in the ficha
        /// grid.
        /// </summary>
        private void cmdRegistraFicha_Click(object sender, EventArgs e)
        {
            this.RegistraFicha(false, "F");
        }

        /// <summary>
        /// Returns true when registration must be stopped. An empty ficha grid always blocks it
        /// with a warning. A reprint (bVerifica true) is allowed without further steps.
        /// </summary>
        private bool ValidaRegistraFicha(bool bVerifica)
        {
            bool bloqueaRegistro = false;
            if (this.grdFicha.RowCount == 0)
            {
                MessageBox.Show("Para poder registrar una ficha, deberá enviar el trámite a cola.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return (bloqueaRegistro = true);
            }
            if (bVerifica)
            {
                return bloqueaRegistro;
            }
            string sNumeroT = Convert.ToString(this.grdFicha.Rows[this.grdFicha.CurrentRow.Index].Cells["sNumeroTramiteFicha"].Value);
            // For a first registration, the selected ficha row's procedure is passed to
            // InsertTramite with 1. Registration is blocked when that call returns false. The
            // method needs a current row in grdFicha.
            return (bloqueaRegistro = !this.InsertTramite(1, sNumeroT));
        }

        /// <summary>
        /// Registers the inscription ficha of the selected procedure and, for a first registration
        /// with queueing checked, adds it to the print queue. bReimprimir selects reprint mode, and
        /// xTipoGrid selects the grid: "F" for grdFicha, "I" for grdColaCE. Exceptions go to
        /// SimException.LanzarError.
        /// </summary>
        private void RegistraFicha(bool bReimprimir, string xTipoGrid)
        {
            int index;
            InscripcionRceDocumento documento = new InscripcionRceDocumento();
            EventoTramite evento = new EventoTramite();
            bool esReimpresion = false;
            string numeroTramite = "";
            int indiceFila = 0;
            try
            {
                if (!this.ValidaRegistraFicha(bReimprimir))
                {
                    // Any xTipoGrid other than "F" or "I" leaves numeroTramite as "" and the row
                    // index at 0.
                    if (xTipoGrid == "F")
                    {
                        indiceFila = this.grdFicha.CurrentRow.Index;
                        numeroTramite = Convert.ToString(this.grdFicha.Rows[indiceFila].Cells["sNumeroTramiteFicha"].Value);
                    }
                    else if (xTipoGrid == "I")
                    {
                        indiceFila = this.grdColaCE.CurrentRow.Index;
                        numeroTramite = Convert.ToString(this.grdColaCE.Rows[indiceFila].Cells["sNumeroTramiteImpresion"].Value);
                    }
                    CarnetExtranjeria carnet = Globales.ServicioRemoto.CarnetExtranjeriaLeerPorNumeroTramite(numeroTramite);
                    if (carnet != null)
                    {
                        // A reprint goes ahead only for an already printed carné, and a first
                        // registration only for an unprinted one. Any other combination sends
                        // nothing to the service.
                        if ((carnet.Impreso && bReimprimir) || (!carnet.Impreso && !bReimprimir))
                        {
                            esReimpresion = carnet.Impreso;
                            documento.sTipo = "01";
                            documento.sNumeroTramite = numeroTramite;
                            // IdInscripcion is nullable; reading Value when it is null throws, and
                            // the catch below handles it.
                            documento.nIdInscripcion = carnet.IdInscripcion.Value;
                            documento.bActivo = true;
                            documento.bReimpresion = esReimpresion;
                            // ProcesarImpresion runs on the chosen row before oFichaExporta is
                            // exported into the document's vArchivo bytes.
                            this.ProcesarImpresion(indiceFila, false, true, xTipoGrid);
                            documento.vArchivo = Exporta(this.oFichaExporta);
                            evento.NumeroTramite = numeroTramite;
                            // The event id comes from the parameter master key ID_REGISTRA_FICHA.
                            // The document and event are sent together in one
                            // RegistroFichaInscripcionGeneral call.
                            evento.IdEvento = Convert.ToInt32(Globales.ParametroMaestro["ID_REGISTRA_FICHA"]);
                            evento.IdMotEve = 4;
                            evento.EstadoTramite = "P";
                            evento.Observaciones = "REGISTRO DE FICHA DE INSCRIPCION";
                            Globales.ServicioRemoto.RegistroFichaInscripcionGeneral(documento, evento);
                        }
                        // This step also runs when the printed state blocked registration above,
                        // as long as the carné exists.
                        if (!bReimprimir && this.chkCE_Cola.Checked)
                        {
                            Tramite tramite = Globales.ServicioRemoto.TramiteLeer(numeroTramite);
                            Persona persona = Globales.ServicioRemoto.PersonaLeer(tramite.IdPersona);
                            index = this.grdColaCE.Rows.Add();
                            // Each new row holds the procedure number, the name as "paternal
                            // maternal, given", and the person id, and lblCantCE is updated to
                            // show the new row count.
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
                evento = null;
            }
        }

        /// <summary>
        /// Exports the report in Crystal Reports' own format and copies the stream into a byte
        /// array sized to the stream's Length. This needs a seekable stream whose length fits in an
        /// int.
        /// </summary>
        public static byte[] Exporta(CrystalDecisions.CrystalReports.Engine.ReportDocument oReporte)
        {
            Stream stream = oReporte.ExportToStream(CrystalDecisions.Shared.ExportFormatType.CrystalReport);
            byte[] buffer = new byte[stream.Length];
            stream.Read(buffer, 0, (int)stream.Length);
            return buffer;
        }

        /// <summary>
        /// Serializes the report object to an XML string with XmlSerializer.
        /// </summary>
        public static string Serie(CrystalDecisions.CrystalReports.Engine.ReportDocument rd)
        {
            StringWriter writer = new StringWriter();
            new XmlSerializer(typeof(CrystalDecisions.CrystalReports.Engine.ReportDocument)).Serialize((TextWriter)writer, rd);
            return writer.ToString();
        }

        /// <summary>
        /// Serializes the report object with BinaryFormatter into memory and returns the bytes.
        /// </summary>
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

        /// <summary>
        /// Echoes the newly selected printer model in a message box. A null selection shows an
        /// empty name, because Convert.ToString turns null into "".
        /// </summary>
        private void cbImpresoraLista_SelectedValueChanged(object sender, EventArgs e)
        {
            string impresora = Convert.ToString(((ComboBox)sender).SelectedItem);
            MessageBox.Show(this, "Ha seleccionado el modelo de impresora " + impresora, "Selección de Impresora", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Lets other code load a procedure number into this form. It restores the window to normal
        /// size, fills ctlNroTramite, repaints, then moves focus from the number box to
        /// cmdEnviarCola and finally to the form.
        /// </summary>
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
        /// True only for the two listed procedure types when the person's latest carné exists and
        /// is not annulled. A missing carné shows a warning and gives false. An annulled one gives
        /// false silently, and other types never query the service.
        /// </summary>
        private bool EsTramiteModificacionDatos(TramiteInm tTemporal)
        {
            bool esModificacion = false;
            if ((tTemporal.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.MODDAT_CONDOC_RCE) || (tTemporal.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.RENOV_CE))
            {
                CarnetExtranjeria ultimoCarnet = Globales.ServicioRemoto.CarnetExtranjeriaLeerUltimo(tTemporal.IdPersona);
                if (ultimoCarnet != null)
                {
                    if (!ultimoCarnet.Anulado)
                    {
                        return (esModificacion = true);
                    }
                }
                else
                {
                    MessageBox.Show(this, "El ciudadano no tiene un carné de extranjería activo", "Atención", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            return esModificacion;
        }

        /// <summary>
        /// Uses a Carne holding only uIdPersona as the query for the person's last generated
        /// document, and returns its sIdDocumento. It returns "" when the service returns null or
        /// an exception is handled by SimException.LanzarError.
        /// </summary>
        private string UltimoDocumentoGenerado(Guid uIdPersona)
        {
            string idDocumento = "";
            Carne carne = new Carne();
            try
            {
                carne.uIdPersona = uIdPersona;
                carne = Globales.ServicioRemoto.ObtenerUltimoDocumentoGenerado(carne);
                if (carne != null)
                {
                    idDocumento = carne.sIdDocumento;
                }
            }
            catch (Exception exception)
            {
                SimException.LanzarError(exception);
            }
            return idDocumento;
        }
    }
}
