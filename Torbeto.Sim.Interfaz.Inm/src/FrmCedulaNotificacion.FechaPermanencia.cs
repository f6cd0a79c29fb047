/*
 * Works out a foreign person's permitted stay and checks a request before an official document is
 * registered. ccm and ccv look at the first previous procedure in their lists and, when its type
 * matches, take the new expiry into dtFinaliza2 and set tramipasad and tramipasadAprob.
 * CalculaFechaPermanencia fills ctlFecIni2 and ctlFecFin2 from migration movements, the foreigner
 * record and the residence card, all read through Globales.ServicioRemoto. The validation methods
 * show a message and return false on a failed check; they need m_Persona loaded and, for
 * ValidarPermiso, m_organizacion chosen through an entity button first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using Torbeto.Sim.Entidad;
using Torbeto.Sim.Seguridad;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Interfaz.Inm;

using System.Security.Cryptography;
using DV1Generator;

namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmCedulaNotificacion : Form
    {
        /// <summary>
        /// Reads the change of migratory status for the previous procedure when it is of type nTipoCambioCalMig.
        /// An approved one gives the new expiry in dtFinaliza2.
        /// </summary>
        public void ccm()
        {          
                // Only the first entry of m_listatramitePrevio2 is looked at, so the list must
                // hold at least one item; for any other procedure type the method changes nothing.
                if (nTipoCambioCalMig == m_listatramitePrevio2[0].IdTipoTramite)
                {
                    // tramipasad records whether that procedure is in state P; every other state
                    // clears it.
                    if (m_listatramitePrevio2[0].EstadoActual == "P")
                        tramipasad = true;
                    else
                        tramipasad = false;
                    // The record is fetched only for state A. In any other state m_cambiocalmig
                    // keeps whatever it held before, so the null check and the expiry below use
                    // that earlier value.
                    if (m_listatramitePrevio2[0].EstadoActual == "A")
                        m_cambiocalmig = Globales.ServicioRemoto.CambioCalMigLeer(m_listatramitePrevio2[0].NumeroTramite,false);
                    // A null record stops here and leaves dtFinaliza2 and tramipasadAprob
                    // unchanged.
                    if (m_cambiocalmig == null)
                    {
                        MessageBox.Show("En el Trámite Aprobado, 'CAMBIO CALIDAD MIGRATORIA', aún No se ha Registrado la Nueva Calidad Migratoria de la Persona",
                            "Informa", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    // tramipasadAprob is set only after Convert.ToDateTime on FechaVencimiento has
                    // succeeded.
                    dtFinaliza2 = Convert.ToDateTime(m_cambiocalmig.FechaVencimiento);
                    tramipasadAprob = true;
                }
        }
        /// <summary>
        /// This is the visa class version of ccm for the previous procedure of type nTipoCambioClaseVisa. Here the
        /// record is read whatever the procedure's state.
        /// </summary>
        public void ccv()
        {         
                // Same checks on the first entry of m_listatramitePrevio3; any other procedure
                // type leaves all fields untouched.
                if (nTipoCambioClaseVisa == m_listatramitePrevio3[0].IdTipoTramite)
                {
                    if (m_listatramitePrevio3[0].EstadoActual == "P")
                        tramipasad = true;
                    else
                        tramipasad = false;
                    // This reads through the same CambioCalMigLeer call as ccm, but the result
                    // goes into m_CambioClaseVisa and is refreshed on every matching call.
                    m_CambioClaseVisa = Globales.ServicioRemoto.CambioCalMigLeer(m_listatramitePrevio3[0].NumeroTramite,false);
                    if (m_CambioClaseVisa == null)
                    {
                        MessageBox.Show("En el Trámite Aprobado, 'CAMBIO CLASE DE VISA', aún No se ha Registrado la Nueva Calidad Migratoria de la Persona.",
                            "Informa", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    // This overwrites any expiry ccm already put in dtFinaliza2, so when both
                    // succeed the later call decides the value.
                    dtFinaliza2 = Convert.ToDateTime(m_CambioClaseVisa.FechaVencimiento);
                    tramipasadAprob = true;
                }
        }

        /// <summary>
        /// With a foreigner record, the end date is built from the entry movements, the foreigner's
        /// FechaEstadia and the card's FechaVencRes. Without one, it comes from the single movement
        /// returned by MovMigraListarPorPersonaTop called with 1.
        /// </summary>
        private void CalculaFechaPermanencia()
        {
            // m_extranjero and m_movmigraLista are form fields and are overwritten on each call.
            m_extranjero = Globales.ServicioRemoto.ExtranjeroLeer(m_Persona.IdPersona);
            m_movmigraLista = Globales.ServicioRemoto.MovMigraListarPorPersonaTop(m_Persona.IdPersona,1);
            MovMigra m_movmigra = null;
            // Only the first item's id is used to read the full movement; a null or empty list
            // leaves m_movmigra null.
            if (m_movmigraLista != null && m_movmigraLista.Count > 0)
            {
                string ss1 = m_movmigraLista[0].IdMovMigratorio;
                m_movmigra = Globales.ServicioRemoto.MovMigraLeer(ss1);
            }
              
            if (m_extranjero != null)   
            {
                // The card may be null; every use below checks it and its FechaVencRes first.
                CarnetExtranjeria carnetextranjeria = Globales.ServicioRemoto.CarnetExtranjeriaLeer(m_extranjero.IdPersona);
                               
                
                List<MovMigra> ListaMovMigras = new List<MovMigra>();
                ListaMovMigras = Globales.ServicioRemoto.MovMigraListarPorPersona(m_extranjero.IdPersona);
                // An empty movement list shows m_fechaActual in both controls. A first movement
                // whose Tipo is neither E nor S leaves both controls untouched.
                if (ListaMovMigras.Count > 0)
                {
                // The E and S branches run the same steps; only the type of the first movement
                // picks between them. In both, the start date is that first movement's
                // FechaControl.
                if (ListaMovMigras[0].Tipo == "E")
                {
                    
                    // hoy is m_fechaActual, so the split between active and expired stays follows
                    // the form's date, not the system clock.
                    DateTime hoy = m_fechaActual;
                    bool bPermaneciaValida = false;
                    int flag_i = 0;
                    ctlFecIni2.Text = Convert.ToString(ListaMovMigras[0].FechaControl);
                    // Only movements of type E are examined. Each one's stay ends at FechaControl
                    // plus Permanencia days. The first E movement seeds ctlFecFin2, and later
                    // dates replace it only when they are later. A break ends the scan when the
                    // card date wins or when an expired movement ends before the shown date.
                    foreach (MovMigra mm in ListaMovMigras)
                    {
                        if (mm.Tipo == "E")
                            if (mm.FechaControl.AddDays(mm.Permanencia) >= hoy)
                            {
                                // Example: a movement controlled 10 days before m_fechaActual with
                                // Permanencia 30 ends 20 days ahead and reaches this branch; if it
                                // is the first E movement, it seeds ctlFecFin2.
                                if (flag_i == 0)
                                {
                                    // flag_i only goes from 0 to 1. It marks that an E movement
                                    // has seeded ctlFecFin2 during this call.
                                    ctlFecFin2.Text = Convert.ToString(mm.FechaControl.AddDays(mm.Permanencia));
                                    flag_i = flag_i + 1;
                                }
                                bPermaneciaValida = true;
                                if (m_extranjero.FechaEstadia != null)
                                {
                                    // Each comparison reads back ctlFecFin2.Value, so every
                                    // candidate is checked against what the control now shows.
                                    if (m_extranjero.FechaEstadia > Convert.ToDateTime(ctlFecFin2.Value))
                                        ctlFecFin2.Text = Convert.ToString(m_extranjero.FechaEstadia);
                                    if (carnetextranjeria != null)
                                        if (carnetextranjeria.FechaVencRes != null)
                                            if (carnetextranjeria.FechaVencRes > Convert.ToDateTime(ctlFecFin2.Value))
                                            {
                                                ctlFecFin2.Text = Convert.ToString(carnetextranjeria.FechaVencRes);
                                                // A later card expiry becomes the final end date and
                                                // stops the scan.
                                                break;
                                            }
                                }
                                else
                                {
                                    if (carnetextranjeria != null)
                                        if (carnetextranjeria.FechaVencRes != null)
                                            if (carnetextranjeria.FechaVencRes > Convert.ToDateTime(ctlFecFin2.Value))
                                            {
                                                ctlFecFin2.Text = Convert.ToString(carnetextranjeria.FechaVencRes);
                                                break;
                                            }
                                }
                            }
                            else
                            {
                                // Expired stay, e.g. controlled 100 days before today with
                                // Permanencia 90, so it ended 10 days ago. It still seeds
                                // ctlFecFin2 if no E movement has done so yet.
                                if (flag_i == 0)
                                {
                                    ctlFecFin2.Text = Convert.ToString(mm.FechaControl.AddDays(mm.Permanencia));
                                    flag_i = flag_i + 1;
                                }
                                // An expired movement counts only if its end is not before the
                                // shown date; otherwise the else below stops the loop.
                                if (mm.FechaControl.AddDays(mm.Permanencia) >= Convert.ToDateTime(ctlFecFin2.Value))
                                {
                                    ctlFecFin2.Text = Convert.ToString(mm.FechaControl.AddDays(mm.Permanencia));
                                    bPermaneciaValida = true;
                                    if (m_extranjero.FechaEstadia != null)
                                    {
                                        if (m_extranjero.FechaEstadia > Convert.ToDateTime(ctlFecFin2.Value))
                                        {
                                            bPermaneciaValida = true;
                                            ctlFecFin2.Text = Convert.ToString(m_extranjero.FechaEstadia);
                                        }
                                        if (carnetextranjeria != null)
                                            if (carnetextranjeria.FechaVencRes != null)
                                                if (carnetextranjeria.FechaVencRes > Convert.ToDateTime(ctlFecFin2.Value))
                                                {
                                                    bPermaneciaValida = true;
                                                    ctlFecFin2.Text = Convert.ToString(carnetextranjeria.FechaVencRes);
                                                    break;
                                                }
                                    }
                                    else
                                    {
                                        if (carnetextranjeria != null)
                                            if (carnetextranjeria.FechaVencRes != null)
                                                if (carnetextranjeria.FechaVencRes > Convert.ToDateTime(ctlFecFin2.Value))
                                                {
                                                    bPermaneciaValida = true;
                                                    ctlFecFin2.Text = Convert.ToString(carnetextranjeria.FechaVencRes);
                                                    break;
                                                }
                                    }
                                }
                                else
                                    break;
                            }
                    }
                    // When no movement set the flag, the end date falls back to the first
                    // movement's FechaControl, the same as the start.
                    if (bPermaneciaValida == false)
                     ctlFecFin2.Text = Convert.ToString(ListaMovMigras[0].FechaControl);
                }
                else if (ListaMovMigras[0].Tipo == "S")
                {
                    // This repeats the E branch step for step, so a change to one must be made in
                    // both.
                    DateTime hoy = m_fechaActual;
                    bool bPermaneciaValida = false;
                    
                    int flag_i = 0;
                    ctlFecIni2.Text = Convert.ToString(ListaMovMigras[0].FechaControl);
                    foreach (MovMigra mm in ListaMovMigras)
                    {
                        if (mm.Tipo == "E")
                            if (mm.FechaControl.AddDays(mm.Permanencia) >= hoy)
                            {
                                if (flag_i == 0)
                                {
                                    ctlFecFin2.Text = Convert.ToString(mm.FechaControl.AddDays(mm.Permanencia));
                                    flag_i = flag_i + 1;
                                }
                                bPermaneciaValida = true;
                                if (m_extranjero.FechaEstadia != null)
                                {
                                    if (m_extranjero.FechaEstadia > Convert.ToDateTime(ctlFecFin2.Value))
                                        ctlFecFin2.Text = Convert.ToString(m_extranjero.FechaEstadia);
                                    if (carnetextranjeria != null)
                                        if (carnetextranjeria.FechaVencRes != null)
                                            if (carnetextranjeria.FechaVencRes > Convert.ToDateTime(ctlFecFin2.Value))
                                            {
                                                ctlFecFin2.Text = Convert.ToString(carnetextranjeria.FechaVencRes);
                                                break;
                                            }
                                }
                                else
                                {
                                    if (carnetextranjeria != null)
                                        if (carnetextranjeria.FechaVencRes != null)
                                            if (carnetextranjeria.FechaVencRes > Convert.ToDateTime(ctlFecFin2.Value))
                                            {
                                                ctlFecFin2.Text = Convert.ToString(carnetextranjeria.FechaVencRes);
                                                break;
                                            }
                                }
                            }
                            else
                            {
                                if (flag_i == 0)
                                {
                                    ctlFecFin2.Text = Convert.ToString(mm.FechaControl.AddDays(mm.Permanencia));
                                    flag_i = flag_i + 1;
                                }
                                if (mm.FechaControl.AddDays(mm.Permanencia) >= Convert.ToDateTime(ctlFecFin2.Value))
                                {
                                    ctlFecFin2.Text = Convert.ToString(mm.FechaControl.AddDays(mm.Permanencia));
                                    bPermaneciaValida = true;
                                    if (m_extranjero.FechaEstadia != null)
                                    {
                                        if (m_extranjero.FechaEstadia > Convert.ToDateTime(ctlFecFin2.Value))
                                        {
                                            bPermaneciaValida = true;
                                            ctlFecFin2.Text = Convert.ToString(m_extranjero.FechaEstadia);
                                        }
                                        if (carnetextranjeria != null)
                                            if (carnetextranjeria.FechaVencRes != null)
                                                if (carnetextranjeria.FechaVencRes > Convert.ToDateTime(ctlFecFin2.Value))
                                                {
                                                    bPermaneciaValida = true;
                                                    ctlFecFin2.Text = Convert.ToString(carnetextranjeria.FechaVencRes);
                                                    break;
                                                }
                                    }
                                    else
                                    {
                                        if (carnetextranjeria != null)
                                            if (carnetextranjeria.FechaVencRes != null)
                                                if (carnetextranjeria.FechaVencRes > Convert.ToDateTime(ctlFecFin2.Value))
                                                {
                                                    bPermaneciaValida = true;
                                                    ctlFecFin2.Text = Convert.ToString(carnetextranjeria.FechaVencRes);
                                                    break;
                                                }
                                    }
                                }
                                else
                                    break;
                            }                  
                    }
                    if (bPermaneciaValida == false)
                        ctlFecFin2.Text = Convert.ToString(ListaMovMigras[0].FechaControl);
                }}
                else
                {
                    // With no movements at all, both controls show m_fechaActual.
                    ctlFecIni2.Text = Convert.ToString(m_fechaActual);
                    ctlFecFin2.Text = Convert.ToString(m_fechaActual);
                }
            }
            else
                if (m_movmigraLista != null)
                    if (m_movmigraLista.Count > 0)
                        if (m_movmigra != null)
                        {
                            // Without a foreigner record, the movement read at the top gives the
                            // start as a short date and the end as FechaControl plus Permanencia
                            // days. If none was found, the controls keep their values.
                            ctlFecIni2.Text = Convert.ToDateTime(m_movmigra.FechaControl).Date.ToShortDateString();                            
                            DateTime Fecha2 = m_movmigra.FechaControl;
                            double Dias = m_movmigra.Permanencia;
                            DateTime fechaFinMovimiento = Fecha2.AddDays(Dias);
                            ctlFecFin2.Text = Convert.ToString(fechaFinMovimiento);                            
                        }
        }

        /// <summary>
        /// Returns true only when every check passes. Each failure shows a message, and most also
        /// move focus to the control to correct.
        /// </summary>
        bool ValidarPermiso()
        {
            bool lOk = false;
            try
            {
                // An empty day count is reported as missing contract dates, and focus goes to the
                // start date.
                if (ctlDias.Text.Trim().Length == 0)
                {
                    MessageBox.Show("Seleccione las fechas del contrato", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    ctlFecIni.Focus();
                    return lOk;
                }

                // The 60-day limit applies only to an active calidad of Tipo T whose IdCalidad is
                // not one of the listed exceptions. For example, 61 days for such a calidad is
                // rejected and 60 passes. A non-numeric day count throws in Convert.ToInt32 and
                // ends in the catch.
                if (Globales.CalidadMigratoriaMaestro[m_Persona.IdCalidad].Tipo == "T" && Globales.CalidadMigratoriaMaestro[m_Persona.IdCalidad].Activo
                        && Globales.CalidadMigratoriaMaestro[m_Persona.IdCalidad].IdCalidad != 243
                        && Globales.CalidadMigratoriaMaestro[m_Persona.IdCalidad].IdCalidad != 244
                        && Globales.CalidadMigratoriaMaestro[m_Persona.IdCalidad].IdCalidad != 263
                        && Globales.CalidadMigratoriaMaestro[m_Persona.IdCalidad].IdCalidad != 264
                        && Globales.CalidadMigratoriaMaestro[m_Persona.IdCalidad].IdCalidad != 265
                        && Globales.CalidadMigratoriaMaestro[m_Persona.IdCalidad].IdCalidad != 290
                        && Globales.CalidadMigratoriaMaestro[m_Persona.IdCalidad].IdCalidad != 238
                        && Globales.CalidadMigratoriaMaestro[m_Persona.IdCalidad].IdCalidad != 240
                        && Globales.CalidadMigratoriaMaestro[m_Persona.IdCalidad].IdCalidad != 241
                        && Globales.CalidadMigratoriaMaestro[m_Persona.IdCalidad].IdCalidad != 256
                        && Globales.CalidadMigratoriaMaestro[m_Persona.IdCalidad].IdCalidad != 257
                        && Globales.CalidadMigratoriaMaestro[m_Persona.IdCalidad].IdCalidad != 258
                        && Globales.CalidadMigratoriaMaestro[m_Persona.IdCalidad].IdCalidad != 259
                        && Globales.CalidadMigratoriaMaestro[m_Persona.IdCalidad].IdCalidad != 260
                        && Globales.CalidadMigratoriaMaestro[m_Persona.IdCalidad].IdCalidad != 261
                        && Globales.CalidadMigratoriaMaestro[m_Persona.IdCalidad].IdCalidad != 262)
                    if (Convert.ToInt32(ctlDias.Text.Trim()) >= 61)
                    {
                        MessageBox.Show("El permiso no puede ser más de 60 días", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        ctlFecIni.Focus();
                        return lOk;
                    }

                // Only the code text is checked here. The entity object is m_organizacion, set by
                // the entity buttons, and the two are not compared.
                if (ctlCodEntidad.Text.Trim().Length == 0)
                {
                    MessageBox.Show("Es Necesario Ingresar una Entidad.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    ctlCodEntidad.Focus(); return lOk;
                }

                // m_organizacion must already be loaded, and its Activo flag decides this last
                // check.
                if (!m_organizacion.Activo)
                {
                    MessageBox.Show("La Entidad no esta activa", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return lOk;
                }

                lOk = true;
                return lOk;
            }
            catch (Exception ex)
            {
                // Errors go to SimException.LanzarError, and the check counts as failed.
                SimException.LanzarError(ex);
                return false;
            }
        }
        private void cmdVerEntidad_Click(object sender, EventArgs e)
        {
            // An empty code keeps whatever entity was loaded before. A code that is not a number
            // finds no entity.
            int codEntidad;
            if (ctlCodEntidad.Text != "")
                m_organizacion = int.TryParse(ctlCodEntidad.Text, out codEntidad) ? Globales.ServicioRemoto.OrganizacionLeer(codEntidad) : null;
            // A found entity opens FrmEntidadMant modally with this form passed in; otherwise a
            // message is shown.
            if (m_organizacion != null)
            {
                FrmEntidadMant a = new FrmEntidadMant(m_organizacion, this);
                a.ShowDialog();
            }
            else if (m_organizacion == null)
                MessageBox.Show("No registra Entidad", "Información", MessageBoxButtons.OK, MessageBoxIcon.Question);
        }
        private void cmdEntidad_Click(object sender, EventArgs e)
        {
            FrmEntidadBuscar frm = new FrmEntidadBuscar();
            frm.ShowDialog(this);
            // Only an OK result with a non-null entity changes m_organizacion and the code and
            // name boxes, so cancelling keeps the previous entity.
            if (frm.DialogResult == DialogResult.OK)
                if (frm.Resultado != null)
                {
                    m_organizacion = frm.Resultado;
                    ctlCodEntidad.Text = frm.Resultado.IdOrganizacion.ToString();
                    ctlEntidad.Text = frm.Resultado.Nombre;
                }
        }
        /// <summary>
        /// A change to either the start or the end date goes through CalculaDias.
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
        /// One flag drives editing of the contract fields. True makes the text boxes writable and
        /// enables the date controls and buttons, and false does the reverse. ctlCodEntidad is not
        /// touched.
        /// </summary>
        void HabilitarControles(bool estado)
        {
            ctlNumContrato.ReadOnly = !estado;
            ctlFecIni.Enabled = estado;
            ctlFecFin.Enabled = estado;
            ctlrequisitosAdjunto.ReadOnly = !estado;
            cmdEntidad.Enabled = estado;
            cmdRegistrarPermiso.Enabled = estado;
        }
        /// <summary>
        /// DenegExtr works as a once-only guard. The alert runs while it is 0, and the counter is
        /// raised afterwards, so later calls do nothing. If the alert throws, the counter is not
        /// raised and the next call tries again.
        /// </summary>
        void validarExtranjeroRestriccion()
        {
                if (DenegExtr == 0)
                {
                    // The beneficiary is read only once and kept in beneficiario2 for later calls.
                    if (beneficiario2 == null)
                        beneficiario2 = Globales.ServicioRemoto.PersonaLeer(m_Persona.IdPersona);
                    validarExtranjeroRestriccionAlerta(beneficiario2); 
                    DenegExtr = DenegExtr + 1;                   
                }           
           
        }
        /// <summary>
        /// Searches for restriction records by paternal surname, maternal surname and given name
        /// (each passed through Funciones.eliminarEspaciosDejarUno), plus nationality, birth date
        /// and sex.
        /// </summary>
        private void validarExtranjeroRestriccionAlerta(Persona beneficiario2)
        {
            m_ENT1 = Globales.ServicioRemoto.BuscarExtranjeroNoTramiteR2(Funciones.eliminarEspaciosDejarUno(beneficiario2.ApellidoPaterno), Funciones.eliminarEspaciosDejarUno
            (beneficiario2.ApellidoMaterno), Funciones.eliminarEspaciosDejarUno(beneficiario2.Nombre), beneficiario2.IdPaisNacionalidad, beneficiario2.FechaNacimiento, beneficiario2.Sexo);

            // The hits stay in m_ENT1, and the alert dialog opens only when there is at least one.
            if (m_ENT1 != null)
                if (m_ENT1.Count > 0)
                {
                    FrmExtranjeRestricAlerta m_FrmExtran3 = new FrmExtranjeRestricAlerta(m_ENT1);
                    m_FrmExtran3.ShowDialog();
                }
        }
        /// <summary>
        /// Returns true on the first document of type PAS. With none, including an empty list, the
        /// user is told and false is returned.
        /// </summary>
        private bool ValidarPersonaPasaporte()
        {
            bool siExiste = false;
            List<DocPersona> documentosPersona = Globales.ServicioRemoto.DocumentoPersonaListarPorPersona(m_Persona.IdPersona);
            foreach (DocPersona doc in documentosPersona)
            {
                if (doc.IdDocumento == "PAS")
                {
                    siExiste = true;
                    return siExiste;
                }
            }
            MessageBox.Show("Beneficiario no cuenta con Pasaporte", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
            return siExiste;
        }
        /// <summary>
        /// A payment counts only if its NumeroTramite equals the shown procedure number exactly,
        /// even though the search already uses that number. With no match, a message is shown.
        /// </summary>
        bool ValidaPagosReg()
        {
            List<Pagos> pagosReg;
            try
            {
                pagosReg = Globales.ServicioRemoto.PagosBuscarPorTramite(lblNumeroTramite.Text);
                foreach (Pagos pa in pagosReg)
                {
                    if (pa.NumeroTramite == lblNumeroTramite.Text)
                    {
                        return true;
                    }
                }
                MessageBox.Show("Falta registrar pago para realizar el trámite", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Question);
                return false;
            }
            catch (Exception ex)
            {
                // Service errors go to SimException.LanzarError and count as no payment.
                SimException.LanzarError(ex);
                return false;
            }
        }
        /// <summary>
        /// Returns the Completo flag of the procedure read by number. There is no catch here, so a
        /// service error reaches the caller.
        /// </summary>
        bool ValidaRequisitos(string numero)
        {
            
                TramiteInm reqCompleto = Globales.ServicioRemoto.TramiteInmLeer(numero,false);
                bool Complet = false;
                Complet = reqCompleto.Completo;
                return Complet;
                        
        }
        /// <summary>
        /// Copies form values and the current procedure into the shared DocOficial and registers it
        /// under the document type from the ParametroMaestro key ID_DOC_CEDULA_NOTIF_SM. Returns
        /// false if any step throws, and fields set before the failure stay on DocOficial.
        /// </summary>
        bool RegistrarDocumentoOficial()
        {
            bool bOk2;
            try
            {
                // The issue date keeps only the date part, while the send date keeps any time in
                // its text. DateTime.Parse throws on unreadable text, which lands in the catch.
                DocOficial.FechaEmision = DateTime.Parse(ctlFecEmision.Text.Trim()).Date;
                DocOficial.IdDependencia = Globales.DependenciaConfigurada;
                DocOficial.FechaEnvio = DateTime.Parse(ctlFechaEnvio.Text.Trim());
                DocOficial.NumeroTramite = m_tramiteInm.NumeroTramite;
                DocOficial.IdTipoTramite = m_tramiteInm.IdTipoTramite;
                // The year comes from FechaActu, not from the issue date, so the two can differ.
                DocOficial.Ano = FechaActu.Year.ToString();
                DocOficial.IdDocumento = Globales.ParametroMaestro["ID_DOC_CEDULA_NOTIF_SM"];
                DocOficial.Sumilla = ctlFundamento.Text.Trim();
                DocOficial.Observaciones = ctlOpinion.Text;
                DocOficial.Destinatario = lblNombres.Text;
                DocOficial.RequisitoAdjunto = ctlrequisitosAdjunto.Text;
                DocOficial.InicialesDirector = DirecGen.Text;
                DocOficial.Activo = true;

                //Registrar DocumentoOficial
                Globales.ServicioRemoto.DocumentoOficialRegistrar2(DocOficial, DocOficial.IdDocumento);

                // This is reached only when registration returned without throwing.
                bOk2 = true;

            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
                bOk2 = false;
            }
            return bOk2;

        }

        private void label2_Click(object sender, EventArgs e)
        {

        }

    }
}
