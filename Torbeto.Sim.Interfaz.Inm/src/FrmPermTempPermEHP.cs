using System.ComponentModel;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Seguridad;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Interfaz.Inm.UserControls;
using Microsoft.Office.Interop.Word;

using NPOI.HSSF.UserModel;
using System.Drawing.Imaging;
using NPOI.XSSF.UserModel;
using NPOI.SS.Util;
using NPOI.SS.UserModel;
using DV1Generator;

using System.Diagnostics.CodeAnalysis;

namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmPermTempPermEHP : Form
    {
        /// <summary>
        /// Container whose contents are released in Dispose.
        /// </summary>
        private IContainer components;

        // VARIABLES GLOBALES .....
        private Persona m_persona = new Persona();
        /// <summary>
        /// These working objects start as new instances rather than null.
        /// </summary>
        private CambioCalMig m_CCM = new CambioCalMig();
        private DocumentoOficial m_DocumentoResolucion = new DocumentoOficial();
        private Notificacion m_notificacion = new Notificacion();
        DocumentoOficial col_Informe = new DocumentoOficial();
        private EtapaTramiteInm m_etapaActual = new EtapaTramiteInm();
        private TramiteInm tramiteInmActual = new TramiteInm();
        /// <summary>
        /// Public, unlike the other controls, so code outside this form can read or set the expiry
        /// date field.
        /// </summary>
        /// <summary>
        /// Public for the same reason as ctlFechaVenci, here for the approval date.
        /// </summary>
        /// <summary>
        /// Not initialized here, so it stays null until assigned.
        /// </summary>
        private TramiteInm v_tramite;
        /// <summary>
        /// m_organizacion and m_extranjero are null until assigned.
        /// </summary>
        private Organizacion m_organizacion;
        private Extranjero m_extranjero;
        /// <summary>
        /// Null until assigned.
        /// </summary>
        private string m_tipoCalidad;

        /// <summary>
        /// Runs from Dispose() with disposing true, and from the finalizer with disposing false.
        /// Managed components are released only in the first case.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components stays null when the form holds no designer-created components, so the
            // null check is needed before disposing it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base call runs on every path, whether or not components exists or disposing is
            // set.
            base.Dispose(disposing);
        }
    }
}
