/*
 * Fills the official-documents section of the migratory status change form from the remote
 * service, and tells whether the current person's migratory status belongs to a fixed group of
 * status codes. CargarDocumentoOficios reloads tramiteInmActual and writes Interpol, oficio and
 * organization data into the form's controls, drawing on the shared extranjero field.
 * ValidaRefugiadoAsilado reads only m_persona and the global status table, and changes nothing.
 */
#region Referencias

using System;
using System.Web;
using System.Windows.Forms;
using Microsoft.Office.Interop;
using Excel = Microsoft.Office.Interop.Excel;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;

using AxAcroPDFLib;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using CrystalDecisions.Shared;

using System.IO.Ports;
using Newtonsoft.Json;

using Gma.QrCodeNet.Encoding;
using Gma.QrCodeNet.Encoding.Windows;
#endregion Referencias

namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmCambioCalidadMigratoria : Form
    {

        private void CargarDocumentoOficios()
        {
      
            // The registration record is read before tramiteInmActual is reloaded, so both calls
            // use the number already held in memory.
            InscripcionRce inscripcion = Globales.ServicioRemoto.InscripcionRceLeer(tramiteInmActual.NumeroTramite, false);
            // Replaces the in-memory procedure with the stored copy, so the organization check
            // below sees current server values.
            tramiteInmActual = Globales.ServicioRemoto.TramiteInmLeer(tramiteInmActual.NumeroTramite, false);


              //Asico INTERPOL
                if (inscripcion != null)
                {
                        // Interpol number and date are shown only when an Interpol document id is
                        // on record; otherwise the controls keep their contents.
                        if (inscripcion.IdDocInterpol != null)
                        {

                            ctlInterpol.Text = inscripcion.NumeroInterpol;
                            ctlFechaInterpol.Text = Convert.ToDateTime(inscripcion.FechaInterpol).ToString();
                        }
                //Acisco INTERPOL

                //Asilado y/o Refugiado
                    if (inscripcion.IdDocOficio != null)
                    {
                        ctlMinInter.Text = inscripcion.NumeroOficio;
                        ctlFechaOficMinInter.Text = Convert.ToDateTime(inscripcion.FechaOficio).ToString();
                        // When an oficio is already recorded, its save button is disabled; with no
                        // oficio, the button's state is left as it was.
                        ctlGrabarMinInter.Enabled = false;
                    }
                }

                // The procedure's own organization takes precedence; the foreigner's organization
                // is only a fallback.
                if (tramiteInmActual.IdOrganizacion != null)
                {
                    ctlCodEntidad.Text = tramiteInmActual.IdOrganizacion.ToString();
                    ctlEntidad.Text = Globales.ServicioRemoto.OrganizacionLeer(Convert.ToInt32(tramiteInmActual.IdOrganizacion)).Nombre;
                }
                else if(extranjero != null)
                {
                    if (extranjero.IdOrganizacion != null)
                    {
                        ctlCodEntidad.Text = extranjero.IdOrganizacion.ToString();
                        ctlEntidad.Text = Globales.ServicioRemoto.OrganizacionLeer(Convert.ToInt32(extranjero.IdOrganizacion)).Nombre;

                        // Links the foreigner's organization to the procedure on the server, so a
                        // later load takes the first branch instead.
                        Globales.ServicioRemoto.TramiteInmAsociarOrganizacion(Convert.ToInt32(extranjero.IdOrganizacion), tramiteInmActual.NumeroTramite);
                    }
                }

            InscripcionRce inscripcions = Globales.ServicioRemoto.InscripcionRceLeer(tramiteInmActual.NumeroTramite, false);

        }

        /// <summary>
        /// Returns true only when m_persona is set and its status code is one of eleven listed
        /// codes; a null persona gives false.
        /// </summary>
        private bool ValidaRefugiadoAsilado()
        {
            bool ValidaRef = false;
            if (m_persona != null)
            {
                // The status code comes from the global status table, looked up by the person's
                // IdCalidad. For example, "HUM" returns true, while any unlisted code falls to the
                // default and returns false.
                switch (Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Sigla)
                {
                    case "RFR" :
                        ValidaRef = true;
                        break;
                    case "ALR" :
                        ValidaRef = true;
                        break;
                    case "RFA" :
                        ValidaRef = true;
                        break;
                    case "ALA" :
                        ValidaRef = true;
                        break;
                    case "FOB" :
                        ValidaRef = true;
                        break;
                    case "FOC" :
                        ValidaRef = true;
                        break;
                    case "FOD" :
                        ValidaRef = true;
                        break;
                    case "FOE" :
                        ValidaRef = true;
                        break;
                    case "CIA" :
                        ValidaRef = true;
                        break;
                    case "CIR" :
                        ValidaRef = true;
                        break;
                    case "HUM" :
                        ValidaRef = true;
                        break;
                    default :
                        ValidaRef = false;
                        break;
                }
            }
            else
            {
                ValidaRef = false;
            }
            return ValidaRef;


        }
    }
}
