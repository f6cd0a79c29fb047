/*
 * Lets a user enter or correct a foreigner's card record tied to an immigration procedure and save
 * it through Globales.ServicioRemoto. The two-argument constructor fills the fields from a given
 * card. The one-argument constructor shows the person's migratory status and, for the two
 * procedure types handled, prefills from a cancelled card found by procedure number. Pressing F12
 * in the code box opens a picker whose choice is kept in that box's Tag, which the save handler
 * reads for the duplicate procedure. Saving validates the inputs, builds a new CarnetExtranjeria
 * from the fields, and either registers it or modifies an existing card whose IdCarnet it reuses;
 * ceMod carries that existing card between loading and saving.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Torbeto.Sim.Entidad;
using Torbeto.Sim.Comun;


namespace Torbeto.Sim.Interfaz.Comun
{
    public partial class FrmCEAsoc : Form
    {
        /// <summary>
        /// Procedure whose IdTipoTramite chooses the save branch and whose IdPersona and
        /// NumeroTramite key every remote lookup; both parameterised constructors set it before
        /// anything reads it.
        /// </summary>
        private TramiteInm v_tramite;
        /// <summary>
        /// Card passed to the two-argument constructor; only CargarDatos reads it.
        /// </summary>
        private CarnetExtranjeria carnet;
        /// <summary>
        /// Card a save modifies instead of registering. CargarDatosCarnet or the search loop in
        /// ctlGrabar_Click sets it, and nothing resets it to null, so a value found once is kept
        /// for later saves on this form unless a new match replaces it.
        /// </summary>
        CarnetExtranjeria ceMod;
        /// <summary>
        /// Rebuilt from the master values on every F12 press and handed to the picker as its rows.
        /// </summary>
        private List<CalidadMigratoria> m_colCalidadMigratoria;

        public FrmCEAsoc()
        {
            // Only builds the controls; no procedure is set and no data is loaded.
            InitializeComponent();
        }

        public FrmCEAsoc(TramiteInm tramite, CarnetExtranjeria ce)
        {
            // Both fields are assigned before CargarDatos runs, because it reads them and writes
            // into controls that InitializeComponent must create first.
            v_tramite = tramite;
            carnet = ce;
            InitializeComponent();
            CargarDatos();
        }

        public FrmCEAsoc(TramiteInm tramite)
        {
            v_tramite = tramite;
            InitializeComponent();
            // Order matters: CargarCalPersona shows the person's status first, and for DUP_CE
            // CargarDatosCarnet then clears the code box and replaces the description with the
            // loaded card's type.
            CargarCalPersona();
            CargarDatosCarnet();
        }

        private void ctlCodCalMig_KeyDown(object sender, KeyEventArgs e)
        {
            // F12 lists every entry of the master dictionary with Sigla, Descripción and Tipo
            // columns; other keys fall through untouched.
            if (e.KeyCode == Keys.F12)
            {
                m_colCalidadMigratoria = new List<CalidadMigratoria>(Globales.CalidadMigratoriaMaestro.Values);
                MemberMatch<CalidadMigratoria> m_polizasMatch = new MemberMatch<CalidadMigratoria>();
                m_polizasMatch.FindClasses.Add(new FindClass("Activo", true, TipoComparacion.Igual));

                FrmLista<CalidadMigratoria> frmLista = new FrmLista<CalidadMigratoria>(m_colCalidadMigratoria, "Calidad Migratoria");
                frmLista.BrowseColumns.Add(new BrowseColumnClass("Sigla", "Sigla", 50, StringAlignment.Near));
                frmLista.BrowseColumns.Add(new BrowseColumnClass("Descripcion", "Descripción", 200, StringAlignment.Center));
                frmLista.BrowseColumns.Add(new BrowseColumnClass("Tipo", "Tipo", 50, StringAlignment.Center));

                // On OK the whole selected object is stored in Tag so the save handler can read
                // its Tipo, not just the shown Sigla; on cancel Tag and both texts keep their
                // previous values.
                if (frmLista.ShowDialog() == DialogResult.OK)
                {

                    ctlCodCalMig.Tag = frmLista.Result;
                    ctlCodCalMig.Text = ((CalidadMigratoria)ctlCodCalMig.Tag).Sigla;
                    ctlDescCalMig.Text = ((CalidadMigratoria)ctlCodCalMig.Tag).Descripcion;                   
                }

                // Disposed after either dialog outcome, because a form shown with ShowDialog is
                // not disposed when it closes.
                frmLista.Dispose();
            }
        }

        private void ctlGrabar_Click(object sender, EventArgs e)
        {
            // The two type checks are independent ifs; a procedure of any other type saves
            // nothing, and any exception raised, including a date parse failure, is passed to
            // SimException.LanzarError.
            try
            {
                if (v_tramite.IdTipoTramite == (int)TipoTramiteIMN.INS_RCE)
                {
                    // A failed validation returns here, leaving the save button enabled so the
                    // user can correct and retry.
                    if (!ValidarIngresoDatosCE())
                        return;

                    Entidad.CarnetExtranjeria ce = new CarnetExtranjeria();
                    Entidad.Persona persona = Globales.ServicioRemoto.PersonaLeer(v_tramite.IdPersona);

                    ce.NumeroTramite = v_tramite.NumeroTramite;
                    ce.NumeroCarnet = ctlNumCE.Text;
                    // Fixed values for a card saved from this form: no ficha or inscription link,
                    // printed and delivered, not a duplicate.
                    ce.IdFicha = null;
                    ce.IdPersona = persona.IdPersona;
                    ce.IdInscripcion = null;
                    ce.Impreso = true;
                    ce.Entregado = true;
                    ce.Duplicado = false;
                    // Each date was already checked blank and valid by ValidarIngresoDatosCE;
                    // Convert.ToDateTime parses with the current culture, the same text the mask
                    // accepted.
                    ce.FechaInscripcion = Convert.ToDateTime(ctlFecIns.Text);
                    ce.FechaEmision = Convert.ToDateTime(ctlFecEmision.Text);
                    ce.FechaAnulacion = null;
                    ce.FechaCaducidad = Convert.ToDateTime(ctlFecCaducidad.Text);
                    // The code treats "  /  /" as the unfilled date mask: then the residence
                    // expiry is stored as null and the card is saved with Anulado true; a filled
                    // date gives Anulado false.
                    if (ctlFecVenRes.Text != "  /  /")
                        ce.FechaVencRes = Convert.ToDateTime(ctlFecVenRes.Text);
                    else
                        ce.FechaVencRes = null;

                    if (ctlFecVenRes.Text == "  /  /")
                        ce.Anulado = true;
                    else
                        ce.Anulado = false;

                    // Card type comes from the master entry for the person's IdCalidad, not from
                    // the picker.
                    ce.Tipo = Globales.CalidadMigratoriaMaestro[persona.IdCalidad].Tipo;
                    // The first card of this person with the same procedure number and Entregado
                    // true is the one to update; with no match a new card is registered.
                    List<CarnetExtranjeria> colCE = Globales.ServicioRemoto.CarnetExtranjeriaListarPorPersona(v_tramite.IdPersona);
                    foreach (var item in colCE)
                    {
                        if (item.NumeroTramite == v_tramite.NumeroTramite && item.Entregado == true)
                        { ceMod = item; break; }
                    }

                    if (ceMod == null)
                    {
                        Globales.ServicioRemoto.RegistrarCarnetExtranjeria(ce);
                        MessageBox.Show("El Carnet fue asociado correctamente", "Mensaje",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
                    }
                    else
                    {
                        // Reusing the found card's IdCarnet makes ModificarCarnetExtranjeria
                        // overwrite that record with the new field values.
                        ce.IdCarnet = ceMod.IdCarnet;
                        Globales.ServicioRemoto.ModificarCarnetExtranjeria(ce);
                        MessageBox.Show("El Carnet fue modificado correctamente", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }

                    // Disabled after a successful save so the form cannot submit the same card
                    // twice.
                    ctlGrabar.Enabled = false;
                }

                if (v_tramite.IdTipoTramite == (int)TipoTramiteIMN.DUP_CE)
                {
                    if (!ValidarIngresoDatosCE())
                        return;

                    Entidad.CarnetExtranjeria ce = new CarnetExtranjeria();
                    Entidad.Persona persona = Globales.ServicioRemoto.PersonaLeer(v_tramite.IdPersona);

                    ce.NumeroTramite = v_tramite.NumeroTramite;
                    ce.NumeroCarnet = ctlNumCE.Text;
                    ce.IdFicha = null;
                    ce.IdPersona = persona.IdPersona;
                    ce.IdInscripcion = null;
                    ce.Impreso = true;
                    ce.Entregado = true;
                    ce.Duplicado = false;
                    ce.FechaInscripcion = Convert.ToDateTime(ctlFecIns.Text);
                    ce.FechaEmision = Convert.ToDateTime(ctlFecEmision.Text);
                    // Unlike the INS_RCE branch, the cancellation date is set to the server's
                    // current date from FechaActual.
                    ce.FechaAnulacion = Convert.ToDateTime (Globales.ServicioRemoto.FechaActual());
                    ce.FechaCaducidad = Convert.ToDateTime(ctlFecCaducidad.Text);
                    if (ctlFecVenRes.Text != "  /  /")
                        ce.FechaVencRes = Convert.ToDateTime(ctlFecVenRes.Text);
                    else
                        ce.FechaVencRes = null;

                    // Both outcomes set Anulado true, so a card saved in this branch is always
                    // stored as cancelled whatever the residence date.
                    if (ctlFecVenRes.Text == "  /  /")
                        ce.Anulado = true;
                    else
                        ce.Anulado = true;

                    // Tag is null until a picker choice is made, and casting null yields null, so
                    // with no choice the type falls back to the person's master entry; a chosen
                    // entry must have Tipo "R" or "I", otherwise the save stops after a message.
                    CalidadMigratoria cmSelected = (CalidadMigratoria)ctlCodCalMig.Tag;
                    if (cmSelected != null)
                    {
                        if (cmSelected.Tipo == "R" || cmSelected.Tipo == "I")
                        {
                            ce.Tipo = cmSelected.Tipo;
                        }
                        else
                        {
                            MessageBox.Show("Seleccione la Calidad Migratoria correcta", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            return;
                        }
                    }
                    else
                        ce.Tipo = Globales.CalidadMigratoriaMaestro[persona.IdCalidad].Tipo;

                    List<CarnetExtranjeria> colCE = Globales.ServicioRemoto.CarnetExtranjeriaListarPorPersona(v_tramite.IdPersona);

                    foreach (var item in colCE)
                    {
                        // Stricter match than INS_RCE: besides procedure and delivery, the stored
                        // card number must be under 9 characters after trimming and the card must
                        // already be cancelled; "12345678" (8 characters) qualifies, a 9-character
                        // number does not.
                        if (item.NumeroTramite == v_tramite.NumeroTramite && item.Entregado == true && item.NumeroCarnet.Trim().Length < 9 && item.Anulado == true)
                        { ceMod = item; break; }
                    }

                    if (ceMod == null)
                    {
                        Globales.ServicioRemoto.RegistrarCarnetExtranjeria(ce);
                        MessageBox.Show("El Carnet fue asociado correctamente", "Mensaje",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
                    }
                    else
                    {
                        ce.IdCarnet = ceMod.IdCarnet;
                        Globales.ServicioRemoto.ModificarCarnetExtranjeria(ce);
                        MessageBox.Show("El Carnet fue modificado correctamente", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }

                    ctlGrabar.Enabled = false;

                }
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }

        private void ctlCancelar_Click(object sender, EventArgs e)
        {
            // Closes without saving; anything already saved stays saved.
            this.Close();
        }

        private void CargarDatos()
        {
            // Reads the person for the status display and the RCE inscription for the previous
            // card number; carnet must not be null here.
            Entidad.Persona persona = Globales.ServicioRemoto.PersonaLeer(v_tramite.IdPersona);
            InscripcionRce inscrip = Globales.ServicioRemoto.InscripcionRceLeer(carnet.NumeroTramite, false);
            
            ctlNumCE.Text = carnet.NumeroCarnet;
            // A non-empty number is locked read-only so an existing card keeps its number; an
            // empty one stays editable.
            if (ctlNumCE.Text != "")
                ctlNumCE.ReadOnly = true;

            ctlCodCalMig.Text = Globales.CalidadMigratoriaMaestro[persona.IdCalidad].Sigla;
            ctlDescCalMig.Text = Globales.CalidadMigratoriaMaestro[persona.IdCalidad].Descripcion;

            ctlFecIns.Text = carnet.FechaInscripcion.ToShortDateString();
            ctlFecEmision.Text = carnet.FechaEmision.ToShortDateString();
            // A null residence expiry leaves the date mask blank, which the save handler then
            // reads as "  /  /".
            if (carnet.FechaVencRes != null)
                ctlFecVenRes.Text = Convert.ToDateTime(carnet.FechaVencRes).ToShortDateString();
            else if (carnet.FechaVencRes == null)
                ctlFecVenRes.Text = "";
            ctlFecCaducidad.Text = carnet.FechaCaducidad.ToShortDateString();
            ctlNumExp.Text = carnet.NumeroTramite;

            // With no inscription the previous-number box keeps its text; otherwise a null
            // previous number becomes an empty string.
            if (inscrip != null)
            {
                if (inscrip.NroCarnetAnterior != null || inscrip.NroCarnetAnterior == "")
                    ctlNumAntCE.Text = inscrip.NroCarnetAnterior;
                else
                    ctlNumAntCE.Text = "";
            }
        }

        private void CargarCalPersona()
        {
            // If the person cannot be read, both status fields stay empty.
            Entidad.Persona persona = Globales.ServicioRemoto.PersonaLeer(v_tramite.IdPersona);
            if (persona  != null)
            {
                ctlCodCalMig.Text = Globales.CalidadMigratoriaMaestro[persona.IdCalidad].Sigla;
                ctlDescCalMig.Text = Globales.CalidadMigratoriaMaestro[persona.IdCalidad].Descripcion;
            }
        }

        private void CargarDatosCarnet()
        {
            // Both procedure types load the cancelled card for this procedure number into ceMod,
            // which is set even when the lookup returns null; the fields are filled only when a
            // card is found.
            if (v_tramite.IdTipoTramite == (int)TipoTramiteIMN.INS_RCE)
            {
                ceMod = Globales.ServicioRemoto.CarnetExtranjeriaAnuladoLeerPorNumeroTramite(v_tramite.NumeroTramite);
                if (ceMod != null)
                {
                    ctlNumCE.Text = ceMod.NumeroCarnet;
                    ctlFecIns.Text = Convert.ToDateTime(ceMod.FechaInscripcion).ToShortDateString();
                    ctlFecEmision.Text = Convert.ToDateTime(ceMod.FechaEmision).ToShortDateString();
                    if (ceMod.FechaVencRes != null)
                        ctlFecVenRes.Text = Convert.ToDateTime(ceMod.FechaVencRes).ToShortDateString();
                    else if (ceMod.FechaVencRes == null)
                        ctlFecVenRes.Text = "";
                    ctlFecCaducidad.Text = Convert.ToDateTime(ceMod.FechaCaducidad).ToShortDateString(); 
                }
            }
            else if (v_tramite.IdTipoTramite == (int)TipoTramiteIMN.DUP_CE)
            {
                ceMod = Globales.ServicioRemoto.CarnetExtranjeriaAnuladoLeerPorNumeroTramite(v_tramite.NumeroTramite);
                if (ceMod != null)
                {
                    ctlNumCE.Text = ceMod.NumeroCarnet;
                    ctlFecIns.Text = Convert.ToDateTime(ceMod.FechaInscripcion).ToShortDateString();
                    ctlFecEmision.Text = Convert.ToDateTime(ceMod.FechaEmision).ToShortDateString();
                    if (ceMod.FechaVencRes != null)
                        ctlFecVenRes.Text = Convert.ToDateTime(ceMod.FechaVencRes).ToShortDateString();
                    else if (ceMod.FechaVencRes == null)
                        ctlFecVenRes.Text = "";
                    ctlFecCaducidad.Text = Convert.ToDateTime(ceMod.FechaCaducidad).ToShortDateString(); 
                    ctlCodCalMig.Text = "";
                    // Shows RESIDENTE for type "R" and INMIGRANTE for any other value, and clears
                    // the code so the user can pick a status with F12.
                    ctlDescCalMig.Text = ceMod.Tipo=="R"?"RESIDENTE":"INMIGRANTE";
                }    
            }
        }
            
        /// <summary>
        /// Checks run in a fixed order and stop at the first failure, showing a message and
        /// focusing the offending field: card number, inscription date blank then valid, emission
        /// date, residence expiry only if filled, caducity date, then the person's status. The
        /// status checks use the person's master Tipo, not the picker choice, and are skipped when
        /// the person is null. Example: Tipo "I" with a blank residence date passes; Tipo "R" with
        /// the same input fails at the last check.
        /// </summary>
        private bool ValidarIngresoDatosCE()
        {
            bool correcto = true;
            Entidad.Persona persona = Globales.ServicioRemoto.PersonaLeer(v_tramite.IdPersona);

                if (ctlNumCE.Text.Trim() == "")
                {
                    MessageBox.Show("Ingrese el Número de Carnet de Extranjeria", "Mensaje",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
                    ctlNumCE.Focus();
                    correcto = false;
                    return correcto;
                }

                if (ctlFecIns.Text == "  /  /")
                {
                    MessageBox.Show("Ingrese la fecha de la Inscripción", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    ctlFecIns.Focus();
                    correcto = false;
                    return correcto;
                }

                if (!Funciones.IsDateTime(ctlFecIns.Text))
                {
                    MessageBox.Show("Ingrese correctamente la fecha de la Inscripción", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    ctlFecIns.Focus();
                    correcto = false;
                    return correcto;
                }

                if (ctlFecEmision.Text == "  /  /")
                {
                    MessageBox.Show("Ingrese la fecha de Emisión", "Mensaje",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
                    ctlFecEmision.Focus();
                    correcto = false;
                    return correcto;
                }

                if (!Funciones.IsDateTime(ctlFecEmision.Text))
                {
                    MessageBox.Show("Ingrese correctamente la fecha de Emisión", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    ctlFecEmision.Focus();
                    correcto = false;
                    return correcto;
                }

                if (ctlFecVenRes.Text != "  /  /")
                {
                    if (!Funciones.IsDateTime(ctlFecVenRes.Text))
                    {
                        MessageBox.Show("Ingrese correctamente la fecha de Vencimiento de Residencia", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        ctlFecVenRes.Focus();
                        correcto = false;
                        return correcto;
                    }
                }

                if (ctlFecCaducidad.Text == "  /  /")
                {
                    MessageBox.Show("Ingrese la fecha de Caducidad", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    ctlFecCaducidad.Focus();
                    correcto = false;
                    return correcto;
                }

                if (!Funciones.IsDateTime(ctlFecCaducidad.Text))
                {
                    MessageBox.Show("Ingrese correctamente la fecha de Caducidad", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    ctlFecCaducidad.Focus();
                    correcto = false;
                    return correcto;
                }

                if (persona != null)
                {
                    // Only statuses of type "R" or "I" may have a card associated.
                    if (Globales.CalidadMigratoriaMaestro[persona.IdCalidad].Tipo != "R" && Globales.CalidadMigratoriaMaestro[persona.IdCalidad].Tipo != "I")
                    {
                        MessageBox.Show("Extranjero no cuenta con la calidad migratoria respectiva para realizar la asociación del Carnet", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        correcto = false;
                        return false;
                    }
                }

                if (persona != null)
                {
                    // A resident type requires a residence expiry date even though that field is
                    // otherwise optional.
                    if (Globales.CalidadMigratoriaMaestro[persona.IdCalidad].Tipo == "R" )
                    {
                        if (ctlFecVenRes.Text == "  /  /")
                        {
                            MessageBox.Show("Ingrese la fecha de Residencia", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            ctlFecVenRes.Focus();
                            correcto = false;
                            return false;
                        }
                    }
                }

            return correcto;
        }

        private TramiteInm RetornaTramiteCarnet(TramiteInm tramite)
        {
            // Only DUP_CE searches: it returns the procedure read from the service for the first
            // card of the person that is delivered, printed and not cancelled; other types, an
            // empty list or no match return null.
            if (tramite.IdTipoTramite == (int)TipoTramiteIMN.DUP_CE)
            {
                TramiteInm n = new TramiteInm();
                List<CarnetExtranjeria> colCarnet = Globales.ServicioRemoto.CarnetExtranjeriaListarPorPersona(tramite.IdPersona);
                if (colCarnet.Count != 0)
                {
                    foreach (var car in colCarnet)
                    {
                        if (car.Entregado == true && car.Anulado == false && car.Impreso == true)
                        {
                            n = Globales.ServicioRemoto.TramiteInmLeer(car.NumeroTramite, true);
                            tramite = n;
                            return tramite;
                        }                                               
                    }
                }
            }

            return null;
        }
    }
}
