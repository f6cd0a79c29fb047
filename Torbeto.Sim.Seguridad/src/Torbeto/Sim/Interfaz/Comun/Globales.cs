/*
 * Holds the client's session-wide state in static members: connection settings, the logged-in user
 * and station, and cached lookup tables keyed by each entity's identifier. IniciarMaster builds
 * most tables from a Maestros object, and IniciarUser takes the station, user, parameter table and
 * ProcEfectivos from a Login. Each table property hands out the shared dictionary, so every caller
 * sees one instance and any change made through it. Most tables read as null until IniciarMaster
 * has run. RevisorMaestro, InspectorMaestro and GrupoMaestro load themselves from ServicioRemoto
 * on first read, so that service must be assigned before they are touched.
 */
using System;
using System.Collections.Generic;
using Torbeto.Sim.Negocio.Comun;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Seguridad;

namespace Torbeto.Sim.Interfaz.Comun
{
    public static class Globales
    {
        /// <summary>
        /// Shared value of the same-named type; nothing in this class reads or assigns it, so its
        /// meaning is set by the code that writes it.
        /// </summary>
        public static AccesoUsuario AccesoUsuario;

        /// <summary>
        /// These two are plain public fields that this class never reads; their values are whatever
        /// the last assignment left.
        /// </summary>
        public static String usuarioautomatico;
        public static Boolean lnautomatico;

        /// <summary>
        /// The lazy getters RevisorMaestro, InspectorMaestro and GrupoMaestro call this service
        /// when their backing field is null; reading any of them before this is assigned throws
        /// NullReferenceException.
        /// </summary>
        public static IServicio ServicioRemoto;
        /// <summary>
        /// Set by IniciarUser from LogUser.User and LogUser.PC; both stay null until that call.
        /// </summary>
        public static Usuario UsuarioActual;
        public static Estacion EstacionActual;
        /// <summary>
        /// The connection, version and token fields below are plain storage: no member of this
        /// class validates or uses them, so they must be assigned by start-up code before anything
        /// reads them.
        /// </summary>
        public static String IdModulo;
        public static String VersionModulo;
        public static String VersionModuloUpdate;
        public static String Servidor;
        public static Int32 Puerto;
        public static String DependenciaConfigurada;
        public static String SubDependenciaConfigurada;
        public static String HashBytes2;
        public static String Token;
        public static Boolean bOnline;

        /// <summary>
        /// Whether the TIR credential integration is on (S.I). Nothing sets it, so it stays off (S.N).
        /// </summary>
        public static S IntegracionWellazo = S.N;

        /// <summary>Left-pads a code with zeros to the given width: ("5", 2) gives "05".</summary>
        public static string ZeroPad(string valor, int longitud)
        {
            // PadLeft only adds characters and never cuts: ("123", 2) returns "123" unchanged. A
            // null valor throws NullReferenceException and a negative longitud throws
            // ArgumentOutOfRangeException.
            return valor.PadLeft(longitud, '0');
        }

        /// <summary>
        /// Assigned by IniciarUser as the same dictionary instance the Login carried, not a copy,
        /// so changes on either side are shared.
        /// </summary>
        public static Dictionary<String, String> ProcEfectivos;

        /// <summary>
        /// Backing stores for the lookup tables. They start null and are internal, so code in the
        /// same assembly can replace them directly without going through IniciarMaster.
        /// </summary>
        internal static Dictionary<string, Profesion> m_ProfesionMaestro = null;
        internal static Dictionary<string, EstadoCivil> m_EstadoCivilMaestro = null;
        internal static Dictionary<int, CalidadMigratoria> m_CalidadMigratoriaMaestro = null;
        internal static Dictionary<string, GrupoCalidad> m_GrupoCalidadMaestro = null;
        internal static Dictionary<string, Pais> m_PaisMaestro = null;
        internal static Dictionary<int, Fisonomia> m_FisonomiaMaestro = null;
        internal static Dictionary<string, Ubigeo> m_UbigeoMaestro = null;
        /// <summary>
        /// Holds the same entity type as m_UbigeoMaestro but is filled from its own list,
        /// Master.DistritoMaestro, so an identifier can appear in both tables with different
        /// entries.
        /// </summary>
        internal static Dictionary<string, Ubigeo> m_DistritoMaestro = null;
        internal static Dictionary<string, Documento> m_DocumentoMaestro = null;
        internal static Dictionary<int, TipoDocumento> m_TipoDocumentoMaestro = null;
        internal static Dictionary<string, Dependencia> m_DependenciaMaestro = null;
        internal static Dictionary<int, Motivo> m_MotivoVisaMaestro = null;
        internal static Dictionary<int, MotivoTramite> m_MotivoTramiteMaestro = null;
        internal static Dictionary<string, TipoPago> m_TipoPagoMaestro = null;
        internal static Dictionary<int, Moneda> m_MonedaMaestro = null;
        /// <summary>
        /// Filled on first read of RevisorMaestro, not by IniciarMaster, which never resets it.
        /// </summary>
        internal static Dictionary<int, Usuario> m_RevisorMaestro = null;
        internal static Dictionary<int, TipoTramite> m_TipoTramiteMaestro = null;
        internal static Dictionary<int, TipoDependencia> m_TipoDependenciaMaestro = null;
        internal static Dictionary<int, MotivoImpresion> m_MotivoImpresionMaestro = null;
        /// <summary>
        /// Filled by IniciarUser from the Login rather than by IniciarMaster, so it changes with
        /// each user sign-in.
        /// </summary>
        internal static Dictionary<string, string> m_ParametroMaestro = null;
        /// <summary>
        /// Keyed by a composite text built in IniciarMaster from document sigla, line count and
        /// country, not by a single identifier.
        /// </summary>
        internal static Dictionary<string, MrpFormato> m_MrpMaestro = null;
        internal static Dictionary<int, FormatoInm> m_FormatosInmMaestro = null;
        /// <summary>
        /// Private, unlike the other tables, so it can be reached only through GrupoMaestro, which
        /// loads it from the remote service on first use.
        /// </summary>
        private static Dictionary<int, Grupo> m_GrupoMaestro = null;
        internal static Dictionary<string, ViaTransporte> m_ViaTransporteMaestro = null;
        internal static Dictionary<int, Etapa> m_EtapaMaestro = null;
        internal static Dictionary<string, MotivoInvalidacion> m_MotivoInvalidacionMaestro = null;
        internal static Dictionary<string, Dedo> m_DedoMaestro = null;
        internal static Dictionary<string, ObservacionPas> m_ObservacionPasMaestro = null;
        internal static Dictionary<int, EmpTransporte> m_EmpTransporteMaestro = null;
        internal static Dictionary<string, Ciudad> m_CiudadMaestro = null;
        internal static Dictionary<int, MotivoViaje> m_MotivoViajeMaestro = null;
        internal static Dictionary<int, MotivoImpedimento> m_MotivoImpedimentoMaestro = null;
        internal static Dictionary<int, Usuario> m_InspectorMaestro = null;
        internal static Dictionary<int, Alojamiento> m_AlojamientoMaestro = null;
        internal static Dictionary<string, Modulo> m_ModuloMaestro = null;
        internal static Dictionary<int, Dia> m_DiaMaestro = null;
        internal static Dictionary<string, Religion> m_ReligionMaestro = null;

        /// <summary>
        /// Keyed by Empresa_Id of each entry.
        /// </summary>
        internal static Dictionary<string, InstitucionWeb> m_InstitucionWebMaestro = null;


        internal static Dictionary<int, PuertoNav> m_PuertoNavMaestro = null;

        /// <summary>
        /// The tables with the Ant suffix are keyed by their s- or n-prefixed identifier fields and
        /// are filled at the end of IniciarMaster.
        /// </summary>
        internal static Dictionary<string, CalidadMigratoriaAnt> m_CalidadMigratoriaAntMaestro = null;

        internal static Dictionary<string, DependenciaAnt> m_DependenciaAntMaestro = null;

        internal static Dictionary<int, FisonomiaAnt> m_FisonomiaAntMaestro = null;

        internal static Dictionary<string, ProfesionAnt> m_ProfesionAntMaestro = null;

        internal static Dictionary<string, ReligionAnt> m_ReligionAntMaestro = null;

        internal static Dictionary<string, UbigeoAnt> m_UbigeoAntMaestro = null;

        internal static Dictionary<String, OficinaMigracionAnt> m_OficinaMigracionAntMaestro = null;

        #region Funciones

       

        /// <summary>
        /// Rebuilds every table it covers from the matching list on Master, replacing the previous
        /// dictionary each time it is called. Revisor, Inspector, Grupo and Parametro tables are
        /// not touched here. Dictionary.Add throws ArgumentException on a repeated key and
        /// ArgumentNullException on a null string key, and a null list makes foreach throw. Either
        /// failure stops the method at that table: tables built earlier hold new data and later
        /// ones keep their old contents.
        /// </summary>
        public static void  IniciarMaster(Maestros Master)
        {
           
            // The new dictionary is stored in the field before it is filled, so a failure inside
            // the loop leaves this field holding a partly filled table rather than the old one.
            m_EstadoCivilMaestro = new Dictionary<string, EstadoCivil>();
            foreach (EstadoCivil Elemento in Master.EstadoCivilMaestro)
            {
                m_EstadoCivilMaestro.Add(Elemento.IdEstadoCivil, Elemento);
            }
            // Integer key taken from IdCalidad; a record whose IdCalidad repeats another's stops
            // the whole build with ArgumentException.
            m_CalidadMigratoriaMaestro = new Dictionary<int,CalidadMigratoria>();
            foreach (CalidadMigratoria Elemento in Master.CalidadMigratoriaMaestro)
            {
                m_CalidadMigratoriaMaestro.Add(Elemento.IdCalidad, Elemento);
            }
            m_GrupoCalidadMaestro = new Dictionary<string, GrupoCalidad>();
            foreach (GrupoCalidad Elemento in Master.GrupoCalidadMaestro)
            {
                m_GrupoCalidadMaestro.Add(Elemento.CodigoGrupoCal, Elemento);
            }
            m_PaisMaestro = new Dictionary<string, Pais>();
            foreach (Pais Elemento in Master.PaisMaestro)
            {
                m_PaisMaestro.Add(Elemento.IdPais, Elemento);
            }
            m_FisonomiaMaestro = new Dictionary<int, Fisonomia>();
            foreach (Fisonomia Elemento in Master.FisonomiaMaestro)
            {
                m_FisonomiaMaestro.Add(Elemento.IdFisonomia, Elemento);
            }
            // m_UbigeoMaestro and m_DistritoMaestro are built from separate lists, so a repeated
            // id across the two lists is allowed; only a repeat within one list throws.
            m_UbigeoMaestro = new Dictionary<string, Ubigeo>();
            foreach (Ubigeo Elemento in Master.UbigeoMaestro)
            {
                m_UbigeoMaestro.Add(Elemento.IdUbigeo, Elemento);
            }
            m_DocumentoMaestro = new Dictionary<string, Documento>();
            foreach (Documento Elemento in Master.DocumentoMaestro)
            {
                m_DocumentoMaestro.Add(Elemento.IdDocumento, Elemento);
            }
            m_TipoDocumentoMaestro = new Dictionary<int, TipoDocumento>();
            foreach (TipoDocumento Elemento in Master.TipoDocumentoMaestro)
            {
                m_TipoDocumentoMaestro.Add(Elemento.IdTipoDocumento, Elemento);
            }
            m_DependenciaMaestro = new Dictionary<string, Dependencia>();
            foreach (Dependencia Elemento in Master.DependenciaMaestro)
            {
                m_DependenciaMaestro.Add(Elemento.IdDependencia, Elemento);
            }
            m_MotivoTramiteMaestro = new Dictionary<int, MotivoTramite>();
            foreach (MotivoTramite Elemento in Master.MotivoTramiteMaestro)
            {
                m_MotivoTramiteMaestro.Add(Elemento.IdMotivoTramite, Elemento);
            }
            m_TipoPagoMaestro = new Dictionary<string, TipoPago>();
            foreach (TipoPago Elemento in Master.TipoPagoMaestro)
            {
                m_TipoPagoMaestro.Add(Elemento.IdTipoPago, Elemento);
            }
            m_MonedaMaestro = new Dictionary<int, Moneda>();
            foreach (Moneda Elemento in Master.MonedaMaestro)
            {
                m_MonedaMaestro.Add(Elemento.IdMoneda, Elemento);
            }
              m_TipoTramiteMaestro = new Dictionary<int, TipoTramite>();
            foreach (TipoTramite Elemento in Master.TipoTramiteMaestro)
            {
                m_TipoTramiteMaestro.Add(Elemento.IdTipoTramite, Elemento);
            }
            m_TipoDependenciaMaestro = new Dictionary<int, TipoDependencia>();
            foreach (TipoDependencia Elemento in Master.TipoDependenciaMaestro)
            {
                m_TipoDependenciaMaestro.Add(Elemento.IdTipoDependencia, Elemento);
            }
            m_MotivoImpresionMaestro = new Dictionary<int, MotivoImpresion>();
            foreach (MotivoImpresion Elemento in Master.MotivoImpresionMaestro)
            {
                m_MotivoImpresionMaestro.Add(Elemento.IdMotivoImpresion, Elemento);
            }
            m_EtapaMaestro = new Dictionary<int, Etapa>();
            foreach (Etapa Elemento in Master.EtapaMaestro)
            {
                m_EtapaMaestro.Add(Elemento.IdEtapa, Elemento);
            }
            m_MotivoInvalidacionMaestro = new Dictionary<string, MotivoInvalidacion>();
            foreach (MotivoInvalidacion Elemento in Master.MotivoInvalidacionMaestro)
            {
                m_MotivoInvalidacionMaestro.Add(Elemento.IdMotivoInv, Elemento);
            }
            m_DedoMaestro = new Dictionary<string, Dedo>();
            foreach (Dedo Elemento in Master.DedoMaestro)
            {
                m_DedoMaestro.Add(Elemento.IdDedo, Elemento);
            }
            m_EmpTransporteMaestro = new Dictionary<int, EmpTransporte>();
            foreach (EmpTransporte Elemento in Master.EmpTransporteMaestro)
            {
                // This table is keyed by IdTransportista, not by a field named after the type.
                m_EmpTransporteMaestro.Add(Elemento.IdTransportista, Elemento);
            }
            m_CiudadMaestro = new Dictionary<string, Ciudad>();
            foreach (Ciudad Elemento in Master.CiudadMaestro)
            {
                m_CiudadMaestro.Add(Elemento.IdCiudad, Elemento);
            }
            m_MotivoViajeMaestro = new Dictionary<int, MotivoViaje>();
            foreach (MotivoViaje Elemento in Master.MotivoViajeMaestro)
            {
                m_MotivoViajeMaestro.Add(Elemento.IdMotivoViaje, Elemento);
            }
            m_MotivoImpedimentoMaestro = new Dictionary<int, MotivoImpedimento>();
            foreach (MotivoImpedimento Elemento in Master.MotivoImpedimentoMaestro)
            {
                m_MotivoImpedimentoMaestro.Add(Elemento.IdMotivoImpedimento, Elemento);
            }
            m_AlojamientoMaestro = new Dictionary<int, Alojamiento>();
            foreach (Alojamiento Elemento in Master.AlojamientoMaestro)
            {
                // Keyed by IdTipoAlojamiento, so two lodging records sharing a type id would
                // collide.
                m_AlojamientoMaestro.Add(Elemento.IdTipoAlojamiento, Elemento);
            }
            m_DiaMaestro = new Dictionary<int, Dia>();
            foreach (Dia Elemento in Master.DiaMaestro)
            {
                m_DiaMaestro.Add(Elemento.IdDia, Elemento);
            }
            m_ReligionMaestro = new Dictionary<string, Religion>();
            foreach (Religion Elemento in Master.ReligionMaestro)
            {
                m_ReligionMaestro.Add(Elemento.IdReligion, Elemento);
            }
            m_ModuloMaestro = new Dictionary<string, Modulo>();
            foreach (Modulo Elemento in Master.ModuloMaestro)
            {
                m_ModuloMaestro.Add(Elemento.IdModulo, Elemento);
            }
            
            // Profesion is built after Modulo, so a failure in an earlier table leaves
            // m_ProfesionMaestro at its previous value, which is null on the first call.
            m_ProfesionMaestro = new Dictionary<string, Profesion>();
            foreach (Profesion Elemento in Master.ProfesionMaestro)
            {
                m_ProfesionMaestro.Add(Elemento.IdProfesion, Elemento);
            }
            m_MrpMaestro = new Dictionary<string, MrpFormato>();
            foreach (MrpFormato Elemento in Master.MrpMaestro)
            {
                // The key joins three parts with no separator, and a null IdPais becomes "---".
                // Example: sigla "AB", line count 3 and no country give "AB3---"; the same with
                // country "XYZ" give "AB3XYZ". Lookups must build the key in exactly this way to
                // find an entry.
                m_MrpMaestro.Add(Elemento.SiglaDocumento + Elemento.CantidadLineas.ToString() + (Elemento.IdPais==null?"---":Elemento.IdPais), Elemento);
            }
            m_FormatosInmMaestro = new Dictionary<int, FormatoInm>();
            foreach (FormatoInm Elemento in Master.FormatosInmMaestro)
            {
                m_FormatosInmMaestro.Add(Elemento.IdFormatoInm, Elemento);
            }

            m_ViaTransporteMaestro = new Dictionary<string, ViaTransporte>();
            foreach (ViaTransporte Elemento in Master.ViaTransporteMaestro)
            {
                m_ViaTransporteMaestro.Add(Elemento.IdViaTransporte, Elemento);
            }

            m_DistritoMaestro = new Dictionary<string, Ubigeo>();
            foreach (Ubigeo Elemento in Master.DistritoMaestro)
            {
                m_DistritoMaestro.Add(Elemento.IdUbigeo, Elemento);
            }

            m_InstitucionWebMaestro = new Dictionary<string, InstitucionWeb>();
            foreach (InstitucionWeb Elemento in Master.InstitucionWebMaestro)
            {
                // Empresa_Id is the key; a repeated or null id stops the build here, leaving the
                // remaining tables below unchanged.
                m_InstitucionWebMaestro.Add(Elemento.Empresa_Id, Elemento);
            }

            m_PuertoNavMaestro = new Dictionary<int, PuertoNav>();
            foreach (PuertoNav Elemento in Master.PuertoNavMaestro)
            {
                // Keyed by nIdPuertoPais.
                m_PuertoNavMaestro.Add(Elemento.nIdPuertoPais, Elemento);
            }

            // From here on the tables are filled from the Ant lists on Master, each keyed by its
            // own prefixed identifier.
            m_CalidadMigratoriaAntMaestro = new Dictionary<string, CalidadMigratoriaAnt>();
            foreach (CalidadMigratoriaAnt Elemento in Master.CalidadMigratoriaAntMaestro)
            {
                m_CalidadMigratoriaAntMaestro.Add(Elemento.sIdCalMig, Elemento);
            }
            m_DependenciaAntMaestro = new Dictionary<string, DependenciaAnt>();
            foreach (DependenciaAnt Elemento in Master.DependenciaAntMaestro)
            {
                m_DependenciaAntMaestro.Add(Elemento.sIdDependencia, Elemento);
            }

            m_FisonomiaAntMaestro = new Dictionary<int, FisonomiaAnt>();
            foreach (FisonomiaAnt Elemento in Master.FisonomiaAntMaestro)
            {
                m_FisonomiaAntMaestro.Add(Elemento.nIdFisonomia, Elemento);
            }

            m_ProfesionAntMaestro = new Dictionary<string, ProfesionAnt>();
            foreach (ProfesionAnt Elemento in Master.ProfesionAntMaestro)
            {
                m_ProfesionAntMaestro.Add(Elemento.sIdProfesion, Elemento);
            }
            m_ReligionAntMaestro = new Dictionary<string, ReligionAnt>();
            foreach (ReligionAnt Elemento in Master.ReligionAntMaestro)
            {
                m_ReligionAntMaestro.Add(Elemento.sIdReligion, Elemento);
            }

            m_UbigeoAntMaestro = new Dictionary<string, UbigeoAnt>();
            foreach (UbigeoAnt Elemento in Master.UbigeoAntMaestro)
            {
                m_UbigeoAntMaestro.Add(Elemento.sIdUbigeo, Elemento);
            }

            // Last table built; reaching the end of this loop means every table in the method was
            // replaced successfully.
            m_OficinaMigracionAntMaestro = new Dictionary<string, OficinaMigracionAnt>();
            foreach (OficinaMigracionAnt Elemento in Master.OficinaMigracionAntMaestro)
            {
                m_OficinaMigracionAntMaestro.Add(Elemento.sIdOfiMig, Elemento);
            }

        }

        /// <summary>
        /// Copies session data from a completed login into the shared fields. Assignment order
        /// matters on failure: DependenciaConfigurada is set before the Trim call, so a null
        /// IdSubDependencia throws NullReferenceException after that first field has already
        /// changed and before the rest are set. A null LogUser.PC throws before anything is
        /// assigned.
        /// </summary>
        public static void IniciarUser(Login LogUser)
        {
            // Stored as given, while the sub-dependency below is trimmed; comparisons against
            // these two values must account for that difference.
            DependenciaConfigurada = LogUser.PC.IdDependencia;
            // Trim removes surrounding white space: "  05 " is stored as "05".
            SubDependenciaConfigurada = LogUser.PC.IdSubDependencia.Trim();
            // Keeps the Login's dictionary instance; no copy is taken.
            ProcEfectivos = LogUser.ProcEfec;

            // The whole station object is kept as well, so EstacionActual.IdDependencia and
            // DependenciaConfigurada start equal, but they diverge if either is later reassigned.
            EstacionActual = LogUser.PC;
            UsuarioActual = LogUser.User;
            // Replaces the parameter table outright; the table from a previous login is not
            // merged.
            m_ParametroMaestro = LogUser.Parametros;
        }

        #endregion

        /// <summary>
        /// Thin wrapper over m_idProcedimientoActual with no checks; since the field is internal,
        /// same-assembly code can also write it directly and bypass this setter.
        /// </summary>
        public static string IdProcedimientoActual
        {
            #region
            get
            {
                return m_idProcedimientoActual;
            }
            set
            {
                m_idProcedimientoActual = value;
            }
            #endregion
        }
        internal static string m_idProcedimientoActual;

        /// <summary>
        /// This and the other plain table getters return the stored dictionary itself: null before
        /// IniciarMaster has run, and the very instance every other caller sees.
        /// </summary>
        public static Dictionary<string, Profesion> ProfesionMaestro
        {
            #region
            get
            {
                return m_ProfesionMaestro;
            }
            #endregion
        }
        public static Dictionary<string, EstadoCivil> EstadoCivilMaestro
        {
            #region
            get
            {
                return m_EstadoCivilMaestro;
            }
            #endregion
        }
        public static Dictionary<int, CalidadMigratoria> CalidadMigratoriaMaestro
        {
            #region
            get
            {
                return m_CalidadMigratoriaMaestro;
            }
            #endregion
        }

        public static Dictionary<string, GrupoCalidad> GrupoCalidadMaestro
        {
            #region
            get
            {
                return m_GrupoCalidadMaestro;
            }
            #endregion
        }
        public static Dictionary<string, Pais> PaisMaestro
        {
            #region
            get
            {
                return m_PaisMaestro;
            }
            #endregion
        }


        public static Dictionary<int, Fisonomia> FisonomiaMaestro
        {
            #region
            get
            {
                return m_FisonomiaMaestro;
            }
            #endregion
        }

        public static Dictionary<string, Ubigeo> UbigeoMaestro
        {
            #region
            get
            {
                return m_UbigeoMaestro;
            }
            #endregion
        }

        /// <summary>
        /// Returns the table built from Master.DistritoMaestro, which is separate from
        /// UbigeoMaestro even though both hold Ubigeo entries.
        /// </summary>
        public static Dictionary<string, Ubigeo> DistritoMaestro
        {
            #region
            get
            {
                return m_DistritoMaestro;
            }
            #endregion
        }

        public static Dictionary<string, Documento> DocumentoMaestro
        {
            #region
            get
            {
                return m_DocumentoMaestro;
            }
            #endregion
        }

         public static Dictionary<int, TipoDocumento> TipoDocumentoMaestro
        {
            #region
            get
            {
                return m_TipoDocumentoMaestro;
            }
            #endregion
        }

         public static Dictionary<string, Dependencia> DependenciaMaestro
        {
            #region
            get
            {
                return m_DependenciaMaestro;
            }
            #endregion
        }

         /// <summary>
         /// Plain getter over m_MotivoVisaMaestro; it does no loading of its own, so it returns
         /// whatever the field holds.
         /// </summary>
         public static Dictionary<int, Motivo> MotivoVisaMaestro
         {
             #region
             get
             {
                 return m_MotivoVisaMaestro;
             }
             #endregion
         }
        

         public static Dictionary<int, MotivoTramite> MotivoTramiteMaestro
        {
            #region
            get
            {
                return m_MotivoTramiteMaestro;
            }
            #endregion
        }

         public static Dictionary<string, TipoPago> TipoPagoMaestro
        {
            #region
            get
            {
                return m_TipoPagoMaestro;
            }
            #endregion
        }

          public static Dictionary<int, Moneda> MonedaMaestro
         {
             #region
             get
             {
                 return m_MonedaMaestro;
             }
             #endregion
         }

          /// <summary>
          /// Lazily loads reviewers from ServicioRemoto the first time the field is null and keys
          /// them by IdOperador; later reads return the cached table without calling the service
          /// again.
          /// </summary>
          public static Dictionary<int, Usuario> RevisorMaestro
          {
              #region
              get
              {
                  if(m_RevisorMaestro == null)
                  {
                      // The empty dictionary is stored before the remote call, so if the call or
                      // an Add throws, the field stays non-null and later reads return the empty
                      // or partial table without retrying.
                      m_RevisorMaestro = new Dictionary<int,Usuario>();

                      foreach (Usuario Elemento in ServicioRemoto.SeguridadListarUsuariosRevisores())
                      {
                          // A repeated IdOperador in the service result throws ArgumentException
                          // at this point, leaving the table partly filled.
                          m_RevisorMaestro.Add(Elemento.IdOperador, Elemento);
                      } 


                  }
                  return m_RevisorMaestro;
              }
              #endregion
          }

          public static Dictionary<int, TipoTramite> TipoTramiteMaestro
          {
              #region
              get
              {
                  return m_TipoTramiteMaestro;
              }
              #endregion
          }

          public static Dictionary<int, TipoDependencia> TipoDependenciaMaestro
        {
            #region
            get
            {
                return m_TipoDependenciaMaestro;
            }
            #endregion
        }

          public static Dictionary<int, MotivoImpresion> MotivoImpresionMaestro
        {
            #region
            get
            {
                return m_MotivoImpresionMaestro;
            }
            #endregion
        }

          /// <summary>
          /// Filled by IniciarUser, so it reads as null until a login has been processed.
          /// </summary>
          public static Dictionary<string, string> ParametroMaestro
          {
              #region
              get
              {
                  return m_ParametroMaestro;
              }
              #endregion
          }


          /// <summary>
          /// Lookups here need the composite key that IniciarMaster builds: sigla, line count as
          /// text, then country or "---".
          /// </summary>
          public static Dictionary<string, MrpFormato> MrpMaestro
          {
              #region
              get
              {
                  return m_MrpMaestro;
              }
              #endregion
          }

          public static Dictionary<int, FormatoInm> FormatosInmMaestro
          {
              // Returns m_FormatosInmMaestro, keyed by IdFormatoInm.
              get { return m_FormatosInmMaestro; }
          }

          /// <summary>
          /// Loads groups from the remote service on first read and caches the returned dictionary
          /// itself.
          /// </summary>
          public static Dictionary<int, Grupo> GrupoMaestro
          {
              #region
              get
              {
                  // The service's result is stored as returned. If it returns null, the field
                  // stays null and every later read calls the service again.
                  if (m_GrupoMaestro == null)
                      m_GrupoMaestro = ServicioRemoto.SeguridadListarGrupos();
                  return m_GrupoMaestro;
              }
              #endregion
          }


          public static Dictionary<string, ViaTransporte> ViaTransporteMaestro
         {
             #region
             get
             {
                 return m_ViaTransporteMaestro;
             }
             #endregion
         }

          public static Dictionary<int, Etapa> EtapaMaestro
         {
             #region
             get
             {
                 return m_EtapaMaestro;
             }
             #endregion
         }

          public static Dictionary<string, MotivoInvalidacion> MotivoInvalidacionMaestro
         {
             #region
             get
             {
                 return m_MotivoInvalidacionMaestro;
             }
             #endregion
         }

          public static Dictionary<string, Dedo> DedoMaestro
          {
              #region
              get
              {
                  return m_DedoMaestro;
              }
              #endregion
          }
          public static Dictionary<string, ObservacionPas> ObservacionPasMaestro
          {
              #region
              get
              {
                  return m_ObservacionPasMaestro;
              }
              #endregion
          }
          public static Dictionary<int, EmpTransporte> EmpTransporteMaestro
          {
              #region
              get
              {
                  return m_EmpTransporteMaestro;
              }
              #endregion
          }

          public static Dictionary<string, Ciudad> CiudadMaestro
         {
             #region
             get
             {
                 return m_CiudadMaestro;
             }
             #endregion
         }

          public static Dictionary<int, MotivoViaje> MotivoViajeMaestro
         {
             #region
             get
             {
                 return m_MotivoViajeMaestro;
             }
             #endregion
         }

          public static Dictionary<int, MotivoImpedimento> MotivoImpedimentoMaestro
        {
            #region
            get
            {
                return m_MotivoImpedimentoMaestro;
            }
            #endregion
        }

          /// <summary>
          /// Same lazy pattern as RevisorMaestro, but it uses the inspector listing; the two caches
          /// are independent, so one operator can be in both tables.
          /// </summary>
          public static Dictionary<int, Usuario> InspectorMaestro
          {
              #region
              get
              {
                  if (m_InspectorMaestro == null)
                  {
                      // As with the reviewer table, the empty dictionary is stored first, so a
                      // failed load is not retried on later reads.
                      m_InspectorMaestro = new Dictionary<int, Usuario>();

                      foreach (Usuario Elemento in ServicioRemoto.SeguridadListarUsuariosInspectores())
                      {
                          m_InspectorMaestro.Add(Elemento.IdOperador, Elemento);
                      }


                  }
                  return m_InspectorMaestro;
              }
              #endregion
          }

          public static Dictionary<int, Alojamiento> AlojamientoMaestro
          {
              #region
              get
              {
                  return m_AlojamientoMaestro;
              }
              #endregion
          }


          public static Dictionary<string, Modulo> ModuloMaestro
          {
              #region
              get
              {
                  return m_ModuloMaestro;
              }
              #endregion
          }


          public static Dictionary<int, Dia> DiaMaestro
          {
              #region
              get
              {
                  return m_DiaMaestro;
              }
              #endregion
          }


          public static Dictionary<string, Religion> ReligionMaestro
          {
              #region
              get
              {
                  return m_ReligionMaestro;
              }
              #endregion
          }


          /// <summary>
          /// Keyed by Empresa_Id as built in IniciarMaster.
          /// </summary>
          public static Dictionary<string, InstitucionWeb> InstitucionWebMaestro 
          {
              #region
              get
              {
                  return m_InstitucionWebMaestro;
              }
              #endregion
          }

          public static Dictionary<int, PuertoNav> PuertoNavMaestro
          {
              #region
              get
              {
                  return m_PuertoNavMaestro;
              }
              #endregion
          }


          /// <summary>
          /// The getters from here down return the Ant tables built at the end of IniciarMaster,
          /// null if that method failed earlier or has not run.
          /// </summary>
          public static Dictionary<string, CalidadMigratoriaAnt> CalidadMigratoriaAntMaestro
          {
              #region
              get
              {
                  return m_CalidadMigratoriaAntMaestro;
              }
              #endregion
          }

          public static Dictionary<string, DependenciaAnt> DependenciaAntMaestro
          {
              #region
              get
              {
                  return m_DependenciaAntMaestro;
              }
              #endregion
          }

          public static Dictionary<int, FisonomiaAnt> FisonomiaAntMaestro
          {
              #region
              get
              {
                  return m_FisonomiaAntMaestro;
              }
              #endregion
          }

          public static Dictionary<string, ProfesionAnt> ProfesionAntMaestro
          {
              #region
              get
              {
                  return m_ProfesionAntMaestro;
              }
              #endregion
          }
          public static Dictionary<string, ReligionAnt> ReligionAntMaestro
          {
              #region
              get
              {
                  return m_ReligionAntMaestro;
              }
              #endregion
          }
          public static Dictionary<string, UbigeoAnt> UbigeoAntMaestro
          {
              #region
              get
              {
                  return m_UbigeoAntMaestro;
              }
              #endregion
          }

          /// <summary>
          /// Keyed by sIdOfiMig; like every table here, it reads as null until IniciarMaster
          /// reaches its last loop.
          /// </summary>
          public static Dictionary<string, OficinaMigracionAnt> OficinaMigracionAntMaestro
          {
              #region
              get
              {
                  return m_OficinaMigracionAntMaestro;
              }
              #endregion
          }


    }

   
    /// <summary>On/off value of the Globales switches: I is on, N is off.</summary>
    public enum S { N, I }
}
