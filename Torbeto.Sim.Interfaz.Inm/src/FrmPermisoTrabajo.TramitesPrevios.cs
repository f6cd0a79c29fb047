/*
 * Decides which of a person's earlier immigration procedures sets their current migratory status
 * and loads its expiry date. TramPre1 and TramPre2 each fetch, for the loaded person, the latest
 * procedure of three kinds (nTipoSolVisa, nTipoCambioCalMig, nTipoCambioClaseVisa) into three
 * shared list fields. Each then hands off to sol_v, ccm or ccv for whichever approved procedure is
 * most recent. Those handlers read the matching record from the remote service, store it in a
 * field, copy its FechaVencimiento into dtFinaliza2 and set the tramipasad and tramipasadAprob
 * flags. TramPre1 queries the latest procedure in any state and warns when none is approved, while
 * TramPre2 queries the latest approved one and only clears tramipasadAprob.
 */
using System;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using Newtonsoft.Json;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using NPOI.HPSF;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using NPOI.XSSF.UserModel;
namespace Torbeto.Sim.Interfaz.Inm
{
    internal partial class FrmPermisoTrabajo : Form
    {

        #region Metodos

        //CALIDAD MIGRATORIA
        void TramPre1()
        {
            // Nothing happens without a loaded person, so the flags and lists keep their previous
            // values.
            if (m_persona != null)
            {
                // Each call returns a list whose first element is taken as the person's latest
                // procedure of that type. Only element 0 is ever inspected, and an empty list
                // means the person has none.
                m_listatramitePrevio = Globales.ServicioRemoto.TramiteInmLeerElUltimo(m_persona.IdPersona, nTipoSolVisa);
                m_listatramitePrevio2 = Globales.ServicioRemoto.TramiteInmLeerElUltimo(m_persona.IdPersona, nTipoCambioCalMig);
                m_listatramitePrevio3 = Globales.ServicioRemoto.TramiteInmLeerElUltimo(m_persona.IdPersona, nTipoCambioClaseVisa);
                // The cascade picks the handler for the newest approved procedure: first among all
                // three, then among each pair, then any single one. Comparisons are strict, so
                // equal timestamps fall through to the next block. Example: if the visa request
                // and the status change were approved at the same instant and the class change
                // earlier, the three-way tests and the first pair tie. The
                // visa-request/class-change pair then picks sol_v.
                if (m_listatramitePrevio.Count > 0 && m_listatramitePrevio[0].EstadoActual == "A" && m_listatramitePrevio2.Count > 0 && m_listatramitePrevio2[0].EstadoActual == "A" && m_listatramitePrevio3.Count > 0 && m_listatramitePrevio3[0].EstadoActual == "A")
                {
                    if (m_listatramitePrevio[0].FechaHora > m_listatramitePrevio2[0].FechaHora && m_listatramitePrevio[0].FechaHora > m_listatramitePrevio3[0].FechaHora)
                    {
                        sol_v();
                        return;
                    }
                    if (m_listatramitePrevio2[0].FechaHora > m_listatramitePrevio[0].FechaHora && m_listatramitePrevio2[0].FechaHora > m_listatramitePrevio3[0].FechaHora)
                    {
                        ccm();
                        return;
                    }
                    if (m_listatramitePrevio3[0].FechaHora > m_listatramitePrevio[0].FechaHora && m_listatramitePrevio3[0].FechaHora > m_listatramitePrevio2[0].FechaHora)
                    {
                        ccv();
                        return;
                    }
                }
                // Reached when not all three are approved, or when the three-way comparison found
                // no strict maximum. Each pair below falls through the same way on equal times.
                if (m_listatramitePrevio.Count > 0 && m_listatramitePrevio[0].EstadoActual == "A" && m_listatramitePrevio2.Count > 0 && m_listatramitePrevio2[0].EstadoActual == "A")
                {
                    if (m_listatramitePrevio[0].FechaHora > m_listatramitePrevio2[0].FechaHora)
                    {
                        sol_v();
                        return;
                    }
                    if (m_listatramitePrevio2[0].FechaHora > m_listatramitePrevio[0].FechaHora)
                    {
                        ccm();
                        return;
                    }
                }
                if (m_listatramitePrevio.Count > 0 && m_listatramitePrevio[0].EstadoActual == "A" && m_listatramitePrevio3.Count > 0 && m_listatramitePrevio3[0].EstadoActual == "A")
                {
                    if (m_listatramitePrevio[0].FechaHora > m_listatramitePrevio3[0].FechaHora)
                    {
                        sol_v();
                        return;
                    }
                    if (m_listatramitePrevio3[0].FechaHora > m_listatramitePrevio[0].FechaHora)
                    {
                        ccv();
                        return;
                    }
                }
                if (m_listatramitePrevio2.Count > 0 && m_listatramitePrevio2[0].EstadoActual == "A" && m_listatramitePrevio3.Count > 0 && m_listatramitePrevio3[0].EstadoActual == "A")
                {
                    if (m_listatramitePrevio2[0].FechaHora > m_listatramitePrevio3[0].FechaHora)
                    {
                        ccm();
                        return;
                    }
                    if (m_listatramitePrevio3[0].FechaHora > m_listatramitePrevio2[0].FechaHora)
                    {
                        ccv();
                        return;
                    }
                }
                // When no pair has resolved, the first approved list wins, in the fixed order visa
                // request, status change, class change. This also settles ties left over from the
                // pair comparisons.
                if (m_listatramitePrevio.Count > 0 && m_listatramitePrevio[0].EstadoActual == "A")
                {
                    sol_v();
                    return;
                }
                if (m_listatramitePrevio2.Count > 0 && m_listatramitePrevio2[0].EstadoActual == "A")
                {
                    ccm();
                    return;
                }
                if (m_listatramitePrevio3.Count > 0 && m_listatramitePrevio3[0].EstadoActual == "A")
                {
                    ccv();
                    return;
                }
                // Only reached when no list begins with an approved entry, so either all three are
                // empty or each non-empty one starts with a procedure in another state. Because &&
                // binds tighter than ||, each Count test pairs with its own state test.
                if ((m_listatramitePrevio.Count == 0 && m_listatramitePrevio2.Count == 0 && m_listatramitePrevio3.Count == 0) || (m_listatramitePrevio.Count > 0 && m_listatramitePrevio[0].EstadoActual != "A" || m_listatramitePrevio2.Count > 0 && m_listatramitePrevio2[0].EstadoActual != "A" || m_listatramitePrevio3.Count > 0 && m_listatramitePrevio3[0].EstadoActual != "A"))
                {
                    MessageBox.Show("No tiene Trámite Previo Aprobado", "Información:", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // Only tramipasad is cleared here; tramipasadAprob keeps its prior value.
                    tramipasad = false;
                }
            }
        }
        /// <summary>
        /// Same selection as TramPre1, but the lists come from TramiteInmLeerElUltimoAprobado and
        /// the fallback at the end shows no message.
        /// </summary>
        void TramPre2()
        {
            if (m_persona != null)
            {
                // These overwrite the same three list fields that TramPre1 fills, so sol_v, ccm
                // and ccv then work on these results.
                m_listatramitePrevio = Globales.ServicioRemoto.TramiteInmLeerElUltimoAprobado(m_persona.IdPersona, nTipoSolVisa);
                m_listatramitePrevio2 = Globales.ServicioRemoto.TramiteInmLeerElUltimoAprobado(m_persona.IdPersona, nTipoCambioCalMig);
                m_listatramitePrevio3 = Globales.ServicioRemoto.TramiteInmLeerElUltimoAprobado(m_persona.IdPersona, nTipoCambioClaseVisa);
                if (m_listatramitePrevio.Count > 0 && m_listatramitePrevio[0].EstadoActual == "A" && m_listatramitePrevio2.Count > 0 && m_listatramitePrevio2[0].EstadoActual == "A" && m_listatramitePrevio3.Count > 0 && m_listatramitePrevio3[0].EstadoActual == "A")
                {
                    if (m_listatramitePrevio[0].FechaHora > m_listatramitePrevio2[0].FechaHora && m_listatramitePrevio[0].FechaHora > m_listatramitePrevio3[0].FechaHora)
                    {
                        sol_v();
                        return;
                    }
                    if (m_listatramitePrevio2[0].FechaHora > m_listatramitePrevio[0].FechaHora && m_listatramitePrevio2[0].FechaHora > m_listatramitePrevio3[0].FechaHora)
                    {
                        ccm();
                        return;
                    }
                    if (m_listatramitePrevio3[0].FechaHora > m_listatramitePrevio[0].FechaHora && m_listatramitePrevio3[0].FechaHora > m_listatramitePrevio2[0].FechaHora)
                    {
                        ccv();
                        return;
                    }
                }
                if (m_listatramitePrevio.Count > 0 && m_listatramitePrevio[0].EstadoActual == "A" && m_listatramitePrevio2.Count > 0 && m_listatramitePrevio2[0].EstadoActual == "A")
                {
                    if (m_listatramitePrevio[0].FechaHora > m_listatramitePrevio2[0].FechaHora)
                    {
                        sol_v();
                        return;
                    }
                    if (m_listatramitePrevio2[0].FechaHora > m_listatramitePrevio[0].FechaHora)
                    {
                        ccm();
                        return;
                    }
                }
                if (m_listatramitePrevio.Count > 0 && m_listatramitePrevio[0].EstadoActual == "A" && m_listatramitePrevio3.Count > 0 && m_listatramitePrevio3[0].EstadoActual == "A")
                {
                    if (m_listatramitePrevio[0].FechaHora > m_listatramitePrevio3[0].FechaHora)
                    {
                        sol_v();
                        return;
                    }
                    if (m_listatramitePrevio3[0].FechaHora > m_listatramitePrevio[0].FechaHora)
                    {
                        ccv();
                        return;
                    }
                }
                if (m_listatramitePrevio2.Count > 0 && m_listatramitePrevio2[0].EstadoActual == "A" && m_listatramitePrevio3.Count > 0 && m_listatramitePrevio3[0].EstadoActual == "A")
                {
                    if (m_listatramitePrevio2[0].FechaHora > m_listatramitePrevio3[0].FechaHora)
                    {
                        ccm();
                        return;
                    }
                    if (m_listatramitePrevio3[0].FechaHora > m_listatramitePrevio2[0].FechaHora)
                    {
                        ccv();
                        return;
                    }
                }
                if (m_listatramitePrevio.Count > 0 && m_listatramitePrevio[0].EstadoActual == "A")
                {
                    sol_v();
                    return;
                }
                if (m_listatramitePrevio2.Count > 0 && m_listatramitePrevio2[0].EstadoActual == "A")
                {
                    ccm();
                    return;
                }
                if (m_listatramitePrevio3.Count > 0 && m_listatramitePrevio3[0].EstadoActual == "A")
                {
                    ccv();
                    return;
                }
                if ((m_listatramitePrevio.Count == 0 && m_listatramitePrevio2.Count == 0 && m_listatramitePrevio3.Count == 0) || (m_listatramitePrevio.Count > 0 && m_listatramitePrevio[0].EstadoActual != "A" || m_listatramitePrevio2.Count > 0 && m_listatramitePrevio2[0].EstadoActual != "A" || m_listatramitePrevio3.Count > 0 && m_listatramitePrevio3[0].EstadoActual != "A"))
                {
                    // tramipasad is left as it was; only the approval flag is cleared.
                    tramipasadAprob = false;
                }
            }
        }
        //CALIDAD MIGRATORIA
        public void sol_v()
        {
            // Does nothing unless element 0 of m_listatramitePrevio is a visa-request procedure.
            // The caller must ensure the list is non-empty, or the indexing throws.
            if (nTipoSolVisa == m_listatramitePrevio[0].IdTipoTramite)
            {
                // tramipasad records whether that procedure is still pending ('P'). Any other
                // state, including 'A', sets it to false.
                if (m_listatramitePrevio[0].EstadoActual == "P")
                {
                    tramipasad = true;
                }
                else
                {
                    tramipasad = false;
                }
                if (m_listatramitePrevio[0].EstadoActual == "A")
                {
                    // The procedure number keys the visa record, and the result is kept in
                    // m_solicitudvisa.
                    m_solicitudvisa = Globales.ServicioRemoto.VisaLeer(m_listatramitePrevio[0].NumeroTramite, false);

                    // When no visa record exists yet, the user is told and the method returns
                    // early, leaving dtFinaliza2 and tramipasadAprob untouched.
                    if (m_solicitudvisa == null)
                    {
                        MessageBox.Show("En el Trámite Aprobado, 'SOLICITUD DE VISA', aún No se ha Registrado la Nueva Calidad Migratoria de la Persona", "Informa", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }

                    // dtFinaliza2 takes the expiry date of the approved visa record, and only then
                    // is approval marked.
                    dtFinaliza2 = Convert.ToDateTime(m_solicitudvisa.FechaVencimiento);
                    tramipasadAprob = true;
                }
            }
        }

        /// <summary>
        /// This handles a migratory status change procedure, using m_listatramitePrevio2 and the nTipoCambioCalMig
        /// type code.
        /// </summary>
        public void ccm()
        {
            // Guards on the procedure type of element 0, which must exist.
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
                // The status-change record is fetched only for an approved procedure.
                if (m_listatramitePrevio2[0].EstadoActual == "A")
                {
                    m_cambiocalmig = Globales.ServicioRemoto.CambioCalMigLeer(m_listatramitePrevio2[0].NumeroTramite, false);
                }
                // This null check runs for every state. If the state is not 'A', it tests whatever
                // m_cambiocalmig already held from an earlier call.
                if (m_cambiocalmig == null)
                {
                    MessageBox.Show("En el Trámite Aprobado, 'CAMBIO CALIDAD MIGRATORIA', aún No se ha Registrado la Nueva Calidad Migratoria de la Persona", "Informa", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                dtFinaliza2 = Convert.ToDateTime(m_cambiocalmig.FechaVencimiento);
                // Approval is marked only after an expiry date was copied from the record.
                tramipasadAprob = true;
            }

        }

        /// <summary>
        /// This handles a visa class change procedure, using m_listatramitePrevio3 and the nTipoCambioClaseVisa type
        /// code.
        /// </summary>
        public void ccv()
        {
            // Follows the same pattern for m_listatramitePrevio3, with tramipasad again true only
            // for a pending 'P' state.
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
                // Unlike ccm, this reads the record for any state, through the service's
                // CambioCalMigLeer with the class-change procedure number, and stores it in
                // m_CambioClaseVisa.
                m_CambioClaseVisa = Globales.ServicioRemoto.CambioCalMigLeer(m_listatramitePrevio3[0].NumeroTramite, false);
                if (m_CambioClaseVisa == null)
                {
                    MessageBox.Show("En el Trámite Aprobado, 'CAMBIO CLASE DE VISA', aún No se ha Registrado la Nueva Calidad Migratoria de la Persona.", "Informa", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                // Copies the expiry into the same dtFinaliza2 that sol_v and ccm set, so the last
                // handler that succeeds decides its value.
                dtFinaliza2 = Convert.ToDateTime(m_CambioClaseVisa.FechaVencimiento);
                tramipasadAprob = true;
            }
        }

        #endregion
    }
}
