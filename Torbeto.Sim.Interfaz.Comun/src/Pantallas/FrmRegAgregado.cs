/*
 * Edits an Agregado through a PropertyGrid bound to the form's own instance, so nothing typed
 * reaches the caller's object until the caller reads Representante. An existing record is first
 * cloned property by property. A new one is built from the given document type and number.
 * Accepting only checks that NumeroDoc is filled and sets DialogResult to OK. In read-only mode
 * the grid is disabled and no accept button is created.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;

namespace Torbeto.Sim.Interfaz.Comun
{
    /// <summary>
    /// Registers or edits a representative / guarantor (Agregado). The form works on a copy:
    /// Representante holds the entered data once the user accepts; the caller saves it. Opened
    /// with soloLectura it only shows the record. A new record can start from a document type and
    /// number.
    /// </summary>
    public class FrmRegAgregado : Form
    {
        private Agregado m_agregado;
        private PropertyGrid ctlDatos;

        public FrmRegAgregado() : this("", "")
        {
        }

        public FrmRegAgregado(string idDocumento, string numeroDoc) : this(idDocumento, numeroDoc, 0)
        {
        }

        /// <summary>
        /// A new record starts active and already holds the document type and number passed in, or
        /// empty strings from the parameterless constructor.
        /// </summary>
        public FrmRegAgregado(string idDocumento, string numeroDoc, int tipo)
        {
            Agregado nuevo = new Agregado();
            nuevo.IdDocumento = idDocumento;
            nuevo.NumeroDoc = numeroDoc;
            nuevo.Activo = true;
            Iniciar(nuevo, false, "Nuevo Garante/Representante");
        }

        public FrmRegAgregado(Agregado agregado, bool soloLectura) : this(agregado, soloLectura, 0)
        {
        }

        public FrmRegAgregado(Agregado agregado, bool soloLectura, int tipo)
        {
            // Works on a copy, so cancelling leaves the caller's object as it was.
            Iniciar(Copia(agregado), soloLectura, "Garante/Representante");
        }

        public FrmRegAgregado(Agregado agregado, bool soloLectura, string formularioOrigen)
            : this(agregado, soloLectura, 0)
        {
        }

        public Agregado Representante
        {
            get { return m_agregado; }
        }

        private void Iniciar(Agregado agregado, bool soloLectura, string titulo)
        {
            m_agregado = agregado;
            Text = titulo;
            ctlDatos = new PropertyGrid();
            ctlDatos.Dock = DockStyle.Fill;
            ctlDatos.ToolbarVisible = false;
            ctlDatos.SelectedObject = m_agregado;
            // Disabling the whole grid is what makes the read-only mode: no value can be changed.
            ctlDatos.Enabled = !soloLectura;
            Controls.Add(ctlDatos);
            // In read-only mode no accept caption is passed and the cancel button reads Cerrar.
            // The result is checked for null before the handler is wired.
            Button cmdAceptar = Disposicion.Botones(this, soloLectura ? null : "Aceptar", soloLectura ? "Cerrar" : "Cancelar");
            if (cmdAceptar != null)
                cmdAceptar.Click += new EventHandler(cmdAceptar_Click);
            ClientSize = new Size(460, 520);
            StartPosition = FormStartPosition.CenterParent;
        }

        private void cmdAceptar_Click(object sender, EventArgs e)
        {
            // Only the document number is required. With it empty, the form stays open and shows a
            // notice.
            if (string.IsNullOrEmpty(m_agregado.NumeroDoc))
            {
                MessageBox.Show("Ingrese el número de documento.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Setting DialogResult closes the modal form. The early return above keeps it open so
            // the user can complete the number.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Shallow copy: only public, readable, writable, non-indexed properties are copied. A
        /// reference-type value such as a list or nested object ends up shared by both instances,
        /// and fields are not copied.
        /// </summary>
        private static Agregado Copia(Agregado origen)
        {
            Agregado copia = new Agregado();
            foreach (PropertyInfo p in typeof(Agregado).GetProperties())
            {
                if (p.CanRead && p.CanWrite && p.GetIndexParameters().Length == 0)
                    p.SetValue(copia, p.GetValue(origen, null), null);
            }
            return copia;
        }
    }
}
