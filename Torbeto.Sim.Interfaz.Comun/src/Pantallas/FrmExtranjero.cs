using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Negocio.Comun;

namespace Torbeto.Sim.Interfaz.Comun
{
    /// <summary>
    /// The data of a foreign person as the server holds it (ExtranjeroLeer), field by field, for
    /// viewing; in Agregar/Modificar mode the fields are edited and Grabar saves them
    /// (ExtranjeroMantenimiento). A PTP appointment or pre-registration given to the constructor
    /// puts its names, birth date and document on the record, shown in red until saved. A second
    /// tab lists the person's migratory movements.
    /// </summary>
    public class FrmExtranjero : Form
    {
        private Persona m_persona;
        private ListView ctlDatos;
        private EstadosForm m_estado;
        private Extranjero m_extranjero;
        private PropertyGrid ctlEdicion;
        private DataGridView ctlMovMigra;

        public TabControl ExtranjeroTabControl;
        public TabPage PageMovMigra;

        /// <summary>The id of the person saved by Grabar; Guid.Empty when nothing was saved.</summary>
        public Guid idPersonaGrabada = Guid.Empty;

        public FrmExtranjero(Persona persona, EstadosForm estado)
        {
            m_persona = persona;
            m_estado = estado;
            Text = "Extranjero - " + persona.ApellidoPaterno + " " + persona.ApellidoMaterno + ", " + persona.Nombre;
            ctlDatos = new ListView();
            ctlDatos.Dock = DockStyle.Fill;
            ctlDatos.View = View.Details;
            ctlDatos.FullRowSelect = true;
            ctlDatos.Columns.Add("Dato", 200);
            ctlDatos.Columns.Add("Valor", 360);
            ctlEdicion = new PropertyGrid();
            ctlEdicion.Dock = DockStyle.Fill;
            ctlEdicion.ToolbarVisible = false;
            ctlMovMigra = new DataGridView();
            ctlMovMigra.Dock = DockStyle.Fill;
            ctlMovMigra.ReadOnly = true;
            ctlMovMigra.AllowUserToAddRows = false;
            ExtranjeroTabControl = new TabControl();
            ExtranjeroTabControl.Dock = DockStyle.Fill;
            TabPage pageDatos = new TabPage("Datos");
            pageDatos.Controls.Add(EsEdicion ? (Control)ctlEdicion : ctlDatos);
            PageMovMigra = new TabPage("Movimientos Migratorios");
            PageMovMigra.Controls.Add(ctlMovMigra);
            ExtranjeroTabControl.TabPages.Add(pageDatos);
            ExtranjeroTabControl.TabPages.Add(PageMovMigra);
            Controls.Add(ExtranjeroTabControl);
            Button cmdGrabar = Disposicion.Botones(this, EsEdicion ? "Grabar" : null, "Cerrar");
            if (cmdGrabar != null)
                cmdGrabar.Click += new EventHandler(cmdGrabar_Click);
            ClientSize = new Size(600, 480);
            StartPosition = FormStartPosition.CenterParent;
            Load += new EventHandler(FrmExtranjero_Load);
        }

        /// <summary>Opens with the data of the one PTP appointment in the list.</summary>
        public FrmExtranjero(Persona persona, EstadosForm estado, List<CitasPTPxDiaInm> citas)
            : this(persona, estado, citas != null && citas.Count > 0 ? citas[0] : null)
        {
        }

        /// <summary>Opens with the data of the PTP appointment (null: manual entry).</summary>
        public FrmExtranjero(Persona persona, EstadosForm estado, CitasPTPxDiaInm cita)
            : this(persona, estado)
        {
            if (cita != null)
                AplicarDatos(cita.sNomBeneficiario, cita.sPriApeBeneficiario, cita.sSegApeBeneficiario, cita.dFecNacBeneficiario, cita.sIdDocBeneficiario, cita.sNumDocBeneficiario);
        }

        /// <summary>Opens for the person of the procedure given.</summary>
        public FrmExtranjero(Persona persona, EstadosForm estado, TramiteInm tramite)
            : this(persona, estado)
        {
        }

        /// <summary>Opens for the kind of change given; Ninguno only shows the data.</summary>
        public FrmExtranjero(Persona persona, EstadosForm estado, TipoModificacion tipo)
            : this(persona, tipo == TipoModificacion.Ninguno ? EstadosForm.Explorar : estado)
        {
        }

        /// <summary>A new person from the PTP pre-registration data.</summary>
        public FrmExtranjero(InformacionComplementaria datos, EstadosForm estado)
            : this(datos, new Persona(), estado)
        {
        }

        /// <summary>The person given, with the PTP pre-registration data put on it.</summary>
        public FrmExtranjero(InformacionComplementaria datos, Persona persona, EstadosForm estado)
            : this(persona, estado)
        {
            AplicarDatos(datos.sNombre, datos.sPaterno, datos.sMaterno, datos.dFechaNacimiento, datos.sTipoDoc, datos.sNumeroDoc);
        }

        /// <summary>A new person from the regularization pre-registration data.</summary>
        public FrmExtranjero(ActualizacionDatosPDA datos, EstadosForm estado)
            : this(datos, new Persona(), estado)
        {
        }

        /// <summary>The person given, with the regularization pre-registration data put on it.</summary>
        public FrmExtranjero(ActualizacionDatosPDA datos, Persona persona, EstadosForm estado)
            : this(persona, estado)
        {
            AplicarDatos(datos.sNomBeneficiario, datos.sPriApeBeneficiario, datos.sSegApeBeneficiario, datos.dFecNacBeneficiario, datos.sIdDocBeneficiario, datos.sNumDocBeneficiario);
        }

        private bool EsEdicion
        {
            get { return m_estado == EstadosForm.Agregar || m_estado == EstadosForm.Modificar; }
        }

        /// <summary>The record edited: the stored one, or a new one from the person given.</summary>
        private Extranjero RegistroEditado()
        {
            if (m_extranjero != null)
                return m_extranjero;
            if (m_estado == EstadosForm.Modificar && m_persona.IdPersona != Guid.Empty)
                m_extranjero = Globales.ServicioRemoto.ExtranjeroLeer(m_persona.IdPersona);
            if (m_extranjero == null)
            {
                m_extranjero = new Extranjero();
                foreach (PropertyInfo p in typeof(Persona).GetProperties())
                    if (p.CanRead && p.CanWrite && p.GetIndexParameters().Length == 0)
                        p.SetValue(m_extranjero, p.GetValue(m_persona, null), null);
            }
            return m_extranjero;
        }

        private void AplicarDatos(string nombre, string paterno, string materno, DateTime fechaNacimiento, string idDoc, string numDoc)
        {
            Extranjero ext = RegistroEditado();
            ext.Nombre = nombre;
            ext.ApellidoPaterno = paterno;
            ext.ApellidoMaterno = materno;
            ext.FechaNacimiento = fechaNacimiento;
            ext.IdDocIdentidad = idDoc;
            ext.NumDocIdentidad = numDoc;
            ctlEdicion.ViewForeColor = Color.Red;
        }

        /// <summary>Lists the person's migratory movements in the PageMovMigra tab.</summary>
        public void CargarMovMigra(Guid idPersona)
        {
            try
            {
                ctlMovMigra.DataSource = Globales.ServicioRemoto.MovMigraListarPorPersona(idPersona);
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }

        private void cmdGrabar_Click(object sender, EventArgs e)
        {
            try
            {
                Extranjero ext = RegistroEditado();
                ext.IdPersona = Globales.ServicioRemoto.ExtranjeroMantenimiento(ext, m_estado);
                idPersonaGrabada = ext.IdPersona;
                m_persona.IdPersona = ext.IdPersona;
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }

        private void FrmExtranjero_Load(object sender, EventArgs e)
        {
            try
            {
                if (EsEdicion)
                {
                    ctlEdicion.SelectedObject = RegistroEditado();
                    return;
                }
                object datos = Globales.ServicioRemoto.ExtranjeroLeer(m_persona.IdPersona);
                if (datos == null)
                    datos = m_persona;
                foreach (PropertyInfo p in datos.GetType().GetProperties())
                {
                    Type t = Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType;
                    if (p.GetIndexParameters().Length > 0 || !(t.IsPrimitive || t.IsEnum || t == typeof(string) || t == typeof(DateTime) || t == typeof(decimal) || t == typeof(Guid)))
                        continue;
                    object valor = p.GetValue(datos, null);
                    ctlDatos.Items.Add(new ListViewItem(new string[] { p.Name, Convert.ToString(valor) }));
                }
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }
    }
}
