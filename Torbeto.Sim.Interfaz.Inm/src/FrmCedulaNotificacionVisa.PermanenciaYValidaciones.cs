/*
 * Works out how long a foreigner may stay, from their entry and exit movements, residence card and
 * recorded stay date. It also checks the form's permit, entity, passport, payment and requirement
 * data and then registers the official notice document. sol_v, ccm and ccv each read the first
 * previous case from their own list and set the shared flags tramipasad and tramipasadAprob and
 * the date dtFinaliza2. CalculaFechaPermanencia writes its result into ctlFecIni2 and ctlFecFin2,
 * and uses ctlFecFin2 itself as the running best end date. m_organizacion is set by the two entity
 * buttons and later read by ValidarPermiso.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Inm;
using System.Drawing.Printing;
using Word = Microsoft.Office.Interop.Word;
using Gma.QrCodeNet.Encoding;


namespace Torbeto.Sim.Interfaz.Inm
{
    /// <summary>
    /// Clase de Control para registrar nuevos documentos.
    /// </summary>
    public partial class FrmCedulaNotificacionVisa : Form
    {
        /// <summary>
        /// Runs only when the first previous case has type nTipoSolVisa. State "P" sets tramipasad
        /// and state "A" loads the approved visa. Any other state clears tramipasad, and dtFinaliza2 stays as
        /// it was.
        /// </summary>
        public void sol_v()
        {
            // m_listatramitePrevio must hold at least one element, because reading index 0 of an
            // empty List throws ArgumentOutOfRangeException before any check runs.
            if (nTipoSolVisa == m_listatramitePrevio[0].IdTipoTramite)
            {
                if (m_listatramitePrevio[0].EstadoActual == "P")
                {
                    tramipasad = true;

                }
                else
                {
                    tramipasad = false;
                }
                // This is a separate if and not an else, so an "A" case first clears tramipasad
                // above and then also loads the approved record.
                if (m_listatramitePrevio[0].EstadoActual == "A")
                {
                    m_solicitudvisa = Globales.ServicioRemoto.VisaLeer(m_listatramitePrevio[0].NumeroTramite, false);
                    if (m_solicitudvisa == null)
                    {
                        // Returning here leaves dtFinaliza2 and tramipasadAprob unchanged, so a
                        // caller cannot tell a missing record apart from a non-matching case type
                        // by those fields alone.
                        MessageBox.Show("En el Trámite Aprobado, 'SOLICITUD DE VISA', aún No se ha Registrado la Nueva Calidad Migratoria de la Persona", "Informa", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    // dtFinaliza2 takes the expiry date of the approved record, and
                    // tramipasadAprob is set only after that date is assigned.
                    dtFinaliza2 = System.Convert.ToDateTime(m_solicitudvisa.FechaVencimiento);
                    tramipasadAprob = true;
                }

            }
        }

        /// <summary>
        /// Same pattern as sol_v, for the first previous case of type nTipoCambioCalMig.
        /// </summary>
        public void ccm()
        {
            // Uses its own list, m_listatramitePrevio2, which needs at least one element for the
            // same reason as in sol_v.
            if (nTipoCambioCalMig == m_listatramitePrevio2[0].IdTipoTramite)
            {
                if (m_listatramitePrevio2[0].EstadoActual == "P")
                {
                    tramipasad = true;

                }
                else
                {
                    tramipasad = false;
                }
                if (m_listatramitePrevio2[0].EstadoActual == "A")
                {
                    // m_cambiocalmig is read again only for state "A".
                    m_cambiocalmig = Globales.ServicioRemoto.CambioCalMigLeer(m_listatramitePrevio2[0].NumeroTramite, false);
                }
                // This null check runs for every state of a matching case, so it tests whatever
                // m_cambiocalmig already holds when no read took place just above.
                if (m_cambiocalmig == null)
                {
                    MessageBox.Show("En el Trámite Aprobado, 'CAMBIO CALIDAD MIGRATORIA', aún No se ha Registrado la Nueva Calidad Migratoria de la Persona", "Informa", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                dtFinaliza2 = System.Convert.ToDateTime(m_cambiocalmig.FechaVencimiento);
                tramipasadAprob = true;
            }
        }

        /// <summary>
        /// Same pattern, for the first previous case of type nTipoCambioClaseVisa.
        /// </summary>
        public void ccv()
        {
            // Uses m_listatramitePrevio3, which also needs at least one element.
            if (nTipoCambioClaseVisa == m_listatramitePrevio3[0].IdTipoTramite)
            {
                if (m_listatramitePrevio3[0].EstadoActual == "P")
                {
                    tramipasad = true;

                }
                else
                {
                    tramipasad = false;
                }

                // The read runs whatever the state is, through the same CambioCalMigLeer call that
                // ccm uses, and the result goes into m_CambioClaseVisa.
                m_CambioClaseVisa = Globales.ServicioRemoto.CambioCalMigLeer(m_listatramitePrevio3[0].NumeroTramite, false);
                if (m_CambioClaseVisa == null)
                {
                    MessageBox.Show("En el Trámite Aprobado, 'CAMBIO CLASE DE VISA', aún No se ha Registrado la Nueva Calidad Migratoria de la Persona.", "Informa", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
            }
                dtFinaliza2 = System.Convert.ToDateTime(m_CambioClaseVisa.FechaVencimiento);
                tramipasadAprob = true;
            }
        }

        /// <summary>
        /// Fills ctlFecIni2 with a reference movement date and ctlFecFin2 with the latest allowed
        /// stay end. The end date is the largest of the entry end dates, the foreigner's
        /// FechaEstadia and the residence card's FechaVencRes, found by the loop below.
        /// </summary>
        private void CalculaFechaPermanencia()
        {
            // When m_extranjero comes back null, the branch at 130 is skipped and the date
            // controls keep their previous values.
            m_extranjero = Globales.ServicioRemoto.ExtranjeroLeer(m_Persona.IdPersona);
            // Element 0 is read only when the person has at least one movement.
            m_movmigraLista = Globales.ServicioRemoto.MovMigraListarPorPersonaTop(m_Persona.IdPersona, 1);

            // m_movmigra starts as a new MovMigra and is replaced only when the top-1 list has an
            // entry.
            MovMigra m_movmigra = new MovMigra();

            if (m_movmigraLista != null && m_movmigraLista.Count > 0)
            {
                string opc = this.m_movmigraLista[0].IdMovMigratorio;
                m_movmigra = Globales.ServicioRemoto.MovMigraLeer(opc);
            }


            bool aa = false;

            if (aa == false)
            { 
            if(m_extranjero != null)
            {
                // The residence card is read once before the loop and may be null; every use below
                // checks it first.
                CarnetExtranjeria ca = Globales.ServicioRemoto.CarnetExtranjeriaLeer(m_extranjero.IdPersona);
                List<MovMigra> lisMovMigra = new List<MovMigra>();
                // Element 0 of this list is the reference movement. Its Tipo selects the branch
                // and its FechaControl fills ctlFecIni2.
                lisMovMigra = Globales.ServicioRemoto.MovMigraListarPorPersona(m_extranjero.IdPersona);
                if (lisMovMigra.Count > 0)
                    {



                        // Only types "E" and "S" are handled. With any other type in element 0,
                        // neither date control is changed.
                        if (lisMovMigra[0].Tipo == "E")
                        {
                            DateTime fechaActual = m_fechaActual;
                            bool validar = false;
                            int v = 0;

                            ctlFecIni2.Text = System.Convert.ToString(lisMovMigra[0].FechaControl);
                            // Only entry movements ("E") take part. Exit movements are passed over
                            // without ending the loop.
                            foreach (MovMigra li in lisMovMigra)
                            {
                                if (li.Tipo == "E")
                                {
                                    // A stay ends at FechaControl plus Permanencia days. An entry
                                    // at day 0 with Permanencia 90 ends at day 90, so with today
                                    // at day 75 it counts as still running.
                                    if (li.FechaControl.AddDays(li.Permanencia) >= fechaActual)
                                    {
                                        // v makes sure only the first entry movement seen seeds
                                        // ctlFecFin2. Later movements may only raise that value,
                                        // never lower it.
                                        if (v == 0)
                                        {
                                            ctlFecFin2.Text = System.Convert.ToString(li.FechaControl.AddDays(li.Permanencia));
                                            v++;
                                        }
                                        validar = true;
                                        if (m_extranjero.FechaEstadia != null)
                                        {
                                            // The control serves as the running maximum. Each
                                            // candidate is written to Text and the current best is
                                            // read back through Value, so each comparison uses the
                                            // latest choice.
                                            if (m_extranjero.FechaEstadia > System.Convert.ToDateTime(ctlFecFin2.Value))
                                            {
                                                ctlFecFin2.Text = System.Convert.ToString(m_extranjero.FechaEstadia);
                                            }
                                            if (ca != null)
                                            {
                                                if (ca.FechaVencRes != null)
                                                {

                                                    // A later residence card expiry wins, and the break
                                                    // ends the search, because no movement date is
                                                    // weighed after the card date.
                                                    if (ca.FechaVencRes > System.Convert.ToDateTime(ctlFecFin2.Value))
                                                    {
                                                        ctlFecFin2.Text = System.Convert.ToString(ca.FechaVencRes);
                                                        break;

                                                    }
                                                }

                                            }

                                        }
                                        else
                                        {
                                            // With no FechaEstadia, only the residence card can
                                            // raise the end date above the movement's own end.
                                            if (ca != null)
                                            {
                                                if (ca.FechaVencRes != null)
                                                {

                                                    if (ca.FechaVencRes > System.Convert.ToDateTime(ctlFecFin2.Value))
                                                    {
                                                        ctlFecFin2.Text = System.Convert.ToString(ca.FechaVencRes);
                                                        break;
                                                    }
                                                }


                                            }
                                        }

                                    }
                                    else
                                    {
                                        // Even an expired entry seeds ctlFecFin2 when it is the
                                        // first one seen, so the control always has a
                                        // movement-based starting value.
                                        if (v == 0)
                                        {
                                            ctlFecFin2.Text = System.Convert.ToString(li.FechaControl.AddDays(li.Permanencia));
                                            v++;
                                        }
                                        // An expired entry counts only if its end is not before
                                        // the current best. For example, with a current best of
                                        // day 90 and this entry ending at day 60, the break below
                                        // stops the loop.
                                        if (li.FechaControl.AddDays(li.Permanencia) >= System.Convert.ToDateTime(ctlFecFin2.Value))
                                        {
                                            ctlFecFin2.Text = System.Convert.ToString(li.FechaControl.AddDays(li.Permanencia));
                                            // validar turns true here even though this end date is
                                            // already before today; it records that a usable entry
                                            // movement was found, not that the stay is still
                                            // running.
                                            validar = true;
                                            if (m_extranjero.FechaEstadia != null)
                                            {
                                                if (m_extranjero.FechaEstadia > System.Convert.ToDateTime(ctlFecFin2.Value))
                                                {
                                                    validar = true;
                                                    ctlFecFin2.Text = System.Convert.ToString(m_extranjero.FechaEstadia);
                                                }

                                                if (ca != null)
                                                {
                                                    if (ca.FechaVencRes != null)
                                                    {

                                                        if (ca.FechaVencRes > System.Convert.ToDateTime(ctlFecFin2.Value))
                                                        {
                                                            validar = true;
                                                            ctlFecFin2.Text = System.Convert.ToString(ca.FechaVencRes);
                                                            break;
                                                        }
                                                    }
                                                }

                                            }
                                            else
                                            {
                                                if (ca != null)
                                                {
                                                    if (ca.FechaVencRes != null)
                                                    {

                                                        if (ca.FechaVencRes > System.Convert.ToDateTime(ctlFecFin2.Value))
                                                        {
                                                            validar = true;
                                                            ctlFecFin2.Text = System.Convert.ToString(ca.FechaVencRes);
                                                            break;
                                                        }
                                                    }

                                                }

                                            }

                                        }
                                        else
                                        {
                                            // Stopping at the first older expired entry means any
                                            // entries after it are never looked at.
                                            break;
                                        }
                                    }



                                }

                            }
                            if (!validar)
                            {
                                ctlFecFin2.Text = System.Convert.ToString(lisMovMigra[0].FechaControl);
                                return;
                            }

                        }
                        else if (lisMovMigra[0].Tipo == "S")
                        {
                            DateTime fechaActual = m_fechaActual;
                            bool validar = false;
                            int v = 0;

                            // In this branch the start date is the date of the exit movement held
                            // in element 0.
                            ctlFecIni2.Text = System.Convert.ToString(lisMovMigra[0].FechaControl);
                            foreach (MovMigra li in lisMovMigra)
                            {
                                if (li.Tipo == "E")
                                {
                                    // From here the loop body matches the "E" branch, so any
                                    // change to the date rules has to be made in both places.
                                    if (li.FechaControl.AddDays(li.Permanencia) >= fechaActual)
                                    {
                                        if (v == 0)
                                        {
                                            ctlFecFin2.Text = System.Convert.ToString(li.FechaControl.AddDays(li.Permanencia));
                                            v++;
                                        }
                                        validar = true;
                                        if (m_extranjero.FechaEstadia != null)
                                        {
                                            if (m_extranjero.FechaEstadia > System.Convert.ToDateTime(ctlFecFin2.Value))
                                            {
                                                ctlFecFin2.Text = System.Convert.ToString(m_extranjero.FechaEstadia);
                                            }

                                            if (ca != null)
                                            {
                                                if (ca.FechaVencRes != null)
                                                {

                                                    if (ca.FechaVencRes > System.Convert.ToDateTime(ctlFecFin2.Value))
                                                    {
                                                        ctlFecFin2.Text = System.Convert.ToString(ca.FechaVencRes);
                                                        break;
                                                    }
                                                }
                                            }

                                        }
                                        else
                                        {
                                            if (ca != null)
                                            {
                                                if (ca.FechaVencRes != null)
                                                {

                                                    if (ca.FechaVencRes > System.Convert.ToDateTime(ctlFecFin2.Value))
                                                    {
                                                        ctlFecFin2.Text = System.Convert.ToString(ca.FechaVencRes);
                                                        break;
                                                    }
                                                }

                                            }

                                        }

                                    }
                                    else
                                    {
                                        if (v == 0)
                                        {
                                            ctlFecFin2.Text = System.Convert.ToString(li.FechaControl.AddDays(li.Permanencia));
                                            v++;
                                        }
                                        if (li.FechaControl.AddDays(li.Permanencia) >= System.Convert.ToDateTime(ctlFecFin2.Value))
                                        {
                                            ctlFecFin2.Text = System.Convert.ToString(li.FechaControl.AddDays(li.Permanencia));
                                            validar = true;
                                            if (m_extranjero.FechaEstadia != null)
                                            {
                                                if (m_extranjero.FechaEstadia > System.Convert.ToDateTime(ctlFecFin2.Value))
                                                {
                                                    validar = true;
                                                    ctlFecFin2.Text = System.Convert.ToString(m_extranjero.FechaEstadia);
                                                }

                                                if (ca != null)
                                                {
                                                    if (ca.FechaVencRes != null)
                                                    {

                                                        if (ca.FechaVencRes > System.Convert.ToDateTime(ctlFecFin2.Value))
                                                        {
                                                            validar = true;
                                                            ctlFecFin2.Text = System.Convert.ToString(ca.FechaVencRes);
                                                            break;
                                                        }
                                                    }
                                                }

                                            }
                                            else
                                            {
                                                if (ca != null)
                                                {
                                                    if (ca.FechaVencRes != null)
                                                    {
                                                        if (ca.FechaVencRes > System.Convert.ToDateTime(ctlFecFin2.Value))
                                                        {
                                                            validar = true;
                                                            ctlFecFin2.Text = System.Convert.ToString(ca.FechaVencRes);
                                                            break;
                                                        }
                                                    }

                                                }
                                            }

                                        }
                                        else
                                        {
                                            break;
                                        }
                                    }
                                }

                            }
                            // validar stays false only when the list holds no "E" movement at all.
                            // In that case both controls show element 0's date, so the start and
                            // end dates are the same.
                            if (!validar)
                            {
                                ctlFecFin2.Text = System.Convert.ToString(lisMovMigra[0].FechaControl);
                                return;
                            }
                        }





                    }
                else
                {
                        // With an empty movement list, both stay dates are set to the current date.
                        ctlFecIni2.Text = System.Convert.ToString(this.m_fechaActual);
                        // The return ends the method here, so nothing after the empty-list case
                        // runs.
                        ctlFecFin2.Text = System.Convert.ToString(this.m_fechaActual);
                        return;
                }
            }
            else
            {
                if (m_movmigraLista != null && m_movmigraLista.Count > 0 && m_movmigra != null)
                {
                    DateTime senFechaIngreso = m_movmigra.FechaControl;
                    ctlFecIni2.Text = Convert.ToDateTime(m_movmigra.FechaControl).Date.ToShortDateString();

                    DateTime senfecha = m_movmigra.FechaControl;
                    double senIng = m_movmigra.Permanencia;

                        DateTime senFechaSalida = senfecha.AddDays(senIng);

                    ctlFecFin2.Text = System.Convert.ToString(senFechaSalida);
                }

                List<MovMigra> lisMovMigra = new List<MovMigra>();
                lisMovMigra = Globales.ServicioRemoto.MovMigraListarPorPersona(m_Persona.IdPersona);
            }
            }
        }
        /// <summary>
        /// Runs the checks in order and stops at the first failure, which shows its message and
        /// returns false. Reaching the end means every check passed.
        /// </summary>
        private bool ValidarPermiso()
        {
            bool validar = false;

            try
            {
                // ctlDias is checked only as text here; an empty value is taken to mean the
                // contract dates were not chosen.
                if (ctlDias.Text.Trim().Length == 0)
                {
                    MessageBox.Show("Seleccione las fechas del contrato", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    ctlFecIni.Focus();
                    return validar;
                }
                int dias;
                // The 60-day cap applies only to an active quality of type "T" whose IdCalidad is
                // outside the listed set. The text must also parse as an int, so non-numeric text
                // skips the cap. For example, 61 is rejected and 60 passes.
                if (Globales.CalidadMigratoriaMaestro[m_Persona.IdCalidad].Tipo == "T" &&
                    Globales.CalidadMigratoriaMaestro[m_Persona.IdCalidad].Activo &&
                    Globales.CalidadMigratoriaMaestro[m_Persona.IdCalidad].IdCalidad != 243 &&
                    Globales.CalidadMigratoriaMaestro[m_Persona.IdCalidad].IdCalidad != 244 &&

                    Globales.CalidadMigratoriaMaestro[m_Persona.IdCalidad].IdCalidad != 263 &&
                    Globales.CalidadMigratoriaMaestro[m_Persona.IdCalidad].IdCalidad != 264 &&
                    Globales.CalidadMigratoriaMaestro[m_Persona.IdCalidad].IdCalidad != 265 &&
                    Globales.CalidadMigratoriaMaestro[m_Persona.IdCalidad].IdCalidad != 290 &&

                    Globales.CalidadMigratoriaMaestro[m_Persona.IdCalidad].IdCalidad != 238 &&
                    Globales.CalidadMigratoriaMaestro[m_Persona.IdCalidad].IdCalidad != 240 &&
                    Globales.CalidadMigratoriaMaestro[m_Persona.IdCalidad].IdCalidad != 241 &&

                    Globales.CalidadMigratoriaMaestro[m_Persona.IdCalidad].IdCalidad != 256 &&
                    Globales.CalidadMigratoriaMaestro[m_Persona.IdCalidad].IdCalidad != 257 &&
                    Globales.CalidadMigratoriaMaestro[m_Persona.IdCalidad].IdCalidad != 258 &&
                    Globales.CalidadMigratoriaMaestro[m_Persona.IdCalidad].IdCalidad != 259 &&
                    Globales.CalidadMigratoriaMaestro[m_Persona.IdCalidad].IdCalidad != 260 &&
                    Globales.CalidadMigratoriaMaestro[m_Persona.IdCalidad].IdCalidad != 261 &&
                    Globales.CalidadMigratoriaMaestro[m_Persona.IdCalidad].IdCalidad != 262
                     && int.TryParse(ctlDias.Text.Trim(), out dias) && dias >= 61)
                {

                    MessageBox.Show("El permiso no puede ser más de 60 días", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    ctlFecIni.Focus();
                    return validar;

                }
                if (ctlCodEntidad.Text.Trim().Length == 0)
                {
                    MessageBox.Show("Es Necesario Ingresar una Entidad.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    ctlCodEntidad.Focus();
                    return validar;
                }
                // m_organizacion must already be loaded by the entity buttons. If it is null, the
                // NullReferenceException is caught below and the method returns false.
                if (!m_organizacion.Activo)
                {
                    MessageBox.Show("La Entidad no esta activa", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return validar;
                }
                validar = true;
                return validar;
            }
            catch (Exception exc)
            {
                // Any failure in the checks, including a failed quality lookup, is reported
                // through SimException.LanzarError and treated as a failed validation.
                SimException.LanzarError(exc);
                validar = false;
                return validar;
            }
        }
        /// <summary>
        /// Reloads the entity from the typed code. A code that is not numeric finds no entity. An
        /// empty code keeps the entity that was already loaded.
        /// </summary>
        private void cmdVerEntidad_Click(object sender, EventArgs e)
        {
            if (ctlCodEntidad.Text != "")
            {
                int idOrganizacion;
                // A non-numeric code sets m_organizacion to null without calling the service, so
                // the message below is shown.
                m_organizacion = int.TryParse(ctlCodEntidad.Text, out idOrganizacion) ? Globales.ServicioRemoto.OrganizacionLeer(idOrganizacion) : null;
            }

            if (m_organizacion != null)
            {
                // The maintenance dialog receives this form as well as the entity, and the return
                // keeps the "No registra Entidad" message from showing after it closes.
                FrmEntidadMant frm = new FrmEntidadMant(m_organizacion, this);
                frm.ShowDialog();
                return;
            }
            if (m_organizacion == null)
            {
                MessageBox.Show("No registra Entidad", "Información", MessageBoxButtons.OK, MessageBoxIcon.Question);
            }
        }
        /// <summary>
        /// Opens the entity search. Only an OK result with a non-null entity replaces
        /// m_organizacion and both text boxes, so a cancel keeps the earlier entity.
        /// </summary>
        private void cmdEntidad_Click(object sender, EventArgs e)
        {
            FrmEntidadBuscar frm = new FrmEntidadBuscar();
            frm.ShowDialog(this);
            if (frm.DialogResult == DialogResult.OK && frm.Resultado != null)
            {
                m_organizacion = frm.Resultado;

                ctlCodEntidad.Text = frm.Resultado.IdOrganizacion.ToString();
                ctlEntidad.Text = frm.Resultado.Nombre;
            }
        }
        /// <summary>
        /// Both date pickers recompute the day count, so ctlDias follows an edit to either end of
        /// the range.
        /// </summary>
        private void ctlFecIni_ValueChanged(object sender, EventArgs e)
        {
            CalculaDias();
        }
        private void ctlFecFin_ValueChanged(object sender, EventArgs e)
        {
            CalculaDias();
        }
        /// <summary>
        /// A single flag switches the permit fields between editable and locked. Text boxes invert
        /// it through ReadOnly, while buttons and pickers use Enabled.
        /// </summary>
        private void HabilitarControles(bool estado)
        {
            ctlNumContrato.ReadOnly = !estado;
            ctlFecIni.Enabled = estado;
            ctlFecFin.Enabled = estado;
            ctlrequisitosAdjunto.ReadOnly = !estado;
            cmdEntidad.Enabled = estado;
            cmdRegistrarPermiso.Enabled = estado;
        }

        private void validarExtranjeroRestriccion()
        {
            // The alert runs only while DenegExtr is 0 and then increments it, so later calls skip
            // it until the counter is set back to 0.
            if (DenegExtr == 0)
            {

                if (beneficiario2 == null)
                {
                    // beneficiario2 is read from the service only when it is not already loaded,
                    // and the loaded value is then reused.
                    beneficiario2 = Globales.ServicioRemoto.PersonaLeer(m_Persona.IdPersona);
                }
                validarExtranjeroRestriccionAlerta(this.beneficiario2);
                DenegExtr++;
            }
        }

        /// <summary>
        /// The parameter shares its name with the field, so inside this method beneficiario2 means
        /// the argument.
        /// </summary>
        private void validarExtranjeroRestriccionAlerta(Persona beneficiario2)
        {
            // The three name parts pass through Funciones.eliminarEspaciosDejarUno before the
            // search, together with nationality, birth date and sex. The matches are kept in
            // m_ENT1.
            m_ENT1 = Globales.ServicioRemoto.BuscarExtranjeroNoTramiteR2(
                                    Funciones.eliminarEspaciosDejarUno(beneficiario2.ApellidoPaterno),
                                    Funciones.eliminarEspaciosDejarUno(beneficiario2.ApellidoMaterno),
                                    Funciones.eliminarEspaciosDejarUno(beneficiario2.Nombre),
                                                       beneficiario2.IdPaisNacionalidad,
                                                       beneficiario2.FechaNacimiento,

                                                       beneficiario2.Sexo
                                                        );

            // The alert dialog opens only when the search returns at least one match. A null or
            // empty result shows nothing.
            if (m_ENT1 != null && m_ENT1.Count > 0)
            {
                FrmExtranjeRestricAlerta frm = new FrmExtranjeRestricAlerta(m_ENT1);
                frm.ShowDialog();
            }


        }

        /// <summary>
        /// Método encargado de validar la persona con pasaporte
        /// </summary>
        private bool ValidarPersonaPasaporte()
        {
            bool persona2 = false;
            // Returns true on the first document whose IdDocumento is "PAS". An empty list shows
            // the missing-passport message and returns false.
            List<DocPersona> listadoDoc = Globales.ServicioRemoto.DocumentoPersonaListarPorPersona(m_Persona.IdPersona);


            foreach (DocPersona li in listadoDoc)
            {
                if (li.IdDocumento == "PAS")
                {
                    persona2 = true;
                    return persona2;

                }
            }
            MessageBox.Show("Beneficiario no cuenta con Pasaporte", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return persona2;
        }
        private bool ValidaPagosReg()
        {
            try
            {
                // Payments are searched by the case number shown in lblNumeroTramite. The loop
                // checks the number again, and any single matching payment is enough to pass.
                List<Pagos> pg = Globales.ServicioRemoto.PagosBuscarPorTramite(lblNumeroTramite.Text);
                foreach (Pagos li in pg)
                {
                    if (li.NumeroTramite == lblNumeroTramite.Text )
                    {
                        return true;
                    }
                }
                // This message appears only when no payment matched; a service failure goes to the
                // catch instead and returns false without it.
                MessageBox.Show("Falta registrar pago para realizar el trámite", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Question);
                return false;
            }
            catch (Exception exc)
            {
                SimException.LanzarError(exc);
                return false;
            }
        }

        /// <summary>
        /// The result is the case's Completo flag as read from the service. This method does not
        /// check the requirements itself.
        /// </summary>
        private bool ValidaRequisitos(string numero)
        {
            TramiteInm tf = Globales.ServicioRemoto.TramiteInmLeer(numero, false);
            bool validar = false;
            validar = tf.Completo;
            return validar;
        }

        /// <summary>
        /// Metodo encargado de registrar un nuevo Documento Oficial
        /// </summary>
        /// <returns>Retorna 'true' de haberse grabado correctamente, 'false' caso contrario</returns>
        private bool RegistrarDocumentoOficial()
        {
            try
            {
                // Both dates are parsed from the control text, so text that cannot be parsed
                // throws and ends in the catch with false. FechaEmision is cut to the date, while
                // FechaEnvio keeps its time of day.
                DocOficial.FechaEmision = DateTime.Parse(ctlFecEmision.Text).Date;
                DocOficial.IdDependencia = Globales.DependenciaConfigurada;
                DocOficial.FechaEnvio = DateTime.Parse(ctlFechaEnvio.Text);
                DocOficial.NumeroTramite = m_tramiteInm.NumeroTramite;
                DocOficial.IdTipoTramite = m_tramiteInm.IdTipoTramite;
                // Ano comes from the year of FechaActu, not from the emission date entered on the
                // form.
                DocOficial.Ano = FechaActu.Year.ToString();
                DocOficial.IdDocumento = "OSV";
                DocOficial.Sumilla = ctlFundamento.Text.Trim();
                DocOficial.Observaciones = ctlOpinion.Text;
                DocOficial.Destinatario = lblNombres.Text;
                DocOficial.RequisitoAdjunto = ctlrequisitosAdjunto.Text;
                DocOficial.InicialesDirector = DirecGen.Text;
                DocOficial.Activo = true;

                // The document type "OSV" set above is passed again as the second argument, so the
                // two values always match.
                Globales.ServicioRemoto.DocumentoOficialRegistrar2(DocOficial, DocOficial.IdDocumento);
                return true;
            }
            catch (Exception exc)
            {
                SimException.LanzarError(exc);
                return false;
            }
        }
        private void label2_Click(object sender, EventArgs e)
        {

        }
    }
}
