/*
 * Builds a one-row report for the permit whose procedure number is typed in ctlTramite and opens
 * it in a print preview. GenerarConstanciaFirmaContrato reads the permit through the remote
 * service into the form field m_permiso. It then reads the person the permit refers to and that
 * person's documents, fills one DatosFirmaContratoRpt and binds it to rptDatosFirmaContrato. The
 * file also holds the form's Dispose override.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Interfaz.Inm.EntidadesRpt;
using Torbeto.Sim.Interfaz.Inm.Reportes;
namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmVisualizarExpediente : Form
    {
        #region Declaracion de Constantes
        #endregion

        #region Declaracion de Variables Globales
        #endregion

        #region Declaracion de Propiedades
        #endregion

        #region Declaracion de Delegados
        #endregion

        #region Declaracion de Eventos
        #endregion

        #region Funciones y Procedimientos Privados
        #endregion

        #region Funciones y Procedimientos Publicos
        #endregion

        private void GenerarConstanciaFirmaContrato()
        {
            // The permit is kept in the form-level field m_permiso, so other code in the form sees
            // the permit last read here.
            m_permiso = Globales.ServicioRemoto.PermisoLeer(this.ctlTramite.Text, true);

            // When no permit comes back, nothing is shown and the method just returns.
            if (m_permiso != null)
            {
                Persona pDatosPersona = Globales.ServicioRemoto.PersonaLeer(m_permiso.IdPersona);
                DatosFirmaContratoRpt aDatos = new DatosFirmaContratoRpt();
                List<DatosFirmaContratoRpt> DatosContRpt = new List<DatosFirmaContratoRpt>();
                rptDatosFirmaContrato rptDatosContrato = new rptDatosFirmaContrato();

                aDatos.sFechaInicio = m_permiso.FechaInicioPermiso.Date.ToString("dd/MM/yyyy");
                aDatos.sFechaFinal = m_permiso.FechaFinPermiso.Date.ToString("dd/MM/yyyy"); ;
                aDatos.sNumeroTramite = this.ctlTramite.Text;
                // A beneficiary name on the permit takes precedence. The person's own name is used
                // only when that first name is null, empty or whitespace. Parts are joined with
                // single spaces, so a missing second surname leaves a trailing space.
                if (string.IsNullOrWhiteSpace(m_permiso.sNomBeneficiario))
                {
                    aDatos.sNombres = pDatosPersona.Nombre + " " + pDatosPersona.ApellidoPaterno + " " + pDatosPersona.ApellidoMaterno;
                } else
                {
                    aDatos.sNombres = m_permiso.sNomBeneficiario + " " + m_permiso.sPriApeBeneficiario + " " + m_permiso.sSegApeBeneficiario;
                }
                aDatos.sFechaNacimiento = pDatosPersona.FechaNacimiento.Date.ToString("dd/MM/yyyy");
                // Only the exact code "M" maps to MASCULINO. Any other value, including null or
                // lower-case "m", prints as FEMENINO.
                aDatos.sSexo = pDatosPersona.Sexo == "M" ? "MASCULINO" : "FEMENINO";
                // Age is measured at m_fechaActual rather than the current clock, and " años" is
                // appended, e.g. 34 becomes "34 años".
                aDatos.sEdad = Funciones.CalcularEdad(pDatosPersona.FechaNacimiento, m_fechaActual).ToString() + " años";
                aDatos.sCalidadMigratoria = Globales.CalidadMigratoriaMaestro[pDatosPersona.IdCalidad].Sigla + "-" + Globales.CalidadMigratoriaMaestro[pDatosPersona.IdCalidad].Descripcion;
                aDatos.sNacionalidad = Globales.PaisMaestro[pDatosPersona.IdPaisNacionalidad].Nacionalidad;
                List<DocPersona> listaDocumento = null;
                listaDocumento = Globales.ServicioRemoto.DocumentoPersonaListarPorPersona(pDatosPersona.IdPersona);
                if (listaDocumento != null && listaDocumento.Count > 0)
                {
                    // Only active documents with type "PAS" are taken. If several match, the last
                    // one in the list wins. If none match, the type and number stay unset.
                    foreach (DocPersona oDocPer in listaDocumento)
                    {
                        if (oDocPer.IdDocumento == "PAS")
                        {
                            if (oDocPer.Activo)
                            {
                                aDatos.sTipoDocumento = oDocPer.IdDocumento;
                                aDatos.sNumero = oDocPer.Numero;
                            }
                        }
                    }
                }

                DatosContRpt.Add(aDatos);
                rptDatosContrato.SetDataSource(DatosContRpt);
                // The preview hides the device selector and the export button but keeps printing
                // enabled.
                Impresion.Preliminar(new ParametrosDevice() { MostrarDevice = false, BotonImprimir = true, BotonExportar = false }, rptDatosContrato, this);

            }
        }

        protected override void Dispose(bool disposing)
        {
            // Components are released only when disposing is true, not when the finalizer runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
