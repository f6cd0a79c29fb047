using System;
using System.Drawing;
using System.Security.Permissions;
using System.Windows.Forms;
namespace Torbeto.Sim.Interfaz.Comun.UserControls
{
    public class LabelTextBox : System.Windows.Forms.Control
    {
        #region Code

        private System.ComponentModel.IContainer components;

        /// <summary>
        ///   Clean up any resources being used. 
        /// 
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        ///   Required method for Designer support - do not modify
        ///             the contents of this method with the code editor.
        /// 
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion

        #endregion

        public TextDrawMode TextDrawMode { get; set; }
        /// <summary>
        /// Constructor Base
        /// </summary>
        public LabelTextBox()
            : base()
        {
            InitializeComponent();
            this.TextChanged += new EventHandler(custom_TextChanged);


        }


        /// <summary>
        /// OverRider quien se encarga de dibujar cada vez que el componente es apintado
        /// </summary>
        /// <param name="pe"></param>
        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
            DrawLimpiar();
            DrawVerticalString();
        }

        /// <summary>
        /// Evento lanzado cuando el texto es cambiado
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void custom_TextChanged(object sender, EventArgs e)
        {
            DrawLimpiar();
            DrawVerticalString();
        }

        /// <summary>
        /// Metodo de limpiar usa BackColor
        /// </summary>
        public void DrawLimpiar()
        {
            SolidBrush s = new SolidBrush(BackColor);
            Graphics formGraphics = CreateGraphics();
            formGraphics.FillRectangle(s, new Rectangle(0, 0, this.Size.Width, this.Size.Height));
            s.Dispose();
            formGraphics.Dispose();
        }

        /// <summary>
        /// Metodo que dibuja el texto girado
        /// usa ForeColor
        /// </summary>
        public void DrawVerticalString()
        {
            Graphics formGraphics = CreateGraphics();
            SolidBrush drawBrush = new SolidBrush(this.ForeColor);
            SizeF stringSize = formGraphics.MeasureString(Text, Font); 

            switch (TextDrawMode)
           {
                case TextDrawMode.DrawDown:

                    //Ponemos la calidad de dibujado muy alta
                    formGraphics.SmoothingMode = 
                    System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                    //Hacemos que el origen -texto a dibujar de la palabra esté en la esquina inferior izquierda
                    formGraphics.TranslateTransform(0, this.Size.Height);
                    //Giramos el sistema de coordenadas 270º
                    formGraphics.RotateTransform(270);
                    //Dibujamos la palabra
                    formGraphics.DrawString(Text, Font, drawBrush, (this.Size.Height -stringSize.Width)/2,0, StringFormat.GenericTypographic);
                    break;

               default:
                    //Ponemos la calidad de dibujado muy alta
                    formGraphics.SmoothingMode = 
                    System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                    //Hacemos que el origen -texto a dibujar de la palabra esté en la esquina superior derecha
                    formGraphics.TranslateTransform(this.Size.Width,0);
                    //Giramos el sistema de coordenadas 90º
                    formGraphics.RotateTransform(90);
                    //Dibujamos la palabra
                    formGraphics.DrawString(Text, Font, drawBrush, (this.Size.Height -stringSize.Width)/2,0, StringFormat.GenericTypographic);
                    break;
            }
            //Liberamos los recursos usados en el dibujado.
            drawBrush.Dispose();
            formGraphics.Dispose();
        }


      
     
    }
}
