/*
 * Keeps the application's settings as static fields mirrored in the Windows registry, with one
 * property per setting. Iniciar loads every field once. Workstation settings come from
 * Software\SIM on the local machine. Per-user settings come from Software\SIM of the current user,
 * then from the machine's Software\SIM\Default key, then from a literal. After that, getters only
 * return fields and never touch the registry, while every setter writes straight back through
 * SetTodos for workstation settings or SetUsuario for per-user ones. Values pass through Convert
 * on the way in, so the stored registry type, DWORD or text, only has to be convertible. Iniciar
 * must run first, and a change saved by another process is seen only after Iniciar runs again.
 */
using System;
using System.Drawing;
using Microsoft.Win32;

namespace Torbeto.Sim.Interfaz.Comun
{
	/// <summary>
	/// Summary description for Configuracion.
	/// </summary>
	public class Configuracion
	{
		/// <summary>
		/// Holds every setting as a static field, so one copy serves the whole process. The fields
		/// stay at their type defaults until Iniciar has run. Workstation-wide values live under
		/// Software\SIM in HKEY_LOCAL_MACHINE, per-user values under Software\SIM in
		/// HKEY_CURRENT_USER, and defaults for per-user values under Software\SIM\Default in
		/// HKEY_LOCAL_MACHINE.
		/// </summary>
		private static bool _ActiveDirectory;
		/// <summary>
		/// A workstation flag loaded from the machine key with a fallback of 0, so a missing value
		/// reads as false.
		/// </summary>
		private static bool _CambiarResolucion;
		private static bool _CanalSeguro;
		private static bool _huellero;
		/// <summary>
		/// Per-user, unlike the workstation settings declared around it. Iniciar reads it from the
		/// user key, then Default, then a literal host, and the setter goes through SetUsuario.
		/// </summary>
		private static string _IMGServer;
		/// <summary>
		/// Workstation text read only from the machine key, never from Default, so a Default preset
		/// under this name has no effect.
		/// </summary>
		private static string _OCRPuerto;
		private static string _OCRTipoLectora;
		private static string _RutaAutenticador;
		private static string _Servidor;
		private static string _ServidorRQ;
		/// <summary>
		/// Workstation movement type. Besides its own property, it decides what
		/// TipoMovimientoActual returns, and only the value "A" lets the per-user choice through.
		/// When it is missing it loads as "0", which TipoMovimientoActual then returns as it is.
		/// </summary>
		private static string _TipoMovimiento;
		/// <summary>
		/// Kept and saved even while a non-"A" workstation type hides it, so switching the
		/// workstation to "A" brings back the last choice the user saved.
		/// </summary>
		private static string _TipoMovimientoActual;
		private static bool _UseAutenticador;
		/// <summary>
		/// Declared among the workstation settings but stored per user through SetUsuario. When
		/// neither the user key nor Default holds it, it loads as the text "0".
		/// </summary>
		private static string _sInicialesJefe;
		private static bool _AutomaticoFirma;
		private static bool _AutomaticoFoto;
		private static bool _AutomaticoHuella;
		/// <summary>
		/// Stored per user as a DWORD. Iniciar passes it through Convert.ToInt32, so a text value
		/// such as "20" entered by hand also loads, as 20.
		/// </summary>
		private static int _BrilloFoto;
		private static int _ExposureCompensation;
			
		/// <summary>
		/// Per-user text. When neither the user key nor Default holds a value, it loads as "0".
		/// </summary>
		private static string _Director;
		private static string _SubDirector;
		private static string _DirectorGeneral;
		/// <summary>
		/// Per-user integers saved as DWORDs. After Iniciar each is 0 when neither the user key nor
		/// Default has a value.
		/// </summary>
		private static int _xInicial;
		private static int _yInicial;
		private static int _ZoomPos;

		private static bool _AnuSelRevisor;
		private static bool _BuscarPeruanoOCRLimpiarCaracterNoValDNI;
		private static bool _BuscarPeruanoOCRLimpiarCaracterNoValNombres;
		private static bool _BuscarRevisorAutomatico;
		private static bool _BusquedaAutoDNI;
		private static bool _BusquedaAutoPAS;
		private static bool _BusquedaNomApeAuto;
		private static bool _BusquedaNomApeAutoOCR;
		private static bool _BusquedaOCRDefecto;
		private static bool _BusquedaOCRDefectoAsociacion;
		private static bool _BusquedaOCRDefectoEntrega;
		private static bool _BusquedaOCRDefectoTramite;
		private static bool _BusquedaPeruanoMostrarFoto;
		private static bool _CierreAutomaticoBusqueda;
		/// <summary>
		/// After Iniciar the colour fields hold Color.FromArgb results. Comparing one with a named
		/// colour such as Color.Black with Equals or == gives false even when the ARGB values
		/// match, so compare ToArgb results instead.
		/// </summary>
		private static Color _ColorFuenteBusqueda;
		private static Color _ColorFuenteRegPers;
		private static Color _ColorPantallaNuevo;
		private static Color _ColorPantallaRevalidado;
		private static Color _ColorPantallaAnulado;
		private static bool _ConservarDireccionTelefono;
		private static bool _ConservarValorDniPasNuevo;
		private static string _DefectoEstadoCivil;
		private static bool _DefectoFechaNacimientoActual;
		private static string _DispositivoFoto;
		private static string _DispositivoHuella;
		private static bool _EntregaAutomaticaPas;
		private static string _EstadoBuscarPersona;
		private static Color _FormularioF001Color;
		private static string _FrmPersonaBuscar_BuscarPor;
		private static string _FrmPersonaBuscar_Siempre;
		private static bool _ImpresionEfectoCola;
		private static bool _ImpresionEfectoCola1;
		private static int _ImpresionMaxPasaporte;
		private static int _ImpresionMinPasaporte;
		private static bool _ImpresionPasProvincias;
		private static string _ImpresoraEtapaImpresion;
		private static string _ImpresoraEtapaRegDatos;
		private static bool _ImprimirTraAnuAutomaticos;
		/// <summary>
		/// Floats are saved as text from float.ToString and read back by Convert.ToSingle, both in
		/// the current culture. A value round-trips on one desk, but text written under a culture
		/// with another decimal separator can load wrong or throw.
		/// </summary>
		private static float _LaminaMIzquierda;
		private static float _LaminaMIzquierdaRev;
		private static float _LaminaMSuperior;
		private static float _LaminaMSuperiorRev;
		private static bool _LaminaVerGuias;
		private static bool _lectorocrusb;
		private static bool _MigracionMostrarFotoYFirma;
		/// <summary>
		/// A per-user flag, so one user of the workstation can have it on while another has it off.
		/// </summary>
		private static bool _ModoDesconectado;
		private static bool _MostrarRecibosF001;
		private static float _PorcentajeOpacImgFantasma;
		private static bool _PreguntarImpTramImpresion;
		private static float _ProporcionLamina;
		private static string _ReporteColaBasar;
		/// <summary>
		/// A float, unlike _TamañoFuenteRegPers below, which is an int. The first is saved as text
		/// and the second as a DWORD.
		/// </summary>
		private static float _TamañoFuenteBusqueda;
		private static int _TamañoFuenteRegPers;
		private static int _TipoTramiteImpresion;
		private static string _TramiteAnulacionMostrar;
		private static int _UltimaBusqCola;
		private static bool _VerGuiasLamina;
		

		/// <summary>
		/// The notification settings from here to _TopAlertas are all per-user, read from the user
		/// key with Default as fallback.
		/// </summary>
		private static bool _mostrarAlertas;
		private static bool _mostrarAlertasMessenger;
		private static string _ServidorExchange;
		private static string _ServidorSMTP;
		private static bool _Sonido;
		private static string _sonidoAlerta;
		private static int _TiempoConsultaAlerta;
		private static int _TiempoConsultaCerrarAlerta;
		private static int _TopAlertas;

		/// <summary>
		/// All settings from here to the end of the list are per-user. The exceptions are
		/// _LectorDocumento, _CapturaBiometrica, _RutaImagenDefault and _ScannerIp, which are
		/// workstation values written through SetTodos.
		/// </summary>
		private static bool _BuscarPersonaConFechaNac;
		private static bool _BusquedaHabilitarAprox;
		private static Color _ColorPersonaPrincipal;
		private static Color _ColorPersonaSecundaria;
		/// <summary>
		/// Per-user text. When unset in both keys it loads as "0".
		/// </summary>
		private static string _DocControlPorDefecto;
		private static bool _HabilitaModoSITA;
		private static bool _HabilitarLugarEntrada;
		private static bool _HabilitarPasProdes;
		private static bool _IngresarNumeroVuelo;
		private static string _PaisProdesDefecto;
		private static bool _RegistroMovDuplicados;
		/// <summary>
		/// The only integer among the st-prefixed settings. The others are flags or text.
		/// </summary>
		private static int _stFocusCiaA;
		private static bool _stMMRSelAlojamiento;
		private static bool _stMMRSelCalidadMigratoria;
		private static bool _stMMRSelCiaTransporte;
		private static bool _stMMRSelEstadoCivil;
		private static bool _stMMRSelMotivoViaje;
		private static bool _stMMRSelNacionalidad;
		private static bool _stMMRSelOcupacion;
		private static bool _stMMRSelPaisMovimiento;
		private static bool _stMMRSelPaisNacimiento;
		private static bool _stMMRSelPaisResidencia;
		private static bool _stMMRSelTipoDocControl;
		private static bool _stMMRSelTipoDocumento;
		private static string _stTipoDocControl;
		private static bool _stTripulantes;
		private static string _stViaTranspDefault;
		private static string _TipoDocViajePorDefecto;
		private static string _SonidoRQ;

        /// <summary>
        /// Falls back to 12 when neither key has a value. A stored 0 is kept as 0, because the
        /// fallback applies only to a missing value.
        /// </summary>
        private static int _horasTurnoInspectorCMP;

        /// <summary>
        /// When missing in both keys it loads as an empty string, not as "0" like most text
        /// settings.
        /// </summary>
        private static string _parametrosPosicionIMAGEN;
        private static string _codArea;
        
        private static bool _guardaImagenEnPC;
        private static int _tempoImagenTAM;
        private static bool _consultarALLMMImagen;

        private static string _MCAFirmaEncargado;

        /// <summary>
        /// Workstation text read from the machine key first and then from Default, like
        /// _CapturaBiometrica and _RutaImagenDefault. The workstation settings loaded at the start
        /// of Iniciar never consult Default.
        /// </summary>
        private static string _LectorDocumento;

        /// <summary>
        /// Per-user text. When unset in both keys it loads as "0".
        /// </summary>
        private static string _InmJefeGerSMJZ;
        private static string _CapturaBiometrica;
        private static string _RutaImagenDefault;
        private static string _InmSubDirGerSMJZ;

        /// <summary>
        /// Workstation text loaded only from the machine key, with no Default fallback. When
        /// missing it reads as "0".
        /// </summary>
        private static string _ScannerIp;
        private static string _MCACargoEncargado;
        private static string _MCAFirmaEncargadoOficio;
        private static string _MCACargoEncargadoOficio;

        /// <summary>
        /// Not read or written anywhere in this class.
        /// </summary>
        private static string simKey;

		// Parámetros generales

		public static bool ActiveDirectory
        {
			get { return _ActiveDirectory; }
			set {
				_ActiveDirectory = value;
				// The field is updated before the registry write, so if the write throws, the
				// in-memory value already holds the new setting.
				SetTodos("ActiveDirectory", value);
			}
		}

		/// <summary>
		/// The setter writes the bool as the text "True" or "False", which Convert.ToBoolean in
		/// Iniciar reads back. A DWORD preset by hand also works, since 0 and non-zero convert too.
		/// </summary>
		public static bool CambiarResolucion
		{
			get { return _CambiarResolucion; }
			set {
				_CambiarResolucion = value;
				SetTodos("CambiarResolucion", value);
			}
		}

		public static bool CanalSeguro
		{
			get { return _CanalSeguro; }
			set {
				_CanalSeguro = value;
				SetTodos("CanalSeguro", value);
			}
		}

		public static bool huellero
		{
			get { return _huellero; }
			set {
				_huellero = value;
				SetTodos("huellero",value);
			}
		}

		public static bool UseAutenticador
		{
			get { return _UseAutenticador; }
			set {
				_UseAutenticador = value;
				SetTodos("UseAutenticador", value);
			}
		}


		/// <summary>
		/// A null value is stored in the field first, then SetValue throws ArgumentNullException.
		/// The field keeps null and the registry keeps the old text.
		/// </summary>
		public static string OCRPuerto
		{
			get { return _OCRPuerto; }
			set { _OCRPuerto = value;
				SetTodos("OCRPuerto", value);
			}
		}

		public static string OCRTipoLectora
		{
			get { return _OCRTipoLectora; }
			set {
				_OCRTipoLectora = value;
				SetTodos("OCRTipoLectora", value);
			}
		}

		public static string RutaAutenticador
		{
			get { return _RutaAutenticador; }
			set { 
				_RutaAutenticador = value;
				SetTodos("RutaAutenticador",value);
			}
		}

		public static string Servidor
		{
			get { return _Servidor; }
			set {
				_Servidor = value;
				SetTodos("Servidor", value);
			}
		}

		/// <summary>
		/// Stored beside Servidor in the machine key, so every user of the workstation shares both
		/// values.
		/// </summary>
		public static string ServidorRQ
		{
			get { return _ServidorRQ; }
			set { 
				_ServidorRQ = value;
				SetTodos("ServidorRQ", value);
			}
		}

		/// <summary>
		/// TipoMovimientoActual reads this field. Setting it to anything but "A" hides the per-user
		/// current type at once, and setting it to "A" shows that type again.
		/// </summary>
		public static String TipoMovimiento
		{
			get { return _TipoMovimiento; }
			set {
				_TipoMovimiento = value; 
				// The value is written as stTipoCtrlIngreso and also as TipoMovimiento, the name
				// Iniciar reads.
				SetTodos("stTipoCtrlIngreso", value);
				SetTodos("TipoMovimiento", value); }
		}

        public static Int32 BrilloFoto
        {
            get { return _BrilloFoto; }
            // The registry write happens before the field update, so if SetUsuario throws, the
            // field keeps its previous value. The old field value is passed only for the equality
            // check in SetUsuario.
            set { SetUsuario("BrilloFoto", value,_BrilloFoto); _BrilloFoto = value; }
        }

        public static Int32 ExposureCompensation
        {
            get { return _ExposureCompensation; }
            set { SetUsuario("ExposureCompensation", value,_ExposureCompensation); _ExposureCompensation = value; }
        }

        /// <summary>
        /// Per-user despite sitting under the general heading: both the setter and Iniciar use the
        /// user key.
        /// </summary>
        public static Int32 xInicial
		{
			get { return _xInicial; }
			set { SetUsuario("xInicial", value,_xInicial); _xInicial = value; }
		}

		public static Int32 yInicial
		{
			get { return _yInicial; }
			set { SetUsuario("yInicial", value,_yInicial); _yInicial = value; }
		}

		public static Int32 ZoomPos
		{
			get { return _ZoomPos; }
			set { SetUsuario("ZoomPos", value,_ZoomPos); _ZoomPos = value; }
		}


		// Parámetros de usuario

		//Configuración general
		
		public static string TipoMovimientoActual
		{
			get
			{
				// When the workstation movement type is "A", the per-user current type (default
				// "E") decides. Any other workstation type overrides the user choice. For example,
				// TipoMovimiento "S" returns "S" whatever TipoMovimientoActual holds.
				return _TipoMovimiento == "A" ? _TipoMovimientoActual : _TipoMovimiento;
			}
			// Written per user, under the user key where Iniciar looks for it first.
			set { SetUsuario("TipoMovimientoActual", value, _TipoMovimientoActual); _TipoMovimientoActual = value; }
		}

		/// <summary>
		/// Iniciar reads this value with a direct (string) cast, so it must stay REG_SZ. SetUsuario
		/// keeps it that way because the argument is a string.
		/// </summary>
		public static string IMGServer
		{
			get { return _IMGServer; }
			set { SetUsuario("IMGServer", value, _IMGServer); _IMGServer = value; }
		}

		/// <summary>
		/// Cast directly like IMGServer. When missing in both keys it becomes an empty string, not
		/// "0".
		/// </summary>
		public static string SonidoRQ
		{
			get { return _SonidoRQ; }
			set { SetUsuario("SonidoRQ", value, _SonidoRQ); _SonidoRQ = value; }
		}

		//Configuración avanzada

		public static bool AutomaticoFirma
		{
			get { return _AutomaticoFirma; }
			// The bool is boxed afresh for each argument, so SetUsuario's reference check never
			// matches for value types. Every assignment writes, even true over true.
			set { SetUsuario("AutomaticoFirma", value, _AutomaticoFirma); _AutomaticoFirma = value; }
		}

		public static bool AutomaticoFoto
		{
			get { return _AutomaticoFoto; }
			set { SetUsuario("AutomaticoFoto", value, _AutomaticoFoto); _AutomaticoFoto = value; }
		}

		public static bool AutomaticoHuella
		{
			get { return _AutomaticoHuella; }
			set { SetUsuario("AutomaticoHuella", value, _AutomaticoHuella); _AutomaticoHuella = value; }
		}


		public static bool AnuSelRevisor
		{
			get { return _AnuSelRevisor; }
			set { SetUsuario("AnuSelRevisor", value, _AnuSelRevisor); _AnuSelRevisor = value; }
		}

		public static bool BuscarPeruanoOCRLimpiarCaracterNoValDNI
		{
			get { return _BuscarPeruanoOCRLimpiarCaracterNoValDNI; }
			set { SetUsuario("BuscarPeruanoOCRLimpiarCaracterNoValDNI", value, _BuscarPeruanoOCRLimpiarCaracterNoValDNI); _BuscarPeruanoOCRLimpiarCaracterNoValDNI = value; }
		}

		public static bool BuscarPeruanoOCRLimpiarCaracterNoValNombres
		{
			get { return _BuscarPeruanoOCRLimpiarCaracterNoValNombres; }
			set { SetUsuario("BuscarPeruanoOCRLimpiarCaracterNoValNombres", value, _BuscarPeruanoOCRLimpiarCaracterNoValNombres); _BuscarPeruanoOCRLimpiarCaracterNoValNombres = value; }
		}

		
		public static bool BuscarRevisorAutomatico
		{
			get { return _BuscarRevisorAutomatico; }
			set { SetUsuario("BuscarRevisorAutomatico", value, _BuscarRevisorAutomatico); _BuscarRevisorAutomatico = value; }
		}

		public static bool BusquedaAutoDNI
		{
			get { return _BusquedaAutoDNI; }
			set { SetUsuario("BusquedaAutoDNI", value, _BusquedaAutoDNI); _BusquedaAutoDNI = value; }
		}

		public static bool BusquedaAutoPAS
		{
			get { return _BusquedaAutoPAS; }
			set { SetUsuario("BusquedaAutoPAS", value, _BusquedaAutoPAS); _BusquedaAutoPAS = value; }
		}

		public static bool BusquedaNomApeAuto
		{
			get { return _BusquedaNomApeAuto; }
			set { SetUsuario("BusquedaNomApeAuto", value, _BusquedaNomApeAuto); _BusquedaNomApeAuto = value; }
		}

		public static bool BusquedaNomApeAutoOCR
		{
			get { return _BusquedaNomApeAutoOCR; }
			set { SetUsuario("BusquedaNomApeAutoOCR", value, _BusquedaNomApeAutoOCR); _BusquedaNomApeAutoOCR = value; }
		}

		public static bool BusquedaOCRDefecto
		{
			get { return _BusquedaOCRDefecto; }
			set { SetUsuario("BusquedaOCRDefecto", value, _BusquedaOCRDefecto); _BusquedaOCRDefecto = value; }
		}

		public static bool BusquedaOCRDefectoAsociacion
		{
			get { return _BusquedaOCRDefectoAsociacion; }
			set { SetUsuario("BusquedaOCRDefectoAsociacion", value, _BusquedaOCRDefectoAsociacion); _BusquedaOCRDefectoAsociacion = value; }
		}

		public static bool BusquedaOCRDefectoEntrega
		{
			get { return _BusquedaOCRDefectoEntrega; }
			set { SetUsuario("BusquedaOCRDefectoEntrega", value, _BusquedaOCRDefectoEntrega); _BusquedaOCRDefectoEntrega = value; }
		}

		public static bool BusquedaOCRDefectoTramite
		{
			get { return _BusquedaOCRDefectoTramite; }
			set { SetUsuario("BusquedaOCRDefectoTramite", value, _BusquedaOCRDefectoTramite); _BusquedaOCRDefectoTramite = value; }
		}

		public static bool BusquedaPeruanoMostrarFoto
		{
			get { return _BusquedaPeruanoMostrarFoto; }
			set { SetUsuario("BusquedaPeruanoMostrarFoto", value, _BusquedaPeruanoMostrarFoto); _BusquedaPeruanoMostrarFoto = value; }
		}

		public static bool CierreAutomaticoBusqueda
		{
			get { return _CierreAutomaticoBusqueda; }
			set { SetUsuario("CierreAutomaticoBusqueda", value, _CierreAutomaticoBusqueda); _CierreAutomaticoBusqueda = value; }
		}

		public static bool ConservarDireccionTelefono
		{
			get { return _ConservarDireccionTelefono; }
			set { SetUsuario("ConservarDireccionTelefono", value, _ConservarDireccionTelefono); _ConservarDireccionTelefono = value; }
		}

		public static bool ConservarValorDniPasNuevo
		{
			get { return _ConservarValorDniPasNuevo; }
			set { SetUsuario("ConservarValorDniPasNuevo", value, _ConservarValorDniPasNuevo); _ConservarValorDniPasNuevo = value; }
		}

		public static bool DefectoFechaNacimientoActual
		{
			get { return _DefectoFechaNacimientoActual; }
			set { SetUsuario("DefectoFechaNacimientoActual", value, _DefectoFechaNacimientoActual); _DefectoFechaNacimientoActual = value; }
		}

		public static bool EntregaAutomaticaPas
		{
			get { return _EntregaAutomaticaPas; }
			set { SetUsuario("EntregaAutomaticaPas", value, _EntregaAutomaticaPas); _EntregaAutomaticaPas = value; }
		}

		public static bool ImpresionEfectoCola
		{
			get { return _ImpresionEfectoCola; }
			set { SetUsuario("ImpresionEfectoCola", value, _ImpresionEfectoCola); _ImpresionEfectoCola = value; }
		}

		public static bool ImpresionEfectoCola1
		{
			get { return _ImpresionEfectoCola1; }
			set { SetUsuario("ImpresionEfectoCola1", value, _ImpresionEfectoCola1); _ImpresionEfectoCola1 = value; }
		}

		public static bool ImpresionPasProvincias
		{
			get { return _ImpresionPasProvincias; }
			set { SetUsuario("ImpresionPasProvincias", value, _ImpresionPasProvincias); _ImpresionPasProvincias = value; }
		}

		public static bool ImprimirTraAnuAutomaticos
		{
			get { return _ImprimirTraAnuAutomaticos; }
			set { SetUsuario("ImprimirTraAnuAutomaticos", value, _ImprimirTraAnuAutomaticos); _ImprimirTraAnuAutomaticos = value; }
		}

		public static bool LaminaVerGuias
		{
			get { return _LaminaVerGuias; }
			set { SetUsuario("LaminaVerGuias", value, _LaminaVerGuias); _LaminaVerGuias = value; }
		}

		/// <summary>
		/// Per-user, while the other OCR reader settings, OCRPuerto and OCRTipoLectora, are
		/// workstation-wide.
		/// </summary>
		public static bool lectorocrusb
		{
			get { return _lectorocrusb; }
			set { SetUsuario("lectorocrusb", value, _lectorocrusb); _lectorocrusb = value; }
		}

		public static bool MigracionMostrarFotoYFirma
		{
			get { return _MigracionMostrarFotoYFirma; }
			set { SetUsuario("MigracionMostrarFotoYFirma", value, _MigracionMostrarFotoYFirma); _MigracionMostrarFotoYFirma = value; }
		}

		public static bool ModoDesconectado
		{
			get { return _ModoDesconectado; }
			set { SetUsuario("ModoDesconectado", value, _ModoDesconectado); _ModoDesconectado = value; }
		}

		public static bool MostrarRecibosF001
		{
			get { return _MostrarRecibosF001; }
			set { SetUsuario("MostrarRecibosF001", value, _MostrarRecibosF001); _MostrarRecibosF001 = value; }
		}

		public static bool PreguntarImpTramImpresion
		{
			get { return _PreguntarImpTramImpresion; }
			set { SetUsuario("PreguntarImpTramImpresion", value, _PreguntarImpTramImpresion); _PreguntarImpTramImpresion = value; }
		}

		public static bool VerGuiasLamina
		{
			get { return _VerGuiasLamina; }
			set { SetUsuario("VerGuiasLamina", value, _VerGuiasLamina); _VerGuiasLamina = value; }
		}


		// Ajustes de notificación
		public static bool mostrarAlertas
		{
			get { return _mostrarAlertas; }
			set { SetUsuario("mostrarAlertas", value, _mostrarAlertas); _mostrarAlertas = value; }
		}

		public static bool mostrarAlertasMessenger
		{
			get { return _mostrarAlertasMessenger; }
			set { SetUsuario("mostrarAlertasMessenger", value, _mostrarAlertasMessenger ); _mostrarAlertasMessenger = value; }
		}


		public static bool Sonido
		{
			get { return _Sonido; }
			set { SetUsuario("Sonido", value, _Sonido); _Sonido = value; }
		}
	
		public static bool BuscarPersonaConFechaNac
		{
			get { return _BuscarPersonaConFechaNac; }
			set { SetUsuario("BuscarPersonaConFechaNac", value, _BuscarPersonaConFechaNac); _BuscarPersonaConFechaNac = value; }
		}

		public static bool BusquedaHabilitarAprox
		{
			get { return _BusquedaHabilitarAprox; }
			set { SetUsuario("BusquedaHabilitarAprox", value, _BusquedaHabilitarAprox); _BusquedaHabilitarAprox = value; }
		}

		public static bool HabilitaModoSITA
		{
			get { return _HabilitaModoSITA; }
			set { SetUsuario("HabilitaModoSITA", value, _HabilitaModoSITA); _HabilitaModoSITA = value; }
		}

		public static bool HabilitarLugarEntrada
		{
			get { return _HabilitarLugarEntrada; }
			set { SetUsuario("HabilitarLugarEntrada", value, _HabilitarLugarEntrada); _HabilitarLugarEntrada = value; }
		}

		public static bool HabilitarPasProdes
		{
			get { return _HabilitarPasProdes; }
			set { SetUsuario("HabilitarPasProdes", value, _HabilitarPasProdes); _HabilitarPasProdes = value; }
		}

		public static bool IngresarNumeroVuelo
		{
			get { return _IngresarNumeroVuelo; }
			set { SetUsuario("IngresarNumeroVuelo", value, _IngresarNumeroVuelo); _IngresarNumeroVuelo = value; }
		}

		public static bool RegistroMovDuplicados
		{
			get { return _RegistroMovDuplicados; }
			set { SetUsuario("RegistroMovDuplicados", value, _RegistroMovDuplicados); _RegistroMovDuplicados = value; }
		}

		public static bool stMMRSelAlojamiento
		{
			get { return _stMMRSelAlojamiento; }
			set { SetUsuario("stMMRSelAlojamiento", value, _stMMRSelAlojamiento); _stMMRSelAlojamiento = value; }
		}

		public static bool stMMRSelCalidadMigratoria
		{
			get { return _stMMRSelCalidadMigratoria; }
			set { SetUsuario("stMMRSelCalidadMigratoria", value, _stMMRSelCalidadMigratoria); _stMMRSelCalidadMigratoria = value; }
		}

		public static bool stMMRSelCiaTransporte
		{
			get { return _stMMRSelCiaTransporte; }
			set { SetUsuario("stMMRSelCiaTransporte", value, _stMMRSelCiaTransporte); _stMMRSelCiaTransporte = value; }
		}

		public static bool stMMRSelEstadoCivil
		{
			get { return _stMMRSelEstadoCivil; }
			set { SetUsuario("stMMRSelEstadoCivil", value, _stMMRSelEstadoCivil); _stMMRSelEstadoCivil = value; }
		}

		public static bool stMMRSelMotivoViaje
		{
			get { return _stMMRSelMotivoViaje; }
			set { SetUsuario("stMMRSelMotivoViaje", value, _stMMRSelMotivoViaje); _stMMRSelMotivoViaje = value; }
		}

		public static bool stMMRSelNacionalidad
		{
			get { return _stMMRSelNacionalidad; }
			set { SetUsuario("stMMRSelNacionalidad", value, _stMMRSelNacionalidad); _stMMRSelNacionalidad = value; }
		}

		public static bool stMMRSelOcupacion
		{
			get { return _stMMRSelOcupacion; }
			set { SetUsuario("stMMRSelOcupacion", value, _stMMRSelOcupacion); _stMMRSelOcupacion = value; }
		}

		public static bool stMMRSelPaisMovimiento
		{
			get { return _stMMRSelPaisMovimiento; }
			set { SetUsuario("stMMRSelPaisMovimiento", value, _stMMRSelPaisMovimiento); _stMMRSelPaisMovimiento = value; }
		}

		public static bool stMMRSelPaisNacimiento
		{
			get { return _stMMRSelPaisNacimiento; }
			set { SetUsuario("stMMRSelPaisNacimiento", value, _stMMRSelPaisNacimiento); _stMMRSelPaisNacimiento = value; }
		}

		public static bool stMMRSelPaisResidencia
		{
			get { return _stMMRSelPaisResidencia; }
			set { SetUsuario("stMMRSelPaisResidencia", value, _stMMRSelPaisResidencia); _stMMRSelPaisResidencia = value; }
		}

		public static bool stMMRSelTipoDocControl
		{
			get { return _stMMRSelTipoDocControl; }
			set { SetUsuario("stMMRSelTipoDocControl", value, _stMMRSelTipoDocControl); _stMMRSelTipoDocControl = value; }
		}

		public static bool stMMRSelTipoDocumento
		{
			get { return _stMMRSelTipoDocumento; }
			set { SetUsuario("stMMRSelTipoDocumento", value, _stMMRSelTipoDocumento); _stMMRSelTipoDocumento = value; }
		}

		public static bool stTripulantes
		{
			get { return _stTripulantes; }
			set { SetUsuario("stTripulantes", value, _stTripulantes); _stTripulantes = value; }
		}


		/// <summary>
		/// Per-user text. A null value makes SetValue throw ArgumentNullException before the field
		/// changes, because SetUsuario runs first.
		/// </summary>
		public static string FrmPersonaBuscar_Siempre
		{
			get { return _FrmPersonaBuscar_Siempre; }
			set { SetUsuario("FrmPersonaBuscar_Siempre", value, _FrmPersonaBuscar_Siempre); _FrmPersonaBuscar_Siempre = value; }
		}

		public static int ImpresionMaxPasaporte
		{
			get { return _ImpresionMaxPasaporte; }
			set { SetUsuario("ImpresionMaxPasaporte", value, _ImpresionMaxPasaporte); _ImpresionMaxPasaporte = value; }
		}

		public static int ImpresionMinPasaporte
		{
			get { return _ImpresionMinPasaporte; }
			set { SetUsuario("ImpresionMinPasaporte", value, _ImpresionMinPasaporte); _ImpresionMinPasaporte = value; }
		}

		/// <summary>
		/// The stored text comes from float.ToString in the current culture. For example, 2.5f is
		/// saved as "2.5" under a point culture and "2,5" under a comma culture, and
		/// Convert.ToSingle in Iniciar parses it with the same culture.
		/// </summary>
		public static float LaminaMIzquierda
		{
			get { return _LaminaMIzquierda; }
			set { SetUsuario("LaminaMIzquierda", value, _LaminaMIzquierda); _LaminaMIzquierda = value; }
		}

		public static float LaminaMIzquierdaRev
		{
			get { return _LaminaMIzquierdaRev; }
			set { SetUsuario("LaminaMIzquierdaRev", value, _LaminaMIzquierdaRev); _LaminaMIzquierdaRev = value; }
		}

		public static float LaminaMSuperior
		{
			get { return _LaminaMSuperior; }
			set { SetUsuario("LaminaMSuperior", value, _LaminaMSuperior); _LaminaMSuperior = value; }
		}

		public static float LaminaMSuperiorRev
		{
			get { return _LaminaMSuperiorRev; }
			set { SetUsuario("LaminaMSuperiorRev", value, _LaminaMSuperiorRev); _LaminaMSuperiorRev = value; }
		}

		public static float PorcentajeOpacImgFantasma
		{
			get { return _PorcentajeOpacImgFantasma; }
			set { SetUsuario("PorcentajeOpacImgFantasma", value, _PorcentajeOpacImgFantasma); _PorcentajeOpacImgFantasma = value; }
		}

		public static float ProporcionLamina
		{
			get { return _ProporcionLamina; }
			set { SetUsuario("ProporcionLamina", value, _ProporcionLamina); _ProporcionLamina = value; }
		}

		public static float TamañoFuenteBusqueda
		{
			get { return _TamañoFuenteBusqueda; }
			set { SetUsuario("TamañoFuenteBusqueda", value, _TamañoFuenteBusqueda); _TamañoFuenteBusqueda = value; }
		}

		public static int TamañoFuenteRegPers
		{
			get { return _TamañoFuenteRegPers; }
			set { SetUsuario("TamañoFuenteRegPers", value, _TamañoFuenteRegPers); _TamañoFuenteRegPers = value; }
		}

		public static int TipoTramiteImpresion
		{
			get { return _TipoTramiteImpresion; }
			set { SetUsuario("TipoTramiteImpresion", value, _TipoTramiteImpresion); _TipoTramiteImpresion = value; }
		}

		
		public static int UltimaBusqCola
		{
			get { return _UltimaBusqCola; }
			set { SetUsuario("UltimaBusqCola", value, _UltimaBusqCola); _UltimaBusqCola = value; }
		}

		public static int TiempoConsultaAlerta
		{
			get { return _TiempoConsultaAlerta; }
			set { SetUsuario("TiempoConsultaAlerta", value, _TiempoConsultaAlerta); _TiempoConsultaAlerta = value; }
		}

		public static int TiempoConsultaCerrarAlerta
		{
			get { return _TiempoConsultaCerrarAlerta; }
			set { SetUsuario("TiempoConsultaCerrarAlerta", value, _TiempoConsultaCerrarAlerta); _TiempoConsultaCerrarAlerta = value; }
		}

		public static int TopAlertas
		{
			get { return _TopAlertas; }
			set { SetUsuario("TopAlertas", value, _TopAlertas); _TopAlertas = value; }
		}

		public static int stFocusCiaA
		{
			get { return _stFocusCiaA; }
			set { SetUsuario("stFocusCiaA", value, _stFocusCiaA); _stFocusCiaA = value; }
		}
		
		public static string Director
		{
			get { return _Director; }
			set { SetUsuario("Director", value, _Director); _Director = value; }
		}

		public static string SubDirector
		{
			get { return _SubDirector; }
			set { SetUsuario("SubDirector", value, _SubDirector); _SubDirector = value; }
		}

		public static string DirectorGeneral
		{
			get { return _DirectorGeneral; }
			set { SetUsuario("DirectorGeneral", value, _DirectorGeneral); _DirectorGeneral = value; }
		}
		
		public static String sInicialesJefe
		{
			get { return _sInicialesJefe; }
			set { SetUsuario("sInicialesJefe", value, _sInicialesJefe); _sInicialesJefe = value; }
		}

		public static Color ColorFuenteBusqueda
		{
			// Returns the colour as last set or as rebuilt by Iniciar. Opaque black, for example,
			// is stored as -16777216 (0xFF000000) and rebuilt with the same ARGB.
			get { return _ColorFuenteBusqueda; }
			// Colours are persisted as their ARGB integer, which SetValue stores as a DWORD.
			// Iniciar restores the colour with Color.FromArgb, so named colours come back as plain
			// ARGB colours, not as the named colour.
			set { SetUsuario("ColorFuenteBusqueda", value.ToArgb(), _ColorFuenteBusqueda); _ColorFuenteBusqueda = value; }
		}

		public static Color ColorFuenteRegPers
		{
			get { return _ColorFuenteRegPers; }
			set { SetUsuario("ColorFuenteRegPers", value.ToArgb(), _ColorFuenteRegPers); _ColorFuenteRegPers = value; }
		}

		public static Color colorpantallanuevo
		{
			get { return _ColorPantallaNuevo; }
			// The registry name here is ColorPantallaNuevo, while the property is lowercase. The
			// name is case-insensitive in the registry, so both spellings address the same value.
			set { SetUsuario("ColorPantallaNuevo", value.ToArgb(), _ColorPantallaNuevo); _ColorPantallaNuevo = value; }
		}

		public static Color colorpantallarevalidado
		{
			get { return _ColorPantallaRevalidado; }
			// Iniciar does not read this value, so after a restart the field starts as Color.Empty
			// whatever was saved.
			set { SetUsuario("ColorPantallaRevalidado", value.ToArgb(), _ColorPantallaRevalidado); _ColorPantallaRevalidado = value; }
		}

		/// <summary>
		/// Stored under the same name Iniciar reads, so the value survives a restart.
		/// </summary>
		public static Color ColorPantallaAnulado
		{
			get { return _ColorPantallaAnulado; }
			set { SetUsuario("ColorPantallaAnulado", value.ToArgb(), _ColorPantallaAnulado); _ColorPantallaAnulado = value; }
		}

		public static string DefectoEstadoCivil
		{
			get { return _DefectoEstadoCivil; }
			set { SetUsuario("DefectoEstadoCivil", value, _DefectoEstadoCivil); _DefectoEstadoCivil = value; }
		}

		public static string DispositivoFoto
		{
			get { return _DispositivoFoto; }
			set { SetUsuario("DispositivoFoto", value, _DispositivoFoto); _DispositivoFoto = value; }
		}

		public static string DispositivoHuella
		{
			get { return _DispositivoHuella; }
			set { SetUsuario("DispositivoHuella", value, _DispositivoHuella); _DispositivoHuella = value; }
		}

		public static string EstadoBuscarPersona
		{
			get { return _EstadoBuscarPersona; }
			set { SetUsuario("EstadoBuscarPersona", value, _EstadoBuscarPersona); _EstadoBuscarPersona = value; }
		}

		public static Color FormularioF001Color
		{
			get { return _FormularioF001Color; }
			set { SetUsuario("FormularioF001Color", value.ToArgb(), _FormularioF001Color); _FormularioF001Color = value; }
		}

		public static string FrmPersonaBuscar_BuscarPor
		{
			get { return _FrmPersonaBuscar_BuscarPor; }
			set { SetUsuario("FrmPersonaBuscar_BuscarPor", value, _FrmPersonaBuscar_BuscarPor); _FrmPersonaBuscar_BuscarPor = value; }
		}

		public static string ImpresoraEtapaImpresion
		{
			get { return _ImpresoraEtapaImpresion; }
			set { SetUsuario("ImpresoraEtapaImpresion", value, _ImpresoraEtapaImpresion); _ImpresoraEtapaImpresion = value; }
		}

		public static string ImpresoraEtapaRegDatos
		{
			get { return _ImpresoraEtapaRegDatos; }
			set { SetUsuario("ImpresoraEtapaRegDatos", value, _ImpresoraEtapaRegDatos); _ImpresoraEtapaRegDatos = value; }
		}

		public static string ReporteColaBasar
		{
			get { return _ReporteColaBasar; }
			set { SetUsuario("ReporteColaBasar", value, _ReporteColaBasar); _ReporteColaBasar = value; }
		}

		public static string TramiteAnulacionMostrar
		{
			get { return _TramiteAnulacionMostrar; }
			set { SetUsuario("TramiteAnulacionMostrar", value, _TramiteAnulacionMostrar); _TramiteAnulacionMostrar = value; }
		}

		public static string ServidorExchange
		{
			get { return _ServidorExchange; }
			set { SetUsuario("ServidorExchange", value, _ServidorExchange); _ServidorExchange = value; }
		}

		public static string ServidorSMTP
		{
			get { return _ServidorSMTP; }
			set { SetUsuario("ServidorSMTP", value, _ServidorSMTP); _ServidorSMTP = value; }
		}

		public static string sonidoAlerta
		{
			get { return _sonidoAlerta; }
			set { SetUsuario("sonidoAlerta", value, _sonidoAlerta); _sonidoAlerta = value; }
		}

		public static Color ColorPersonaPrincipal
		{
			get { return _ColorPersonaPrincipal; }
			set { SetUsuario("ColorPersonaPrincipal", value.ToArgb(), _ColorPersonaPrincipal); _ColorPersonaPrincipal = value; }
		}

		public static Color ColorPersonaSecundaria
		{
			get { return _ColorPersonaSecundaria; }
			set { SetUsuario("ColorPersonaSecundaria", value.ToArgb(), _ColorPersonaSecundaria); _ColorPersonaSecundaria = value; }
		}

		public static string DocControlPorDefecto
		{
			get { return _DocControlPorDefecto; }
			set { SetUsuario("DocControlPorDefecto", value, _DocControlPorDefecto); _DocControlPorDefecto = value; }
		}

		public static string PaisProdesDefecto
		{
			get { return _PaisProdesDefecto; }
			set { SetUsuario("PaisProdesDefecto", value, _PaisProdesDefecto); _PaisProdesDefecto = value; }
		}

		public static string stTipoDocControl
		{
			get { return _stTipoDocControl; }
			set { SetUsuario("stTipoDocControl", value, _stTipoDocControl); _stTipoDocControl = value; }
		}

		public static string stViaTranspDefault
		{
			get { return _stViaTranspDefault; }
			set { SetUsuario("stViaTranspDefault", value, _stViaTranspDefault); _stViaTranspDefault = value; }
		}

		public static string TipoDocViajePorDefecto
		{
			get { return _TipoDocViajePorDefecto; }
			set { SetUsuario("TipoDocViajePorDefecto", value, _TipoDocViajePorDefecto); _TipoDocViajePorDefecto = value; }
		}

       
        public static int horasTurnoInspectorCMP
        {
            get { return _horasTurnoInspectorCMP; }
            set { SetUsuario("horasTurnoInspectorCMP", value, _horasTurnoInspectorCMP); _horasTurnoInspectorCMP = value; }
        }

        public static string parametrosPosicionIMAGEN
        {
            get { return _parametrosPosicionIMAGEN; }
            set { SetUsuario("parametrosPosicionIMAGEN", value, _parametrosPosicionIMAGEN); _parametrosPosicionIMAGEN = value; }
        }

        public static string codArea
        {
            get { return _codArea; }
            set { SetUsuario("codArea", value, _codArea); _codArea = value; }
        }

        public static bool guardaImagenEnPC
        {
            get { return _guardaImagenEnPC; }
            set { SetUsuario("guardaImagenEnPC", value, _guardaImagenEnPC); _guardaImagenEnPC = value; }
        }

        public static int tempoImagenTAM
        {
            get { return _tempoImagenTAM; }
            set { SetUsuario("tempoImagenTAM", value, _tempoImagenTAM); _tempoImagenTAM = value; }
        }

        public static bool consultarALLMMImagen
        {
            get { return _consultarALLMMImagen; }
            set { SetUsuario("consultarALLMMImagen", value, _consultarALLMMImagen); _consultarALLMMImagen = value; }
        }

        public static string MCAFirmaEncargado
        {
            get { return _MCAFirmaEncargado; }
            set { SetUsuario("MCAFirmaEncargado", value, _MCAFirmaEncargado); _MCAFirmaEncargado = value; }
        }

        public static string MCACargoEncargado
        {
            get { return _MCACargoEncargado; }
            set { SetUsuario("MCACargoEncargado", value, _MCACargoEncargado); _MCACargoEncargado = value; }
        }

        public static string InmJefeGerSMJZ
        {
            get { return _InmJefeGerSMJZ; }
            set { SetUsuario("InmJefeGerSMJZ", value, _InmJefeGerSMJZ); _InmJefeGerSMJZ = value; }
        }

        public static string InmSubDirGerSMJZ
        {
            get { return _InmSubDirGerSMJZ; }
            set { SetUsuario("InmSubDirGerSMJZ", value, _InmSubDirGerSMJZ); _InmSubDirGerSMJZ = value; }
        }

        public static string LectorDocumento
        {
            get { return _LectorDocumento; }
            // Written to the workstation key Software\SIM, which Iniciar reads before falling
            // back to Software\SIM\Default.
            set { SetTodos("LectorDocumento", value); _LectorDocumento = value; }
        }

        /// <summary>
        /// Unlike the first workstation setters, this group writes the registry before the field,
        /// so a failing SetTodos leaves the field at its old value.
        /// </summary>
        public static string CapturaBiometrica
        {
            get { return _CapturaBiometrica; }
            set { SetTodos("CapturaBiometrica", value); _CapturaBiometrica = value; }
        }

        /// <summary>
        /// A value saved here lands in the machine key, which Iniciar reads before Default, so from
        /// then on it shadows any Default preset.
        /// </summary>
        public static string RutaImagenDefault
        {
            get { return _RutaImagenDefault; }
            set { SetTodos("RutaImagenDefault", value); _RutaImagenDefault = value; }
        }

        public static string ScannerIp
        {
            get { return _ScannerIp; }
            // The registry name ContactlessScannerIp must match the one read in Iniciar.
            set { SetTodos("ContactlessScannerIp", value); _ScannerIp = value; }
        }

        public static string MCAFirmaEncargadoOficio
        {
            get { return _MCAFirmaEncargadoOficio; }
            set { SetUsuario("MCAFirmaEncargadoOficio", value, _MCAFirmaEncargadoOficio); _MCAFirmaEncargadoOficio = value; }
        }

        public static string MCACargoEncargadoOficio
        {
            get { return _MCACargoEncargadoOficio; }
            set { SetUsuario("MCACargoEncargadoOficio", value, _MCACargoEncargadoOficio); _MCACargoEncargadoOficio = value; }
        }

        /// <summary>
        /// Writes one value to Software\SIM\Common on the machine. This needs write access to
        /// HKEY_LOCAL_MACHINE and an existing key, or OpenSubKey returns null.
        /// </summary>
        private static void Comun(string key, object newValue, object oldValue)
		{
			// Compares boxed references, as SetUsuario does, so value types never match and are
			// always written.
			if( newValue == oldValue ) return;

			RegistryKey B = Registry.LocalMachine.OpenSubKey(@"Software\SIM\Common", true);
			B.SetValue(key, newValue);
			B.Close();
		}

		/// <summary>
		/// Writes a per-user value to Software\SIM under HKEY_CURRENT_USER. The key must already
		/// exist, which Iniciar ensures on first run. SetValue picks the registry type from the
		/// runtime type: int becomes a DWORD, and string, float and bool become REG_SZ text.
		/// </summary>
		private static void SetUsuario(string key, object newValue, object oldValue)
		{
			// Both arguments are boxed objects, so == compares references. It matches only when
			// the same instance is passed twice, for example two identical interned strings.
			if(newValue == oldValue) return;

			// Opened writable on every call and closed right after. If the key is missing, for
			// example before Iniciar has run once for this user, OpenSubKey returns null and
			// SetValue throws NullReferenceException.
			RegistryKey U = Registry.CurrentUser.OpenSubKey(@"Software\SIM",true);
			// Replaces any existing value of that name whatever its previous registry type. For
			// example, a bool saved over a DWORD preset becomes text, and Iniciar still reads both
			// forms.
			U.SetValue(key, newValue);
			U.Close();
		}

		/// <summary>
		/// Writes a workstation-wide value to Software\SIM under HKEY_LOCAL_MACHINE every time,
		/// with no comparison to the old value. Without administrative rights OpenSubKey can fail
		/// or return null, so the setter throws before or after its field is updated, depending on
		/// the property.
		/// </summary>
		private static void SetTodos(string key, object Value)
		{
			// Opening with writable true is required for SetValue. The key is closed right after,
			// so each property set opens and closes the key once.
			RegistryKey G = Registry.LocalMachine.OpenSubKey(@"Software\SIM",true);
			// The registry type follows the runtime type, as in SetUsuario: bools become "True" or
			// "False" text and strings stay text. A null string throws ArgumentNullException here.
			G.SetValue(key, Value);
			G.Close();
		}

		/// <summary>
		/// Loads all settings from the registry and must run before any property is read. Otherwise
		/// getters return false, zero, null or Color.Empty. Workstation values come first from the
		/// machine key. Per-user values then resolve in order: user value, then machine default,
		/// then the literal fallback given in the call.
		/// </summary>
		public static void Iniciar()
		{
			// The machine key is opened read-only here, so loading never needs write access to
			// HKEY_LOCAL_MACHINE. Writing it back through SetTodos does need that access.
			RegistryKey G = Registry.LocalMachine.OpenSubKey(@"Software\SIM",false);

			// Missing DWORD values fall back to 0, and Convert.ToBoolean turns 0 into false and
			// any other number into true. A value stored as a string must read "True" or "False",
			// or the conversion throws.
			_ActiveDirectory = Convert.ToBoolean(G.GetValue("ActiveDirectory", 0));
			_CambiarResolucion = Convert.ToBoolean(G.GetValue("CambiarResolucion", 0));
			_CanalSeguro = Convert.ToBoolean(G.GetValue("CanalSeguro", 0));
			_huellero = Convert.ToBoolean(G.GetValue("huellero", 0));
			_UseAutenticador = Convert.ToBoolean(G.GetValue("UseAutenticador", 0));

			// For string settings the fallback is the integer 0. When the value is missing,
			// Convert.ToString turns it into the text "0", not an empty string or null. Callers
			// that test for "not configured" see "0".
			_OCRPuerto = Convert.ToString(G.GetValue("OCRPuerto", 0));
			_OCRTipoLectora = Convert.ToString(G.GetValue("OCRTipoLectora", 0));
			_RutaAutenticador = Convert.ToString(G.GetValue("RutaAutenticador", 0));
			// Servidor, like the other text values in this block, is read only from the machine
			// key, with no Default fallback.
			_Servidor = Convert.ToString(G.GetValue("Servidor", 0));
			_ServidorRQ = Convert.ToString(G.GetValue("ServidorRQ", 0));
			// A missing TipoMovimiento loads as "0". Since "0" is not "A", TipoMovimientoActual
			// then also returns "0" and ignores the user's saved choice.
			_TipoMovimiento = Convert.ToString(G.GetValue("TipoMovimiento", 0));
            // The field is ScannerIp, but the registry name is ContactlessScannerIp. The setter
            // writes under the same name, so the two must be renamed together.
            _ScannerIp = Convert.ToString(G.GetValue("ContactlessScannerIp", 0));  


			// The variable G is reused for the Default key below, so the first key is closed
			// before it is reassigned.
			G.Close();
			
			// This key holds the workstation defaults for per-user settings. Each user value read
			// below falls back to it, so an administrator can preset values that users then
			// override.
			G = Registry.LocalMachine.OpenSubKey(@"Software\SIM\Default", false);
			// Opened read-only. SetUsuario reopens the key for writing each time a per-user
			// property is set.
			RegistryKey U = Registry.CurrentUser.OpenSubKey(@"Software\SIM", false);

			// A first run for a user may find no Software\SIM key under HKEY_CURRENT_USER.
			// Creating it means every later U.GetValue returns its fallback instead of failing,
			// and SetUsuario can later open the key for writing.
			if(U == null)
				U = Registry.CurrentUser.OpenSubKey(@"Software", true).CreateSubKey("SIM");

			// The inner call runs first, so the Default key is read even when the user has a
			// value, and the user value wins whenever it is present. The (string) cast needs text:
			// a DWORD stored under this name throws InvalidCastException.
			_IMGServer = (string)U.GetValue("IMGServer", G.GetValue("IMGServer", "127.0.0.1"));
			_SonidoRQ = (string)U.GetValue("SonidoRQ", G.GetValue("SonidoRQ", ""));
			// The final fallback is "E". The getter of TipoMovimientoActual returns this value
			// only when TipoMovimiento is "A".
			_TipoMovimientoActual = (string)U.GetValue("TipoMovimientoActual", G.GetValue("TipoMovimientoActual", "E"));			
			// Example of the nested lookup: with no user AutomaticoFirma and Default holding DWORD
			// 1, the result is true. With the user holding "False" and Default holding 1, the
			// result is false, because the user value is found first.
			_AutomaticoFirma = Convert.ToBoolean(U.GetValue("AutomaticoFirma", G.GetValue("AutomaticoFirma", 0)));
			_AutomaticoFoto = Convert.ToBoolean(U.GetValue("AutomaticoFoto", G.GetValue("AutomaticoFoto", 0)));
			_AutomaticoHuella = Convert.ToBoolean(U.GetValue("AutomaticoHuella", G.GetValue("AutomaticoHuella", 0)));
			_AnuSelRevisor = Convert.ToBoolean(U.GetValue("AnuSelRevisor", G.GetValue("AnuSelRevisor", 0)));
			_BuscarPeruanoOCRLimpiarCaracterNoValDNI = Convert.ToBoolean(U.GetValue("BuscarPeruanoOCRLimpiarCaracterNoValDNI", G.GetValue("BuscarPeruanoOCRLimpiarCaracterNoValDNI", 0)));
			_BuscarPeruanoOCRLimpiarCaracterNoValNombres = Convert.ToBoolean(U.GetValue("BuscarPeruanoOCRLimpiarCaracterNoValNombres", G.GetValue("BuscarPeruanoOCRLimpiarCaracterNoValNombres", 0)));
			_BuscarRevisorAutomatico = Convert.ToBoolean(U.GetValue("BuscarRevisorAutomatico", G.GetValue("BuscarRevisorAutomatico", 0)));
			_BusquedaAutoDNI = Convert.ToBoolean(U.GetValue("BusquedaAutoDNI", G.GetValue("BusquedaAutoDNI", 0)));
			_BusquedaAutoPAS = Convert.ToBoolean(U.GetValue("BusquedaAutoPAS", G.GetValue("BusquedaAutoPAS", 0)));
			_BusquedaNomApeAuto = Convert.ToBoolean(U.GetValue("BusquedaNomApeAuto", G.GetValue("BusquedaNomApeAuto", 0)));
			_BusquedaNomApeAutoOCR = Convert.ToBoolean(U.GetValue("BusquedaNomApeAutoOCR", G.GetValue("BusquedaNomApeAutoOCR", 0)));
			_BusquedaOCRDefecto = Convert.ToBoolean(U.GetValue("BusquedaOCRDefecto", G.GetValue("BusquedaOCRDefecto", 0)));
			_BusquedaOCRDefectoAsociacion = Convert.ToBoolean(U.GetValue("BusquedaOCRDefectoAsociacion", G.GetValue("BusquedaOCRDefectoAsociacion", 0)));
			_BusquedaOCRDefectoEntrega = Convert.ToBoolean(U.GetValue("BusquedaOCRDefectoEntrega", G.GetValue("BusquedaOCRDefectoEntrega", 0)));
			_BusquedaOCRDefectoTramite = Convert.ToBoolean(U.GetValue("BusquedaOCRDefectoTramite", G.GetValue("BusquedaOCRDefectoTramite", 0)));
			_BusquedaPeruanoMostrarFoto = Convert.ToBoolean(U.GetValue("BusquedaPeruanoMostrarFoto", G.GetValue("BusquedaPeruanoMostrarFoto", 0)));
			_CierreAutomaticoBusqueda = Convert.ToBoolean(U.GetValue("CierreAutomaticoBusqueda", G.GetValue("CierreAutomaticoBusqueda", 0)));
			_ConservarDireccionTelefono = Convert.ToBoolean(U.GetValue("ConservarDireccionTelefono", G.GetValue("ConservarDireccionTelefono", 0)));
			_ConservarValorDniPasNuevo = Convert.ToBoolean(U.GetValue("ConservarValorDniPasNuevo", G.GetValue("ConservarValorDniPasNuevo", 0)));
			_DefectoFechaNacimientoActual = Convert.ToBoolean(U.GetValue("DefectoFechaNacimientoActual", G.GetValue("DefectoFechaNacimientoActual", 0)));
			_EntregaAutomaticaPas = Convert.ToBoolean(U.GetValue("EntregaAutomaticaPas", G.GetValue("EntregaAutomaticaPas", 0)));
			_ImpresionEfectoCola = Convert.ToBoolean(U.GetValue("ImpresionEfectoCola", G.GetValue("ImpresionEfectoCola", 0)));
			_ImpresionEfectoCola1 = Convert.ToBoolean(U.GetValue("ImpresionEfectoCola1", G.GetValue("ImpresionEfectoCola1", 0)));
			_ImpresionPasProvincias = Convert.ToBoolean(U.GetValue("ImpresionPasProvincias", G.GetValue("ImpresionPasProvincias", 0)));
			_ImprimirTraAnuAutomaticos = Convert.ToBoolean(U.GetValue("ImprimirTraAnuAutomaticos", G.GetValue("ImprimirTraAnuAutomaticos", 0)));
			_LaminaVerGuias = Convert.ToBoolean(U.GetValue("LaminaVerGuias", G.GetValue("LaminaVerGuias", 0)));
			_lectorocrusb = Convert.ToBoolean(U.GetValue("lectorocrusb", G.GetValue("lectorocrusb", 0)));
			_MigracionMostrarFotoYFirma = Convert.ToBoolean(U.GetValue("MigracionMostrarFotoYFirma", G.GetValue("MigracionMostrarFotoYFirma", 0)));
			_ModoDesconectado = Convert.ToBoolean(U.GetValue("ModoDesconectado", G.GetValue("ModoDesconectado", 0)));
			_MostrarRecibosF001 = Convert.ToBoolean(U.GetValue("MostrarRecibosF001", G.GetValue("MostrarRecibosF001", 0)));
			_PreguntarImpTramImpresion = Convert.ToBoolean(U.GetValue("PreguntarImpTramImpresion", G.GetValue("PreguntarImpTramImpresion", 0)));
			_VerGuiasLamina = Convert.ToBoolean(U.GetValue("VerGuiasLamina", G.GetValue("VerGuiasLamina", 0)));
			// Notification flags resolve the same way, so an administrator can switch alerts on
			// for every user through Default until a user saves their own value.
			_mostrarAlertas = Convert.ToBoolean(U.GetValue("mostrarAlertas", G.GetValue("mostrarAlertas", 0)));
			_mostrarAlertasMessenger = Convert.ToBoolean(U.GetValue("mostrarAlertasMessenger", G.GetValue("mostrarAlertasMessenger", 0)));
			_Sonido = Convert.ToBoolean(U.GetValue("Sonido", G.GetValue("Sonido", 0)));
			// BuscarPersonaConFechaNac and the flags after it resolve like those above: user key,
			// then Default, then false.
			_BuscarPersonaConFechaNac = Convert.ToBoolean(U.GetValue("BuscarPersonaConFechaNac", G.GetValue("BuscarPersonaConFechaNac", 0)));
			_BusquedaHabilitarAprox = Convert.ToBoolean(U.GetValue("BusquedaHabilitarAprox", G.GetValue("BusquedaHabilitarAprox", 0)));
			_HabilitaModoSITA = Convert.ToBoolean(U.GetValue("HabilitaModoSITA", G.GetValue("HabilitaModoSITA", 0)));
			_HabilitarLugarEntrada = Convert.ToBoolean(U.GetValue("HabilitarLugarEntrada", G.GetValue("HabilitarLugarEntrada", 0)));
			_HabilitarPasProdes = Convert.ToBoolean(U.GetValue("HabilitarPasProdes", G.GetValue("HabilitarPasProdes", 0)));
			_IngresarNumeroVuelo = Convert.ToBoolean(U.GetValue("IngresarNumeroVuelo", G.GetValue("IngresarNumeroVuelo", 0)));
			_RegistroMovDuplicados = Convert.ToBoolean(U.GetValue("RegistroMovDuplicados", G.GetValue("RegistroMovDuplicados", 0)));
			_stMMRSelAlojamiento = Convert.ToBoolean(U.GetValue("stMMRSelAlojamiento", G.GetValue("stMMRSelAlojamiento", 0)));
			_stMMRSelCalidadMigratoria = Convert.ToBoolean(U.GetValue("stMMRSelCalidadMigratoria", G.GetValue("stMMRSelCalidadMigratoria", 0)));
			_stMMRSelCiaTransporte = Convert.ToBoolean(U.GetValue("stMMRSelCiaTransporte", G.GetValue("stMMRSelCiaTransporte", 0)));
			_stMMRSelEstadoCivil = Convert.ToBoolean(U.GetValue("stMMRSelEstadoCivil", G.GetValue("stMMRSelEstadoCivil", 0)));
			_stMMRSelMotivoViaje = Convert.ToBoolean(U.GetValue("stMMRSelMotivoViaje", G.GetValue("stMMRSelMotivoViaje", 0)));
			_stMMRSelNacionalidad = Convert.ToBoolean(U.GetValue("stMMRSelNacionalidad", G.GetValue("stMMRSelNacionalidad", 0)));
			_stMMRSelOcupacion = Convert.ToBoolean(U.GetValue("stMMRSelOcupacion", G.GetValue("stMMRSelOcupacion", 0)));
			_stMMRSelPaisMovimiento = Convert.ToBoolean(U.GetValue("stMMRSelPaisMovimiento", G.GetValue("stMMRSelPaisMovimiento", 0)));
			_stMMRSelPaisNacimiento = Convert.ToBoolean(U.GetValue("stMMRSelPaisNacimiento", G.GetValue("stMMRSelPaisNacimiento", 0)));
			_stMMRSelPaisResidencia = Convert.ToBoolean(U.GetValue("stMMRSelPaisResidencia", G.GetValue("stMMRSelPaisResidencia", 0)));
			_stMMRSelTipoDocControl = Convert.ToBoolean(U.GetValue("stMMRSelTipoDocControl", G.GetValue("stMMRSelTipoDocControl", 0)));
			_stMMRSelTipoDocumento = Convert.ToBoolean(U.GetValue("stMMRSelTipoDocumento", G.GetValue("stMMRSelTipoDocumento", 0)));
			// When missing in both keys, every flag in this block loads as false.
			_stTripulantes = Convert.ToBoolean(U.GetValue("stTripulantes", G.GetValue("stTripulantes", 0)));

			// Integers fall back to 0 through both levels. Convert.ToInt32 also accepts a numeric
			// string such as "15" stored as REG_SZ, but non-numeric text throws.
			_BrilloFoto = Convert.ToInt32(U.GetValue("BrilloFoto", G.GetValue("BrilloFoto", 0)));
			_ExposureCompensation = Convert.ToInt32(U.GetValue("ExposureCompensation", G.GetValue("ExposureCompensation", 0)));
			// Example: with no xInicial in the user key and 100 in Default, the result is 100.
			// Once the user moves it, SetUsuario stores the new value in the user key, which wins
			// on the next start.
			_xInicial = Convert.ToInt32(U.GetValue("xInicial", G.GetValue("xInicial", 0)));
			_yInicial = Convert.ToInt32(U.GetValue("yInicial", G.GetValue("yInicial", 0)));
			_ZoomPos = Convert.ToInt32(U.GetValue("ZoomPos", G.GetValue("ZoomPos", 0)));
			// Like the other string settings, a value missing from both keys becomes the text "0".
			_FrmPersonaBuscar_Siempre = Convert.ToString(U.GetValue("FrmPersonaBuscar_Siempre", G.GetValue("FrmPersonaBuscar_Siempre", 0)));
			_ImpresionMaxPasaporte = Convert.ToInt32(U.GetValue("ImpresionMaxPasaporte", G.GetValue("ImpresionMaxPasaporte", 0)));
			_ImpresionMinPasaporte = Convert.ToInt32(U.GetValue("ImpresionMinPasaporte", G.GetValue("ImpresionMinPasaporte", 0)));
			// Floats are stored as strings or DWORDs, since the registry has no float type.
			// Convert.ToSingle parses text with the current culture, so "2.5" and "2,5" read
			// differently depending on the regional settings of the desk.
			_LaminaMIzquierda = Convert.ToSingle(U.GetValue("LaminaMIzquierda", G.GetValue("LaminaMIzquierda", 0)));
			_LaminaMIzquierdaRev = Convert.ToSingle(U.GetValue("LaminaMIzquierdaRev", G.GetValue("LaminaMIzquierdaRev", 0)));
			_LaminaMSuperior = Convert.ToSingle(U.GetValue("LaminaMSuperior", G.GetValue("LaminaMSuperior", 0)));
			_LaminaMSuperiorRev = Convert.ToSingle(U.GetValue("LaminaMSuperiorRev", G.GetValue("LaminaMSuperiorRev", 0)));
			_PorcentajeOpacImgFantasma = Convert.ToSingle(U.GetValue("PorcentajeOpacImgFantasma", G.GetValue("PorcentajeOpacImgFantasma", 0)));
			_ProporcionLamina = Convert.ToSingle(U.GetValue("ProporcionLamina", G.GetValue("ProporcionLamina", 0)));
			_TamañoFuenteBusqueda = Convert.ToSingle(U.GetValue("TamañoFuenteBusqueda", G.GetValue("TamañoFuenteBusqueda", 0)));
			// Read as an integer although it sits among the floats. Text such as "9.5" here makes
			// Convert.ToInt32 throw FormatException, while "9" loads as 9.
			_TamañoFuenteRegPers = Convert.ToInt32(U.GetValue("TamañoFuenteRegPers", G.GetValue("TamañoFuenteRegPers", 0)));
			_TipoTramiteImpresion = Convert.ToInt32(U.GetValue("TipoTramiteImpresion", G.GetValue("TipoTramiteImpresion", 0)));
			_UltimaBusqCola = Convert.ToInt32(U.GetValue("UltimaBusqCola", G.GetValue("UltimaBusqCola", 0)));
			_TiempoConsultaAlerta = Convert.ToInt32(U.GetValue("TiempoConsultaAlerta", G.GetValue("TiempoConsultaAlerta", 0)));
			// The two alert timing values resolve independently, so one may come from the user key
			// and the other from Default.
			_TiempoConsultaCerrarAlerta = Convert.ToInt32(U.GetValue("TiempoConsultaCerrarAlerta", G.GetValue("TiempoConsultaCerrarAlerta", 0)));
			_TopAlertas = Convert.ToInt32(U.GetValue("TopAlertas", G.GetValue("TopAlertas", 0)));
			_stFocusCiaA = Convert.ToInt32(U.GetValue("stFocusCiaA", G.GetValue("stFocusCiaA", 0)));
			// When missing in both keys, the initials load as the text "0".
			_sInicialesJefe = Convert.ToString(U.GetValue("sInicialesJefe", G.GetValue("sInicialesJefe", 0)));

			// The three director names resolve independently, so any of them can come from the
			// user key while another comes from Default.
			_Director = Convert.ToString(U.GetValue("Director", G.GetValue("Director", 0)));
			_SubDirector = Convert.ToString(U.GetValue("SubDirector", G.GetValue("SubDirector", 0)));
			_DirectorGeneral = Convert.ToString(U.GetValue("DirectorGeneral", G.GetValue("DirectorGeneral", 0)));
			// Colours are stored as the signed 32-bit ARGB integer from Color.ToArgb. A missing
			// value gives 0, and Color.FromArgb(0) is fully transparent black, not Color.Empty.
			// For example, opaque white is stored as -1 (0xFFFFFFFF).
			_ColorFuenteBusqueda = Color.FromArgb(Convert.ToInt32(U.GetValue("ColorFuenteBusqueda", G.GetValue("ColorFuenteBusqueda", 0))));
			// Example: a stored -16777216 gives opaque black, while a missing value gives alpha 0,
			// so text drawn in that colour cannot be seen until a colour is set.
			_ColorFuenteRegPers = Color.FromArgb(Convert.ToInt32(U.GetValue("ColorFuenteRegPers", G.GetValue("ColorFuenteRegPers", 0))));
			// Registry names are not case-sensitive, so the lowercase name here finds the same
			// value that the setter writes as ColorPantallaNuevo.
			_ColorPantallaNuevo = Color.FromArgb(Convert.ToInt32(U.GetValue("colorpantallanuevo", G.GetValue("colorpantallanuevo", 0))));
			// Read under the same name its setter writes.
			_ColorPantallaAnulado = Color.FromArgb(Convert.ToInt32(U.GetValue("ColorPantallaAnulado", G.GetValue("ColorPantallaAnulado", 0))));

			_DefectoEstadoCivil = Convert.ToString(U.GetValue("DefectoEstadoCivil", G.GetValue("DefectoEstadoCivil", 0)));
			_DispositivoFoto = Convert.ToString(U.GetValue("DispositivoFoto", G.GetValue("DispositivoFoto", 0)));
			_DispositivoHuella = Convert.ToString(U.GetValue("DispositivoHuella", G.GetValue("DispositivoHuella", 0)));
			_EstadoBuscarPersona = Convert.ToString(U.GetValue("EstadoBuscarPersona", G.GetValue("EstadoBuscarPersona", 0)));
			_FormularioF001Color = Color.FromArgb(Convert.ToInt32(U.GetValue("FormularioF001Color", G.GetValue("FormularioF001Color", 0))));
			_FrmPersonaBuscar_BuscarPor = Convert.ToString(U.GetValue("FrmPersonaBuscar_BuscarPor", G.GetValue("FrmPersonaBuscar_BuscarPor", 0)));
			_ImpresoraEtapaImpresion = Convert.ToString(U.GetValue("ImpresoraEtapaImpresion", G.GetValue("ImpresoraEtapaImpresion", 0)));
			_ImpresoraEtapaRegDatos = Convert.ToString(U.GetValue("ImpresoraEtapaRegDatos", G.GetValue("ImpresoraEtapaRegDatos", 0)));
			_ReporteColaBasar = Convert.ToString(U.GetValue("ReporteColaBasar", G.GetValue("ReporteColaBasar", 0)));
			_TramiteAnulacionMostrar = Convert.ToString(U.GetValue("TramiteAnulacionMostrar", G.GetValue("TramiteAnulacionMostrar", 0)));
			// Mail server names are per user here, unlike Servidor and ServidorRQ, which are
			// workstation values.
			_ServidorExchange = Convert.ToString(U.GetValue("ServidorExchange", G.GetValue("ServidorExchange", 0)));
			_ServidorSMTP = Convert.ToString(U.GetValue("ServidorSMTP", G.GetValue("ServidorSMTP", 0)));
			_sonidoAlerta = Convert.ToString(U.GetValue("sonidoAlerta", G.GetValue("sonidoAlerta", 0)));
			_ColorPersonaPrincipal = Color.FromArgb(Convert.ToInt32(U.GetValue("ColorPersonaPrincipal", G.GetValue("ColorPersonaPrincipal", 0))));
			_ColorPersonaSecundaria = Color.FromArgb(Convert.ToInt32(U.GetValue("ColorPersonaSecundaria", G.GetValue("ColorPersonaSecundaria", 0))));
			_DocControlPorDefecto = Convert.ToString(U.GetValue("DocControlPorDefecto", G.GetValue("DocControlPorDefecto", 0)));
			_PaisProdesDefecto = Convert.ToString(U.GetValue("PaisProdesDefecto", G.GetValue("PaisProdesDefecto", 0)));
			_stTipoDocControl = Convert.ToString(U.GetValue("stTipoDocControl", G.GetValue("stTipoDocControl", 0)));
			_stViaTranspDefault = Convert.ToString(U.GetValue("stViaTranspDefault", G.GetValue("stViaTranspDefault", 0)));
			_TipoDocViajePorDefecto = Convert.ToString(U.GetValue("TipoDocViajePorDefecto", G.GetValue("TipoDocViajePorDefecto", 0)));

            // This is the only numeric setting with a non-zero fallback. With no user or default
            // value, the result is 12.
            _horasTurnoInspectorCMP = Convert.ToInt32(U.GetValue("horasTurnoInspectorCMP", G.GetValue("horasTurnoInspectorCMP", 12)));
            // Here, and for codArea, the literal fallback is an empty string, so an unset value
            // reads as "" rather than "0".
            _parametrosPosicionIMAGEN = Convert.ToString(U.GetValue("parametrosPosicionIMAGEN", G.GetValue("parametrosPosicionIMAGEN", "")));
            _codArea = Convert.ToString(U.GetValue("codArea", G.GetValue("codArea", "")));            
            _guardaImagenEnPC = Convert.ToBoolean(U.GetValue("guardaImagenEnPC", G.GetValue("guardaImagenEnPC", 0)));
            // The fallback is the string "0", which Convert.ToInt32 parses to 0, the same result
            // as an integer fallback.
            _tempoImagenTAM = Convert.ToInt32(U.GetValue("tempoImagenTAM", G.GetValue("tempoImagenTAM", "0")));
            // When missing in both keys it loads as false, like guardaImagenEnPC above.
            _consultarALLMMImagen = Convert.ToBoolean(U.GetValue("consultarALLMMImagen", G.GetValue("consultarALLMMImagen", 0)));

            _MCAFirmaEncargado = Convert.ToString(U.GetValue("MCAFirmaEncargado", G.GetValue("MCAFirmaEncargado", 0)));
            _MCACargoEncargado = Convert.ToString(U.GetValue("MCACargoEncargado", G.GetValue("MCACargoEncargado", 0)));
            _InmJefeGerSMJZ = Convert.ToString(U.GetValue("InmJefeGerSMJZ", G.GetValue("InmJefeGerSMJZ", 0)));
            _InmSubDirGerSMJZ = Convert.ToString(U.GetValue("InmSubDirGerSMJZ", G.GetValue("InmSubDirGerSMJZ", 0)));

            // These three workstation settings are read from the machine key Software\SIM, then
            // from the Default key, with an empty string as the final fallback.
            RegistryKey S = Registry.LocalMachine.OpenSubKey(@"Software\SIM", false);
            // A value under the machine's Software\SIM wins, a Default value is used only when
            // that is missing, and with neither present the result is an empty string. The Default
            // key G is still open here, which this fallback needs.
            _LectorDocumento = Convert.ToString(S.GetValue("LectorDocumento", G.GetValue("LectorDocumento", "")));

            _CapturaBiometrica = Convert.ToString(S.GetValue("CapturaBiometrica", G.GetValue("CapturaBiometrica", "")));

            _RutaImagenDefault = Convert.ToString(S.GetValue("RutaImagenDefault", G.GetValue("RutaImagenDefault", "")));
            // Only S is closed here. G and U stay open for the remaining per-user reads.
            S.Close();

            _MCAFirmaEncargadoOficio = Convert.ToString(U.GetValue("MCAFirmaEncargadoOficio", G.GetValue("MCAFirmaEncargadoOficio", 0)));
            // Like the other MCA text settings, an unset value loads as "0".
            _MCACargoEncargadoOficio = Convert.ToString(U.GetValue("MCACargoEncargadoOficio", G.GetValue("MCACargoEncargadoOficio", 0)));


            // The Common key is opened and then closed unused. This call needs the key to exist,
            // or C is null and the Close below throws.
            RegistryKey C = Registry.LocalMachine.OpenSubKey(@"Software\SIM\Common", false);


			// Keys are closed only at the end. An exception in any conversion above leaves them
			// open until finalisation.
			G.Close();
			U.Close();
			C.Close();
		}
	}
}
