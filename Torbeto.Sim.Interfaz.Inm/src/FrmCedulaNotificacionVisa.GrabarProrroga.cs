/*
 * Records a residence extension for the procedure shown on the form, by creating a new extension
 * record or changing the existing one through the remote service. The save runs only after a
 * permission check and several date checks. validaAnioProrroga runs first and rejects a date the
 * person already has under another procedure. The card's expiry then limits the new date to at
 * most one year later. ConsultaFechaCambReglaPRR separately checks the person's card and last
 * approved procedures of three types against FechaCambReglaPRR, and overwrites the form fields
 * m_Persona, v_carnetExtranjeria and the three m_listatramitePrevio lists.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;


namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmCedulaNotificacionVisa : Form
    {
        #region "Metodos"



        /// <summary>
        /// Returns true only when the person has no foreigner card and at least one of six
        /// combinations of their last approved procedures of types 55, 57 and 58 holds against
        /// FechaCambReglaPRR. Each check can only set the flag to true, so the result is the OR of
        /// all six, and a person with a card gets false.
        /// </summary>
        private bool ConsultaFechaCambReglaPRR()
        {
            // Reads from tramiteInmActual, which must already be set. The results are stored in
            // form fields, so other code sees this person and card afterwards.
            m_Persona = Globales.ServicioRemoto.PersonaLeer(tramiteInmActual.IdPersona);
            v_carnetExtranjeria = Globales.ServicioRemoto.CarnetExtranjeriaLeer(m_Persona.IdPersona);
            Boolean v_FechaCambReglaPRR = false;

            if (v_carnetExtranjeria == null)
            {
                // Each list is tested below for a Count of 0 or 1 only, so any other count matches
                // none of the cases.
                m_listatramitePrevio = Globales.ServicioRemoto.TramiteInmLeerElUltimoAprobado(m_Persona.IdPersona, 55);
                m_listatramitePrevio2 = Globales.ServicioRemoto.TramiteInmLeerElUltimoAprobado(m_Persona.IdPersona, 57);
                m_listatramitePrevio3 = Globales.ServicioRemoto.TramiteInmLeerElUltimoAprobado(m_Persona.IdPersona, 58);

                // Example: a single type-55 procedure dated on or before the cutoff, with no
                // type-57 or type-58 procedure, gives true.
                if (m_listatramitePrevio.Count == 1 && m_listatramitePrevio2.Count == 0 && m_listatramitePrevio3.Count == 0 && m_listatramitePrevio[0].FechaHora <= FechaCambReglaPRR)
                {
                    v_FechaCambReglaPRR = true;
                }
                if (m_listatramitePrevio.Count == 1 && m_listatramitePrevio2.Count == 0 && m_listatramitePrevio3.Count == 1 && m_listatramitePrevio[0].FechaHora <= FechaCambReglaPRR && m_listatramitePrevio3[0].FechaHora <= FechaCambReglaPRR)
                {
                    v_FechaCambReglaPRR = true;
                }
                // With all three present, type 57 must fall after the cutoff while type 55 or type
                // 58 falls on or before it.
                if (m_listatramitePrevio.Count == 1 && m_listatramitePrevio2.Count == 1 && m_listatramitePrevio3.Count == 1)
                {
                    if ((m_listatramitePrevio[0].FechaHora <= FechaCambReglaPRR && m_listatramitePrevio2[0].FechaHora > FechaCambReglaPRR) ||
                        (m_listatramitePrevio3[0].FechaHora <= FechaCambReglaPRR && m_listatramitePrevio2[0].FechaHora > FechaCambReglaPRR))
                    {
                        v_FechaCambReglaPRR = true;
                    }
                }
                if (m_listatramitePrevio.Count == 0 && m_listatramitePrevio2.Count == 0 && m_listatramitePrevio3.Count == 1 && m_listatramitePrevio3[0].FechaHora <= FechaCambReglaPRR)
                {
                    v_FechaCambReglaPRR = true;
                }
                // Here type 58 must be on or before the cutoff and also on or before the date of
                // type 57.
                if (m_listatramitePrevio.Count == 0 && m_listatramitePrevio2.Count == 1 && m_listatramitePrevio3.Count == 1 && m_listatramitePrevio3[0].FechaHora <= FechaCambReglaPRR &&
                    m_listatramitePrevio3[0].FechaHora <= m_listatramitePrevio2[0].FechaHora)
                {
                    v_FechaCambReglaPRR = true;
                }
                if (m_listatramitePrevio.Count == 1 && m_listatramitePrevio2.Count == 1 && m_listatramitePrevio3.Count == 0 && m_listatramitePrevio[0].FechaHora <= FechaCambReglaPRR
                    && m_listatramitePrevio[0].FechaHora <= m_listatramitePrevio2[0].FechaHora)
                {
                    v_FechaCambReglaPRR = true;
                }
            }
            else
            {
                v_FechaCambReglaPRR = false;
            }
            return v_FechaCambReglaPRR;
        }

        /// <summary>
        /// Returns true only after the extension is registered or modified. A missing permission,
        /// an unknown procedure number or a failed check returns false, the date checks after
        /// showing a message box and putting focus on the date field.
        /// </summary>
        private Boolean GrabarProrroga()
        {
            Boolean v_resultado = false;

            if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "APROBAR_ETAPA_REG_PRORRO", true, true))
            {
                // The procedure number comes from lblNumeroTramite. A null result skips everything
                // and returns false.
                TramiteInm v_tramite = Globales.ServicioRemoto.TramiteInmLeer(lblNumeroTramite.Text, false);
                // The person is read from v_tramite only when the procedure exists.
                Persona v_persona = v_tramite != null ? Globales.ServicioRemoto.PersonaLeer(v_tramite.IdPersona) : null;

                if (v_tramite != null)
                {

                    // A date already used by this person in another procedure is rejected before
                    // any other check.
                    if (validaAnioProrroga(v_tramite.IdPersona) == false) return v_resultado;
                    CarnetExtranjeria v_carnet = Globales.ServicioRemoto.CarnetExtranjeriaLeer(v_tramite.IdPersona);
                    DateTime fechaOld;
                    // Without a card, the baseline is the entered date itself, so v_total becomes
                    // 0 and the one-year limit cannot be exceeded.
                    if (v_carnet == null)
                    {
                        // Convert.ToDateTime throws FormatException if the text is not a valid
                        // date.
                        fechaOld = Convert.ToDateTime(ctlFechaProrroga.Text);
                    }
                    else
                    {
                        fechaOld = Convert.ToDateTime(v_carnet.FechaVencRes);
                    }
                    DateTime v_fechaNew = Convert.ToDateTime(ctlFechaProrroga.Text);
                    TimeSpan v_dt = v_fechaNew.Subtract(fechaOld);  // getting difference in dates
                    // Convert.ToInt32 rounds TotalDays to the nearest integer. Example: a new date
                    // 30 days after the current expiry stores Dias = 30.
                    int v_total = Convert.ToInt32(v_dt.TotalDays); // total days

                    //COMIENZO NUMERO DE AÑO D VIGENCIA EN UN PRORROGA
                    DateTime v_fechaChangeYear;
                    // A new date exactly one year after fechaOld is allowed; one day later is
                    // rejected.
                    v_fechaChangeYear = fechaOld.AddYears(1);
                    // This rule applies only to persons with IdCalidad 301. For others an earlier
                    // date passes and v_total is negative.
                    if (v_persona.IdCalidad == 301 && v_fechaNew <= fechaOld)
                    {
                        MessageBox.Show("La fecha de la Prórroga No puede ser menor o igual a la Actual Fecha de Caducidad", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        ctlFechaProrroga.Focus();
                        return v_resultado;
                    }
                    if (v_fechaNew > v_fechaChangeYear)
                    {
                        MessageBox.Show("La fecha de la Prórroga No puede Pasarse más de un año de la Actual Fecha de Vencimiento", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        ctlFechaProrroga.Focus();
                        return v_resultado;
                    }

                    //FIN


                    m_prorroga = Globales.ServicioRemoto.ProrrogaLeer(v_tramite.NumeroTramite, true);

                    // The ProrrogaLeer result held in m_prorroga decides between creating and
                    // modifying. The modify call receives both the new object and this previous
                    // one.
                    if (m_prorroga == null)
                    {
                        Prorroga v_prorroga = new Prorroga();
                        v_prorroga.FechaVencimiento = v_fechaNew;
                        v_prorroga.IdDocumento = "CEE";
                        if (v_carnet == null)
                        {
                            v_prorroga.NumeroDoc = "";

                        }
                        else
                        {
                            v_prorroga.NumeroDoc = v_carnet.NumeroCarnet;

                        }
                        v_prorroga.NumeroTramite = v_tramite.NumeroTramite;
                        v_prorroga.Tipo = "R";
                        //INICIO CUANTAS VECES YA HAY PRORROGAS
                        m_movmigraLista = Globales.ServicioRemoto.MovMigraListarPorPersonaTop(v_tramite.IdPersona, 1);
                        // Counts the extensions since the person's latest migratory movement, adds
                        // one and shows the total in lblnumpro. If no movement is found, the label
                        // keeps its earlier text.
                        if (m_movmigraLista != null && m_movmigraLista.Count > 0)
                        {
                            Int32 v_cantidadPro = CargarProrrogas(v_tramite.IdPersona, m_movmigraLista[0].IdMovMigratorio);
                            v_cantidadPro = v_cantidadPro + 1;
                            lblnumpro.Text = Convert.ToString(v_cantidadPro);
                        }
                        //FIN
                        if (lblnumpro.Text != "")
                        {
                            // An empty label gives number 1, while non-numeric text makes
                            // Convert.ToInt32 throw.
                            v_prorroga.Numero = Convert.ToInt32(lblnumpro.Text);
                        }
                        else
                        {
                            v_prorroga.Numero = 1;
                        }
                        v_prorroga.Dias = v_total;
                        v_prorroga.NumeroTam = "";
                        v_prorroga.Estado = true;
                        Globales.ServicioRemoto.ProrrogaRegistrar(v_prorroga);

                        v_resultado = true;

                        return v_resultado;
                    }
                    else
                    {

                        // This path sets the same fields but does not recount extensions, so
                        // Numero comes from whatever lblnumpro already shows.
                        Prorroga v_prorroga = new Prorroga();
                        v_prorroga.FechaVencimiento = v_fechaNew;
                        v_prorroga.IdDocumento = "CEE";
                        if (v_carnet == null)
                        {
                            v_prorroga.NumeroDoc = "";
                        }
                        else
                        {
                            v_prorroga.NumeroDoc = v_carnet.NumeroCarnet;
                        }
                        v_prorroga.NumeroTramite = v_tramite.NumeroTramite;
                        v_prorroga.Tipo = "R";
                        if (lblnumpro.Text != "")
                        {
                            v_prorroga.Numero = Convert.ToInt32(lblnumpro.Text);
                        }
                        else
                        {
                            v_prorroga.Numero = 1;
                        }
                        v_prorroga.Dias = v_total;
                        v_prorroga.NumeroTam = "";
                        v_prorroga.Estado = true;
                        Globales.ServicioRemoto.ProrrogaModificar(v_prorroga, m_prorroga);
                        v_resultado = true;
                        return v_resultado;
                    }
                }
            }
            return v_resultado;
        }

        /// <summary>
        /// Returns false and shows a warning when any registered extension of the person has
        /// exactly the entered expiry date under a different procedure number. An extension of the
        /// current procedure with the same date is accepted, so saving it again does not clash.
        /// </summary>
        private Boolean validaAnioProrroga(Guid IdPersona)
        {
            Boolean v_resultado = false;
            List<Prorroga> m_listaprorroga = Globales.ServicioRemoto.ProrrogaListarRegPorPersona(IdPersona);

            if (m_listaprorroga.Count > 0)
            {
                foreach (var prorroga in m_listaprorroga)
                {
                    // DateTime equality also compares the time part. GrabarProrroga stores the
                    // value parsed from this same text field, so stored and entered dates compare
                    // alike.
                    if (prorroga.FechaVencimiento == Convert.ToDateTime(ctlFechaProrroga.Text) && prorroga.NumeroTramite != lblNumeroTramite.Text )
                    {
                        {
                            v_resultado = false;
                            MessageBox.Show("La persona ya registra la fecha de prórroga " + prorroga.FechaVencimiento.ToShortDateString() + " en el trámite " + prorroga.NumeroTramite + ".VERIFICAR ESTADO DEL TRÁMITE.\nNo se registro la prórroga.", "Atención;", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            // break keeps the false result; without it a later non-matching item
                            // would set it back to true.
                            break;
                        }
                    }
                    else
                    {
                        v_resultado = true;
                    }
                }
            }
            // An empty list means there is nothing to conflict with.
            if (m_listaprorroga.Count == 0)
            {
                v_resultado = true;
            }
            return v_resultado;

        }



        #endregion
    }
}
