#region

using Torbeto.Sim.Interfaz.Comun.MachineReadablePassport;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO.Ports;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Security;
using System.Security.Permissions;
using System.Text.RegularExpressions;
using System.Windows.Forms;

#endregion

namespace Torbeto.Sim.Interfaz.Comun.UserControls
{
    /// <summary>
    /// Wraps a single Texto box and reads document lines from one of three sources. "KEY" mode
    /// takes keyboard input timed by two timers. "COM" mode uses a serial port. The shared
    /// IASubscriber is used when UseAutenticador is true. Each attempt ends by raising
    /// EjecutaPostLecturaCorrecta or EjecutaPostLecturaIncorrecta.
    /// </summary>
    public class textoOCR : UserControl, ISupportInitialize, IDisposable
    {
        #region Diseñador

        private System.ComponentModel.IContainer components;
        public Texto ctlNumeroDocumento;
        public System.Windows.Forms.Timer timerCaptura;
        private System.Windows.Forms.Timer timerIngresoCaps;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            ctlNumeroDocumento = new Texto();
            timerCaptura = new System.Windows.Forms.Timer(components);
            timerIngresoCaps = new System.Windows.Forms.Timer(components);
            SuspendLayout();
            // 
            // ctlNumeroDocumento
            // 
            ctlNumeroDocumento.BackColorFocus = Color.Empty;
            ctlNumeroDocumento.CharacterCasing = CharacterCasing.Upper;
            ctlNumeroDocumento.Comment = "";
            ctlNumeroDocumento.DisabledBackColor = Color.Empty;
            ctlNumeroDocumento.DisabledForeColor = Color.Empty;
            ctlNumeroDocumento.Dock = DockStyle.Fill;
            ctlNumeroDocumento.Location = new Point(0, 0);
            ctlNumeroDocumento.Name = "ctlNumeroDocumento";
            ctlNumeroDocumento.Size = new Size(121, 20);
            ctlNumeroDocumento.TabIndex = 7;
            ctlNumeroDocumento.TextChanged += new EventHandler(ctlNumeroDocumento_TextChanged);
            ctlNumeroDocumento.KeyDown += new KeyEventHandler(ctlNumeroDocumento_KeyDown);
            ctlNumeroDocumento.Validating += new CancelEventHandler(ctlNumeroDocumento_Validating);
            // 
            // timerCaptura
            // 
            timerCaptura.Tick += new EventHandler(timerCaptura_Tick);
            // 
            // timerIngresoCaps
            // 
            timerIngresoCaps.Tick += new EventHandler(timerIngresoCaps_Tick);
            // 
            // textoOCR
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(ctlNumeroDocumento);
            Name = "textoOCR";
            Size = new Size(121, 22);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        #region Eventos

        public event EventHandler EjecutaPostLecturaCorrecta;
        public event EventHandler EjecutaPostLecturaIncorrecta;
        public event EventHandler LimpiarDataEjecutaLectura;
        public event EventHandler EjecutaTextChanged;
        public event CancelEventHandler EjecutaTextValidating;
        public event KeyEventHandler EjecutaTextKeyDown;
        #endregion

        #region Miembros
        /// <summary>
        /// Static and shared by every instance. It is held as object and cast to IASubscriber at
        /// each use.
        /// </summary>
        private static object Autentic = null;
        private string m_OCRTipoLectora = "";
        private string cadenaSerialPort = "";
        private string m_OCRPuerto = "";
        #endregion

        #region Constructor

        public textoOCR()
        {
            InitializeComponent();
            Disposed += textoOCR_Disposed;
            // Only the first instance built while UseAutenticador is true creates the subscriber.
            // EndInit casts Autentic whenever the flag is true, so the flag must be set before the
            // first instance is constructed.
            if (m_UseAutenticador && Autentic == null)  // se lanza solo una vez , en la primera instancia.
            {
                Autentic = new IASubscriber();
            }
        }

        /// <summary>
        /// The subscriber is static and outlives this control, so the reading handler is detached
        /// here to stop readings reaching a disposed control.
        /// </summary>
        void textoOCR_Disposed(object sender, EventArgs e)
        {
            if (Autentic != null)
            {
                ((IASubscriber)Autentic).EjecutaPostLectura -= new RecibeOCR(textoOCR_EjecutaPostLectura);
            }

        }

        /// <summary>
        /// Counts the non-empty CRLF-separated lines and appends a final CRLF before parsing. For
        /// example "L1\r\nL2" gives a count of 2 and is parsed as "L1\r\nL2\r\n".
        /// </summary>
        void textoOCR_EjecutaPostLectura(object sender, string Cadena)
        {
            m_CantidadDeSaltos = Cadena.Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries).Length;
            EjecutarProcesoCadena(Cadena + "\r\n");
        }

        #endregion
        #region ISupportInitialize Members

        public void BeginInit()
        {
        }

        /// <summary>
        /// Every instance adds its own handlers to the one shared subscriber, so each live instance
        /// receives every authenticator reading.
        /// </summary>
        public void EndInit()
        {
            if (m_UseAutenticador)
            {
                ((IASubscriber)Autentic).EjecutaPostLectura += new RecibeOCR(textoOCR_EjecutaPostLectura);
                ((IASubscriber)Autentic).EjecutaLimpiarDataLecturaAutenticador += LimpiarDataEjecutaLectura;
                ((IASubscriber)Autentic).iniciar(this);
            }
        }

        #endregion

        /// <summary>
        /// Static: this closes the single subscriber used by all instances.
        /// </summary>
        public static void CerrarAutenticador()
        {
            if (Autentic != null)
            {
                ((IASubscriber)Autentic).CerrarAutenticador();
            }

        }

        #region Miembros Estáticos
        static bool m_UseAutenticador;

        public static bool UseAutenticador
        {
            get { return m_UseAutenticador; }
            set { m_UseAutenticador = value; }
        }
        #endregion

        #region Miembros Privados
        // Define el estado de activación de la lectura condicional.
        private bool m_leerOCRB;

        // Define la cantidad de Enter caracteres a capturar.
        private int m_CantidadDeSaltos;

        // Define Las propiedades de la clase maestra de OCR
        private Torbeto.Sim.Interfaz.Comun.MachineReadablePassport.Mrp m_mrpDatosPersona;

        // Puerto de lectura del lector OCR
        private System.IO.Ports.SerialPort port;

        private Color m_textForeColor;
        private bool m_activarLecturaSimple;
        private bool m_onoffOCRB;
        #endregion

        #region Miembros Publicos
        /// <summary>
        /// OCR objeto maestro que contiene toda la cadena procesada de OCR.
        /// </summary> 
        [DefaultValue(null)]
        [Category("Personalizadas")]
        [Description("Objeto MRP conteniendo los datos de la Lectura OCR")]
        public Torbeto.Sim.Interfaz.Comun.MachineReadablePassport.Mrp MrpDatosPersona
        {
            get { return m_mrpDatosPersona; }
            set { m_mrpDatosPersona = value; }
        }

        [Category("Personalizadas")]
        [DefaultValue("")]
        [Description("Texto")]
        public override string Text
        {
            get
            {
                return ctlNumeroDocumento.Text;
            }
            set
            {
                ctlNumeroDocumento.Text = value;
            }
        }


        [Category("Personalizadas")]
        [Description("Fuente")]
        public Font TextFont
        {
            get
            {
                return ctlNumeroDocumento.Font;
            }
            set
            {
                ctlNumeroDocumento.Font = value;
            }
        }

        [Description("ForeColor")]
        [Category("Personalizadas")]
        public Color TextForeColor
        {
            get
            {
                return ctlNumeroDocumento.ForeColor;
            }
            set
            {
                m_textForeColor = value;
            }
        }

        [DefaultValue(false)]
        [Description("Activar la lectura desde lo que se recopilo del OCR")]
        [Category("Personalizadas")]
        public bool ActivarLecturaSimple
        {
            get { return m_activarLecturaSimple; }
            set { m_activarLecturaSimple = value; }
        }

        [DefaultValue(false)]
        [Category("Personalizadas2")]
        [Description("ON OFF OCR")]
        public bool onoffOCRB
        {
            get { return m_onoffOCRB; }
            set { m_onoffOCRB = value; }
        }

        #endregion

        /// <summary>
        /// Set only by the serial path when IdModulo is "SIM-MCM". The other paths parse into
        /// MrpDatosPersona instead.
        /// </summary>
        public string[] MRZ { get; set; }

        #region nuevo
        /// <summary>
        /// Evento de la captura de datos del puerto COM.
        /// </summary>
        /// <param name="sender">Objeto que lanza el evento.</param>
        /// <param name="e">Evento.</param>
        private void port_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // DataReceived is raised on a worker thread of the port, not the UI thread.
            // Subscribers to EjecutaPostLecturaCorrecta may therefore run off the UI thread.
            SerialPort sp = (SerialPort)sender;
            int nBytesRead = 0;
            nBytesRead = sp.BytesToRead;
            char[] nCharArray = new char[nBytesRead];
            int nStrRead = sp.Read(nCharArray, 0, nBytesRead);
            // The bytes are read before this check, so input arriving while onoffOCRB is true is
            // drained and dropped, not kept for later.
            if (m_onoffOCRB)
            {
                return;
            }
            try
            {
                // This module keeps the raw lines in MRZ and signals success with null sender and
                // args, without going through Mrp validation.
                if (Torbeto.Sim.Interfaz.Comun.Globales.IdModulo == "SIM-MCM")
                {
                    // On COM6 every chunk is appended whole; the first and last character of the
                    // assembled reading are dropped once its terminator has arrived.
                    if (sp.PortName == "COM6")
                    {
                        string strReceived = new string(nCharArray, 0, nStrRead);
                        cadenaSerialPort += strReceived;



                        // Si el ultimo caracter recibido es el caracter de termino, entonces continuar , sino no.
                        if (cadenaSerialPort.Length >= 2 && cadenaSerialPort[cadenaSerialPort.Length - 2] == Convert.ToChar(3))
                        {
                            // Drops the first and last character, removes every code-2 character
                            // and each "\r" followed by code 3, then splits into lines on code 16
                            // followed by "\r".
                            MRZ = cadenaSerialPort.Substring(1, cadenaSerialPort.Length - 2).Replace(char.ConvertFromUtf32(2), "").Replace("\r\u0003", "").Split(new string[] { "\u0010\r" }, StringSplitOptions.None);
                            if (EjecutaPostLecturaCorrecta != null)
                            {
                                EjecutaPostLecturaCorrecta(null, null);
                            }
                            // Cleared only once a chunk ends in the terminator, so partial chunks
                            // build up across several events.
                            cadenaSerialPort = "";
                        }
                    }
                    else
                    {

                        string strReceived = new string(nCharArray, 0, nStrRead);
                        cadenaSerialPort += strReceived;
                        // Si el ultimo caracter recibido es el caracter de termino, entonces continuar , sino no.
                        if (nCharArray[nBytesRead - 1] == Convert.ToChar(3))
                        {
                            // Drops the first and the last (terminator) character, then splits on
                            // code 16. A 12-character buffer yields the 10 characters from index
                            // 1.
                            MRZ = cadenaSerialPort.Substring(1, cadenaSerialPort.Length - 2).Split((char)16);
                            if (EjecutaPostLecturaCorrecta != null)
                            {
                                EjecutaPostLecturaCorrecta(null, null);
                            }
                            cadenaSerialPort = "";
                        }
                    }
                }
                else
                {
                    if (sp.PortName == "COM6")
                    {
                        string strReceived = new string(nCharArray, 0, nStrRead);
                        cadenaSerialPort += strReceived;


                        // Si el ultimo caracter recibido es el caracter de termino, entonces continuar , sino no.
                        if (cadenaSerialPort.Length >= 4 && cadenaSerialPort[cadenaSerialPort.Length - 2] == Convert.ToChar(3))
                        {
                            // This path passes the current m_CantidadDeSaltos unchanged; nothing
                            // on the serial path updates it.
                            EjecutarProcesoCadena(cadenaSerialPort.Substring(2, cadenaSerialPort.Length - 4));
                            cadenaSerialPort = "";
                        }
                    }
                    else
                    {

                        string strReceived = new string(nCharArray, 0, nStrRead);
                        cadenaSerialPort += strReceived;
                        // Si el ultimo caracter recibido es el caracter de termino, entonces continuar , sino no.
                        if (nCharArray[nBytesRead - 1] == Convert.ToChar(3))
                        {
                            EjecutarProcesoCadena(cadenaSerialPort.Substring(1, cadenaSerialPort.Length - 2));
                            cadenaSerialPort = "";
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }

        }

        /// <summary>
        /// Must run before ActivarLectura. "KEY" sets both timers to 50 ms. "COM" builds a
        /// 9600-baud 8N1 port and subscribes to it without opening it. Any other value changes
        /// nothing and still returns true. The result is false only if building the port throws.
        /// </summary>
        public bool InicializarLectorOCR(string m_OCRTipoLectora, string m_OCRPuerto)
        {
            this.m_OCRTipoLectora = m_OCRTipoLectora;
            this.m_OCRPuerto = m_OCRPuerto;
            switch (m_OCRTipoLectora)
            {
                case "KEY":
                    timerCaptura.Interval = 50;
                    timerIngresoCaps.Interval = 50;
                    break;
                case "COM":
                    try
                    {
                        port = new SerialPort(m_OCRPuerto, 9600, Parity.None, 8, StopBits.One);
                        port.DataReceived += new SerialDataReceivedEventHandler(port_DataReceived);
                        port.RtsEnable = true;
                        port.DtrEnable = true;

                        if (port.IsOpen)
                        {
                            port.Close();
                        }
                    }
                    catch
                    {
                        return false;
                    }

                    break;
            }

            return true;
        }

        /// <summary>
        /// Habilita la lectura del OCR.
        /// </summary>
        public void ActivarLectura()
        {
            try
            {
                // Se habilita todo el rango para la lectura.
                ctlNumeroDocumento.MaxLength = 0;

                // Se activa la captura OCR-MACHINE
                ctlNumeroDocumento.TipoContenido = TipoContenidoEmum.OCRBIngresoMaquina;

                // Se abre el puerto de datos para recibir el OCR.
                if (m_OCRTipoLectora == "KEY")
                {
                    // No hay Acciones Específicas
                }
                else if (m_OCRTipoLectora == "COM")
                {
                    // SerialPort.Open throws if the port is already open, so it is closed first;
                    // this lets ActivarLectura be called repeatedly.
                    if (port.IsOpen) { port.Close(); }
                    port.Open();
                }

                // Activar la captura OCR normal e inmediatamente provoca la captura de la info del lector OCR.
                m_leerOCRB = true;
                // Keyboard-style readers type into whichever control has focus, so KEY mode
                // depends on this.
                ctlNumeroDocumento.Focus();
            }
            catch (System.Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }

        /// <summary>
        /// Deshabilita la lectura del OCR.
        /// </summary>
        public void DesactivarLectura(TipoContenidoEmum m_tipoContenido, int m_maxLength)
        {
            try
            {
                // se rescata el tamaño del textbox..
                ctlNumeroDocumento.MaxLength = m_maxLength;
                // Lowering MaxLength does not shorten existing text, so the text is cut here. A
                // 44-character line with m_maxLength 9 keeps its first 9 characters. A value of 0
                // empties any text.
                if (ctlNumeroDocumento.Text.Length > ctlNumeroDocumento.MaxLength)
                {
                    ctlNumeroDocumento.Text = ctlNumeroDocumento.Text.Substring(0, ctlNumeroDocumento.MaxLength);
                }

                // Cierra el puerto de lectura (COM o USB) del OCR.
                if (m_OCRTipoLectora == "KEY")
                {
                    // No hay Acciones Específicas
                }
                else if (m_OCRTipoLectora == "COM")
                {
                    if (port.IsOpen) { port.Close(); }
                }

                m_leerOCRB = false;
                ctlNumeroDocumento.Focus();
            }
            catch (System.Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }

        /// <summary>
        /// Cierra el puerto del OCR
        /// </summary>
        public void cerrarPuertoOCR()
        {
            // The port is null-checked, so this can run before InicializarLectorOCR.
            try
            {
                // Cierra el puerto de lectura (COM) del OCR.
                if (m_OCRTipoLectora == "COM")
                {
                    if (port != null && port.IsOpen) { port.Close(); }
                }
                m_leerOCRB = false;
            }
            catch (System.Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }


        /// <summary>
        /// Asigna Texto al control y el foco lo coloca dentro del control asignado.
        /// </summary>
        /// <param name="texto">Texto a asignar e incluir en el campo que esta en foco.</param>
        public void TextoAsignarYSeleccionarlo(string texto)
        {
            // Invoke runs the block on the UI thread, because callers include the serial worker
            // thread. It needs the control's handle to exist. Tag keeps a copy of the assigned
            // text.
            this.Invoke(new EventHandler(delegate
            {
                ctlNumeroDocumento.SelectedText = string.Empty;
                ctlNumeroDocumento.Text = texto;
                ctlNumeroDocumento.ScrollToCaret();
                ctlNumeroDocumento.SelectAll();
                ctlNumeroDocumento.TabToEnter = true;
                ctlNumeroDocumento.Tag = texto;
                ctlNumeroDocumento.TabToEnter = true;
            }));

        }

        /// <summary>
        /// Limpia el Texto y mete el curso en el textbox.
        /// </summary>
        public void TextoLimpiarYFoco()
        {
            this.Invoke(new EventHandler(delegate
            {
                ctlNumeroDocumento.Text = "";
                ctlNumeroDocumento.Tag = "";
                ctlNumeroDocumento.Focus();
                ctlNumeroDocumento.TabToEnter = true;
            }));

            // Invoke is synchronous, so the box is already empty when the data reference is
            // dropped.
            m_mrpDatosPersona = null;

        }

        /// <summary>
        /// Limpia el Texto del Textbox
        /// </summary>
        public void TextoLimpiar()
        {
            this.Invoke(new EventHandler(delegate
            {
                ctlNumeroDocumento.Text = "";
                ctlNumeroDocumento.Tag = "";
            }));


            if (m_mrpDatosPersona != null)
            {
                // Clears Data on the object itself, so anyone still holding it through
                // MrpDatosPersona also sees it emptied.
                m_mrpDatosPersona.Data = null;
            }
            m_mrpDatosPersona = null;
            cadenaSerialPort = "";

        }

        /// <summary>
        ///  Limpia las variables que guardan los datos recopilados por el
        ///  lector OCR.
        /// </summary>
        public void TextoVariablesLimpiar()
        {
            // Unlike TextoLimpiar this leaves the text box untouched and needs no window handle;
            // it also resets the line count.
            m_CantidadDeSaltos = 0;

            if (m_mrpDatosPersona != null)
            {
                m_mrpDatosPersona.Data = null;
            }
            m_mrpDatosPersona = null;
            cadenaSerialPort = "";
        }

        #endregion

        #region Override

        public void OnEjecutaPostLecturaCorrecta(textoOCR control)
        {

        }

        public void OnEjecutaPostLecturaIncorrecta(textoOCR control)
        {

        }
        public void OnEjecutaTextChanged(textoOCR control)
        {

        }
        public void OnEjecutaTextValidating(textoOCR control)
        {

        }
        public void OnEjecutaTextKeyDown(textoOCR control)
        {

        }

        public void OnLimpiarDataEjecutaLectura(textoOCR control)
        {

        }

        #endregion

        #region Métodos Privados
        /// <summary>
        /// Metodo para Procesar los datos resibidos al terminar de capturar el OCR.
        /// </summary>
        /// <param name="cadenaOCR">Datos rescatados por el lector OCR.</param>
        private bool EjecutarProcesoCadena(string cadenaOCR)
        {
            // Se analiza la cadena, para asignar los distintos datos en sus respectivas
            //  propiedades.
            if (cadenaOCR.Length < 20 && m_CantidadDeSaltos == 1) // parche para poder leer la segunda linea de los DNI, pala que es la foto despúes en el lector OCR.
            {
                // Reached when the text is under 20 characters and exactly one line break has been
                // counted. Nothing is parsed, the count restarts, and true is returned without
                // raising either event.
                m_CantidadDeSaltos = 0;
                SendKeys.Send("\t");

                ctlNumeroDocumento.TabToEnter = true;

                return true;
            }
            // Se genera la información que genera el lector ocr (sin errores)
            m_mrpDatosPersona = new Torbeto.Sim.Interfaz.Comun.MachineReadablePassport.Mrp();
            // The line count is passed as a string. On both outcomes the count goes back to 0
            // before the matching event is raised.
            if (m_mrpDatosPersona.Procesar(cadenaOCR, m_CantidadDeSaltos.ToString()))
            {
                m_CantidadDeSaltos = 0;

                // y se ejecuta la invocacion al evento post lectura para que pueda ser indexado en el sistema
                // y ser usada de manera transparente o generica.
                if (EjecutaPostLecturaCorrecta != null) { EjecutaPostLecturaCorrecta(this, new EventArgs()); }

                // Se retorna con exito,  el proceso.
                return true;
            }
            else
            {

                // Mostrar un mensaje con los errores encontrados en la información procesada por el OCR.
                MessageBox.Show(this.Parent, ""
                    + (m_mrpDatosPersona.ErrDescription == "" ? "" : "Error de Procesamiento: " + m_mrpDatosPersona.ErrDescription + "\r\n")
                    + (m_mrpDatosPersona.Data.ErrDescription == "" ? "" : "Error: " + m_mrpDatosPersona.Data.ErrDescription + "\r\n")
                    + (m_mrpDatosPersona.Data.CantidadErrores == 0 ? "" : "Caracteres mal leidos: " + m_mrpDatosPersona.Data.CantidadErrores.ToString())
                    , "Errores encontrados",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);

                // The error message is modal and is shown before the box is cleared and the
                // failure event raised. It reads Data, so Procesar must leave Data set even when
                // it fails.
                this.Invoke(new EventHandler(delegate
                {
                    ctlNumeroDocumento.Text = "";
                    ctlNumeroDocumento.Tag = "";
                    ctlNumeroDocumento.Focus();
                    ctlNumeroDocumento.TabToEnter = true;
                }));

                // Cleared before EjecutaPostLecturaIncorrecta, so handlers of that event see
                // MrpDatosPersona as null.
                m_mrpDatosPersona = null;

                m_CantidadDeSaltos = 0;

                // y se ejecuta la invocacion al evento post lectura para que pueda ser indexado en el sistema
                // y ser usada de manera transparente o generica.
                if (EjecutaPostLecturaIncorrecta != null) { EjecutaPostLecturaIncorrecta(this, new EventArgs()); }

                // Se retorna sin exito en el proceso.
                return false;

            }
        }

        /// <summary>
        /// Verifica los distintos KeyDown que se ejecuta sobre el textbox del OCR, para asegurar
        /// y verificar que no se ejecute nunca la captura manual de información, si no que solo
        /// usar la lectura automática del lector OCR.
        /// </summary>
        /// <param name="sender">Objeto TextBox que dispara el evento de eescucha.</param>
        /// <param name="e">Evento.</param>
        private void ctlNumeroDocumento_KeyDown(object sender, KeyEventArgs e)
        {
            // Rescata el puntero interno del control.
            TextBox myTextControl = (TextBox)sender;

            // Si es lectura OCR activada por programa se puede seguir con la ejecución del código de captura.
            if (m_leerOCRB && myTextControl.Text.Trim() != "")
            {
                // Si es un tipo KEY se hacen algunas verificaciones extra.
                if (m_OCRTipoLectora == "KEY")
                {
                    // Stays off for the rest of an active KEY read. TextChanged turns it back on
                    // when the box empties, and the else branch below does so when reading is
                    // inactive.
                    ctlNumeroDocumento.TabToEnter = false;
                    // Si se captura el Retorno de Carro.
                    if (e.KeyCode == Keys.Return)
                    {
                        // Se suma al contador de retornos de carro.
                        if (myTextControl.Text.Length > 0)
                        {
                            ++m_CantidadDeSaltos;
                        }

                        // Si se tiene una cantidad de termino de linea mayor a cero se da inicio
                        //  a la ejecución del proceso completo.
                        if (m_CantidadDeSaltos != 0)
                        {
                            // Setting Enabled to true on a running timer does not restart it. Any
                            // key other than Enter turns it off, so parsing happens on the first
                            // tick after an Enter.
                            timerCaptura.Enabled = true;
                            timerIngresoCaps.Enabled = false;
                        }
                    }
                    else
                    {
                        // Se deshabilitan los timers para la captura de datos.
                        timerCaptura.Enabled = false;
                        timerIngresoCaps.Enabled = false;

                        // Se verifica que solo se puedan tener caracteres alpha numericos.
                        Regex rx = new Regex("[^a-zA-Z0-9]");
                        // If the text already holds a character outside A-Z, a-z, 0-9 (for example
                        // '<' or a space) and the key is not an editing or navigation key, the
                        // second timer parses without waiting for Enter.
                        if (rx.IsMatch(myTextControl.Text) && e.KeyCode != Keys.Return && e.KeyCode != Keys.Down
                            && e.KeyCode != Keys.Up && e.KeyCode != Keys.Left && e.KeyCode != Keys.Right && e.KeyCode != Keys.Delete
                            && e.KeyCode != Keys.Insert && e.KeyCode != Keys.Home && e.KeyCode != Keys.End && e.KeyCode != Keys.Shift && e.KeyCode != Keys.ShiftKey &&
                            e.KeyCode != Keys.Prior && e.KeyCode != Keys.PageDown && e.KeyCode != Keys.Next && e.KeyCode != Keys.PageDown
                            && e.KeyCode != Keys.Back && e.KeyCode != Keys.Menu)
                        {
                            timerIngresoCaps.Enabled = true;
                        }
                    }
                }
            }
            else
            {
                // With reading off or the box blank, both timers are stopped so a pending tick
                // cannot parse stale text.
                if (!m_leerOCRB)
                {
                    ctlNumeroDocumento.TabToEnter = true;
                }
                timerCaptura.Enabled = false;
                timerIngresoCaps.Enabled = false;
            }

            if (EjecutaTextKeyDown != null)
            {
                EjecutaTextKeyDown(this, e);
            }
            // Raises this control's own KeyDown with the inner box's args, after
            // EjecutaTextKeyDown. Subscribers to both therefore share one args object.
            base.OnKeyDown(e);
        }

        /// <summary>
        /// Rescata un evento en el cambio del Texto, esto se implementa
        /// para poder tener el control sobre el control y poder verificar
        /// algunas cosas antes de que se disparen los eventos.
        /// </summary>
        /// <param name="sender">Objeto de disparo del evento.</param>
        /// <param name="e">Evento asociado.</param>
        private void ctlNumeroDocumento_TextChanged(object sender, EventArgs e)
        {
            if (m_leerOCRB)
            {
                TextBox myTextControl = (TextBox)sender;
                // Limpia los valores para validar si el textbox se encuentra vacio.
                if (myTextControl.Text.Length == 0)
                {
                    timerCaptura.Enabled = false;
                    timerIngresoCaps.Enabled = false;
                    // Emptying the box ends the read cycle. Tag, the line count and both timers
                    // are reset, so the next input starts a fresh read.
                    myTextControl.Tag = null;
                    m_CantidadDeSaltos = 0;
                    ctlNumeroDocumento.TabToEnter = true;
                }
            }
            if (EjecutaTextChanged != null)
            {
                EjecutaTextChanged(this, e);
            }
            // Raises this control's TextChanged, which matches Text being passed through to the
            // inner box.
            base.OnTextChanged(e);
        }

        /// <summary>
        /// Rescata un evento en la validación del control.
        /// </summary>
        /// <param name="sender">Objeto de disparo del evento.</param>
        /// <param name="e">Evento asociado.</param>
        private void ctlNumeroDocumento_Validating(object sender, CancelEventArgs e)
        {
            if (EjecutaTextValidating != null) { EjecutaTextValidating(this, e); }

        }

        /// <summary>
        /// Rescata un evento en el cambio del tiempo del timer, por si este termino
        /// de manera forzada.
        /// </summary>
        /// <param name="sender">Objeto de disparo del evento.</param>
        /// <param name="e">Evento asociado.</param>
        private void timerIngresoCaps_Tick(object sender, EventArgs e)
        {
            // Both timers stop before parsing. The failure path shows a modal message, and its
            // message loop could otherwise deliver more ticks and parse the same text again.
            timerCaptura.Enabled = false;
            timerIngresoCaps.Enabled = false;

            EjecutarProcesoCadena(ctlNumeroDocumento.Text);

        }

        /// <summary>
        /// Rescata un evento en el cambio del tiempo del timer, por si este termino de manera
        /// normal... o sea no capturo antes de que se acabara el timer del ingreso manual de 
        /// caracteres. Este metodo también tiene incorporado el proceso de mostrar los mensajes
        /// de error al ejecutar el proceso de lectura de los caracteres recopilados.
        /// </summary>
        /// <param name="sender">Objeto de disparo del evento.</param>
        /// <param name="e">Evento asociado.</param>
        private void timerCaptura_Tick(object sender, EventArgs e)
        {
            // Same work as timerIngresoCaps_Tick; the two timers differ only in what starts them
            // in ctlNumeroDocumento_KeyDown.
            timerCaptura.Enabled = false;
            timerIngresoCaps.Enabled = false;

            EjecutarProcesoCadena(ctlNumeroDocumento.Text);

        }
        #endregion

        #region Overrides
        /// <summary>
        /// Evento que se activa y se ejecuta cuando es destruido el manejador de ventanas.
        /// </summary>
        protected override void DestroyHandle()
        {
            // Closes the port with the handle, because the serial path calls Invoke, which needs a
            // live handle.
            if (m_OCRTipoLectora == "COM")
            {
                if (port != null && port.IsOpen) { port.Close(); }
            }
            base.DestroyHandle();
        }

        /// <summary>
        /// Evento usado para la valdiación de caracteres alpha númericos validos.
        /// </summary>
        /// <param name="e">Evento que se ejecuta cuando se provoca un KeyPress.</param>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // Letters, digits, separators and control characters such as Backspace and Enter get
            // through; every other character is marked handled.
            if (!char.IsLetterOrDigit(e.KeyChar)
                && !char.IsSeparator(e.KeyChar)
                && !char.IsControl(e.KeyChar))
            {
                //Evita que un caracter no válido llegue al control.  
                e.Handled = true;
            }
        }

        #endregion




    }
}
