using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace Torbeto.Sim.Interfaz.Comun.UserControls
{
    public class Grid : DataGridView
    {
        #region Declaraciones
        /// <summary>
        /// Envento lanzado cuando el procesamiento de la fila llega al ultimo control
        /// </summary>
        public event EventHandler ProcesarAlSalirControl;
        /// <summary>
        /// Variable de estado cuando ses procesa la Validacion de la fila
        /// </summary>
        private bool m_EstadoRowValidating = false;
        /// <summary>
        /// Variable para manejar la columna de Salto desde el momento en que se presiona Enter
        /// </summary>
        private string m_columnaSalto;
        /// <summary>
        /// Contenedor de componentes del control
        /// </summary>
        private System.ComponentModel.IContainer components;
        #endregion

        #region Eventos

        #endregion

        /// <summary>
        /// Constructor sin parámetros
        /// </summary>
        public Grid()
            : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Constructor Con Parámetros
        /// </summary>
        public Grid(IContainer container)
            : base()
        {
            // Agrega el control al contenedor
            container.Add(this);
            InitializeComponent();
        }

        #region Propiedades

        /// <summary>
        /// Propiedad para controlar el estado de la validación de la fila
        /// </summary>
        [Category("Personalizadas"), Description("Estado de la última validación del Evento OnRowValidating, True se proceso correctamente, False ocurrio alguna excepción.")]
        public bool EstadoRowValidating
        {
            get { return this.m_EstadoRowValidating; }
            set { this.m_EstadoRowValidating = value; }
        }

        /// <summary>
        /// Propiedad para manejar la columna de salto al presionar Enter
        /// </summary>
        [Description("Array de Columnas en el cual se desplazará el cursor al presionar Enter."), Category("Personalizadas")]
        public string ColumnaSalto
        {
            set { this.m_columnaSalto = value; }
            get { return this.m_columnaSalto; }
        } 
     
        #endregion

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            Keys key = (keyData & Keys.KeyCode);

            if (key == Keys.Enter)
            {
                keyData = Keys.None;
                return ProcessRightKey();
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
       
        /// <summary>
        /// Procesa la siguiente celda al presionar Enter
        /// </summary>
        public bool ProcessRightKey()
        {
            bool volver;
            volver = false;
            int uCol = 0;
            if (this.CurrentCell == null)
                return false;
            
            
            //Si la columna actual en la que se realizó la acción se encuentre en estado de error
            //no continua con el procesamiento de la acción
            if (this.CurrentCell.ErrorText.ToString() != "")
            {

                try
                {
                    DataGridViewCellCancelEventArgs e1 = new DataGridViewCellCancelEventArgs(this.CurrentCell.ColumnIndex, this.CurrentCell.RowIndex);
                    this.OnRowValidating(e1);

                    if (e1.Cancel)
                    {
                        return true;
                    }
                }
                catch {
                    return true;
                }
            }
            if (!string.IsNullOrEmpty(m_columnaSalto) && this.CurrentCell.ColumnIndex == this.CurrentRow.Cells[m_columnaSalto].ColumnIndex)
            {
                try
                {
                    DataGridViewCellCancelEventArgs e1 = new DataGridViewCellCancelEventArgs(this.CurrentCell.ColumnIndex, this.CurrentCell.RowIndex);
                    this.OnRowValidating(e1);
                    if (!e1.Cancel)
                    {
                        if (this.CurrentCell.RowIndex + 1 != this.RowCount)
                        {
                            this.CurrentCell = Rows[this.CurrentCell.RowIndex + 1].Cells[this.CurrentCell.ColumnIndex];
                            return true;
                        }
                    }
                    else
                    {
                        this.m_EstadoRowValidating = false;
                        return true;
                    }
                }
                catch {
                    return true;
                }
            }
            else
            {
                uCol = this.CurrentCell.ColumnIndex + 1;

                for (; uCol < this.ColumnCount; ++uCol)
                {
                    if (!this.CurrentRow.Cells[uCol].ReadOnly && this.CurrentRow.Cells[uCol].Visible)
                    {
                        volver = true;
                        break;
                    }
                }
            }
            if (volver)
            {
                try
                {
                    this.CurrentCell = CurrentRow.Cells[uCol];
                }
                catch{
                    return true;
                }
                return true;
            }
           else
            {
                ///este es el ultimo control de la fila, con lo que procede a realizar la validación, y a comenzar la misma acción en la nueva fila.
                if (this.CurrentCell.RowIndex + 1 != this.RowCount)
                {
                    uCol = 0;

                    for (; uCol < this.ColumnCount; ++uCol)
                    {
                        if (!this.Rows[this.CurrentCell.RowIndex + 1].Cells[uCol].ReadOnly
                            && this.Rows[this.CurrentCell.RowIndex + 1].Cells[uCol].Visible)
                        {
                            volver = true;
                            break;
                        }
                    }

                    try
                    {
                        DataGridViewCellCancelEventArgs e1 = new DataGridViewCellCancelEventArgs(this.CurrentCell.ColumnIndex, this.CurrentCell.RowIndex);
                        this.OnRowValidating(e1);

                        if (!e1.Cancel)
                        {
                            this.CurrentCell = Rows[this.CurrentCell.RowIndex + 1].Cells[uCol];
                        }
                        else
                        {
                            this.m_EstadoRowValidating = false;
                            return false;
                        }
                    }
                    catch {
                        return false;
                    }

                    return true;
                }
                else
                {
                    if (this.ProcesarAlSalirControl != null)
                        this.ProcesarAlSalirControl(this, new EventArgs());
                    return true;
                }
            }

        }

        /// <summary>
        /// Metodo para el caso de escalar a otros Grid
        /// </summary>
        /// <param name="grid"></param>
        public void OnProcesarAlSalirControl(Grid grid)
        {
         
        }

        /// <summary>
        /// Method of Dispose
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Inizialice the Component
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion   
    }
}
