/*
 * Two read-only comparison forms built on one three-column table. The shared Fila adds a title, a
 * left value and a right value, so each call is one row. FrmCompararOblevan fills the registry
 * column from PersonaOblevanPas and part of the SIM column from Peruano. FrmCompararOblevan_Padres
 * puts father and mother in the two value columns. The value labels are public fields so callers
 * can set or read them after construction, and a null record simply leaves its column blank.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;

namespace Torbeto.Sim.Interfaz.Comun
{
    /// <summary>
    /// Puts the identity registry's record of a person beside the SIM record, field by field, with
    /// the registry's photo and signature.
    /// </summary>
    public class FrmCompararOblevan : Form
    {
        public Label lbldnireniec, lblpaternoreniec, lblmaternoreniec, lblnombrereniec, lblfechanacreniec, lblsexoreniec, lblrestriccionreniec;
        public Label lbldnisim, lblpaternosim, lblmaternosim, lblnombresim, lblfechanacsim, lblsexosim, lbllugarnacsim, lblnompadresim, lblnommadresim;
        public PictureBox pictureBox1, pictureBox2;

        public FrmCompararOblevan(PersonaOblevanPas reniec, Peruano sim)
        {
            Text = "Comparar datos con el registro de identidad";
            StartPosition = FormStartPosition.CenterParent;
            TableLayoutPanel tabla = new TableLayoutPanel();
            tabla.Dock = DockStyle.Fill;
            // Three columns match Fila, which adds three labels per call, so each call lines up as
            // title, registry value and SIM value.
            tabla.ColumnCount = 3;
            tabla.AutoScroll = true;
            // Header row: the title cell is empty, and the two value cells name the sources.
            Fila(tabla, "", out Label cabR, out Label cabS);
            cabR.Text = "Registro de identidad";
            cabS.Text = "SIM";
            lbldnireniec = Fila(tabla, "Documento", out lbldnisim);
            lblpaternoreniec = Fila(tabla, "Apellido paterno", out lblpaternosim);
            lblmaternoreniec = Fila(tabla, "Apellido materno", out lblmaternosim);
            lblnombrereniec = Fila(tabla, "Nombres", out lblnombresim);
            lblfechanacreniec = Fila(tabla, "Fecha de nacimiento", out lblfechanacsim);
            lblsexoreniec = Fila(tabla, "Sexo", out lblsexosim);
            // These rows have no registry value, so the left label is not kept.
            Fila(tabla, "Lugar de nacimiento", out lbllugarnacsim);
            Fila(tabla, "Nombre del padre", out lblnompadresim);
            Fila(tabla, "Nombre de la madre", out lblnommadresim);
            // The restriction has no SIM counterpart, so the right label is discarded.
            lblrestriccionreniec = Fila(tabla, "Restricción", out Label vacio);
            pictureBox1 = new PictureBox();
            pictureBox2 = new PictureBox();
            // With every row full, the two pictures take the first two cells of the next row.
            foreach (PictureBox p in new PictureBox[] { pictureBox1, pictureBox2 })
            {
                p.Size = new Size(120, 140);
                p.SizeMode = PictureBoxSizeMode.Zoom;
                tabla.Controls.Add(p);
            }
            Controls.Add(tabla);
            ClientSize = new Size(560, 520);
            // With a null record the registry column stays empty; the same holds for sim below.
            if (reniec != null)
            {
                lbldnireniec.Text = reniec.Dni;
                lblpaternoreniec.Text = reniec.ApellidoPaterno;
                lblmaternoreniec.Text = reniec.ApellidoMaterno;
                lblnombrereniec.Text = reniec.Nombre;
                // The date is shown as the current culture's short date format, as are the other
                // dates on these forms.
                lblfechanacreniec.Text = reniec.FechaNacimiento.ToShortDateString();
                lblsexoreniec.Text = reniec.DescripcionSexo;
            }
            if (sim != null)
            {
                lblnombresim.Text = sim.Nombre;
                lblfechanacsim.Text = sim.FechaNacimiento.ToShortDateString();
                lblsexosim.Text = sim.Sexo;
                lblnompadresim.Text = sim.NombrePadre;
                lblnommadresim.Text = sim.NombreMadre;
            }
        }

        /// <summary>
        /// The order of the three Add calls decides which column each label lands in, so it must
        /// stay title, left, right. The left label is returned and the right one comes back through
        /// out.
        /// </summary>
        internal static Label Fila(TableLayoutPanel tabla, string titulo, out Label derecha)
        {
            Label lbl = new Label();
            lbl.Text = titulo;
            lbl.AutoSize = true;
            Label izq = new Label();
            izq.AutoSize = true;
            derecha = new Label();
            derecha.AutoSize = true;
            tabla.Controls.Add(lbl);
            tabla.Controls.Add(izq);
            tabla.Controls.Add(derecha);
            return izq;
        }

        /// <summary>
        /// This overload returns both value labels through out, for rows such as the header whose
        /// title is not needed later.
        /// </summary>
        private static void Fila(TableLayoutPanel tabla, string titulo, out Label izq, out Label der)
        {
            izq = Fila(tabla, titulo, out der);
        }
    }

    /// <summary>
    /// Puts the registry's records of the father and the mother side by side, for checking the
    /// parents declared for a minor.
    /// </summary>
    public class FrmCompararOblevan_Padres : Form
    {
        public Label lblpaternoreniec, lblmaternoreniec, lblnombrereniec, lbldnireniec;
        public Label lblpaternoreniec2, lblmaternoreniec2, lblnombrereniec2, lbldnireniec2;
        public Label lblpadrenopresento, lblmadrenopresento;

        public FrmCompararOblevan_Padres(PersonaOblevanII padre, PersonaOblevanII madre, Peruano menor)
        {
            // The minor's names are added to the title only when a minor is given.
            Text = "Datos de los padres" + (menor != null ? " - " + menor.ApellidoPaterno + " " + menor.ApellidoMaterno + ", " + menor.Nombre : "");
            StartPosition = FormStartPosition.CenterParent;
            TableLayoutPanel tabla = new TableLayoutPanel();
            tabla.Dock = DockStyle.Fill;
            tabla.ColumnCount = 3;
            Label cab = FrmCompararOblevan.Fila(tabla, "", out Label cab2);
            cab.Text = "Padre";
            cab2.Text = "Madre";
            lbldnireniec = FrmCompararOblevan.Fila(tabla, "DNI", out lbldnireniec2);
            lblpaternoreniec = FrmCompararOblevan.Fila(tabla, "Apellido paterno", out lblpaternoreniec2);
            lblmaternoreniec = FrmCompararOblevan.Fila(tabla, "Apellido materno", out lblmaternoreniec2);
            lblnombrereniec = FrmCompararOblevan.Fila(tabla, "Nombres", out lblnombrereniec2);
            // Empty title, so this row holds one note under each parent's column.
            lblpadrenopresento = FrmCompararOblevan.Fila(tabla, "", out lblmadrenopresento);
            lblpadrenopresento.Text = "No presentó documento";
            lblmadrenopresento.Text = "No presentó documento";
            Controls.Add(tabla);
            ClientSize = new Size(520, 260);
            // A null parent leaves that column's data blank.
            if (padre != null)
            {
                lbldnireniec.Text = padre.DNI;
                lblpaternoreniec.Text = padre.ApellidoPaterno;
                lblmaternoreniec.Text = padre.ApellidoMaterno;
                lblnombrereniec.Text = padre.Nombres;
            }
            if (madre != null)
            {
                lbldnireniec2.Text = madre.DNI;
                lblpaternoreniec2.Text = madre.ApellidoPaterno;
                lblmaternoreniec2.Text = madre.ApellidoMaterno;
                lblnombrereniec2.Text = madre.Nombres;
            }
        }
    }
}
