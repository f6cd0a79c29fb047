/*
 * Fills the extension due date box ctlFechaProrroga and the extension count label lblnumpro for
 * the procedure whose number is shown in lblNumeroTramite. CargarDatosCarExt reads the person's
 * card, the procedure, the person and any extension record through Comun.Globales.ServicioRemoto,
 * then takes one of three paths. With neither a card nor an extension record, it derives the date
 * from the latest approved earlier procedures of types 55, 57 and 58. With an extension record but
 * no card, it copies that record's date and number. With a card, it derives the date from the
 * residence expiry and the person's IdCalidad. Wherever the label is filled, a record held in
 * m_prorroga gives its Numero; only otherwise is the count from CargarProrrogas shown. The method
 * overwrites the form fields m_prorroga, m_Persona, m_movmigraLista and the m_listatramitePrevio
 * lists as it goes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Comun = Torbeto.Sim.Interfaz.Comun;
using Microsoft.Office.Interop.Word;
using OpenFileDialog = System.Windows.Forms.OpenFileDialog;


namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmCedulaNotificacion : Form
    {
        /// <summary>
        /// IdPersona selects the card, the movement lists and the documents, while the person
        /// record and the earlier procedures are looked up through tran.IdPersona, so both should
        /// name the same person. tran is dereferenced without a null check, so lblNumeroTramite
        /// must hold a number that TramiteInmLeer finds. Results go only into controls and form
        /// fields, and several paths end early after a message.
        /// </summary>
        private void CargarDatosCarExt(Guid IdPersona)
        {
            Comun.Globales.ServicioRemoto.FechaActual();
            // A null card together with a null extension record sends the method down the first
            // path; a present card sends it to the last path.
            CarnetExtranjeria carext = Comun.Globales.ServicioRemoto.CarnetExtranjeriaLeer(IdPersona);
            TramiteInm tran = Comun.Globales.ServicioRemoto.TramiteInmLeer(lblNumeroTramite.Text, false);
            // m_prorroga is the extension record tied to this procedure's number. When it is
            // present, its FechaVencimiento and Numero take precedence over derived values in the
            // later paths.
            m_prorroga = Comun.Globales.ServicioRemoto.ProrrogaLeer(tran.NumeroTramite, true);
            m_Persona = Comun.Globales.ServicioRemoto.PersonaLeer(tran.IdPersona);
            m_prorroga = Comun.Globales.ServicioRemoto.ProrrogaLeer(tran.NumeroTramite, true);
            // First path: there is no card and no extension record, so the date can only come from
            // earlier approved procedures. The method returns at the end of this block, so the
            // card path below never runs here.
            if (carext == null && m_prorroga==null)
            {
                #region
                // Only a procedure of type PRO_RES gets a derived date here; for any other type,
                // ctlFechaProrroga keeps its current text and only lblnumpro is filled.
                if (tran.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.PRO_RES)//Ampliacion desde calidad migratoria  distinta a Visitante-Turismo de Corta estancia
                {
                    Visa visa = null;
                    CambioCalMig calmig = null;
                    // Each list holds the last approved procedure of one type for the person, and
                    // the code reads only element 0 and tests counts against 0 and 1. With type 57
                    // alone, or none of the three, no block below matches and ctlFechaProrroga
                    // keeps its text.
                    m_listatramitePrevio = Comun.Globales.ServicioRemoto.TramiteInmLeerElUltimoAprobado(m_Persona.IdPersona, 55);//Renovacion de carnet de extranjeria
                    m_listatramitePrevio2 = Comun.Globales.ServicioRemoto.TramiteInmLeerElUltimoAprobado(m_Persona.IdPersona, 57);
                    m_listatramitePrevio3 = Comun.Globales.ServicioRemoto.TramiteInmLeerElUltimoAprobado(m_Persona.IdPersona, 58);//Visacion en pasaporte

                    //TRAIGO EL UTLIMO TRAMITE APROBADO

                    if (m_listatramitePrevio.Count >= 1 && m_listatramitePrevio2.Count == 0 && m_listatramitePrevio3.Count == 0)
                    {
                        // Only type 55 is present, so the base is the visa read by that
                        // procedure's number. FechaVencimiento is nullable and read with .Value,
                        // so a visa without an expiry throws here.
                        visa = Comun.Globales.ServicioRemoto.VisaLeer(m_listatramitePrevio[0].NumeroTramite,false);

                        // IdMotivoVisa 41 gives two years and any other value gives one; for
                        // example, an expiry in year Y becomes the same month and day of Y+2 or
                        // Y+1. AddYears moves 29 February to 28 February when the target year is
                        // not a leap year.
                        if (visa.IdMotivoVisa == 41)
                        {
                            // Convert.ToString formats the DateTime with the current culture, so
                            // the text box gets the date and time in the machine's format.
                            ctlFechaProrroga.Text = Convert.ToString(visa.FechaVencimiento.Value.AddYears(2));
                        }
                        else
                        {
                            ctlFechaProrroga.Text = Convert.ToString(visa.FechaVencimiento.Value.AddYears(1));
                        }
                    }
                    // Only type 58 is present, so the base is the status change record's
                    // FechaVencimiento and FamResPeru decides the span.
                    if (m_listatramitePrevio.Count == 0 && m_listatramitePrevio2.Count == 0 && m_listatramitePrevio3.Count >= 1)
                    {
                        calmig = Comun.Globales.ServicioRemoto.CambioCalMigLeer(m_listatramitePrevio3[0].NumeroTramite, true);

                        // Only FamResPeru equal to true gives two years; any other value gives
                        // one.
                        if (calmig.FamResPeru == true)
                        {
                            ctlFechaProrroga.Text = Convert.ToString(calmig.FechaVencimiento.Value.AddYears(2));
                        }
                        else
                        {
                            ctlFechaProrroga.Text = Convert.ToString(calmig.FechaVencimiento.Value.AddYears(1));
                        }
                    }
                    // The blocks below are not exclusive. When types 55, 57 and 58 all exist, both
                    // of the following blocks can run and the later one overwrites
                    // ctlFechaProrroga, unless type 58 is the newest of the three.
                    if (m_listatramitePrevio.Count == 1 && m_listatramitePrevio3.Count >= 1)
                    {
                        // Types 55 and 58 are both present and the 55 list holds exactly one
                        // entry, so the newer of the two by FechaHora supplies both the base and
                        // the span. On equal times the else branch runs, so type 58 is used.
                        if (m_listatramitePrevio[0].FechaHora > m_listatramitePrevio3[0].FechaHora)
                        {
                            visa = Comun.Globales.ServicioRemoto.VisaLeer(m_listatramitePrevio[0].NumeroTramite,false);

                            if (visa.IdMotivoVisa == 41)
                            {
                                ctlFechaProrroga.Text = Convert.ToString(visa.FechaVencimiento.Value.AddYears(2));
                            }
                            else
                            {
                                ctlFechaProrroga.Text = Convert.ToString(visa.FechaVencimiento.Value.AddYears(1));
                            }
                        }

                        else
                        {
                            calmig = Comun.Globales.ServicioRemoto.CambioCalMigLeer(m_listatramitePrevio3[0].NumeroTramite, true);

                            if (calmig.FamResPeru == true)
                            {
                                ctlFechaProrroga.Text = Convert.ToString(calmig.FechaVencimiento.Value.AddYears(2));
                            }
                            else
                            {
                                ctlFechaProrroga.Text = Convert.ToString(calmig.FechaVencimiento.Value.AddYears(1));
                            }
                        }
                    }
                    // Types 57 and 58 are both present. When 57 is newer, the base is the
                    // extension record of that procedure, but the span still comes from the type
                    // 58 record's FamResPeru.
                    if (m_listatramitePrevio2.Count == 1 && m_listatramitePrevio3.Count >= 1)
                    {
                        if (m_listatramitePrevio2[0].FechaHora > m_listatramitePrevio3[0].FechaHora)
                        {
                            // This replaces m_prorroga, which was null on entry to this path; from
                            // here on, lblnumpro shows this record's Numero rather than the
                            // CargarProrrogas count.
                            m_prorroga = Comun.Globales.ServicioRemoto.ProrrogaLeer(m_listatramitePrevio2[0].NumeroTramite, false);

                            calmig = Comun.Globales.ServicioRemoto.CambioCalMigLeer(m_listatramitePrevio3[0].NumeroTramite, true);

                            if (calmig.FamResPeru == true)
                            {
                                // Prorroga.FechaVencimiento takes AddYears directly, without
                                // .Value, so it is a plain DateTime, unlike the visa and status
                                // change dates.
                                ctlFechaProrroga.Text = Convert.ToString(m_prorroga.FechaVencimiento.AddYears(2));
                            }
                            else
                            {
                                ctlFechaProrroga.Text = Convert.ToString(m_prorroga.FechaVencimiento.AddYears(1));
                            }


                        }
                        else
                        {
                            // Type 58 is as new as or newer than 57, so its own expiry is the
                            // base, the same as when 58 stands alone.
                            calmig = Comun.Globales.ServicioRemoto.CambioCalMigLeer(m_listatramitePrevio3[0].NumeroTramite, true);

                            if (calmig.FamResPeru == true)
                            {
                                ctlFechaProrroga.Text = Convert.ToString(calmig.FechaVencimiento.Value.AddYears(2));
                            }
                            else
                            {
                                ctlFechaProrroga.Text = Convert.ToString(calmig.FechaVencimiento.Value.AddYears(1));
                            }
                        }
                    }
                    // This is the same scheme with type 55: the extension date is the base, and
                    // the visa's IdMotivoVisa selects 2 or 1 years. A type 58 newer than both
                    // keeps the date the block above took from it.
                    if (m_listatramitePrevio2.Count == 1 && m_listatramitePrevio.Count >= 1 && !(m_listatramitePrevio3.Count >= 1 && m_listatramitePrevio3[0].FechaHora >= m_listatramitePrevio[0].FechaHora && m_listatramitePrevio3[0].FechaHora >= m_listatramitePrevio2[0].FechaHora))
                    {
                        // Worked case: type 55 at time t1, 57 at t2 and 58 at t3. If t3 is latest,
                        // the guard skips this block and the date taken from 58 above stays. If t2
                        // is latest, the block above set the extension expiry plus the FamResPeru
                        // span, and this branch overwrites it with the extension expiry plus the
                        // IdMotivoVisa span. If t1 is latest, the visa expiry is used.
                        if (m_listatramitePrevio2[0].FechaHora > m_listatramitePrevio[0].FechaHora)
                        {
                            // m_prorroga is replaced here too, so its Numero later fills
                            // lblnumpro.
                            m_prorroga = Comun.Globales.ServicioRemoto.ProrrogaLeer(m_listatramitePrevio2[0].NumeroTramite, false);

                            visa = Comun.Globales.ServicioRemoto.VisaLeer(m_listatramitePrevio[0].NumeroTramite, false);

                            if (visa.IdMotivoVisa == 41)
                            {
                                ctlFechaProrroga.Text = Convert.ToString(m_prorroga.FechaVencimiento.AddYears(2));
                            }
                            else
                            {
                                ctlFechaProrroga.Text = Convert.ToString(m_prorroga.FechaVencimiento.AddYears(1));
                            }
                        }
                        else
                        {
                            visa = Comun.Globales.ServicioRemoto.VisaLeer(m_listatramitePrevio[0].NumeroTramite, false);

                            if (visa.IdMotivoVisa == 41)
                            {
                                ctlFechaProrroga.Text = Convert.ToString(visa.FechaVencimiento.Value.AddYears(2));
                            }
                                
                            else
                            {
                                ctlFechaProrroga.Text = Convert.ToString(visa.FechaVencimiento.Value.AddYears(1));
                            }


                        }
                    }
                }
               
                 
                // With no migration movement no extension is counted, and the count is 0.
                m_movmigraLista = Comun.Globales.ServicioRemoto.MovMigraListarPorPersonaTop(tran.IdPersona, 1); //Tomado del tope de creado

                int CantidadP;
                // CargarProrrogas counts the extensions for the person and the movement's
                // IdMovMigratorio; for example, three listed extensions give 3.
                CantidadP = (m_movmigraLista != null && m_movmigraLista.Count > 0) ? CargarProrrogas(tran.IdPersona, m_movmigraLista[0].IdMovMigratorio) : 0;
                // A record set by either replacement of m_prorroga above wins over the count.
                if(m_prorroga!=null)
                {
                    lblnumpro.Text = Convert.ToString(m_prorroga.Numero);
                }
                else
                {
                    lblnumpro.Text = Convert.ToString(CantidadP);
                }
                // Returning here keeps the card path below from running for a person without a
                // card.
                return;
                #endregion
            }
          

            // Second path: there is no card but there is an extension record for this procedure,
            // so its date and number are shown as stored, with no derivation.
            if (carext == null && m_prorroga != null)
            {
                ctlFechaProrroga.Text = Convert.ToString(m_prorroga.FechaVencimiento);
                lblnumpro.Text = m_prorroga.Numero.ToString();
            }
            else
            {
                // Reached only when a card exists, since both no-card cases are handled above. p's
                // IdCalidad drives the date rules below.
                Persona p = Comun.Globales.ServicioRemoto.PersonaLeer(tran.IdPersona);
                m_movmigraLista = Comun.Globales.ServicioRemoto.MovMigraListarPorPersonaTop(IdPersona, 1);
                if (m_movmigraLista != null)
                {
                    if (m_movmigraLista.Count > 0)
                    {
                        string IdMov = m_movmigraLista[0].IdMovMigratorio;
                        Comun.Globales.ServicioRemoto.MovMigraLeer(IdMov);
                    }
                }
                List<DocPersona> ListDocPer = Comun.Globales.ServicioRemoto.DocumentoPersonaListarPorPersona(IdPersona);

                // The guarantor and representative checks only warn; the method carries on loading
                // once the message is closed.
                if (tran.IdGarante != null)
                {
                    Agregado agrGarante = Comun.Globales.ServicioRemoto.AgregadoLeer(tran.IdGarante.Value);
                    if (agrGarante != null)
                    {
                        if (agrGarante.IdNacionalidad == null)
                        {
                            MessageBox.Show("El garante no registra nacionalidad. Corregir.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                        }
                    }
                }

                if (tran.IdRepresentante != null)
                {
                    Agregado agrRepresentante = Comun.Globales.ServicioRemoto.AgregadoLeer(tran.IdRepresentante.Value);
                    if (agrRepresentante != null)
                    {
                        if (agrRepresentante.IdNacionalidad == null)
                        {
                            MessageBox.Show("El representante no registra nacionalidad. Corregir.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                        }
                    }
                }
              
              

                //Datos de Extranjeria para Prorroga.
                Extranjero extranjero = Comun.Globales.ServicioRemoto.ExtranjeroLeer(IdPersona);
                Comun.Globales.ServicioRemoto.MovMigraListarPorPersonaTop(tran.IdPersona, 1);

                #region
                // The card is read a second time into carnetExt. The date additions below use
                // carnetExt.FechaVencRes, while the else-if test and the cutoff comparison read
                // carext.FechaVencRes; both reads use the same IdPersona. When carnetExt is null,
                // this whole region is skipped and only the count below is set.
                CarnetExtranjeria carnetExt = Comun.Globales.ServicioRemoto.CarnetExtranjeriaLeer(IdPersona);
                if (carnetExt != null)
                {
                    // A card with no residence expiry stops the method before the date and the
                    // count are set.
                    if (carnetExt.FechaVencRes == null)
                    {
                        MessageBox.Show("El registro del Extranjero no presenta la Fecha de Vencimiento de Residencia.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    // The cutoff literal is parsed with the current culture and is written day
                    // first, so the parse depends on a culture that reads dates in that order.
                    // Procedures dated on or after the cutoff follow the rules below; earlier ones
                    // get one year.
                    DateTime date = Convert.ToDateTime("28/03/2017");
                    List<TramiteInm> listatramitePrevio;
                    List<TramiteInm> listatramitePrevio2;
                    listatramitePrevio = new List<TramiteInm>();
                    listatramitePrevio2 = new List<TramiteInm>();
                    // An extension record for this procedure wins: its expiry is copied unchanged
                    // and none of the rules below apply.
                    if (m_prorroga != null)
                                            {
                        ctlFechaProrroga.Text = Convert.ToString(m_prorroga.FechaVencimiento);
                                            }
                        else if (carext.FechaVencRes != null) //IL-SIM-044-2009
                                            {
                            
                        //28/03/2017 - EL 17/03/2017 SE PUBLICO El DOCUMENTO QUE ESTABLECE NUEVAS REGLAS DE CONTROL MIGRATORIO
                        if (tran.FechaHora >= date.Date)
                        {

                            // For a procedure dated on or after the cutoff, IdCalidad 204–207 and
                            // 304–311 go through the rules below, and any other quality gets one
                            // year at the matching else. For example, IdCalidad 205 with a
                            // residence expiry on or after the cutoff lands in the inner else and
                            // gets two years.
                            if (p.IdCalidad == 204 ||
                                 p.IdCalidad == 205 ||
                                 p.IdCalidad == 206 ||
                                 p.IdCalidad == 207 ||
                                 p.IdCalidad == 304 ||
                                 p.IdCalidad == 305 ||
                                 p.IdCalidad == 306 ||
                                 p.IdCalidad == 307 ||
                                 p.IdCalidad == 308 ||
                                 p.IdCalidad == 309 ||
                                 p.IdCalidad == 310 ||
                                 p.IdCalidad == 311
                                 )
                            {
                                // A residence that expired before the cutoff gets one year
                                // whatever the quality.
                                if (carext.FechaVencRes < date.Date)
                                {
                                    ctlFechaProrroga.Text = Convert.ToString(carnetExt.FechaVencRes.Value.AddYears(1));
                                }
                                else
                                {
                                    // Qualities 304–311 look at the latest approved procedures of
                                    // types 55 and 58; qualities 204–207 fall to the else and get
                                    // two years.
                                    if (p.IdCalidad == 304 ||
                                        p.IdCalidad == 305 ||
                                        p.IdCalidad == 306 ||
                                        p.IdCalidad == 307 ||
                                        p.IdCalidad == 308 ||
                                        p.IdCalidad == 309 ||
                                        p.IdCalidad == 310 ||
                                        p.IdCalidad == 311)
                                    {
                                        //28/12/2017 SE MODIFICO LA REGLA POR MEMORANDO C000925-2017MIG
                                        const int Renovacion = 55;
                                        const int Canje = 58;
                                        Visa visaUltimoAprobado = null;
                                        CambioCalMig ccmUltimoAprobado = null;
                                        // Only types 55 and 58 count here. Unlike the first path,
                                        // every branch adds years to carnetExt.FechaVencRes, and
                                        // the earlier procedure only chooses between 2 and 1
                                        // years. When neither type exists, no block runs and
                                        // ctlFechaProrroga keeps its text.
                                        listatramitePrevio = Comun.Globales.ServicioRemoto.TramiteInmLeerElUltimoAprobado(p.IdPersona, Renovacion);
                                        listatramitePrevio2 = Comun.Globales.ServicioRemoto.TramiteInmLeerElUltimoAprobado(p.IdPersona, Canje);

                                        // Only type 55 is present: two years when the visa's
                                        // IdMotivoVisa is 41 or its IdCalSolicitada is 204–207,
                                        // otherwise one. For example, a visa with another motive
                                        // but IdCalSolicitada 206 gives two years.
                                        if (listatramitePrevio.Count >= 1 && listatramitePrevio2.Count == 0)
                                        {
                                            visaUltimoAprobado = Comun.Globales.ServicioRemoto.VisaLeer(listatramitePrevio[0].NumeroTramite,false);
                                            if (visaUltimoAprobado.IdMotivoVisa == 41)
                                            {
                                                ctlFechaProrroga.Text = Convert.ToString(carnetExt.FechaVencRes.Value.AddYears(2));
                                            }
                                            else if (visaUltimoAprobado.IdCalSolicitada == 204 ||
                                            visaUltimoAprobado.IdCalSolicitada == 205 ||
                                            visaUltimoAprobado.IdCalSolicitada == 206 ||
                                            visaUltimoAprobado.IdCalSolicitada == 207)
                                            {
                                                ctlFechaProrroga.Text = Convert.ToString(carnetExt.FechaVencRes.Value.AddYears(2));
                                            }
                                            else
                                            {
                                                ctlFechaProrroga.Text = Convert.ToString(carnetExt.FechaVencRes.Value.AddYears(1));
                                            }
                                        }
                                        // Only type 58 is present: the same test applies, with
                                        // FamResPeru true in place of motive 41.
                                        if (listatramitePrevio.Count == 0 && listatramitePrevio2.Count >= 1)
                                        {
                                            ccmUltimoAprobado = Comun.Globales.ServicioRemoto.CambioCalMigLeer(listatramitePrevio2[0].NumeroTramite, true);
                                            if (ccmUltimoAprobado.FamResPeru == true)
                                            {
                                                ctlFechaProrroga.Text = Convert.ToString(carnetExt.FechaVencRes.Value.AddYears(2));
                                            }
                                            else if (ccmUltimoAprobado.IdCalSolicitada == 204 ||
                                            ccmUltimoAprobado.IdCalSolicitada == 205 ||
                                            ccmUltimoAprobado.IdCalSolicitada == 206 ||
                                            ccmUltimoAprobado.IdCalSolicitada == 207)
                                            {
                                                ctlFechaProrroga.Text = Convert.ToString(carnetExt.FechaVencRes.Value.AddYears(2));
                                            }
                                            
                                            else
                                            {
                                                ctlFechaProrroga.Text = Convert.ToString(carnetExt.FechaVencRes.Value.AddYears(1));
                                            }
                                        }
                                        // Both types are present and the 55 list has exactly one
                                        // entry, so the newer by FechaHora decides which record's
                                        // test applies; on equal times, type 58 is used.
                                        if (listatramitePrevio.Count == 1 && listatramitePrevio2.Count >= 1)
                                        {
                                            if (listatramitePrevio[0].FechaHora > listatramitePrevio2[0].FechaHora)
                                            {
                                                visaUltimoAprobado = Comun.Globales.ServicioRemoto.VisaLeer(listatramitePrevio[0].NumeroTramite,false);
                                                if (visaUltimoAprobado.IdMotivoVisa == 41)
                                                {
                                                    ctlFechaProrroga.Text = Convert.ToString(carnetExt.FechaVencRes.Value.AddYears(2));
                                                }
                                                else if (visaUltimoAprobado.IdCalSolicitada == 204 ||
                                                visaUltimoAprobado.IdCalSolicitada == 205 ||
                                                visaUltimoAprobado.IdCalSolicitada == 206 ||
                                                visaUltimoAprobado.IdCalSolicitada == 207)
                                                {
                                                    ctlFechaProrroga.Text = Convert.ToString(carnetExt.FechaVencRes.Value.AddYears(2));
                                                }
                                                else
                                                {
                                                    ctlFechaProrroga.Text = Convert.ToString(carnetExt.FechaVencRes.Value.AddYears(1));
                                                }
                                            }
                                            else
                                            {
                                                ccmUltimoAprobado = Comun.Globales.ServicioRemoto.CambioCalMigLeer(listatramitePrevio2[0].NumeroTramite, true);
                                                if (ccmUltimoAprobado.FamResPeru == true)
                                                {
                                                    ctlFechaProrroga.Text = Convert.ToString(carnetExt.FechaVencRes.Value.AddYears(2));
                                                }
                                                else if (ccmUltimoAprobado.IdCalSolicitada == 204 ||
                                                ccmUltimoAprobado.IdCalSolicitada == 205 ||
                                                ccmUltimoAprobado.IdCalSolicitada == 206 ||
                                                ccmUltimoAprobado.IdCalSolicitada == 207)
                                                {
                                                    ctlFechaProrroga.Text = Convert.ToString(carnetExt.FechaVencRes.Value.AddYears(2));
                                                }
                                                else
                                                {
                                                    ctlFechaProrroga.Text = Convert.ToString(carnetExt.FechaVencRes.Value.AddYears(1));
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
	    	                            // Qualities 204–207 with a residence expiring on or after
	    	                            // the cutoff get two years.
	    	                            ctlFechaProrroga.Text = Convert.ToString(carnetExt.FechaVencRes.Value.AddYears(2));
                                    }
                                }
                            }
                            else
                            {
                                // A quality outside both ranges, with a procedure on or after the
                                // cutoff, gets one year.
                                ctlFechaProrroga.Text = Convert.ToString(carnetExt.FechaVencRes.Value.AddYears(1));
                            }
                        }
                        else
                        {
                            // A procedure dated before the cutoff gets one year regardless of
                            // quality.
                            ctlFechaProrroga.Text = Convert.ToString(carnetExt.FechaVencRes.Value.AddYears(1));
                        }
                      
                    }
                    else
                    {
                        // Reached when there is no extension record and carext has no residence
                        // expiry; the method returns before the count is set.
                        MessageBox.Show("Mirar la calidad migratoria de la persona y ver si tiene vencimiento de residencia", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                }
                #endregion
                


                DocumentoOficial dof = Comun.Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tran.NumeroTramite, "RDI");
                if (dof == null)
                    dof = Comun.Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tran.NumeroTramite, "RIN");
                if (dof == null)
                    dof = Comun.Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tran.NumeroTramite, "RGE");
                #region
                m_movmigraLista = Comun.Globales.ServicioRemoto.MovMigraListarPorPersonaTop(tran.IdPersona, 1);   //Tomado del tope de creado
                // As in the first path, a null or empty movement list is guarded against. Here,
                // when the list is empty, lblnumpro is left unchanged.
                if (m_movmigraLista != null)
                {
                    if (m_movmigraLista.Count > 0)
                    {
                        int CantidadPros;
                        // Counts the extensions tied to the latest movement; this is reached only
                        // when at least one movement exists.
                        CantidadPros = CargarProrrogas(tran.IdPersona, m_movmigraLista[0].IdMovMigratorio);
                        // As in the first path, the stored extension record's Numero takes
                        // precedence over the count.
                        if (m_prorroga != null)
                        {
                            lblnumpro.Text = Convert.ToString(m_prorroga.Numero);
                        }
                        else
                        {
                            lblnumpro.Text = Convert.ToString(CantidadPros);
                        }
                    }
                }
                

                Tramite tramtemp = new Tramite();
                tramtemp = Comun.Globales.ServicioRemoto.TramiteLeer(tran.NumeroTramite);
                #endregion
            }

        }

        /// <summary>
        /// Returns how many extensions ProrrogaListarPorPersona lists for the person and the
        /// movement id. Any exception, including one from reading Count on a null list, is passed
        /// to Comun.SimException.LanzarError, and 0 is returned if that call returns normally.
        /// Callers therefore see 0 both for a person with no extensions and for a failed read.
        /// </summary>
        private int CargarProrrogas(Guid IdPers, string IdMov)
        {
            try
            {


                List<Prorroga> listaprorroga = Comun.Globales.ServicioRemoto.ProrrogaListarPorPersona(IdPers, IdMov);
                return listaprorroga.Count;


            }
            catch (Exception ex)
            {
                Comun.SimException.LanzarError(ex);
                return 0;
            }
        }
    }
}
