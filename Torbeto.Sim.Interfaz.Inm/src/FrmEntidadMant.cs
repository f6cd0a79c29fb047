/*
 * Edits one Organizacion through a property grid and saves it through the remote service. The
 * constructor fixes which object is edited, creating a new active one when none is passed. Load
 * binds that object to the grid, so the user's edits are written straight into it. Grabar checks
 * the name, then registers or modifies the record depending on its id.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Negocio.Comun;

namespace Torbeto.Sim.Interfaz.Inm
{
    /// <summary>Registers a new entity (organización) or modifies the one given.</summary>
    public partial class FrmEntidadMant : Form
    {
        private readonly Organizacion m_organizacion;

        public FrmEntidadMant() : this(null) { }

        public FrmEntidadMant(Organizacion organizacion, Form owner) : this(organizacion)
        {
            Owner = owner;
        }

        public FrmEntidadMant(Organizacion organizacion)
        {
            InitializeComponent();
            // A null argument yields a fresh Organizacion with Activo set; its id is not assigned
            // here, so Grabar registers it only if that id is 0.
            m_organizacion = organizacion ?? new Organizacion { Activo = true };
        }

        private void FrmEntidadMant_Load(object sender, EventArgs e)
        {
            ctlDatosPropertyGrid.SelectedObject = m_organizacion;
        }

        private void cmdGrabar_Click(object sender, EventArgs e)
        {
            // A null, empty or whitespace-only name stops the save with a message and keeps the
            // form open for correction.
            if (string.IsNullOrEmpty(m_organizacion.Nombre) || m_organizacion.Nombre.Trim().Length == 0)
            {
                MessageBox.Show("Ingrese el nombre de la entidad.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            try
            {
                // An id of 0 marks a record not yet saved. The id returned by registering is
                // stored back into the bound object.
                if (m_organizacion.IdOrganizacion == 0)
                    m_organizacion.IdOrganizacion = Globales.ServicioRemoto.OrganizacionRegistrar(m_organizacion);
                else
                    Globales.ServicioRemoto.OrganizacionModificar(m_organizacion);
                MessageBox.Show("Entidad grabada.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }

        private void cmdCerrar_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
