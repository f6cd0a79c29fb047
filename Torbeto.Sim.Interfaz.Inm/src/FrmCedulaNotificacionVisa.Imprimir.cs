/*
 * Builds and delivers the printed informe or notice for the immigration case loaded in the form,
 * all inside one click handler. It first compares the case's office, this station's configured
 * office, operator permissions, the case-number prefix and the FcJZ cutoff to decide whether this
 * station may act. It records the outcome in the JZLima field, which later chooses the place name
 * of each date line. It then branches on case type (55, 57, the work-permit type, or a change of
 * status split by m_CCM.RegularResidencia) and on the case state read again from the server.
 * Informe paths only preview a report. Notice paths request mailbox text from the server, check
 * whether that notice was already sent, and otherwise post it to the mailbox service, sometimes
 * with an uploaded PDF attachment.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Torbeto.Sim.Comun;
using Torbeto.Sim.Seguridad;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Inm.EntidadesRpt;
using CrystalDecisions.CrystalReports.Engine;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Interfaz.Inm.Reportes;
using System.IO;
using Torbeto.Sim.Negocio.Comun;
using iTextSharp.text.pdf;
using System.Data.SqlTypes;
using System.Web;
using Torbeto.Sim.Entidad.Sine.Entity;
using Notificacion = Torbeto.Sim.Entidad.Sine.Entity.Notificacion;
using Torbeto.Sim.Entidad.Sine.Service;

namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmCedulaNotificacionVisa : Form
    {
        /// <summary>
        /// Handles the print button: checks which office may act on the case, then builds and
        /// previews the report or sends the signed notice, depending on case type and state. Any
        /// exception goes to SimException.LanzarError, so a failed remote call ends the whole
        /// click.
        /// </summary>
        private void cmdImprimir_Click(object sender, EventArgs e)
        {
            // Every remote call, master-table lookup and string index below runs inside this
            // single try. The first failure anywhere skips all remaining steps, including message
            // boxes and the final focus change. Server writes made before the failure, such as
            // stay-expiry updates or a registered exit order, are left as they are, because the
            // catch only reports the exception.
            try
            {
                // objDep is this station's configured office, read from the server on every click.
                // Each access check below compares its trimmed IdDependencia with the trimmed case
                // office in m_tramiteInm, so padded ids such as "25 " still match "25". A null
                // objDep would end the click at the first comparison that reads it.
                Torbeto.Sim.Entidad.Dependencia objDep = Globales.ServicioRemoto.DependenciaLeer(Globales.DependenciaConfigurada);
                // Set only when the operator holds the matching permission. It keeps the later
                // office-mismatch check from setting JZLima to 2 for cases in the Lima group.
                bool permisoLima = false;
                // Offices "90", "25", "101" and "102" form the Lima group. Only cases registered
                // there can be resolved from the configured office "25" when the case's own office
                // differs.
                if (m_tramiteInm.IdDependencia.Trim() == "90" ||
                        m_tramiteInm.IdDependencia.Trim() == "25" ||
                        m_tramiteInm.IdDependencia.Trim() == "101" ||
                        m_tramiteInm.IdDependencia.Trim() == "102")
                {
                    // This applies only when this station is configured as "25" and the case
                    // belongs to one of the other three Lima-group offices.
                    if (objDep.IdDependencia.Trim() == "25" && !(m_tramiteInm.IdDependencia.Trim() == "25"))
                    {
                        // Each case office needs its own permission code. && binds tighter than
                        // ||, so each office id is paired only with its own permission.
                        if (m_tramiteInm.IdDependencia.Trim() == "90" &&
                                Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "OTRAS_DEP_TRAM_INM_LIM_MIR", false, true) ||
                                m_tramiteInm.IdDependencia.Trim() == "101" &&
                                Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "OTRAS_DEP_TRAM_INM_LIM_LO", false, true) ||
                                m_tramiteInm.IdDependencia.Trim() == "102" &&
                                Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "OTRAS_DEP_TRAM_INM_LIM_LS", false, true))
                        {
                            // JZLima = 1 means the case is handled as Lima under an explicit
                            // permission. Later steps still check that this station is "25".
                            JZLima = 1;
                            // permisoLima is a local flag, so unlike JZLima it starts false again
                            // on every click. Setting it here is what makes the following mismatch
                            // test leave JZLima at 1, even though the case office and the station
                            // office differ in this case.
                            permisoLima = true;
                        }
                        else
                        {
                            // Reached only when this station is "25", the case office is "90",
                            // "101" or "102", and the operator lacks the permission paired with
                            // that office. The click ends before any report is created or any
                            // server data is changed.
                            MessageBox.Show("Confirme si tiene el permiso para resolver los trámites de la sede MIRAFLORES, LIMA NORTE o LIMA SUR ", "Mensaje: ", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            return;
                        }
                    }
                }
                // When the case office differs from this station and no Lima permission was
                // granted, JZLima = 2 selects the zonal-office path and the zonal place name in
                // the date line.
                if (!permisoLima && m_tramiteInm.IdDependencia.Trim() != objDep.IdDependencia.Trim())
                {
                    // Worked cases: a case from office "26" opened on a station configured as
                    // "112" gets 2 here. A case from "90" opened on station "25" by an operator
                    // holding OTRAS_DEP_TRAM_INM_LIM_MIR keeps 1, because permisoLima is true. A
                    // case opened on its own office's station skips this assignment.
                    JZLima = 2;
                }
                // JZLima == 0 means the case office matches this station, or JZLima kept a value
                // from an earlier click. JZLima is a field, and this method never resets it.
                if (JZLima == 0)
                {
                    // The first two characters of NumeroTramite encode where the case was created.
                    // Substring(0, 2) throws on numbers shorter than two characters.
                    if (m_tramiteInm.NumeroTramite.Substring(0, 2) == "LM" ||
                        m_tramiteInm.NumeroTramite.Substring(0, 2) == "MR" ||
                        m_tramiteInm.NumeroTramite.Substring(0, 2) == "LO" ||
                        m_tramiteInm.NumeroTramite.Substring(0, 2) == "LS")
                    {
                        // Lima-prefixed cases may be printed only from offices "25" or "90". The
                        // extra messages tell the operator which office finishes each sub-office's
                        // cases.
                        if (objDep.IdDependencia.Trim() != "25" && objDep.IdDependencia.Trim() != "90")
                        {
                            // Shown first for every refused Lima-prefixed case. The three prefix
                            // tests that follow add a second message only for "MR", "LO" and "LS",
                            // so an "LM" case gets this single message. Each message box is modal,
                            // so the return below comes only after the operator has closed all of
                            // them.
                            MessageBox.Show("Solamente se puede Imprimir el N° de Cedula de Notificación en la Dependencia donde se realizó el trámite, salvo Lima-Miraflores, Lima-Norte, Lima-Sur", "Mensaje: ", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            if (m_tramiteInm.NumeroTramite.Substring(0, 2) == "MR")
                            {
                                MessageBox.Show("Los trámites creados en la sede MIRAFLORES se culminan en la sede LIMA", "Mensaje: ", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            }
                            if (m_tramiteInm.NumeroTramite.Substring(0, 2) == "LO")
                            {
                                MessageBox.Show("Los trámites creados en la sede LIMA NORTE se culminan en la sede LIMA", "Mensaje: ", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            }
                            if (m_tramiteInm.NumeroTramite.Substring(0, 2) == "LS")
                            {
                                MessageBox.Show("Los trámites creados en la sede LIMA SUR se culminan en la sede LIMA", "Mensaje: ", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            }
                            // After this return, a Lima-prefixed case on the JZLima 0 path can be
                            // printed only from stations "25" or "90". No report is built, and the
                            // only server call made so far is the office read.
                            return;
                        }
                    }
                    // Cases from other offices registered on or after FcJZ are moved to the zonal
                    // path, even when they reached here with JZLima == 0.
                    if (m_tramiteInm.IdDependencia.Trim() != "25" &&
                        m_tramiteInm.NumeroTramite.Substring(0, 2) != "MR" &&
                        m_tramiteInm.NumeroTramite.Substring(0, 2) != "LO" &&
                        m_tramiteInm.NumeroTramite.Substring(0, 2) != "LS" &&
                        m_tramiteInm.FechaHora >= FcJZ)
                    {
                        // Worked case on a first click: a station configured as "40" opens a case
                        // from office "40" whose prefix is none of the four Lima prefixes. If the
                        // case FechaHora is on or after FcJZ, JZLima becomes 2 and the date line
                        // later uses the office record's name. If it is earlier, JZLima stays 0
                        // and the date line starts with "Lima".
                        JZLima = 2;
                    }
                }
                // Under the permission path, Lima-prefixed cases still require this station to be
                // "25".
                if (JZLima == 1)
                {
                    // JZLima is a field that this method never resets. A 1 left by an earlier
                    // click can arrive here on a same-office case even though no permission was
                    // checked in this click, so the station test below does not rely on the
                    // permission path having run.
                    if (m_tramiteInm.NumeroTramite.Substring(0, 2) == "LM" ||
                        m_tramiteInm.NumeroTramite.Substring(0, 2) == "MR" ||
                        m_tramiteInm.NumeroTramite.Substring(0, 2) == "LO" ||
                        m_tramiteInm.NumeroTramite.Substring(0, 2) == "LS")
                    {
                        if (objDep.IdDependencia.Trim() != "25")
                        {
                            MessageBox.Show("Solamente se puede Imprimir el N° de Cédula de Notificación en la Dependencia donde se realizó el trámite, salvo Lima-Miraflores, Lima-Norte, Lima-Sur", "Mensaje: ", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            // The refusal ends the click. On this path, stations "90", "101" and
                            // "102" cannot print Lima-prefixed cases, even though station "90" can
                            // print them on the JZLima 0 path.
                            return;
                        }
                    }
                }
                // Offices "26", "27" and "112" form a group: a station may print for another
                // office only within that group. A station configured as "27" skips this
                // restriction entirely.
                if (JZLima == 2)
                {
                    // Only cross-office cases are restricted. When the case office equals this
                    // station, JZLima 2 only changes the place name used in the date line.
                    if (m_tramiteInm.IdDependencia.Trim() != objDep.IdDependencia.Trim())
                    {
                        // J26 is true when the case office is one of "26", "27" or "112".
                        bool J26 = m_tramiteInm.IdDependencia.Trim() == "26" ||
                                    m_tramiteInm.IdDependencia.Trim() == "27" ||
                                    m_tramiteInm.IdDependencia.Trim() == "112";
                        // UOJ26 applies the same three-id test to this station's office. Both
                        // flags must be true for a cross-office print inside the group.
                        bool UOJ26 = objDep.IdDependencia.Trim() == "26" ||
                                    objDep.IdDependencia.Trim() == "27" ||
                                    objDep.IdDependencia.Trim() == "112";
                        // Worked cases: station "26" with a case from "112" passes, since both
                        // flags are true. Station "26" with a case from "40" is refused. Station
                        // "27" passes for a case from any office, because the first operand is
                        // already false. Station "40" with a case from "26" is refused.
                        if (objDep.IdDependencia.Trim() != "27" && !(J26 && UOJ26))
                        {
                            // Same refusal text as the Lima checks, although the refused case here
                            // belongs to another zonal office. The click ends without building a
                            // report.
                            MessageBox.Show("Solamente se puede Imprimir el N° de Cédula de Notificación en la Dependencia donde se realizó el trámite, salvo Lima-Miraflores, Lima-Norte, Lima-Sur", "Mensaje: ", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            return;
                        }
                    }
                }
                // Computed before the branches because several sumilla strings append it as a
                // suffix.
                var sTipoTramite = tiptramite(m_tramiteInm.IdTipoTramite);
                // Types 55 and 60 skip the reference-document check. For every other type, a
                // failed validation stops without a message here.
                if (m_tramiteInm.IdTipoTramite != 55 && m_tramiteInm.IdTipoTramite != 60 && !ValidarDocumentoRef())
                    return;
                // Both informe reports are created for every case type. rptInformeVisa is filled
                // only in the type 55 branch and rptInformeRegularizaExt only in the
                // regularization branch. The notice branches create their own report objects.
                var rptInformeRegularizaExt = new rptInformeRegularizaExt();
                var rptInformeVisa = new rptInformeVisa();
                // sumilla stays "" whenever no branch finds a matching first document, and that
                // empty value is still passed as the Sumilla parameter.
                var sumilla = "";
                // m_CCM is read for every type because its RegularResidencia flag chooses the last
                // two branches. A null result there would throw.
                m_CCM = Globales.ServicioRemoto.CambioCalMigLeer(m_tramiteInm.NumeroTramite, false);
                // The count 1 is passed to MovMigraListarPorPersonaTop. m_movmigraLista is read
                // only in the regularization branch, where its first element supplies
                // UltimaEntrada. This call and the m_CCM read run before the type branches, so
                // they also happen for type 55, type 57 and work-permit prints.
                m_movmigraLista = Globales.ServicioRemoto.MovMigraListarPorPersonaTop(m_Persona.IdPersona, 1);
                // Type 55 prints an informe. It tries the three informe document ids in order and
                // uses the first one found. If none exists, documento stays null and reading
                // FechaEnvio throws.
                if (m_tramiteInm.IdTipoTramite == 55)
                {
                    // Informe lookup order matters. An INFORMEDINM document wins over an
                    // INFORME_DIN one, and SM_SGIN is tried last. Each parameter value is trimmed
                    // before it is used as the document type id.
                    var documento = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(this.m_tramiteInm.NumeroTramite, Globales.ParametroMaestro["ID_DOC_INFORMEDINM"].Trim());
                    // This fallback runs only when the previous lookup returned null. A non-null
                    // result at any step stops the chain.
                    if (documento == null)
                        documento = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(this.m_tramiteInm.NumeroTramite, Globales.ParametroMaestro["ID_DOC_INFORME_DIN"].Trim());
                    if (documento == null)
                        documento = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(this.m_tramiteInm.NumeroTramite, Globales.ParametroMaestro["ID_DOC_INFORME_SM_SGIN"].Trim());
                    // diaEnvio starts empty, so each case of the switch below sets the full
                    // two-character text.
                    var diaEnvio = "";
                    // Pads the day to two digits. For example, day 7 gives "07", while day 15
                    // falls to default and gives "15".
                    switch (Convert.ToDateTime(documento.FechaEnvio).Day)
                    {
                        case 1:
                            diaEnvio = "01";
                            break;
                        case 2:
                            diaEnvio += "02";
                            break;
                        case 3:
                            diaEnvio = "03";
                            break;
                        case 4:
                            diaEnvio = "04";
                            break;
                        case 5:
                            diaEnvio = "05";
                            break;
                        case 6:
                            diaEnvio = "06";
                            break;
                        case 7:
                            diaEnvio = "07";
                            break;
                        case 8:
                            diaEnvio = "08";
                            break;
                        case 9:
                            diaEnvio = "09";
                            break;
                        default:
                            // Days 10 to 31 already have two digits, so the plain ToString result
                            // is used unchanged. For example, day 10 gives "10".
                            diaEnvio = Convert.ToDateTime(documento.FechaEnvio).Day.ToString();
                            break;
                    }
                    // lugarDiaMes is assembled in three steps: place and day here, the Spanish
                    // month name from the switch below, and the year when lineaFecha is composed.
                    var lugarDiaMes = "";
                    // Both Lima paths (0 and 1) date the document at "Lima".
                    if (JZLima == 0 || JZLima == 1)
                        lugarDiaMes = "Lima, " + diaEnvio + " de ";
                    // JZLima 2 is the only value that reads an office record. For 0 or 1 the place
                    // is the fixed text "Lima". If JZLima held any other value, neither branch
                    // would run and the line would begin with the month name.
                    if (JZLima == 2)
                    {
                        // The name is read from the case's office, m_tramiteInm.IdDependencia, not
                        // from this station. For a same-office zonal print, both are the same
                        // record.
                        var dependencia = Globales.ServicioRemoto.DependenciaLeer(this.m_tramiteInm.IdDependencia);
                        // Office "43" is given a fixed place name instead of being derived from
                        // the office record.
                        if (objDep.IdDependencia.Trim() == "43")
                        {
                            // Station "43" is tested on objDep, this station. Any case printed
                            // there is therefore dated in Puerto Maldonado, whichever office the
                            // case belongs to.
                            lugarDiaMes = "Puerto Maldonado, " + diaEnvio + " de ";
                        }
                        else
                        {
                            // Keeps the first letter and lowercases the rest. For example, "CUSCO"
                            // becomes "Cusco". An empty Nombre would make Substring(1, -1) throw.
                            var length = dependencia.Nombre.Length;
                            // Worked example: an office record named "ABC" with diaEnvio "15"
                            // gives "Abc, 15 de ". A one-character name gives that character
                            // followed by an empty lowercase part, because Substring(1, 0) returns
                            // "".
                            lugarDiaMes = dependencia.Nombre.Substring(0, 1) + dependencia.Nombre.Substring(1, length - 1).ToLower() + ", " + diaEnvio + " de ";
                        }
                    }
                    // The month is written as a Spanish name. The full line reads like "Lima, 07
                    // de Marzo de 2021".
                    switch (Convert.ToDateTime(documento.FechaEnvio).Month)
                    {
                        // Every month from 1 to 12 has a case and there is no default, so the
                        // appended name always matches the FechaEnvio month. Convert.ToDateTime of
                        // a null FechaEnvio yields DateTime.MinValue, which is day 1 of month 1,
                        // giving "01" and "Enero".
                        case 1:
                            lugarDiaMes += "Enero";
                            break;
                        case 2:
                            lugarDiaMes += "Febrero";
                            break;
                        case 3:
                            lugarDiaMes += "Marzo";
                            break;
                        case 4:
                            lugarDiaMes += "Abril";
                            break;
                        case 5:
                            lugarDiaMes += "Mayo";
                            break;
                        case 6:
                            lugarDiaMes += "Junio";
                            break;
                        case 7:
                            lugarDiaMes += "Julio";
                            break;
                        case 8:
                            lugarDiaMes += "Agosto";
                            break;
                        case 9:
                            lugarDiaMes += "Septiembre";
                            break;
                        case 10:
                            lugarDiaMes += "Octubre";
                            break;
                        case 11:
                            lugarDiaMes += "Noviembre";
                            break;
                        case 12:
                            lugarDiaMes += "Diciembre";
                            break;
                    }
                    Globales.ServicioRemoto.ExtranjeroLeer(this.m_tramiteInm.IdPersona);
                    // lineaFecha joins the place-day-month prefix, " de " and the year. For
                    // example, "Abc, 15 de Noviembre" becomes "Abc, 15 de Noviembre de " followed
                    // by the year. Day, month and year all come from the same FechaEnvio, so they
                    // always describe one date.
                    string lineaFecha = lugarDiaMes + " de " + Convert.ToDateTime(documento.FechaEnvio).Year;
                    // col_Informe[0] is used below to choose the sumilla. This assumes the list is
                    // not empty and that its first entry is the relevant document.
                    this.col_Informe = Globales.ServicioRemoto.DocumentoOficialListarPorTramite(this.m_tramiteInm.NumeroTramite);
                    // The barcode, the data-source list and its single entity are built fresh on
                    // each click, so the report never reuses an image from an earlier print.
                    var barcode39 = new Barcode39();
                    var entCodigoBarra = new List<Torbeto.Sim.Interfaz.Inm.EntidadesRpt.CodigoBarraRpt>();
                    var entity = new CodigoBarraRpt();
                    // The case number is drawn as a Code 39 barcode and passed to the report as
                    // the one-row data source. Code 39 accepts only a limited character set.
                    barcode39.Code = this.m_tramiteInm.NumeroTramite;
                    // CreateDrawingImage draws black bars on a white background. The ImagenDrawing
                    // call turns the result into the image that ImageConverter serializes next.
                    var image = barcode39.CreateDrawingImage(Color.Black, Color.White).ImagenDrawing();
                    var imageConverter = new ImageConverter();
                    // ImageConverter.ConvertTo with typeof(byte[]) serializes the image into an
                    // encoded byte array, the form the report's CodigoBarra field receives.
                    entity.CodigoBarra = (byte[])imageConverter.ConvertTo(image, typeof(byte[]));
                    entCodigoBarra.Add(entity);
                    // The cast selects the IEnumerable overload of SetDataSource. The one-element
                    // list becomes a table with exactly one row, so the barcode appears once.
                    rptInformeVisa.SetDataSource((IEnumerable<CodigoBarraRpt>)entCodigoBarra);
                    // From here on, the report is filled only through named parameters. Each name
                    // must match a parameter defined in rptInformeVisa.
                    rptInformeVisa.SetParameterValue("NumeroTramite", this.m_tramiteInm.NumeroTramite);
                    rptInformeVisa.SetParameterValue("Nombre", this.m_Persona.Nombre);
                    // Surnames are joined with one space. A null ApellidoMaterno adds nothing
                    // after that space, because string concatenation treats null as empty.
                    rptInformeVisa.SetParameterValue("apellidos", this.m_Persona.ApellidoPaterno + " " + this.m_Persona.ApellidoMaterno);
                    // Nationality is the form label as displayed, not a value from the person
                    // record, so the report shows whatever the form loaded.
                    rptInformeVisa.SetParameterValue("Nacionalidad", this.lblNacionalidad.Text);
                    rptInformeVisa.SetParameterValue("nroInforme", this.ctlNroInforme.Text == "" ? "" : this.ctlNroInforme.Text);
                    // Civil status and profession are looked up in the master tables by the
                    // person's ids. If a lookup fails, the exception ends the whole click in the
                    // catch.
                    rptInformeVisa.SetParameterValue("EstadoCivil", Globales.EstadoCivilMaestro[this.m_Persona.IdEstadoCivil].Descripcion);
                    // Age is computed between FechaNacimiento and the form's FechaActu. It
                    // therefore matches the date the form works with, not the server clock read
                    // elsewhere in this method.
                    rptInformeVisa.SetParameterValue("Edad", Funciones.CalcularEdad(this.m_Persona.FechaNacimiento, this.FechaActu));
                    rptInformeVisa.SetParameterValue("fecNac", this.m_Persona.FechaNacimiento);
                    rptInformeVisa.SetParameterValue("Profesion", Globales.ProfesionMaestro[this.m_Persona.IdProfesion].Descripcion);
                    rptInformeVisa.SetParameterValue("NroInterno", this.ctlNroInterno.Text);
                    // FechaTramite passes FechaHoraReg as a value, while the separate Fecha
                    // parameter carries the composed lineaFecha text.
                    rptInformeVisa.SetParameterValue("FechaTramite", this.m_tramiteInm.FechaHoraReg);
                    rptInformeVisa.SetParameterValue("Fecha", lineaFecha);
                    // The free-text boxes are trimmed before they are passed, so leading or
                    // trailing blank lines typed by the operator do not reach the report.
                    rptInformeVisa.SetParameterValue("fundamento", this.ctlFundamento.Text.Trim());
                    rptInformeVisa.SetParameterValue("RequisitoAdjunto", this.ctlrequisitosAdjunto.Text.Trim());
                    rptInformeVisa.SetParameterValue("Opinon", this.ctlOpinion.Text.Trim());
                    // Sigla comes from the case-type master keyed by IdTipoTramite, which is
                    // always 55 in this branch.
                    rptInformeVisa.SetParameterValue("Sigla", Globales.TipoTramiteMaestro[this.m_tramiteInm.IdTipoTramite].Sigla);
                    // For Sexo "F" the article is "DE LA". Any other value, including null, gives
                    // "DEL".
                    rptInformeVisa.SetParameterValue("del", this.m_Persona.Sexo == "F" ? "DE LA" : "DEL");
                    // The director line is the DirecGen box text, trimmed and uppercased, so the
                    // operator can change it before printing.
                    rptInformeVisa.SetParameterValue("director", this.DirecGen.Text.Trim().ToUpper());
                    // The current user's Siglas, lowercased, fill iniciales. A null Siglas would
                    // throw and end the click.
                    rptInformeVisa.SetParameterValue("iniciales", Globales.UsuarioActual.Siglas.ToLower());
                    // The sumilla text depends on which informe type comes first in the case's
                    // document list, not on which one was found above.
                    if (this.col_Informe[0].IdDocumento == Globales.ParametroMaestro["ID_DOC_INFORMEDINM"].Trim())
                        sumilla = "IN-1605";
                    else if (this.col_Informe[0].IdDocumento == Globales.ParametroMaestro["ID_DOC_INFORME_DIN"].Trim())
                        sumilla = "IN-MIGRACIONES-DIN";
                    else if (this.col_Informe[0].IdDocumento == Globales.ParametroMaestro["ID_DOC_INFORME_SM_SGIN"].Trim())
                    {
                        // strSumilla is built from the server's current year, not from FechaEnvio.
                        // A document sent late in one year and printed in the next therefore
                        // carries the later year.
                        var strSumilla = "";
                        // A document with no IdTipoTramite gets the sumilla without the case-type
                        // suffix. For example, "2021-MIGRACIONES-SM-IN" versus
                        // "2021-MIGRACIONES-SM-IN-<sTipoTramite>".
                        if (!documento.IdTipoTramite.HasValue)
                            strSumilla = Globales.ServicioRemoto.FechaActual().Year + "-" + (Globales.DependenciaMaestro[Globales.DependenciaConfigurada].IdDependencia.Trim() == "25" ? "MIGRACIONES-SM-IN" : DependenciaSufijo(Globales.DependenciaMaestro[Globales.DependenciaConfigurada].IdDependencia.Trim()));
                        // For a station other than "25", the middle part comes from
                        // DependenciaSufijo applied to the trimmed station id. In either form, the
                        // case-type suffix is appended after that middle part.
                        if (documento.IdTipoTramite.HasValue)
                            strSumilla = Globales.ServicioRemoto.FechaActual().Year + "-" + (Globales.DependenciaMaestro[Globales.DependenciaConfigurada].IdDependencia.Trim() == "25" ? "MIGRACIONES-SM-IN" : DependenciaSufijo(Globales.DependenciaMaestro[Globales.DependenciaConfigurada].IdDependencia.Trim())) + "-" + sTipoTramite;
                        // sumilla is overwritten only here and in the two fixed cases above. If
                        // the first listed document is none of the three informe types, the empty
                        // initial value is kept.
                        sumilla = strSumilla;
                    }
                    rptInformeVisa.SetParameterValue("Sumilla", sumilla);
                    // Type 55 only previews the report. It never sends anything to the mailbox.
                    Impresion.Preliminar(new ParametrosDevice() { MostrarDevice = true }, rptInformeVisa, this);
                }
                else if (m_tramiteInm.IdTipoTramite == 57)
                {
                    // Type 57 re-reads the case so that its current state, not the form's copy,
                    // decides which notice is produced.
                    var tramiteInm2 = Globales.ServicioRemoto.TramiteInmLeer(this.m_tramiteInm.NumeroTramite);
                    // usuario is the current operator's name. Every type 57 notice prints it as
                    // director, instead of the DirecGen box used by the other notice types.
                    var usuario = Globales.UsuarioActual.Nombre;
                    // State "A" (approved) produces the approval notice with the
                    // online-registration message.
                    if (tramiteInm2.EstadoActual == "A")
                    {
                        // The approval notice object is created before its data is read. It is
                        // never shown if the notice turns out to have been sent already.
                        var rptCedulaNotifPRRSI = new rptCedulaNotifPRRSI();
                        // The notice document must already exist. A null result makes FechaEnvio
                        // throw.
                        var lDocumento = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(this.m_tramiteInm.NumeroTramite, Globales.ParametroMaestro["ID_DOC_CEDULA_NOTIF_SM"].Trim());
                        // Same day padding as the informe branch, but here the date comes from the
                        // notice document of type ID_DOC_CEDULA_NOTIF_SM.
                        var diaEnvio = "";
                        switch (Convert.ToDateTime(lDocumento.FechaEnvio).Day)
                        {
                            case 1:
                                diaEnvio = "01";
                                break;
                            case 2:
                                diaEnvio += "02";
                                break;
                            case 3:
                                diaEnvio = "03";
                                break;
                            case 4:
                                diaEnvio = "04";
                                break;
                            case 5:
                                diaEnvio = "05";
                                break;
                            case 6:
                                diaEnvio = "06";
                                break;
                            case 7:
                                diaEnvio = "07";
                                break;
                            case 8:
                                diaEnvio = "08";
                                break;
                            case 9:
                                diaEnvio = "09";
                                break;
                            default:
                                diaEnvio = Convert.ToDateTime(lDocumento.FechaEnvio).Day.ToString();
                                break;
                        }
                        var lugarDiaMes = "";
                        // Paths 0 and 1 share the fixed place "Lima". The month is appended by the
                        // switch that follows the zonal branch.
                        if (JZLima == 0 || JZLima == 1)
                            lugarDiaMes = "Lima, " + diaEnvio + " de ";
                        if (JZLima == 2)
                        {
                            var dependencia = Globales.ServicioRemoto.DependenciaLeer(this.m_tramiteInm.IdDependencia);
                            // The station-43 override is decided by this station, while the name
                            // in the else branch comes from the case office.
                            if (objDep.IdDependencia.Trim() == "43")
                            {
                                lugarDiaMes = "Puerto Maldonado, " + diaEnvio + " de ";
                            }
                            else
                            {
                                var length = dependencia.Nombre.Length;
                                lugarDiaMes = dependencia.Nombre.Substring(0, 1) + dependencia.Nombre.Substring(1, length - 1).ToLower() + ", " + diaEnvio + " de ";
                            }
                        }
                        switch (Convert.ToDateTime(lDocumento.FechaEnvio).Month)
                        {
                            case 1:
                                lugarDiaMes += "Enero";
                                break;
                            case 2:
                                lugarDiaMes += "Febrero";
                                break;
                            case 3:
                                lugarDiaMes += "Marzo";
                                break;
                            case 4:
                                lugarDiaMes += "Abril";
                                break;
                            case 5:
                                lugarDiaMes += "Mayo";
                                break;
                            case 6:
                                lugarDiaMes += "Junio";
                                break;
                            case 7:
                                lugarDiaMes += "Julio";
                                break;
                            case 8:
                                lugarDiaMes += "Agosto";
                                break;
                            case 9:
                                lugarDiaMes += "Septiembre";
                                break;
                            case 10:
                                lugarDiaMes += "Octubre";
                                break;
                            case 11:
                                lugarDiaMes += "Noviembre";
                                break;
                            case 12:
                                lugarDiaMes += "Diciembre";
                                break;
                        }
                        // extranjero.IdPersona is read on the next line, so a null result from
                        // ExtranjeroLeer ends the click in the catch before the stay dates are
                        // computed.
                        var extranjero = Globales.ServicioRemoto.ExtranjeroLeer(this.m_tramiteInm.IdPersona);
                        // The carnet list chooses how the stay period is computed. An empty list
                        // means only the person record is used. A null list would throw on Count.
                        var carnetExtranjeriaLista = Globales.ServicioRemoto.CarnetExtranjeriaListarPorPersona(extranjero.IdPersona);
                        // Both dates start at FechaActu, and one of the two branches below
                        // replaces both of them before either is used.
                        var dtmDocRef = this.FechaActu;
                        var dtmHasta = this.FechaActu;
                        // With no carnet on file, the stay period comes from the person record
                        // alone. Otherwise the latest carnet is passed in.
                        if (carnetExtranjeriaLista.Count == 0)
                        {
                            // obtenerPermanenciaDesde supplies FechaDocRef and
                            // obtenerPermanenciaHasta supplies fecHasta. null is passed as the
                            // carnet argument because the person has no carnet on file.
                            dtmDocRef = obtenerPermanenciaDesde(extranjero, null);
                            dtmHasta = obtenerPermanenciaHasta(extranjero, null);
                            // This condition is true whenever extranjero is not null. The stored
                            // stay expiry is therefore overwritten with dtmHasta each time the
                            // notice is printed.
                            if ((extranjero != null && (extranjero.FechaEstadia.HasValue || extranjero.FechaEstadia == null || extranjero.FechaEstadia.HasValue)))
                            {
                                // This server write runs before the already-sent check and before
                                // the account query. It therefore happens even when the click ends
                                // by offering a download, or when the later send fails.
                                Globales.ServicioRemoto.ExtranjeroActualizarVencimientoEstadia(extranjero.IdPersona, dtmHasta);
                            }
                        }
                        else
                        {
                            // ultimoCarnetExtranjeria is called once for each helper on the same
                            // list, so both dates are derived from the carnet it selects.
                            dtmDocRef = obtenerPermanenciaDesde(extranjero, ultimoCarnetExtranjeria(carnetExtranjeriaLista));
                            dtmHasta = obtenerPermanenciaHasta(extranjero, ultimoCarnetExtranjeria(carnetExtranjeriaLista));
                            if ((extranjero != null && (extranjero.FechaEstadia.HasValue || extranjero.FechaEstadia == null || extranjero.FechaEstadia.HasValue)))
                            {
                                Globales.ServicioRemoto.ExtranjeroActualizarVencimientoEstadia(extranjero.IdPersona, dtmHasta);
                            }
                        }
                        // lineaFecha becomes the notice's Fecha parameter. The year comes from the
                        // same FechaEnvio as the day and month.
                        string lineaFecha = lugarDiaMes + " de " + Convert.ToDateTime(lDocumento.FechaEnvio).Year;
                        // col_Informe is replaced with the case's current document list on every
                        // print. Only its element [0] decides below whether the sumilla is built.
                        this.col_Informe = Globales.ServicioRemoto.DocumentoOficialListarPorTramite(this.m_tramiteInm.NumeroTramite);
                        var entCodigoBarra = new List<Torbeto.Sim.Interfaz.Inm.EntidadesRpt.CodigoBarraRpt>();
                        var entity = new Torbeto.Sim.Interfaz.Inm.EntidadesRpt.CodigoBarraRpt();
                        var barcode39 = new Barcode39();
                        // The barcode encodes the same NumeroTramite that the NumeroTramite
                        // parameter prints as text, so the two always agree.
                        barcode39.Code = this.m_tramiteInm.NumeroTramite;
                        var image = barcode39.CreateDrawingImage(Color.Black, Color.White).ImagenDrawing();
                        var imageConverter = new ImageConverter();
                        entity.CodigoBarra = (byte[])imageConverter.ConvertTo(image, typeof(byte[]));
                        entCodigoBarra.Add(entity);
                        rptCedulaNotifPRRSI.SetDataSource((IEnumerable<CodigoBarraRpt>)entCodigoBarra);
                        rptCedulaNotifPRRSI.SetParameterValue("NumeroTramite", m_tramiteInm.NumeroTramite);
                        rptCedulaNotifPRRSI.SetParameterValue("Nombre", m_Persona.Nombre);
                        rptCedulaNotifPRRSI.SetParameterValue("apellidos", m_Persona.ApellidoPaterno + " " + m_Persona.ApellidoMaterno);
                        rptCedulaNotifPRRSI.SetParameterValue("Nacionalidad", lblNacionalidad.Text);
                        rptCedulaNotifPRRSI.SetParameterValue("nroInforme", ctlNroInforme.Text == "" ? "" : ctlNroInforme.Text);
                        rptCedulaNotifPRRSI.SetParameterValue("EstadoCivil", Globales.EstadoCivilMaestro[m_Persona.IdEstadoCivil].Descripcion);
                        rptCedulaNotifPRRSI.SetParameterValue("Edad", Funciones.CalcularEdad(m_Persona.FechaNacimiento, FechaActu));
                        rptCedulaNotifPRRSI.SetParameterValue("fecNac", m_Persona.FechaNacimiento);
                        rptCedulaNotifPRRSI.SetParameterValue("Profesion", Globales.ProfesionMaestro[m_Persona.IdProfesion].Descripcion);
                        // Interpol reads "No Registra FCI" only when NroDocSalida is null. Any
                        // non-null value, even an empty string, gives "NEGATIVO".
                        rptCedulaNotifPRRSI.SetParameterValue("Interpol", m_tramiteInm.NroDocSalida == null ? "No Registra FCI" : "NEGATIVO");
                        rptCedulaNotifPRRSI.SetParameterValue("NroInterno", ctlNroInterno.Text);
                        rptCedulaNotifPRRSI.SetParameterValue("FechaTramite", m_tramiteInm.FechaHoraReg);
                        rptCedulaNotifPRRSI.SetParameterValue("Fecha", lineaFecha);
                        // FechaDocRef and fecHasta carry the stay period computed above. fecHasta
                        // is also the value just written as the person's stay expiry.
                        rptCedulaNotifPRRSI.SetParameterValue("FechaDocRef", dtmDocRef);
                        rptCedulaNotifPRRSI.SetParameterValue("fecHasta", dtmHasta);
                        rptCedulaNotifPRRSI.SetParameterValue("fundamento", ctlFundamento.Text.Trim());
                        rptCedulaNotifPRRSI.SetParameterValue("RequisitoAdjunto", ctlrequisitosAdjunto.Text.Trim());
                        rptCedulaNotifPRRSI.SetParameterValue("Opinon", ctlOpinion.Text.Trim());
                        rptCedulaNotifPRRSI.SetParameterValue("Sigla", Globales.TipoTramiteMaestro[m_tramiteInm.IdTipoTramite].Sigla);
                        // CalActual and CalNueva are the status codes shown in the form labels,
                        // passed as displayed.
                        rptCedulaNotifPRRSI.SetParameterValue("CalActual", lblCodCalActual.Text);
                        rptCedulaNotifPRRSI.SetParameterValue("CalNueva", lblCodCalNueva.Text);
                        rptCedulaNotifPRRSI.SetParameterValue("del", m_Persona.Sexo == "F" ? "DE LA" : "DEL");
                        var strMensaje = " en virtud de lo cual usted podrá realizar su inscripción en Línea a fin de obtener el Carné de Extranjería respectivo a través del siguiente enlace: https://registro.example:8081/Irce/IRCE_Inicio";
                        rptCedulaNotifPRRSI.SetParameterValue("director", usuario);
                        // FechaVencimiento is the ctlFechaProrroga text as typed. Only the type 57
                        // approval notice sets this parameter from that box.
                        rptCedulaNotifPRRSI.SetParameterValue("FechaVencimiento", ctlFechaProrroga.Text);
                        // Mensaje carries the same strMensaje text that is later passed to the
                        // server when the mailbox paragraph is requested, so the report and the
                        // mailbox describe the same registration step.
                        rptCedulaNotifPRRSI.SetParameterValue("Mensaje", strMensaje);
                        // For approvals, iniciales holds the fixed decision word "AUTORIZADO"
                        // rather than operator initials.
                        rptCedulaNotifPRRSI.SetParameterValue("iniciales", "AUTORIZADO");
                        // tieneRoP depends on the Tipo of nIdCalActu in the status master. "T"
                        // gives "PERMANENCIA DEL", and any other value gives "RESIDENCIA DEL"
                        // followed by padding spaces.
                        rptCedulaNotifPRRSI.SetParameterValue("tieneRoP", (Globales.CalidadMigratoriaMaestro[nIdCalActu].Tipo == "T") ? "PERMANENCIA DEL" : "RESIDENCIA DEL     ");
                        // The sumilla is composed only when the first listed document is of the
                        // notice type itself. Otherwise Sumilla stays "" on the report.
                        if (col_Informe[0].IdDocumento == Globales.ParametroMaestro["ID_DOC_CEDULA_NOTIF_SM"].Trim())
                        {
                            string strSumilla = "";
                            // lDependencia is the case's office record. Only its Sigla is used,
                            // and only when the configured station is outside the Lima group.
                            var lDependencia = Globales.ServicioRemoto.DependenciaLeer(m_tramiteInm.IdDependencia);

                            if (lDocumento.IdTipoTramite == null)
                            {
                                // The Lima group here is "25", "90", "101" and "102". It is tested
                                // on the configured station from DependenciaMaestro, not on
                                // objDep.
                                strSumilla = Globales.ServicioRemoto.FechaActual().Year + "-" + ((Globales.DependenciaMaestro[Globales.DependenciaConfigurada].IdDependencia.Trim() == "25" || (Globales.DependenciaMaestro[Globales.DependenciaConfigurada].IdDependencia.Trim() == "90" || Globales.DependenciaMaestro[Globales.DependenciaConfigurada].IdDependencia.Trim() == "101" || Globales.DependenciaMaestro[Globales.DependenciaConfigurada].IdDependencia.Trim() == "102")) ? "MIGRACIONES-SM-PRR" : "MIGRACIONES-JZ" + lDependencia.Sigla);

                            }
                            if (lDocumento.IdTipoTramite != null)
                            {

                                // The type suffix sits inside the else operand. Lima-group
                                // stations therefore get "MIGRACIONES-SM-PRR" with no suffix,
                                // whether or not IdTipoTramite is set. Worked example: a zonal
                                // station and a case office with Sigla "X" give the year,
                                // "-MIGRACIONES-JZX-" and the sTipoTramite text.
                                strSumilla = Globales.ServicioRemoto.FechaActual().Year + "-" + ((Globales.DependenciaMaestro[Globales.DependenciaConfigurada].IdDependencia.Trim() == "25" || (Globales.DependenciaMaestro[Globales.DependenciaConfigurada].IdDependencia.Trim() == "90" || Globales.DependenciaMaestro[Globales.DependenciaConfigurada].IdDependencia.Trim() == "101" || Globales.DependenciaMaestro[Globales.DependenciaConfigurada].IdDependencia.Trim() == "102")) ? "MIGRACIONES-SM-PRR" : "MIGRACIONES-JZ" + lDependencia.Sigla + "-" + sTipoTramite);
                            }
                            sumilla = strSumilla;
                        }
                        // Sumilla is set even when it stayed "" because the first document was of
                        // another type.
                        rptCedulaNotifPRRSI.SetParameterValue("Sumilla", sumilla);
                        IServicio Servicio = Globales.ServicioRemoto;
                        // EncabezadoAnoLeer is keyed by the server's current year as text. Its
                        // Decenio and Nombre are wrapped in double quotes before they are passed
                        // to the report.
                        var enc = Servicio.EncabezadoAnoLeer(Globales.ServicioRemoto.FechaActual().Year.ToString());
                        rptCedulaNotifPRRSI.SetParameterValue("sAnnoDecenio", "\"" + enc.Decenio + "\"");
                        rptCedulaNotifPRRSI.SetParameterValue("sAnnoNombre", "\"" + enc.Nombre + "\"");
                        
                        // The server builds the mailbox HTML text and the notice number and year.
                        // nNumeroDoc is used both to detect an earlier send and as the notice
                        // number.
                        IDictionary<string, object> dicMSG = Globales.ServicioRemoto.CrearParrafoMensajeBuzon(tramiteInm2.NumeroTramite.Trim(), tramiteInm2.EstadoActual, "CDN", strMensaje);
                        
                        // sParrafo, nNumeroDoc and nAnio are the dictionary keys read in this
                        // branch. A missing key throws and ends the click.
                        string p_mensaje = dicMSG["sParrafo"].ToString();
                        // Paragraph tags are normalized to a plain "<p>" so that the split below
                        // can cut the text into fixed-position paragraphs.
                        p_mensaje = p_mensaje.Replace("<p style=\"text-align: justify;\">", "<p>").Replace("<p style=\"text-align: center;\">", "<p>");

                        // The server's notice number is converted with Convert.ToInt32 before the
                        // lookup. The same converted value is later sent as numNotificacion, so
                        // the lookup and the send use one notice number.
                        int IdNotif = Globales.ServicioRemoto.GetIdNotificacion(m_tramiteInm.NumeroTramite, Convert.ToInt32(dicMSG["nNumeroDoc"]), TipoTramiteNot.ProrrogaResidencia);

                        // A nonzero id means this notice was already sent. The code offers the
                        // signed PDF for download and then returns, so nothing is sent twice.
                        if (IdNotif != 0)
                        {
                            // Answering No also returns. Once an id exists, this form never sends
                            // the notice again and can only download the signed copy.
                            DialogResult dialogResult = MessageBox.Show("La notificación ya ha sido enviada. Desea descargar la notificación?", "SIM-INM", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                            byte[] arrayByte = null;
                            if (dialogResult == DialogResult.Yes)
                            {
                                // This inner test is always true here, because this whole branch
                                // handles only type 57.
                                if (m_tramiteInm.IdTipoTramite == 57)
                                {
                                    // GetNotificacionFirmado returns the signed notice bytes for
                                    // the id. It is called with the same process type used in the
                                    // lookup.
                                    arrayByte = Globales.ServicioRemoto.GetNotificacionFirmado(IdNotif, TipoTramiteNot.ProrrogaResidencia);
                                }
                                else
                                {
                                    arrayByte = Globales.ServicioRemoto.GetNotificacionFirmado(IdNotif, TipoTramiteNot.RESIDENCIA);
                                }
                                // If the save dialog is cancelled, nothing is written. On OK,
                                // File.WriteAllBytes replaces any existing file of that name, and
                                // Process.Start opens it with the program registered for its
                                // extension.
                                SaveFileDialog vSaveFile = new SaveFileDialog();
                                vSaveFile.Filter = "Archivos PDF | *.pdf";
                                if (vSaveFile.ShowDialog() == DialogResult.OK)
                                {
                                    File.WriteAllBytes(vSaveFile.FileName, arrayByte);
                                    Process.Start(vSaveFile.FileName);
                                }
                            }
                            // The return skips building, exporting and sending, and also skips the
                            // final focus change.
                            return;
                        }

                        byte[] buffOut = null;
                        System.IO.Stream stm = rptCedulaNotifPRRSI.ExportToStream(CrystalDecisions.Shared.ExportFormatType.PortableDocFormat);
                        buffOut = new byte[stm.Length];
                        // The read stops at Length - 1, so the final byte of buffOut stays zero.
                        // buffOut is not used afterwards in this branch.
                        stm.Read(buffOut, 0, Convert.ToInt32(stm.Length - 1));

                        // The wait cursor stays until the end of this branch. An exception thrown
                        // before then leaves it set, because the catch does not restore Cursor.
                        Cursor = Cursors.WaitCursor;

                        // The applicant's mailbox account must resolve with code "00" before a
                        // notice can be built. Otherwise the code only shows a message.
                        Torbeto.Sim.Entidad.Sine.Service.ExpedienteT01Out expO = Globales.ServicioRemoto.ConsultarUsuarioSine(m_tramiteInm.NumeroTramite, TipoTramiteNot.ProrrogaResidencia);
                        // resultado.codigo is read only after the null test on expO, and "00" is
                        // the only code that lets the notice be built. A null resultado would
                        // still throw here.
                        if (expO != null && expO.resultado.codigo.Equals("00"))
                        {

                            CrearNotificacionIn _in = new CrearNotificacionIn();
                            Notificacion notificacion = new Notificacion();
                            notificacion.numeroExpediente = m_tramiteInm.NumeroTramite;
                            // The subject names the process and the case number, for example
                            // "PRORROGA DE RESIDENCIA N° TRAMITE " followed by NumeroTramite.
                            notificacion.strAsunto = string.Format("PRORROGA DE RESIDENCIA N° TRAMITE {0}", m_tramiteInm.NumeroTramite);
                            // texto is the server paragraph as received, with its original styled
                            // paragraph tags. The title, body and date fields below come from the
                            // normalized copy in p_mensaje.
                            notificacion.texto = dicMSG["sParrafo"].ToString();
                            // The expediente's mailbox user is both the destination and
                            // nIdUsuario. The expediente's current user is both the origin and the
                            // creator.
                            notificacion.idUsuDestino = expO.expedienteT01.nIdUsuario;
                            notificacion.nIdUsuario = expO.expedienteT01.nIdUsuario;
                            notificacion.idUsuOrigen = expO.expedienteT01.nIdUsrActual;
                            notificacion.idUsuCreacion = expO.expedienteT01.nIdUsrActual;
                            // numIdProcesoArea copies the expediente's nIdProcesoSine, so the
                            // notice is filed under the process that the account query returned.
                            notificacion.numIdProcesoArea = expO.expedienteT01.nIdProcesoSine;
                            // NumeroIP records the address of this workstation on the notice.
                            notificacion.nroIP = Globales.EstacionActual.NumeroIP;
                            // idEstadoNotificacion 1, strSistema "MIG-SIM" and direccionDestino
                            // "MANUAL" are the same fixed values on every send path of this
                            // handler.
                            notificacion.idEstadoNotificacion = 1;
                            notificacion.strSistema = "MIG-SIM";
                            notificacion.direccionDestino = "MANUAL";
                            // The destination name is formatted as "Nombre, Paterno Materno" from
                            // the expediente record, not from m_Persona.
                            notificacion.strNomApeDestinoConExp = string.Format("{0}, {1} {2}", expO.expedienteT01.sNombre, expO.expedienteT01.sPaterno, expO.expedienteT01.sMaterno);

                            // Positional layout after the split: [1] is the title and [3] is the
                            // date paragraph. The remaining text is the body. Fewer than four
                            // "<p>" pieces make the indexing throw.
                            string[] tmpParrafo = p_mensaje.Split(new string[] { "<p>" }, StringSplitOptions.None);
                            // fechaSinCambio keeps the date paragraph as it appears in p_mensaje.
                            // The body replacement below can still find it after the array copy
                            // has its <br/> tags turned into line breaks.
                            string fechaSinCambio = tmpParrafo[3];
                            tmpParrafo[3] = tmpParrafo[3].Replace("<br/>", "\r\n");
                            // Title and date are removed from the body by text replacement. This
                            // would also remove any identical text that appears elsewhere in the
                            // message.
                            notificacion.strContenidoReporte = HttpUtility.HtmlDecode(p_mensaje.Replace(tmpParrafo[1], "").Replace(fechaSinCambio, "").Replace("</p>", "").Replace("<strong>", "").Replace("</strong>", "").Replace("<p>", "\n").Replace("</br>", "<\n>").Replace("<br>", "").Replace("<br/>", "").Trim());
                            // The title keeps no bold tags and no closing paragraph tag, and
                            // HtmlDecode turns entities such as &amp; back into characters.
                            // string.Replace throws ArgumentException when its search text is
                            // empty, so an empty title paragraph would end the click in the body
                            // line above.
                            notificacion.strTituloReporte = HttpUtility.HtmlDecode(tmpParrafo[1].Replace("<strong>", "").Replace("</strong>", "").Replace("</p>", ""));
                            // The date field is decoded from the copy whose <br/> tags became
                            // CRLF, so a multi-line date paragraph keeps its line breaks.
                            notificacion.strFechaReporte = HttpUtility.HtmlDecode(tmpParrafo[3].Replace("<p>", "").Replace("</p>", ""));
                            // numNotificacion and anio repeat the server's nNumeroDoc and nAnio,
                            // the same notice number used in the already-sent lookup.
                            notificacion.numNotificacion = Convert.ToInt32(dicMSG["nNumeroDoc"]);
                            notificacion.anio = Convert.ToInt32(dicMSG["nAnio"]);

                            // The notice goes into the request only after every field is filled.
                            // This branch adds no file attachment.
                            _in.notificacion = notificacion;
                            // opcionGuardar = 2 is passed to CrearNotificacionSine as is. It is
                            // the same value on every send path in this method.
                            _in.opcionGuardar = 2;
                            // The send counts as successful only when the result is non-null and
                            // its code is "00". Any other code shows the failure message without
                            // throwing.
                            CrearNotificacionOut result = Globales.ServicioRemoto.CrearNotificacionSine(_in, TipoTramiteNot.ProrrogaResidencia);
                            if (result != null && result.resultado.codigo.Equals("00"))
                            {
                                MessageBox.Show("Notificación enviada correctamente", "SINE", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            else
                            {
                                MessageBox.Show("La Notificación no se puede enviar", "SINE", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            }
                        }
                        else
                        {
                            // Shown when the account query returns null or a code other than "00".
                            // Nothing is sent, but the stay expiry was already updated earlier in
                            // this branch.
                            MessageBox.Show("No se pudo consultar el usuario", "SINE", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        }
                        // Restores the normal cursor after the success, failure or account-query
                        // message has been closed.
                        Cursor = Cursors.Default;
                    }
                    else if (tramiteInm2.EstadoActual == "D" || tramiteInm2.EstadoActual == "E" || tramiteInm2.EstadoActual == "B")
                    {
                        // States "D", "E" and "B" share this rejection notice. State "D" also
                        // registers an exit order and attaches it as a PDF.
                        var rptCedulaNotifPRRNO = new rptCedulaNotifPRRNO();
                        // The rejection notice is dated from the same document type as the
                        // approval, ID_DOC_CEDULA_NOTIF_SM. A null result ends the click at the
                        // first FechaEnvio read.
                        var lDocumento = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(this.m_tramiteInm.NumeroTramite, Globales.ParametroMaestro["ID_DOC_CEDULA_NOTIF_SM"].Trim());
                        var diaEnvio = "";
                        switch (Convert.ToDateTime(lDocumento.FechaEnvio).Day)
                        {
                            case 1:
                                diaEnvio = "01";
                                break;
                            case 2:
                                diaEnvio += "02";
                                break;
                            case 3:
                                diaEnvio = "03";
                                break;
                            case 4:
                                diaEnvio = "04";
                                break;
                            case 5:
                                diaEnvio = "05";
                                break;
                            case 6:
                                diaEnvio = "06";
                                break;
                            case 7:
                                diaEnvio = "07";
                                break;
                            case 8:
                                diaEnvio = "08";
                                break;
                            case 9:
                                diaEnvio = "09";
                                break;
                            default:
                                diaEnvio = Convert.ToDateTime(lDocumento.FechaEnvio).Day.ToString();
                                break;
                        }
                        var lugarDiaMes = "";
                        // The place rules match the approval branch. JZLima 0 or 1 gives "Lima".
                        // JZLima 2 gives "Puerto Maldonado" at station "43", and otherwise the
                        // case office name with only its first letter kept upper case.
                        if (JZLima == 0 || JZLima == 1)
                            lugarDiaMes = "Lima, " + diaEnvio + " de ";
                        if (JZLima == 2)
                        {
                            var dependencia = Globales.ServicioRemoto.DependenciaLeer(this.m_tramiteInm.IdDependencia);
                            if (objDep.IdDependencia.Trim() == "43")
                            {
                                lugarDiaMes = "Puerto Maldonado, " + diaEnvio + " de ";
                            }
                            else
                            {
                                var length = dependencia.Nombre.Length;
                                lugarDiaMes = dependencia.Nombre.Substring(0, 1) + dependencia.Nombre.Substring(1, length - 1).ToLower() + ", " + diaEnvio + " de ";
                            }
                        }
                        switch (Convert.ToDateTime(lDocumento.FechaEnvio).Month)
                        {
                            case 1:
                                lugarDiaMes += "Enero";
                                break;
                            case 2:
                                lugarDiaMes += "Febrero";
                                break;
                            case 3:
                                lugarDiaMes += "Marzo";
                                break;
                            case 4:
                                lugarDiaMes += "Abril";
                                break;
                            case 5:
                                lugarDiaMes += "Mayo";
                                break;
                            case 6:
                                lugarDiaMes += "Junio";
                                break;
                            case 7:
                                lugarDiaMes += "Julio";
                                break;
                            case 8:
                                lugarDiaMes += "Agosto";
                                break;
                            case 9:
                                lugarDiaMes += "Septiembre";
                                break;
                            case 10:
                                lugarDiaMes += "Octubre";
                                break;
                            case 11:
                                lugarDiaMes += "Noviembre";
                                break;
                            case 12:
                                lugarDiaMes += "Diciembre";
                                break;
                        }
                        // Stay dates are recomputed and written back for rejections too. Printing
                        // a denial or an abandonment therefore still updates the person's stay
                        // expiry before any send.
                        var extranjero = Globales.ServicioRemoto.ExtranjeroLeer(this.m_tramiteInm.IdPersona);
                        var carnetExtranjeriaLista = Globales.ServicioRemoto.CarnetExtranjeriaListarPorPersona(extranjero.IdPersona);
                        var dtmDocRef = this.FechaActu;
                        var dtmHasta = this.FechaActu;
                        if (carnetExtranjeriaLista.Count == 0)
                        {
                            dtmDocRef = obtenerPermanenciaDesde(extranjero, null);
                            dtmHasta = obtenerPermanenciaHasta(extranjero, null);
                            if ((extranjero != null && (extranjero.FechaEstadia.HasValue || extranjero.FechaEstadia == null || extranjero.FechaEstadia.HasValue)))
                            {
                                Globales.ServicioRemoto.ExtranjeroActualizarVencimientoEstadia(extranjero.IdPersona, dtmHasta);
                            }
                        }
                        else
                        {
                            dtmDocRef = obtenerPermanenciaDesde(extranjero, ultimoCarnetExtranjeria(carnetExtranjeriaLista));
                            dtmHasta = obtenerPermanenciaHasta(extranjero, ultimoCarnetExtranjeria(carnetExtranjeriaLista));
                            if ((extranjero != null && (extranjero.FechaEstadia.HasValue || extranjero.FechaEstadia == null || extranjero.FechaEstadia.HasValue)))
                            {
                                Globales.ServicioRemoto.ExtranjeroActualizarVencimientoEstadia(extranjero.IdPersona, dtmHasta);
                            }
                        }
                        string lineaFecha = lugarDiaMes + " de " + Convert.ToDateTime(lDocumento.FechaEnvio).Year;
                        this.col_Informe = Globales.ServicioRemoto.DocumentoOficialListarPorTramite(this.m_tramiteInm.NumeroTramite);
                        var entCodigoBarra = new List<Torbeto.Sim.Interfaz.Inm.EntidadesRpt.CodigoBarraRpt>();
                        var entity = new Torbeto.Sim.Interfaz.Inm.EntidadesRpt.CodigoBarraRpt();
                        var barcode39 = new Barcode39();
                        barcode39.Code = this.m_tramiteInm.NumeroTramite;
                        var image = barcode39.CreateDrawingImage(Color.Black, Color.White).ImagenDrawing();
                        var imageConverter = new ImageConverter();
                        entity.CodigoBarra = (byte[])imageConverter.ConvertTo(image, typeof(byte[]));
                        entCodigoBarra.Add(entity);
                        rptCedulaNotifPRRNO.SetDataSource((IEnumerable<CodigoBarraRpt>)entCodigoBarra);
                        rptCedulaNotifPRRNO.SetParameterValue("NumeroTramite", m_tramiteInm.NumeroTramite);
                        rptCedulaNotifPRRNO.SetParameterValue("Nombre", m_Persona.Nombre);
                        rptCedulaNotifPRRNO.SetParameterValue("apellidos", m_Persona.ApellidoPaterno + " " + m_Persona.ApellidoMaterno);
                        rptCedulaNotifPRRNO.SetParameterValue("Nacionalidad", lblNacionalidad.Text);
                        rptCedulaNotifPRRNO.SetParameterValue("nroInforme", ctlNroInforme.Text == "" ? "" : ctlNroInforme.Text);
                        rptCedulaNotifPRRNO.SetParameterValue("EstadoCivil", Globales.EstadoCivilMaestro[m_Persona.IdEstadoCivil].Descripcion);
                        rptCedulaNotifPRRNO.SetParameterValue("Edad", Funciones.CalcularEdad(m_Persona.FechaNacimiento, FechaActu));
                        rptCedulaNotifPRRNO.SetParameterValue("fecNac", m_Persona.FechaNacimiento);
                        rptCedulaNotifPRRNO.SetParameterValue("Profesion", Globales.ProfesionMaestro[m_Persona.IdProfesion].Descripcion);
                        rptCedulaNotifPRRNO.SetParameterValue("Interpol", m_tramiteInm.NroDocSalida == null ? "No Registra FCI" : "NEGATIVO");
                        rptCedulaNotifPRRNO.SetParameterValue("NroInterno", ctlNroInterno.Text);
                        rptCedulaNotifPRRNO.SetParameterValue("FechaTramite", m_tramiteInm.FechaHoraReg);
                        rptCedulaNotifPRRNO.SetParameterValue("Fecha", lineaFecha);
                        rptCedulaNotifPRRNO.SetParameterValue("FechaDocRef", dtmDocRef);
                        rptCedulaNotifPRRNO.SetParameterValue("fecHasta", dtmHasta);
                        rptCedulaNotifPRRNO.SetParameterValue("fundamento", ctlFundamento.Text.Trim());
                        rptCedulaNotifPRRNO.SetParameterValue("RequisitoAdjunto", ctlrequisitosAdjunto.Text.Trim());
                        rptCedulaNotifPRRNO.SetParameterValue("Opinon", ctlOpinion.Text.Trim());
                        rptCedulaNotifPRRNO.SetParameterValue("Sigla", Globales.TipoTramiteMaestro[m_tramiteInm.IdTipoTramite].Sigla);
                        rptCedulaNotifPRRNO.SetParameterValue("CalActual", lblCodCalActual.Text);
                        rptCedulaNotifPRRNO.SetParameterValue("CalNueva", lblCodCalNueva.Text);
                        rptCedulaNotifPRRNO.SetParameterValue("del", m_Persona.Sexo == "F" ? "DE LA" : "DEL");
                        // As in the approval branch, director is the current operator's name.
                        rptCedulaNotifPRRNO.SetParameterValue("director", usuario);
                        // iniciales receives the decision word for the state: "D" gives
                        // "DENEGADO", "E" gives "DESISTIDO" and "B" gives "ABANDONO". A state that
                        // matches no test leaves it "".
                        string iniciales = "";
                        if (tramiteInm2.EstadoActual == "D")
                            iniciales = "DENEGADO";
                        else if (tramiteInm2.EstadoActual == "S")
                            iniciales = "SUSTRACCION";
                        else if (tramiteInm2.EstadoActual == "E")
                            iniciales = "DESISTIDO";
                        else if (tramiteInm2.EstadoActual == "B")
                            iniciales = "ABANDONO";
                        else if (tramiteInm2.EstadoActual == "N")
                            iniciales = "NO PRESENTADA";
                        rptCedulaNotifPRRNO.SetParameterValue("iniciales", iniciales);
                        rptCedulaNotifPRRNO.SetParameterValue("tieneRoP", (Globales.CalidadMigratoriaMaestro[nIdCalActu].Tipo == "T") ? "PERMANENCIA DEL" : "RESIDENCIA DEL     ");
                        // The sumilla is rebuilt only when the first listed document is of the
                        // notice type. Otherwise the Sumilla parameter is "".
                        if (col_Informe[0].IdDocumento == Globales.ParametroMaestro["ID_DOC_CEDULA_NOTIF_SM"].Trim())
                        {
                            var strSumilla = "";
                            // The case office record supplies the Sigla used when the configured
                            // station is outside the Lima group.
                            var dependencia = Globales.ServicioRemoto.DependenciaLeer(m_tramiteInm.IdDependencia);
                            // Worked sumilla when the document has no IdTipoTramite: a Lima-group
                            // station gives the year plus "-MIGRACIONES-SM-IN". A zonal station
                            // with case-office Sigla "X" gives the year plus "-MIGRACIONES-JZX".
                            if (!lDocumento.IdTipoTramite.HasValue)
                                strSumilla = Globales.ServicioRemoto.FechaActual().Year + "-" + ((Globales.DependenciaMaestro[Globales.DependenciaConfigurada].IdDependencia.Trim() == "25" || Globales.DependenciaMaestro[Globales.DependenciaConfigurada].IdDependencia.Trim() == "90" || Globales.DependenciaMaestro[Globales.DependenciaConfigurada].IdDependencia.Trim() == "101" || Globales.DependenciaMaestro[Globales.DependenciaConfigurada].IdDependencia.Trim() == "102") ? "MIGRACIONES-SM-IN" : "MIGRACIONES-JZ" + dependencia.Sigla);
                            // With IdTipoTramite set, Lima-group stations get
                            // "MIGRACIONES-SM-IN-PRR". Zonal stations get "MIGRACIONES-JZ", the
                            // Sigla, "-" and the sTipoTramite text.
                            if (lDocumento.IdTipoTramite.HasValue)
                                strSumilla = Globales.ServicioRemoto.FechaActual().Year + "-" + ((Globales.DependenciaMaestro[Globales.DependenciaConfigurada].IdDependencia.Trim() == "25" || Globales.DependenciaMaestro[Globales.DependenciaConfigurada].IdDependencia.Trim() == "90" || Globales.DependenciaMaestro[Globales.DependenciaConfigurada].IdDependencia.Trim() == "101" || Globales.DependenciaMaestro[Globales.DependenciaConfigurada].IdDependencia.Trim() == "102") ? "MIGRACIONES-SM-IN-PRR" : "MIGRACIONES-JZ" + dependencia.Sigla + "-" + sTipoTramite);
                            sumilla = strSumilla;
                        }
                        rptCedulaNotifPRRNO.SetParameterValue("Sumilla", sumilla);
                        // For rejections, Mensaje carries the attached-requirements text instead
                        // of the registration message used by approvals.
                        rptCedulaNotifPRRNO.SetParameterValue("Mensaje", ctlrequisitosAdjunto.Text.Trim());
                        IServicio Servicio = Globales.ServicioRemoto;
                        var enc = Servicio.EncabezadoAnoLeer(Globales.ServicioRemoto.FechaActual().Year.ToString());
                        rptCedulaNotifPRRNO.SetParameterValue("sAnnoDecenio", "\"" + enc.Decenio + "\"");
                        rptCedulaNotifPRRNO.SetParameterValue("sAnnoNombre", "\"" + enc.Nombre + "\"");
                        // Rejections pass an empty extra text, while the approval call passes
                        // strMensaje.
                        IDictionary<string, object> dicMSG = Globales.ServicioRemoto.CrearParrafoMensajeBuzon(tramiteInm2.NumeroTramite.Trim(), tramiteInm2.EstadoActual, "CDN", "");
                        
                        string p_mensaje = dicMSG["sParrafo"].ToString();
                        // Only these two styled paragraph tags are normalized. Any other paragraph
                        // style contains no plain "<p>", so the split would not cut there and the
                        // positional indexes used later would shift.
                        p_mensaje = p_mensaje.Replace("<p style=\"text-align: justify;\">", "<p>").Replace("<p style=\"text-align: center;\">", "<p>");

                        // The rejection lookup uses ProrrogaResidencia like the approval, so both
                        // notices of a type 57 case are checked under one process type.
                        int IdNotif = Globales.ServicioRemoto.GetIdNotificacion(m_tramiteInm.NumeroTramite, Convert.ToInt32(dicMSG["nNumeroDoc"]), TipoTramiteNot.ProrrogaResidencia);

                        if (IdNotif != 0)
                        {
                            DialogResult dialogResult = MessageBox.Show("La notificación ya ha sido enviada. Desea descargar la notificación?", "SIM-INM", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                            if (dialogResult == DialogResult.Yes)
                            {
                                byte[] arrayByte = Globales.ServicioRemoto.GetNotificacionFirmado(IdNotif, TipoTramiteNot.ProrrogaResidencia);
                                SaveFileDialog vSaveFile = new SaveFileDialog();
                                vSaveFile.Filter = "Archivos PDF | *.pdf";
                                if (vSaveFile.ShowDialog() == DialogResult.OK)
                                {
                                    File.WriteAllBytes(vSaveFile.FileName, arrayByte);
                                    Process.Start(vSaveFile.FileName);
                                }
                            }
                            return;
                        }

                        byte[] buffOut = null;
                        System.IO.Stream stm = rptCedulaNotifPRRNO.ExportToStream(CrystalDecisions.Shared.ExportFormatType.PortableDocFormat);
                        buffOut = new byte[stm.Length];
                        stm.Read(buffOut, 0, Convert.ToInt32(stm.Length - 1));

                        Cursor = Cursors.WaitCursor;

                        // The account is queried with the same process type as the lookup. The
                        // exit order below is built only after this query succeeds.
                        Torbeto.Sim.Entidad.Sine.Service.ExpedienteT01Out expO = Globales.ServicioRemoto.ConsultarUsuarioSine(m_tramiteInm.NumeroTramite, TipoTramiteNot.ProrrogaResidencia);
                        if (expO != null && expO.resultado.codigo.Equals("00"))
                        {

                            CrearNotificacionIn _in = new CrearNotificacionIn();
                            Notificacion notificacion = new Notificacion();
                            notificacion.numeroExpediente = m_tramiteInm.NumeroTramite;
                            // The subject uses the accented "PRÓRROGA DE LA RESIDENCIA", while the
                            // approval subject uses "PRORROGA DE RESIDENCIA".
                            notificacion.strAsunto = string.Format("PRÓRROGA DE LA RESIDENCIA N° TRAMITE {0}", m_tramiteInm.NumeroTramite);
                            notificacion.texto = dicMSG["sParrafo"].ToString();
                            notificacion.idUsuDestino = expO.expedienteT01.nIdUsuario;
                            notificacion.nIdUsuario = expO.expedienteT01.nIdUsuario;
                            notificacion.idUsuOrigen = expO.expedienteT01.nIdUsrActual;
                            notificacion.idUsuCreacion = expO.expedienteT01.nIdUsrActual;
                            notificacion.numIdProcesoArea = expO.expedienteT01.nIdProcesoSine;
                            notificacion.nroIP = Globales.EstacionActual.NumeroIP;
                            notificacion.idEstadoNotificacion = 1;
                            notificacion.strSistema = "MIG-SIM";
                            notificacion.direccionDestino = "MANUAL";
                            notificacion.strNomApeDestinoConExp = string.Format("{0}, {1} {2}", expO.expedienteT01.sNombre, expO.expedienteT01.sPaterno, expO.expedienteT01.sMaterno);

                            // The split runs on p_mensaje before any paragraph is removed, so
                            // indexes [1], [2] and [3] refer to the server layout for rejections.
                            string[] tmpParrafo = p_mensaje.Split(new string[] { "<p>" }, StringSplitOptions.None);
                            // In this layout the date paragraph is at index 2. Index 3 is removed from
                            // the body before the title [1] and the date [2] are stripped.
                            tmpParrafo[2] = tmpParrafo[2].Replace("<br/>", "\r\n");
                            // strFechaReporte is decoded from the [2] copy after its <br/> tags
                            // became CRLF. The "<p>" replacement finds nothing, because the split
                            // already consumed that tag.
                            notificacion.strFechaReporte = HttpUtility.HtmlDecode(tmpParrafo[2].Replace("<p>", "").Replace("</p>", ""));
                            // Paragraph [3] is cut from p_mensaje here, so it appears neither in
                            // the body nor in any other field of the rejection notice.
                            p_mensaje = p_mensaje.Replace(tmpParrafo[3], "");
                            tmpParrafo[3] = "";
                            // The body drops the title [1] and the CRLF form of the date [2]. It
                            // then turns each remaining "<p>" into a newline and "</br>" into
                            // "<\n>" before HtmlDecode. string.Replace throws on an empty search
                            // text, so an empty title or date piece would end the click.
                            notificacion.strContenidoReporte = HttpUtility.HtmlDecode(p_mensaje.Replace(tmpParrafo[1], "").Replace(tmpParrafo[2], "").Replace("</p>", "").Replace("<strong>", "").Replace("</strong>", "").Replace("<p>", "\n").Replace("</br>", "<\n>").Replace("<br>", "").Replace("<br/>", "").Trim());
                            notificacion.strTituloReporte = HttpUtility.HtmlDecode(tmpParrafo[1].Replace("<strong>", "").Replace("</strong>", "").Replace("</p>", ""));
                            notificacion.numNotificacion = Convert.ToInt32(dicMSG["nNumeroDoc"]);
                            notificacion.anio = Convert.ToInt32(dicMSG["nAnio"]);

                            // pDoc starts as a new DocumentoOficial so that the failure handling
                            // below can refer to it for every state. The annulment there also
                            // requires state "D", so for "E" and "B" nothing is annulled.
                            DocumentoOficial pDoc = new DocumentoOficial();

                            // A denial also registers an exit order (orden de salida) and attaches
                            // it to the notice. It is registered before the send, and annulled if
                            // the send fails.
                            if (tramiteInm2.EstadoActual == "D")
                            {
                                // The order's suffixes use the case's own office, read here by the
                                // trimmed case office id rather than by this station.
                                var lDependencia = Globales.ServicioRemoto.DependenciaLeer(tramiteInm2.IdDependencia.Trim());
                                var rptOrdenSDT = new rptOrdenSalidaDenegatoriaTramite();
                                // crearOrdenSalidaDenegatoria builds the order document from the
                                // person and the re-read case. The value returned by
                                // DocumentoOficialRegistrar5 replaces it, and its NumeroDoc, Ano,
                                // IdDocOficial and IdTipoTramite are the ones read from then on.
                                pDoc = crearOrdenSalidaDenegatoria(m_Persona, tramiteInm2);
                                pDoc = Globales.ServicioRemoto.DocumentoOficialRegistrar5(pDoc, Globales.ParametroMaestro["ID_OSD"]);
                                string vKeySum = "";
                                if (tramiteInm2.IdDependencia.Trim() == "25" || tramiteInm2.IdDependencia.Trim() == "90" || tramiteInm2.IdDependencia.Trim() == "101" || tramiteInm2.IdDependencia.Trim() == "102")
                                {
                                    // Worked key: NumeroDoc N and Ano A give
                                    // "N-A-MIGRACIONES-DIROP" for a case from "25", "90", "101" or
                                    // "102". They give "N-A-MIGRACIONES-DIROP-JZX" for a case
                                    // office with Sigla "X". Here the Lima test is on the case
                                    // office, not on the station.
                                    vKeySum = pDoc.NumeroDoc + "-" + pDoc.Ano + "-MIGRACIONES-DIROP";
                                }
                                else
                                {
                                    vKeySum = pDoc.NumeroDoc + "-" + pDoc.Ano + "-MIGRACIONES-DIROP-JZ" + lDependencia.Sigla;
                                }
                                rptOrdenSDT.SetParameterValue("nroOrdenSalida", vKeySum);
                                // tipoTramite is fixed text for this extension branch. The
                                // change-of-status denial passes its own fixed text.
                                rptOrdenSDT.SetParameterValue("tipoTramite", "PRÓRROGA DE RESIDENCIA");
                                // The order prints the name as Nombre, ApellidoPaterno and
                                // ApellidoMaterno separated by single spaces, given name first,
                                // unlike the surname-first fields of the notice.
                                rptOrdenSDT.SetParameterValue("nombresApellidos", m_Persona.Nombre + " " + m_Persona.ApellidoPaterno + " " + m_Persona.ApellidoMaterno);
                                rptOrdenSDT.SetParameterValue("sNacionalidad", lblNacionalidad.Text);
                                
                                string pDocumentoKey = "";
                                string pNumeroKey = "";
                                List<MovMigra> lstmovmigra = new List<MovMigra>();
                                // The list is requested with count 1. When it has an entry, that
                                // movement is read again in full by its IdMovMigratorio.
                                lstmovmigra = Globales.ServicioRemoto.MovMigraListarPorPersonaTop(m_Persona.IdPersona, 1);
                                MovMigra lMovMigra;
                                if (lstmovmigra != null && lstmovmigra.Count > 0)
                                {
                                    var pKey = lstmovmigra[0].IdMovMigratorio;
                                    lMovMigra = Globales.ServicioRemoto.MovMigraLeer(pKey);
                                }
                                else
                                    lMovMigra = null;
                                // Document priority: the person's last identity document first,
                                // then the document of the latest migration movement, then the
                                // last passport under the key "PAS", and finally dashes for both
                                // parts.
                                var documento = Globales.ServicioRemoto.LeerUltimoDocumentoPersona(m_Persona.IdPersona);
                                if (documento != null)
                                {
                                    pDocumentoKey = documento.IdDocumento;
                                    pNumeroKey = documento.Numero;
                                }
                                else if (lMovMigra != null)
                                {
                                    pDocumentoKey = lMovMigra.IdDocumento;
                                    pNumeroKey = lMovMigra.NumeroDoc;
                                }
                                else if (m_Persona.UltimoPasaporte != null && m_Persona.UltimoPasaporte != "")
                                {
                                    pDocumentoKey = "PAS";
                                    pNumeroKey = m_Persona.UltimoPasaporte;
                                }
                                else
                                {
                                    pDocumentoKey = "-----";
                                    pNumeroKey = "-----";
                                }
                                // Worked output: key "PAS" and number "123" print "PAS N° 123".
                                // The dash fallback prints "----- N° -----".
                                rptOrdenSDT.SetParameterValue("sDocumento", (pDocumentoKey.Trim() == "" ? "" : pDocumentoKey) + " N° " + (pNumeroKey.Trim() == "" ? "" : pNumeroKey));

                                string vExpKeySum = "";
                                if (tramiteInm2.IdDependencia.Trim() == "25" || tramiteInm2.IdDependencia.Trim() == "90" || tramiteInm2.IdDependencia.Trim() == "101" || tramiteInm2.IdDependencia.Trim() == "102")
                                {
                                    // The notice key uses the server's nNumeroDoc and nAnio, the
                                    // same numbers sent as numNotificacion and anio, and ends in
                                    // "-PRR". A case office with Sigla "X" outside the Lima group
                                    // gives "N° n-a-MIGRACIONES-DIROP-JZX-PRR".
                                    vExpKeySum = "N° " + dicMSG["nNumeroDoc"] + "-" + dicMSG["nAnio"] + "-MIGRACIONES-DIROP-PRR";
                                }
                                else
                                {
                                    vExpKeySum = "N° " + dicMSG["nNumeroDoc"] + "-" + dicMSG["nAnio"] + "-MIGRACIONES-DIROP-JZ" + lDependencia.Sigla + "-PRR";
                                }
                                rptOrdenSDT.SetParameterValue("sNotificacion", vExpKeySum);
                                // sExpediente is the case number itself.
                                rptOrdenSDT.SetParameterValue("sExpediente", tramiteInm2.NumeroTramite);

                                // FechaFin.Value throws when the case has no end date, so a denied
                                // case must carry FechaFin before this notice is sent.
                                rptOrdenSDT.SetParameterValue("sFechaDene", RetornaDia(tramiteInm2.FechaFin) + " de " + RetornaMesText(tramiteInm2.FechaFin.Value) + " del " + tramiteInm2.FechaFin.Value.Year);
                                // The exit window starts 15 working days after the denial date, as
                                // counted by FechaHabil for this office. For example, Desde day X
                                // runs to Hasta X+15 calendar days, and the excess date is X+16.
                                DateTime fDesde = Globales.ServicioRemoto.FechaHabil(tramiteInm2.FechaFin.Value, 15, Globales.DependenciaConfigurada.ToString());
                                // fDesde is computed by the server from FechaFin, the count 15 and
                                // this station's id. The calendar additions below start from that
                                // date.
                                rptOrdenSDT.SetParameterValue("sFechaDesde", "Desde " + RetornaDia(fDesde) + " de " + RetornaMesText(fDesde) + " del " + fDesde.Year);
                                // Worked window: if fDesde is day 3 of a 31-day month, sFechaHasta
                                // is day 18 and sFechaExceso is day 19 of the same month. AddDays
                                // rolls into the next month when needed.
                                DateTime sFechaHasta = fDesde.AddDays(15);
                                rptOrdenSDT.SetParameterValue("sFechaHasta", "Hasta " + RetornaDia(fDesde.AddDays(15)) + " de " + RetornaMesText(fDesde.AddDays(15)) + " del " + fDesde.AddDays(15).Year);
                                DateTime sFechaExceso = fDesde.AddDays(16);
                                rptOrdenSDT.SetParameterValue("sFechaExceso", RetornaDia(fDesde.AddDays(16)) + " de " + RetornaMesText(fDesde.AddDays(16)) + " del " + fDesde.AddDays(16).Year);
                                rptOrdenSDT.SetParameterValue("sPudiendoPresentar", "pudiendo presentar el recurso administrativo de reconsideración o apelación");

                                // The order record copies identity fields from the registered pDoc
                                // and the dates computed above, so the stored window equals the
                                // printed one.
                                OrdenSalidaDenegatoria ospD = new OrdenSalidaDenegatoria();
                                ospD.sIdDocOficial = pDoc.IdDocOficial;
                                ospD.sNumeroTramite = pDoc.NumeroTramite;
                                // IdTipoTramite.Value throws if the registered document carries no
                                // case type.
                                ospD.nIdTipoTramite = pDoc.IdTipoTramite.Value;
                                ospD.sNumeroDoc = pDoc.NumeroDoc;
                                ospD.sAno = pDoc.Ano;
                                ospD.sIdDependencia = pDoc.IdDependencia;
                                ospD.dFechaEmision = pDoc.FechaEmision;
                                // uIdPersona comes from the form's person, while the document
                                // fields come from the server's copy of the registered document.
                                ospD.uIdPersona = m_Persona.IdPersona;
                                ospD.sNotificacion = vExpKeySum;
                                ospD.dFechaDene = tramiteInm2.FechaFin.Value;
                                ospD.dFechaDesde = fDesde;
                                ospD.dFechaHasta = sFechaHasta;
                                ospD.dFechaExceso = sFechaExceso;
                                // bExtPlazo is always false when the order is registered from this
                                // handler.
                                ospD.bExtPlazo = false;
                                // The order is registered before the export and the send. If the
                                // mailbox send fails, the else branch below annuls both the
                                // document and this order by IdDocOficial.
                                Globales.ServicioRemoto.OrdenSalidaDenegatoriaRegistrar(ospD);

                                // The exit order is previewed before it is exported and uploaded.
                                Impresion.Preliminar(new ParametrosDevice() { MostrarDevice = true }, rptOrdenSDT, this);


                                // The order PDF is exported after the preview call, with the same
                                // parameter values that the preview received.
                                System.IO.Stream streamOrdenump = rptOrdenSDT.ExportToStream(CrystalDecisions.Shared.ExportFormatType.PortableDocFormat);
                                byte[] streamByteOrdenump = new byte[streamOrdenump.Length];
                                streamOrdenump.Read(streamByteOrdenump, 0, Convert.ToInt32(streamOrdenump.Length));

                                // UploadFileSine returns the identifier stored as strUuidArchivo.
                                // The order PDF is uploaded under ProrrogaResidencia, the same
                                // process type as the notice.
                                string fileRepo = Globales.ServicioRemoto.UploadFileSine(streamByteOrdenump, TipoTramiteNot.ProrrogaResidencia);
                                // Fixed 3-second pause after the upload, before the notice that
                                // points to the uploaded file is created.
                                System.Threading.Thread.Sleep(3000);

                                ArchivoAdjunto archivoAdjunto = new ArchivoAdjunto();
                                List<ArchivoAdjunto> ldatosAdjunto = new List<ArchivoAdjunto>();

                                archivoAdjunto.strUuidArchivo = fileRepo;
                                // numSizeBytes is the byte count as text, taken from the buffer
                                // length, which is the full stream length read above.
                                archivoAdjunto.numSizeBytes = streamByteOrdenump.Length.ToString();
                                // The attachment is named "OrdenSalida" with extension "pdf".
                                archivoAdjunto.strNombre = "OrdenSalida";
                                archivoAdjunto.strExtension = "pdf";
                                ldatosAdjunto.Add(archivoAdjunto);
                                // The attachment list is set only for state "D", so notices for
                                // "E" and "B" carry no file.
                                notificacion.archivoAdjunto = ldatosAdjunto;
                            }
                            _in.notificacion = notificacion;
                            _in.opcionGuardar = 2;
                            // The send is the last server call of this branch. The order
                            // registration and the upload have already happened by this point.
                            CrearNotificacionOut result = Globales.ServicioRemoto.CrearNotificacionSine(_in, TipoTramiteNot.ProrrogaResidencia);
                            if (result != null && result.resultado.codigo.Equals("00"))
                            {
                                MessageBox.Show("Notificación enviada correctamente", "SINE", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            else
                            {
                                // Undoes the exit order only when it was registered with an id.
                                // This keeps a denial from leaving an order with no notice.
                                if (tramiteInm2.EstadoActual == "D")
                                {
                                    if (!string.IsNullOrEmpty(pDoc.IdDocOficial))
                                    {
                                        // The document is annulled with its number, its id and the
                                        // case number. The order record is annulled by the id
                                        // alone.
                                        Globales.ServicioRemoto.DocumentoOficialAnular(pDoc.NumeroDoc, pDoc.IdDocOficial, tramiteInm2.NumeroTramite);
                                        Globales.ServicioRemoto.OrdenSalidaDenegatoriaAnular(pDoc.IdDocOficial);
                                    }
                                }
                                MessageBox.Show("La Notificación no se puede enviar", "SINE", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            }
                        }
                        else
                        {
                            // When the account query fails, the order is never created, so there
                            // is nothing to annul on this path.
                            MessageBox.Show("No se pudo consultar el usuario", "SINE", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        }
                        Cursor = Cursors.Default;
                    }
                    else if (tramiteInm2.EstadoActual == "N")
                    {
                        // State "N" gets its own notice, which adds the station address and a due
                        // date. Its mailbox text carries @ placeholders that this handler fills
                        // in.
                        var rptCedulaNotifPRRNOP = new rptCedulaNotifPRRNOP();
                        var lDocumento = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(this.m_tramiteInm.NumeroTramite, Globales.ParametroMaestro["ID_DOC_CEDULA_NOTIF_SM"].Trim());
                        // dir is the address of this station's configured office, read again from
                        // the server, not the address of the case office.
                        var dir = Globales.ServicioRemoto.DependenciaLeer(Globales.DependenciaConfigurada).Direccion;

                        var diaEnvio = "";
                        switch (Convert.ToDateTime(lDocumento.FechaEnvio).Day)
                        {
                            case 1:
                                diaEnvio = "01";
                                break;
                            case 2:
                                diaEnvio += "02";
                                break;
                            case 3:
                                diaEnvio = "03";
                                break;
                            case 4:
                                diaEnvio = "04";
                                break;
                            case 5:
                                diaEnvio = "05";
                                break;
                            case 6:
                                diaEnvio = "06";
                                break;
                            case 7:
                                diaEnvio = "07";
                                break;
                            case 8:
                                diaEnvio = "08";
                                break;
                            case 9:
                                diaEnvio = "09";
                                break;
                            default:
                                diaEnvio = Convert.ToDateTime(lDocumento.FechaEnvio).Day.ToString();
                                break;
                        }
                        var lugarDiaMes = "";
                        if (JZLima == 0 || JZLima == 1)
                            lugarDiaMes = "Lima, " + diaEnvio + " de ";
                        if (JZLima == 2)
                        {
                            var dependencia = Globales.ServicioRemoto.DependenciaLeer(this.m_tramiteInm.IdDependencia);
                            if (objDep.IdDependencia.Trim() == "43")
                            {
                                lugarDiaMes = "Puerto Maldonado, " + diaEnvio + " de ";
                            }
                            else
                            {
                                var length = dependencia.Nombre.Length;
                                lugarDiaMes = dependencia.Nombre.Substring(0, 1) + dependencia.Nombre.Substring(1, length - 1).ToLower() + ", " + diaEnvio + " de ";
                            }
                        }
                        switch (Convert.ToDateTime(lDocumento.FechaEnvio).Month)
                        {
                            case 1:
                                lugarDiaMes += "Enero";
                                break;
                            case 2:
                                lugarDiaMes += "Febrero";
                                break;
                            case 3:
                                lugarDiaMes += "Marzo";
                                break;
                            case 4:
                                lugarDiaMes += "Abril";
                                break;
                            case 5:
                                lugarDiaMes += "Mayo";
                                break;
                            case 6:
                                lugarDiaMes += "Junio";
                                break;
                            case 7:
                                lugarDiaMes += "Julio";
                                break;
                            case 8:
                                lugarDiaMes += "Agosto";
                                break;
                            case 9:
                                lugarDiaMes += "Septiembre";
                                break;
                            case 10:
                                lugarDiaMes += "Octubre";
                                break;
                            case 11:
                                lugarDiaMes += "Noviembre";
                                break;
                            case 12:
                                lugarDiaMes += "Diciembre";
                                break;
                        }
                        // Stay dates are computed and written back here as in the other type 57
                        // branches, before the already-sent check.
                        var extranjero = Globales.ServicioRemoto.ExtranjeroLeer(this.m_tramiteInm.IdPersona);
                        var carnetExtranjeriaLista = Globales.ServicioRemoto.CarnetExtranjeriaListarPorPersona(extranjero.IdPersona);
                        var dtmDocRef = this.FechaActu;
                        var dtmHasta = this.FechaActu;
                        if (carnetExtranjeriaLista.Count == 0)
                        {
                            dtmDocRef = obtenerPermanenciaDesde(extranjero, null);
                            dtmHasta = obtenerPermanenciaHasta(extranjero, null);
                            if ((extranjero != null && (extranjero.FechaEstadia.HasValue || extranjero.FechaEstadia == null || extranjero.FechaEstadia.HasValue)))
                            {
                                Globales.ServicioRemoto.ExtranjeroActualizarVencimientoEstadia(extranjero.IdPersona, dtmHasta);
                            }
                        }
                        else
                        {
                            dtmDocRef = obtenerPermanenciaDesde(extranjero, ultimoCarnetExtranjeria(carnetExtranjeriaLista));
                            dtmHasta = obtenerPermanenciaHasta(extranjero, ultimoCarnetExtranjeria(carnetExtranjeriaLista));
                            if ((extranjero != null && (extranjero.FechaEstadia.HasValue || extranjero.FechaEstadia == null || extranjero.FechaEstadia.HasValue)))
                            {
                                Globales.ServicioRemoto.ExtranjeroActualizarVencimientoEstadia(extranjero.IdPersona, dtmHasta);
                            }
                        }
                        string lineaFecha = lugarDiaMes + " de " + Convert.ToDateTime(lDocumento.FechaEnvio).Year;
                        this.col_Informe = Globales.ServicioRemoto.DocumentoOficialListarPorTramite(this.m_tramiteInm.NumeroTramite);
                        var entCodigoBarra = new List<Torbeto.Sim.Interfaz.Inm.EntidadesRpt.CodigoBarraRpt>();
                        var entity = new Torbeto.Sim.Interfaz.Inm.EntidadesRpt.CodigoBarraRpt();
                        var barcode39 = new Barcode39();
                        barcode39.Code = this.m_tramiteInm.NumeroTramite;
                        var image = barcode39.CreateDrawingImage(Color.Black, Color.White).ImagenDrawing();
                        var imageConverter = new ImageConverter();
                        entity.CodigoBarra = (byte[])imageConverter.ConvertTo(image, typeof(byte[]));
                        entCodigoBarra.Add(entity);
                        rptCedulaNotifPRRNOP.SetDataSource((IEnumerable<CodigoBarraRpt>)entCodigoBarra);
                        rptCedulaNotifPRRNOP.SetParameterValue("NumeroTramite", m_tramiteInm.NumeroTramite);
                        rptCedulaNotifPRRNOP.SetParameterValue("Nombre", m_Persona.Nombre);
                        rptCedulaNotifPRRNOP.SetParameterValue("apellidos", m_Persona.ApellidoPaterno + " " + m_Persona.ApellidoMaterno);
                        rptCedulaNotifPRRNOP.SetParameterValue("Nacionalidad", lblNacionalidad.Text);
                        rptCedulaNotifPRRNOP.SetParameterValue("nroInforme", ctlNroInforme.Text == "" ? "" : ctlNroInforme.Text);
                        rptCedulaNotifPRRNOP.SetParameterValue("EstadoCivil", Globales.EstadoCivilMaestro[m_Persona.IdEstadoCivil].Descripcion);
                        rptCedulaNotifPRRNOP.SetParameterValue("Edad", Funciones.CalcularEdad(m_Persona.FechaNacimiento, FechaActu));
                        rptCedulaNotifPRRNOP.SetParameterValue("fecNac", m_Persona.FechaNacimiento);
                        rptCedulaNotifPRRNOP.SetParameterValue("Profesion", Globales.ProfesionMaestro[m_Persona.IdProfesion].Descripcion);
                        rptCedulaNotifPRRNOP.SetParameterValue("Interpol", m_tramiteInm.NroDocSalida == null ? "No Registra FCI" : "NEGATIVO");
                        rptCedulaNotifPRRNOP.SetParameterValue("NroInterno", ctlNroInterno.Text);
                        // This notice passes FechaTramite through DevuelveFecha, while the other
                        // notices pass FechaHoraReg as a raw value.
                        rptCedulaNotifPRRNOP.SetParameterValue("FechaTramite", DevuelveFecha(m_tramiteInm.FechaHoraReg));
                        rptCedulaNotifPRRNOP.SetParameterValue("Fecha", lineaFecha);
                        rptCedulaNotifPRRNOP.SetParameterValue("FechaDocRef", dtmDocRef);
                        rptCedulaNotifPRRNOP.SetParameterValue("fecHasta", dtmHasta);
                        rptCedulaNotifPRRNOP.SetParameterValue("fundamento", ctlFundamento.Text.Trim());
                        rptCedulaNotifPRRNOP.SetParameterValue("RequisitoAdjunto", ctlrequisitosAdjunto.Text.Trim());
                        rptCedulaNotifPRRNOP.SetParameterValue("Opinon", ctlOpinion.Text.Trim());
                        rptCedulaNotifPRRNOP.SetParameterValue("Sigla", Globales.TipoTramiteMaestro[m_tramiteInm.IdTipoTramite].Sigla);
                        rptCedulaNotifPRRNOP.SetParameterValue("CalActual", lblCodCalActual.Text);
                        rptCedulaNotifPRRNOP.SetParameterValue("CalNueva", lblCodCalNueva.Text);
                        rptCedulaNotifPRRNOP.SetParameterValue("del", m_Persona.Sexo == "F" ? "DE LA" : "DEL");
                        rptCedulaNotifPRRNOP.SetParameterValue("director", usuario);
                        // sDireccion prints the station address read at the start of this branch.
                        rptCedulaNotifPRRNOP.SetParameterValue("sDireccion", dir);
                        // The due date is two calendar days after the notice was sent.
                        rptCedulaNotifPRRNOP.SetParameterValue("FechaVencimiento", DevuelveFecha(lDocumento.FechaEnvio.Value.AddDays(2)));
                        // FechaDigito is the send date itself, and FechaVencimiento above is that
                        // same date plus two days. FechaEnvio.Value throws when the notice
                        // document has no send date, unlike the Convert.ToDateTime reads above.
                        rptCedulaNotifPRRNOP.SetParameterValue("FechaDigito", DevuelveFecha(lDocumento.FechaEnvio.Value));

                        // Only state "N" reaches this chain in this branch, so iniciales becomes
                        // "NO PRESENTADA".
                        string iniciales = "";
                        if (tramiteInm2.EstadoActual == "D")
                            iniciales = "DENEGADO";
                        else if (tramiteInm2.EstadoActual == "S")
                            iniciales = "SUSTRACCION";
                        else if (tramiteInm2.EstadoActual == "E")
                            iniciales = "DESISTIDO";
                        else if (tramiteInm2.EstadoActual == "B")
                            iniciales = "ABANDONO";
                        else if (tramiteInm2.EstadoActual == "N")
                            iniciales = "NO PRESENTADA";
                        rptCedulaNotifPRRNOP.SetParameterValue("iniciales", iniciales);
                        rptCedulaNotifPRRNOP.SetParameterValue("tieneRoP", (Globales.CalidadMigratoriaMaestro[nIdCalActu].Tipo == "T") ? "PERMANENCIA DEL" : "RESIDENCIA DEL     ");
                        if (col_Informe[0].IdDocumento == Globales.ParametroMaestro["ID_DOC_CEDULA_NOTIF_SM"].Trim())
                        {
                            var strSumilla = "";
                            var dependencia = Globales.ServicioRemoto.DependenciaLeer(m_tramiteInm.IdDependencia);
                            // In this notice both forms give "MIGRACIONES-SM-IN-PRR" on Lima-group
                            // stations. Only zonal stations differ: they gain "-" and sTipoTramite
                            // when IdTipoTramite is set.
                            if (!lDocumento.IdTipoTramite.HasValue)
                                strSumilla = Globales.ServicioRemoto.FechaActual().Year + "-" + ((Globales.DependenciaMaestro[Globales.DependenciaConfigurada].IdDependencia.Trim() == "25" || Globales.DependenciaMaestro[Globales.DependenciaConfigurada].IdDependencia.Trim() == "90" || Globales.DependenciaMaestro[Globales.DependenciaConfigurada].IdDependencia.Trim() == "101" || Globales.DependenciaMaestro[Globales.DependenciaConfigurada].IdDependencia.Trim() == "102") ? "MIGRACIONES-SM-IN-PRR" : "MIGRACIONES-JZ" + dependencia.Sigla);
                            if (lDocumento.IdTipoTramite.HasValue)
                                strSumilla = Globales.ServicioRemoto.FechaActual().Year + "-" + ((Globales.DependenciaMaestro[Globales.DependenciaConfigurada].IdDependencia.Trim() == "25" || Globales.DependenciaMaestro[Globales.DependenciaConfigurada].IdDependencia.Trim() == "90" || Globales.DependenciaMaestro[Globales.DependenciaConfigurada].IdDependencia.Trim() == "101" || Globales.DependenciaMaestro[Globales.DependenciaConfigurada].IdDependencia.Trim() == "102") ? "MIGRACIONES-SM-IN-PRR" : "MIGRACIONES-JZ" + dependencia.Sigla + "-" + sTipoTramite);
                            sumilla = strSumilla;
                        }
                        rptCedulaNotifPRRNOP.SetParameterValue("Sumilla", sumilla);
                        // Mensaje carries the attached-requirements text, as in the other
                        // rejection notice.
                        rptCedulaNotifPRRNOP.SetParameterValue("Mensaje", ctlrequisitosAdjunto.Text.Trim());
                        IServicio ServicioPRRNOP = Globales.ServicioRemoto;
                        var encNO = ServicioPRRNOP.EncabezadoAnoLeer(Globales.ServicioRemoto.FechaActual().Year.ToString());
                        rptCedulaNotifPRRNOP.SetParameterValue("sAnnoDecenio", "\"" + encNO.Decenio + "\"");
                        rptCedulaNotifPRRNOP.SetParameterValue("sAnnoNombre", "\"" + encNO.Nombre + "\"");

                        IDictionary<string, object> dicMSG = Globales.ServicioRemoto.CrearParrafoMensajeBuzon(tramiteInm2.NumeroTramite.Trim(), tramiteInm2.EstadoActual, "CDN", "");
                        
                        string p_mensaje = dicMSG["sParrafo"].ToString();
                        // Worked placeholder: a FechaEnvio on day 5 makes @VENCIMIENTO the
                        // DevuelveFecha text for day 7. Day 30 of a 30-day month rolls into day 2
                        // of the next month.
                        p_mensaje = p_mensaje.Replace("@VENCIMIENTO", DevuelveFecha(lDocumento.FechaEnvio.Value.AddDays(2)));
                        // @DIRECCION becomes the station address, the same text as the sDireccion
                        // report parameter.
                        p_mensaje = p_mensaje.Replace("@DIRECCION", dir);
                        // @SSUMILLA becomes the informe-number box text, " - " and the sumilla
                        // built above, so sumilla must already be final at this point.
                        p_mensaje = p_mensaje.Replace("@SSUMILLA", ctlNroInforme.Text + " - " + sumilla);
                        // In this first pass, @FECHACEDULA becomes the DevuelveFecha form of the
                        // send date.
                        p_mensaje = p_mensaje.Replace("@FECHACEDULA", DevuelveFecha(lDocumento.FechaEnvio.Value));
                        // @SFECHA becomes the case registration date, in the same DevuelveFecha
                        // form as FechaTramite on the report.
                        p_mensaje = p_mensaje.Replace("@SFECHA", DevuelveFecha(m_tramiteInm.FechaHoraReg));

                        // Normalization runs after the placeholders are filled, so any paragraph
                        // tags inside the filled values are normalized too.
                        p_mensaje = p_mensaje.Replace("<p style=\"text-align: justify;\">", "<p>").Replace("<p style=\"text-align: center;\">", "<p>");


                        // The lookup uses the nNumeroDoc that the mailbox paragraph was generated
                        // for. Filling placeholders does not change which record is checked.
                        int IdNotif = Globales.ServicioRemoto.GetIdNotificacion(m_tramiteInm.NumeroTramite, Convert.ToInt32(dicMSG["nNumeroDoc"]), TipoTramiteNot.ProrrogaResidencia);

                        if (IdNotif != 0)
                        {
                            DialogResult dialogResult = MessageBox.Show("La notificación ya ha sido enviada. Desea descargar la notificación?", "SIM-INM", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                            if (dialogResult == DialogResult.Yes)
                            {
                                byte[] arrayByte = Globales.ServicioRemoto.GetNotificacionFirmado(IdNotif, TipoTramiteNot.ProrrogaResidencia);
                                SaveFileDialog vSaveFile = new SaveFileDialog();
                                vSaveFile.Filter = "Archivos PDF | *.pdf";
                                if (vSaveFile.ShowDialog() == DialogResult.OK)
                                {
                                    File.WriteAllBytes(vSaveFile.FileName, arrayByte);
                                    Process.Start(vSaveFile.FileName);
                                }
                            }
                            return;
                        }

                        byte[] buffOut = null;
                        System.IO.Stream stm = rptCedulaNotifPRRNOP.ExportToStream(CrystalDecisions.Shared.ExportFormatType.PortableDocFormat);
                        buffOut = new byte[stm.Length];
                        stm.Read(buffOut, 0, Convert.ToInt32(stm.Length - 1));

                        Cursor = Cursors.WaitCursor;

                        Torbeto.Sim.Entidad.Sine.Service.ExpedienteT01Out expO = Globales.ServicioRemoto.ConsultarUsuarioSine(m_tramiteInm.NumeroTramite, TipoTramiteNot.ProrrogaResidencia);
                        if (expO != null && expO.resultado.codigo.Equals("00"))
                        {

                            CrearNotificacionIn _in = new CrearNotificacionIn();
                            Notificacion notificacion = new Notificacion();
                            notificacion.numeroExpediente = m_tramiteInm.NumeroTramite;
                            notificacion.strAsunto = string.Format("PRÓRROGA DE LA RESIDENCIA N° TRAMITE {0}", m_tramiteInm.NumeroTramite);
                            // notificacion.texto is taken unmodified from the server, so its
                            // placeholders are replaced separately here.
                            notificacion.texto = dicMSG["sParrafo"].ToString();

                            // The same five placeholders are filled in texto with the same values
                            // as the first pass on p_mensaje, so texto and the report give the
                            // same dates and address.
                            notificacion.texto = notificacion.texto.Replace("@VENCIMIENTO", DevuelveFecha(lDocumento.FechaEnvio.Value.AddDays(2)));
                            notificacion.texto = notificacion.texto.Replace("@DIRECCION", dir);
                            notificacion.texto = notificacion.texto.Replace("@SSUMILLA", ctlNroInforme.Text + " - " + sumilla);
                            notificacion.texto = notificacion.texto.Replace("@FECHACEDULA", DevuelveFecha(lDocumento.FechaEnvio.Value));
                            notificacion.texto = notificacion.texto.Replace("@SFECHA", DevuelveFecha(m_tramiteInm.FechaHoraReg));

                            notificacion.idUsuDestino = expO.expedienteT01.nIdUsuario;
                            notificacion.nIdUsuario = expO.expedienteT01.nIdUsuario;
                            notificacion.idUsuOrigen = expO.expedienteT01.nIdUsrActual;
                            notificacion.idUsuCreacion = expO.expedienteT01.nIdUsrActual;
                            notificacion.numIdProcesoArea = expO.expedienteT01.nIdProcesoSine;
                            notificacion.nroIP = Globales.EstacionActual.NumeroIP;
                            notificacion.idEstadoNotificacion = 1;
                            notificacion.strSistema = "MIG-SIM";
                            notificacion.direccionDestino = "MANUAL";
                            notificacion.strNomApeDestinoConExp = string.Format("{0}, {1} {2}", expO.expedienteT01.sNombre, expO.expedienteT01.sPaterno, expO.expedienteT01.sMaterno);

                            // The split happens before the second replacement pass. The tmpParrafo
                            // pieces therefore reflect p_mensaje after the first pass only.
                            string[] tmpParrafo = p_mensaje.Split(new string[] { "<p>" }, StringSplitOptions.None);

                            p_mensaje = p_mensaje.Replace("@VENCIMIENTO", DevuelveFecha(lDocumento.FechaEnvio.Value.AddDays(2)));
                            p_mensaje = p_mensaje.Replace("@DIRECCION", dir);
                            p_mensaje = p_mensaje.Replace("@SSUMILLA", ctlNroInforme.Text + " - " + sumilla);
                            // The mailbox body writes @FECHACEDULA as the long date line, while
                            // the printed report uses the short date format.
                            p_mensaje = p_mensaje.Replace("@FECHACEDULA", lineaFecha);
                            p_mensaje = p_mensaje.Replace("@SFECHA", DevuelveFecha(m_tramiteInm.FechaHoraReg));


                            // The body drops the title [1] and date [2] pieces of this layout,
                            // then flattens the remaining tags the same way as the other extension
                            // notices.
                            notificacion.strContenidoReporte = HttpUtility.HtmlDecode(p_mensaje.Replace(tmpParrafo[1], "").Replace(tmpParrafo[2], "").Replace("</p>", "").Replace("<strong>", "").Replace("</strong>", "").Replace("<p>", "\n").Replace("</br>", "<\n>").Replace("<br>", "").Replace("<br/>", "").Trim());
                            notificacion.strTituloReporte = HttpUtility.HtmlDecode(tmpParrafo[1].Replace("<strong>", "").Replace("</strong>", "").Replace("</p>", ""));
                            // The date field gets no <br/> conversion here, unlike the approval
                            // notice.
                            notificacion.strFechaReporte = HttpUtility.HtmlDecode(tmpParrafo[2].Replace("<p>", "").Replace("</p>", ""));
                            notificacion.numNotificacion = Convert.ToInt32(dicMSG["nNumeroDoc"]);
                            notificacion.anio = Convert.ToInt32(dicMSG["nAnio"]);

                            _in.notificacion = notificacion;
                            _in.opcionGuardar = 2;
                            CrearNotificacionOut result = Globales.ServicioRemoto.CrearNotificacionSine(_in, TipoTramiteNot.ProrrogaResidencia);
                            if (result != null && result.resultado.codigo.Equals("00"))
                            {
                                MessageBox.Show("Notificación enviada correctamente", "SINE", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            else
                            {
                                MessageBox.Show("La Notificación no se puede enviar", "SINE", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            }
                        }
                        else
                        {
                            MessageBox.Show("No se pudo consultar el usuario", "SINE", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        }
                        Cursor = Cursors.Default;
                    }
                    else if (tramiteInm2.EstadoActual == "P")
                    {
                        // State "P" only shows this message. A state matched by none of the tests
                        // builds and sends nothing, and goes on to the final focus change.
                        MessageBox.Show("No se puede Imprimir la 'Cédula de Notificación' cuando el trámite está en estado 'Pendiente'", "Mensaje: ", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }
                    
                }
                else if (m_tramiteInm.IdTipoTramite == Convert.ToInt32(TipoTramiteIMN.PER_TRAB))
                {
                    // The work-permit type requires the IMPRIME_PERTRAB permission. When the check
                    // fails, the click returns with no report built.
                    if (!Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "IMPRIME_PERTRAB", true, true))
                        return;

                    // The case is re-read so that the server's current state, not the form's copy,
                    // chooses between approval and denial.
                    var tramite = Globales.ServicioRemoto.TramiteInmLeer(this.m_tramiteInm.NumeroTramite);
                    // permiso may be null. In that case sunat keeps the newly constructed
                    // Organizacion created on the next line.
                    var permiso = Globales.ServicioRemoto.PermisoLeer(m_tramiteInm.NumeroTramite, true);
                    var sunat = new Torbeto.Sim.Entidad.Organizacion();
                    if (permiso != null)
                        sunat = Globales.ServicioRemoto.OrganizacionLeer(Convert.ToInt32(permiso.IdOrganizacion));
                    // The comparison is with "25 " including a trailing space, without Trim. The
                    // result therefore depends on how the office id is padded.
                    string pSufijo = Globales.ServicioRemoto.FechaActual().Year + "-" + (Globales.DependenciaMaestro[Globales.DependenciaConfigurada].IdDependencia == "25 " ? "MIGRACIONES-SM" : DependenciaSufijo(Globales.DependenciaMaestro[Globales.DependenciaConfigurada].IdDependencia.Trim()));
                    // strDependencia is the configured station's name from the master list. It is
                    // printed as Dependencia except at station "43".
                    string strDependencia = Globales.DependenciaMaestro[Globales.DependenciaConfigurada].Nombre;
                    // Only states "A", "D" and "P" do anything for this type. Other states fall
                    // through to the focus change.
                    if (tramite.EstadoActual == "A")
                    {
                        // The mailbox paragraph is requested first because its notice number
                        // drives the already-sent check, which comes before the permit is built.
                        IDictionary<string, object> dicMSG = Globales.ServicioRemoto.CrearParrafoMensajeBuzon(tramite.NumeroTramite.Trim(), tramite.EstadoActual, "CDN", "");
                        
                        string p_mensaje = dicMSG["sParrafo"].ToString();
                        p_mensaje = p_mensaje.Replace("<p style=\"text-align: justify;\">", "<p>").Replace("<p style=\"text-align: center;\">", "<p>");

                        // Work-permit notices are looked up, downloaded, queried and sent under
                        // TipoTramiteNot.ProrrogaResidencia, the same type as the type 57 notices.
                        int IdNotif = Globales.ServicioRemoto.GetIdNotificacion(m_tramiteInm.NumeroTramite, Convert.ToInt32(dicMSG["nNumeroDoc"]), TipoTramiteNot.ProrrogaResidencia);

                        if (IdNotif != 0)
                        {
                            DialogResult dialogResult = MessageBox.Show("La notificación ya ha sido enviada. Desea descargar la notificación?", "SIM-INM", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                            byte[] arrayByte = null;
                            if (dialogResult == DialogResult.Yes)
                            {
                                arrayByte = Globales.ServicioRemoto.GetNotificacionFirmado(IdNotif, TipoTramiteNot.ProrrogaResidencia);
                                SaveFileDialog vSaveFile = new SaveFileDialog();
                                vSaveFile.Filter = "Archivos PDF | *.pdf";
                                if (vSaveFile.ShowDialog() == DialogResult.OK)
                                {
                                    File.WriteAllBytes(vSaveFile.FileName, arrayByte);
                                    Process.Start(vSaveFile.FileName);
                                }
                            }
                            return;
                        }


                        // The work permit is built only after the already-sent check, so a
                        // re-click never produces a second permit. permiso must not be null at
                        // this point.
                        var rptPS = new rptPermisoTrabajo();
                        // Worked Sufijo: NroDocSalida "N" and a pSufijo of the year followed by
                        // "-MIGRACIONES-SM" give "N-", the year and "-MIGRACIONES-SM".
                        rptPS.SetParameterValue("Sufijo", permiso.NroDocSalida + "-" + pSufijo);
                        // With no second surname the name reads "Paterno,  Nombre", with two
                        // spaces after the comma. Otherwise it reads "Paterno Materno, Nombre".
                        if (m_Persona.ApellidoMaterno == null || m_Persona.ApellidoMaterno.Trim() == "")
                            rptPS.SetParameterValue("ApellidosNombres", m_Persona.ApellidoPaterno + ",  " + m_Persona.Nombre);
                        else
                            rptPS.SetParameterValue("ApellidosNombres", m_Persona.ApellidoPaterno + " " + m_Persona.ApellidoMaterno + ", " + m_Persona.Nombre);
                        // Dates on this permit use ToShortDateString, so their format follows the
                        // workstation's current culture.
                        rptPS.SetParameterValue("FecNacimiento", m_Persona.FechaNacimiento.ToShortDateString());
                        // Age here is computed against the server's FechaActual, with " años"
                        // appended, unlike the notices, which use FechaActu.
                        rptPS.SetParameterValue("Edad", Funciones.CalcularEdad(m_Persona.FechaNacimiento, Globales.ServicioRemoto.FechaActual()) + " años");
                        rptPS.SetParameterValue("CalidadM", Globales.CalidadMigratoriaMaestro[m_Persona.IdCalidad].Descripcion);
                        // Nationality comes from the country master by IdPaisNacionalidad, not
                        // from the form label used by the notices.
                        rptPS.SetParameterValue("Nacionalidad", Globales.PaisMaestro[m_Persona.IdPaisNacionalidad].Nacionalidad);
                        // A null UltimoPasaporte prints as an empty string.
                        rptPS.SetParameterValue("NumPasaporte", m_Persona.UltimoPasaporte != null ? m_Persona.UltimoPasaporte : "");
                        rptPS.SetParameterValue("DescTramite", tramite.DescTipoTramite);
                        // NumPermiso is always passed as an empty string.
                        rptPS.SetParameterValue("NumPermiso", "");
                        // Entidad is the organization's name when a permit record exists.
                        // Otherwise it is the Nombre of the Organizacion constructed above.
                        rptPS.SetParameterValue("Entidad", sunat.Nombre);
                        rptPS.SetParameterValue("NumExp", m_tramiteInm.NumeroTramite);
                        rptPS.SetParameterValue("FecInicio", permiso.FechaInicioPermiso.ToShortDateString());
                        rptPS.SetParameterValue("FecFin", permiso.FechaFinPermiso.ToShortDateString());
                        // Operador prints the current user's login.
                        rptPS.SetParameterValue("Operador", Globales.UsuarioActual.Login);
                        if (objDep.IdDependencia.Trim() == "43")
                        {
                            rptPS.SetParameterValue("Dependencia", "PUERTO MALDONADO");
                        }
                        else
                        {
                            rptPS.SetParameterValue("Dependencia", strDependencia);
                        }
                        // The heading depends on this station: "25" gets the central heading, "43"
                        // names Puerto Maldonado, and any other station names its own office from
                        // objDep.
                        if (objDep.IdDependencia.Trim() == "25")
                        {
                            rptPS.SetParameterValue("JefeMig", "EL GERENTE DE SERVICIOS MIGRATORIOS DE LA SUPERINTENTENCIA NACIONAL DE MIGRACIONES");
                        }
                        else if (objDep.IdDependencia.Trim() == "43")
                            rptPS.SetParameterValue("JefeMig", "EL JEFE DE LA JEFATURA ZONAL DE PUERTO MALDONADO DE LA SUPERINTENTENCIA NACIONAL DE MIGRACIONES");
                        else
                        {
                            rptPS.SetParameterValue("JefeMig", "EL JEFE DE LA JEFATURA ZONAL DE " + objDep.Nombre + " DE LA SUPERINTENTENCIA NACIONAL DE MIGRACIONES");
                        }
                        byte[] buffOut = null;
                        // The permit PDF is exported into buffOut, which is uploaded below as the
                        // attachment.
                        System.IO.Stream stm = rptPS.ExportToStream(CrystalDecisions.Shared.ExportFormatType.PortableDocFormat);
                        buffOut = new byte[stm.Length];
                        stm.Read(buffOut, 0, Convert.ToInt32(stm.Length));

                        Cursor = Cursors.WaitCursor;

                        Torbeto.Sim.Entidad.Sine.Service.ExpedienteT01Out expO = Globales.ServicioRemoto.ConsultarUsuarioSine(m_tramiteInm.NumeroTramite, TipoTramiteNot.ProrrogaResidencia);
                        if (expO != null && expO.resultado.codigo.Equals("00"))
                        {

                            CrearNotificacionIn _in = new CrearNotificacionIn();
                            Notificacion notificacion = new Notificacion();
                            notificacion.numeroExpediente = m_tramiteInm.NumeroTramite;
                            // Approval and denial notices for the work permit share this subject
                            // text.
                            notificacion.strAsunto = string.Format("PERMISO DE TRABAJO N° TRAMITE {0}", m_tramiteInm.NumeroTramite);
                            notificacion.texto = dicMSG["sParrafo"].ToString();
                            notificacion.idUsuDestino = expO.expedienteT01.nIdUsuario;
                            notificacion.nIdUsuario = expO.expedienteT01.nIdUsuario;
                            notificacion.idUsuOrigen = expO.expedienteT01.nIdUsrActual;
                            notificacion.idUsuCreacion = expO.expedienteT01.nIdUsrActual;
                            notificacion.numIdProcesoArea = expO.expedienteT01.nIdProcesoSine;
                            notificacion.nroIP = Globales.EstacionActual.NumeroIP;
                            notificacion.idEstadoNotificacion = 1;
                            notificacion.strSistema = "MIG-SIM";
                            notificacion.direccionDestino = "MANUAL";
                            notificacion.strNomApeDestinoConExp = string.Format("{0}, {1} {2}", expO.expedienteT01.sNombre, expO.expedienteT01.sPaterno, expO.expedienteT01.sMaterno);

                            // The approval layout has the title at [1] and the date at [3], as in
                            // the type 57 approval notice.
                            string[] tmpParrafo = p_mensaje.Split(new string[] { "<p>" }, StringSplitOptions.None);
                            string fechaSinCambio = tmpParrafo[3];
                            tmpParrafo[3] = tmpParrafo[3].Replace("<br/>", "\r\n");
                            notificacion.strContenidoReporte = HttpUtility.HtmlDecode(p_mensaje.Replace(tmpParrafo[1], "").Replace(fechaSinCambio, "").Replace("</p>", "").Replace("<strong>", "").Replace("</strong>", "").Replace("<p>", "\n").Replace("</br>", "<\n>").Replace("<br>", "").Replace("<br/>", "").Trim());
                            notificacion.strTituloReporte = HttpUtility.HtmlDecode(tmpParrafo[1].Replace("<strong>", "").Replace("</strong>", "").Replace("</p>", ""));
                            notificacion.strFechaReporte = HttpUtility.HtmlDecode(tmpParrafo[3].Replace("<p>", "").Replace("</p>", ""));
                            notificacion.numNotificacion = Convert.ToInt32(dicMSG["nNumeroDoc"]);
                            notificacion.anio = Convert.ToInt32(dicMSG["nAnio"]);

                            // The permit PDF is uploaded and attached. Here the whole stream is
                            // read, and the recorded size equals the buffer length.
                            string fileRepo = Globales.ServicioRemoto.UploadFileSine(buffOut, TipoTramiteNot.ProrrogaResidencia);
                            // Thread.Sleep blocks the UI thread for three seconds, since this
                            // handler runs on it. The wait cursor stays visible during the pause.
                            System.Threading.Thread.Sleep(3000);

                            ArchivoAdjunto archivoAdjunto = new ArchivoAdjunto();
                            List<ArchivoAdjunto> ldatosAdjunto = new List<ArchivoAdjunto>();

                            archivoAdjunto.strUuidArchivo = fileRepo;
                            // numSizeBytes records buffOut's full length as text.
                            archivoAdjunto.numSizeBytes = buffOut.Length.ToString();
                            archivoAdjunto.strNombre = "PermisoTrabajo";
                            archivoAdjunto.strExtension = "pdf";
                            ldatosAdjunto.Add(archivoAdjunto);
                            // Each approved work-permit notice carries exactly one attachment, the
                            // permit PDF.
                            notificacion.archivoAdjunto = ldatosAdjunto;
                            _in.notificacion = notificacion;
                            _in.opcionGuardar = 2;
                            CrearNotificacionOut result = Globales.ServicioRemoto.CrearNotificacionSine(_in, TipoTramiteNot.ProrrogaResidencia);
                            if (result != null && result.resultado.codigo.Equals("00"))
                            {
                                MessageBox.Show("Notificación enviada correctamente", "SINE", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            else
                            {
                                MessageBox.Show("La Notificación no se puede enviar", "SINE", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            }
                        }
                        else
                        {
                            MessageBox.Show("No se pudo consultar el usuario", "SINE", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        }
                        Cursor = Cursors.Default;

                    }
                    else if (tramite.EstadoActual == "D")
                    {
                        // A denied work permit sends the mailbox text alone. No permit report is
                        // built and no file is attached.
                        IDictionary<string, object> dicMSG = Globales.ServicioRemoto.CrearParrafoMensajeBuzon(tramite.NumeroTramite.Trim(), tramite.EstadoActual, "CDN", "");
                        
                        string p_mensaje = dicMSG["sParrafo"].ToString();
                        p_mensaje = p_mensaje.Replace("<p style=\"text-align: justify;\">", "<p>").Replace("<p style=\"text-align: center;\">", "<p>");

                        int IdNotif = Globales.ServicioRemoto.GetIdNotificacion(m_tramiteInm.NumeroTramite, Convert.ToInt32(dicMSG["nNumeroDoc"]), TipoTramiteNot.ProrrogaResidencia);

                        if (IdNotif != 0)
                        {
                            DialogResult dialogResult = MessageBox.Show("La notificación ya ha sido enviada. Desea descargar la notificación?", "SIM-INM", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                            byte[] arrayByte = null;
                            if (dialogResult == DialogResult.Yes)
                            {
                                arrayByte = Globales.ServicioRemoto.GetNotificacionFirmado(IdNotif, TipoTramiteNot.ProrrogaResidencia);
                                SaveFileDialog vSaveFile = new SaveFileDialog();
                                vSaveFile.Filter = "Archivos PDF | *.pdf";
                                if (vSaveFile.ShowDialog() == DialogResult.OK)
                                {
                                    File.WriteAllBytes(vSaveFile.FileName, arrayByte);
                                    Process.Start(vSaveFile.FileName);
                                }
                            }
                            return;
                        }


                        Cursor = Cursors.WaitCursor;

                        Torbeto.Sim.Entidad.Sine.Service.ExpedienteT01Out expO = Globales.ServicioRemoto.ConsultarUsuarioSine(m_tramiteInm.NumeroTramite, TipoTramiteNot.ProrrogaResidencia);
                        if (expO != null && expO.resultado.codigo.Equals("00"))
                        {

                            CrearNotificacionIn _in = new CrearNotificacionIn();
                            Notificacion notificacion = new Notificacion();
                            notificacion.numeroExpediente = m_tramiteInm.NumeroTramite;
                            notificacion.strAsunto = string.Format("PERMISO DE TRABAJO N° TRAMITE {0}", m_tramiteInm.NumeroTramite);
                            notificacion.texto = dicMSG["sParrafo"].ToString();
                            notificacion.idUsuDestino = expO.expedienteT01.nIdUsuario;
                            notificacion.nIdUsuario = expO.expedienteT01.nIdUsuario;
                            notificacion.idUsuOrigen = expO.expedienteT01.nIdUsrActual;
                            notificacion.idUsuCreacion = expO.expedienteT01.nIdUsrActual;
                            notificacion.numIdProcesoArea = expO.expedienteT01.nIdProcesoSine;
                            notificacion.nroIP = Globales.EstacionActual.NumeroIP;
                            notificacion.idEstadoNotificacion = 1;
                            notificacion.strSistema = "MIG-SIM";
                            notificacion.direccionDestino = "MANUAL";
                            notificacion.strNomApeDestinoConExp = string.Format("{0}, {1} {2}", expO.expedienteT01.sNombre, expO.expedienteT01.sPaterno, expO.expedienteT01.sMaterno);

                            string[] tmpParrafo = p_mensaje.Split(new string[] { "<p>" }, StringSplitOptions.None);
                            string fechaSinCambio = tmpParrafo[3];
                            tmpParrafo[3] = tmpParrafo[3].Replace("<br/>", "\r\n");
                            notificacion.strContenidoReporte = HttpUtility.HtmlDecode(p_mensaje.Replace(tmpParrafo[1], "").Replace(fechaSinCambio, "").Replace("</p>", "").Replace("<strong>", "").Replace("</strong>", "").Replace("<p>", "\n").Replace("</br>", "<\n>").Replace("<br>", "").Replace("<br/>", "").Trim());
                            notificacion.strTituloReporte = HttpUtility.HtmlDecode(tmpParrafo[1].Replace("<strong>", "").Replace("</strong>", "").Replace("</p>", ""));
                            notificacion.strFechaReporte = HttpUtility.HtmlDecode(tmpParrafo[3].Replace("<p>", "").Replace("</p>", ""));
                            notificacion.numNotificacion = Convert.ToInt32(dicMSG["nNumeroDoc"]);
                            notificacion.anio = Convert.ToInt32(dicMSG["nAnio"]);

                            _in.notificacion = notificacion;
                            _in.opcionGuardar = 2;
                            CrearNotificacionOut result = Globales.ServicioRemoto.CrearNotificacionSine(_in, TipoTramiteNot.ProrrogaResidencia);
                            if (result != null && result.resultado.codigo.Equals("00"))
                            {
                                MessageBox.Show("Notificación enviada correctamente", "SINE", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            else
                            {
                                MessageBox.Show("La Notificación no se puede enviar", "SINE", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            }
                        }
                        else
                        {
                            MessageBox.Show("No se pudo consultar el usuario", "SINE", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        }
                        Cursor = Cursors.Default;

                    }
                    else if (tramite.EstadoActual == "P")
                    {
                        MessageBox.Show("No se puede Imprimir la 'Cédula de Notificación' cuando el trámite está en estado 'Pendiente'", "Mensaje: ", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }


                }
                else if (!m_CCM.RegularResidencia)
                {
                    // Remaining case types whose m_CCM.RegularResidencia is false get
                    // change-of-status notices. These are tracked under TipoTramiteNot.RESIDENCIA
                    // rather than ProrrogaResidencia.
                    var tramite = Globales.ServicioRemoto.TramiteInmLeer(m_tramiteInm.NumeroTramite);
                    if (tramite.EstadoActual == "A")
                    {
                        // The change-of-status approval notice fills two justification texts from
                        // the server paragraph, in addition to the common fields.
                        var rptCedulaNotifSI = new rptCedulaNotifSI();
                        var lDocumento = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(m_tramiteInm.NumeroTramite, Globales.ParametroMaestro["ID_DOC_CEDULA_NOTIF_SM"].Trim());
                        var diaEnvio = "";
                        switch (Convert.ToDateTime(lDocumento.FechaEnvio).Day)
                        {
                            case 1:
                                diaEnvio = "01";
                                break;
                            case 2:
                                diaEnvio += "02";
                                break;
                            case 3:
                                diaEnvio = "03";
                                break;
                            case 4:
                                diaEnvio = "04";
                                break;
                            case 5:
                                diaEnvio = "05";
                                break;
                            case 6:
                                diaEnvio = "06";
                                break;
                            case 7:
                                diaEnvio = "07";
                                break;
                            case 8:
                                diaEnvio = "08";
                                break;
                            case 9:
                                diaEnvio = "09";
                                break;
                            default:
                                diaEnvio = Convert.ToDateTime(lDocumento.FechaEnvio).Day.ToString();
                                break;
                        }
                        var lugarDiaMes = "";
                        if (JZLima == 0 || JZLima == 1)
                            lugarDiaMes = "Lima, " + diaEnvio + " de ";
                        if (JZLima == 2)
                        {
                            var dependencia = Globales.ServicioRemoto.DependenciaLeer(m_tramiteInm.IdDependencia);
                            if (objDep.IdDependencia.Trim() == "43")
                            {
                                lugarDiaMes = "Puerto Maldonado, " + diaEnvio + " de ";
                            }
                            else
                            {
                                var length = dependencia.Nombre.Length;
                                lugarDiaMes = dependencia.Nombre.Substring(0, 1) + dependencia.Nombre.Substring(1, length - 1).ToLower() + ", " + diaEnvio + " de ";
                            }
                        }
                        switch (Convert.ToDateTime(lDocumento.FechaEnvio).Month)
                        {
                            case 1:
                                lugarDiaMes += "Enero";
                                break;
                            case 2:
                                lugarDiaMes += "Febrero";
                                break;
                            case 3:
                                lugarDiaMes += "Marzo";
                                break;
                            case 4:
                                lugarDiaMes += "Abril";
                                break;
                            case 5:
                                lugarDiaMes += "Mayo";
                                break;
                            case 6:
                                lugarDiaMes += "Junio";
                                break;
                            case 7:
                                lugarDiaMes += "Julio";
                                break;
                            case 8:
                                lugarDiaMes += "Agosto";
                                break;
                            case 9:
                                lugarDiaMes += "Septiembre";
                                break;
                            case 10:
                                lugarDiaMes += "Octubre";
                                break;
                            case 11:
                                lugarDiaMes += "Noviembre";
                                break;
                            case 12:
                                lugarDiaMes += "Diciembre";
                                break;
                        }
                        // The stay period is computed and written back as in the extension
                        // branches, before the already-sent check.
                        var extranjero = Globales.ServicioRemoto.ExtranjeroLeer(m_tramiteInm.IdPersona);
                        var carnetExtranjeriaLista = Globales.ServicioRemoto.CarnetExtranjeriaListarPorPersona(extranjero.IdPersona);
                        var dtmDocRef = this.FechaActu;
                        var dtmHasta = this.FechaActu;
                        if (carnetExtranjeriaLista.Count == 0)
                        {
                            var valor_tipo_calmig = Globales.CalidadMigratoriaMaestro[nIdCalActu].Tipo;
                            if (valor_tipo_calmig == "R")
                                dtmDocRef = obtenerPermanenciaDesde(extranjero, null);
                            else
                                dtmDocRef = obtenerPermanenciaDesde(extranjero, null);
                            dtmHasta = obtenerPermanenciaHasta(extranjero, null);
                            if ((extranjero != null && (extranjero.FechaEstadia.HasValue || extranjero.FechaEstadia == null || extranjero.FechaEstadia.HasValue)))
                            {
                                Globales.ServicioRemoto.ExtranjeroActualizarVencimientoEstadia(extranjero.IdPersona, dtmHasta);
                            }
                        }
                        else
                        {
                            dtmDocRef = obtenerPermanenciaDesde(extranjero, ultimoCarnetExtranjeria(carnetExtranjeriaLista));
                            dtmHasta = obtenerPermanenciaHasta(extranjero, ultimoCarnetExtranjeria(carnetExtranjeriaLista));
                            if ((extranjero != null && (extranjero.FechaEstadia.HasValue || extranjero.FechaEstadia == null || extranjero.FechaEstadia.HasValue)))
                            {
                                Globales.ServicioRemoto.ExtranjeroActualizarVencimientoEstadia(extranjero.IdPersona, dtmHasta);
                            }
                        }
                        string lineaFecha = lugarDiaMes + " de " + Convert.ToDateTime(lDocumento.FechaEnvio).Year;
                        this.col_Informe = Globales.ServicioRemoto.DocumentoOficialListarPorTramite(this.m_tramiteInm.NumeroTramite);
                        var entCodigoBarra = new List<Torbeto.Sim.Interfaz.Inm.EntidadesRpt.CodigoBarraRpt>();
                        var entity = new Torbeto.Sim.Interfaz.Inm.EntidadesRpt.CodigoBarraRpt();
                        var barcode39 = new Barcode39();
                        barcode39.Code = this.m_tramiteInm.NumeroTramite;
                        var image = barcode39.CreateDrawingImage(Color.Black, Color.White).ImagenDrawing();
                        var imageConverter = new ImageConverter();
                        entity.CodigoBarra = (byte[])imageConverter.ConvertTo(image, typeof(byte[]));
                        entCodigoBarra.Add(entity);
                        rptCedulaNotifSI.SetDataSource((IEnumerable<CodigoBarraRpt>)entCodigoBarra);
                        rptCedulaNotifSI.SetParameterValue("NumeroTramite", m_tramiteInm.NumeroTramite);
                        rptCedulaNotifSI.SetParameterValue("Nombre", m_Persona.Nombre);
                        rptCedulaNotifSI.SetParameterValue("apellidos", m_Persona.ApellidoPaterno + " " + m_Persona.ApellidoMaterno);
                        rptCedulaNotifSI.SetParameterValue("Nacionalidad", lblNacionalidad.Text);
                        rptCedulaNotifSI.SetParameterValue("nroInforme", ctlNroInforme.Text == "" ? "" : ctlNroInforme.Text);
                        rptCedulaNotifSI.SetParameterValue("EstadoCivil", Globales.EstadoCivilMaestro[m_Persona.IdEstadoCivil].Descripcion);
                        rptCedulaNotifSI.SetParameterValue("Edad", Funciones.CalcularEdad(m_Persona.FechaNacimiento, FechaActu));
                        rptCedulaNotifSI.SetParameterValue("fecNac", m_Persona.FechaNacimiento);
                        rptCedulaNotifSI.SetParameterValue("Profesion", Globales.ProfesionMaestro[m_Persona.IdProfesion].Descripcion);
                        rptCedulaNotifSI.SetParameterValue("Interpol", m_tramiteInm.NroDocSalida == null ? "No Registra FCI" : "NEGATIVO");
                        rptCedulaNotifSI.SetParameterValue("NroInterno", ctlNroInterno.Text);
                        rptCedulaNotifSI.SetParameterValue("FechaTramite", m_tramiteInm.FechaHoraReg);
                        rptCedulaNotifSI.SetParameterValue("Fecha", lineaFecha);
                        rptCedulaNotifSI.SetParameterValue("FechaDocRef", dtmDocRef);
                        rptCedulaNotifSI.SetParameterValue("fecHasta", dtmHasta);
                        rptCedulaNotifSI.SetParameterValue("fundamento", ctlFundamento.Text.Trim());
                        rptCedulaNotifSI.SetParameterValue("RequisitoAdjunto", ctlrequisitosAdjunto.Text.Trim());
                        rptCedulaNotifSI.SetParameterValue("Opinon", ctlOpinion.Text.Trim());
                        rptCedulaNotifSI.SetParameterValue("Sigla", Globales.TipoTramiteMaestro[m_tramiteInm.IdTipoTramite].Sigla);
                        rptCedulaNotifSI.SetParameterValue("CalActual", lblCodCalActual.Text);
                        rptCedulaNotifSI.SetParameterValue("CalNueva", lblCodCalNueva.Text);
                        rptCedulaNotifSI.SetParameterValue("del", m_Persona.Sexo == "F" ? "DE LA" : "DEL");
                        // Here director is the DirecGen box text, trimmed and uppercased, not the
                        // operator's name used by type 57.
                        rptCedulaNotifSI.SetParameterValue("director", DirecGen.Text.Trim().ToUpper());
                        // strMensaje is passed both as the Mensaje parameter and as the extra text
                        // of the mailbox request below.
                        var strMensaje = " en virtud de lo cual usted podrá realizar su inscripción en Línea a fin de obtener el Carné de Extranjería respectivo a través del siguiente enlace: https://registro.example:8081/Irce/IRCE_Inicio";
                        rptCedulaNotifSI.SetParameterValue("Mensaje", strMensaje);
                        rptCedulaNotifSI.SetParameterValue("iniciales", "AUTORIZADO");
                        rptCedulaNotifSI.SetParameterValue("tieneRoP", (Globales.CalidadMigratoriaMaestro[nIdCalActu].Tipo == "T") ? "PERMANENCIA DEL" : "RESIDENCIA DEL     ");
                        if (col_Informe[0].IdDocumento == Globales.ParametroMaestro["ID_DOC_CEDULA_NOTIF_SM"].Trim())
                        {
                            var strSumilla = "";
                            var lDependencia = Globales.ServicioRemoto.DependenciaLeer(m_tramiteInm.IdDependencia);
                            if (lDocumento.IdTipoTramite == null)
                            {
                                // Worked sumilla: a Lima-group station gives the year plus
                                // "-MIGRACIONES-SM-IN". A zonal station with case-office Sigla "X"
                                // gives the year plus "-MIGRACIONES-JZX".
                                strSumilla = Globales.ServicioRemoto.FechaActual().Year + "-" + ((Globales.DependenciaMaestro[Globales.DependenciaConfigurada].IdDependencia.Trim() == "25" || Globales.DependenciaMaestro[Globales.DependenciaConfigurada].IdDependencia.Trim() == "90" || Globales.DependenciaMaestro[Globales.DependenciaConfigurada].IdDependencia.Trim() == "101" || Globales.DependenciaMaestro[Globales.DependenciaConfigurada].IdDependencia.Trim() == "102") ? "MIGRACIONES-SM-IN" : "MIGRACIONES-JZ" + lDependencia.Sigla);

                            }
                            if (lDocumento.IdTipoTramite != null)
                            {
                                // With IdTipoTramite set, only the zonal form changes, gaining "-"
                                // and sTipoTramite. Lima-group stations get the same text as
                                // above.
                                strSumilla = Globales.ServicioRemoto.FechaActual().Year + "-" + ((Globales.DependenciaMaestro[Globales.DependenciaConfigurada].IdDependencia.Trim() == "25" || Globales.DependenciaMaestro[Globales.DependenciaConfigurada].IdDependencia.Trim() == "90" || Globales.DependenciaMaestro[Globales.DependenciaConfigurada].IdDependencia.Trim() == "101" || Globales.DependenciaMaestro[Globales.DependenciaConfigurada].IdDependencia.Trim() == "102") ? "MIGRACIONES-SM-IN" : "MIGRACIONES-JZ" + lDependencia.Sigla + "-" + sTipoTramite);
                            }
                            sumilla = strSumilla;
                        }
                        rptCedulaNotifSI.SetParameterValue("Sumilla", sumilla);
                        IServicio ServicioCNNSI = Globales.ServicioRemoto;
                        var encSI = ServicioCNNSI.EncabezadoAnoLeer(Globales.ServicioRemoto.FechaActual().Year.ToString());
                        rptCedulaNotifSI.SetParameterValue("sAnnoDecenio", "\"" + encSI.Decenio + "\"");
                        rptCedulaNotifSI.SetParameterValue("sAnnoNombre", "\"" + encSI.Nombre + "\"");

                        // The approval paragraph is requested with strMensaje as the extra text,
                        // matching the Mensaje parameter on the report.
                        IDictionary<string, object> dicMSG = Globales.ServicioRemoto.CrearParrafoMensajeBuzon(tramite.NumeroTramite.Trim(), tramite.EstadoActual, "CDN", strMensaje);
                        
                        string p_mensaje = dicMSG["sParrafo"].ToString();
                        p_mensaje = p_mensaje.Replace("<p style=\"text-align: justify;\">", "<p>").Replace("<p style=\"text-align: center;\">", "<p>");
                        // The split happens before the already-sent check. A paragraph text with
                        // fewer than six pieces therefore ends the click even when the notice was
                        // already sent.
                        string[] tmpHTML = p_mensaje.Split(new string[] { "<p>" }, StringSplitOptions.None);


                        // Paragraphs [4] and [5] of the server text fill the two justification
                        // fields of the report. That layout is required.
                        rptCedulaNotifSI.SetParameterValue("texto_just_01", HttpUtility.HtmlDecode(tmpHTML[4].Replace("<p>", "").Replace("</p>", "")));
                        // HtmlDecode turns entities in the server text back into characters before
                        // they reach the report.
                        rptCedulaNotifSI.SetParameterValue("texto_just_02", HttpUtility.HtmlDecode(tmpHTML[5].Replace("<p>", "").Replace("</p>", "")));


                        // From here on, every mailbox call in this branch uses
                        // TipoTramiteNot.RESIDENCIA.
                        int IdNotif = Globales.ServicioRemoto.GetIdNotificacion(m_tramiteInm.NumeroTramite, Convert.ToInt32(dicMSG["nNumeroDoc"]), TipoTramiteNot.RESIDENCIA);

                        if (IdNotif != 0)
                        {
                            DialogResult dialogResult = MessageBox.Show("La notificación ya ha sido enviada. Desea descargar la notificación?", "SIM-INM", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                            if (dialogResult == DialogResult.Yes)
                            {
                                byte[] arrayByte = Globales.ServicioRemoto.GetNotificacionFirmado(IdNotif, TipoTramiteNot.RESIDENCIA);
                                SaveFileDialog vSaveFile = new SaveFileDialog();
                                vSaveFile.Filter = "Archivos PDF | *.pdf";
                                if (vSaveFile.ShowDialog() == DialogResult.OK)
                                {
                                    File.WriteAllBytes(vSaveFile.FileName, arrayByte);
                                    Process.Start(vSaveFile.FileName);
                                }
                            }
                            return;
                        }

                        byte[] buffOut = null;
                        System.IO.Stream stm = rptCedulaNotifSI.ExportToStream(CrystalDecisions.Shared.ExportFormatType.PortableDocFormat);
                        buffOut = new byte[stm.Length];
                        stm.Read(buffOut, 0, Convert.ToInt32(stm.Length - 1));

                        Cursor = Cursors.WaitCursor;

                        Torbeto.Sim.Entidad.Sine.Service.ExpedienteT01Out expO = Globales.ServicioRemoto.ConsultarUsuarioSine(m_tramiteInm.NumeroTramite, TipoTramiteNot.RESIDENCIA);
                        if (expO != null && expO.resultado.codigo.Equals("00"))
                        {

                            CrearNotificacionIn _in = new CrearNotificacionIn();
                            Notificacion notificacion = new Notificacion();
                            notificacion.numeroExpediente = m_tramiteInm.NumeroTramite;
                            // The subject names the change-of-status process and the case number.
                            notificacion.strAsunto = string.Format("CAMBIO DE CALIDAD MIGRATORIA N° TRAMITE {0}", m_tramiteInm.NumeroTramite);
                            notificacion.texto = dicMSG["sParrafo"].ToString();
                            notificacion.idUsuDestino = expO.expedienteT01.nIdUsuario;
                            notificacion.nIdUsuario = expO.expedienteT01.nIdUsuario;
                            notificacion.idUsuOrigen = expO.expedienteT01.nIdUsrActual;
                            notificacion.idUsuCreacion = expO.expedienteT01.nIdUsrActual;
                            notificacion.numIdProcesoArea = expO.expedienteT01.nIdProcesoSine;
                            notificacion.nroIP = Globales.EstacionActual.NumeroIP;
                            notificacion.idEstadoNotificacion = 1;
                            notificacion.strSistema = "MIG-SIM";
                            notificacion.direccionDestino = "MANUAL";
                            notificacion.strNomApeDestinoConExp = string.Format("{0}, {1} {2}", expO.expedienteT01.sNombre, expO.expedienteT01.sPaterno, expO.expedienteT01.sMaterno);

                            // The split is repeated on the same p_mensaje, so tmpParrafo holds the
                            // same pieces as tmpHTML.
                            string[] tmpParrafo = p_mensaje.Split(new string[] { "<p>" }, StringSplitOptions.None);
                            // In this layout each "</p>" becomes a blank line, instead of being
                            // stripped as in the extension branches.
                            notificacion.strContenidoReporte = HttpUtility.HtmlDecode(p_mensaje.Replace(tmpParrafo[1], "").Replace(tmpParrafo[3], "").Replace("</p>", "\n\n").Replace("<strong>", "").Replace("</strong>", "").Replace("<p>", "").Replace("<br/>", ""));
                            notificacion.strTituloReporte = HttpUtility.HtmlDecode(tmpParrafo[1].Replace("<strong>", "").Replace("</strong>", "").Replace("</p>", ""));
                            // The date field keeps any <br/> tags it contains, because this branch
                            // applies no CRLF conversion and HtmlDecode does not remove tags.
                            notificacion.strFechaReporte = HttpUtility.HtmlDecode(tmpParrafo[3].Replace("<p>", "").Replace("</p>", ""));
                            notificacion.numNotificacion = Convert.ToInt32(dicMSG["nNumeroDoc"]);
                            notificacion.anio = Convert.ToInt32(dicMSG["nAnio"]);

                            _in.notificacion = notificacion;
                            _in.opcionGuardar = 2;
                            CrearNotificacionOut result = Globales.ServicioRemoto.CrearNotificacionSine(_in, TipoTramiteNot.RESIDENCIA);
                            if (result != null && result.resultado.codigo.Equals("00"))
                            {
                                MessageBox.Show("Notificación enviada correctamente", "SINE", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            else
                            {
                                MessageBox.Show("La Notificación no se puede enviar", "SINE", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            }
                        }
                        else
                        {
                            MessageBox.Show("No se pudo consultar el usuario", "SINE", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        }
                        Cursor = Cursors.Default;

                    }
                    else if (tramite.EstadoActual == "D" || tramite.EstadoActual == "E" || tramite.EstadoActual == "B" || tramite.EstadoActual == "N")
                    {
                        // This rejection notice serves "D", "E", "B" and "N". Unlike type 57,
                        // there is no separate notice for "N".
                        var rptCedulaNotifNO = new rptCedulaNotifNO();
                        var lDocumento = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(m_tramiteInm.NumeroTramite, Globales.ParametroMaestro["ID_DOC_CEDULA_NOTIF_SM"].Trim());
                        var diaEnvio = "";
                        switch (Convert.ToDateTime(lDocumento.FechaEnvio).Day)
                        {
                            case 1:
                                diaEnvio = "01";
                                break;
                            case 2:
                                diaEnvio += "02";
                                break;
                            case 3:
                                diaEnvio = "03";
                                break;
                            case 4:
                                diaEnvio = "04";
                                break;
                            case 5:
                                diaEnvio = "05";
                                break;
                            case 6:
                                diaEnvio = "06";
                                break;
                            case 7:
                                diaEnvio = "07";
                                break;
                            case 8:
                                diaEnvio = "08";
                                break;
                            case 9:
                                diaEnvio = "09";
                                break;
                            default:
                                diaEnvio = Convert.ToDateTime(lDocumento.FechaEnvio).Day.ToString();
                                break;
                        }
                        var lugarDiaMes = "";
                        if (JZLima == 0 || JZLima == 1)
                            lugarDiaMes = "Lima, " + diaEnvio + " de ";
                        if (JZLima == 2)
                        {
                            var dependencia = Globales.ServicioRemoto.DependenciaLeer(m_tramiteInm.IdDependencia);
                            if (objDep.IdDependencia.Trim() == "43")
                            {
                                lugarDiaMes = "Puerto Maldonado, " + diaEnvio + " de ";
                            }
                            else
                            {
                                var length = dependencia.Nombre.Length;
                                lugarDiaMes = dependencia.Nombre.Substring(0, 1) + dependencia.Nombre.Substring(1, length - 1).ToLower() + ", " + diaEnvio + " de ";
                            }
                        }
                        switch (Convert.ToDateTime(lDocumento.FechaEnvio).Month)
                        {
                            case 1:
                                lugarDiaMes += "Enero";
                                break;
                            case 2:
                                lugarDiaMes += "Febrero";
                                break;
                            case 3:
                                lugarDiaMes += "Marzo";
                                break;
                            case 4:
                                lugarDiaMes += "Abril";
                                break;
                            case 5:
                                lugarDiaMes += "Mayo";
                                break;
                            case 6:
                                lugarDiaMes += "Junio";
                                break;
                            case 7:
                                lugarDiaMes += "Julio";
                                break;
                            case 8:
                                lugarDiaMes += "Agosto";
                                break;
                            case 9:
                                lugarDiaMes += "Septiembre";
                                break;
                            case 10:
                                lugarDiaMes += "Octubre";
                                break;
                            case 11:
                                lugarDiaMes += "Noviembre";
                                break;
                            case 12:
                                lugarDiaMes += "Diciembre";
                                break;
                        }
                        var extranjero = Globales.ServicioRemoto.ExtranjeroLeer(m_tramiteInm.IdPersona);
                        var carnetExtranjeriaLista = Globales.ServicioRemoto.CarnetExtranjeriaListarPorPersona(extranjero.IdPersona);
                        var dtmDocRef = this.FechaActu;
                        var dtmHasta = this.FechaActu;
                        if (carnetExtranjeriaLista.Count == 0)
                        {
                            var valor_tipo_calmig = Globales.CalidadMigratoriaMaestro[nIdCalActu].Tipo;
                            if (valor_tipo_calmig == "R")
                                dtmDocRef = obtenerPermanenciaDesde(extranjero, null);
                            else
                                dtmDocRef = obtenerPermanenciaDesde(extranjero, null);
                            dtmHasta = obtenerPermanenciaHasta(extranjero, null);
                            if ((extranjero != null && (extranjero.FechaEstadia.HasValue || extranjero.FechaEstadia == null || extranjero.FechaEstadia.HasValue)))
                            {
                                Globales.ServicioRemoto.ExtranjeroActualizarVencimientoEstadia(extranjero.IdPersona, dtmHasta);
                            }
                        }
                        else
                        {
                            dtmDocRef = obtenerPermanenciaDesde(extranjero, ultimoCarnetExtranjeria(carnetExtranjeriaLista));
                            dtmHasta = obtenerPermanenciaHasta(extranjero, ultimoCarnetExtranjeria(carnetExtranjeriaLista));
                            if ((extranjero != null && (extranjero.FechaEstadia.HasValue || extranjero.FechaEstadia == null || extranjero.FechaEstadia.HasValue)))
                            {
                                Globales.ServicioRemoto.ExtranjeroActualizarVencimientoEstadia(extranjero.IdPersona, dtmHasta);
                            }
                        }
                        string lineaFecha = lugarDiaMes + " de " + Convert.ToDateTime(lDocumento.FechaEnvio).Year;
                        this.col_Informe = Globales.ServicioRemoto.DocumentoOficialListarPorTramite(this.m_tramiteInm.NumeroTramite);
                        var entCodigoBarra = new List<Torbeto.Sim.Interfaz.Inm.EntidadesRpt.CodigoBarraRpt>();
                        var entity = new Torbeto.Sim.Interfaz.Inm.EntidadesRpt.CodigoBarraRpt();
                        var barcode39 = new Barcode39();
                        barcode39.Code = this.m_tramiteInm.NumeroTramite;
                        var image = barcode39.CreateDrawingImage(Color.Black, Color.White).ImagenDrawing();
                        var imageConverter = new ImageConverter();
                        entity.CodigoBarra = (byte[])imageConverter.ConvertTo(image, typeof(byte[]));
                        entCodigoBarra.Add(entity);
                        rptCedulaNotifNO.SetDataSource((IEnumerable<CodigoBarraRpt>)entCodigoBarra);
                        rptCedulaNotifNO.SetParameterValue("NumeroTramite", m_tramiteInm.NumeroTramite);
                        rptCedulaNotifNO.SetParameterValue("Nombre", m_Persona.Nombre);
                        rptCedulaNotifNO.SetParameterValue("apellidos", m_Persona.ApellidoPaterno + " " + m_Persona.ApellidoMaterno);
                        rptCedulaNotifNO.SetParameterValue("Nacionalidad", lblNacionalidad.Text);
                        rptCedulaNotifNO.SetParameterValue("nroInforme", ctlNroInforme.Text == "" ? "" : ctlNroInforme.Text);
                        rptCedulaNotifNO.SetParameterValue("EstadoCivil", Globales.EstadoCivilMaestro[m_Persona.IdEstadoCivil].Descripcion);
                        rptCedulaNotifNO.SetParameterValue("Edad", Funciones.CalcularEdad(m_Persona.FechaNacimiento, FechaActu));
                        rptCedulaNotifNO.SetParameterValue("fecNac", m_Persona.FechaNacimiento);
                        rptCedulaNotifNO.SetParameterValue("Profesion", Globales.ProfesionMaestro[m_Persona.IdProfesion].Descripcion);
                        rptCedulaNotifNO.SetParameterValue("Interpol", m_tramiteInm.NroDocSalida == null ? "No Registra FCI" : "NEGATIVO");
                        rptCedulaNotifNO.SetParameterValue("NroInterno", ctlNroInterno.Text);
                        rptCedulaNotifNO.SetParameterValue("FechaTramite", m_tramiteInm.FechaHoraReg);
                        rptCedulaNotifNO.SetParameterValue("Fecha", lineaFecha);
                        rptCedulaNotifNO.SetParameterValue("FechaDocRef", dtmDocRef);
                        rptCedulaNotifNO.SetParameterValue("fecHasta", dtmHasta);
                        rptCedulaNotifNO.SetParameterValue("fundamento", ctlFundamento.Text.Trim());
                        rptCedulaNotifNO.SetParameterValue("RequisitoAdjunto", ctlrequisitosAdjunto.Text.Trim());
                        rptCedulaNotifNO.SetParameterValue("Opinon", ctlOpinion.Text.Trim());
                        rptCedulaNotifNO.SetParameterValue("Sigla", Globales.TipoTramiteMaestro[m_tramiteInm.IdTipoTramite].Sigla);
                        rptCedulaNotifNO.SetParameterValue("CalActual", lblCodCalActual.Text);
                        rptCedulaNotifNO.SetParameterValue("CalNueva", lblCodCalNueva.Text);
                        rptCedulaNotifNO.SetParameterValue("del", m_Persona.Sexo == "F" ? "DE LA" : "DEL");
                        // director is the DirecGen box uppercased, as in the change-of-status
                        // approval.
                        rptCedulaNotifNO.SetParameterValue("director", DirecGen.Text.Trim().ToUpper());
                        var iniciales = "";
                        // iniciales becomes "DENEGADO", "DESISTIDO", "ABANDONO" or "NO PRESENTADA"
                        // for the four states that reach this branch.
                        if (tramite.EstadoActual == "D")
                            iniciales = "DENEGADO";
                        else if (tramite.EstadoActual == "S")
                            iniciales = "SUSTRACCION";
                        else if (tramite.EstadoActual == "E")
                            iniciales = "DESISTIDO";
                        else if (tramite.EstadoActual == "B")
                            iniciales = "ABANDONO";
                        else if (tramite.EstadoActual == "N")
                            iniciales = "NO PRESENTADA";
                        rptCedulaNotifNO.SetParameterValue("iniciales", iniciales);
                        rptCedulaNotifNO.SetParameterValue("tieneRoP", (Globales.CalidadMigratoriaMaestro[nIdCalActu].Tipo == "T") ? "PERMANENCIA DEL" : "RESIDENCIA DEL     ");
                        if (col_Informe[0].IdDocumento == Globales.ParametroMaestro["ID_DOC_CEDULA_NOTIF_SM"].Trim())
                        {
                            var strSumilla = "";
                            var dependencia = Globales.ServicioRemoto.DependenciaLeer(m_tramiteInm.IdDependencia);
                            // For this rejection, the Lima-group text is "MIGRACIONES-SM-IN" with
                            // or without IdTipoTramite. Zonal stations use the case office Sigla.
                            if (!lDocumento.IdTipoTramite.HasValue)
                                strSumilla = Globales.ServicioRemoto.FechaActual().Year + "-" + ((Globales.DependenciaMaestro[Globales.DependenciaConfigurada].IdDependencia.Trim() == "25" || Globales.DependenciaMaestro[Globales.DependenciaConfigurada].IdDependencia.Trim() == "90" || Globales.DependenciaMaestro[Globales.DependenciaConfigurada].IdDependencia.Trim() == "101" || Globales.DependenciaMaestro[Globales.DependenciaConfigurada].IdDependencia.Trim() == "102") ? "MIGRACIONES-SM-IN" : "MIGRACIONES-JZ" + dependencia.Sigla);
                            if (lDocumento.IdTipoTramite.HasValue)
                                strSumilla = Globales.ServicioRemoto.FechaActual().Year + "-" + ((Globales.DependenciaMaestro[Globales.DependenciaConfigurada].IdDependencia.Trim() == "25" || Globales.DependenciaMaestro[Globales.DependenciaConfigurada].IdDependencia.Trim() == "90" || Globales.DependenciaMaestro[Globales.DependenciaConfigurada].IdDependencia.Trim() == "101" || Globales.DependenciaMaestro[Globales.DependenciaConfigurada].IdDependencia.Trim() == "102") ? "MIGRACIONES-SM-IN" : "MIGRACIONES-JZ" + dependencia.Sigla + "-" + sTipoTramite);
                            sumilla = strSumilla;
                        }
                        rptCedulaNotifNO.SetParameterValue("Sumilla", sumilla);
                        IServicio ServicioCNNNO = Globales.ServicioRemoto;
                        var encNO = ServicioCNNNO.EncabezadoAnoLeer(Globales.ServicioRemoto.FechaActual().Year.ToString());
                        rptCedulaNotifNO.SetParameterValue("sAnnoDecenio", "\"" + encNO.Decenio + "\"");
                        rptCedulaNotifNO.SetParameterValue("sAnnoNombre", "\"" + encNO.Nombre + "\"");

                        IDictionary<string, object> dicMSG = Globales.ServicioRemoto.CrearParrafoMensajeBuzon(tramite.NumeroTramite.Trim(), tramite.EstadoActual, "CDN", "");
                        
                        string p_mensaje = dicMSG["sParrafo"].ToString();
                        p_mensaje = p_mensaje.Replace("<p style=\"text-align: justify;\">", "<p>").Replace("<p style=\"text-align: center;\">", "<p>");
                        // States "D", "B" and "N" need at least eight pieces, because [7] is read.
                        // State "E" needs at least seven, because only [6] is read for it.
                        string[] tmpHTML = p_mensaje.Split(new string[] { "<p>" }, StringSplitOptions.None);


                        // Rejections use paragraphs [6] and [7]. Desisted cases leave the second
                        // field empty.
                        rptCedulaNotifNO.SetParameterValue("texto_just_01", HttpUtility.HtmlDecode(tmpHTML[6].Replace("<p>", "").Replace("</p>", "")));
                        rptCedulaNotifNO.SetParameterValue("texto_just_02", HttpUtility.HtmlDecode(tramite.EstadoActual == "E" ? "" : tmpHTML[7].Replace("<p>", "").Replace("</p>", "")));


                        int IdNotif = Globales.ServicioRemoto.GetIdNotificacion(m_tramiteInm.NumeroTramite, Convert.ToInt32(dicMSG["nNumeroDoc"]), TipoTramiteNot.RESIDENCIA);

                        if (IdNotif != 0)
                        {
                            DialogResult dialogResult = MessageBox.Show("La notificación ya ha sido enviada. Desea descargar la notificación?", "SIM-INM", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                            if (dialogResult == DialogResult.Yes)
                            {
                                byte[] arrayByte = Globales.ServicioRemoto.GetNotificacionFirmado(IdNotif, TipoTramiteNot.RESIDENCIA);
                                SaveFileDialog vSaveFile = new SaveFileDialog();
                                vSaveFile.Filter = "Archivos PDF | *.pdf";
                                if (vSaveFile.ShowDialog() == DialogResult.OK)
                                {
                                    File.WriteAllBytes(vSaveFile.FileName, arrayByte);
                                    Process.Start(vSaveFile.FileName);
                                }
                            }
                            return;
                        }

                        byte[] buffOut = null;
                        System.IO.Stream stm = rptCedulaNotifNO.ExportToStream(CrystalDecisions.Shared.ExportFormatType.PortableDocFormat);
                        buffOut = new byte[stm.Length];
                        stm.Read(buffOut, 0, Convert.ToInt32(stm.Length - 1));

                        Cursor = Cursors.WaitCursor;

                        Torbeto.Sim.Entidad.Sine.Service.ExpedienteT01Out expO = Globales.ServicioRemoto.ConsultarUsuarioSine(m_tramiteInm.NumeroTramite, TipoTramiteNot.RESIDENCIA);
                        if (expO != null && expO.resultado.codigo.Equals("00"))
                        {

                            CrearNotificacionIn _in = new CrearNotificacionIn();
                            Notificacion notificacion = new Notificacion();
                            notificacion.numeroExpediente = m_tramiteInm.NumeroTramite;
                            // The subject is the same as the change-of-status approval.
                            notificacion.strAsunto = string.Format("CAMBIO DE CALIDAD MIGRATORIA N° TRAMITE {0}", m_tramiteInm.NumeroTramite);
                            notificacion.texto = dicMSG["sParrafo"].ToString();
                            notificacion.idUsuDestino = expO.expedienteT01.nIdUsuario;
                            notificacion.nIdUsuario = expO.expedienteT01.nIdUsuario;
                            notificacion.idUsuOrigen = expO.expedienteT01.nIdUsrActual;
                            notificacion.idUsuCreacion = expO.expedienteT01.nIdUsrActual;
                            notificacion.numIdProcesoArea = expO.expedienteT01.nIdProcesoSine;
                            notificacion.nroIP = Globales.EstacionActual.NumeroIP;
                            notificacion.idEstadoNotificacion = 1;
                            notificacion.strSistema = "MIG-SIM";
                            notificacion.direccionDestino = "MANUAL";
                            notificacion.strNomApeDestinoConExp = string.Format("{0}, {1} {2}", expO.expedienteT01.sNombre, expO.expedienteT01.sPaterno, expO.expedienteT01.sMaterno);

                            string[] tmpParrafo = p_mensaje.Split(new string[] { "<p>" }, StringSplitOptions.None);
                            notificacion.strContenidoReporte = HttpUtility.HtmlDecode(p_mensaje.Replace(tmpParrafo[1], "").Replace(tmpParrafo[3], "").Replace("</p>", "\n\n").Replace("<strong>", "").Replace("</strong>", "").Replace("<p>", "").Replace("<br/>", ""));
                            notificacion.strTituloReporte = HttpUtility.HtmlDecode(tmpParrafo[1].Replace("<strong>", "").Replace("</strong>", "").Replace("</p>", ""));
                            notificacion.strFechaReporte = HttpUtility.HtmlDecode(tmpParrafo[3].Replace("<p>", "").Replace("</p>", ""));
                            notificacion.numNotificacion = Convert.ToInt32(dicMSG["nNumeroDoc"]);
                            notificacion.anio = Convert.ToInt32(dicMSG["nAnio"]);

                            // pDoc starts as a new document here too. Only state "D" replaces it
                            // with the registered exit order.
                            DocumentoOficial pDoc = new DocumentoOficial();

                            if (tramite.EstadoActual == "D")
                            {
                                // The order suffix uses the case office, read by its trimmed id.
                                var lDependencia = Globales.ServicioRemoto.DependenciaLeer(tramite.IdDependencia.Trim());
                                var rptOrdenSDT = new rptOrdenSalidaDenegatoriaTramite();
                                pDoc = crearOrdenSalidaDenegatoria(m_Persona, tramite);
                                pDoc = Globales.ServicioRemoto.DocumentoOficialRegistrar5(pDoc, Globales.ParametroMaestro["ID_OSD"]);
                                string vKeySum = "";
                                if (tramite.IdDependencia.Trim() == "25" || tramite.IdDependencia.Trim() == "90" || tramite.IdDependencia.Trim() == "101" || tramite.IdDependencia.Trim() == "102")
                                {
                                    vKeySum = pDoc.NumeroDoc + "-" + pDoc.Ano + "-MIGRACIONES-DIROP";
                                }
                                else
                                {
                                    vKeySum = pDoc.NumeroDoc + "-" + pDoc.Ano + "-MIGRACIONES-DIROP-JZ" + lDependencia.Sigla;
                                }
                                rptOrdenSDT.SetParameterValue("nroOrdenSalida", vKeySum);
                                // tipoTramite is the fixed text "CAMBIO DE CALIDAD MIGRATORIA" in
                                // this branch.
                                rptOrdenSDT.SetParameterValue("tipoTramite", "CAMBIO DE CALIDAD MIGRATORIA");
                                rptOrdenSDT.SetParameterValue("nombresApellidos", m_Persona.Nombre + " " + m_Persona.ApellidoPaterno + " " + m_Persona.ApellidoMaterno);
                                rptOrdenSDT.SetParameterValue("sNacionalidad", lblNacionalidad.Text);
                                string pDocumentoKey = "";
                                string pNumeroKey = "";
                                List<MovMigra> lstmovmigra = new List<MovMigra>();
                                lstmovmigra = Globales.ServicioRemoto.MovMigraListarPorPersonaTop(m_Persona.IdPersona, 1);
                                MovMigra lMovMigra;
                                if (lstmovmigra != null && lstmovmigra.Count > 0)
                                {
                                    var pKey = lstmovmigra[0].IdMovMigratorio;
                                    lMovMigra = Globales.ServicioRemoto.MovMigraLeer(pKey);
                                }
                                else
                                    lMovMigra = null;
                                var documento = Globales.ServicioRemoto.LeerUltimoDocumentoPersona(m_Persona.IdPersona);
                                if (documento != null)
                                {
                                    pDocumentoKey = documento.IdDocumento;
                                    pNumeroKey = documento.Numero;
                                }
                                else if (lMovMigra != null)
                                {
                                    pDocumentoKey = lMovMigra.IdDocumento;
                                    pNumeroKey = lMovMigra.NumeroDoc;
                                }
                                else if (m_Persona.UltimoPasaporte != null && m_Persona.UltimoPasaporte != "")
                                {
                                    pDocumentoKey = "PAS";
                                    pNumeroKey = m_Persona.UltimoPasaporte;
                                }
                                else
                                {
                                    pDocumentoKey = "-----";
                                    pNumeroKey = "-----";
                                }
                                rptOrdenSDT.SetParameterValue("sDocumento", (pDocumentoKey.Trim() == "" ? "" : pDocumentoKey) + " N° " + (pNumeroKey.Trim() == "" ? "" : pNumeroKey));
                                string vExpKeySum = "";
                                if (tramite.IdDependencia.Trim() == "25" || tramite.IdDependencia.Trim() == "90" || tramite.IdDependencia.Trim() == "101" || tramite.IdDependencia.Trim() == "102")
                                {
                                    // The notice key ends in "-CCM" here, where the extension
                                    // branch ends in "-PRR". The JZ form inserts the case office
                                    // Sigla before that ending.
                                    vExpKeySum = "N° " + dicMSG["nNumeroDoc"] + "-" + dicMSG["nAnio"] + "-MIGRACIONES-DIROP-CCM";
                                }
                                else
                                {
                                    vExpKeySum = "N° " + dicMSG["nNumeroDoc"] + "-" + dicMSG["nAnio"] + "-MIGRACIONES-DIROP-JZ" + lDependencia.Sigla + "-CCM";
                                }
                                rptOrdenSDT.SetParameterValue("sNotificacion", vExpKeySum);
                                rptOrdenSDT.SetParameterValue("sExpediente", tramite.NumeroTramite);
                                // FechaFin.Value throws when the denied case has no end date.
                                rptOrdenSDT.SetParameterValue("sFechaDene", RetornaDia(tramite.FechaFin) + " de " + RetornaMesText(tramite.FechaFin.Value) + " del " + tramite.FechaFin.Value.Year);
                                // The window start is computed by the server from FechaFin, the
                                // count 15 and this station's id, as in the extension denial.
                                DateTime fDesde = Globales.ServicioRemoto.FechaHabil(tramite.FechaFin.Value, 15, Globales.DependenciaConfigurada.ToString());
                                rptOrdenSDT.SetParameterValue("sFechaDesde", "Desde " + RetornaDia(fDesde) + " de " + RetornaMesText(fDesde) + " del " + fDesde.Year);
                                DateTime sFechaHasta = fDesde.AddDays(15);
                                rptOrdenSDT.SetParameterValue("sFechaHasta", "Hasta " + RetornaDia(fDesde.AddDays(15)) + " de " + RetornaMesText(fDesde.AddDays(15)) + " del " + fDesde.AddDays(15).Year);
                                DateTime sFechaExceso = fDesde.AddDays(16);
                                rptOrdenSDT.SetParameterValue("sFechaExceso", RetornaDia(fDesde.AddDays(16)) + " de " + RetornaMesText(fDesde.AddDays(16)) + " del " + fDesde.AddDays(16).Year);
                                rptOrdenSDT.SetParameterValue("sPudiendoPresentar", "pudiendo presentar el recurso administrativo de reconsideración o apelación");

                                OrdenSalidaDenegatoria ospD = new OrdenSalidaDenegatoria();
                                ospD.sIdDocOficial = pDoc.IdDocOficial;
                                ospD.sNumeroTramite = pDoc.NumeroTramite;
                                ospD.nIdTipoTramite = pDoc.IdTipoTramite.Value;
                                ospD.sNumeroDoc = pDoc.NumeroDoc;
                                ospD.sAno = pDoc.Ano;
                                ospD.sIdDependencia = pDoc.IdDependencia;
                                ospD.dFechaEmision = pDoc.FechaEmision;
                                ospD.uIdPersona = m_Persona.IdPersona;
                                ospD.sNotificacion = vExpKeySum;
                                ospD.dFechaDene = tramite.FechaFin.Value;
                                ospD.dFechaDesde = fDesde;
                                // The stored end and excess dates are recomputed from fDesde
                                // instead of read from sFechaHasta and sFechaExceso. The values
                                // are equal.
                                ospD.dFechaHasta = fDesde.AddDays(15);
                                ospD.dFechaExceso = fDesde.AddDays(16);
                                ospD.bExtPlazo = false;
                                Globales.ServicioRemoto.OrdenSalidaDenegatoriaRegistrar(ospD);

                                // Unlike the extension denial, no preview is shown here. The order
                                // goes straight to PDF export and upload.
                                System.IO.Stream streamOrdenump = rptOrdenSDT.ExportToStream(CrystalDecisions.Shared.ExportFormatType.PortableDocFormat);
                                byte[] streamByteOrdenump = new byte[streamOrdenump.Length];
                                streamOrdenump.Read(streamByteOrdenump, 0, Convert.ToInt32(streamOrdenump.Length));

                                // The order PDF is uploaded under TipoTramiteNot.RESIDENCIA, the
                                // same type as this notice.
                                string fileRepoOSD = Globales.ServicioRemoto.UploadFileSine(streamByteOrdenump, TipoTramiteNot.RESIDENCIA);
                                // The fixed three-second pause blocks the UI thread before the
                                // attachment is built.
                                System.Threading.Thread.Sleep(3000);

                                ArchivoAdjunto archivoAdjuntoOSD = new ArchivoAdjunto();
                                List<ArchivoAdjunto> ldatosAdjuntoOSD = new List<ArchivoAdjunto>();

                                archivoAdjuntoOSD.strUuidArchivo = fileRepoOSD;
                                archivoAdjuntoOSD.numSizeBytes = streamByteOrdenump.Length.ToString();
                                archivoAdjuntoOSD.strNombre = "OrdenSalida";
                                archivoAdjuntoOSD.strExtension = "pdf";
                                ldatosAdjuntoOSD.Add(archivoAdjuntoOSD);
                                notificacion.archivoAdjunto = ldatosAdjuntoOSD;
                            }

                            _in.notificacion = notificacion;
                            _in.opcionGuardar = 2;
                            CrearNotificacionOut result = Globales.ServicioRemoto.CrearNotificacionSine(_in, TipoTramiteNot.RESIDENCIA);
                            if (result != null && result.resultado.codigo.Equals("00"))
                            {
                                MessageBox.Show("Notificación enviada correctamente", "SINE", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            else
                            {
                                // The annulment matches the extension denial: it requires both
                                // state "D" and a non-empty IdDocOficial.
                                if (tramite.EstadoActual == "D")
                                {
                                    if (!string.IsNullOrEmpty(pDoc.IdDocOficial))
                                    {
                                        Globales.ServicioRemoto.DocumentoOficialAnular(pDoc.NumeroDoc, pDoc.IdDocOficial, tramite.NumeroTramite);
                                        Globales.ServicioRemoto.OrdenSalidaDenegatoriaAnular(pDoc.IdDocOficial);
                                    }
                                }
                                MessageBox.Show("La Notificación no se puede enviar", "SINE", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            }
                        }
                        else
                        {
                            MessageBox.Show("No se pudo consultar el usuario", "SINE", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        }
                        Cursor = Cursors.Default;

                    }
                    else if (tramite.EstadoActual == "P")
                    {
                        MessageBox.Show("No se puede Imprimir la 'Cédula de Notificación' cuando el trámite está en estado 'Pendiente'", "Mensaje: ", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }

                }
                else
                {
                    // Regularization cases only preview the informe. m_movmigraLista[0] requires
                    // at least one recorded migration movement.
                    if (m_CCM.RegularResidencia)
                    {
                        // Regularization uses the same informe lookup order as type 55. If all
                        // three lookups return null, the first FechaEnvio read throws.
                        var lDocumento = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(this.m_tramiteInm.NumeroTramite, Globales.ParametroMaestro["ID_DOC_INFORMEDINM"].Trim());
                        if (lDocumento == null)
                            lDocumento = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(this.m_tramiteInm.NumeroTramite, Globales.ParametroMaestro["ID_DOC_INFORME_DIN"].Trim());
                        if (lDocumento == null)
                            lDocumento = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(this.m_tramiteInm.NumeroTramite, Globales.ParametroMaestro["ID_DOC_INFORME_SM_SGIN"].Trim());
                        var diaEnvio = "";
                        switch (Convert.ToDateTime(lDocumento.FechaEnvio).Day)
                        {
                            case 1:
                                diaEnvio = "01";
                                break;
                            case 2:
                                diaEnvio += "02";
                                break;
                            case 3:
                                diaEnvio = "03";
                                break;
                            case 4:
                                diaEnvio = "04";
                                break;
                            case 5:
                                diaEnvio = "05";
                                break;
                            case 6:
                                diaEnvio = "06";
                                break;
                            case 7:
                                diaEnvio = "07";
                                break;
                            case 8:
                                diaEnvio = "08";
                                break;
                            case 9:
                                diaEnvio = "09";
                                break;
                            default:
                                diaEnvio = Convert.ToDateTime(lDocumento.FechaEnvio).Day.ToString();
                                break;
                        }
                        var lugarDiaMes = "";
                        if (JZLima == 0 || JZLima == 1)
                            lugarDiaMes = "Lima, " + diaEnvio + " de ";
                        if (JZLima == 2)
                        {
                            var dependencia = Globales.ServicioRemoto.DependenciaLeer(this.m_tramiteInm.IdDependencia);
                            if (objDep.IdDependencia.Trim() == "43")
                            {
                                lugarDiaMes = "Puerto Maldonado, " + diaEnvio + " de ";
                            }
                            else
                            {
                                var length = dependencia.Nombre.Length;
                                lugarDiaMes = dependencia.Nombre.Substring(0, 1) + dependencia.Nombre.Substring(1, length - 1).ToLower() + ", " + diaEnvio + " de ";
                            }
                        }
                        switch (Convert.ToDateTime(lDocumento.FechaEnvio).Month)
                        {
                            case 1:
                                lugarDiaMes += "Enero";
                                break;
                            case 2:
                                lugarDiaMes += "Febrero";
                                break;
                            case 3:
                                lugarDiaMes += "Marzo";
                                break;
                            case 4:
                                lugarDiaMes += "Abril";
                                break;
                            case 5:
                                lugarDiaMes += "Mayo";
                                break;
                            case 6:
                                lugarDiaMes += "Junio";
                                break;
                            case 7:
                                lugarDiaMes += "Julio";
                                break;
                            case 8:
                                lugarDiaMes += "Agosto";
                                break;
                            case 9:
                                lugarDiaMes += "Septiembre";
                                break;
                            case 10:
                                lugarDiaMes += "Octubre";
                                break;
                            case 11:
                                lugarDiaMes += "Noviembre";
                                break;
                            case 12:
                                lugarDiaMes += "Diciembre";
                                break;
                        }
                        // Stay dates are computed and written back for the regularization informe
                        // as well, even though that informe is only previewed.
                        var extranjero = Globales.ServicioRemoto.ExtranjeroLeer(this.m_tramiteInm.IdPersona);
                        var carnetExtranjeriaLista = Globales.ServicioRemoto.CarnetExtranjeriaListarPorPersona(extranjero.IdPersona);
                        var dtmDocRef = this.FechaActu;
                        var dtmHasta = this.FechaActu;
                        if (carnetExtranjeriaLista.Count == 0)
                        {
                            var valor_tipo_calmig = Globales.CalidadMigratoriaMaestro[nIdCalActu].Tipo;
                            if (valor_tipo_calmig == "R")
                                dtmDocRef = obtenerPermanenciaDesde(extranjero, null);
                            else
                                dtmDocRef = obtenerPermanenciaDesde(extranjero, null);
                            dtmHasta = obtenerPermanenciaHasta(extranjero, null);
                            if ((extranjero != null && (extranjero.FechaEstadia.HasValue || extranjero.FechaEstadia == null || extranjero.FechaEstadia.HasValue)))
                            {
                                Globales.ServicioRemoto.ExtranjeroActualizarVencimientoEstadia(extranjero.IdPersona, dtmHasta);
                            }
                        }
                        else
                        {
                            dtmDocRef = obtenerPermanenciaDesde(extranjero, ultimoCarnetExtranjeria(carnetExtranjeriaLista));
                            dtmHasta = obtenerPermanenciaHasta(extranjero, ultimoCarnetExtranjeria(carnetExtranjeriaLista));
                            if ((extranjero != null && (extranjero.FechaEstadia.HasValue || extranjero.FechaEstadia == null || extranjero.FechaEstadia.HasValue)))
                            {
                                Globales.ServicioRemoto.ExtranjeroActualizarVencimientoEstadia(extranjero.IdPersona, dtmHasta);
                            }
                        }

                        string lineaFecha = lugarDiaMes + " de " + Convert.ToDateTime(lDocumento.FechaEnvio).Year;
                        this.col_Informe = Globales.ServicioRemoto.DocumentoOficialListarPorTramite(this.m_tramiteInm.NumeroTramite);
                        // This informe has no barcode data source and is filled through parameters
                        // alone, starting with the person's name.
                        rptInformeRegularizaExt.SetParameterValue("Nombre", this.m_Persona.Nombre);
                        rptInformeRegularizaExt.SetParameterValue("apellidos", this.m_Persona.ApellidoPaterno + " " + this.m_Persona.ApellidoMaterno);
                        rptInformeRegularizaExt.SetParameterValue("Nacionalidad", this.lblNacionalidad.Text);
                        rptInformeRegularizaExt.SetParameterValue("nroInforme", this.ctlNroInforme.Text == "" ? "" : this.ctlNroInforme.Text);
                        rptInformeRegularizaExt.SetParameterValue("EstadoCivil", Globales.EstadoCivilMaestro[this.m_Persona.IdEstadoCivil].Descripcion);
                        rptInformeRegularizaExt.SetParameterValue("Edad", Funciones.CalcularEdad(this.m_Persona.FechaNacimiento, this.FechaActu));
                        rptInformeRegularizaExt.SetParameterValue("fecNac", this.m_Persona.FechaNacimiento);
                        rptInformeRegularizaExt.SetParameterValue("Profesion", Globales.ProfesionMaestro[this.m_Persona.IdProfesion].Descripcion);
                        // Interpol uses the same null test on NroDocSalida as the notices.
                        rptInformeRegularizaExt.SetParameterValue("Interpol", this.m_tramiteInm.NroDocSalida == null ? "No Registra FCI" : "NEGATIVO");
                        rptInformeRegularizaExt.SetParameterValue("NroInterno", this.ctlNroInterno.Text);
                        rptInformeRegularizaExt.SetParameterValue("FechaTramite", this.m_tramiteInm.FechaHoraReg);
                        rptInformeRegularizaExt.SetParameterValue("Fecha", lineaFecha);
                        rptInformeRegularizaExt.SetParameterValue("FechaDocRef", dtmDocRef);
                        rptInformeRegularizaExt.SetParameterValue("fecHasta", dtmHasta);
                        rptInformeRegularizaExt.SetParameterValue("fundamento", this.ctlFundamento.Text.Trim());
                        rptInformeRegularizaExt.SetParameterValue("RequisitoAdjunto", this.ctlrequisitosAdjunto.Text.Trim());
                        rptInformeRegularizaExt.SetParameterValue("Opinon", this.ctlOpinion.Text.Trim());
                        rptInformeRegularizaExt.SetParameterValue("Sigla", Globales.TipoTramiteMaestro[this.m_tramiteInm.IdTipoTramite].Sigla);
                        rptInformeRegularizaExt.SetParameterValue("CalActual", this.lblCodCalActual.Text);
                        // Besides the codes, this informe prints the current and new status
                        // descriptions from the form labels.
                        rptInformeRegularizaExt.SetParameterValue("DesCalActual", this.lblDescCalActual.Text);
                        rptInformeRegularizaExt.SetParameterValue("CalNueva", this.lblCodCalNueva.Text);
                        rptInformeRegularizaExt.SetParameterValue("DesCalNueva", this.lblDescCalNueva.Text);
                        rptInformeRegularizaExt.SetParameterValue("del", this.m_Persona.Sexo == "F" ? "DE LA" : "DEL");
                        rptInformeRegularizaExt.SetParameterValue("director", this.DirecGen.Text.Trim().ToUpper());
                        // iniciales is the operator's lowercased Siglas, as in the type 55
                        // informe.
                        rptInformeRegularizaExt.SetParameterValue("iniciales", Globales.UsuarioActual.Siglas.ToLower());
                        rptInformeRegularizaExt.SetParameterValue("tieneRoP", (Globales.CalidadMigratoriaMaestro[nIdCalActu].Tipo == "T") ? "PERMANENCIA DEL" : "RESIDENCIA DEL     ");
                        // As in type 55, the first listed document decides the sumilla, not the
                        // document found by the fallback lookups above.
                        if (col_Informe[0].IdDocumento == Globales.ParametroMaestro["ID_DOC_INFORMEDINM"].Trim())
                        {
                            sumilla = "IN-1605";
                        }
                        else if (col_Informe[0].IdDocumento == Globales.ParametroMaestro["ID_DOC_INFORME_DIN"].Trim())
                        {
                            sumilla = "IN-MIGRACIONES-DIN";
                        }
                        else if (col_Informe[0].IdDocumento == Globales.ParametroMaestro["ID_DOC_INFORME_SM_SGIN"].Trim())
                        {
                            string strSumilla = "";
                            // Only station "25" gets "MIGRACIONES-SM-IN" here. Stations "90",
                            // "101" and "102" go through DependenciaSufijo like any other office,
                            // unlike in the notice branches.
                            if (!lDocumento.IdTipoTramite.HasValue)
                                strSumilla = Globales.ServicioRemoto.FechaActual().Year + "-" + ((Globales.DependenciaMaestro[Globales.DependenciaConfigurada].IdDependencia.Trim() == "25") ? "MIGRACIONES-SM-IN" : DependenciaSufijo(Globales.DependenciaMaestro[Globales.DependenciaConfigurada].IdDependencia.Trim()));
                            if (lDocumento.IdTipoTramite.HasValue)
                                strSumilla = Globales.ServicioRemoto.FechaActual().Year + "-" + ((Globales.DependenciaMaestro[Globales.DependenciaConfigurada].IdDependencia.Trim() == "25") ? "MIGRACIONES-SM-IN" : DependenciaSufijo(Globales.DependenciaMaestro[Globales.DependenciaConfigurada].IdDependencia.Trim())) + "-" + sTipoTramite;
                            sumilla = strSumilla;
                        }
                        rptInformeRegularizaExt.SetParameterValue("Sumilla", sumilla);
                        // UltimaEntrada is the FechaControl of the first movement read at the
                        // start of the click.
                        rptInformeRegularizaExt.SetParameterValue("UltimaEntrada", this.m_movmigraLista[0].FechaControl);
                        rptInformeRegularizaExt.SetParameterValue("DocIdentidad", this.m_Persona.NumDocIdentidad);
                        // The informe is only previewed. Nothing is sent to the mailbox for
                        // regularization cases.
                        var parametrosDevice = new ParametrosDevice { MostrarDevice = true };
                        Impresion.Preliminar(parametrosDevice, rptInformeRegularizaExt, this);
                    }
                }
                // Focus returns to the exit button after every path that does not return early.
                cmdSalir.Focus();
            }
            catch (Exception exception)
            {
                // Console.WriteLine runs only if LanzarError returns without throwing.
                SimException.LanzarError(exception);
                Console.WriteLine(exception.StackTrace);
            }
        }
    }
}
