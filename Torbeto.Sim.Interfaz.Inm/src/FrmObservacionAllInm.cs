/*
 * Shows an observation text in a fixed-size dialog that runs in one of two modes chosen by STipo.
 * When STipo is anything other than "1", the text box stays editable, and Aceptar returns
 * DialogResult.OK once text is present, leaving that text in SObservacion. When STipo is "1", Load
 * turns the form into a read-only view: it hides Aceptar, labels the procedure from STipoTramite,
 * names the assigned evaluator and builds an evaluator history through remote service calls. The
 * five-argument constructor cuts the procedure number those calls use out of the title string, so
 * the title's layout is a precondition.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;

namespace Torbeto.Sim.Interfaz.Inm
{
    /// <summary>
    /// Esta interface SIRVE para observar las solicitudes observadas
    /// </summary>
    public partial class FrmObservacionAllInm : Form
    {
        /// <summary>
        /// Keeps the full title; the five-argument constructor also slices it into the heading and
        /// _sNumTramite.
        /// </summary>
        private string _sTitulo;
        private string _sObservacion;
        private string _sTipo;
        private int _sTipoTramite;
        /// <summary>
        /// Has no property. Only the five-argument constructor sets it, and only Load's STipo "1"
        /// branch reads it.
        /// </summary>
        private string _sNumTramite;
        /// <summary>
        /// A value of 0 means no evaluator, and Load then shows FALTA ASIGNAR instead of calling
        /// UsuarioObtenerNombre.
        /// </summary>
        private int _sOperador;
                       
         public string SObservacion
        {
            get { return _sObservacion; }
            set { _sObservacion = value; }
        }
         public string STitulo
         {
             get { return _sTitulo; }
             set { _sTitulo = value; }
         }
         
         public string STipo
         {
             get { return _sTipo; }
             set { _sTipo = value; }
         }
         
         public int STipoTramite
         {
             get { return _sTipoTramite; }
             set { _sTipoTramite = value; }
         }
         
         public int SOperador
         {
             get { return _sOperador; }
             set { _sOperador = value; }
         }

        
         public FrmObservacionAllInm()
         {
             InitializeComponent();

         }
         /// <summary>
         /// Assigning txtObser.Text raises TextChanged, so a non-empty observation fills
         /// SObservacion and enables Aceptar before the form is shown.
         /// </summary>
         public FrmObservacionAllInm(string _sTitulo, string _Observacion)
        {
            InitializeComponent();
            STitulo = _sTitulo;
            lblTitulo.Text = STitulo;
            txtObser.Text = _Observacion;            
        }

         public FrmObservacionAllInm(string _sTitulo, int tipotramite, string _Observacion, int operador, string tipo)
         {
             InitializeComponent();
             STitulo = _sTitulo;
             
             // The title must have at least 51 characters. Indexes 0 to 38 become the heading,
             // index 39 is skipped, and the 11 characters from index 40 become the procedure
             // number. A shorter title makes Substring throw ArgumentOutOfRangeException, and the
             // constructor fails.
             lblTitulo.Text = STitulo.Substring(0, 39);
             _sNumTramite = STitulo.Substring(40, 11);
             
             txtObser.Text = _Observacion;
             STipo = tipo;
             STipoTramite = tipotramite;
             SOperador = operador;
           
         }

        private void FrmObservacionAllInm_Load(object sender, EventArgs e)
        {
             if (STipo == "1")
             {
                 this.btnAceptar.Visible = false;
                 this.txtObser.ReadOnly = true;
                 // Codes 55, 58 and 59 each set their own heading followed by the procedure
                 // number. Any other code leaves lblTitulo2 at its designer text, T2.
                 if (STipoTramite==55)
                 {
                     this.lblTitulo2.Text = "SOLICITUD DE VISA : " + _sNumTramite;
                 }
                 if (STipoTramite == 58)
                 {
                     this.lblTitulo2.Text = "CAMBIO DE CALIDAD MIGRATORIA : " + _sNumTramite;
                 }
                 if (STipoTramite == 59)
                 {
                     this.lblTitulo2.Text = "CAMBIO DE CLASE DE VISA : " + _sNumTramite;
                 }

                 if (SOperador == 0)
                 {
                     lblOperador.Text = "Evaluador Asignado: FALTA ASIGNAR";
                 }
                 else
                 {
                     lblOperador.Text = "Evaluador Asignado: " + Comun.Globales.ServicioRemoto.UsuarioObtenerNombre(SOperador);
                 }

                 Boolean vrb_RolBEvaluar;

                 // This boolean gates the lookup: the evaluator login id is fetched only when it
                 // is true. A returned id of 0 is treated like no data and leaves the history
                 // empty.
                 vrb_RolBEvaluar = Comun.Globales.ServicioRemoto.ExpedienteObtenerNumeroRevisorEvaluarCount(_sNumTramite);

                 if (vrb_RolBEvaluar)
                 {
                     int nIDLogin;

                     nIDLogin = Comun.Globales.ServicioRemoto.ExpedienteObtenerNumeroRevisorEvaluar(this._sNumTramite);

                     if (nIDLogin != 0)
                     {
                         List<AuditoriaOpe> Audope = new List<AuditoriaOpe>();
                         // Each returned record adds one history entry, in the order the service
                         // returns the records.
                         Audope = Comun.Globales.ServicioRemoto.AuditoriaOpeListarPorRegistro(Convert.ToString(nIDLogin), "UPDRASIRE");

                         if (Audope.Count != 0) 
                         {
                             for (int p1 = 0; p1 < Audope.Count; p1++)
                             {
                                 string stringIndividual = Convert.ToString(Audope[p1].DataAuditar);

                                 string sTextoBusqueda = stringIndividual;

                                 string sTextoValidar = "";
                                 bool bExisteValor = false;
                                 int nContCaracter = 0;

                                 // Collects every character other than '=' that comes after the
                                 // third '='. Later '=' signs are skipped, but the text after them
                                 // is still appended. For example, "a=1;b=2;c=37" yields "37", and
                                 // "x=1=2=4=5" yields "45".
                                 for (int nPosicion = 0; nPosicion < sTextoBusqueda.Length; nPosicion++)
                                 {
                                     if (Convert.ToString(sTextoBusqueda[nPosicion]) == "=")
                                     {
                                         nContCaracter = nContCaracter + 1;
                                         if (nContCaracter == 3)
                                         {
                                             bExisteValor = true;
                                         }
                                     }
                                     else
                                     {
                                         if (bExisteValor == true)
                                         {
                                             sTextoValidar = sTextoValidar + Convert.ToString(sTextoBusqueda[nPosicion]);
                                         }
                                     }
                                 }

                                 // Convert.ToInt32 throws FormatException when fewer than three
                                 // '=' appear, which leaves the text empty, or when the collected
                                 // text is not numeric. The exception then leaves Load.
                                 int nContObt = Convert.ToInt32(sTextoValidar);
                                 String nomUserConta="";
                                 String fechadeAudope = "";

                                 nomUserConta = Comun.Globales.ServicioRemoto.UsuarioObtenerNombre(nContObt);
                                 fechadeAudope = Convert.ToString(Audope[p1].FechaHora);

                                 // Appends rather than replaces, so entries accumulate as a "+
                                 // name" line followed by an indented "Fecha Asig:" line, each
                                 // ending in CRLF.
                                 ctlEvaluadores.Text = ctlEvaluadores.Text + "+ " + nomUserConta + "\r\n" + "   Fecha Asig: " + fechadeAudope + "\r\n"; 
                             }
                         }
                         else 
                         {
                             // On every path without data the history box is set to empty text.
                             ctlEvaluadores.Text = "";
                         } 
                     }
                     else
                     {
                         ctlEvaluadores.Text = "";
                     }
                 }
                 else
                 {
                     ctlEvaluadores.Text = "";
                 }                 
             }            
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a form shown with ShowDialog closes it and returns OK.
            // SObservacion already holds the text, because TextChanged keeps it up to date.
            this.DialogResult = DialogResult.OK;                      
        }

        private void txtObser_TextChanged(object sender, EventArgs e)
        {            
            // Accept starts disabled in the designer and is enabled by the first non-empty text.
            // Empty text clears SObservacion and disables accept again.
            this.SObservacion = this.txtObser.Text;
            this.btnAceptar.Enabled = this.txtObser.Text != "";
        }

        private void cmdCerrar_Click(object sender, EventArgs e)
        {
            // Closing without setting DialogResult makes ShowDialog return Cancel, which lets the
            // caller tell a close apart from Aceptar.
            Close();
        }
    }
}
