/*
 * Drives two tasks on the permit form: opening the foreigner editor, optionally pre-filled from a
 * PTP appointment ("Cita PTP"), and loading the migratory-quality data of a procedure into the
 * form's controls. btnEditrarExtranjero_Click reads the foreigner record through
 * Globales.ServicioRemoto. If the record is missing or has no home ubigeo, it searches the
 * appointments of m_fechaActual's day in the configured dependency. It first searches by the
 * person's main document, then by each registered document, and opens FrmExtranjero directly or
 * after the user picks an appointment in FrmAdmModuloTram. CargarDatosCalidad reads the
 * change-of-quality record and overwrites the shared m_persona, then fills labels, dates, lock
 * states and the appeal label. It reads form state that must already be set: m_etapaActual,
 * m_tipoTramite, m_DocumentoResolucion and tramiteInmActual.
 */
#region "Librerias"
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Negocio.Comun;
using Torbeto.Sim.Entidad.Comun;
using System.Net.Mail;
using Torbeto.Sim.Comun;
#endregion
namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmPermisoTemporalPermanencia : System.Windows.Forms.Form
    {
        /// <summary>
        /// Does nothing while m_persona is null. Otherwise it takes one of three paths, depending
        /// on whether the foreigner record is complete, lacks a home ubigeo, or does not exist.
        /// Only the complete-record path calls ActualizarTramite afterwards.
        /// </summary>
        private void btnEditrarExtranjero_Click(object sender, EventArgs e)
        {
            if (m_persona!=null)
            {
                // ExtranjeroLeer returning null sends control to the else branch further down,
                // which repeats the appointment search used for the missing-ubigeo case.
                Extranjero m_extranjero = Globales.ServicioRemoto.ExtranjeroLeer(this.m_persona.IdPersona);
                if (m_extranjero != null)
                {
                    // The ubigeo counts as missing when it is null, "000000" or blank. The null
                    // test comes first, so short-circuit evaluation keeps Trim from running on
                    // null.
                    if (m_extranjero.IdUbigeoDomicilio == null || m_extranjero.IdUbigeoDomicilio == "000000" || m_extranjero.IdUbigeoDomicilio.Trim() == "")
                    {
                        // Yes starts the appointment search below. No skips it and opens an empty
                        // editor for manual entry.
                        if (MessageBox.Show("El Extranjero no tiene los datos actualizados.\r\n¿Desea registrar los datos del extranjero, con los datos registrados en las Citas-PTP ?", "Mensaje", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            CitasPTPxDiaInm m_citaPTPxdia = new CitasPTPxDiaInm();
                            List<CitasPTPxDiaInm> m_citaPTPxdiaLista = new List<CitasPTPxDiaInm>();
                            // nValidador picks the outcome. 1 means exactly one appointment was
                            // found and the editor opens with it. 2 means none or several were
                            // found and the picker form opens. 0 means no search could run.
                            int nValidador = 0;
                            string depTrab = Globales.DependenciaConfigurada;
                            // Set to 1 when the main-document search finds at least one
                            // appointment, which skips the per-document fallback search below. It
                            // stays 0 on an empty result or when the main document is unusable.
                            int m_validador_citasPTP_xd = 0;

                            // A document type or number that is null, blank or "NNN" is treated as
                            // absent, so the main-document search is skipped and only the fallback
                            // can run.
                            if (m_persona.IdDocIdentidad != null && m_persona.IdDocIdentidad != "NNN" && m_persona.IdDocIdentidad.Trim() != "" && m_persona.NumDocIdentidad != null && m_persona.NumDocIdentidad != "NNN" && m_persona.NumDocIdentidad.Trim() != "")
                            {
                                // The query matches the current day (time stripped), the
                                // configured dependency, all three name parts, birth date,
                                // nationality, and the document type and number.
                                m_citaPTPxdiaLista = Globales.ServicioRemoto.CitasxDiaPTPInmListarDatosCompletos(m_fechaActual.Date, depTrab, m_persona.Nombre, m_persona.ApellidoPaterno, m_persona.ApellidoMaterno, m_persona.FechaNacimiento, m_persona.IdPaisNacionalidad, m_persona.IdDocIdentidad, m_persona.NumDocIdentidad);

                                // The three count tests are mutually exclusive. For example, 0
                                // results set nValidador to 2 so the picker opens, and the
                                // fallback still runs because m_validador_citasPTP_xd stays 0.
                                if (m_citaPTPxdiaLista.Count == 0)
                                {
                                    nValidador = 2;
                                    m_validador_citasPTP_xd = 0;
                                }
                                if (m_citaPTPxdiaLista.Count == 1)
                                {
                                    nValidador = 1;
                                    m_validador_citasPTP_xd = 1;
                                }
                                // With two or more matches the message only reports the count. The
                                // user then chooses the appointment in the picker, because
                                // nValidador is 2.
                                if (m_citaPTPxdiaLista.Count >= 2)
                                {
                                    nValidador = 2;
                                    MessageBox.Show("Se ha encontrado " + m_citaPTPxdiaLista.Count + " citas del ciudadano extranjero:\r\n" + m_persona.ApellidoPaterno + " " + m_persona.ApellidoMaterno + ", " + m_persona.Nombre + "\r\nFech. Nac.: " + m_persona.FechaNacimiento.ToShortDateString() + "\r\nPaís: " + m_persona.IdPaisNacionalidad + ",\r\nTip.Doc.: " + m_persona.IdDocIdentidad + "N°: " + m_persona.NumDocIdentidad);
                                    m_validador_citasPTP_xd = 1;
                                }
                            }
                            if (m_validador_citasPTP_xd == 0)
                            {
                                // The fallback tries every document registered for the person and
                                // stops at the first document whose search returns anything. If
                                // the loop finds nothing, the list holds the empty result of the
                                // last document.
                                List<DocPersona> m_docPerLista = Globales.ServicioRemoto.DocumentoPersonaListarPorPersona(m_persona.IdPersona);

                                // When the person has no registered documents, nValidador keeps
                                // its earlier value. That is 2 if the main-document search
                                // returned nothing, or 0 if that search never ran.
                                if (m_docPerLista != null && m_docPerLista.Count > 0)
                                {
                                    foreach (DocPersona lDP in m_docPerLista)
                                    {
                                        m_citaPTPxdiaLista = Globales.ServicioRemoto.CitasxDiaPTPInmListarDatosCompletos(m_fechaActual.Date, depTrab, m_persona.Nombre, m_persona.ApellidoPaterno, m_persona.ApellidoMaterno, m_persona.FechaNacimiento, m_persona.IdPaisNacionalidad, lDP.IdDocumento, lDP.Numero);
                                        if (m_citaPTPxdiaLista.Count > 0)
                                        {
                                            break;
                                        }

                                    }
                                    // Same count-to-outcome mapping as the main-document search,
                                    // applied to the list left by the loop.
                                    if (m_citaPTPxdiaLista.Count == 0)
                                    {
                                        nValidador = 2;
                                    }
                                    if (m_citaPTPxdiaLista.Count == 1)
                                    {
                                        nValidador = 1;
                                    }
                                    if (m_citaPTPxdiaLista.Count >= 2)
                                    {
                                        nValidador = 2;
                                        // The message text shows the person's main document
                                        // fields, not those of the document that produced the
                                        // match.
                                        MessageBox.Show("Se ha encontrado " + m_citaPTPxdiaLista.Count + " citas del ciudadano extranjero:\r\n" + m_persona.ApellidoPaterno + " " + m_persona.ApellidoMaterno + ", " + m_persona.Nombre + "\r\nFech. Nac.: " + m_persona.FechaNacimiento.ToShortDateString() + "\r\nPaís: " + m_persona.IdPaisNacionalidad + ",\r\nTip.Doc.: " + m_persona.IdDocIdentidad + "N°: " + m_persona.NumDocIdentidad);
                                    }
                                }
                            }
                            // With a single match, the whole one-element list goes to
                            // FrmExtranjero. Unlike the picker path, the record is not re-read
                            // after the editor closes.
                            if (nValidador == 1)
                            {
                                MessageBox.Show("Recuerde que se visualizará los datos de la CITA-PTP en 'Rojo' y\r\ndebe 'Grabar' los datos del extranjero");
                                FrmExtranjero frmExt = new FrmExtranjero(m_persona, EstadosForm.Agregar, m_citaPTPxdiaLista);
                                frmExt.ShowDialog();
                            }
                            else if (nValidador == 2)
                            {
                                // FrmAdmModuloTram is shown modally and centred. Only a
                                // DialogResult of OK yields an appointment in ResultadoCitasPTP.
                                FrmAdmModuloTram frmTaramiteCitasPTP = new FrmAdmModuloTram(true);
                                frmTaramiteCitasPTP.StartPosition = FormStartPosition.CenterScreen;
                                frmTaramiteCitasPTP.ShowDialog();


                                if (frmTaramiteCitasPTP.DialogResult == System.Windows.Forms.DialogResult.OK)
                                {
                                    m_citaPTPxdia = frmTaramiteCitasPTP.ResultadoCitasPTP;


                                    // criterio counts how many of the three name parts differ,
                                    // using exact, case-sensitive string comparison. For example,
                                    // equal surnames with a different given name give 1, and all
                                    // three differing give 3.
                                    int criterio = 0; //verificacion de grados de similitud

                                    if (m_persona.ApellidoPaterno != m_citaPTPxdia.sPriApeBeneficiario)
                                    {
                                        criterio++;
                                    }
                                    if (m_persona.ApellidoMaterno != m_citaPTPxdia.sSegApeBeneficiario)
                                    {
                                        criterio++;
                                    }
                                    if (m_persona.Nombre != m_citaPTPxdia.sNomBeneficiario)
                                    {
                                        criterio++;
                                    }
                                    // With every name part different, Yes drops the chosen
                                    // appointment and continues, so the editor below opens with a
                                    // null appointment. No leaves the handler without opening
                                    // anything.
                                    if (criterio == 3)
                                    {
                                        if (System.Windows.Forms.MessageBox.Show("El registro del ciudadano asociado al trámite de PTP:" + "\r\n" + m_persona.ApellidoPaterno + " " + m_persona.ApellidoMaterno + ", " + m_persona.Nombre + "\r\nes totalmente distinto al registro del ciudadano de la Cita PTP:" + "\r\n" + m_citaPTPxdia.sPriApeBeneficiario + " " + m_citaPTPxdia.sSegApeBeneficiario + ", " + m_citaPTPxdia.sNomBeneficiario + "\r\n" + "\r\n¿ Desea registrar los datos del ciudadano extranjero de manera manual ?", "Mensaje", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                        {
                                            criterio = 0;
                                            m_citaPTPxdia = null;
                                        }
                                        else
                                        {
                                            criterio = 0;
                                            m_citaPTPxdia = null;
                                            return;
                                        }

                                    }

                                    // With one or two differences the user must confirm it is the
                                    // same person, and No aborts. A count of 0 goes straight on to
                                    // the editor.
                                    if (criterio == 1 || criterio == 2)
                                    {
                                        if (System.Windows.Forms.MessageBox.Show("El registro del ciudadano asociado al trámite de PTP:" + "\r\n" + m_persona.ApellidoPaterno + " " + m_persona.ApellidoMaterno + ", " + m_persona.Nombre + "\r\nes distinto al registro del ciudadano de la Cita PTP:" + "\r\n" + m_citaPTPxdia.sPriApeBeneficiario + " " + m_citaPTPxdia.sSegApeBeneficiario + ", " + m_citaPTPxdia.sNomBeneficiario + "\r\n" + "\r\n¿ Es la misma Persona Extranjera ?" + "\r\n¿ Desea colocar los datos de la Cita PTP a los datos del ciudadano asociado al trámite ?", "Mensaje", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                                        {
                                            criterio = 0;
                                            m_citaPTPxdia = null;
                                            return;
                                        }
                                    }
                                    MessageBox.Show("Recuerde que se visualizará los datos de la CITA-PTP en 'Rojo' y\r\ndebe 'Grabar' los datos del extranjero");
                                    FrmExtranjero frmExt = new FrmExtranjero(m_persona, EstadosForm.Agregar, m_citaPTPxdia);
                                    frmExt.ShowDialog();
                                    // The record is re-read after the editor closes. Null means
                                    // nothing was saved, so the user is offered the plain editor
                                    // once more.
                                    m_extranjero = Globales.ServicioRemoto.ExtranjeroLeer(this.m_persona.IdPersona);
                                    if (m_extranjero == null)
                                    {
                                        if (MessageBox.Show("Se recuerda que el Extranjero no tiene sus datos actualizados, quiere actualizar sus datos ?", "Mensaje", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                        {
                                            FrmExtranjero frmExtranjero = new FrmExtranjero(m_persona, EstadosForm.Agregar);
                                            frmExtranjero.ShowDialog();
                                        }
                                    }

                                }
                                else
                                {
                                    // Any picker result other than OK leads to manual entry in an
                                    // empty editor.
                                    MessageBox.Show("El Extranjero no tiene los datos actualizados, debe ingresarlos de forma manual.");
                                    FrmExtranjero frmExtranjero = new FrmExtranjero(m_persona, EstadosForm.Agregar);
                                    frmExtranjero.ShowDialog();
                                }
                            }
                            else
                            {
                                // nValidador is 0 only when the main document was unusable and the
                                // person has no registered documents. This branch offers manual
                                // entry instead of a picker.
                                if (nValidador == 0)
                                {
                                    if (MessageBox.Show("Se recuerda que el Extranjero no tiene sus datos actualizados, quiere actualizar sus datos ?", "Mensaje", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                    {
                                        FrmExtranjero frmExtranjero = new FrmExtranjero(m_persona, EstadosForm.Agregar);
                                        frmExtranjero.ShowDialog();
                                    }
                                }
                            }
                        }
                        else
                        {
                            MessageBox.Show("El Extranjero no tiene los datos actualizados, debe ingresarlos de forma manual.");
                            FrmExtranjero frmExtranjero = new FrmExtranjero(m_persona, EstadosForm.Agregar);
                            frmExtranjero.ShowDialog();
                        }
                    }
                    else
                    {
                        // The record is complete, so the editor opens directly. The query is
                        // logged to the audit before the dialog, and the procedure is refreshed
                        // after it closes.
                        FrmExtranjero frmEx = new FrmExtranjero(m_persona, EstadosForm.Agregar);
                        // The audit entry uses the person id, the form's trimmed title and the
                        // literal "PE".
                        AuditoriaConsultaData.registrarAuditoriaConsulta(m_persona.IdPersona, "", this.Text.Trim(), "PE", "");
                        frmEx.ShowDialog();
                        ActualizarTramite();
                    }
                }
                else//extj==null
                {
                    // Same flow as the missing-ubigeo case above, but reached when no foreigner
                    // record exists at all. Only its manual-entry branch writes an audit entry.
                    if (MessageBox.Show("El Extranjero no tiene los datos actualizados.\r\n¿Desea registrar los datos del extranjero, con los datos registrados en las Citas-PTP ?", "Mensaje", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                       CitasPTPxDiaInm m_citaPTPxdia = new CitasPTPxDiaInm();
                       List<CitasPTPxDiaInm> m_citaPTPxdiaLista = new List<CitasPTPxDiaInm>();
                       int nValidador = 0;
                       string depTrab = Globales.DependenciaConfigurada;
                       int m_validador_citasPTP_xd = 0;

                      // Unusable main document values skip this search, so only the per-document
                      // fallback below can find appointments.
                      if (m_persona.IdDocIdentidad != null && m_persona.IdDocIdentidad != "NNN" && m_persona.IdDocIdentidad.Trim() != "" && m_persona.NumDocIdentidad != null && m_persona.NumDocIdentidad != "NNN" && m_persona.NumDocIdentidad.Trim() != "")
                        {
                           
                            m_citaPTPxdiaLista = Globales.ServicioRemoto.CitasxDiaPTPInmListarDatosCompletos(m_fechaActual.Date, depTrab, m_persona.Nombre, m_persona.ApellidoPaterno, m_persona.ApellidoMaterno, m_persona.FechaNacimiento, m_persona.IdPaisNacionalidad, m_persona.IdDocIdentidad, m_persona.NumDocIdentidad);

                            // 0 matches give 2 (picker) and keep the fallback enabled. 1 match
                            // gives 1 (direct editor). 2 or more give 2 and disable the fallback.
                            if (m_citaPTPxdiaLista.Count == 0)
                            {
                                nValidador = 2;
                                m_validador_citasPTP_xd = 0;
                            }
                            if (m_citaPTPxdiaLista.Count == 1)
                            {
                                nValidador = 1;
                                m_validador_citasPTP_xd=1;
                            }
                            if (m_citaPTPxdiaLista.Count >= 2)
                            {
                                nValidador = 2;
                                MessageBox.Show("Se ha encontrado " + m_citaPTPxdiaLista.Count + " citas del ciudadano extranjero:\r\n" + m_persona.ApellidoPaterno + " " + m_persona.ApellidoMaterno + ", " + m_persona.Nombre + "\r\nFech. Nac.: " + m_persona.FechaNacimiento.ToShortDateString() + "\r\nPaís: " + m_persona.IdPaisNacionalidad + ",\r\nTip.Doc.: " + m_persona.IdDocIdentidad + "N°: " + m_persona.NumDocIdentidad);
                                m_validador_citasPTP_xd = 1;
                            }
                        }
                        // The fallback runs only when the main-document search found nothing or
                        // never ran.
                        if (m_validador_citasPTP_xd == 0)
                        {
                            List<DocPersona> m_docPerLista = Globales.ServicioRemoto.DocumentoPersonaListarPorPersona(m_persona.IdPersona);
                            
                            if (m_docPerLista!=null && m_docPerLista.Count>0)
                            {
                                // The loop stops at the first document with any appointment. The
                                // count tests below read the list that the loop leaves behind.
                                foreach (DocPersona lDP in m_docPerLista)
                                {
                                    m_citaPTPxdiaLista = Globales.ServicioRemoto.CitasxDiaPTPInmListarDatosCompletos(m_fechaActual.Date, depTrab, m_persona.Nombre, m_persona.ApellidoPaterno, m_persona.ApellidoMaterno, m_persona.FechaNacimiento, m_persona.IdPaisNacionalidad, lDP.IdDocumento, lDP.Numero);
                                    if (m_citaPTPxdiaLista.Count>0)
	                                {
                                        break; 
	                                }
                                   
                                }
                                if (m_citaPTPxdiaLista.Count==0)
                                {
                                    nValidador = 2;
                                }
                                if (m_citaPTPxdiaLista.Count==1)
                                {
                                    nValidador = 1;
                                }
                                if (m_citaPTPxdiaLista.Count >= 2)
                                {
                                    nValidador = 2;
                                    MessageBox.Show("Se ha encontrado " + m_citaPTPxdiaLista.Count + " citas del ciudadano extranjero:\r\n" + m_persona.ApellidoPaterno + " " + m_persona.ApellidoMaterno + ", " + m_persona.Nombre + "\r\nFech. Nac.: " + m_persona.FechaNacimiento.ToShortDateString() + "\r\nPaís: " + m_persona.IdPaisNacionalidad + ",\r\nTip.Doc.: " + m_persona.IdDocIdentidad + "N°: " + m_persona.NumDocIdentidad);
                                }
                            }
                        }
                        // Outcome dispatch identical to the complete-record-missing-ubigeo branch:
                        // 1 opens the editor with the list, 2 opens the picker, and 0 falls
                        // through to the final prompt.
                        if (nValidador==1)
                        {
                            MessageBox.Show("Recuerde que se visualizará los datos de la CITA-PTP en 'Rojo' y\r\ndebe 'Grabar' los datos del extranjero");
                            FrmExtranjero frmExt = new FrmExtranjero(m_persona, EstadosForm.Agregar, m_citaPTPxdiaLista);
                            frmExt.ShowDialog();
                        }
                        else if (nValidador==2)
                        {
                            // The picker is modal, so the code below runs only after the user
                            // closes it.
                            FrmAdmModuloTram frmTaramiteCitasPTP = new FrmAdmModuloTram(true);
                            frmTaramiteCitasPTP.StartPosition = FormStartPosition.CenterScreen;
                            frmTaramiteCitasPTP.ShowDialog();


                            if (frmTaramiteCitasPTP.DialogResult == System.Windows.Forms.DialogResult.OK)
                            {
                                m_citaPTPxdia = frmTaramiteCitasPTP.ResultadoCitasPTP;


                                // Counts mismatched name parts between the person and the chosen
                                // appointment's beneficiary, from 0 to 3.
                                int criterio = 0; //verificacion de grados de similitud

                                if (m_persona.ApellidoPaterno != m_citaPTPxdia.sPriApeBeneficiario)
                                {
                                    criterio++;
                                }
                                if (m_persona.ApellidoMaterno != m_citaPTPxdia.sSegApeBeneficiario)
                                {
                                    criterio++;
                                }
                                if (m_persona.Nombre != m_citaPTPxdia.sNomBeneficiario)
                                {
                                    criterio++;
                                }
                                // With all three parts different, Yes continues with a null
                                // appointment and No returns without opening the editor.
                                if (criterio == 3)
                                {
                                    if (System.Windows.Forms.MessageBox.Show("El registro del ciudadano asociado al trámite de PTP:" + "\r\n" + m_persona.ApellidoPaterno + " " + m_persona.ApellidoMaterno + ", " + m_persona.Nombre + "\r\nes totalmente distinto al registro del ciudadano de la Cita PTP:" + "\r\n" + m_citaPTPxdia.sPriApeBeneficiario + " " + m_citaPTPxdia.sSegApeBeneficiario + ", " + m_citaPTPxdia.sNomBeneficiario + "\r\n" + "\r\n¿ Desea registrar los datos del ciudadano extranjero de manera manual ?", "Mensaje", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                    {
                                        criterio = 0;
                                        m_citaPTPxdia = null;
                                    }
                                    else
                                    {
                                        criterio = 0;
                                        m_citaPTPxdia = null;
                                        return;
                                    }

                                }

                                // With a partial match, answering No returns immediately, so no
                                // editor opens and nothing is re-read.
                                if (criterio == 1 || criterio == 2)
                                {
                                    if (System.Windows.Forms.MessageBox.Show("El registro del ciudadano asociado al trámite de PTP:" + "\r\n" + m_persona.ApellidoPaterno + " " + m_persona.ApellidoMaterno + ", " + m_persona.Nombre + "\r\nes distinto al registro del ciudadano de la Cita PTP:" + "\r\n" + m_citaPTPxdia.sPriApeBeneficiario + " " + m_citaPTPxdia.sSegApeBeneficiario + ", " + m_citaPTPxdia.sNomBeneficiario + "\r\n" + "\r\n¿ Es la misma Persona Extranjera ?" + "\r\n¿ Desea colocar los datos de la Cita PTP a los datos del ciudadano asociado al trámite ?", "Mensaje", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                                    {
                                        criterio = 0;
                                        m_citaPTPxdia = null;
                                        return;
                                    }
                                }
                                MessageBox.Show("Recuerde que se visualizará los datos de la CITA-PTP en 'Rojo' y\r\ndebe 'Grabar' los datos del extranjero");
                                FrmExtranjero frmExt = new FrmExtranjero(m_persona, EstadosForm.Agregar, m_citaPTPxdia);
                                frmExt.ShowDialog();
                                // Re-reading after the editor closes tells whether a foreigner
                                // record now exists. If not, one more plain-editor prompt follows.
                                m_extranjero = Globales.ServicioRemoto.ExtranjeroLeer(this.m_persona.IdPersona);
                                if (m_extranjero == null)
                                {
                                    if (MessageBox.Show("Se recuerda que el Extranjero no tiene sus datos actualizados, quiere actualizar sus datos ?", "Mensaje", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                    {
                                        FrmExtranjero frmExtranjero = new FrmExtranjero(m_persona, EstadosForm.Agregar);
                                        frmExtranjero.ShowDialog();
                                    }
                                }

                            }
                            else
                            {
                                MessageBox.Show("El Extranjero no tiene los datos actualizados, debe ingresarlos de forma manual.");
                                FrmExtranjero frmExtranjero = new FrmExtranjero(m_persona, EstadosForm.Agregar);
                                frmExtranjero.ShowDialog();
                            }
                        }else
                        {
                            // Reached with 0 only when no search ran at all, because there was no
                            // usable main document and no registered documents.
                            if (nValidador == 0)
                            {
                                if (MessageBox.Show("Se recuerda que el Extranjero no tiene sus datos actualizados, quiere actualizar sus datos ?", "Mensaje", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                {
                                    FrmExtranjero frmExtranjero = new FrmExtranjero(m_persona, EstadosForm.Agregar);
                                    frmExtranjero.ShowDialog();
                                }
                            }
                        }

                    }
                    else
                    {
                        // Declining the appointment search logs an audit entry with the same
                        // arguments as the complete-record path, then opens the empty editor.
                        MessageBox.Show("El Extranjero no tiene los datos actualizados, debe ingresarlos de forma manual.");
                        FrmExtranjero frmExtranjero = new FrmExtranjero(m_persona, EstadosForm.Agregar);
                        AuditoriaConsultaData.registrarAuditoriaConsulta(m_persona.IdPersona, "", this.Text.Trim(), "PE", "");
                        frmExtranjero.ShowDialog();
                    }
                }
             }
         }

        /// <summary>
        /// Does nothing for a null procedure. It overwrites m_persona and m_CCM, so later clicks on
        /// the foreigner button use the person read here. Any exception, for example from a
        /// quality-master lookup or a null TipoPermanencia, is passed to SimException.LanzarError.
        /// </summary>
        private void CargarDatosCalidad(Sim.Entidad.TramiteInm m_tramiteInm)
        {
            try
            {
                if (m_tramiteInm != null)
                {

                    // A null change-of-quality record selects the else branch, which takes the
                    // current quality from the person instead.
                    m_CCM = Globales.ServicioRemoto.CambioCalMigLeer(m_tramiteInm.NumeroTramite, false);
                    m_persona = Globales.ServicioRemoto.PersonaLeer(m_tramiteInm.IdPersona);
                    if (m_CCM != null)
                    {
                        // Each label is filled by indexing Globales.CalidadMigratoriaMaestro with
                        // the stored ids. IdCalAnterior drives the current-quality fields and
                        // IdCalSolicitada the requested ones.
                        ctlCodCalmigActual.Text = Globales.CalidadMigratoriaMaestro[m_CCM.IdCalAnterior].Sigla;
                        ctlDesCalmigActual.Text = Globales.CalidadMigratoriaMaestro[m_CCM.IdCalAnterior].Descripcion;
                        // A null Tipo shows as empty text. This same text later selects the T or R
                        // expiry-date calculation.
                        cmdTipoCalidad.Text = Globales.CalidadMigratoriaMaestro[m_CCM.IdCalSolicitada].Tipo == null ? "" : Globales.CalidadMigratoriaMaestro[m_CCM.IdCalSolicitada].Tipo;
                        ctlCodCalmigNueva.Text = Globales.CalidadMigratoriaMaestro[m_CCM.IdCalSolicitada].Sigla;
                        ctlCalMigNueva.Text = Globales.CalidadMigratoriaMaestro[m_CCM.IdCalSolicitada].Descripcion;

                        // The Tag properties keep the raw quality ids next to the displayed
                        // siglas.
                        ctlCodCalmigActual.Tag = m_CCM.IdCalAnterior;
                        ctlCodCalmigNueva.Tag = m_CCM.IdCalSolicitada;
                        ctlDescTipoCal.Text = Globales.CalidadMigratoriaMaestro[m_CCM.IdCalSolicitada].DescripcionTipo == null ? "" : Globales.CalidadMigratoriaMaestro[m_CCM.IdCalSolicitada].DescripcionTipo;
                        ctlTiempoVisa.Text = "" + m_CCM.Permanencia;

                        // The comparison trims the value, but the unit switch below does not, so a
                        // padded "A " hides the checkboxes yet leaves label3 unchanged. The
                        // checkboxes still receive their checked states while hidden.
                        if (m_CCM.TipoPermanencia.Trim() == "A")
                        {
                            chkCArg.Visible = false;
                            chkAMSur.Visible = false;
                            chkRegResid.Visible = false;
                            chkAMSur.Checked = m_CCM.AcuerdoMercoSur;
                            chkCArg.Checked = m_CCM.ConvenioArgentina;
                            chkRegResid.Checked = m_CCM.RegularResidencia;
                            chkAMSur.Visible = false;
                            chkCArg.Visible = false;
                            chkRegResid.Visible = false;
                        }


                        // A stay in days ("D") shows the unit label "DIAS", the other known
                        // permanence types "AÑO". Other values leave the label as it was.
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
                            default:
                                break;
                        }

                        // The expected end date needs both a resolution document and its send
                        // date. Tipo "T" adds Permanencia days, for example 90 days after sending,
                        // and "R" adds Permanencia years, for example 2 years after.
                        if (m_DocumentoResolucion != null)
                        {
                            if (m_DocumentoResolucion.FechaEnvio != null)
                            {
                                switch (cmdTipoCalidad.Text)
                                {
                                    case "T":
                                        DateTime fecha = m_DocumentoResolucion.FechaEnvio.Value.AddDays(m_CCM.Permanencia);
                                        ctlFecha.Text = fecha.ToShortDateString();
                                        break;
                                    case "R":
                                        DateTime m_fecha = m_DocumentoResolucion.FechaEnvio.Value.AddYears(m_CCM.Permanencia);
                                        ctlFecha.Text = m_fecha.ToShortDateString();
                                        break;
                                    default:
                                        break;
                                }
                            }

                            // Approval and expiry are shown only when both are present.
                            // Convert.ToString formats them with the current culture, time part
                            // included.
                            if (m_CCM.FechaAprobacion != null)
                            {
                                if (m_CCM.FechaVencimiento != null)
                                {
                                    ctlFechaApro.Text = Convert.ToString(m_CCM.FechaAprobacion);
                                    ctlFechaVenci.Text = Convert.ToString(m_CCM.FechaVencimiento);
                                }
                            }
                        }

                        // When a reviewer expedient exists for visa requests and quality changes,
                        // the requested type and new quality are locked against editing.
                        int idexpediente = Globales.ServicioRemoto.ExisteExpedienteRevisor(m_tramiteInm.NumeroTramite);

                        if (idexpediente > 0)
                        {
                            if (m_tipoTramite == (int)TipoTramiteIMN.SOL_VISA || m_tipoTramite == (int)TipoTramiteIMN.CAM_CALMIG)
                            {
                                cmdTipoCalidad.Enabled = false;
                                ctlCodCalmigNueva.Enabled = false;
                            }
                        }

                        // The same existence check runs again. For stage ids 11, 12, 2 or 23, the
                        // requested quality is refreshed through MostrarCalSolicitadaActualizada.
                        int vIdExp = Globales.ServicioRemoto.ExisteExpedienteRevisor(m_tramiteInm.NumeroTramite);
                        if (vIdExp > 0)
                        {
                            if (m_etapaActual.IdEtapa == 11 || m_etapaActual.IdEtapa == 12 || m_etapaActual.IdEtapa == 2 || m_etapaActual.IdEtapa == 23)
                            {
                                this.MostrarCalSolicitadaActualizada(m_tramiteInm.NumeroTramite);
                            }
                        }
                    }
                    else
                    {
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
                        // Runs even when m_persona is null, so the requested quality is still
                        // refreshed.
                        this.MostrarCalSolicitadaActualizada(m_tramiteInm.NumeroTramite);
                        int v_idexp = Globales.ServicioRemoto.ExisteExpedienteRevisor(m_tramiteInm.NumeroTramite);
                        // Only stage 2 changes the lock state: the fields are locked when a
                        // reviewer expedient exists and unlocked otherwise. Other stages keep
                        // their current state.
                        if (v_idexp > 0)
                        {
                            if (m_etapaActual.IdEtapa == 2)
                            {
                                cmdTipoCalidad.Enabled = false;
                                ctlCodCalmigNueva.Enabled = false;
                            }
                        }
                        else{
                            if (m_etapaActual.IdEtapa == 2)
                            {
                                cmdTipoCalidad.Enabled = true;
                                ctlCodCalmigNueva.Enabled = true;
                            }
                        }
                    }
                    // The appeal list is fetched for tramiteInmActual's number, not for the
                    // parameter's number.
                    m_ApelTramListaDIN4 = Globales.ServicioRemoto.ListTramRegApeladosDINDG(tramiteInmActual.NumeroTramite);
                    // The first list entry whose number matches decides the label. An entry that
                    // is appealed and not annulled shows "TRÁMITE APELADO", and any other matching
                    // entry clears it.
                    bool m_valida_apela=false;
                    if (m_ApelTramListaDIN4!=null && m_ApelTramListaDIN4.Count>0)
                    {
                        foreach (var item in m_ApelTramListaDIN4)
                        {
                            if (item.sNumeroTramite==tramiteInmActual.NumeroTramite)
                            {
                                if (item.bApelacion==true && item.bAnulado==false)
                                {
                                    lblApelacion.Text = "TRÁMITE APELADO";
                                    m_valida_apela=true;
                                    break;
                                }
                                else
                                {
                                    m_valida_apela=false;
                                    break;
                                }
                            }

                        }
                        // No matching entry, or a matching entry that is not an active appeal,
                        // leaves the flag false, so the label is cleared.
                        if (m_valida_apela==false)
                        {
                            lblApelacion.Text = "";
                        }
                    }
                    else
                    {
                        lblApelacion.Text="";
                    }

                    // These checks run last, so they override label3 values set by the unit
                    // switch. RENTISTA hides the stay and date fields and blanks the stay.
                    // INMIGRANTE sets label3 to "I". Both compare the description text, not the
                    // id.
                    if (ctlCalMigNueva.Text.Trim() == "RENTISTA")
                    {
                        label7.Visible = false;
                        ctlFecha.Visible = false;
                        ctlTiempoVisa.Visible = false;
                        label3.Text = "R";
                        label3.Visible = false;
                        ctlTiempoVisa.Text = "";
                        
                    }
                    if (ctlCalMigNueva.Text.Trim()=="INMIGRANTE")
                    {
                        label3.Text="I";
                    }
                }
            }
            catch (Exception e)
            {
                SimException.LanzarError(e);
            }
        }
    }
}
