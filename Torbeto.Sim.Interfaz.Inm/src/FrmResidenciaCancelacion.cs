/*
 * Drives one immigration case of a residence-cancellation type. UT loads the case.
 * UT_TramiteCargado then reads the person, card, movements and stored extension, and enables
 * controls by case state and current stage. cmdGrabar_Click validates and saves the exit date as a
 * Prorroga record. DiasMulta works out the overdue-residence fine that UP.CargarPagos bills.
 * cmdFichaSalida_Click prints or emails the exit-order report. The fields tramiteInmActual,
 * Beneficiario, m_etapaActual, m_multa/m_diasMulta, m_movmigraLista and the lblCeFvencRes text are
 * shared state. CargarDatosAdicionales must fill them before DiasMulta, the payments tab or the
 * stage handlers read them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Torbeto.Sim.Comun;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Negocio.Comun;
using Torbeto.Sim.Interfaz.Inm.UserControls;
using Torbeto.Sim.Interfaz.Inm.Reportes;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using System.Text.RegularExpressions;
using DateInterval = Microsoft.VisualBasic.DateInterval;


namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmResidenciaCancelacion : Form
    {
        /// <summary>
        /// Holds the documents returned by the last btnDocumentoTramite_Click; each click replaces
        /// the whole list.
        /// </summary>
        private List<DocumentoAdjunto> lista = new List<DocumentoAdjunto>();
        List<Pagos> m_pagosLista = new List<Pagos>();
        /// <summary>
        /// Server date read once when the form is built. Every date rule in cmdGrabar_Click,
        /// DiasMulta and the stage validators compares against this snapshot, so it does not
        /// advance while the form stays open.
        /// </summary>
        private DateTime m_fechaActual = Globales.ServicioRemoto.FechaActual();
        /// <summary>
        /// Stage type passed to UE.AprobarEtapas and UE.RegistrarEtapas when idTipo is "66"; the
        /// next field is used when idTipo is "116".
        /// </summary>
        private int m_tipoTramite = (int)Torbeto.Sim.Comun.TipoTramiteIMN.CAN_RESSALDEF;
        private int m_tipoTramite2 = (int)Torbeto.Sim.Comun.TipoTramiteIMN.CAN_RESSALDEF2;
        /// <summary>
        /// Latest migratory movement (top 1) for the beneficiary. CargarDatosAdicionales fills it,
        /// and DiasMulta reads element 0 to check for a recent exit.
        /// </summary>
        List<MovMigra> m_movmigraLista = new List<MovMigra>();
        /// <summary>
        /// Residence type code handed to UP.CargarPagos. UT_TramiteCargado overwrites the "R"
        /// default from the calidad master once a beneficiary is known.
        /// </summary>
        private string tipoCalidad = "R";
        private Expediente m_expediente = new Expediente();
        /// <summary>
        /// A second server-date snapshot, used only as the evaluation date in UE_EtapasAprobo.
        /// PagoTasaAnual declares a local of the same name that hides it.
        /// </summary>
        DateTime fechaActu = Globales.ServicioRemoto.FechaActual();
        /// <summary>
        /// Recipient address. chkEnviarOrdenSalida_CheckedChanged sets it just before it calls
        /// cmdFichaSalida_Click, whose send branch reads it.
        /// </summary>
        string sEmail = "";
        private string numTramite = "";
        /// <summary>
        /// "66" or "116" selects the case type in Load, in the mail wording and in the UT stage
        /// handlers. The empty default, kept by the first two constructors, matches neither value.
        /// </summary>
        private string idTipo = "";

        public FrmResidenciaCancelacion()
        {
            // A null numTramite makes the Load handler run the case search instead of preloading a
            // specific case.
            numTramite = null;
            InitializeComponent();
        }

        /// <summary>
        /// Preloads the given case number, with idTipo left empty.
        /// </summary>
        public FrmResidenciaCancelacion(String numeroTramite)
        {
            numTramite = numeroTramite;
            InitializeComponent();
        }

        /// <summary>
        /// Preloads the given case number and fixes its type. The Load handler builds UT from both
        /// values.
        /// </summary>
        public FrmResidenciaCancelacion(String numeroTramite, String _idTipo)
        {
            numTramite = numeroTramite;
            idTipo = _idTipo;
            InitializeComponent();
        }

        private void AsignarValoresOrden()
        {
        }

        private bool ordenSalidaFD = false;

        /// <summary>
        /// Fills rptFichaSalidaDefinitiva parameters from the beneficiary, their newest card, the
        /// Tramite observations, the stored Prorroga and the configured dependency. It then either
        /// previews the report or exports, signs and emails it, depending on the one-shot flag. It
        /// needs tramiteInmActual and Beneficiario to be set.
        /// </summary>
        private void cmdFichaSalida_Click(object sender, EventArgs e)
        {
            // The flag is copied and cleared before any early return. A rejected print therefore
            // cannot leave the next plain click in email mode.
            bool enviarCorreo = ordenSalidaFD;
            ordenSalidaFD = false;
            Dependencia dependencia = Globales.ServicioRemoto.DependenciaLeer(Globales.DependenciaConfigurada);

            // The first two characters of the case number must equal the trimmed dependency
            // prefix. For example, a number starting "AB" passes with prefix "AB ". A number
            // shorter than two characters makes Substring throw.
            if (tramiteInmActual.NumeroTramite.Substring(0, 2) != dependencia.PrefijoTramite.Trim())
            {
                MessageBox.Show("Solamente se puede imprimir la Copia Certificada de Carné de Extranjería con trámites realizados en su Actual Dependencia.", "Mensaje: ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The Prorroga written by cmdGrabar_Click. Its absence blocks printing, and its
            // FechaVencimiento becomes the expiry in the report note.
            Prorroga m_prorroga = Globales.ServicioRemoto.ProrrogaLeer(tramiteInmActual.NumeroTramite, true);
            if (m_prorroga == null)
            {
                MessageBox.Show("NO se puede imprimir porque no ha grabado la fecha de cancelación", "Mensaje: ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                cmdGrabar.Focus();
                return;
            }

            rptFichaSalidaDefinitiva rpt = new rptFichaSalidaDefinitiva();
            // carnet picks the card with the latest inscription date. With no cards it returns a
            // new empty object, and the null check below then prints the fallback text.
            CarnetExtranjeria m_carnet = carnet(Globales.ServicioRemoto.CarnetExtranjeriaListarPorPersona(Beneficiario.IdPersona));
            Tramite m_tramite = Globales.ServicioRemoto.TramiteLeer(tramiteInmActual.NumeroTramite);

            rpt.SetParameterValue("nombre", Beneficiario.Nombre + " " + Beneficiario.ApellidoPaterno + " " + Beneficiario.ApellidoMaterno);
            int don = 0;
            DateTime dt = Beneficiario.FechaNacimiento;
            // Age in whole years from birth date to the server date. A value of 1 gets the
            // singular suffix; 0, 2 and above get the plural, for example "0 años.".
            don = Funciones.CalcularEdad(dt.Date, Globales.ServicioRemoto.FechaActual());
            if (don== 1)
            {
                rpt.SetParameterValue("don", don.ToString() + " año.");
            }
            else
            {
                rpt.SetParameterValue("don", don.ToString() + " años.");
            }
            rpt.SetParameterValue("nacionalidad", Globales.PaisMaestro[Beneficiario.IdPaisNacionalidad].Nacionalidad);
            rpt.SetParameterValue("documento", m_carnet.NumeroCarnet == null ? "NO ESPECIFICA" : m_carnet.NumeroCarnet);
            // NumPasaporte reloads Beneficiario from the server as a side effect. It can also show
            // an error box partway through building the report.
            rpt.SetParameterValue("pasaporte", NumPasaporte());
            rpt.SetParameterValue("idTramite", tramiteInmActual.NumeroTramite.ToString());
            // A null or empty observation field prints "SIN ESPECIFICACIONES"; otherwise the text
            // is copied as is.
            if (m_tramite.Observaciones == null || m_tramite.Observaciones == "")
            {
                rpt.SetParameterValue("contribuciones", "SIN ESPECIFICACIONES");
            }
            else
            {
                rpt.SetParameterValue("contribuciones", m_tramite.Observaciones);
            }
            rpt.SetParameterValue("fecha", m_fechaActual.Date);
            rpt.SetParameterValue("f_nota", "Esta Orden de Salida por cancelación de calidad migratoria vence el " + Convert.ToDateTime(m_prorroga.FechaVencimiento).ToShortDateString());
            //ID = 25 gerenica general INM
            //ID =  2 jefatura zonal
            //ID =  3 puesto control migratorio
            //ID =  4 puesto de control fronterizo
            if (dependencia.IdTipoDependencia == 2)
            {
                // For dependency type 2 the header and city depend on the id. "25" and "43" have
                // fixed texts, and "112" has one only for extension type 116. Any other id uses
                // the dependency name.
                if (dependencia.IdDependencia.Trim() == "25")
                {
                    rpt.SetParameterValue("JefZonal", "SEDE CENTRAL - LIMA");
                    int numeroLetras = dependencia.Nombre.Length;
                    // The name is turned into title form by keeping the first character and
                    // lowering the rest, so "ABC" becomes "Abc". An empty name makes Substring
                    // throw.
                    rpt.SetParameterValue("CiudadDep", dependencia.Nombre.Substring(0, 1) + dependencia.Nombre.Substring(1, numeroLetras - 1).ToLower());
                }
                else if (dependencia.IdDependencia.Trim() == "43")
                {
                    rpt.SetParameterValue("JefZonal", "JEFATURA ZONAL DE PUERTO MALDONADO");
                    rpt.SetParameterValue("CiudadDep", "Puerto Maldonado");

                }
                else
                {
                    // The Callao text applies only when both the dependency id and the Prorroga's
                    // type match. Otherwise the generic zonal-office wording is used.
                    if (dependencia.IdDependencia.Trim() == "112" && m_prorroga.IdTipoTramite.ToString() == "116")
                    {
                        rpt.SetParameterValue("JefZonal", "JEFATURA ZONAL DE CALLAO");
                        int numeroLetras = dependencia.Nombre.Length;
                        rpt.SetParameterValue("CiudadDep", "Callao");
                    }
                    else
                    {
                        rpt.SetParameterValue("JefZonal", "JEFATURA ZONAL DE " + dependencia.Nombre);
                        int numeroLetras = dependencia.Nombre.Length;
                        rpt.SetParameterValue("CiudadDep", dependencia.Nombre.Substring(0, 1) + dependencia.Nombre.Substring(1, numeroLetras - 1).ToLower());
                    }
                }
            }
            // Types 3 and 4 get control-post prefixes. Each block sets the same two parameters, so
            // a type not in 2, 3 or 4 leaves them unset unless the id check below matches.
            if (dependencia.IdTipoDependencia == 3)
            {
                rpt.SetParameterValue("JefZonal", "PUESTO DE CONTROL MIGRATORIO DE " + dependencia.Nombre);
                int numeroLetras = dependencia.Nombre.Length;
                rpt.SetParameterValue("CiudadDep", dependencia.Nombre.Substring(0, 1) + dependencia.Nombre.Substring(1, numeroLetras - 1).ToLower());
            }
            if (dependencia.IdTipoDependencia == 4)
            {
                rpt.SetParameterValue("JefZonal", "PUESTO DE CONTROL FRONTERIZO DE " + dependencia.Nombre);
                int numeroLetras = dependencia.Nombre.Length;
                rpt.SetParameterValue("CiudadDep", dependencia.Nombre.Substring(0, 1) + dependencia.Nombre.Substring(1, numeroLetras - 1).ToLower());

            }
            // Checked after the type blocks, so for id "27" these values overwrite whatever a type
            // block set.
            if (dependencia.IdDependencia.Trim() == "27")
            {
                rpt.SetParameterValue("JefZonal", "PUESTO DE CONTROL MIGRATORIO DEL AEROPUETO INTERNACIONAL JORGE CHAVEZ");
                int numeroLetras = dependencia.Nombre.Length;
                rpt.SetParameterValue("CiudadDep", "Callao");
            }
            // ordenSalidaFD is set only by the send-order checkbox handler and is cleared at the
            // top, so it holds for that one call. On the false branch the order goes to the print
            // preview.
            if (enviarCorreo)
            {
                // Send path. It exports the filled report to PDF and has the service sign it. It
                // emails the signed bytes and then records the sending. Any failure clears the
                // checkbox again.
                try
                {
                    String numtramite = tramiteInmActual.NumeroTramite.ToString();
                    byte[] byteData = null;
                    byte[] firmado = null;
                    // The whole stream is read in one Read call sized to the stream length. This
                    // relies on the export stream reporting its full length.
                    Stream stream = rpt.ExportToStream(ExportFormatType.PortableDocFormat);
                    byteData = new byte[stream.Length];
                    stream.Read(byteData, 0, Convert.ToInt32(stream.Length));
                    byte[] byteArchivo = byteData;

                    // The service returns the signed document, or null. Null leads to the "No se
                    // firmó" message and clears the checkbox.
                    firmado = Globales.ServicioRemoto.mtd_cargar_documento_defaul(byteArchivo, "doc.pdf");

                    if (firmado != null)
                    {
                        string rutaDoc = null;
                        string nombre = "";
                        string asunto = "";
                        // idTipo "116" selects the calidad-migratoria file name, subject and
                        // wording. Any other value, including empty, uses the residence wording.
                        nombre = idTipo == "116" ? "Constancia-Cancelacion-Calidad-Migratoria.pdf" : "Constancia-Cancelacion-Residencia.pdf";
                        asunto = idTipo == "116" ? "CANCELACIÓN DE CALIDAD MIGRATORIA N° " + tramiteInmActual.NumeroTramite.ToString() : "CANCELACIÓN DE RESIDENCIA N° " + tramiteInmActual.NumeroTramite.ToString();
                        String message = "De nuestra consideración: <br/>" +
                                        "<br/>" +
                                        "Por medio del presente le comunicamos que su solicitud de "+(idTipo == "116" ? "Cancelación de Calidad Migratoria":"Cancelación de Residencia")+
                                        " ha sido aprobada, por lo cual se adjunta la orden de salida correspondiente." +
                                        "<br/>" +
                                        "<br/>" +
                                        "<br/>" +
                                        "<br/>" +
                                        "<br/>" +
                                        "Atentamente," +
                                        "<br/>" +
                                        "Oficina Central del Extranjero" +
                                        "<br/>"+
                                        "<br/>"+
                                        "IMPORTANTE: Este correo es informativo, favor no responder a esta dirección de correo, ya que no se encuentra habilitada para recibir mensajes.";

                        // An empty return string means the mail was sent. Any other text is the
                        // error shown to the user below.
                        string enviado = Globales.ServicioRemoto.EnvioCorreoImagenAdjunto(sEmail, message, firmado, nombre, rutaDoc, "", asunto, tramiteInmActual.NumeroTramite.ToString(), tramiteInmActual.IdTipoTramite);
                        if (enviado.Equals(""))
                        {
                            // Both outcomes lock the checkbox checked. A return of 0 is reported
                            // as fully registered, and anything else as sent but not recorded.
                            // Setting Checked to true raises no change event because the user
                            // already checked it.
                            int registrado = Globales.ServicioRemoto.ProrrogarRegisEnvioCorreoCanRe(tramiteInmActual.NumeroTramite.ToString());
                            if (registrado == 0)
                            {
                                chkEnviarOrdenSalida.Checked = true;
                                chkEnviarOrdenSalida.Enabled = false;
                                MessageBox.Show("Correo Enviado Correctamente a: " + sEmail.ToString() + ".", "Mensaje: ", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            else
                            {
                                chkEnviarOrdenSalida.Checked = true;
                                chkEnviarOrdenSalida.Enabled = false;
                                MessageBox.Show("Correo Enviado Correctamente a: " + sEmail.ToString() + ", pero no se registro.", "Mensaje: ", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                        else
                        {
                            MessageBox.Show(enviado.ToString(), "Mensaje: ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            // Setting Checked to false raises CheckedChanged again. With the box
                            // unchecked, that handler only rereads the Prorroga and does nothing
                            // else.
                            chkEnviarOrdenSalida.Checked = false;
                            return;
                        }
                    }
                    else
                    {
                        MessageBox.Show("No se firmó correctamente", "Mensaje: ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        chkEnviarOrdenSalida.Checked = false;
                    }
                }
                catch (Exception ex)
                {
                    // Exceptions from export, signing or mail go to the shared error reporter
                    // instead of propagating out of the click handler.
                    SimException.LanzarError(ex);
                    chkEnviarOrdenSalida.Checked = false;
                }
            }
            else
            {
                // Print path, taken on a plain button click. It shows the report in the preview
                // with the device selector visible.
                Impresion.Preliminar(new ParametrosDevice() { MostrarDevice = true }, rpt, this);
            }
        }
        /// <summary>
        /// Linear scan for the card with the greatest FechaInscripcion. When dates are equal, the
        /// earlier element in the list is kept. An empty list returns a fresh CarnetExtranjeria.
        /// </summary>
        public CarnetExtranjeria carnet(List<CarnetExtranjeria> lista)
        {
            CarnetExtranjeria objetivo = new CarnetExtranjeria();
            for (int i = 0; i < lista.Count; i++)
            {
                if (i == 0)
                {
                    objetivo = lista[i];
                }
                else if (lista[i].FechaInscripcion > objetivo.FechaInscripcion)
                {
                    objetivo = lista[i];
                }
            }
            return objetivo;
        }

        /// <summary>
        /// Builds the document label from the main identity document of the freshly reloaded
        /// person. PAS, CIP, DNI and PNA get a prefix. Any other type shows a warning and returns a
        /// row of dashes.
        /// </summary>
        private string NumPasaporte()
        {
            // Overwrites the shared Beneficiario with a server copy of the case's person, so later
            // reads see current data.
            Beneficiario = Globales.ServicioRemoto.PersonaLeer(tramiteInmActual.IdPersona);
            string numpas = "";
            string tipodoc = Beneficiario.IdDocIdentidad;
            string nropas = Beneficiario.NumDocIdentidad;
            if (Beneficiario.IdDocIdentidad == "PAS")
            {
                numpas = "Pasaporte " + nropas;
            }
            else if (Beneficiario.IdDocIdentidad == "CIP")
            {
                numpas = "CIP " + nropas;
            }
            else if (Beneficiario.IdDocIdentidad == "DNI")
            {
                numpas = "DNI " + nropas;
            }
            else if (Beneficiario.IdDocIdentidad == "PNA")
            {
                numpas = "PNA " + nropas;
            }
            else
            {
                MessageBox.Show("Por favor debería registrar el Tipo y Número de Documento principal de la persona", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                numpas = "------------------";
            }
            return numpas;
        }

        /// <summary>
        /// Saves the exit date. It validates the picker against m_fechaActual, warns about certain
        /// pending cases, and checks the ficha number and date. It then registers or updates the
        /// Prorroga and records the exit document on the case.
        /// </summary>
        private void cmdGrabar_Click(object sender, EventArgs e)
        {
            // Parses the picker's display text in the current culture. The rules below compare
            // only the date part.
            DateTime fecha = Convert.ToDateTime(ctlFechaSalida.Text);

            if (fecha.Date < m_fechaActual.Date)
            {
                MessageBox.Show("No se puede grabar con una fecha anterior a la fecha actual", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                ctlFechaSalida.Focus();
                return;
            }

            // Taken together, the checks accept only offsets of exactly 15 or 30 days. Negative
            // offsets, 0 to 14, 16 to 29, and over 30 are all rejected. For example, an offset of
            // 15 fails neither window; 20 fails the 16-to-29 window.
            if (fecha.Date >= m_fechaActual.Date.AddDays(0))
            {
                if (fecha.Date < m_fechaActual.Date.AddDays(15))
                {
                    MessageBox.Show("La fecha a registrar debe ser a 15 días de la fecha actual", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    ctlFechaSalida.Focus();
                    return;
                }
            }
            if (fecha.Date >= m_fechaActual.Date.AddDays(16))
            {
                if (fecha.Date < m_fechaActual.Date.AddDays(30))
                {
                    MessageBox.Show("La fecha a registrar debe ser de 15 días o 30 días en casos excepcionales a la fecha actual", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    ctlFechaSalida.Focus();
                    return;
                }
            }

            if (fecha.Date > m_fechaActual.Date.AddDays(30))
            {
                MessageBox.Show("No se puede registrar con una fecha superior a 30 días de la fecha actual", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                ctlFechaSalida.Focus();
                return;
            }
            // Only a notice: pending cases of type 58 for the same person are listed one message
            // each, and saving continues.
            m_tramiteinm = Globales.ServicioRemoto.TramiteInmListarPorPerson(Beneficiario.IdPersona);
            foreach (TramiteInm Item in m_tramiteinm)
            {
                if (Item.EstadoActual == "P" && Item.IdTipoTramite == 58)
                {
                    MessageBox.Show("AVISO: El Extranjero tiene el Trámite Nº " + Item.NumeroTramite + "\r\n" +
                                    "de " + Item.DescTipoTramite + " en Estado Pendiente" + "\r\n" +
                                    "Consultar con el área que realiza dicho trámite" + "\r\n" +
                                    "porque será cancelado", "Mensaje",
                                     MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }

            // New record of type "D" with Numero 0. The update branch below changes Numero to 1
            // before sending.
            Prorroga m_Prorroga = new Prorroga();
            m_Prorroga.Tipo = "D";
            // Because of the validation above, only 15 or 30 reach here. Dias stores whichever one
            // it is.
            long dias = DateAndTime.DateDiff(DateInterval.Day, m_fechaActual.Date, fecha.Date);
            if (dias == 15)
            {
                m_Prorroga.Dias = 15;
            }
            else if (dias == 30)
            {
                m_Prorroga.Dias = 30;
            }
            else
            {
                m_Prorroga.Dias = 0;
            }
            m_Prorroga.NumeroTramite = tramiteInmActual.NumeroTramite;
            m_Prorroga.FechaVencimiento = ctlFechaSalida.Value.Date;
            m_Prorroga.Numero = 0;
            // CargarDatosAdicionales fills ctlNroFicha with the case number. An empty field stops
            // the save before any server write.
            if (this.ctlNroFicha.Text != "")
            {
                m_Prorroga.IdDocumento = "FSD";
                m_Prorroga.NumeroDoc = tramiteInmActual.NumeroTramite;
            }
            else
            {
                MessageBox.Show("Ingrese el número de la Ficha de Salida para continuar.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // Compares against the text of the empty "00/00/0000" mask, so an unfilled ficha date
            // also stops the save.
            if (this.ctlFecFicha.Text.Equals("  /  /"))
            {
                MessageBox.Show("registre fecha de la Ficha de Salida para continuar.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            Prorroga m_prorrogaLeer;
            try
            {
                // With no stored Prorroga, a new one is registered. Otherwise the service gets
                // both the new and the stored record to apply the change.
                m_prorrogaLeer = Globales.ServicioRemoto.ProrrogaLeer(tramiteInmActual.NumeroTramite, true);
                if (m_prorrogaLeer == null)
                {
                    Globales.ServicioRemoto.ProrrogaRegistrar(m_Prorroga);                    
                }
                else
                {
                    m_Prorroga.Numero = 1;
                    Globales.ServicioRemoto.ProrrogaModificar(m_Prorroga, m_prorrogaLeer);
                }

                // Runs only after the Prorroga write succeeded. The ficha date is parsed from the
                // masked text, and a parse or service error goes to the catch.
                Globales.ServicioRemoto.TramiteInmActualizarDocumentoSalida(tramiteInmActual.NumeroTramite, Globales.ParametroMaestro["ID_DOC_SALIDADEF"], ctlNroFicha.Text, Convert.ToDateTime(ctlFecFicha.Text));
                MessageBox.Show("Se grabaron los datos con éxito", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception er)
            {
                SimException.LanzarError(er);
            }
        }

        /// <summary>
        /// Refreshes the case before a tab shows, choosing by the tab name. The data tab reloads
        /// stages and case. The stages tab reloads case and stages and locks a non-pending case.
        /// The payments tab computes the fine, loads payments and sets what may be edited.
        /// </summary>
        private void tabControl1_Selecting(object sender, TabControlCancelEventArgs e)
        {
            switch (tabControl1.SelectedTab.Name)
            {
                case "tabPage1":
                    // With no case loaded, the control is sent back to the first tab without a
                    // message.
                    if (tramiteInmActual == null)
                    {
                        this.tabControl1.SelectedIndex = 0;
                        break;
                    }

                    if (tramiteInmActual != null)
                    {
                        UT.CargarEtapas(tramiteInmActual);
                        ActualizarTramite();                        
                    }
                    break;
                case "tabPage2":
                    if (tramiteInmActual != null)
                    {
                        ActualizarTramite();
                        UE.CargarEtapas(tramiteInmActual);
                    }
                    else
                    {
                        MessageBox.Show("No hay un trámite seleccionado, no se pude mostrar Etapas del Trámite", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        this.tabControl1.SelectedIndex = 0;
                        break;
                    }
                    
                    // Any state other than "P" switches every sub-control to read-only mode.
                    if (tramiteInmActual.EstadoActual != "P")
                    {                        
                        UT.ActivarControlesporEstado(false);
                        UB.ActivarControlesporEstado(false);
                        UE.ControlEtapaModoLectura(true);
                        UP.ControlPagoModoLectura(true);
                    }
                    break;
                case "tabPage3":
                    if (tramiteInmActual != null)
                    {
                        // Grabar and exonerar are shown only when a beneficiary is known; the
                        // collection-order button stays hidden in both cases.
                        if (Beneficiario == null)
                        {
                            UP.MostrarGrabar = false;
                            UP.MostrarExonerar = false;
                            UP.MostrarOrdenCobranza = false;
                        }
                        else if (Beneficiario != null)
                        {
                            UP.MostrarGrabar = true;
                            UP.MostrarExonerar = true;
                            UP.MostrarOrdenCobranza = false;
                        }

                        // Must run before CargarPagos, which receives m_multa and m_diasMulta.
                        // These hold whatever the last DiasMulta call left if this call returns
                        // early.
                        DiasMulta();

                        UP.CargarPagos(tramiteInmActual, tipoCalidad, m_multa, m_diasMulta);

                        // Payments already entered make the grid read-only and disable every
                        // action, whatever the stage.
                        if (UP.PagosIngresados())
                        {
                            UP.SoloLecturaGrilla = true;
                            UP.HabilitarGrabar = false;
                            UP.HabilitarExonerar = false;
                            UP.HabilitarOrdenCobranza = false;
                        }
                        else
                        {
                            if (m_etapaActual != null)
                            {
                                // Editing is unlocked when the stage is beneficiary association
                                // and is initiated, or when it is neither. Other combinations keep
                                // the current settings.
                                if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"]) && m_etapaActual.Estado == ParametroModulo.ESTADO_INICIADA)
                                {
                                    UP.SoloLecturaGrilla = false;
                                    UP.HabilitarGrabar = true;
                                    UP.HabilitarExonerar = true;
                                    UP.HabilitarOrdenCobranza = false;
                                }
                                else if (m_etapaActual.IdEtapa != Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"]) && m_etapaActual.Estado != ParametroModulo.ESTADO_INICIADA)
                                {
                                    UP.SoloLecturaGrilla = false;
                                    UP.HabilitarGrabar = true;
                                    UP.HabilitarExonerar = true;
                                    UP.HabilitarOrdenCobranza = false;
                                }

                                // Evaluated last, so for these states it overrides any unlock made
                                // just above.
                                if (tramiteInmActual.EstadoActual == "B" ||
                                    tramiteInmActual.EstadoActual == "N" ||
                                    tramiteInmActual.EstadoActual == "D" ||
                                    tramiteInmActual.EstadoActual == "S" ||
                                    tramiteInmActual.EstadoActual == "E")
                                {
                                    //En caso tramites finalizados o aprobados, no permitir modificar los registros.
                                    UP.SoloLecturaGrilla = true;
                                    UP.HabilitarGrabar = false;
                                    UP.HabilitarExonerar = false;
                                    UP.HabilitarOrdenCobranza = false;

                                }
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show("No hay un trámite seleccionado, no se pude mostrar Etapas del Trámite", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        this.tabControl1.SelectedIndex = 0;
                    }
                    break;
            }
        }
        /// <summary>
        /// Cancels a stage approval when validarEtapas rejects the stage.
        /// </summary>
        private void userEtapas1_EtapasAprobar(object sender, TramiteInm tramiteInm, EtapaTramiteInm etapaActual, int tipoTramite, ref bool Cancelar)
        {
            if (!validarEtapas(etapaActual))
            {
                Cancelar = true;
            }
        }

        /// <summary>
        /// Refreshes m_persona and opens the requirements dialog for the case and the beneficiary's
        /// calidad, whether or not the case is marked complete. It dereferences Beneficiario, so a
        /// case without a person throws here.
        /// </summary>
        private void cmdDocumentosAdjuntos_Click(object sender, EventArgs e)
        {
            if (tramiteInmActual != null)
            {
                #region PersonaImpr
                if (!tramiteInmActual.Completo)
                {
                    m_persona = Globales.ServicioRemoto.PersonaLeer(tramiteInmActual.IdPersona);
                    FrmRequisito frm = new FrmRequisito(tramiteInmActual.NumeroTramite, Beneficiario.IdCalidad, false);
                    frm.ShowDialog();
                }
                else
                {
                    m_persona = Globales.ServicioRemoto.PersonaLeer(tramiteInmActual.IdPersona);
                    FrmRequisito frmreq = new FrmRequisito(tramiteInmActual.NumeroTramite, Beneficiario.IdCalidad, false);
                    frmreq.ShowDialog();
                }
                #endregion
            }

        }

        /// <summary>
        /// Reloads the case from the server before opening the route sheet and keeps that copy as
        /// tramiteInmActual.
        /// </summary>
        private void cmdHojaRuta_Click(object sender, EventArgs e)
        {
            if (tramiteInmActual != null)
            {
                tramiteInmActual = Globales.ServicioRemoto.TramiteInmLeer(tramiteInmActual.NumeroTramite, false);
                FrmHojaRuta frm = new FrmHojaRuta(tramiteInmActual);
                frm.ShowDialog();
            }

        }
        /// <summary>
        /// Warns when the foreigner's last inscription has no annual-fee payment at all, or none
        /// whose AnoPago string equals the current year. It shows the card number from the label.
        /// </summary>
        private void PagoTasaAnual()
        {
            bool pagoTasaAnual = false;
            DateTime fechaActu = Globales.ServicioRemoto.FechaActual();
            Extranjero extrangerito = Globales.ServicioRemoto.ExtranjeroLeer(tramiteInmActual.IdPersona);
            if (extrangerito != null)
            {
                int idInscripcionCE = Convert.ToInt32(extrangerito.UltimaInscripcion);
                List<PagoTasaAnual> listPagoTasaAnual = Globales.ServicioRemoto.PagoTasaAnualListarPorIdInscripcion(idInscripcionCE);
                if (listPagoTasaAnual.Count == 0)
                {
                    MessageBox.Show("Aún no se ha registrado el pago de TAE del CE Nro." + this.lblNroCE.Text + ".", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                foreach (PagoTasaAnual pagoTasa in listPagoTasaAnual)
                {
                    if (pagoTasa.AnoPago == fechaActu.Year.ToString())
                    {
                        pagoTasaAnual = true;
                        break;
                    }
                }

                if (!pagoTasaAnual)
                {
                    MessageBox.Show("Aún no se ha registrado el pago de TAE del CE Nro." + this.lblNroCE.Text + ".", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }
        private bool ValidarPersona()
        {
            bool Bandera = true;
            return Bandera;
        }

        /// <summary>
        /// Only stage id 12 has a rule here: it needs m_persona to be set. Every other stage
        /// passes.
        /// </summary>
        private bool validarEtapas(EtapaTramiteInm Etapa)
        {
            int m_idEtapa = Etapa.IdEtapa;
            if (m_idEtapa == 12 && m_persona == null)
            {
                MessageBox.Show("Para aprobar la Etapa de Asociacion de Beneficiario,\r\n El trámite debe estar asociado a una persona", "Alerte: ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Rereads the beneficiary's card into v_carnetExtranjeria, which the later validators and
        /// UE_EtapasAprobar use. It needs Beneficiario to be non-null.
        /// </summary>
        private bool ValidarPersonaCE()
        {
            v_carnetExtranjeria = Globales.ServicioRemoto.CarnetExtranjeriaLeer(Beneficiario.IdPersona);
            if (v_carnetExtranjeria == null)
            {
                return true;
            }
            if (v_carnetExtranjeria.NumeroCarnet == null)
            {
                return true;
            }
            return true;
        }
        /// <summary>
        /// Card shared by the validators and the approval handler. Each of them rereads it from the
        /// server before use.
        /// </summary>
        CarnetExtranjeria v_carnetExtranjeria = null;
        /// <summary>
        /// Shows a warning and returns false when no person is attached to the case.
        /// </summary>
        private bool ValidarExistePersona()
        {
            if (Beneficiario == null)
            {
                MessageBox.Show("El Trámite no tiene persona asociada, por favor asociar una persona", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }

        bool m_HayMulta = false;
        /// <summary>
        /// Calidad 286 always passes. Otherwise a calidad whose master type is "N" is rejected
        /// unless it is 287. With no beneficiary the method returns false and warns.
        /// </summary>
        private bool ValidarPersonaCM()
        {
            if (Beneficiario != null)
            {
                int calidad = Beneficiario.IdCalidad;
                if (calidad.ToString() != "286")
                {
                    if (Beneficiario.IdCalidad.ToString() != "287" && Globales.CalidadMigratoriaMaestro[Beneficiario.IdCalidad].Tipo == "N")
                    {
                        MessageBox.Show("Extranjero con Tipo de Calidad Migratoria Temporal no puede realizar este Trámite", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }
                }
                return true;
            }
            // Reached only without a beneficiary. It loads the case's attached documents into
            // colDocAdjuntos before warning.
            colDocAdjuntos = Globales.ServicioRemoto.DocumentoAdjuntoListarPorNroTramite(tramiteInmActual.NumeroTramite);
            if (Beneficiario == null)
            {
                MessageBox.Show("El Trámite no tiene persona asociada, por favor asociar una persona", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            return false;
        }
        /// <summary>
        /// Returns false, with a warning, only when there is no beneficiary. With one, it rereads
        /// the card into v_carnetExtranjeria and returns true.
        /// </summary>
        private bool ValidarPersonaFCE()
        {
            if (Beneficiario != null)
            {
                v_carnetExtranjeria = Globales.ServicioRemoto.CarnetExtranjeriaLeer(Beneficiario.IdPersona);
                if (v_carnetExtranjeria != null)
                {
                    if (v_carnetExtranjeria.FechaCaducidad >= m_fechaActual)
                    {
                        return true;
                    }
                    else if (v_carnetExtranjeria.FechaCaducidad <= m_fechaActual)
                    {
                        return true;
                    }
                }
                else
                {
                    if (v_carnetExtranjeria == null)
                    {
                        return true;
                    }
                }
                return true;
            }
            MessageBox.Show("El Trámite no tiene persona asociada, por favor asociar una persona", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return false;
        }
        /// <summary>
        /// With a card, listed calidades and any non-null FechaVencRes pass. A null FechaVencRes
        /// makes both comparisons false, so an unlisted calidad then returns false. No card returns
        /// true, and no beneficiary warns and returns false.
        /// </summary>
        private bool ValidarPersonaFVR()
        {
            if (Beneficiario != null)
            {
                v_carnetExtranjeria = Globales.ServicioRemoto.CarnetExtranjeriaLeer(Beneficiario.IdPersona);
                if (v_carnetExtranjeria != null)
                {
                    if ((Globales.CalidadMigratoriaMaestro[Beneficiario.IdCalidad].Descripcion == "INMIGRANTE" || Globales.CalidadMigratoriaMaestro[Beneficiario.IdCalidad].Descripcion == "PERMANENTE") ||
                        Beneficiario.IdCalidad == 216 || Beneficiario.IdCalidad == 217 || Beneficiario.IdCalidad == 218 || Beneficiario.IdCalidad == 219 ||
                        Beneficiario.IdCalidad == 220 || Beneficiario.IdCalidad == 221 || Beneficiario.IdCalidad == 222 || Beneficiario.IdCalidad == 223 ||
                        Beneficiario.IdCalidad == 224 || Beneficiario.IdCalidad == 225 || Beneficiario.IdCalidad == 88 || Beneficiario.IdCalidad == 83 || 
                        Beneficiario.IdCalidad == 312 || Beneficiario.IdCalidad == 314 || Beneficiario.IdCalidad == 315 || Beneficiario.IdCalidad == 332)
                    {
                        return true;
                    }
                    else if (v_carnetExtranjeria.FechaVencRes >= m_fechaActual)
                    {
                        return true;
                    }
                    else if (v_carnetExtranjeria.FechaVencRes <= m_fechaActual)
                    {
                        return true;
                    }
                }
                else
                {
                    if (v_carnetExtranjeria == null)
                    {
                        return true;
                    }
                }
                return false;
            }
            MessageBox.Show("El Trámite no tiene persona asociada, por favor asociar una persona", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return false;
        }
        /// <summary>
        /// Evaluated left to right with short-circuit, so FVR and CM run only if FCE passed. At
        /// most one no-person warning is shown.
        /// </summary>
        private bool validaDatosExpediente()
        {
            if (!ValidarPersonaFCE() || !ValidarPersonaFVR() || !ValidarPersonaCM())
            {
                return false;
            }
            return true;
        }
        private List<DocumentoAdjunto> colDocAdjuntos = null;
        Torbeto.Sim.Entidad.CarnetExtranjeria m_carnetExt = null;
        /// <summary>
        /// Fills the card group, passport and ficha fields for case types 66 and 116 only. The
        /// residence expiry comes from the card, or from the last entry plus its permanence when
        /// there is no card or foreigner record. A stored Prorroga then overrides expiry and ficha
        /// fields. A Permiso replaces the ficha number.
        /// </summary>
        private void CargarDatosAdicionales(int TipoTra)
        {
            DateTime fechaActual = Globales.ServicioRemoto.FechaActual();
            if (Beneficiario != null)
            {
                m_persona = Globales.ServicioRemoto.PersonaLeer(Beneficiario.IdPersona);
                if (m_persona != null)
                {
                    // Other type ids leave every field untouched.
                    if (TipoTra == 66 || TipoTra == 116)
                    {
                        Torbeto.Sim.Entidad.CarnetExtranjeria m_carnet = Globales.ServicioRemoto.CarnetExtranjeriaLeer(m_persona.IdPersona);
                        if (m_carnet == null)
                        {
                            if (m_persona != null)
                            {
                                #region CARGAR DATOS DEL EXTRANJERO
                                // No-card path: reads the foreigner record and the latest
                                // movement. A latest movement of type "S" only triggers a warning.
                                m_extranjero = Globales.ServicioRemoto.ExtranjeroLeer(tramiteInmActual.IdPersona);
                                m_movmigraLista = Globales.ServicioRemoto.MovMigraListarPorPersonaTop(tramiteInmActual.IdPersona, 1);
                                string idMov;
                                if (m_movmigraLista != null && m_movmigraLista.Count > 0)
                                {
                                    idMov = m_movmigraLista[0].IdMovMigratorio;
                                    m_movmigra = Globales.ServicioRemoto.MovMigraLeer(idMov);
                                    if (m_movmigra.Tipo == "S")
                                    {
                                        MessageBox.Show("La Persona no tiene registro de Entrada al País", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                else
                                {
                                    m_movmigra = null;
                                }
                                if (m_extranjero != null)
                                {
                                    CarnetExtranjeria m_carnetLast = Globales.ServicioRemoto.CarnetExtranjeriaLeer(m_extranjero.IdPersona);
                                    List<MovMigra> lmovmigra = new List<MovMigra>();
                                    List<MovMigra> lmovmigraTotales = Globales.ServicioRemoto.MovMigraListarPorPersona(m_extranjero.IdPersona);
                                }
                                else
                                {
                                    if (m_movmigraLista != null)
                                    {
                                        if (m_movmigraLista.Count > 0)
                                        {
                                            if (m_movmigra != null)
                                            {
                                                // Expiry equals control date plus permanence days.
                                                // For example, a control date plus 90 days of
                                                // permanence is written with Convert.ToString, so
                                                // the label carries a full date-time text.
                                                DateTime fecha = m_movmigra.FechaControl;
                                                DateTime fechaMovmigra = m_movmigra.FechaControl;
                                                double permanencia = m_movmigra.Permanencia;
                                                DateTime fechav = fechaMovmigra.AddDays(permanencia);
                                                lblCeFvencRes.Text = Convert.ToString(fechav);
                                            }
                                        }
                                    }
                                }

                                m_movmigraLista = Globales.ServicioRemoto.MovMigraListarPorPersonaTop(m_persona.IdPersona, 1);
                                #endregion
                            }
                        }
                        else
                        {
                            int numeroLetras = m_carnet.NumeroCarnet.Trim().Length;
                            // Card path: the labels take number and dates from the card record.
                            lblNroCE.Text = m_carnet.NumeroCarnet;
                            lblCeFexp.Text = m_carnet.FechaEmision.ToShortDateString();
                            lblCeFexpir.Text = m_carnet.FechaCaducidad.ToShortDateString();
                            lblCeFinsc.Text = m_carnet.FechaInscripcion.ToShortDateString();
                            // A null FechaVencRes leaves the label empty. DiasMulta then reports a
                            // missing expiry and sets no fine.
                            lblCeFvencRes.Text = m_carnet.FechaVencRes == null ? "" : Convert.ToDateTime(m_carnet.FechaVencRes).ToShortDateString();
                        }

                        #region
                        // Reloads the latest movement for both paths. DiasMulta later reads this
                        // list.
                        m_movmigraLista = Globales.ServicioRemoto.MovMigraListarPorPersonaTop(m_persona.IdPersona, 1);

                        if (m_movmigraLista != null && m_movmigraLista.Count > 0)
                        {
                            string idMov = m_movmigraLista[0].IdMovMigratorio;
                            m_movmigra = Globales.ServicioRemoto.MovMigraLeer(idMov);
                        }
                        else
                        {
                            m_movmigra = null;
                        }

                        m_persona = Globales.ServicioRemoto.PersonaLeer(m_persona.IdPersona);
                        if (m_persona != null)
                        {
                            // An active PAS document supplies the passport number. The last active
                            // one in the list wins.
                            List<DocPersona> listadoc = Globales.ServicioRemoto.DocumentoPersonaListarPorPersona(m_persona.IdPersona);
                            if (listadoc != null && listadoc.Count > 0)
                            {
                                foreach (DocPersona DocumentoPersona in listadoc)
                                {
                                    if (DocumentoPersona.IdDocumento == "PAS")
                                    {
                                        if (DocumentoPersona.Activo)
                                        {
                                            lblNroPas.Text = DocumentoPersona.Numero;
                                        }
                                    }
                                }
                                // Without such a document, the fallback order is latest movement
                                // document, then the person's UltimoPasaporte, then empty.
                                if (lblNroPas.Text == null || lblNroPas.Text == "")
                                {
                                    if (m_movmigra != null)
                                    {
                                        lblNroPas.Text = m_movmigra.NumeroDoc;
                                    }
                                    else if (m_persona.UltimoPasaporte != null && m_persona.UltimoPasaporte != "")
                                    {
                                        lblNroPas.Text = m_persona.UltimoPasaporte;
                                    }
                                    else
                                    {
                                        this.lblNroPas.Text = "";
                                    }
                                }
                            }
                            else
                            {
                                if (m_movmigra != null)
                                {
                                    lblNroPas.Text = m_movmigra.NumeroDoc;
                                }
                                else if (m_persona.UltimoPasaporte != null && m_persona.UltimoPasaporte != "")
                                {
                                    lblNroPas.Text = m_persona.UltimoPasaporte;
                                }
                                else
                                {
                                    this.lblNroPas.Text = "";
                                }
                            }
                        }
                        else
                        {
                            MessageBox.Show("No existe Persona Asociada.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        #endregion
                        // The existing Prorroga drives the ficha fields and the exit picker.
                        Prorroga prorog = Globales.ServicioRemoto.ProrrogaLeer(tramiteInmActual.NumeroTramite, true);
                        if (prorog != null)
                        {
                            ctlNroFicha.Text = tramiteInmActual.NumeroTramite;
                            if (tramiteInmActual.FechaDocSalida == null)
                            {
                                ctlFecFicha.Text = fechaActual.ToShortDateString();
                            }
                            else
                            {
                                ctlFecFicha.Text = tramiteInmActual.FechaDocSalida.ToString();
                            }
                            ctlFechaSalida.Value = prorog.FechaVencimiento.Date;
                            // From here the label shows the Prorroga expiry. DiasMulta's 90-day
                            // window and its no-card branch, and UE_EtapasAprobar's overdue
                            // checks, read this text.
                            lblCeFvencRes.Text = Convert.ToString(prorog.FechaVencimiento.ToShortDateString());

                            // Setting Checked to true raises CheckedChanged. That handler sees
                            // EnvioCorreo already true and does nothing, so loading never resends
                            // mail.
                            if (prorog.EnvioCorreo)
                            {
                                chkEnviarOrdenSalida.Checked = prorog.EnvioCorreo;
                                chkEnviarOrdenSalida.Enabled = false;
                            }
                            else
                            {
                                chkEnviarOrdenSalida.Enabled = true;
                            }


                        }
                        else
                        {
                            // With nothing stored, the form proposes today plus 15. That is one of
                            // the two offsets cmdGrabar_Click accepts.
                            ctlNroFicha.Text = tramiteInmActual.NumeroTramite;//Numerador de Fichas de Salida
                            ctlFecFicha.Text = fechaActual.ToShortDateString();
                            ctlFechaSalida.Value = fechaActual.AddDays(15);
                        }

                        if (tramiteInmActual == null)
                        {
                            return;
                        }
                        // When a Permiso exists, ctlNroFicha is overwritten with the case's
                        // NroDocSalida.
                        m_permiso = Globales.ServicioRemoto.PermisoLeer(tramiteInmActual.NumeroTramite, false);
                        if (m_permiso != null)
                        {
                            //Importante debe coincidir el tipo con el parámetro de base de datos
                            Globales.ServicioRemoto.NumeradorInmLeer(Globales.DependenciaConfigurada, m_fechaActual.Year.ToString(), "CAN");
                            if (tramiteInmActual.NroDocSalida != null || tramiteInmActual.NroDocSalida != "")
                            {
                                ctlNroFicha.Text = tramiteInmActual.NroDocSalida;
                            }
                            else
                            {
                                ctlNroFicha.Text = "";
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Case shown on the form. It is null before a case loads and after UT_LimpiarControles.
        /// Most handlers dereference it without a check.
        /// </summary>
        TramiteInm tramiteInmActual;


        /// <summary>
        /// Reloads the case from the server and replays the load handler so that every enabling
        /// rule is re-evaluated. tramiteInmActual must not be null.
        /// </summary>
        private void ActualizarTramite()
        {
            tramiteInmActual = Globales.ServicioRemoto.TramiteInmLeer(tramiteInmActual.NumeroTramite, false);
            m_etapaActual = UE.EtapaActual(tramiteInmActual);
            UT_TramiteCargado(UT, tramiteInmActual);
            UT.ActualilizarEstadoTramite();
        }

        private void ActivarControles(Boolean estado)
        {
            this.grupoCE.Enabled = estado;
            groupBox2.Enabled = estado;
        }

        /// <summary>
        /// Person of the loaded case. UT_TramiteCargado and UB_UsusarioCambiado set it, and
        /// NumPasaporte reloads it.
        /// </summary>
        Persona Beneficiario;
        /// <summary>
        /// Current stage, from UE.EtapaActual. The enabling rules in UT_TramiteCargado and the
        /// payments tab read it.
        /// </summary>
        EtapaTramiteInm m_etapaActual;

        /// <summary>
        /// Called on every case load and by ActualizarTramite. It stores case and person, and loads
        /// UB, UE and the extra data. It then applies enabling rules in order: state first, then
        /// stage pairs, then the non-pending lock again, then the closed-state print lock. A later
        /// block overrides an earlier one for the same control.
        /// </summary>
        private void UT_TramiteCargado(object sender, TramiteInm m_tramiteInm)
        {
            tramiteInmActual = m_tramiteInm;
            Beneficiario = Globales.ServicioRemoto.PersonaLeer(tramiteInmActual.IdPersona);


            if (Beneficiario != null)
            {
                tipoCalidad = Globales.CalidadMigratoriaMaestro[Beneficiario.IdCalidad].Tipo;
            }


            if (tramiteInmActual != null)
            {
                // UB is loaded before the stage is computed. UB.CargarEtapa then receives that
                // stage before the extra data fills the labels.
                UB.CargarDatosPersona(tramiteInmActual);
                m_etapaActual = UE.EtapaActual(tramiteInmActual);
                UB.CargarEtapa(m_etapaActual);
                UE.ControlEtapaModoLectura(false);
                UB.ActivarControlesporEstado(true);
                UT.ActivarControlesporEstado(true);
                CargarDatosAdicionales(tramiteInmActual.IdTipoTramite);
                // Locks everything for a non-pending case and hides the send checkbox. The
                // approved block below shows it again.
                if (tramiteInmActual.EstadoActual != ParametroModulo.ESTADO_PENDIENTE)
                {
                    UT.ActivarControlesporEstado(false);
                    UB.ActivarControlesporEstado(false);
                    UE.ControlEtapaModoLectura(true);
                    UP.ControlPagoModoLectura(true);
                    ctlNroFicha.Enabled = false;
                    ctlFechaSalida.Enabled = false;
                    this.cmdGrabar.Enabled = false;
                    this.cmdActDatExt.Enabled = false;
                    this.chkEnviarOrdenSalida.Visible = false;
                    UE.RetroEMostrar(false);
                }

                if (tramiteInmActual.EstadoActual == ParametroModulo.ESTADO_PENDIENTE)
                {
                    this.chkEnviarOrdenSalida.Visible = false;
                    UB.HabilitaAsocBen(false);
                    UE.ControlEtapaModoLectura(false);
                    UP.ControlPagoModoLectura(false);
                    UE.RetroEMostrar(true);
                }

                // An approved case can print the ficha and send the order. Every editing control
                // stays off.
                if (tramiteInmActual.EstadoActual == ParametroModulo.ESTADO_APROBADO)
                {
                    UB.HabilitaAsocBen(false);
                    UE.ControlEtapaModoLectura(true);
                    UP.ControlPagoModoLectura(true);
                    cmdHojaRuta.Enabled = false;
                    this.cmdFichaSalida.Enabled = true;
                    UE.RetroEMostrar(false);

                    this.ctlNroFicha.ReadOnly = true;//Numerador de Fichas de Salida
                    this.ctlFechaSalida.Enabled = false;
                    cmdResolucion.Enabled = false;
                    this.cmdGrabar.Enabled = false;
                    this.ctlFecFicha.Enabled = false;
                    this.chkEnviarOrdenSalida.Visible = true;
                }
                // m_etapaActual is dereferenced without a check, so UE.EtapaActual must return a
                // stage for any loaded case.
                if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"]) && m_etapaActual.Estado == ParametroModulo.ESTADO_INICIADA)
                {
                    UB.HabilitaAsocBen(false);
                    if (Beneficiario != null)
                    {
                        this.cmdActDatExt.Enabled = true;
                        cmdFichaSalida.Enabled = false;
                    }
                }
                if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"]) && m_etapaActual.Estado == ParametroModulo.ESTADO_FINALIZADA)
                {
                    UB.HabilitaAsocBen(false);
                    btnDocumentosAdjuntos.Enabled = true;
                }
                if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ACTDATBEN"]) && m_etapaActual.Estado == ParametroModulo.ESTADO_INICIADA)
                {
                    UB.HabilitaAsocBen(false);
                    if (Beneficiario != null)
                    {
                        this.cmdActDatExt.Enabled = true;
                    }
                }
                if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ACTDATBEN"]) && m_etapaActual.Estado == ParametroModulo.ESTADO_FINALIZADA)
                {
                    UB.HabilitaAsocBen(false);
                    if (Beneficiario != null)
                    {
                        this.cmdActDatExt.Enabled = false;
                    }
                }
                if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_CONFOR_SUB_DINM"]) && m_etapaActual.Estado == ParametroModulo.ESTADO_INICIADA)
                {
                    UB.HabilitaAsocBen(false);
                    this.ctlNroFicha.ReadOnly = true;//Numerador de Fichas de Salida
                    this.ctlFechaSalida.Enabled = true;
                    cmdResolucion.Enabled = true;
                    this.cmdGrabar.Enabled = true;
                    this.cmdFichaSalida.Enabled = true;
                    this.ctlFecFicha.Enabled = true;
                    if (Beneficiario != null)
                    {
                        this.cmdActDatExt.Enabled = true;
                    }
                }
                if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_CONFOR_SUB_DINM"]) && m_etapaActual.Estado == ParametroModulo.ESTADO_FINALIZADA)
                {
                    UB.HabilitaAsocBen(false);
                    this.ctlNroFicha.ReadOnly = true;//Numerador de Fichas de Salida
                    this.ctlFechaSalida.Enabled = false;
                    cmdResolucion.Enabled = false;
                    this.cmdGrabar.Enabled = false;
                    this.cmdFichaSalida.Enabled = false;
                    this.ctlFecFicha.Enabled = false;
                    if (Beneficiario != null)
                    {
                        this.cmdActDatExt.Enabled = false;
                    }
                }

                if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_PAGO_FECHA_RD"]) && m_etapaActual.Estado == ParametroModulo.ESTADO_INICIADA)
                {
                    UB.HabilitaAsocBen(false);
                    this.ctlNroFicha.ReadOnly = true;//Numerador de Fichas de Salida
                    this.ctlFechaSalida.Enabled = true;
                    cmdResolucion.Enabled = true;
                    this.cmdGrabar.Enabled = true;
                    this.cmdFichaSalida.Enabled = true;
                    this.ctlFecFicha.Enabled = true;
                }

                if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_PAGO_FECHA_RD"]) && m_etapaActual.Estado == ParametroModulo.ESTADO_FINALIZADA)
                {
                    this.cmdFichaSalida.Enabled = true;
                }

                // Repeated after the stage blocks, so a stage rule cannot re-enable save or date
                // editing on a non-pending case. cmdFichaSalida keeps the value the blocks gave
                // it.
                if (tramiteInmActual.EstadoActual != ParametroModulo.ESTADO_PENDIENTE)
                {
                    UT.ActivarControlesporEstado(false);
                    UB.ActivarControlesporEstado(false);
                    UE.ControlEtapaModoLectura(true);
                    UP.ControlPagoModoLectura(true);
                    ctlNroFicha.Enabled = false;
                    ctlFechaSalida.Enabled = false;
                    this.cmdGrabar.Enabled = false;
                    this.cmdActDatExt.Enabled = false;
                    UE.RetroEMostrar(false);
                }

                // These five states always lose the print button, even when a stage block enabled
                // it.
                if (tramiteInmActual.EstadoActual == "B"
                    || tramiteInmActual.EstadoActual == "N"
                    || tramiteInmActual.EstadoActual == "D"
                    || tramiteInmActual.EstadoActual == "S"
                    || tramiteInmActual.EstadoActual == "E")
                {
                    cmdFichaSalida.Enabled = false;
                }
            }
        }
        /// <summary>
        /// Only records the case that UB reports. No controls are refreshed here.
        /// </summary>
        private void UB_TramiteCargado(object sender, TramiteInm tramiteInm)
        {
            tramiteInmActual = tramiteInm;

        }
        /// <summary>
        /// Clears UB, UE and UP, both group boxes, the card labels and the fine state. Handlers
        /// that need tramiteInmActual have nothing to work on until UT loads a new case.
        /// </summary>
        private void UT_LimpiarControles(object sender, ref Boolean Cancelar)
        {
            UB.LimpiarControlBeneficiario();
            Funciones.LimpiarControles(grupoCE, true, true, true);
            Funciones.LimpiarControles(groupBox2, true, true, true);
            grupoCE.Enabled = true;
            groupBox2.Enabled = true;
            tramiteInmActual = null;
            UE.LimpiarControlEtapas();
            UT.ActivarControlesporEstado(true);
            UB.ActivarControlesporEstado(true);
            UB.InicializarVariablesBeneficiario();
            UE.InicializarVariablesEtapas();
            UP.InicializarVariablesPagos();
            tramiteInmActual = null;
            m_multa = false;
            m_diasMulta = 0;
            this.cmdActDatExt.Enabled = false;
            lblCeFvencRes.Text = "";
            lblCeFexpir.Text = "";
            lblNroPas.Text = "";
            lblCeFinsc.Text = "";
            lblCeFexp.Text = "";
            lblNroCE.Text = "";
        }
        /// <summary>
        /// For every stage except reception, registering requires the card and expediente
        /// validators to pass. UB then receives the stage.
        /// </summary>
        private void UE_EtapasRegistrar(object sender, TramiteInm tramiteInm, EtapaTramiteInm etapaActual, int tipoTramite, ref Boolean Cancelar)
        {
            if (etapaActual.IdEtapa != Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_RECEPCION_DINM"]))
            {
                if (!ValidarPersonaCE())
                {
                    Cancelar = true;
                    return;
                }
                if (!validaDatosExpediente())
                {
                    Cancelar = true;
                    return;
                }
                UB.CargarEtapa(etapaActual);
            }
        }
        /// <summary>
        /// Applies control enabling after a stage is registered, keyed by stage and state.
        /// Initiating the conformity stage also opens the requirements dialog, which needs
        /// Beneficiario to be set.
        /// </summary>
        private void UE_EtapasRegistro(object sender, TramiteInm tramiteInm, EtapaTramiteInm etapaActual, int tipoTramite, ref Boolean Cancelar)
        {
            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"]))
            {
                if (etapaActual.Estado == ParametroModulo.ESTADO_INICIADA)
                {
                    UB.HabilitaAsocBen(false);
                }
            }
            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ACTDATBEN"]))
            {
                if (etapaActual.Estado == ParametroModulo.ESTADO_INICIADA)
                {
                    if (Beneficiario != null)
                    {
                        this.cmdActDatExt.Enabled = true;
                    }

                }
                if (etapaActual.Estado == ParametroModulo.ESTADO_FINALIZADA)
                {

                    this.cmdActDatExt.Enabled = false;

                }
            }

            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_CONFOR_SUB_DINM"]))
            {
                if (etapaActual.Estado == ParametroModulo.ESTADO_INICIADA)
                {
                    this.cmdActDatExt.Enabled = false;
                    this.ctlNroFicha.ReadOnly = true;//Numerador de Fichas de Salida
                    this.ctlFechaSalida.Enabled = true;
                    cmdResolucion.Enabled = true;
                    this.cmdGrabar.Enabled = true;
                    this.cmdFichaSalida.Enabled = true;
                    this.ctlFecFicha.Enabled = true;
                    if (tramiteInmActual != null)
                    {
                        if (!tramiteInmActual.Completo)
                        {
                            FrmRequisito frm = new FrmRequisito(tramiteInmActual.NumeroTramite, Beneficiario.IdCalidad, false);
                            frm.ShowDialog();
                        }
                        else
                        {
                            m_persona = Globales.ServicioRemoto.PersonaLeer(tramiteInmActual.IdPersona);
                            FrmRequisito frmreq = new FrmRequisito(tramiteInmActual.NumeroTramite, Beneficiario.IdCalidad, false);
                            frmreq.ShowDialog();

                        }
                    }
                }
            }
        }
        /// <summary>
        /// Runs before a stage is approved. It requires a person, the card check and the expediente
        /// validators. At association it may compute the fine and show the payments tab. At the
        /// payment/date stage it requires full payment and a saved Prorroga, and cancels with a tab
        /// switch otherwise.
        /// </summary>
        private void UE_EtapasAprobar(object sender, TramiteInm tramiteInm, EtapaTramiteInm etapaActual, int tipoTramite, ref Boolean Cancelar)
        {
            if (!ValidarExistePersona())
            {
                Cancelar = true;
                return;
            }
            if (!ValidarPersonaCE())
            {
                Cancelar = true;
                return;
            }
            if (!validaDatosExpediente())
            {
                Cancelar = true;
                return;
            }
            int m_idEtapa = etapaActual.IdEtapa;
            int recep = Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_RECEPCION_DINM"]);
            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"]))
            {
                if (etapaActual.Estado == ParametroModulo.ESTADO_INICIADA)
                {
                    v_carnetExtranjeria = Globales.ServicioRemoto.CarnetExtranjeriaLeer(Beneficiario.IdPersona);
                    if (v_carnetExtranjeria != null)
                    {
                        // A fine check is needed only when the card has an expiry, the calidad is
                        // not in the listed set, and the label date is before m_fechaActual. The
                        // label is parsed here, so it must hold a date.
                        if (v_carnetExtranjeria.FechaVencRes != null && !(Globales.CalidadMigratoriaMaestro[Beneficiario.IdCalidad].Descripcion == "INMIGRANTE" || Globales.CalidadMigratoriaMaestro[Beneficiario.IdCalidad].Descripcion == "PERMANENTE") &&
                                                                        !(Beneficiario.IdCalidad == 216 || Beneficiario.IdCalidad == 217 || Beneficiario.IdCalidad == 218 || Beneficiario.IdCalidad == 219 || Beneficiario.IdCalidad == 220 || Beneficiario.IdCalidad == 221 ||
                                                                        Beneficiario.IdCalidad == 222 || Beneficiario.IdCalidad == 223 || Beneficiario.IdCalidad == 224 || Beneficiario.IdCalidad == 225 || Beneficiario.IdCalidad == 88 || Beneficiario.IdCalidad == 83 ||
                                                                        Beneficiario.IdCalidad == 312 || Beneficiario.IdCalidad == 314 || Beneficiario.IdCalidad == 315)
                                                                        && Convert.ToDateTime(lblCeFvencRes.Text) < m_fechaActual)
                        {
                            DiasMulta();
                            UP.CargarPagos(tramiteInmActual, tipoCalidad, m_multa, m_diasMulta);
                            this.tabControl1.SelectedIndex = 2;
                            // Payments already entered end the handler without cancelling and
                            // return to the first tab. Otherwise the payments tab stays open and
                            // the handler continues.
                            if (UP.PagosIngresados())
                            {
                                MessageBox.Show("El Beneficiario Pago su Multa", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                Cancelar = false;
                                this.tabControl1.SelectedIndex = 0;
                                return;
                            }
                        }
                    }
                    else
                    {
                        if (lblCeFvencRes.Text != "" && Convert.ToDateTime(lblCeFvencRes.Text) < m_fechaActual)
                        {
                            DiasMulta();
                            UP.CargarPagos(tramiteInmActual, tipoCalidad, m_multa, m_diasMulta);
                            this.tabControl1.SelectedIndex = 2;
                            if (UP.PagosIngresados())
                            {
                                MessageBox.Show("El Beneficiario Pago su Multa", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                Cancelar = false;
                                this.tabControl1.SelectedIndex = 0;
                                return;
                            }
                        }
                    }
                    if (Beneficiario != null)
                    {
                        this.cmdActDatExt.Enabled = true;
                    }

                }
            }
            Prorroga m_prorroga;
            // Approval is cancelled and the user sent to payments when UP reports the total not
            // entered. A missing Prorroga cancels it too and sends the user to the first tab.
            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_PAGO_FECHA_RD"]))
            {
                if (etapaActual.Estado == ParametroModulo.ESTADO_INICIADA)
                {
                    DiasMulta();

                    UP.CargarPagos(tramiteInmActual, tipoCalidad, m_multa, m_diasMulta);
                    if (!UP.PagosTotalIngresados())
                    {
                        Cancelar = true;
                        this.tabControl1.SelectedIndex = 2;
                        return;
                    }
                    m_prorroga = Globales.ServicioRemoto.ProrrogaLeer(tramiteInmActual.NumeroTramite, true);
                    if (m_prorroga == null)
                    {
                        MessageBox.Show("Primero Grabe la permanencia.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        Cancelar = true;
                        this.tabControl1.SelectedIndex = 0;
                        return;
                    }
                    ctlNroFicha.ReadOnly = true;//Numerador de Fichas de Salida
                    ctlFechaSalida.Enabled = true;
                    cmdResolucion.Enabled = true;
                    cmdGrabar.Enabled = true;
                    this.cmdFichaSalida.Enabled = true;
                    this.ctlFecFicha.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Runs after a stage is approved. It updates UB and the enabling. When the payment/date
        /// stage is finalized, it records the evaluator and cancels the person's older pending
        /// cases. It then leaves only printing enabled.
        /// </summary>
        private void UE_EtapasAprobo(object sender, TramiteInm tramiteInm, EtapaTramiteInm etapaActual, int tipoTramite, ref Boolean Cancelar)
        {
            UB.CargarEtapa(etapaActual);
            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"]))
            {
                if (etapaActual.Estado == ParametroModulo.ESTADO_INICIADA)
                {
                    UB.HabilitaAsocBen(false);
                    if (Beneficiario != null)
                    {
                        this.cmdActDatExt.Enabled = true;
                    }
                }
            }
            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ACTDATBEN"]))
            {
                if (etapaActual.Estado == ParametroModulo.ESTADO_FINALIZADA)
                {
                    this.cmdActDatExt.Enabled = false;
                }

            }

            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_PAGO_FECHA_RD"]) && etapaActual.Estado == ParametroModulo.ESTADO_FINALIZADA)
            {
                char estado = 'A';
                DateTime fechaEvaluacion = fechaActu;
                int idOperador = Globales.UsuarioActual.IdOperador;

                // An empty card-number label stops the closing steps before anything is written.
                if (lblNroCE.Text.Trim() == "")
                {
                    MessageBox.Show("No tiene un Carné de Extranjeria asociado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                if (tramiteInmActual != null)
                {
                    Globales.ServicioRemoto.ActualizarRevisorEval(tramiteInmActual.NumeroTramite, idOperador, fechaEvaluacion, estado);
                }

                m_tramiteinm = Globales.ServicioRemoto.TramiteInmListarPorPerson(Beneficiario.IdPersona);
                m_tramitelistar = Globales.ServicioRemoto.TramiteListarxPorPersona(Beneficiario.IdPersona);

                // Another pending case is cancelled, and its pending expediente deleted, only when
                // its registration date is strictly earlier. For example, a case from three days
                // before the current one is cancelled; one from the same day is kept.
                foreach (TramiteInm Item in m_tramiteinm)
                {
                    if (Item.EstadoActual == ParametroModulo.ESTADO_PENDIENTE && Item.NumeroTramite != tramiteInmActual.NumeroTramite)
                    {
                        DateTime fecha = Item.FechaHora;
                        if (fecha.Date < tramiteInmActual.FechaHora.Date)
                        {
                            Globales.ServicioRemoto.CancelarTodosTramitesPendientes(Beneficiario.IdPersona, Item.NumeroTramite);
                            m_expediente = Globales.ServicioRemoto.ExpedienteLeerPorNumeroTramiteSimple(Item.NumeroTramite);
                            Globales.ServicioRemoto.ExpedientePendientesEliminar(m_expediente.NumeroExpediente);
                        }
                    }
                }

                this.ctlNroFicha.ReadOnly = true;//Numerador de Fichas de Salida
                this.ctlFechaSalida.Enabled = false;
                cmdResolucion.Enabled = false;
                this.cmdGrabar.Enabled = false;
                this.cmdFichaSalida.Enabled = true;
                this.ctlFecFicha.Enabled = false;
            }
        }
        /// <summary>
        /// Reloads the card data for the newly chosen person. tramiteInmActual must already be set
        /// because its type is read here.
        /// </summary>
        private void UB_UsusarioCambiado(object sender, Persona persona, Extranjero extranjero, ref Boolean Cancelar)
        {
            this.Beneficiario = persona;
            Funciones.LimpiarControles(grupoCE, true, false, true);
            CargarDatosAdicionales(tramiteInmActual.IdTipoTramite);
            UE.ControlEtapaModoLectura(false);
            UB.ActivarControlesporEstado(true);
            UT.ActivarControlesporEstado(true);
        }

        /// <summary>
        /// Sets the case type on UT, UP and UE from idTipo, shows denegar/desistimiento and the
        /// payment buttons, and selects the first cancellation motive. It then either opens the
        /// search or builds a UT bound to the given number.
        /// </summary>
        private void FrmResidenciaCancelacion_Load(object sender, EventArgs e)
        {
            if (idTipo == "66")
            {
                UT.TipoTramite = Torbeto.Sim.Comun.TipoTramiteIMN.CAN_RESSALDEF;
                UP.TipoTramite = (int)Torbeto.Sim.Comun.TipoTramiteIMN.CAN_RESSALDEF;
                UP.tipoTramiteINM = Torbeto.Sim.Comun.TipoTramiteIMN.CAN_RESSALDEF;
                UE.TipoTramite = (int)Torbeto.Sim.Comun.TipoTramiteIMN.CAN_RESSALDEF;
                UE.tipoTramiteINM = Torbeto.Sim.Comun.TipoTramiteIMN.CAN_RESSALDEF;
            }
            if (idTipo == "116")
            {
                UT.TipoTramite = Torbeto.Sim.Comun.TipoTramiteIMN.CAN_RESSALDEF2;
                UP.TipoTramite = (int)Torbeto.Sim.Comun.TipoTramiteIMN.CAN_RESSALDEF2;
                UP.tipoTramiteINM = Torbeto.Sim.Comun.TipoTramiteIMN.CAN_RESSALDEF2;
                UE.TipoTramite = (int)Torbeto.Sim.Comun.TipoTramiteIMN.CAN_RESSALDEF2;
                UE.tipoTramiteINM = Torbeto.Sim.Comun.TipoTramiteIMN.CAN_RESSALDEF2;
            }
            UT.MostrarDenegar = true;
            UT.MostrarDesestimiento = true;
            UP.MostrarGrabar = true;
            UP.MostrarExonerar = true;
            UB.HabilitaAsocBen(false);
             cmbMotivoCancelacion.SelectedIndex = 0;
            // A preloaded case replaces the instance in UT with one built from numTramite. The
            // designer's event subscriptions belong to the discarded instance, so the handlers are
            // attached again below.
            if (this.numTramite == null)
            {
                // Opens UT's search as if its button were clicked, so the user picks the case.
                UT.cmdBuscarTramite_Click(sender, new EventArgs());
            }
            else
            {
                this.tabPage1.Controls.Remove(UT);
                if (idTipo == "66")
                {
                    UT = new UserTramite(numTramite, Torbeto.Sim.Comun.TipoTramiteIMN.CAN_RESSALDEF);
                }
                if (idTipo == "116")
                {
                    UT = new UserTramite(numTramite, Torbeto.Sim.Comun.TipoTramiteIMN.CAN_RESSALDEF2);
                }
                // Subscribes the same four handlers as the designer, so the new instance reports
                // stages, clearing and loading to this form.
                UT.EtapasAprobar += new UserTramite.CargaEtapasAprobar(UT_EtapasAprobar);
                UT.EtapasRegistrar += new UserTramite.CargaEtapasRegistrar(UT_EtapasRegistrar);

                UT.LimpiarControles += new UserTramite.LimpiarControlesDelegate(UT_LimpiarControles);
                UT.TramiteCargado += new UserTramite.TramiteInmDelegate(UT_TramiteCargado);


                UT.Location = new System.Drawing.Point(4, 6);
                this.tabPage1.Controls.Add(UT);
            }

        }
        /// <summary>
        /// Fine state written by DiasMulta, passed to UP.CargarPagos, and reset by
        /// UT_LimpiarControles.
        /// </summary>
        private bool m_multa = false;
        /// <summary>
        /// Day count after DiasMulta's reduction loop, kept alongside the fine.
        /// </summary>
        private int diasExcedidos = 0;
        /// <summary>
        /// Quarter count from ObtenerTrimestre, in the range 0 to 4.
        /// </summary>
        private int m_diasMulta = 0;
        private List<PagoTasaAnual> col_pago = null;

        /// <summary>
        /// Person's cases, listed by cmdGrabar_Click and UE_EtapasAprobo.
        /// </summary>
        private List<TramiteInm> m_tramiteinm = null;

        private OrdenSalida m_ordenSalida = null;

        private Torbeto.Sim.Entidad.Permiso m_permiso = null;

        private Torbeto.Sim.Entidad.Tramite m_tramite = null;
        private Torbeto.Sim.Entidad.Persona m_persona = null;

        private List<DocPersona> m_docpersona = null;
        List<CarnetExtranjeria> m_carnetExtran = null;
        List<Tramite> m_tramitelistar = null;

        Extranjero m_extranjero = null;
        MovMigra m_movmigra = null;

        MovMigra m_movmigra3 = null;

        /// <summary>
        /// Sets m_multa and m_diasMulta from the days between the residence expiry and the case
        /// registration date. Up to 90 days means no fine; 91 to 365 means a fine of
        /// ObtenerTrimestre quarters. Many early returns leave both fields as an earlier call set
        /// them.
        /// </summary>
        private void DiasMulta()
        {
            // No expiry in the label resets the quarter count but leaves m_multa as it was.
            if(lblCeFvencRes.Text =="")
            {
                MessageBox.Show("No tiene fecha de vencimiento de residencia", "Mensaje",MessageBoxButtons.OK, MessageBoxIcon.Warning);
                m_diasMulta = 0;
                return; 
            }

            // The 90-day window after the expiry is used only by the recent-exit check below.
            DateTime fechaVenc = Convert.ToDateTime(this.lblCeFvencRes.Text);
            DateTime fechaMaximaPermanecia = fechaVenc.AddDays(90);
            if (m_movmigraLista.Count == 0 || m_movmigraLista == null)
            {
                MessageBox.Show("Observar su Movimiento Migratorio", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // A latest exit within 90 days of expiry stops the calculation with a warning.
            if (m_movmigraLista[0].Tipo == "S")
            {
                if (m_movmigraLista[0].FechaControl <= fechaMaximaPermanecia)
                {
                    MessageBox.Show("Observar su Movimiento Migratorio", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }

            // Registration date of the case. Every day count below runs from the expiry to this
            // date.
            DateTime fechaD = tramiteInmActual.FechaHoraReg;
            if (Beneficiario != null)
            {
                m_carnetExt = Globales.ServicioRemoto.CarnetExtranjeriaLeer(tramiteInmActual.IdPersona);
                if (m_carnetExt != null) //Tiene carnet 
                {                
                    List<MovMigra> lmovmigra = Globales.ServicioRemoto.MovMigraListarPorPersonaTop(Beneficiario.IdPersona, 1);
                    if (lmovmigra.Count != 0) //Tiene movimiento
                    {
                        if (lmovmigra[0].Tipo == "E") //Tiene Entrada
                        {
                            DateTime fecha_act =m_fechaActual;
                            if (Convert.ToDateTime(m_carnetExt.FechaVencRes) <= fecha_act)
                            {
                                Int64 dias = DateAndTime.DateDiff(DateInterval.Day, Convert.ToDateTime(m_carnetExt.FechaVencRes), fechaD);
                                // Any count over 365 ends at exactly 365. For example, 400 becomes
                                // 35, which is raised to 365, and 800 becomes 435, then 70, then
                                // 365. Counts of 365 or less leave the loop unchanged, including
                                // negative ones.
                                do
                                {
                                    if (dias > 365L)
                                    {
                                        dias = dias - 365;
                                        if (dias < 365L)
                                        {
                                            dias = 365;
                                        }

                                    }
                                    else if (dias <= 90L)
                                    {
                                        break;
                                    }
                                    else if (dias >= 91 && dias <= 365)
                                    {
                                        break;
                                    }

                                } while (dias > 365L);
                                // A registration at most 90 days after expiry, or before it, is
                                // fine-free.
                                if (dias <= 90L)
                                {
                                    m_multa = false;
                                    diasExcedidos = Convert.ToInt32(dias);
                                    m_diasMulta = 0;
                                    return;
                                }
                                // The quarters come from the unreduced day count. An expiry 200
                                // days before registration gives 2, and 400 days gives 4 even
                                // though the reduced count is 365.
                                if (dias >= 91 && dias <= 365)
                                {
                                    m_multa = true;
                                    diasExcedidos = Convert.ToInt32(dias);

                                    DateTime v_fecha = Convert.ToDateTime(m_carnetExt.FechaVencRes);
                                    int cantdias = Convert.ToInt32(DateAndTime.DateDiff(DateInterval.Day, v_fecha, fechaD));
                                    int multa = ObtenerTrimestre(cantdias);
                                    m_diasMulta = multa;
                                    return;
                                }

                            }
                            else if (Convert.ToDateTime(m_carnetExt.FechaVencRes) > fecha_act)
                            {
                                return;
                            }
                        }
                        else if(Convert.ToDateTime(m_carnetExt.FechaVencRes) <= m_fechaActual)
                        {
                            // Card and latest movement not an entry: same rule, taken when the
                            // expiry is on or before today.
                            Int64 dias = DateAndTime.DateDiff(DateInterval.Day, Convert.ToDateTime(m_carnetExt.FechaVencRes), fechaD);
                            do
                            {
                                if (dias > 365L)
                                {
                                    dias = dias - 365;
                                    if (dias < 365L)
                                    {
                                        dias = 365;
                                    }

                                }
                                else if (dias <= 90L)
                                {
                                    break;
                                }
                                else if (dias >= 91 && dias <= 365)
                                {
                                    break;
                                }

                            } while (dias > 365L);
                            if (dias <= 90L)
                            {
                                m_multa = false;
                                diasExcedidos = Convert.ToInt32(dias);
                                m_diasMulta = 0;
                                return;
                            }
                            if (dias >= 91 && dias <= 365)
                            {
                                m_multa = true;
                                diasExcedidos = Convert.ToInt32(dias);

                                DateTime v_fecha = Convert.ToDateTime(m_carnetExt.FechaVencRes);
                                int cantdias = Convert.ToInt32(DateAndTime.DateDiff(DateInterval.Day, v_fecha, fechaD));
                                int multa = ObtenerTrimestre(cantdias);
                                m_diasMulta = multa;
                                return;

                            }

                        }
                        else if (Convert.ToDateTime(m_carnetExt.FechaVencRes) > m_fechaActual)
                        {
                            return;
                        }
                    }
                    else if (Convert.ToDateTime(m_carnetExt.FechaVencRes) <= fechaD) //Sin movimiento
                    {
                        // Card without movements: same rule, but the expiry is compared with the
                        // registration date instead of today.
                        Int64 dias = DateAndTime.DateDiff(DateInterval.Day, Convert.ToDateTime(m_carnetExt.FechaVencRes), fechaD);
                        do
                        {
                            if (dias > 365L)
                            {
                                dias = dias - 365;
                                if (dias < 365L)
                                {
                                    dias = 365;
                                }
                            }
                            else if (dias <= 90L)
                            {
                                break;
                            }
                            else if (dias >= 91 && dias <= 365)
                            {
                                break;
                            }

                        } while (dias > 365L);
                        if (dias <= 90L)
                        {
                            m_multa = false;
                            diasExcedidos = Convert.ToInt32(dias);
                            m_diasMulta = 0;
                            return;
                        }
                        if (dias >= 91 && dias <= 365)
                        {
                            m_multa = true;
                            diasExcedidos = Convert.ToInt32(dias);

                            DateTime v_fecha = Convert.ToDateTime(m_carnetExt.FechaVencRes);
                            int cantdias = Convert.ToInt32(DateAndTime.DateDiff(DateInterval.Day, v_fecha, fechaD));
                            m_diasMulta = ObtenerTrimestre(cantdias);
                            return;
                        }
                    }
                    else if (Convert.ToDateTime(m_carnetExt.FechaVencRes) > m_fechaActual)
                    {
                        return;
                    }
                }
                else//NO Tiene carnet
                {
                    // No card: the label's expiry stands in for the card's, with the same 90/365
                    // rule.
                    DateTime fecha_act = m_fechaActual;
                    if (Convert.ToDateTime(lblCeFvencRes.Text) <= fecha_act)
                    {
                        Int64 dias = DateAndTime.DateDiff(DateInterval.Day, Convert.ToDateTime(lblCeFvencRes.Text), fechaD);
                        do
                        {
                            if (dias > 365L)
                            {
                                dias = dias - 365;
                                if (dias < 365L)
                                {
                                    dias = 365;
                                }

                            }
                            else if (dias <= 90L)
                            {
                                break;
                            }
                            else if (dias >= 91 && dias <= 365)
                            {
                                break;
                            }

                        } while (dias > 365L);
                        if (dias <= 90L)
                        {
                            m_multa = false;
                            diasExcedidos = Convert.ToInt32(dias);
                            m_diasMulta = 0;
                            return;
                        }
                        if (dias >= 91 && dias <= 365)
                        {
                            m_multa = true;
                            diasExcedidos = Convert.ToInt32(dias);

                            DateTime v_fecha = Convert.ToDateTime(lblCeFvencRes.Text);
                            int cantdias = Convert.ToInt32(DateAndTime.DateDiff(DateInterval.Day, v_fecha, fechaD));
                            int multa = ObtenerTrimestre(cantdias);
                            m_diasMulta = multa;
                            return;

                        }

                    }
                    else if (Convert.ToDateTime(lblCeFvencRes.Text) > fecha_act)
                    {
                        return;
                    }

                }
            }
        }


        /// <summary>
        /// Maps a day count from DiasMulta to quarters. 361 or more gives 4, 271 to 360 gives 3,
        /// 181 to 270 gives 2, 91 to 180 gives 1, and anything lower, including negative, gives 0.
        /// For example, 200 gives 2.
        /// </summary>
        private int ObtenerTrimestre(int meses)
        {            
                if (meses >= 361) { return 4; }
                if (meses >= 271 && meses <= 361) { return 3; }
                if (meses >= 181 && meses <= 270) { return 2; }
                if (meses >= 91 && meses <= 180) { return 1; }
                if (meses >= 1 && meses <= 90) { return 0; }
                return 0;
        }

       
        /// <summary>
        /// Opens the foreign-person editor for Beneficiario only when the operator holds the
        /// "EDIEXT" permission.
        /// </summary>
        private void cmdActDatExt_Click(object sender, EventArgs e)
        {
            if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "EDIEXT", false, true))
            {
                FrmExtranjero frm = new FrmExtranjero(Beneficiario, EstadosForm.Modificar);
                frm.ShowDialog();
            }
            else
            {
                MessageBox.Show("No esta autorizado a acualizar datos de las personas", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Reloads the case by the number already held, not by the argument. It then recomputes the
        /// stage, loads UE's stages and approves with the type constant for idTipo. Another idTipo
        /// loads but approves nothing.
        /// </summary>
        private void UT_EtapasAprobar(object sender, TramiteInm tramiteInm, ref Boolean Cancelar)
        {
            if (tramiteInm != null)
            {
                tramiteInmActual = Globales.ServicioRemoto.TramiteInmLeer(tramiteInmActual.NumeroTramite, false);
                m_etapaActual = UE.EtapaActual(tramiteInmActual);
                UE.CargarEtapas(tramiteInm);
                if (idTipo == "66")
                {
                    UE.AprobarEtapas(tramiteInm, m_etapaActual, m_tipoTramite);
                }
                if (idTipo == "116")
                {
                    UE.AprobarEtapas(tramiteInm, m_etapaActual, m_tipoTramite2);
                }
            }
        }

        /// <summary>
        /// Same reload sequence as the approve handler, ending in UE.RegistrarEtapas.
        /// </summary>
        private void UT_EtapasRegistrar(object sender, TramiteInm tramiteInm, ref Boolean Cancelar)
        {
            if (tramiteInm != null)
            {
                tramiteInmActual = Globales.ServicioRemoto.TramiteInmLeer(tramiteInmActual.NumeroTramite, false);
                m_etapaActual = UE.EtapaActual(tramiteInmActual);
                UE.CargarEtapas(tramiteInm);
                if (idTipo == "66")
                {
                    UE.RegistrarEtapas(tramiteInm, m_etapaActual, m_tipoTramite);
                }
                if (idTipo == "116")
                {
                    UE.RegistrarEtapas(tramiteInm, m_etapaActual, m_tipoTramite2);
                }
            }
        }

        /// <summary>
        /// Refreshes m_persona and opens the attached-documents list for the current case.
        /// </summary>
        private void btnDocumentosAdjuntos_Click(object sender, EventArgs e)
        {
            if (tramiteInmActual != null)
            {
                m_persona = Globales.ServicioRemoto.PersonaLeer(tramiteInmActual.IdPersona);
                FrmDocumentosAdjuntos frm = new FrmDocumentosAdjuntos(tramiteInmActual.NumeroTramite);
                frm.ShowDialog();
            }
        }

        private bool ValidarCorreo(string email)
        {
            string expresion;
            expresion = "\\w+([-+.']\\w+)*@\\w+([-.]\\w+)*\\.\\w+([-.]\\w+)*";
            if (Regex.IsMatch(email, expresion))
            {
                if (Regex.Replace(email, expresion, String.Empty).Length == 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }
        
        /// <summary>
        /// Sends the exit order by mail when the box is checked. It acts only if a Prorroga exists
        /// and is not yet marked sent, and the case is in state "A". The representative's address
        /// is preferred, then the foreigner's. A valid address arms the one-shot flag and runs the
        /// print handler.
        /// </summary>
        private void chkEnviarOrdenSalida_CheckedChanged(object sender, EventArgs e)
        {
            if (tramiteInmActual != null)
            {

                Prorroga prorroga = Globales.ServicioRemoto.ProrrogaLeer(tramiteInmActual.NumeroTramite, true);
                // Unchecking, or a Prorroga already sent, skips everything. This is why the
                // handler's own resets of Checked to false cause no second pass.
                if (prorroga != null && prorroga.EnvioCorreo == false)
                {
                    if (chkEnviarOrdenSalida.Checked == true)
                    {
                        DialogResult opc = MessageBox.Show("Se enviará un correo electrónico." +
                                 "¿Desea Continuar?", "Alerta", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (opc != DialogResult.Yes)
                        {
                            return;
                        }

                         Agregado representante = null;
                         Extranjero extranjero = null;

                        // The confirmation comes before this check. Answering No leaves the box
                        // checked and sends nothing.
                        if (tramiteInmActual.EstadoActual == "A")
                        {
                            // A representative record takes precedence. Its address is used even
                            // when the foreigner has one too.
                            representante = Globales.ServicioRemoto.AgregadoLeerXTramite(tramiteInmActual.NumeroTramite.ToString());

                            if (representante != null)
                            {
                                if (representante.Email == null || representante.Email == "")
                                {
                                    MessageBox.Show("El Reperesentante debe Agregar un Correo Electrónico", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    chkEnviarOrdenSalida.Checked = false;
                                    return;
                                }
                                else
                                {
                                    if (ValidarCorreo(representante.Email))
                                    {
                                        sEmail = representante.Email.ToString();

                                        ordenSalidaFD = true;
                                        this.cmdFichaSalida_Click(sender, e);
                                    }
                                    else
                                    {
                                        MessageBox.Show("El Correo Electrónico del representante es inválido: " + representante.Email, "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        chkEnviarOrdenSalida.Checked = false;
                                    }
                                }
                            }
                            else
                            {
                                // Without a representative the foreigner's address is used. A
                                // missing record or empty address clears the box.
                                extranjero = Globales.ServicioRemoto.ExtranjeroLeer(tramiteInmActual.IdPersona);

                                if (extranjero == null || extranjero.Email == null || extranjero.Email == "")
                                {
                                    MessageBox.Show("El beneficiario debe Agregar un Correo Electrónico ", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    chkEnviarOrdenSalida.Checked = false;
                                    return;
                                }
                                else
                                {
                                    if (ValidarCorreo(extranjero.Email))
                                    {
                                        sEmail = extranjero.Email.ToString();

                                        ordenSalidaFD = true;
                                        this.cmdFichaSalida_Click(sender, e);
                                    }
                                    else
                                    {
                                        MessageBox.Show("El Correo Electrónico del beneficiario es inválido: " + extranjero.Email.ToString(), "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        chkEnviarOrdenSalida.Checked = false;
                                        return;
                                    }
                                }
                            }
                        }
                        else
                        {
                            MessageBox.Show("El trámite no se encuentra Aprobada", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            chkEnviarOrdenSalida.Checked = false;
                        }
                    }
                }
            }else{chkEnviarOrdenSalida.Checked = false;}
        }

        /// <summary>
        /// Downloads every document filed under the number in ctlNroFicha and opens each one in
        /// turn.
        /// </summary>
        private void btnDocumentoTramite_Click(object sender, EventArgs e)
        {
            // ctlNroFicha normally holds the case number, or NroDocSalida when a Permiso exists,
            // so that value decides which documents are fetched.
            string NumeroTramiteCPolOR = this.ctlNroFicha.Text;

            lista = Globales.ServicioRemoto.DescargarDocumentoTramite(NumeroTramiteCPolOR);

            if (lista.Count >= 1)
            {
                foreach (DocumentoAdjunto Item in lista)
                {
                    GeneraDocumento(Item.ArchivoDoc);
                }
            }
            else
            {
                MessageBox.Show("No se encontraron registros", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

        }
        /// <summary>
        /// Writes the bytes to a fixed temp file and opens it with the system's handler for PDF.
        /// Null content shows a notice, and I/O or launch errors go to the shared error reporter.
        /// </summary>
        private void GeneraDocumento(Byte[] vArchivo)
        {
            try
            {
                if (vArchivo!= null)
                {
                    Byte[] byteData;
                    byteData = vArchivo;
                    string m_patch;
                    string m_subfijo = "Tramite";
                    string filename = "";
                    m_patch = Path.GetDirectoryName(Application.ExecutablePath);
                    // The temp folder replaces the executable folder from the previous line. Every
                    // document therefore goes to the same temp path.
                    m_patch = Path.GetTempPath();
                    filename = (m_patch + m_subfijo) + ".pdf";

                    // The previous file is deleted first, so each call replaces what the last one
                    // opened.
                    if (File.Exists(filename))
                    {
                        File.Delete(filename);
                    }
                    {
                        string fichero = filename;
                        FileStream oFileWrite = new FileStream(fichero, System.IO.FileMode.Create, System.IO.FileAccess.ReadWrite);
                        oFileWrite.Write(byteData, 0, byteData.Length);
                        oFileWrite.Close();
                        // FileName is a document path, so Start relies on the shell opening it
                        // with the associated program. Close only frees the handle and leaves the
                        // viewer running.
                        Process proceso = new Process();

                        proceso.StartInfo.FileName = (filename);
                        proceso.Start();
                        proceso.Close();
                    }
                }
                else
                {
                    MessageBox.Show("No se existe el documento adjunto",
                        "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
            
        }
    }
}
