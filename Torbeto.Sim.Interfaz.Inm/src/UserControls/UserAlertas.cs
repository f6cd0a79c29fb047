/*
 * User control built entirely in code, with two labels and a read-only grid. CargarAlerta fills
 * the labels from its arguments and binds the grid to the alert list the remote service returns
 * for the procedure number. Any failure goes to SimException.LanzarError.
 */
using System;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;

namespace Torbeto.Sim.Interfaz.Inm.UserControls
{
    /// <summary>
    /// The alerts tab of a procedure screen: the person and the migratory status the procedure
    /// asks for, and the alerts registered against the procedure (ListarAlertasTramite).
    /// </summary>
    public class UserAlertas : UserControl
    {
        private Label lblPersona;
        private Label lblCalidad;
        private DataGridView dgvAlertas;

        public UserAlertas()
        {
            lblPersona = new Label { AutoSize = true, Location = new System.Drawing.Point(6, 6), Name = "lblPersona" };
            lblCalidad = new Label { AutoSize = true, Location = new System.Drawing.Point(6, 24), Name = "lblCalidad" };
            // Anchored on all four sides, the grid grows and shrinks with the control while the
            // labels stay in place.
            dgvAlertas = new DataGridView
            {
                Name = "dgvAlertas",
                Location = new System.Drawing.Point(6, 44),
                Size = new System.Drawing.Size(440, 200),
                Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                ReadOnly = true,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect
            };
            Controls.Add(lblPersona);
            Controls.Add(lblCalidad);
            Controls.Add(dgvAlertas);
            Size = new System.Drawing.Size(452, 250);
        }

        /// <summary>Shows the person, the status text and the procedure's alerts.</summary>
        public void CargarAlerta(TramiteInm tramite, string calidadMigratoria, Persona persona)
        {
            try
            {
                // The text reads paternal surname, maternal surname, a comma and the given name.
                // Trim removes only outer spaces, so a missing maternal surname leaves "LOPEZ ,
                // ANA".
                lblPersona.Text = persona == null ? "" : (persona.ApellidoPaterno + " " + persona.ApellidoMaterno + ", " + persona.Nombre).Trim();
                lblCalidad.Text = calidadMigratoria;
                // A null tramite throws here after both labels are already set; the exception goes
                // to LanzarError and the grid keeps its previous rows. With default column
                // generation, the grid's columns come from the properties of the returned items.
                dgvAlertas.DataSource = Globales.ServicioRemoto.ListarAlertasTramite(tramite.NumeroTramite);
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }
    }
}
