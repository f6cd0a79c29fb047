/*
 * Opens the foreigner-data editor for the person loaded on the permit form, and fills the
 * migratory-quality panel from a procedure. The edit handler reads the Extranjero record. When
 * that record is missing or its home ubigeo is blank, the handler offers to prefill it from PTP
 * appointments. The search tries the person's main identity document first and then each stored
 * document, and falls back to an appointment picker or to manual entry. CargarDatosCalidad assigns
 * m_persona and m_CCM. The edit handler does nothing while m_persona is null, so quality data must
 * be loaded before the button has any effect. CargarDatosCalidad also reads m_DocumentoResolucion,
 * m_tipoTramite, m_etapaActual and tramiteInmActual, which neither method assigns.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Torbeto.Sim.Negocio.Comun;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Comun;

namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmPermTempPermVen : Form
    {
        //________________________________________________METODOS______________________________________________________
        #region METODOS



        private void btnEditrarExtranjero_Click(object sender, EventArgs e)
        {
            // The whole handler depends on m_persona, which CargarDatosCalidad below assigns from
            // the procedure's IdPersona. With no person loaded, the click ends silently without
            // opening any form.
            if (m_persona != null)
            {
                // 1) Obtiene los datos de la tabla de Extranjero
                Extranjero extranjero = Globales.ServicioRemoto.ExtranjeroLeer(m_persona.IdPersona);
                // There are three outcomes. A row with a usable ubigeo goes straight to the editor
                // with an audit entry. A row with an empty ubigeo uses the appointment prefill
                // flow below. A null row uses the copy of that same flow in the else-if further
                // down.
                if (extranjero != null)
                {
                    // Si extranjero.IdUbigeoDomicilio es, "000000" o " " o en blanco o nulo, siginifica que NO tiene datos en la tabla EXTRANJERO
                    if (extranjero.IdUbigeoDomicilio == null || extranjero.IdUbigeoDomicilio == "000000" || extranjero.IdUbigeoDomicilio.Trim() == "")
                    {
                        // Answering No skips every appointment search and goes to the plain manual
                        // editor in the matching else branch.
                        if (MessageBox.Show("El Extranjero no tiene los datos actualizados.\r\n" +
                                        "¿Desea registrar los datos del extranjero, con los datos registrados en las Citas-PTP ?",
                                        "Mensaje", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            // Consultamos si la persona tiene citas
                            CitasPTPxDiaInm citaEncontrada = new CitasPTPxDiaInm();
                            // Each search assigns a fresh result to this list instead of adding to
                            // it. After the searches it holds only the last result returned by the
                            // service.
                            List<CitasPTPxDiaInm> lstCitaEncontrada = new List<CitasPTPxDiaInm>();

                            // Cantidad picks the final action. A value of 1 means exactly one
                            // appointment was found and the editor opens with it. A value of 2
                            // means none or several were found, and the user picks one in
                            // FrmAdmModuloTram. A value of 0 means no search ran, because there
                            // was no usable main document and no stored documents, so only manual
                            // entry is offered.
                            int Cantidad = 0;
                            // Every appointment search gets this configured dependency together
                            // with the date part of m_fechaActual.
                            string depTrab = Globales.DependenciaConfigurada;
                            // variable para controlar que se muestre localmente
                            // 0-False y 1-True
                            int mostrarLocalmente = 0;
                            // 1) Busqueda completa por apellidos, nombres, fechaNac, Nacionalidad, DocIdentidad y numDoc
                            if (m_persona.IdDocIdentidad != null && m_persona.IdDocIdentidad != "NNN" && m_persona.IdDocIdentidad.Trim() != ""
                                    && m_persona.NumDocIdentidad != null && m_persona.NumDocIdentidad != "NNN" && m_persona.NumDocIdentidad.Trim() != "")
                            {
                                // This search runs only when the document type and the number are
                                // both non-null, non-blank and different from "NNN". Otherwise
                                // Cantidad stays 0 and step 2 decides alone.
                                lstCitaEncontrada = Globales.ServicioRemoto.CitasxDiaPTPInmListarDatosCompletos(m_fechaActual.Date, depTrab, m_persona.Nombre, m_persona.ApellidoPaterno,
                                                                                        m_persona.ApellidoMaterno, m_persona.FechaNacimiento,
                                                                                        m_persona.IdPaisNacionalidad, m_persona.IdDocIdentidad, m_persona.NumDocIdentidad);
                                // Here is how the count is traced. With 0 found, Cantidad becomes
                                // 2 and mostrarLocalmente stays 0, so the per-document search
                                // below still runs. With 1 found, Cantidad is 1 and step 2 is
                                // skipped. With 2 or more, the user is told the count, step 2 is
                                // skipped and the picker opens.
                                if (lstCitaEncontrada.Count == 0) { Cantidad = 2; mostrarLocalmente = 0; }
                                if (lstCitaEncontrada.Count == 1) { Cantidad = 1; mostrarLocalmente = 1; }

                                if (lstCitaEncontrada.Count >= 2)
                                {
                                    Cantidad = 2;
                                    MessageBox.Show("Se ha encontrado " + lstCitaEncontrada.Count + " citas del ciudadano extranjero:\r\n" +
                                                        m_persona.ApellidoPaterno + " " + m_persona.ApellidoMaterno + ", " + m_persona.Nombre +
                                                        "\r\nFech. Nac.: " + m_persona.FechaNacimiento.ToShortDateString() +
                                                        "\r\nPaís: " + m_persona.IdPaisNacionalidad + ",\r\nTip.Doc.: " + m_persona.IdDocIdentidad +
                                                        "N°: " + m_persona.NumDocIdentidad);
                                    // Setting mostrarLocalmente here keeps the several-matches
                                    // result from being overwritten by the per-document search.
                                    mostrarLocalmente = 1;
                                }
                            }
                            // 2) Busca por la lista de documentos
                            if (mostrarLocalmente == 0)
                            {
                                // If the service returns null or an empty list, Cantidad keeps
                                // what step 1 left. That is 2 after a zero-match search, or 0 when
                                // step 1 never ran.
                                List<DocPersona> lstDocpers = Globales.ServicioRemoto.DocumentoPersonaListarPorPersona(m_persona.IdPersona);
                                if (lstDocpers != null && lstDocpers.Count > 0)
                                {
                                    foreach (DocPersona d in lstDocpers)
                                    {
                                        // Each pass overwrites lstCitaEncontrada. After the loop
                                        // it holds the result for the first document that matched
                                        // anything, or the empty result of the last document when
                                        // none matched.
                                        lstCitaEncontrada = Globales.ServicioRemoto.CitasxDiaPTPInmListarDatosCompletos(m_fechaActual.Date, depTrab, m_persona.Nombre, m_persona.ApellidoPaterno,
                                                                                            m_persona.ApellidoMaterno, m_persona.FechaNacimiento,
                                                                                            m_persona.IdPaisNacionalidad, d.IdDocumento, d.Numero);
                                        // The loop stops at the first document with any match. For
                                        // example, with three stored documents where the second
                                        // returns one appointment, the third is never queried and
                                        // Cantidad becomes 1.
                                        if (lstCitaEncontrada.Count > 0) { break; }
                                    }
                                    // The count uses the same mapping as in step 1. Zero or
                                    // several appointments go to the picker, and exactly one goes
                                    // to the editor.
                                    if (lstCitaEncontrada.Count == 0) { Cantidad = 2; }
                                    if (lstCitaEncontrada.Count == 1) { Cantidad = 1; }

                                    if (lstCitaEncontrada.Count >= 2)
                                    {
                                        Cantidad = 2;
                                        MessageBox.Show("Se ha encontrado " + lstCitaEncontrada.Count + " citas del ciudadano extranjero:\r\n" +
                                                            m_persona.ApellidoPaterno + " " + m_persona.ApellidoMaterno + ", " + m_persona.Nombre +
                                                            "\r\nFech. Nac.: " + m_persona.FechaNacimiento.ToShortDateString() +
                                                            "\r\nPaís: " + m_persona.IdPaisNacionalidad + ",\r\nTip.Doc.: " + m_persona.IdDocIdentidad +
                                                            "N°: " + m_persona.NumDocIdentidad);
                                    }
                                }
                            }
                            // 3) Seleccionar desde la lista de las citas ptp obtenidas, desde el modulo PTP o la pantalla de siempre
                            if (Cantidad == 1)
                            {
                                // This reminder appears before the editor in both the single-match
                                // path and the picker path.
                                MessageBox.Show("Recuerde que se visualizará los datos de la CITA-PTP en 'Rojo' y\r\n" +
                                                "debe 'Grabar' los datos del extranjero");

                                // The one-element result list goes to FrmExtranjero. The handler
                                // then returns without re-reading the Extranjero record or
                                // refreshing the procedure.
                                FrmExtranjero frmExtPTP = new FrmExtranjero(m_persona, EstadosForm.Modificar, lstCitaEncontrada);
                                frmExtPTP.ShowDialog(); return;

                            }
                            else if (Cantidad == 2)
                            {
                                // Edita registro segun citas ptp
                                FrmAdmModuloTram objBusCitPTPTI = new FrmAdmModuloTram(true);
                                // The picker is built with true and shown modally in the centre of
                                // the screen. Execution waits here until the user closes it.
                                objBusCitPTPTI.StartPosition = FormStartPosition.CenterScreen;
                                objBusCitPTPTI.ShowDialog();
                                // Only an OK result uses a picked appointment. Cancelling or
                                // closing the picker drops to the else branch, which forces manual
                                // entry.
                                if (objBusCitPTPTI.DialogResult == DialogResult.OK)
                                {
                                    // ResultadoCitasPTP is the appointment chosen in the picker,
                                    // and its beneficiary names are compared with the person
                                    // below.
                                    citaEncontrada = objBusCitPTPTI.ResultadoCitasPTP;
                                    // EstadoDatos counts how many of the three name parts differ.
                                    // The string inequality is ordinal, so a difference only in
                                    // case or accents counts as a difference.
                                    int EstadoDatos = 0; //0-paso 1-en algo 2-en todo
                                    // For example, matching surnames but a different given name
                                    // gives 1. All three equal gives 0, which skips both questions
                                    // and opens the editor with the appointment.
                                    if (m_persona.ApellidoPaterno != citaEncontrada.sPriApeBeneficiario) { EstadoDatos += 1; }
                                    if (m_persona.ApellidoMaterno != citaEncontrada.sSegApeBeneficiario) { EstadoDatos += 1; }
                                    if (m_persona.Nombre != citaEncontrada.sNomBeneficiario) { EstadoDatos += 1; }

                                    // When all three parts differ, Yes clears the appointment and
                                    // continues. The reminder and the editor then open with a null
                                    // appointment instead of the picked one. No ends the handler.
                                    if (EstadoDatos == 3)
                                    {
                                        if (MessageBox.Show("El registro del ciudadano asociado al trámite de PTP:\r\n" +
                                                            m_persona.ApellidoPaterno + " " + m_persona.ApellidoMaterno + ", " + m_persona.Nombre +
                                                            "\r\nes totalmente distinto al registro del ciudadano de la Cita PTP:\r\n" +
                                                            citaEncontrada.sPriApeBeneficiario + " " + citaEncontrada.sSegApeBeneficiario + ", " +
                                                            citaEncontrada.sNomBeneficiario +
                                                            "\r\n\r\n¿ Desea registrar los datos del ciudadano extranjero de manera manual ?",
                                                                "Mensaje", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                        {
                                            // Clearing citaEncontrada here means the editor below
                                            // receives null instead of the picked appointment.
                                            EstadoDatos = 0; citaEncontrada = null;
                                        }
                                        else { EstadoDatos = 0; citaEncontrada = null; return; }
                                    }
                                    // When one or two parts differ, the user confirms that it is
                                    // the same person. No discards the appointment and ends the
                                    // handler, and Yes keeps it for the editor.
                                    if (EstadoDatos == 1 || EstadoDatos == 2)
                                    {
                                        if (MessageBox.Show("El registro del ciudadano asociado al trámite de PTP:\r\n" +
                                                            m_persona.ApellidoPaterno + " " + m_persona.ApellidoMaterno + ", " + m_persona.Nombre +
                                                            "\r\nes distinto al registro del ciudadano de la Cita PTP:\r\n" + 
                                                            citaEncontrada.sPriApeBeneficiario + " " + citaEncontrada.sSegApeBeneficiario + ", " +
                                                            citaEncontrada.sNomBeneficiario +
                                                            "\r\n\r\n¿ Es la misma Persona Extranjera ?\r\n¿ Desea colocar los datos de la Cita PTP a los datos del ciudadano asociado al trámite ?",
                                                                "Mensaje", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                                        { EstadoDatos = 0; citaEncontrada = null; return; }
                                    }

                                    MessageBox.Show("Recuerde que se visualizará los datos de la CITA-PTP en 'Rojo' y\r\n" +
                                                    "debe 'Grabar' los datos del extranjero");

                                    // This constructor takes a single appointment, while the
                                    // single-match path passes the whole list.
                                    FrmExtranjero frmExtPTP = new FrmExtranjero(m_persona, EstadosForm.Modificar, citaEncontrada);
                                    frmExtPTP.ShowDialog();
                                    // The record is read again after the editor closes. Only a
                                    // null result triggers the second offer; a saved row with a
                                    // blank ubigeo does not.
                                    extranjero = Globales.ServicioRemoto.ExtranjeroLeer(m_persona.IdPersona);
                                    if (extranjero == null)
                                    {
                                        if (MessageBox.Show("Se recuerda que el Extranjero no tiene sus datos actualizados, quiere actualizar sus datos ?",
                                                            "Mensaje", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                        {
                                            // The second offer opens the editor without
                                            // appointment data. Whatever the user answers, the
                                            // handler then ends without refreshing the procedure.
                                            FrmExtranjero frmExtranjero = new FrmExtranjero(m_persona, EstadosForm.Modificar);
                                            frmExtranjero.ShowDialog();
                                        }
                                    }
                                }// fin del if de resultado ok por citas ptp
                                else
                                {
                                    // This runs when the picker was not confirmed with OK. The
                                    // user is sent to manual entry with no appointment.
                                    MessageBox.Show("El Extranjero no tiene los datos actualizados, debe ingresarlos de forma manual.");
                                    FrmExtranjero frmExtranjero = new FrmExtranjero(m_persona, EstadosForm.Modificar);
                                    frmExtranjero.ShowDialog();
                                    return;
                                }
                            }// fin del if de cantidad = 2, preguntar si se tiene que actualizar
                            else if (Cantidad == 0 && MessageBox.Show("Se recuerda que el Extranjero no tiene sus datos actualizados, quiere actualizar sus datos ?",
                                                                        "Mensaje", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                // This is reached only when Cantidad is still 0 and the user
                                // answers Yes. Answering No leaves the handler with no form
                                // opened.
                                FrmExtranjero frmExtranjero = new FrmExtranjero(m_persona, EstadosForm.Modificar);
                                frmExtranjero.ShowDialog();
                                return;
                            }// fin del if de cantidad == 0, preguntar si se tienen que actualizar
                        } else
                        {
                            // The user declined the prefill question when the Extranjero row
                            // exists but its ubigeo is empty. Manual entry opens, with no audit
                            // entry.
                            MessageBox.Show("El Extranjero no tiene los datos actualizados, debe ingresarlos de forma manual.");
                            FrmExtranjero frmExtranjero = new FrmExtranjero(m_persona, EstadosForm.Modificar);
                            frmExtranjero.ShowDialog(); return;
                        }
                    } else
                    {
                        //Si la persona si tiene datos se muestra la interfaz del extranjero
                        FrmExtranjero frmExtranjero = new FrmExtranjero(m_persona, EstadosForm.Modificar);
                        // Se registra auditoria
                        AuditoriaConsultaData.registrarAuditoriaConsulta(m_persona.IdPersona, "", this.Text.Trim(), "PE", "");

                        // This is the only path in the handler that calls ActualizarTramite after
                        // the editor closes, so only here does the procedure view show the edited
                        // data.
                        frmExtranjero.ShowDialog();
                        //Se actualizan los datos en la interfaz del Tramite
                        ActualizarTramite();
                        return;
                    }

                }// Fin del extranjero != null
                else if (MessageBox.Show("El Extranjero no tiene los datos actualizados.\r\n" +
                                "¿Desea registrar los datos del extranjero, con los datos registrados en las Citas-PTP ?",
                                "Mensaje", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // Consultamos si la persona tiene citas
                    CitasPTPxDiaInm citaEncontrada = new CitasPTPxDiaInm();
                    // This block repeats the prefill flow above for the case where ExtranjeroLeer
                    // returned null. Any change to the searches, the Cantidad rules or the name
                    // comparison has to be made in both copies to keep them consistent.
                    List<CitasPTPxDiaInm> lstCitaEncontrada = new List<CitasPTPxDiaInm>();

                    int Cantidad = 0;
                    string depTrab = Globales.DependenciaConfigurada;
                    // variable para controlar que se muestre localmente
                    // 0-False y 1-True
                    int mostrarLocalmente = 0;
                    // 1) Busqueda completa por apellidos, nombres, fechaNac, Nacionalidad, DocIdentidad y numDoc
                    if (m_persona.IdDocIdentidad != null && m_persona.IdDocIdentidad != "NNN" && m_persona.IdDocIdentidad.Trim() != ""
                            && m_persona.NumDocIdentidad != null && m_persona.NumDocIdentidad != "NNN" && m_persona.NumDocIdentidad.Trim() != "")
                    {
                        // This is the same guarded main-document search as above. A document type
                        // or number that is null, blank or "NNN" skips it, and Cantidad is left at
                        // 0.
                        lstCitaEncontrada = Globales.ServicioRemoto.CitasxDiaPTPInmListarDatosCompletos(m_fechaActual.Date, depTrab, m_persona.Nombre, m_persona.ApellidoPaterno,
                                                                                m_persona.ApellidoMaterno, m_persona.FechaNacimiento,
                                                                                m_persona.IdPaisNacionalidad, m_persona.IdDocIdentidad, m_persona.NumDocIdentidad);
                        if (lstCitaEncontrada.Count == 0) { Cantidad = 2; mostrarLocalmente = 0; }
                        if (lstCitaEncontrada.Count == 1) { Cantidad = 1; mostrarLocalmente = 1; }

                        if (lstCitaEncontrada.Count >= 2)
                        {
                            Cantidad = 2;
                            MessageBox.Show("Se ha encontrado " + lstCitaEncontrada.Count + " citas del ciudadano extranjero:\r\n" +
                                                m_persona.ApellidoPaterno + " " + m_persona.ApellidoMaterno + ", " + m_persona.Nombre +
                                                "\r\nFech. Nac.: " + m_persona.FechaNacimiento.ToShortDateString() +
                                                "\r\nPaís: " + m_persona.IdPaisNacionalidad + ",\r\nTip.Doc.: " + m_persona.IdDocIdentidad +
                                                "N°: " + m_persona.NumDocIdentidad);
                            mostrarLocalmente = 1;
                        }
                    }
                    // 2) Busca por la lista de documentos
                    if (mostrarLocalmente == 0)
                    {
                        // Stored documents are searched here only when the main-document search
                        // did not end with exactly one or several matches.
                        List<DocPersona> lstDocpers = Globales.ServicioRemoto.DocumentoPersonaListarPorPersona(m_persona.IdPersona);
                        if (lstDocpers != null && lstDocpers.Count > 0)
                        {
                            foreach (DocPersona d in lstDocpers)
                            {
                                lstCitaEncontrada = Globales.ServicioRemoto.CitasxDiaPTPInmListarDatosCompletos(m_fechaActual.Date, depTrab, m_persona.Nombre, m_persona.ApellidoPaterno,
                                                                                    m_persona.ApellidoMaterno, m_persona.FechaNacimiento,
                                                                                    m_persona.IdPaisNacionalidad, d.IdDocumento, d.Numero);
                                if (lstCitaEncontrada.Count > 0) { break; }
                            }
                            if (lstCitaEncontrada.Count == 0) { Cantidad = 2; }
                            if (lstCitaEncontrada.Count == 1) { Cantidad = 1; }

                            if (lstCitaEncontrada.Count >= 2)
                            {
                                Cantidad = 2;
                                MessageBox.Show("Se ha encontrado " + lstCitaEncontrada.Count + " citas del ciudadano extranjero:\r\n" +
                                                    m_persona.ApellidoPaterno + " " + m_persona.ApellidoMaterno + ", " + m_persona.Nombre +
                                                    "\r\nFech. Nac.: " + m_persona.FechaNacimiento.ToShortDateString() +
                                                    "\r\nPaís: " + m_persona.IdPaisNacionalidad + ",\r\nTip.Doc.: " + m_persona.IdDocIdentidad +
                                                    "N°: " + m_persona.NumDocIdentidad);
                            }
                        }
                    }
                    // 3) Seleccionar desde la lista de las citas ptp obtenidas, desde el modulo PTP o la pantalla de siempre
                    if (Cantidad == 1)
                    {
                        MessageBox.Show("Recuerde que se visualizará los datos de la CITA-PTP en 'Rojo' y\r\n" +
                                        "debe 'Grabar' los datos del extranjero");

                        FrmExtranjero frmExtPTP = new FrmExtranjero(m_persona, EstadosForm.Modificar, lstCitaEncontrada);
                        frmExtPTP.ShowDialog(); return;

                    }
                    else if (Cantidad == 2)
                    {
                        // Edita registro segun citas ptp
                        FrmAdmModuloTram objBusCitPTPTI = new FrmAdmModuloTram(true);
                        objBusCitPTPTI.StartPosition = FormStartPosition.CenterScreen;
                        objBusCitPTPTI.ShowDialog();
                        // Any result other than OK goes to the manual-entry branch, as in the
                        // first copy.
                        if (objBusCitPTPTI.DialogResult == DialogResult.OK)
                        {
                            citaEncontrada = objBusCitPTPTI.ResultadoCitasPTP;
                            int EstadoDatos = 0; //0-paso 1-en algo 2-en todo
                            // This counts differing name parts in the same way as above. A value
                            // of 3 asks for manual entry, 1 or 2 asks whether it is the same
                            // person, and 0 continues directly.
                            if (m_persona.ApellidoPaterno != citaEncontrada.sPriApeBeneficiario) { EstadoDatos += 1; }
                            if (m_persona.ApellidoMaterno != citaEncontrada.sSegApeBeneficiario) { EstadoDatos += 1; }
                            if (m_persona.Nombre != citaEncontrada.sNomBeneficiario) { EstadoDatos += 1; }

                            if (EstadoDatos == 3)
                            {
                                if (MessageBox.Show("El registro del ciudadano asociado al trámite de PTP:\r\n" +
                                                    m_persona.ApellidoPaterno + " " + m_persona.ApellidoMaterno + ", " + m_persona.Nombre +
                                                    "\r\nes totalmente distinto al registro del ciudadano de la Cita PTP:\r\n" +
                                                    citaEncontrada.sPriApeBeneficiario + " " + citaEncontrada.sSegApeBeneficiario + ", " +
                                                    citaEncontrada.sNomBeneficiario +
                                                    "\r\n\r\n¿ Desea registrar los datos del ciudadano extranjero de manera manual ?",
                                                        "Mensaje", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                {
                                    EstadoDatos = 0; citaEncontrada = null;
                                }
                                else { EstadoDatos = 0; citaEncontrada = null; return; }
                            }
                            if (EstadoDatos == 1 || EstadoDatos == 2)
                            {
                                if (MessageBox.Show("El registro del ciudadano asociado al trámite de PTP:\r\n" +
                                                    m_persona.ApellidoPaterno + " " + m_persona.ApellidoMaterno + ", " + m_persona.Nombre +
                                                    "\r\nes distinto al registro del ciudadano de la Cita PTP:\r\n" +
                                                    citaEncontrada.sPriApeBeneficiario + " " + citaEncontrada.sSegApeBeneficiario + ", " +
                                                    citaEncontrada.sNomBeneficiario +
                                                    "\r\n\r\n¿ Es la misma Persona Extranjera ?\r\n¿ Desea colocar los datos de la Cita PTP a los datos del ciudadano asociado al trámite ?",
                                                        "Mensaje", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                                { EstadoDatos = 0; citaEncontrada = null; return; }
                            }

                            MessageBox.Show("Recuerde que se visualizará los datos de la CITA-PTP en 'Rojo' y\r\n" +
                                            "debe 'Grabar' los datos del extranjero");

                            FrmExtranjero frmExtPTP = new FrmExtranjero(m_persona, EstadosForm.Modificar, citaEncontrada);
                            frmExtPTP.ShowDialog();
                            // The record is re-read after editing, and only a null result leads to
                            // the follow-up offer of the plain editor.
                            extranjero = Globales.ServicioRemoto.ExtranjeroLeer(m_persona.IdPersona);
                            if (extranjero == null)
                            {
                                if (MessageBox.Show("Se recuerda que el Extranjero no tiene sus datos actualizados, quiere actualizar sus datos ?",
                                                    "Mensaje", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                {
                                    FrmExtranjero frmExtranjero = new FrmExtranjero(m_persona, EstadosForm.Modificar);
                                    frmExtranjero.ShowDialog();
                                }
                            }
                        }// fin del if de resultado ok por citas ptp
                        else
                        {
                            MessageBox.Show("El Extranjero no tiene los datos actualizados, debe ingresarlos de forma manual.");
                            FrmExtranjero frmExtranjero = new FrmExtranjero(m_persona, EstadosForm.Modificar);
                            frmExtranjero.ShowDialog();
                            return;
                        }
                    }// fin del if de cantidad = 2, preguntar si se tiene que actualizar
                    else if (Cantidad == 0 && MessageBox.Show("Se recuerda que el Extranjero no tiene sus datos actualizados, quiere actualizar sus datos ?",
                                                                "Mensaje", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        FrmExtranjero frmExtranjero = new FrmExtranjero(m_persona, EstadosForm.Modificar);
                        frmExtranjero.ShowDialog();
                        return;
                    }// fin del if de cantidad == 0, preguntar si se tienen que actualizar
                } else
                {
                    // Declining the prefill when no Extranjero row exists records a consulta audit
                    // entry before opening manual entry. The matching decline for a blank ubigeo
                    // does not record one.
                    MessageBox.Show("El Extranjero no tiene los datos actualizados, debe ingresarlos de forma manual.");
                    FrmExtranjero frmExtranjero = new FrmExtranjero(m_persona, EstadosForm.Modificar);
                    // Se registra auditoria
                    AuditoriaConsultaData.registrarAuditoriaConsulta(m_persona.IdPersona, "", this.Text.Trim(), "PE", "");

                    frmExtranjero.ShowDialog(); return;
                }
            }// fin del persona != null
        }

        /// <summary>
        /// A null procedure leaves every control unchanged. Any exception raised inside, including
        /// from the service calls or the master lookups, is handed to SimException.LanzarError.
        /// </summary>
        private void CargarDatosCalidad(TramiteInm m_tramiteInm)
        {
            try
            {
                if (m_tramiteInm != null)
                {
                    // Both fields are replaced on every call. m_persona is assigned even when no
                    // CambioCalMig row exists, and the edit handler depends on it.
                    m_CCM = Globales.ServicioRemoto.CambioCalMigLeer(m_tramiteInm.NumeroTramite, false);
                    m_persona = Globales.ServicioRemoto.PersonaLeer(m_tramiteInm.IdPersona);

                    if (m_CCM != null)
                    {
                        // The master entry is indexed by quality id. The current quality comes
                        // from IdCalAnterior and the requested one from IdCalSolicitada.
                        ctlCodCalmigActual.Text = Globales.CalidadMigratoriaMaestro[m_CCM.IdCalAnterior].Sigla;
                        ctlDesCalmigActual.Text = Globales.CalidadMigratoriaMaestro[m_CCM.IdCalAnterior].Descripcion;
                        // A null Tipo becomes an empty string. With an empty type, the expiry
                        // switch below matches neither "T" nor "R", and ctlFecha keeps its
                        // previous text.
                        cmdTipoCalidad.Text = Globales.CalidadMigratoriaMaestro[m_CCM.IdCalSolicitada].Tipo == null ? "" :
                                                Globales.CalidadMigratoriaMaestro[m_CCM.IdCalSolicitada].Tipo;
                        ctlCodCalmigNueva.Text = Globales.CalidadMigratoriaMaestro[m_CCM.IdCalSolicitada].Sigla;
                        ctlCalMigNueva.Text = Globales.CalidadMigratoriaMaestro[m_CCM.IdCalSolicitada].Descripcion;

                        // The Tag properties keep the numeric ids next to the displayed siglas,
                        // because the Text shows only the sigla.
                        ctlCodCalmigActual.Tag = m_CCM.IdCalAnterior;
                        ctlCodCalmigNueva.Tag = m_CCM.IdCalSolicitada;

                        ctlDescTipoCal.Text = Globales.CalidadMigratoriaMaestro[m_CCM.IdCalSolicitada].DescripcionTipo == null ? "" : Globales.CalidadMigratoriaMaestro[m_CCM.IdCalSolicitada].DescripcionTipo;

                        // The number alone is shown. The switch below chooses the unit label shown
                        // beside it.
                        ctlTiempoVisa.Text = m_CCM.Permanencia.ToString();

                        // This comparison trims the value, but the switch below does not. A value
                        // of "A" followed by spaces hides the checkboxes and leaves label3
                        // unchanged.
                        if (m_CCM.TipoPermanencia.Trim() == "A")
                        {
                            chkCArg.Visible = false;
                            chkAMSur.Visible = false;
                            chkRegResid.Visible = false;

                            // The checkbox values are still loaded from m_CCM even though the
                            // boxes stay hidden for this stay type.
                            chkAMSur.Checked = m_CCM.AcuerdoMercoSur;
                            chkCArg.Checked = m_CCM.ConvenioArgentina;
                            chkRegResid.Checked = m_CCM.RegularResidencia;

                            chkAMSur.Visible = false;
                            chkCArg.Visible = false;
                            chkRegResid.Visible = false;
                        }
                        // A stay in days ("D") shows "DIAS", the other listed types "AÑO". Other
                        // values leave label3 as it was, and the RENTISTA and INMIGRANTE checks at
                        // the end can still change it.
                        switch (m_CCM.TipoPermanencia)
                        {
                            case "D":
                                label3.Text = "DIAS";
                                break;
                            case "M":
                                label3.Text = "AÑO";
                               break;
                            case "A":
                                label3.Text = "AÑO";
                                break;
                        }

                        // Without a resolution document, neither the computed expiry date nor the
                        // approval and expiry dates are written.
                        if (m_DocumentoResolucion != null)
                        {
                            if (m_DocumentoResolucion.FechaEnvio != null)
                            {
                                switch (cmdTipoCalidad.Text)
                                {
                                    case "T":
                                        // For a temporary type, Permanencia counts as days. For
                                        // example, a Permanencia of 90 gives the send date plus 90
                                        // days.
                                        ctlFecha.Text = m_DocumentoResolucion.FechaEnvio.Value.AddDays(m_CCM.Permanencia).ToShortDateString();
                                        break;
                                    case "R":
                                        // For a residence type, Permanencia counts as years, so a
                                        // value of 2 gives the send date plus two years. This unit
                                        // follows cmdTipoCalidad.Text, not the TipoPermanencia
                                        // that set label3.
                                        ctlFecha.Text = m_DocumentoResolucion.FechaEnvio.Value.AddYears(m_CCM.Permanencia).ToShortDateString();
                                        break;
                                }
                            }

                            //Mostrar fecha de aprobacion y fecha de vencimiento
                            if (m_CCM.FechaAprobacion != null)
                            {
                                // Both dates must be present before either is shown. If only one
                                // is set, neither field is updated.
                                if (m_CCM.FechaVencimiento != null)
                                {
                                    // Convert.ToString on a DateTime uses the current culture's
                                    // general format, which includes the time, unlike the short
                                    // date used for ctlFecha.
                                    ctlFechaApro.Text = Convert.ToString(m_CCM.FechaAprobacion);
                                    ctlFechaVenci.Text = Convert.ToString(m_CCM.FechaVencimiento);
                                }
                            }
                        }

                        // A positive count means a reviewer file exists for the procedure. For
                        // visa requests and quality changes, this locks the requested-quality
                        // controls.
                        int existeExpediente = Globales.ServicioRemoto.ExisteExpedienteRevisor(m_tramiteInm.NumeroTramite);
                        if (existeExpediente > 0)
                        {
                            if (m_tipoTramite == (int)TipoTramiteIMN.SOL_VISA || m_tipoTramite == (int)TipoTramiteIMN.CAM_CALMIG)
                            {
                                cmdTipoCalidad.Enabled = false;
                                ctlCodCalmigNueva.Enabled = false;
                            }
                        }

                        // At the four listed stages, an existing reviewer file causes the
                        // requested quality to be shown again through
                        // MostrarCalSolicitadaActualizada. m_etapaActual must be non-null here, or
                        // the exception reaches the catch.
                        int existeExp = Globales.ServicioRemoto.ExisteExpedienteRevisor(m_tramiteInm.NumeroTramite);
                        if (existeExp > 0)
                        {
                            if (m_etapaActual.IdEtapa == (int)EtapaTramiteInm.Etapas.ProgramarCertificadoMedico ||
                                m_etapaActual.IdEtapa == (int)EtapaTramiteInm.Etapas.ProgramarExamenMedico ||
                                m_etapaActual.IdEtapa == (int)EtapaTramiteInm.Etapas.AdmitirTramite || 
                                m_etapaActual.IdEtapa == (int)EtapaTramiteInm.Etapas.RegularizarCambioCalidad)
                            {
                                MostrarCalSolicitadaActualizada(m_tramiteInm.NumeroTramite);
                            }
                        }

                        // The attached-documents button is enabled only when a CambioCalMig row
                        // exists. The other branch leaves it as it was.
                        cmdDocumentosAdjuntos.Enabled = true;
                    }
                    else
                    {
                        // With no CambioCalMig row, the current quality comes from the person's
                        // own IdCalidad. The requested quality is then left to
                        // MostrarCalSolicitadaActualizada.
                        if (m_persona != null)
                        {
                            ctlCodCalmigActual.Text = Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Sigla;
                            ctlDesCalmigActual.Text = Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Descripcion.ToString();
                            ctlCodCalmigActual.Tag = m_persona.IdCalidad;

                            switch (Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Tipo)
                            {
                                case "T":
                                    ctlDesTipoCalActual.Text = "TEMPORAL";
                                    break;
                                case "R":
                                    ctlDesTipoCalActual.Text = "RESIDENTE";
                                    break;
                                case "I":
                                    ctlDesTipoCalActual.Text = "INMIGRANTE";
                                    break;
                                case "N":
                                    ctlDesTipoCalActual.Text = "NO DEFINIDO";
                                    break;
                            }
                        }

                        // In this branch the call happens on every load, whatever the stage,
                        // unlike the stage-filtered call in the CambioCalMig branch.
                        MostrarCalSolicitadaActualizada(m_tramiteInm.NumeroTramite);

                        // At the AdmitirTramite stage, an existing reviewer file locks the
                        // requested-quality controls and its absence unlocks them. At other stages
                        // their Enabled state is left unchanged.
                        int existeExpediente = Globales.ServicioRemoto.ExisteExpedienteRevisor(m_tramiteInm.NumeroTramite);
                        if (existeExpediente > 0)
                        {
                            if (m_etapaActual.IdEtapa == (int)EtapaTramiteInm.Etapas.AdmitirTramite)
                            {
                                cmdTipoCalidad.Enabled = false;
                                ctlCodCalmigNueva.Enabled = false;
                            }
                        }
                        else
                        {
                            if (m_etapaActual.IdEtapa == (int)EtapaTramiteInm.Etapas.AdmitirTramite)
                            {
                                cmdTipoCalidad.Enabled = true;
                                ctlCodCalmigNueva.Enabled = true;
                            }
                        }
                    }

                    //Consultar apelaciones
                    m_ApelTramListaDIN4 = Globales.ServicioRemoto.ListTramRegApeladosDINDG(tramiteInmActual.NumeroTramite);

                    // entro records whether an active appeal was found for the procedure. It stays
                    // false when no entry matches the number.
                    Boolean entro = false;
                    if (m_ApelTramListaDIN4 != null && m_ApelTramListaDIN4.Count > 0)
                    {
                        // The first entry whose number equals tramiteInmActual.NumeroTramite
                        // decides, and the loop stops there either way. For example, with a
                        // matching annulled appeal listed before a matching active one, the result
                        // is no appeal.
                        foreach (ApelacionTramite aDIN in m_ApelTramListaDIN4)
                        {
                            if (aDIN.sNumeroTramite == tramiteInmActual.NumeroTramite)
                            {
                                // An entry counts only when it is an appeal and not annulled. Only
                                // that case shows the label and enables btnApelarCCM.
                                if (aDIN.bApelacion && !aDIN.bAnulado)
                                {
                                    lblApelacion.Text = "TRÁMITE APELADO";
                                    btnApelarCCM.Enabled = true;
                                    entro = true;
                                    break;
                                }
                                else { entro = false; break; }
                            }
                        }

                        // The label and button are cleared both when the deciding entry is not an
                        // active appeal and when no entry matches the number.
                        if (!entro)
                        {
                            lblApelacion.Text = "";
                            btnApelarCCM.Enabled = false;
                        }
                    }
                    else { lblApelacion.Text = ""; btnApelarCCM.Enabled = false; }
                    //-----------------------------------------------------------

                    if (ctlCalMigNueva.Text.Trim() == "RENTISTA")
                    {
                        // The check uses the trimmed description text in ctlCalMigNueva, whichever
                        // branch filled it. RENTISTA hides the duration and date controls and sets
                        // label3 to "R", which replaces the DIAS or AÑO text set earlier.
                        label7.Visible = false;
                        ctlFecha.Visible = false; ctlTiempoVisa.Visible = false;
                        label3.Text = "R";
                        label3.Visible = false; ctlTiempoVisa.Text = "";
                    }
                    if (ctlCalMigNueva.Text.Trim() == "INMIGRANTE")
                    {
                        // INMIGRANTE replaces the unit label with "I" but leaves the duration
                        // controls visible.
                        label3.Text = "I";
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is not rethrown here. The controls set before the failure keep
                // their new values, and the remaining ones keep their old ones.
                SimException.LanzarError(ex);
            }
        }
        #endregion
    }
}
