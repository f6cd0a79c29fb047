#pragma warning disable 1591
namespace Torbeto.Sim.Interfaz.Inm
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using Torbeto.Sim.Entidad;
    using Torbeto.Sim.Interfaz.Comun;

    public partial class FrmPermTempPermEHP : Form
    {
        /// <summary>
        /// Returns true only when the first Peruvian relative whose kinship matches the
        /// interdiction checkbox has a birth date and has the right age: 18 or over when checked,
        /// under 18 when unchecked; foreign relatives of that kinship are skipped. Every false
        /// result shows a warning first. An empty list fails.
        /// </summary>
        bool ValidaFamiliarPeruano2()
        {

            bool result = false;

            List<Familiar> listaFami = new List<Familiar>();

            listaFami = Globales.ServicioRemoto.FamiliarListarPorPersona(this.tramiteInmActual.IdPersona);
            if (listaFami.Count != 0)
            {
                Boolean hijoEncontrado = false;

                foreach (Familiar fami in listaFami)
                {
                    // The first Peruvian relative matching the checkbox state is judged: every
                    // branch for a Peruvian child returns, so later children are examined only
                    // after foreign ones.
                    if (Convert.ToInt32(fami.IdParentesco) == Convert.ToInt32(Globales.ParametroMaestro["ID_PARENT_HIJO_MAYOR_18"]) && this.chkInterdicto.Checked == true)
                    {
                        hijoEncontrado = true;

                        int edad_hijo;
                        edad_hijo = 0;
                        // The age is computed before the nationality check, so a null
                        // FechaNacimiento fails in Convert.ToDateTime rather than reaching the
                        // missing-data message.
                        edad_hijo = Funciones.CalcularEdad(Convert.ToDateTime(fami.FechaNacimiento), m_fechaActual);

                        if (fami.IdPaisNacionalidad == null)
                        {
                            MessageBox.Show("Falta ingresar datos al hijo peruano.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            result = false;
                            return result;
                        }
                        else if (fami.IdPaisNacionalidad.Trim() == "PER")
                        {
                            DateTime fec;
                            // A birth date equal to 1 January 1900 is treated as not entered. The
                            // string is parsed with the current culture, so both day-first and
                            // month-first readings give the same date.
                            fec = Convert.ToDateTime("01/01/1900");
                            if (fami.FechaNacimiento == fec)
                            {
                                MessageBox.Show("Falta ingresar datos al hijo peruano.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                result = false;
                                return result;
                            }
                            if (edad_hijo < 18)
                            {
                                MessageBox.Show("Hijo peruano menor de edad.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                result = false;
                                return result;
                            }


                            // Together with the test above this covers every age, so this branch
                            // always returns true for a Peruvian child and control never falls
                            // past it.
                            if (edad_hijo >= 18)
                            {
                                result = true;
                                return result;
                            }

                        }
                        else
                        {
                            // A foreign child does not count: the later children are still
                            // checked, and the message after the loop is shown if none qualifies.
                            hijoEncontrado = false;
                        }
                    }
                    // This branch is the mirror of the one above: a minor child is wanted only
                    // when the interdiction box is unchecked. A relative whose kinship fits
                    // neither branch is skipped and leaves hijoEncontrado false.
                    if (Convert.ToInt32(fami.IdParentesco) == Convert.ToInt32(Globales.ParametroMaestro["ID_PARENT_HIJO_MENOR_18"]) && this.chkInterdicto.Checked == false)
                    {
                        hijoEncontrado = true;
                        int edad_hijo;
                        edad_hijo = 0;
                        edad_hijo = Funciones.CalcularEdad(Convert.ToDateTime(fami.FechaNacimiento), m_fechaActual);
                        if (fami.IdPaisNacionalidad == null)
                        {
                            MessageBox.Show("Falta ingresar la nacionalidad.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            result = false;
                            return result;
                        }
                        else if (fami.IdPaisNacionalidad.Trim() == "PER")
                        {
                            DateTime fec;
                            fec = Convert.ToDateTime("01/01/1900");
                            if (fami.FechaNacimiento == fec)
                            {
                                MessageBox.Show("Falta ingresar datos al hijo peruano.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                result = false;
                                return result;
                            }
                            if (edad_hijo < 18)
                            {
                                result = true;
                                return result;
                            }
                            if (edad_hijo >= 18)
                            {
                                MessageBox.Show("Hijo peruano mayor de edad.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                result = false;
                                return result;
                            }
                        }
                        else
                        {
                            // As above, a foreign child does not end the check.
                            hijoEncontrado = false;
                        }
                    }
                }
                // Reached only when no Peruvian relative had the kinship matching the checkbox
                // state, because both kinship branches return for every Peruvian child.
                if (hijoEncontrado == false)
                {
                    MessageBox.Show("El ciudadano extranjero no tiene un hijo peruano registrado en el sistema con las características requeridas para este trámite.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    result = false;
                    return result;
                }
            } else
            {
                MessageBox.Show("El ciudadano extranjero no tiene un hijo peruano registrado en el sistema con las características requeridas para este trámite.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                result = false;
                return result;
            }
            return result;
        }

        private void btnGrabInterd_Click(object sender, EventArgs e)
        {
            // The application must already exist as a change-of-status record. Otherwise nothing
            // is written and focus moves to the main save button.
            m_CCM = Globales.ServicioRemoto.CambioCalMigLeer(this.tramiteInmActual.NumeroTramite, false);
            if (this.m_CCM == null)
            {
                MessageBox.Show("Primero Grabar el registro de solicitud", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.CmdGrabar.Focus();
                return;
            }

            int edad;
            edad = 0;

            // The age box must hold a whole number; otherwise a warning is shown and nothing
            // is written.
            if (!int.TryParse(this.userBeneficiario1.ctlEdad.Text, out edad))
            {
                MessageBox.Show("Ingrese una edad válida.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // An applicant under 18 may not be linked to an interdicted child. Such input is
            // refused before anything is read or written.
            if (edad < 18 && this.chkInterdicto.Checked == true)
            {
                MessageBox.Show("Un menor de edad no puede registrarse con un hijo interdicto .", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            PermTempPermaResol objPTP = new PermTempPermaResol();
            objPTP = Globales.ServicioRemoto.LeerPermTempPerma(this.tramiteInmActual.NumeroTramite);

            // With no existing record a new one is created. A zero result from the service shows
            // no message.
            if (objPTP == null)
            {
                PermTempPermaResol permTempPerma = new PermTempPermaResol();
                permTempPerma.bActivo = true;
                permTempPerma.bInterdicto = this.chkInterdicto.Checked;
                permTempPerma.nIdRepresentLeg = null;
                permTempPerma.sNumeroTramite = this.tramiteInmActual.NumeroTramite;
                permTempPerma.sVincFamiliar = null;

                int respGraba;
                respGraba = 0;
                respGraba = Globales.ServicioRemoto.PermTempPermaResolRegistrar(permTempPerma);

                if (respGraba != 0)
                {
                    MessageBox.Show("Registro Grabado.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

            }
            else
            {
                PermTempPermaResol permTempPerma = new PermTempPermaResol();
                permTempPerma.bActivo = true;
                permTempPerma.bInterdicto = this.chkInterdicto.Checked;
                permTempPerma.nIdRepresentLeg = null;
                permTempPerma.sNumeroTramite = this.tramiteInmActual.NumeroTramite;
                permTempPerma.sVincFamiliar = null;
                // The new values, the existing record and its id are all passed. The success
                // message is shown regardless of the outcome, since the call returns no result
                // that is checked.
                Globales.ServicioRemoto.ModificarPTPResolTramite(permTempPerma, objPTP, objPTP.nIdPTPResol);
                MessageBox.Show("Registro Modificado.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);

            }

        }

    }
}
#pragma warning restore 1591
