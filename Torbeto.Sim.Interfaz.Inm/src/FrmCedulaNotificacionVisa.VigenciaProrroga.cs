/*
 * Fills the extension-expiry field ctlFechaProrroga and the extension-count label lblnumpro for
 * the trámite whose number is shown in lblNumeroTramite. CargarDatosCarExt reads the foreigner
 * card, the trámite, its extension and the person through Globales.ServicioRemoto, then follows
 * one of three paths. With no card and no extension, a Canje takes its date from the newest
 * approved visa, Canje or category change. With no card but an extension, the extension's expiry
 * is shown as stored. With a card, the date is the residence expiry plus one or two years.
 * CargarProrrogas supplies the extension count for the first listed migratory movement, and the
 * method leaves its results in the shared fields m_prorroga, m_Persona, m_movmigraLista and the
 * m_listatramitePrevio lists.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Entidad;





namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmCedulaNotificacionVisa : Form
    {

        #region "Rutinas para el cálculo de la vigencia del tramite"

        /// <summary>
        /// Reads the card by IdPersona, but takes the trámite, its extension and the person from
        /// the number shown in lblNumeroTramite. Later reads use IdPersona for the card, movements,
        /// documents and foreigner record, and tramiteActual.IdPersona for the person and
        /// extensions. The method returns early on the first two paths and whenever a needed
        /// residence expiry is missing, which leaves the later steps undone.
        /// </summary>
        private void CargarDatosCarExt(Guid IdPersona)
        {
           
            Entidad.CarnetExtranjeria carnetExtranjeria;
            Entidad.DocumentoOficial OficioNotificado;

            Globales.ServicioRemoto.FechaActual();

            carnetExtranjeria = Globales.ServicioRemoto.CarnetExtranjeriaLeer(IdPersona);
            // OficioNotificado is filled only by the document lookup near the end, which only the
            // card path reaches.
            OficioNotificado = null;

            // The trámite read here drives every later lookup, and its NumeroTramite keys the
            // extension read into m_prorroga.
            Entidad.TramiteInm tramiteActual = Globales.ServicioRemoto.TramiteInmLeer(this.lblNumeroTramite.Text, false);
            m_prorroga = Globales.ServicioRemoto.ProrrogaLeer(tramiteActual.NumeroTramite, true);
            // m_Persona supplies the IdPersona used for the three history reads on the Canje path.
            m_Persona = Globales.ServicioRemoto.PersonaLeer(tramiteActual.IdPersona);
           

            m_prorroga = Globales.ServicioRemoto.ProrrogaLeer(tramiteActual.NumeroTramite, true );
           
            // First path, neither card nor extension. Only the date calculation depends on trámite
            // type 57. The count and label update after it run for any type. The method then
            // returns without the guarantor checks, the document lookup or the card logic below.
            if (carnetExtranjeria == null && m_prorroga == null) {
               if (tramiteActual.IdTipoTramite == 57)
                { //Canje
                        Entidad.Visa visaPrev = null;
                        Entidad.CambioCalMig esteanterior = null;
                        // Each list holds the person's last approved trámite of one type. Only
                        // element [0] and its FechaHora are used, and an empty list means none was
                        // approved.
                        m_listatramitePrevio = Globales.ServicioRemoto.TramiteInmLeerElUltimoAprobado(m_Persona.IdPersona, 55);  //55 Visa
                        m_listatramitePrevio2 = Globales.ServicioRemoto.TramiteInmLeerElUltimoAprobado(m_Persona.IdPersona, 57); // Canje
                        m_listatramitePrevio3 = Globales.ServicioRemoto.TramiteInmLeerElUltimoAprobado(m_Persona.IdPersona, 58);  //Cambio de Calidad o Categoria Migratoria

                        // Visas only: the base is the visa's own expiry. FechaVencimiento must
                        // have a value, because .Value throws otherwise. Example: counts of visa
                        // 1, Canje 0 and change 0 select this block alone.
                        if (m_listatramitePrevio.Count >= 1 && m_listatramitePrevio2.Count == 0 && m_listatramitePrevio3.Count == 0) {
                            visaPrev = Globales.ServicioRemoto.VisaLeer(m_listatramitePrevio[0].NumeroTramite, false);
                            if (visaPrev.IdMotivoVisa == 41) { //Motivo Visa Humanitaria
                                // AddYears keeps the month and day, so a 29 February expiry moves
                                // to 28 February when the target year is not a leap year.
                                this.ctlFechaProrroga.Text = (visaPrev.FechaVencimiento.Value.AddYears( 2)).ToString();
                            }
                            else {
                                this.ctlFechaProrroga.Text = (visaPrev.FechaVencimiento.Value.AddYears(1)).ToString();
                            }
                        }

                        // Category change only: the change's own expiry is the base, and
                        // FamResPeru picks two years over one.
                        if (m_listatramitePrevio.Count == 0 && m_listatramitePrevio2.Count == 0 && m_listatramitePrevio3.Count >= 1)
                        {
                            esteanterior = Globales.ServicioRemoto.CambioCalMigLeer(m_listatramitePrevio3[0].NumeroTramite, true);
                            if (esteanterior.FamResPeru  ) { //Es familiar de Residente Peruano
                                this.ctlFechaProrroga.Text = (esteanterior.FechaVencimiento.Value.AddYears(2)).ToString();
                            }
                            else {
                                this.ctlFechaProrroga.Text = (esteanterior.FechaVencimiento.Value.AddYears( 1)).ToString();
                            }
                        }

                        // Visa and change both present, with exactly one visa listed. The strictly
                        // newer one by FechaHora supplies the base, and on equal times the change
                        // wins. With two or more visas plus a change, this block is skipped.
                        if (m_listatramitePrevio.Count == 1 && m_listatramitePrevio3.Count >= 1)
                        {
                            if (m_listatramitePrevio[0].FechaHora > m_listatramitePrevio3[0].FechaHora)
                            {
                                visaPrev = Globales.ServicioRemoto.VisaLeer(m_listatramitePrevio[0].NumeroTramite, false);
                                if (visaPrev.IdMotivoVisa == 41) { //Motivo Visa Humanitaria
                                    this.ctlFechaProrroga.Text = (visaPrev.FechaVencimiento.Value.AddYears(2)).ToString();
                                }
                                else {
                                    this.ctlFechaProrroga.Text = (visaPrev.FechaVencimiento.Value.AddYears( 1)).ToString();
                                }
                            }
                            else
                            {
                                esteanterior = Globales.ServicioRemoto.CambioCalMigLeer(m_listatramitePrevio3[0].NumeroTramite, true);
                                if (esteanterior.FamResPeru ) { //Es familiar de Residente Peruano
                                    this.ctlFechaProrroga.Text = (esteanterior.FechaVencimiento.Value.AddYears(2)).ToString();
                                }
                                else {
                                    this.ctlFechaProrroga.Text = (esteanterior.FechaVencimiento.Value.AddYears( 1)).ToString();
                                }
                            }
                        }


                        // The blocks above and below run one after another, and each one that
                        // matches overwrites ctlFechaProrroga. When both this block and the next
                        // one match, the next block runs last and its date is the one that stays,
                        // unless the category change is the newest of the three.
                        if (m_listatramitePrevio2.Count == 1 && m_listatramitePrevio3.Count >= 1)
                        {
                            if (m_listatramitePrevio2[0].FechaHora > m_listatramitePrevio3[0].FechaHora)
                            {
                                // m_prorroga is replaced here by the Canje's extension, and the
                                // label update below then shows that extension's Numero.
                                m_prorroga = Globales.ServicioRemoto.ProrrogaLeer(m_listatramitePrevio2[0].NumeroTramite, false);
                                esteanterior = Globales.ServicioRemoto.CambioCalMigLeer(m_listatramitePrevio3[0].NumeroTramite, true);
                                if (esteanterior.FamResPeru ) { //Es familiar de Residente Peruano
                                    this.ctlFechaProrroga.Text = (m_prorroga.FechaVencimiento.AddYears(2)).ToString();
                                }
                                else {
                                    this.ctlFechaProrroga.Text = (m_prorroga.FechaVencimiento.AddYears(1)).ToString();
                                }
                            }
                            else
                            {
                                esteanterior = Globales.ServicioRemoto.CambioCalMigLeer(m_listatramitePrevio3[0].NumeroTramite, true);
                                if (esteanterior.FamResPeru ) { //Es familiar de Residente Peruano
                                    this.ctlFechaProrroga.Text = (esteanterior.FechaVencimiento.Value.AddYears(2)).ToString();
                                }
                                else {
                                    this.ctlFechaProrroga.Text = (esteanterior.FechaVencimiento.Value.AddYears(1)).ToString();
                                }
                            }
                        }

                        // A Canje together with a visa. If the Canje is later, its extension
                        // expiry is the base date, but the visa motive still picks between two
                        // years and one. A category change newer than both keeps its date.
                        if (m_listatramitePrevio2.Count == 1 && m_listatramitePrevio.Count >= 1 && !(m_listatramitePrevio3.Count >= 1 && m_listatramitePrevio3[0].FechaHora >= m_listatramitePrevio[0].FechaHora && m_listatramitePrevio3[0].FechaHora >= m_listatramitePrevio2[0].FechaHora))
                        {
                            // Example: counts of visa 1, Canje 1 and change 0. The earlier blocks
                            // each need a zero Canje count or a listed change, so this block alone
                            // sets the date. On equal times the visa's expiry is used.
                            if (m_listatramitePrevio2[0].FechaHora > m_listatramitePrevio[0].FechaHora)
                            {
                                m_prorroga = Globales.ServicioRemoto.ProrrogaLeer(m_listatramitePrevio2[0].NumeroTramite, false);
                                visaPrev = Globales.ServicioRemoto.VisaLeer(m_listatramitePrevio[0].NumeroTramite, false);
                                if (visaPrev.IdMotivoVisa == 41) { //Motivo Visa Humanitaria
                                    this.ctlFechaProrroga.Text = (m_prorroga.FechaVencimiento.AddYears(2)).ToString();
                                }
                                else {
                                    this.ctlFechaProrroga.Text = (m_prorroga.FechaVencimiento.AddYears(1)).ToString();
                                }
                            }
                            else
                            {
                                visaPrev = Globales.ServicioRemoto.VisaLeer(m_listatramitePrevio[0].NumeroTramite, false);
                                if (visaPrev.IdMotivoVisa == 41) { //Motivo Visa Humanitaria
                                    this.ctlFechaProrroga.Text = (visaPrev.FechaVencimiento.Value.AddYears(2)).ToString();
                                }
                                else {
                                    this.ctlFechaProrroga.Text = (visaPrev.FechaVencimiento.Value.AddYears(1)).ToString();
                                }
                            }
                        }


                    }


                    m_movmigraLista = Globales.ServicioRemoto.MovMigraListarPorPersonaTop(tramiteActual.IdPersona, 1);
                    // This uses the first migratory movement when one is listed for the person.
                    // With no movement listed, the count is taken as 0.
                    int c = (m_movmigraLista != null && m_movmigraLista.Count > 0) ? CargarProrrogas(tramiteActual.IdPersona, m_movmigraLista [0].IdMovMigratorio) : 0; 
                    // m_prorroga is null when this path starts, but a Canje block with a newer
                    // Canje may have set it. In that case its Numero is shown; otherwise the count
                    // c is shown, which is 0 when no movement is listed.
                    if (m_prorroga != null)  {
                        this.lblnumpro.Text = Convert.ToString( m_prorroga.Numero);
                    }
                    else {
                        this.lblnumpro.Text = Convert.ToString(c);
                    }
                return;
                }

                

            // Second path, an extension for this trámite but no card. The stored expiry is shown
            // with no years added, and the method returns before the checks and document lookup
            // below.
            if (carnetExtranjeria == null && m_prorroga != null) {
                this.ctlFechaProrroga.Text = m_prorroga.FechaVencimiento.ToString();
                this.lblnumpro.Text = m_prorroga.Numero.ToString();
                return;
            }



            // Third path, reached whenever the card read at the start returned a record, whether
            // or not an extension exists.
            Entidad.Persona persona = Globales.ServicioRemoto.PersonaLeer(tramiteActual.IdPersona);
            m_movmigraLista  = Globales.ServicioRemoto.MovMigraListarPorPersonaTop(IdPersona,1);
            if (m_movmigraLista != null && m_movmigraLista.Count > 0)
            {

                string txtIdmov = m_movmigraLista[0].IdMovMigratorio;
                Entidad.MovMigra Oidmov = Globales.ServicioRemoto.MovMigraLeer(txtIdmov);
            }
            List<Entidad.DocPersona> ListaDocumentoPersona = Globales.ServicioRemoto.DocumentoPersonaListarPorPersona(IdPersona);
            // The guarantor and representative checks only warn, and a missing nationality does
            // not stop the calculation. A null Agregado result gives no message.
            if (tramiteActual.IdGarante.HasValue)
            {
                Entidad.Agregado garante = Globales.ServicioRemoto.AgregadoLeer(tramiteActual.IdGarante.Value);
                if (garante != null && garante.IdNacionalidad == null)
                {
                    MessageBox.Show("El garante no registra nacionalidad. Corregir.","Atención:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            if (tramiteActual.IdRepresentante.HasValue)
            {
                Entidad.Agregado Representante = Globales.ServicioRemoto.AgregadoLeer(tramiteActual.IdRepresentante.Value);
                if ((Representante != null) && Representante.IdNacionalidad == null)
                {
                    MessageBox.Show("El representante no registra nacionalidad. Corregir.","Atención:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            Entidad.Extranjero pais = Globales.ServicioRemoto.ExtranjeroLeer(IdPersona);
            Globales.ServicioRemoto.MovMigraListarPorPersonaTop(tramiteActual.IdPersona, 1);
            // The card is read again, and this copy, carnet, gates the date block. When it is null
            // the block is skipped and the date field keeps its earlier text, but the document
            // lookup and label update still run.
            Entidad.CarnetExtranjeria carnet = Globales.ServicioRemoto.CarnetExtranjeriaLeer(IdPersona);
            if (carnet != null)
            {
                // Without a residence expiry the method stops here, so neither the document lookup
                // nor lblnumpro is updated.
                if ( !carnet.FechaVencRes.HasValue)
                {
                    MessageBox.Show("El registro del Extranjero no presenta la Fecha de Vencimiento de Residencia.","Atención:", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                else {
                    // The cutoff is used twice below through its Date part: once against the
                    // trámite timestamp and once against the residence expiry.
                    DateTime FechaPsHum2017 = Convert.ToDateTime("28/03/2017");
                    // These local lists are separate from the m_listatramitePrevio fields of the
                    // Canje path, and they stay empty unless the 304–311 branch fills them.
                    List<Entidad.TramiteInm> listatramitePrevio = new List<Entidad.TramiteInm>();
                    List<Entidad.TramiteInm> listatramitePrevio3 = new List<Entidad.TramiteInm>();
                    // An extension for this trámite wins over any computed date, and its expiry is
                    // shown as stored.
                    if (m_prorroga != null)    {
                        this.ctlFechaProrroga.Text = Convert.ToString(m_prorroga.FechaVencimiento);
                    }
                    else    {
                        if (carnetExtranjeria.FechaVencRes.HasValue) {
                            // Trámites timed before the cutoff's midnight take the last else
                            // branch and get one year whatever their calidad.
                            if (tramiteActual.FechaHora >= FechaPsHum2017.Date)
                            {   //Validar primero para que categorías corresponde CEA
                                // The calidad values split into two groups, 204–207 and 304–311,
                                // and any other value gets one year. Example: a post-cutoff
                                // trámite whose person has a calidad outside both groups goes
                                // straight to the one-year branch.
                                if ((persona.IdCalidad == 204) || (persona.IdCalidad == 205) || (persona.IdCalidad == 206) || (persona.IdCalidad == 207)
                                    || (persona.IdCalidad == 304) || (persona.IdCalidad == 305) || (persona.IdCalidad == 306) || (persona.IdCalidad == 307)
                                    || (persona.IdCalidad == 308) || (persona.IdCalidad == 309) || (persona.IdCalidad == 310) || (persona.IdCalidad == 311))
                                {
                                    // A residence expiry before the cutoff gives one year to both
                                    // groups, so the split between the groups below only applies
                                    // to expiries on or after the cutoff.
                                    if (carnetExtranjeria.FechaVencRes < FechaPsHum2017.Date)
                                    {
                                        this.ctlFechaProrroga.Text = carnet.FechaVencRes.Value.AddYears(1).ToString();
                                    }                               
                                    else if ((persona.IdCalidad == 304) || (persona.IdCalidad == 305) || (persona.IdCalidad == 306) || (persona.IdCalidad == 307) 
                                             || (persona.IdCalidad == 308) || (persona.IdCalidad == 309) || (persona.IdCalidad == 310) || (persona.IdCalidad == 311))
                                    {
                                                  
                                            int p1 = 55;  //Visa
                                            int p2 = 58;  //Cambio de Calidad o Categoria Migratoria
                                            Entidad.Visa visaPrev = null;
                                            Entidad.CambioCalMig calmigPrev = null;
                                            listatramitePrevio = Globales.ServicioRemoto.TramiteInmLeerElUltimoAprobado(persona.IdPersona, p1);  
                                            listatramitePrevio3 = Globales.ServicioRemoto.TramiteInmLeerElUltimoAprobado(persona.IdPersona, p2);  
                                            // These are the same history cases as on the Canje
                                            // path, but here the base is always the card's
                                            // residence expiry, never the earlier trámite's. With
                                            // visas only, two years go to a humanitarian visa or a
                                            // requested calidad in 204–207, and other visas get
                                            // one.
                                            if (listatramitePrevio.Count >= 1 && listatramitePrevio3.Count == 0)
                                            {
                                                visaPrev = Globales.ServicioRemoto.VisaLeer(listatramitePrevio[0].NumeroTramite, false);
                                                if (visaPrev.IdMotivoVisa == 41) //Motivo Visa Humanitaria
                                                {
                                                    this.ctlFechaProrroga.Text = (carnetExtranjeria.FechaVencRes.Value.AddYears(2)).ToString();
                                                }
                                                else
                                                {
                                                    if ( (visaPrev.IdCalSolicitada == 204 ) || (visaPrev.IdCalSolicitada == 205 ) 
                                                        || (visaPrev.IdCalSolicitada == 206 ) || (visaPrev.IdCalSolicitada == 207 ) )
                                                    {
                                                        this.ctlFechaProrroga.Text = (carnetExtranjeria.FechaVencRes.Value.AddYears(2)).ToString();
                                                    }
                                                    else { 
                                                        this.ctlFechaProrroga.Text = (carnetExtranjeria.FechaVencRes.Value.AddYears(1)).ToString();
                                                    }
                                                }
                                            }

                                            // Category change only: FamResPeru or a requested
                                            // calidad in 204–207 gives two years, and anything
                                            // else gives one.
                                            if (listatramitePrevio.Count == 0 && listatramitePrevio3.Count >= 1)
                                            {
                                                calmigPrev = Globales.ServicioRemoto.CambioCalMigLeer(listatramitePrevio3[0].NumeroTramite, true);
                                                if (calmigPrev.FamResPeru ) { //Es familiar de Residente Peruano
                                                    this.ctlFechaProrroga.Text = (carnetExtranjeria.FechaVencRes.Value.AddYears(2)).ToString();
                                                }
                                                else {
                                                    if ( (calmigPrev.IdCalSolicitada == 204 ) || (calmigPrev.IdCalSolicitada == 205 ) 
                                                        || (calmigPrev.IdCalSolicitada == 206 ) || (calmigPrev.IdCalSolicitada == 207 ) )
                                                        {
                                                        this.ctlFechaProrroga.Text = (carnetExtranjeria.FechaVencRes.Value.AddYears(2)).ToString();
                                                            }
                                                       else { 
                                                        this.ctlFechaProrroga.Text = (carnetExtranjeria.FechaVencRes.Value.AddYears( 1)).ToString();
                                                        }
                                                }
                                            }

                                            // Both present with exactly one visa: a strictly newer
                                            // visa decides, and equal times go to the change. With
                                            // no history at all, or more than one visa plus a
                                            // change, none of these blocks matches and the field
                                            // keeps what it held.
                                            if (listatramitePrevio.Count == 1 && listatramitePrevio3.Count >= 1)
                                            {
                                                if (listatramitePrevio[0].FechaHora > listatramitePrevio3[0].FechaHora)
                                                {
                                                    visaPrev = Globales.ServicioRemoto.VisaLeer(listatramitePrevio[0].NumeroTramite, false);
                                                    if (visaPrev.IdMotivoVisa == 41) //Motivo Visa Humanitaria
                                                    {
                                                        this.ctlFechaProrroga.Text = (carnetExtranjeria.FechaVencRes.Value.AddYears(2)).ToString();
                                                    }
                                                    else 
                                                    {
                                                        if ( (visaPrev.IdCalSolicitada == 204 ) || 
                                                            (visaPrev.IdCalSolicitada == 205 ) || 
                                                            (visaPrev.IdCalSolicitada == 206 ) || 
                                                            (visaPrev.IdCalSolicitada == 207 ) )
                                                        {
                                                        this.ctlFechaProrroga.Text = (carnetExtranjeria.FechaVencRes.Value.AddYears(2)).ToString();
                                                       } 
                                                        else { 
                                                        this.ctlFechaProrroga.Text = (carnetExtranjeria.FechaVencRes.Value.AddYears(1)).ToString();
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    calmigPrev = Globales.ServicioRemoto.CambioCalMigLeer(listatramitePrevio3[0].NumeroTramite, true);
                                                    if (calmigPrev.FamResPeru ) { //Es familiar de Residente Peruano
                                                        this.ctlFechaProrroga.Text = (carnetExtranjeria.FechaVencRes.Value.AddYears(2)).ToString();
                                                    }
                                                    else {
                                                        if ((calmigPrev.IdCalSolicitada == 204 ) || (calmigPrev.IdCalSolicitada == 205 ) || 
                                                            (calmigPrev.IdCalSolicitada == 206 ) || (calmigPrev.IdCalSolicitada == 207 ) )  {
                                                        this.ctlFechaProrroga.Text = (carnetExtranjeria.FechaVencRes.Value.AddYears(2)).ToString();
                                                        } 
                                                        else { 
                                                        this.ctlFechaProrroga.Text = (carnetExtranjeria.FechaVencRes.Value.AddYears(1)).ToString();
                                                        }
                                                    }
                                                }
                                            }
                                        
                                    } else { 
                                        // Reached for the 204–207 group with a residence expiry on
                                        // or after the cutoff: two years, with no history read.
                                        this.ctlFechaProrroga.Text = (carnetExtranjeria.FechaVencRes.Value.AddYears(2)).ToString();                                    }

                                }
                                else { 
                                    this.ctlFechaProrroga.Text = (carnetExtranjeria.FechaVencRes.Value.AddYears(1)).ToString();                                }
                                
                            } else { 
                     
                                this.ctlFechaProrroga.Text = (carnetExtranjeria.FechaVencRes.Value.AddYears(1)).ToString();                        
                            }
                            
                        }
                        else
                        {   
                            // Reached when the first card read has no residence expiry although
                            // the second read had one. The method stops without the document
                            // lookup or label update.
                            MessageBox.Show("Mirar la calidad migratoria de la persona y ver si tiene vencimiento de residencia", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }
                                        
                    }
                }
            }



            // Document types are tried in the order RDI, RIN, RGE. The first one found is kept,
            // and the later types are not read.
            OficioNotificado = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramiteActual.NumeroTramite, "RDI"); 
            if (OficioNotificado == null)
            {
                OficioNotificado = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramiteActual.NumeroTramite, "RIN"); 
            }
            if (OficioNotificado == null)
            {
                OficioNotificado = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramiteActual.NumeroTramite, "RGE");
            }

            // Movements are listed again here. With none listed, lblnumpro keeps its previous
            // text.
            m_movmigraLista  = Globales.ServicioRemoto.MovMigraListarPorPersonaTop(tramiteActual.IdPersona, 1);
            if (m_movmigraLista != null && m_movmigraLista.Count  > 0)
            {
               int c = CargarProrrogas(tramiteActual.IdPersona,m_movmigraLista[0].IdMovMigratorio);
                // On this path m_prorroga is the extension read for this trámite, so its Numero
                // takes precedence over the count c.
                if (m_prorroga != null )  {
                   this.lblnumpro.Text = Convert.ToString(m_prorroga.Numero);
                }
                else {
                    this.lblnumpro.Text  = Convert.ToString(c);
                }
            }


             

            Entidad.Tramite Tramitarioactual = new Entidad.Tramite();
            Tramitarioactual = Globales.ServicioRemoto.TramiteLeer(tramiteActual.NumeroTramite);

        }

        /// <summary>
        /// Returns how many extensions ProrrogaListarPorPersona lists for the person and movement.
        /// Any exception, including a null list reaching Count, is handed to
        /// SimException.LanzarError. If that call returns, the method returns 0, which both callers
        /// in this method show as the count.
        /// </summary>
        private int CargarProrrogas(Guid IdPers,string IdMov)
        {
            try
            {
                List<Entidad.Prorroga> listaProrrogas = Globales.ServicioRemoto.ProrrogaListarPorPersona(IdPers, IdMov);
                return listaProrrogas.Count;
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
                return 0;
            }
        }

        #endregion
    }
}
