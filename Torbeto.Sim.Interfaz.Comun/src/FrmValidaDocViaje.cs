/*
 * Shows two person records side by side, the left from the database and the right from the travel
 * document, each with surnames, names, sex, birth date, age and nationality, and colours yellow
 * every field pair whose texts differ. The constructor fills both panels and runs the comparison
 * once, so later events only change focus and colours. Left and Right arrows move focus between
 * the two list boxes. Entering or leaving a panel recolours its labels. Aceptar returns OK,
 * Persona Nueva returns Ignore, and Escape closes the form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Torbeto.Sim.Comun;
using Torbeto.Sim.Entidad;

namespace Torbeto.Sim.Interfaz.Comun
{
    public partial class FrmValidaDocViaje : Form
    {
        /// <summary>
        /// Country list from the caller that mostrarPais searches by IdPais, so it must not be null
        /// while any nationality code is non-blank.
        /// </summary>
        List<Pais> m_colPaises;
        public FrmValidaDocViaje(string tipoNumeDoc, Peruano personaDBDIG, Peruano personaDocuViaje, List<Pais> m_colPaises)
        {
            InitializeComponent();
            // Assigned before agregarDataControles, because filling the panels resolves country
            // names through this list.
            this.m_colPaises = m_colPaises;
            lblTipoNumeDoc.Text = tipoNumeDoc;
            lblTipoNumeDoc2.Text = tipoNumeDoc;
            agregarDataControles(personaDBDIG, personaDocuViaje);
            // Runs after both panels are filled because it compares the displayed texts, not the
            // Peruano objects.
            verificarData();
        }

        private void Prueba_Activated(object sender, EventArgs e)
        {
            this.ctlBDDige.Focus();
        }

        private void Prueba_Load(object sender, EventArgs e)
        {
            ctlBDDige.Focus();
            // Places the form 50 pixels above the bottom of the primary screen's working area; a
            // working height of 1040 and a form height of 476 give Top = 514.
            Top = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height - (Height + 50);
        }
        private void btnAceptar_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a modal form closes it and hands OK back to the caller.
            DialogResult = DialogResult.OK;
        }

        private void btnPerNueva_Click(object sender, EventArgs e)
        {
            // Ignore lets the caller tell this choice apart from OK and from a close by Escape.
            DialogResult = DialogResult.Ignore;
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            // The key still goes on to base processing after Close.
            if (keyData == Keys.Escape)
            {
                Close();
            }
            return base.ProcessDialogKey(keyData);
        }

        private void pnlBDDige_Enter(object sender, EventArgs e)
        {
            ctlBDDige.BackColor = Color.LightBlue;
            // Only the labels are recoloured and the Texto boxes are left alone, so yellow
            // mismatch marks survive focus changes.
            cambiarColoObjectPanel1(Color.LightBlue);
        }

        private void pnlBDDige_Leave(object sender, EventArgs e)
        {
            ctlBDDige.BackColor = Color.Ivory;
            cambiarColoObjectPanel1(Color.Ivory);
        }

        private void pnlDocuViaje_Leave(object sender, EventArgs e)
        {
            ctlDocu.BackColor = Color.Ivory;
            cambiarColoObjectPanel2(Color.Ivory);
        }

        private void pnlDocuViaje_Enter(object sender, EventArgs e)
        {
            ctlDocu.BackColor = Color.LightBlue;
            cambiarColoObjectPanel2(Color.LightBlue);
        }

        private void ctlBDDige_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Right)
            {
                // Suppressing the key keeps the list box from treating the arrow as its own
                // navigation before focus moves to the other panel.
                e.SuppressKeyPress = true;
                ctlDocu.Focus();
            }
            if (e.KeyCode == Keys.Down)
            {
                // Down is not suppressed, and focus moves into the read-only fields of this panel.
                lblTipoNumeDoc.Focus();
            }
        }

        private void ctlDocu_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Left)
            {
                e.SuppressKeyPress = true;
                ctlBDDige.Focus();
            }
            if (e.KeyCode == Keys.Down)
            {
                lblTipoNumeDoc2.Focus();
            }
        }
        private void cambiarColoObjectPanel1(Color colorObject)
        {
            lblNDoc.BackColor = colorObject;
            lblApellidoPaterno.BackColor = colorObject;
            lblApellidoMaterno.BackColor = colorObject;
            lblNombres.BackColor = colorObject;
            lblSexo.BackColor = colorObject;
            ctlSexoDescripcion.BackColor = colorObject;
            lblFechaNacimiento.BackColor = colorObject;
            lblEdad.BackColor = colorObject;
            ctlEdad.BackColor = colorObject;
            lblNaciona.BackColor = colorObject;
            ctlNacionalidadDescripcion.BackColor = colorObject;
        }
        private void cambiarColoObjectPanel2(Color colorObject)
        {
            lblNDoc2.BackColor = colorObject;
            lblApellidoPaterno2.BackColor = colorObject;
            lblApellidoMaterno2.BackColor = colorObject;
            lblNombres2.BackColor = colorObject;
            lblSexo2.BackColor = colorObject;
            ctlSexoDescripcion2.BackColor = colorObject;
            lblFechaNacimiento2.BackColor = colorObject;
            lblEdad2.BackColor = colorObject;
            ctlEdad2.BackColor = colorObject;
            lblNaciona2.BackColor = colorObject;
            ctlNacionalidadDescripcion2.BackColor = colorObject;
        }
        private void agregarDataControles(Peruano personaDBDIG, Peruano personaDocuViaje)
        {
            ctlApellidoPaterno.Text = personaDBDIG.ApellidoPaterno;
            ctlApellidoMaterno.Text = personaDBDIG.ApellidoMaterno;
            ctlNombres.Text = personaDBDIG.Nombre;
            ctlGenero.Text = personaDBDIG.Sexo;
            // Only an exact "F" or "M" gets a description; any other code, such as lowercase or
            // padded, leaves it empty.
            ctlSexoDescripcion.Text = ctlGenero.Text.Equals("F") ? "FEMENINO" : ctlGenero.Text.Equals("M") ? "MASCULINO" : "";
            // The birth date text comes from Observaciones, and the same text feeds the age
            // calculation.
            ctlFechaNacimiento.Text = personaDBDIG.Observaciones;
            ctlEdad.Text = calcularEdad(ctlFechaNacimiento.Text);
            ctlNacionalidad.Text = personaDBDIG.IdPaisNacionalidad;
            // The code is trimmed before lookup, and a code not in the list gives an empty
            // description.
            ctlNacionalidadDescripcion.Text = mostrarPais(ctlNacionalidad.Text.Trim());

            ctlApellidoPaterno2.Text = personaDocuViaje.ApellidoPaterno;
            ctlApellidoMaterno2.Text = personaDocuViaje.ApellidoMaterno;
            ctlNombres2.Text = personaDocuViaje.Nombre;
            ctlGenero2.Text = personaDocuViaje.Sexo;
            ctlSexoDescripcion2.Text = ctlGenero2.Text.Equals("F") ? "FEMENINO" : ctlGenero2.Text.Equals("M") ? "MASCULINO" : "";
            ctlFechaNacimiento2.Text = personaDocuViaje.Observaciones;
            ctlEdad2.Text = calcularEdad(ctlFechaNacimiento2.Text);
            ctlNacionalidad2.Text = personaDocuViaje.IdPaisNacionalidad;
            ctlNacionalidadDescripcion2.Text = mostrarPais(ctlNacionalidad2.Text.Trim());
        }
        private string calcularEdad(string fechaNacimiento)
        {
            try
            {
                string pfechaNac = fechaNacimiento;
                // "/  /" is the text of an empty date mask, so it returns no age without trying to
                // parse.
                if (pfechaNac.Trim().Equals("/  /")) { return ""; }
                DateTime vDate;
                //si la fecha es Valida
                if (DateTime.TryParse(pfechaNac, out vDate))
                {
                    // Age is counted up to the date given by the remote service, not the local
                    // clock. Any exception, including one from that call, ends in the empty string
                    // below.
                    var edad = Funciones.CalcularEdad(DateTime.Parse(pfechaNac).Date, Globales.ServicioRemoto.FechaActual());
                    return edad.ToString() + " años";
                }
                return "";
            }
            catch
            {
                return "";
            }
        }
        private void verificarData()
        {
            //DATOS PERSONALES
            if (ctlApellidoPaterno.Text != ctlApellidoPaterno2.Text)
            {
                ctlApellidoPaterno.BackColor = Color.Yellow;
                ctlApellidoPaterno2.BackColor = Color.Yellow;
            }
            if (ctlApellidoMaterno.Text != ctlApellidoMaterno2.Text)
            {
                ctlApellidoMaterno.BackColor = Color.Yellow;
                ctlApellidoMaterno2.BackColor = Color.Yellow;
            }
            if (ctlNombres.Text != ctlNombres2.Text)
            {
                ctlNombres.BackColor = Color.Yellow;
                ctlNombres2.BackColor = Color.Yellow;
            }
            if (ctlGenero.Text != ctlGenero2.Text)
            {
                ctlGenero.BackColor = Color.Yellow;
                ctlGenero2.BackColor = Color.Yellow;
            }
            if (ctlFechaNacimiento.Text != ctlFechaNacimiento2.Text)
            {
                ctlFechaNacimiento.BackColor = Color.Yellow;
                ctlFechaNacimiento2.BackColor = Color.Yellow;
            }
            if (ctlNacionalidad.Text != ctlNacionalidad2.Text)
            {
                ctlNacionalidad.BackColor = Color.Yellow;
                ctlNacionalidad2.BackColor = Color.Yellow;
            }
        }
        private string mostrarPais(string nacionalidad)
        {
            // A blank code returns at once. Otherwise an equality condition on IdPais is built,
            // and List.Find returns the first matching country or null.
            if (nacionalidad.Trim() == "")
            {
                return "";
            }
            MemberMatch<Pais> match = new MemberMatch<Pais>();
            match.FindClasses.Add(new FindClass("IdPais", nacionalidad.Trim(), TipoComparacion.Igual));
            Pais pais = m_colPaises.Find(match.Match);
            if (pais != null)
            {
                return pais.Nombre;
            }
            return "";
        }
    }
}
