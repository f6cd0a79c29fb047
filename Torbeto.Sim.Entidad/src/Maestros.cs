/*
 * Bundles many lookup tables into one serializable object, each kept as a public array field of
 * its own entity type, together with a Guid in Current. The constructor assigns nothing, so every
 * array stays null until a caller fills it. Code reading a table must therefore handle null as
 * well as an empty array. There are no properties or methods: whoever loads the tables writes the
 * fields directly, and readers index the arrays as they are.
 */
using System;
using System.Data.OleDb;

namespace Torbeto.Sim.Entidad
{
    [Serializable()]
    public class Maestros
    {
        public Guid Current;

        public Alojamiento[] AlojamientoMaestro;

        public CalidadMigratoria[] CalidadMigratoriaMaestro;

        public Ciudad[] CiudadMaestro;

        public Dedo[] DedoMaestro;

        public Dependencia[] DependenciaMaestro;

        public Dia[] DiaMaestro;

        public Documento[] DocumentoMaestro;

        public EmpTransporte[] EmpTransporteMaestro;

        public EstadoCivil[] EstadoCivilMaestro;

        public Etapa[] EtapaMaestro;

        public Fisonomia[] FisonomiaMaestro;

        public Grupo[] GrupoMaestro;

        public GrupoCalidad[] GrupoCalidadMaestro;

        public Modulo[] ModuloMaestro;

        public InstitucionWeb[] InstitucionWebMaestro;

        public PuertoNav[] PuertoNavMaestro;

        public Moneda[] MonedaMaestro;

        public Motivo[] MotivoVisaMaestro;

        public MotivoImpedimento[] MotivoImpedimentoMaestro;

        public MotivoImpresion[] MotivoImpresionMaestro;

        public MotivoInvalidacion[] MotivoInvalidacionMaestro;

        public MotivoTramite[] MotivoTramiteMaestro;

        public MotivoViaje[] MotivoViajeMaestro;

        public MrpFormato[] MrpMaestro;

        public FormatoInm[] FormatosInmMaestro;

        public ObservacionPas[] ObservacionPasMaestro;

        public Pais[] PaisMaestro;

        public Parametro[] ParametroMaestro;

        public Profesion[] ProfesionMaestro;

        public Religion[] ReligionMaestro;

        public TipoDependencia[] TipoDependenciaMaestro;

        public TipoDocumento[] TipoDocumentoMaestro;

        public TipoPago[] TipoPagoMaestro;

        public TipoTramite[] TipoTramiteMaestro;

        /// <summary>
        /// DistritoMaestro and UbigeoMaestro share the Ubigeo element type but are separate arrays,
        /// so filling one leaves the other untouched.
        /// </summary>
        public Ubigeo[] DistritoMaestro;

        public Ubigeo[] UbigeoMaestro;

        public UbigeoOblevan[] UbigeoMaestroOblevan;

        public ViaTransporte[] ViaTransporteMaestro;

        /// <summary>
        /// The fields whose names end in Ant use their own element types, separate from the
        /// matching tables above, and are filled independently.
        /// </summary>
        public CalidadMigratoriaAnt[] CalidadMigratoriaAntMaestro;

        public DependenciaAnt[] DependenciaAntMaestro;

        public FisonomiaAnt[] FisonomiaAntMaestro;

        public ProfesionAnt[] ProfesionAntMaestro;

        public ReligionAnt[] ReligionAntMaestro;

        public UbigeoAnt[] UbigeoAntMaestro;

        public OficinaMigracionAnt[] OficinaMigracionAntMaestro;

        public Maestros()
        {
        }
    }

}
