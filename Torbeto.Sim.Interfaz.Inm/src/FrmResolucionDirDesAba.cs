/*
 * Checks the entries of a resolution form before they are accepted, showing a message and
 * returning false at the first rule that fails; for date fields it also resets the mask and moves
 * focus back to them. The send date and the reference date are parsed and bounded by today, and a
 * recipient is required. A remote service is then asked, for each document type id read from
 * Globales.ParametroMaestro, whether the procedure number already has such a document. The rules
 * run in a fixed order, so the user only sees the first problem found.
 */
using System;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;

namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmResolucionDirDesAba : Form
    {
        /// <summary>
        /// Returns true only when every check below passes; each failing path returns false at
        /// once, so the remote lookups that follow it are skipped.
        /// </summary>
        private Boolean Validar()
        {
            Boolean resultado = false;
            DateTime fecha;
            DateTime fechaActual;            
            string textoResol;
            Boolean YaExisteDocumentosOficiales;
            Boolean YaExisteDocumentosOficiales_IN;
            Boolean YaExisteDocumentosOficiales_GERENTE;
            Boolean YaExisteDocumentosOficiales_GERENTE_PTP;
            Boolean YaExisteDocumentosOficiales_TEMPO;
            Boolean YaExisteDocumentosOficiales_PTP_GEN;
            Boolean YaExisteDocumentosOficiales_SUB_GECNT;

            // Server date with the time dropped; it is used only for the reference-date bound
            // further down, while the send-date bound uses the local DateTime.Today.
            fechaActual = Globales.ServicioRemoto.FechaActual().Date;
            // A parseable send date is only bounded above; an empty mask is allowed and is handled
            // in the else branch.
            if (DateTime.TryParse(mkdFechaEnvio.Text, out fecha))
            {
                // Compares dates only, so today's date passes and tomorrow's is rejected whatever
                // the time of day.
                if (DateTime.Parse(mkdFechaEnvio.Text).Date > DateTime.Today)
                {
                    MessageBox.Show("La Fecha de Resolución No puede ser Mayor a la Fecha Actual.", "Fecha inválida", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    mkdFechaEnvio.Text = "__/__/____";
                    mkdFechaEnvio.Focus();
                    return false;
                }
            }
            else
            {
              
                // "  /  /" is the text of the untouched mask; a partly filled or malformed entry
                // is rejected here.
                if (mkdFechaEnvio.Text != "  /  /")
                {
                    MessageBox.Show("La fecha ingresada no es Valida.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    mkdFechaEnvio.Text = "__/__/____";
                    mkdFechaEnvio.Focus();
                    return false;
                }
                // Reached only with an empty send date; stores in t_DocumentoResolucion the
                // document of type ID_DOC_RESOLTEMPO_PTP for the current procedure, or null, and
                // that result picks the wording of the prompt below.
                t_DocumentoResolucion = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(m_tramiteInm.NumeroTramite, Globales.ParametroMaestro["ID_DOC_RESOLTEMPO_PTP"]);

                    // The date test already holds here because any other text returned above, so
                    // this fires whenever an office number was typed without a send date.
                    if (ctlNroOficio.Text.Trim() != "" && mkdFechaEnvio.Text == "  /  /")
                    {
                       // With no such document the prompt reads "R.G.", otherwise just "R.".
                       if(t_DocumentoResolucion == null)
                          textoResol = "G.";
                       else
                          textoResol = "";

                        MessageBox.Show("Ingrese la fecha de la R." + textoResol, "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        mkdFechaEnvio.Text = "__/__/____";
                        mkdFechaEnvio.Focus();
                        return false;
                    }
            }

            // The reference date is optional: an empty mask passes, and a parsed date must have a
            // year of at least 1900 and be no later than today.
            if (DateTime.TryParse(mkdFechaDocRef.Text, out fecha))
            {
                if (DateTime.Parse(mkdFechaDocRef.Text).Year<1900 || DateTime.Parse(mkdFechaDocRef.Text).Date > DateTime.Today)
                {
                    MessageBox.Show("Fecha del Documento Referencia inválida", "Error", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    mkdFechaDocRef.Text = "__/__/____";
                    mkdFechaDocRef.Focus();
                    return false;
                }
                else if (fecha > fechaActual)
                {
                    MessageBox.Show("La fecha del Documento Referencia no puede ser mayor a la actual.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    mkdFechaDocRef.Text = "__/__/____";
                    mkdFechaDocRef.Focus();
                    return false;
                }
            }
            else
            {
                // Only a partly filled or malformed entry is rejected; the empty mask leaves the
                // reference date unset.
                if (mkdFechaDocRef.Text != "  /  /")
                {
                    MessageBox.Show("La fecha del Documento Referencia ingresada no es Valida.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    mkdFechaDocRef.Text = "__/__/____";
                    mkdFechaDocRef.Focus();
                    return false;
                }
            }

            // A recipient of only whitespace counts as empty.
            if (ctlDestinatario.Text.Trim().Length == 0)
            {
                MessageBox.Show("Es Necesario indicar a quien va dirigido Oficio.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Error);
                ctlDestinatario.Focus();
                return false;
            }

            // This and the six lookups below each ask the service whether the trimmed procedure
            // number already has a document of one parameterised type; they run one at a time and
            // stop at the first match, all with the same message.
            YaExisteDocumentosOficiales = Globales.ServicioRemoto.DocumentoOficialExistePorTipoTramite(ctlNroTramite.Text.Trim(), Globales.ParametroMaestro["ID_DOC_RESOLDIREC"]);

            // A duplicate blocks only when m_documentoOld is null; when it is set, all seven
            // lookups still run but none can fail validation.
            if (YaExisteDocumentosOficiales == true && m_documentoOld == null)
            {
                MessageBox.Show("Tramite ya tiene registrado Resolución de Gerencia", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            YaExisteDocumentosOficiales_IN = Globales.ServicioRemoto.DocumentoOficialExistePorTipoTramite(ctlNroTramite.Text.Trim(), Globales.ParametroMaestro["ID_DOC_RESOLDIREC_IN"]);

            if (YaExisteDocumentosOficiales_IN == true && m_documentoOld == null)
            {
                MessageBox.Show("Tramite ya tiene registrado Resolución de Gerencia", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }          

            YaExisteDocumentosOficiales_GERENTE = Globales.ServicioRemoto.DocumentoOficialExistePorTipoTramite(ctlNroTramite.Text.Trim(), Globales.ParametroMaestro["ID_DOC_RESOLGERENC"]);

            if (YaExisteDocumentosOficiales_GERENTE == true && m_documentoOld == null)
            {
                MessageBox.Show("Tramite ya tiene registrado Resolución de Gerencia", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            YaExisteDocumentosOficiales_GERENTE_PTP = Globales.ServicioRemoto.DocumentoOficialExistePorTipoTramite(ctlNroTramite.Text.Trim(), Globales.ParametroMaestro["ID_DOC_RESOLGERENC_PTP"]);

            if (YaExisteDocumentosOficiales_GERENTE_PTP == true && m_documentoOld == null)
            {
                MessageBox.Show("Tramite ya tiene registrado Resolución de Gerencia", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            YaExisteDocumentosOficiales_TEMPO = Globales.ServicioRemoto.DocumentoOficialExistePorTipoTramite(ctlNroTramite.Text.Trim(), Globales.ParametroMaestro["ID_DOC_RESOLTEMPO_PTP"]);

            if (YaExisteDocumentosOficiales_TEMPO == true && m_documentoOld == null)
            {
                MessageBox.Show("Tramite ya tiene registrado Resolución de Gerencia", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            YaExisteDocumentosOficiales_PTP_GEN = Globales.ServicioRemoto.DocumentoOficialExistePorTipoTramite(ctlNroTramite.Text.Trim(), Globales.ParametroMaestro["ID_DOC_RESOLTEMPO_PTP_GEN"]);

            if (YaExisteDocumentosOficiales_PTP_GEN == true && m_documentoOld == null)
            {
                MessageBox.Show("Tramite ya tiene registrado Resolución de Gerencia", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            YaExisteDocumentosOficiales_SUB_GECNT = Globales.ServicioRemoto.DocumentoOficialExistePorTipoTramite(ctlNroTramite.Text.Trim(), Globales.ParametroMaestro["ID_DOC_RESOL_SUB_GERENC"]);

            if (YaExisteDocumentosOficiales_SUB_GECNT == true && m_documentoOld == null)
            {
                MessageBox.Show("Tramite ya tiene registrado Resolución de Gerencia", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }


            // Reached only after every check above has passed.
            resultado = true;


            return resultado;

        }



    }

}
