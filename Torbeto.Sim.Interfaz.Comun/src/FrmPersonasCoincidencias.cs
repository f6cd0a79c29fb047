/*
 * Searches person records by paternal surname, maternal surname and given name through
 * Globales.ServicioRemoto and lists the matches in the upper grid. Entering a row shows that
 * person's photo and parents' names, and loads their passports into the lower grid. m_peruanoLista
 * is the shared state: Load and the search button fill it, column-header clicks sort it in place,
 * and the merge button reads it. The merge button joins exactly two listed records, and only when
 * their identifying data match. Load runs the first search with the values given to the
 * three-argument constructor.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using System.Collections.Generic;

using Torbeto.Sim.Comun;
using Torbeto.Sim.Entidad;

namespace Torbeto.Sim.Interfaz.Comun
{
    public partial class FrmPersonasCoincidencias : Form
    {
        /// <summary>
        /// A field initializer runs before either constructor body, so every new form reads the
        /// parameter from the remote service; Int32.Parse throws on non-numeric text, and then the
        /// form is never constructed.
        /// </summary>
        public int m_MaximoRegistroBusqueda = System.Int32.Parse(Globales.ServicioRemoto.ParametroLeerUnParam("MAX_BUSQUEDA_PERSONAS"));

        /// <summary>
        /// Null until Load runs. The binding source wraps this same list object, so sorting it in
        /// place changes the grid order once the grid is refreshed.
        /// </summary>
        private List<Peruano> m_peruanoLista;
        /// <summary>
        /// Replaced on every row entry by the passports of the person in the current row.
        /// </summary>
        private List<Pasaporte> m_pasaporteLista;

        /// <summary>
        /// Initial search values; Load copies them into the three text boxes before searching.
        /// </summary>
        public string cpaterno;
        public string cmaterno;
        public string cnombre;

        /// <summary>
        /// Leaves cpaterno, cmaterno and cnombre null unless the caller assigns the public fields
        /// before the form loads.
        /// </summary>
        public FrmPersonasCoincidencias()
        {
            InitializeComponent();
        }
        public FrmPersonasCoincidencias(string xpaterno, string xmaterno, string xnombre)
        {
            InitializeComponent();
            cpaterno = xpaterno;
            cmaterno = xmaterno;
            cnombre = xnombre;
        }

        private void FrmPersonasCoincidencias_Load(object sender, EventArgs e)
        {
            // The flag is passed by ref, but neither this method nor EjecutarBuscarNombres reads
            // it after the call; it starts true here and false there.
            bool xLimiteBusqueda = true;
            ctlApellidoPaterno.Text = cpaterno;
            ctlApellidoMaterno.Text = cmaterno;
            ctlNombre.Text = cnombre;

            m_peruanoLista = Globales.ServicioRemoto.PeruanoBuscarPorNombre(cnombre, cpaterno, cmaterno,
                chkaproxima.Checked, m_MaximoRegistroBusqueda, ref xLimiteBusqueda, 2);
            // The grid has AutoGenerateColumns off, so only the designer columns appear, with the
            // ConsOblevan checkbox first.
            PersonasbindingSource1.DataSource = m_peruanoLista;

            dataGridView1.DataSource = PersonasbindingSource1;
        }


        /// <summary>
        /// The photo is loaded before the passports; each handler casts the row's DataBoundItem to
        /// Peruano on its own.
        /// </summary>
        private void dataGridView1_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            MostrarImagen(e.RowIndex);
            MostrarPasaportes(e.RowIndex);

        }

        /// <summary>
        /// Parent names come straight from the bound Peruano, and the passports are fetched by its
        /// IdPersona. Any failure, whether from the cast or the remote call, is handed to
        /// SimException.LanzarError.
        /// </summary>
        private void MostrarPasaportes(int rowIndex)
        {
            try
            {
                lblpadre.Text = "Padre : " + ((Peruano)dataGridView1.Rows[rowIndex].DataBoundItem).NombrePadre;
                lblmadre.Text = "Madre : " + ((Peruano)dataGridView1.Rows[rowIndex].DataBoundItem).NombreMadre;


                System.Guid xidpersona = ((Peruano)dataGridView1.Rows[rowIndex].DataBoundItem).IdPersona;

                m_pasaporteLista = Globales.ServicioRemoto.PasaportePeruanoListarPasaportePorPersona(xidpersona);

                PasaportebindingSource1.DataSource = m_pasaporteLista;
                dataGridView2.DataSource = PasaportebindingSource1;
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }

        /// <summary>
        /// Foto holds image bytes that Image.FromStream decodes; GDI+ needs the stream kept open
        /// while the image is in use. There is no try block here, so bytes that fail to decode
        /// throw out of the RowEnter handler.
        /// </summary>
        private void MostrarImagen(int rowIndex)
        {


            if (((Peruano)dataGridView1.Rows[rowIndex].DataBoundItem).Foto != null)
            {
                System.IO.Stream m_ImagenPersona
                    = new System.IO.MemoryStream(((Peruano)dataGridView1.Rows[rowIndex].DataBoundItem).Foto);
                ctlFoto.Image = Image.FromStream(m_ImagenPersona);
            }
            else
            {
                ctlFoto.Image = null;
            }
        }


        /// <summary>
        /// Together the checks require at least one surname plus a given name. Example: paterno
        /// "QUISPE", materno empty, nombre empty passes the first two checks and stops at the
        /// third, moving focus to the name box.
        /// </summary>
        private void cmdBuscarNombres_Click(object sender, EventArgs e)
        {
            if (ctlApellidoPaterno.Text.Trim().Length == 0
                && ctlApellidoMaterno.Text.Trim().Length == 0
                && ctlNombre.Text.Trim().Length == 0)
            {
                System.Windows.Forms.MessageBox.Show("Ingrese los Apellidos y Nombres de la Persona que desee Buscar"
                                    , "Información"
                                    , System.Windows.Forms.MessageBoxButtons.OK
                                    , System.Windows.Forms.MessageBoxIcon.Information);
                ctlApellidoPaterno.Focus();
                return;
            }
            if (ctlApellidoPaterno.Text.Trim().Length == 0 && ctlApellidoMaterno.Text.Trim().Length == 0)
            {
                System.Windows.Forms.MessageBox.Show("Es Necesario Indicar por lo menos un Apellido"
                                      , "Información"
                                      , System.Windows.Forms.MessageBoxButtons.OK
                                      , System.Windows.Forms.MessageBoxIcon.Information);
                ctlApellidoPaterno.Focus();
                return;
            }
            // The return above guarantees a surname here, so this check reduces to whether the
            // given name is empty.
            if (ctlApellidoPaterno.Text.Trim().Length != 0 || ctlApellidoMaterno.Text.Trim().Length != 0)
            {
                if (ctlNombre.Text.Trim().Length == 0)
                {
                    System.Windows.Forms.MessageBox.Show("Debe ingresar el Nombre de la Persona."
                                          , "Información"
                                          , System.Windows.Forms.MessageBoxButtons.OK
                                          , System.Windows.Forms.MessageBoxIcon.Information);
                    ctlNombre.Focus();
                    return;
                }
            }
            EjecutarBuscarNombres();
        }
        /// <summary>
        /// Searches with the current text box contents rather than the constructor values, and
        /// honours the approximate checkbox and m_MaximoRegistroBusqueda. It returns -1 on every
        /// path, and the click handler ignores the result.
        /// </summary>
        private Int32 EjecutarBuscarNombres()
        {

            bool xLimiteBusqueda = false;
            this.Cursor = Cursors.WaitCursor;
            try
            {
                m_peruanoLista = Globales.ServicioRemoto.PeruanoBuscarPorNombre(ctlNombre.Text,
                       ctlApellidoPaterno.Text, ctlApellidoMaterno.Text, chkaproxima.Checked,
                       m_MaximoRegistroBusqueda, ref xLimiteBusqueda, 2);

                PersonasbindingSource1.DataSource = m_peruanoLista;
                dataGridView1.DataSource = PersonasbindingSource1;

                this.Cursor = Cursors.Arrow;
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
            // Also restores the cursor on the error path whenever LanzarError returns instead of
            // throwing.
            this.Cursor = Cursors.Arrow;
            return -1;

        }

        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// Sorting uses the clicked column's DataPropertyName as the member name for MemberComparer
        /// and is always ascending, so a second click on the same header does not reverse the
        /// order.
        /// </summary>
        private void dataGridView1_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (m_peruanoLista == null)
            {
                return;
            }
            else
            {
                DataGridView column = (DataGridView)sender;
                // Columns without a bound property are skipped, since there is no member to
                // compare on.
                if (column.Columns[e.ColumnIndex].DataPropertyName != "")
                {
                    MemberComparer<Peruano> xOrdenador = new MemberComparer<Peruano>();
                    xOrdenador.SortClasses.Add(new SortClass(column.Columns[e.ColumnIndex].DataPropertyName,
                                                                          SortDirection.Ascending));
                    m_peruanoLista.Sort(xOrdenador);
                    column.Refresh();
                }
                return;
            }
        }

        private void panel2_Paint(object sender, PaintEventArgs e)
        {

        }



        /// <summary>
        /// Only the SIM-NAC module checks the operator's merge permission; other modules go
        /// straight to the record checks. A merge needs exactly two listed records: zero or one
        /// gives a warning, and more than two are refused.
        /// </summary>
        private void cmdunir_Click(object sender, EventArgs e)
        {
            try
            {
                if (Globales.IdModulo == "SIM-NAC")
                {
                    if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "UNIONREGISTRO_FRMPERCOIN_NAC", true, true) == false)
                    {
                        return;
                    }
                }

                if (m_peruanoLista.Count == 0 || m_peruanoLista.Count == 1)
                {
                    MessageBox.Show("DEBE DE HABER 2 PERSONAS PARA LA UNION", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                if (m_peruanoLista.Count == 2)
                {

                    // Merging requires at least one record with ConsOblevan set.
                    if (m_peruanoLista[0].ConsOblevan == false && m_peruanoLista[1].ConsOblevan == false)
                    {
                        MessageBox.Show("AL MENOS UNA PERSONA DEBE DE TENER LA VALIDACION DE OBLEVAN", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    Guid xpersona1, xpersona2;
                    // i indexes the record with ConsOblevan set and f the other one; when both are
                    // set, index 0 wins. Example: [0] false, [1] true gives i=1, f=0, and
                    // list[1].IdPersona becomes the first argument to PersonaUnion.
                    int i = 0, f = 0;

                    if (m_peruanoLista[0].ConsOblevan == true)
                    {
                        i = 0;
                        f = 1;
                        xpersona1 = m_peruanoLista[0].IdPersona;
                        string persona1numerodoc = m_peruanoLista[0].NumeroDoc;
                        xpersona2 = m_peruanoLista[1].IdPersona;
                        string persona2numerodoc = m_peruanoLista[1].NumeroDoc;
                    }
                    else
                    {
                        i = 1;
                        f = 0;
                        xpersona1 = m_peruanoLista[1].IdPersona;
                        string persona1numerodoc = m_peruanoLista[1].NumeroDoc;
                        xpersona2 = m_peruanoLista[0].IdPersona;
                        string persona2numerodoc = m_peruanoLista[0].NumeroDoc;
                    }

                    // Both records must carry the nationality code "PER"; otherwise the merge is
                    // sent to quality control.
                    if (m_peruanoLista[i].IdPaisNacionalidad != "PER" || m_peruanoLista[f].IdPaisNacionalidad != "PER")
                    {
                        MessageBox.Show("LAS PERSONAS A UNIR DEBEN DE TENER LA NACIONALIDAD PERUANA\r\n " +
                                        "SOLICITE LA UNION AL AREA DE CONTROL DE CALIDAD"
                                        , "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    string xapaterno1 = m_peruanoLista[i].ApellidoPaterno;
                    string xamaterno1 = m_peruanoLista[i].ApellidoMaterno;
                    string xnombre1 = m_peruanoLista[i].Nombre;
                    DateTime xfnacimiento1 = m_peruanoLista[i].FechaNacimiento;
                    string xpnacionalidad1 = m_peruanoLista[i].IdPaisNacionalidad;
                    string xsexo1 = m_peruanoLista[i].Sexo;
                    string xnumerodoc1 = m_peruanoLista[i].NumeroDoc;

                    string xapaterno2 = m_peruanoLista[f].ApellidoPaterno;
                    string xamaterno2 = m_peruanoLista[f].ApellidoMaterno;
                    string xnombre2 = m_peruanoLista[f].Nombre;
                    DateTime xfnacimiento2 = m_peruanoLista[f].FechaNacimiento;
                    string xpnacionalidad2 = m_peruanoLista[f].IdPaisNacionalidad;
                    string xsexo2 = m_peruanoLista[f].Sexo;
                    string xnumerodoc2 = m_peruanoLista[f].NumeroDoc;

                    // Strings are compared with ordinal, case-sensitive ==, and DateTime equality
                    // includes the time part. A single differing letter or a different birth time
                    // therefore blocks the merge.
                    if (xapaterno1 == xapaterno2 && xamaterno1 == xamaterno2 && xnombre1 == xnombre2
                        && xfnacimiento1 == xfnacimiento2 && xpnacionalidad1 == xpnacionalidad2 && xsexo1 == xsexo2)
                    {
                        Globales.ServicioRemoto.PersonaUnion(xpersona1, xpersona2);
                        // The search is re-run through the click handler, so the same input
                        // validation applies before the grid is reloaded.
                        cmdBuscarNombres_Click(cmdBuscarNombres, new EventArgs());
                    }
                    else
                    {
                        MessageBox.Show("PERSONAS TIENEN DIFERENTES DATOS\r\n " +
                                        "SOLICITE LA UNION AL AREA DE CONTROL DE CALIDAD"
                                        , "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                }
                else
                {
                    MessageBox.Show("SOLO ESTA PERMITIDO LA UNION DE 2 REGISTROS\r\n \r\n " +
                                    "SOLICITE LA UNION AL AREA DE CONTROL DE CALIDAD"
                                    , "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }
    }
}
