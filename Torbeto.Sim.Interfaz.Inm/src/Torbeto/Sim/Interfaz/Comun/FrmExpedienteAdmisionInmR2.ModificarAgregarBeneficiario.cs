/*
 * Handles the beneficiary edit and add buttons of the admission form. Editing re-reads the stored
 * record from the remote service, pairs it with the values typed in the form, sends both to the
 * service and reloads the grid. Adding depends on m_estado: in "N" the beneficiary goes into the
 * local list BeneficiariosAgr with no service call, while in "R1" it is registered remotely and
 * the list is reloaded from the service. Both paths rebind detalleExpedienteBindingSource and
 * update lblCantBen.
 */
#region Archivos

    #region Importaciones

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun.Reportes;

using CrystalDecisions.Shared;
    #endregion Importaciones

    #region Logica principal

        #region Espacios de nombres

namespace Torbeto.Sim.Interfaz.Comun
{
        #endregion Espacios de nombres

        #region Clases

    public partial class FrmExpedienteAdmisionInmR2 : Form
    {

            #region Metodos

        /// <summary>
        /// Needs ctlIdDetalle to hold a numeric detail id; Convert.ToInt32 throws otherwise.
        /// </summary>
        private void ctlModificar_Click(object sender, EventArgs e)
        {
            if (!ValidarDatosBenef()) return;

            // The stored record is fetched fresh so the "old" values come from the service rather
            // than from the form.
            m_DetExp = Globales.ServicioRemoto.DetalleExpedienteLeer(Convert.ToInt32(ctlIdDetalle.Text));

            // Nationality is resolved through Globales.PaisMaestro, so the stored
            // IdPaisNacionalidad must be a key there or the indexer throws.
            var DetExpOld = new DetalleExpediente(m_DetExp.NumeroExpediente,
              m_DetExp.Paterno,
              m_DetExp.Materno,
              m_DetExp.Nombre,
              m_DetExp.Sexo,
              (DateTime)m_DetExp.FechaNacimiento,
              Globales.PaisMaestro[m_DetExp.IdPaisNacionalidad].IdPais,
              m_DetExp.IdCalidad,
              m_DetExp.IdDocumento,
              m_DetExp.NumeroDoc,
              m_DetExp.Activo);

            m_expediente.DetalleExpediente = DetExpOld;

            // The new record keeps the same IdDetalle, which ties it to the row being replaced.
            var DetExp = new DetalleExpediente(ctlNroExpediente.Text,
                ctlApellidoPaterno.Text,
                ctlApellidoMaterno.Text,
                ctlNombres.Text,
                ctlSexo.Text,
                Convert.ToDateTime(ctlBenFechaNac.Text), ctlLugarNacimiento.Text,
                Convert.ToInt32(ctlCalMig.Tag),
                ((Torbeto.Sim.Entidad.Documento)this.ctlTipoDocumento.SelectedItem).IdDocumento,
                ctlNumeroDocumento.Text,
                true) { IdDetalle = Convert.ToInt32(ctlIdDetalle.Text) };

            // m_expediente.DetalleExpediente ends up holding the edited values; the earlier
            // assignment of the old copy is overwritten here.
            m_expediente.DetalleExpediente = DetExp;

            // Both versions are passed so the service receives the previous and the new values
            // together.
            Globales.ServicioRemoto.DetalleExpedienteModificar(DetExp, DetExpOld);

            var Listado = new List<DetalleExpediente>();
            // Without a NumeroTramite the grid is bound to an empty list, so lblCantBen shows 0.
            if (m_expediente.NumeroTramite != null)
            {
                Listado = Globales.ServicioRemoto.DetalleExpedienteListarPorExpediente(m_expediente.NumeroExpediente);
            }

            detalleExpedienteBindingSource.DataSource = Listado;
            lblCantBen.Text = Listado.Count.ToString();
            // Adding stays disabled after an edit.
            cmdAgregar.Enabled = false;
        }

        #endregion Metodos
        private void cmdAgregar_Click(object sender, EventArgs e)
        {
            if (!ValidarDatosBenef()) return;

            if (m_estado == "N")
            {
                // When the user chooses Yes, the form switches to the requirements tab and nothing
                // is added. When the user chooses No, Tag becomes 1 and the method returns, so the
                // beneficiary is added only on the next click.
                if (ctlCalMig.Tag == (object)"")//Sin Calidad Migratoria
                {
                    var DialogResult = MessageBox.Show("Va ingresar calidad migratoria?", "Aviso",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (DialogResult == DialogResult.Yes)
                    {
                        tabRequisitos.SelectedTab = PageRequisitos;
                        return;
                    }

                    ctlCalMig.Tag = 1;
                    return;
                }

                // An empty grid starts a new BeneficiariosAgr list. Records built in this state
                // carry a null expediente number and trimmed text fields.
                if (grdBeneficiario.RowCount <= 0)
                {
                    BeneficiariosAgr = new List<DetalleExpediente>();
                    var DetExpO = new DetalleExpediente(null, ctlApellidoPaterno.Text.Trim(),
                        ctlApellidoMaterno.Text.Trim(),
                        ctlNombres.Text.Trim(), ctlSexo.Text, Convert.ToDateTime(ctlBenFechaNac.Text),
                        ctlLugarNacimiento.Text,
                        Convert.ToInt32(ctlCalMig.Tag), ((Documento)this.ctlTipoDocumento.SelectedItem).IdDocumento,
                        ctlNumeroDocumento.Text.Trim(), true);
                    BeneficiariosAgr.Add(DetExpO);
                    detalleExpedienteBindingSource.DataSource = BeneficiariosAgr;
                    grdBeneficiario.DataSource = detalleExpedienteBindingSource;
                    lblCantBen.Text = grdBeneficiario.RowCount.ToString();
                }
                else
                {
                    var DetExp = new DetalleExpediente(null, ctlApellidoPaterno.Text.Trim(), ctlApellidoMaterno.Text.Trim(),
                        ctlNombres.Text.Trim(),
                        ctlSexo.Text, Convert.ToDateTime(ctlBenFechaNac.Text), ctlLugarNacimiento.Text,
                        Convert.ToInt32(ctlCalMig.Tag), ((Documento)this.ctlTipoDocumento.SelectedItem).IdDocumento,
                        ctlNumeroDocumento.Text.Trim(), true);
                    BeneficiariosAgr.Add(DetExp);
                    // Clearing DataSource before rebinding makes the grid redraw the list that was
                    // changed in place.
                    grdBeneficiario.DataSource = null;
                    detalleExpedienteBindingSource.DataSource = BeneficiariosAgr;
                    grdBeneficiario.DataSource = detalleExpedienteBindingSource;
                    lblCantBen.Text = BeneficiariosAgr.Count.ToString();
                }
            }

            // Both state checks run in sequence, but m_estado can equal only one of "N" or "R1".
            // Any other state adds nothing but still clears the inputs below.
            if (m_estado == "R1")
            {
                var DetExp = new DetalleExpediente(ctlNroExpediente.Text, ctlApellidoPaterno.Text,
                    ctlApellidoMaterno.Text.Trim(),
                    ctlNombres.Text, ctlSexo.Text, Convert.ToDateTime(ctlBenFechaNac.Text), ctlLugarNacimiento.Text,
                    Convert.ToInt32(ctlCalMig.Tag), ((Documento)this.ctlTipoDocumento.SelectedItem).IdDocumento,
                    ctlNumeroDocumento.Text, true);
                Globales.ServicioRemoto.DetalleExpedienteRegistrar(DetExp);
                // The grid shows the service's list for this expediente, not a locally kept copy.
                BeneficiariosAgr = Globales.ServicioRemoto.DetalleExpedienteListarPorExpediente(ctlNroExpediente.Text);
                grdBeneficiario.DataSource = null;

                detalleExpedienteBindingSource.DataSource = BeneficiariosAgr;
                grdBeneficiario.DataSource = detalleExpedienteBindingSource;
                lblCantBen.Text = grdBeneficiario.RowCount.ToString();
                cmdEliminar.Enabled = true;
                ctlModificar.Enabled = true;
            }
            // Inputs are cleared after each path that reaches here. The early returns in the "N"
            // branch skip this, so the typed data stays for the next click.
            LimpiarDatosPersona();
        }
    }//Fin de la clase FrmExpedienteAdmisionInmR2
        #endregion Clases
}//Fin de los espacios de nombres
    #endregion Logica principal


#endregion Archivos
