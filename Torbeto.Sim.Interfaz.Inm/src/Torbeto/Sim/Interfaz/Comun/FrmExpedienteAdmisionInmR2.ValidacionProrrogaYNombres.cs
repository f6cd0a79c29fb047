/*
 * Decides whether the form's current person may go ahead with a migration procedure, using
 * remote-service lookups and message boxes. ValidaCarnetProrroga runs only for procedure type 57
 * and checks the person's foreigner card, their latest approved type-58 procedure and its
 * quality-change record, and MERCOSUR quality lists; it returns true to block.
 * validarNombresViajero looks up active unauthorized-person matches by name and birth date, stores
 * them in m_personaNoAuto and shows them modally. In both methods true means a problem was found
 * and already shown to the user.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Security.Cryptography;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Gma.QrCodeNet.Encoding;
using DataTable = System.Data.DataTable;

namespace Torbeto.Sim.Interfaz.Comun
{
    public partial  class FrmExpedienteAdmisionInmR2 : Form
    {
        /// <summary>
        /// Returns false when the procedure type is not 57 or no check fails; any failed check
        /// shows its message and sets the result to true.
        /// </summary>
        private bool ValidaCarnetProrroga(Entidad.Persona xPersona)
        {
            bool response = false;
            int idTramite = 0;
            if (m_tramiteInm == null)
                idTramite = 0;
            else
                idTramite = m_tramiteInm.IdTipoTramite;

            // The loaded procedure's type wins over the selector's Tag: with no m_tramiteInm and
            // Tag "57" the checks run, but a loaded procedure of type 10 skips them even when Tag
            // is "57".
            if (idTramite == 57 || ( idTramite == 0 && Convert.ToString(ctlTipoTramite.Tag) == "57" ))
            {
                CarnetExtranjeria objCE = new CarnetExtranjeria();
                objCE = Globales.ServicioRemoto.CarnetExtranjeriaLeer(xPersona.IdPersona);
                // A missing card, or a card with no number, only sets the flag. Execution
                // continues, so the user may see more messages from the later checks.
                if( objCE == null)
                {
                    MessageBox.Show("No se Registra Carnet Extranjería para el Número de Expediente ingresado." +
                        "\nBeneficiario debe contar con C.E. para realizar este trámite", "Mensaje", MessageBoxButtons.OK,
                        MessageBoxIcon.Information);
                    response = true;
                }
                else if( objCE.NumeroCarnet == null)
                {
                    MessageBox.Show("No se Registra Carnet Extranjería para el Número de Expediente ingresado." +
                        "\nBeneficiario debe contar con C.E. para realizar este trámite", "Mensaje", MessageBoxButtons.OK,
                        MessageBoxIcon.Information);
                    response = true;
                }
                List<TramiteInm> lstTramiteInm = new List<TramiteInm>();
                // Starts null so that no approved procedure of type 58, or a null result from
                // CambioCalMigLeer, triggers the refusal below.
                CambioCalMig objCamMig = null;
                lstTramiteInm= Globales.ServicioRemoto.TramiteInmLeerElUltimoAprobado(xPersona.IdPersona, 58/*Cambio de Calidad*/);
                // Only the first entry of the returned list is used to read the quality-change
                // record.
                if( lstTramiteInm.Count > 0)
                {
                    objCamMig = Globales.ServicioRemoto.CambioCalMigLeer(lstTramiteInm[0].NumeroTramite, true);
                }

                if (objCamMig == null)
                {
                    MessageBox.Show("Las persona seleccionada no tiene trámite de Cambio de Calidad Migratoria", "Mensaje",
                        MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    response =true;
                    // Returns at once, so the MERCOSUR checks need an existing quality-change
                    // record.
                    return true;
                }
                else
                {
                    string calidadesComun = Globales.ServicioRemoto.ParametroLeerUnParam("CMM_ACUERDO_MERCOSUR_RES");
                    // Joins both parameter values into one comma-separated list before splitting,
                    // so the loop checks siglas from both.
                    calidadesComun = calidadesComun + "," + Globales.ServicioRemoto.ParametroLeerUnParam("CMM_ACUERDO_MERCOSUR_TRA");

                    string[] cadena = calidadesComun.Split(',');

                    foreach (var elem in cadena)
                    {
                        // Refuses only when the change record is flagged AcuerdoMercoSur and the
                        // person's quality sigla is in the list; break keeps it to one message.
                        if ((objCamMig.AcuerdoMercoSur) && (Globales.CalidadMigratoriaMaestro[xPersona.IdCalidad].Sigla == elem))
                        {
                            MessageBox.Show("Las personas con Calidad Migratoria De Acuerdo MERCOSUR, "
                                            + "no puede realizar el trámite de Prórroga de Residencia", "Mensaje",
                                            MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            response = true;
                            break;
                        }
                    }

                    // Runs even after the loop has refused, so an "AIM" person can get the same
                    // message twice.
                    if (Globales.CalidadMigratoriaMaestro[xPersona.IdCalidad].Sigla == "AIM" && ValidaPersonaMSUR(xPersona))
                    {
                        MessageBox.Show("Las personas con Calidad Migratoria De Acuerdo MERCOSUR, "
                                        + "no puede realizar el trámite de Prórroga de Residencia", "Mensaje",
                                        MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        response = true;
                    }

                }
            }
            return response;
        }

        /// <summary>
        /// m_personaNoAuto is overwritten on every call, including with null.
        /// </summary>
        private bool validarNombresViajero(string Paterno, string Materno, string Nombres, DateTime FechaNacimiento)
        {
            bool ok = false;

            // Names are collapsed to single spaces and the birth date loses its time part before
            // the remote lookup.
            m_personaNoAuto = Globales.ServicioRemoto.validarNombresPersonaNoAutorizadaActivo(Funciones.eliminarEspaciosDejarUno(Paterno), Funciones.eliminarEspaciosDejarUno(Materno), Funciones.eliminarEspaciosDejarUno(Nombres), FechaNacimiento.Date, TipoSIMPersonaNoAutoriza.INM);

            if (m_personaNoAuto != null && m_personaNoAuto.Count > 0)
            {
                FrmPersonNoAutorizada frmPersonaNoAut = new FrmPersonNoAutorizada(m_personaNoAuto);
                
                // Blocks until the user closes the list, with the form's parent as owner, and only
                // then returns true.
                frmPersonaNoAut.ShowDialog(this.Parent);
                return ok = true;
            }
            return ok;
        }
    }
}
