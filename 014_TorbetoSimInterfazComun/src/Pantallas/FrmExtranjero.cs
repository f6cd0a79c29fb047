using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Negocio.Comun;

namespace Torbeto.Sim.Interfaz.Comun
{
    /// <summary>
    /// The data of a foreign person as the server holds it (ExtranjeroLeer), field by field, for
    /// viewing.
    /// </summary>
    public class FrmExtranjero : Form
    {
        private Persona m_persona;
        private ListView ctlDatos;

        public FrmExtranjero(Persona persona, EstadosForm estado)
        {
            m_persona = persona;
            Text = "Extranjero - " + persona.ApellidoPaterno + " " + persona.ApellidoMaterno + ", " + persona.Nombre;
            ctlDatos = new ListView();
            ctlDatos.Dock = DockStyle.Fill;
            ctlDatos.View = View.Details;
            ctlDatos.FullRowSelect = true;
            ctlDatos.Columns.Add("Dato", 200);
            ctlDatos.Columns.Add("Valor", 360);
            Controls.Add(ctlDatos);
            Disposicion.Botones(this, null, "Cerrar");
            ClientSize = new Size(600, 480);
            StartPosition = FormStartPosition.CenterParent;
            Load += new EventHandler(FrmExtranjero_Load);
        }

        private void FrmExtranjero_Load(object sender, EventArgs e)
        {
            try
            {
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
