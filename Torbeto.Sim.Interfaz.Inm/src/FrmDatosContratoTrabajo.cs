/*
 * List screens built on FrmConsultaLista. The constructor fetches one requisite's detail metadata
 * by id and shows it as at most one row in seven columns. The subclasses only change the window
 * title, and FrmAntecedentesPenales appends the trámite number.
 */
using System.Collections.Generic;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;

namespace Torbeto.Sim.Interfaz.Inm
{
    /// <summary>
    /// Data the applicant recorded for a requisite of a case (its metadata): document, date,
    /// verification code, country and description. The requisite screens below name what it holds.
    /// </summary>
    public class FrmDatosContratoTrabajo : FrmConsultaLista
    {
        /// <summary>
        /// The public form uses the contract title. Subclasses reach the protected constructor with
        /// their own title.
        /// </summary>
        public FrmDatosContratoTrabajo(int nIdDetRequisito) : this(nIdDetRequisito, "Datos del Contrato de Trabajo")
        {
        }

        protected FrmDatosContratoTrabajo(int nIdDetRequisito, string titulo)
        {
            this.Text = titulo;
            // The query runs in the constructor, before the form is shown. Nothing here catches
            // its exceptions, so they reach whoever creates the form.
            EvaluarTramiteInmDetalleMetaData metaData = Globales.ServicioRemoto.MostrarDetalleMetaData(nIdDetRequisito);
            List<EvaluarTramiteInmDetalleMetaData> filas = new List<EvaluarTramiteInmDetalleMetaData>();
            // A null result, or one whose nidDetalleMetadata is 0 or less, counts as no data. The
            // grid then shows only headers.
            if (metaData != null && metaData.nidDetalleMetadata > 0)
            {
                filas.Add(metaData);
            }
            // Fourteen strings form seven property/header pairs for Mostrar.
            Mostrar(filas, "sIdTipoDocumento", "Tipo Doc.", "sNumeroDocumento", "Nº Documento", "dFechaDocumento", "Fecha",
                "sCodigoVerificacion", "Cód. Verificación", "sPaisEmision", "País Emisión", "sTextoDeclaracion", "Declaración", "sDescripcionDetalle", "Descripción");
        }
    }

    public class FrmTrabajadorDependiente : FrmDatosContratoTrabajo
    {
        public FrmTrabajadorDependiente(int nIdDetRequisito) : base(nIdDetRequisito, "Trabajador Dependiente")
        {
        }
    }

    public class FrmTrabajadorIndependiente : FrmDatosContratoTrabajo
    {
        public FrmTrabajadorIndependiente(int nIdDetRequisito) : base(nIdDetRequisito, "Trabajador Independiente")
        {
        }
    }

    public class FrmAntecedentesPenales : FrmDatosContratoTrabajo
    {
        /// <summary>
        /// For example, trámite "X1" gives the title "Antecedentes Penales - Trámite X1".
        /// </summary>
        public FrmAntecedentesPenales(int nIdDetRequisito, string numeroTramite) : base(nIdDetRequisito, "Antecedentes Penales - Trámite " + numeroTramite)
        {
        }
    }
}
