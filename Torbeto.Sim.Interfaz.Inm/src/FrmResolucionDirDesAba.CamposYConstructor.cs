/*
 * Holds the state of the screen that prints an unfavourable ruling on a case, and sets up its
 * header from the case and the remote service. The constructor stores the case and status-change
 * records and fills the read-only header controls. The title it sets is what cmdImprimir_Click
 * falls back on to choose the kind of ruling. LlenarMaestros fills colDocumento, which starts
 * null, so it must run before BuscarDocumento searches it. The many string fields are text blocks
 * that CCM_CCV_DatosResolucion fills and that keep their text between calls.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Torbeto.Sim.Comun;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Interfaz.Inm.Reportes;

namespace Torbeto.Sim.Interfaz.Inm
{
    // Fields, constructor and helpers the unfavourable-resolution screen uses.
    public partial class FrmResolucionDirDesAba : Form
    {
        private UsuarioTemporalPPT x_ListaPermiso = new UsuarioTemporalPPT();
        private PictureBox pictureBox1 = new PictureBox();
        /// <summary>
        /// The constructor overwrites only nIdEtapa and nIdVisualizar with its arguments; nIdRegRG
        /// and RegRG keep these initial values unless set later.
        /// </summary>
        private string nIdEtapa = "T";
        private string nIdVisualizar = "0";
        private string nIdRegRG = "NN";
        /// <summary>
        /// Field initializers run before the constructor body, so this date is read from the remote
        /// service once per form, before InitializeComponent.
        /// </summary>
        private DateTime FechaActu = Globales.ServicioRemoto.FechaActual();
        private string resolucion = "";
        private bool RegRG;

        /// <summary>
        /// Each block starts empty and is replaced only when a branch of CCM_CCV_DatosResolucion
        /// matches, so between calls a block can still hold text from an earlier call.
        /// </summary>
        private string centrEstud = "";
        private string centrTrabajo = "";
        private string centrReligion = "";
        private string datosProfesional = "";
        private string datosRentista = "";
        private string datosTrabDesig = "";
        private string datosInversionista = "";
        private string datosTrabInmig = "";
        private string datosIpaPROFInmig = "";
        private string datosFRInmig = "";
        private string datosRCAInmig = "";
        private string datosRNAInmig = "";
        private string datosIIAInmig = "";
        private string datosFR1Inmig = "";
        private string datosFR2Inmig = "";
        private string datosInterCorre = "";
        private string datosArtista = "";
        /// <summary>
        /// Holds 0 until assigned, and 0 falls in every under-18 branch of CCM_CCV_DatosResolucion.
        /// </summary>
        private int datosEdad;

        /// <summary>
        /// m_cambioCalidad is the record handed to the constructor, while m_cambcalmig is re-read
        /// on every CCM_CCV_DatosResolucion call; the agreement flags are taken from one or the
        /// other depending on the branch.
        /// </summary>
        private TramiteInm m_tramiteInm;
        private CambioCalMig m_cambioCalidad;
        private CambioCalMig m_cambcalmig;
        private Visa m_visa;
        private Visa m_solvisaR;
        private Prorroga m_prorrogaResid;
        private Extranjero m_extranjero;
        private Organizacion m_organizacion;
        private DocumentoOficial m_documento;
        private DocumentoOficial m_documentoOld;
        private DocumentoOficial m_informe;
        private DocumentoOficial t_DocumentoResolucion;
        private DocumentoOficial g_DocumentoResolucion;
        private DocumentoOficial m_DocumentoResolucion;
        private byte[] m_Resolucion;
        /// <summary>
        /// Null until LlenarMaestros runs; BuscarDocumento calls Find on it without a null check.
        /// </summary>
        private List<Documento> colDocumento = null;
        private int JZLima;
        private DateTime FcJZ;

        private rptResol_CCM_Abandono_Prov _rptResol_Abandono_Prov;
        private rptResol_CCM_Improcedente_Prov _rptResol_Improcedente_Prov;
        private rptResol_CCM_Desistimiento_Prov _rptResol_Desistimiento_Prov;

        /// <summary>
        /// Unfavourable ruling for a change of status (called with the title "ABANDONO" etc.);
        /// the arguments mean what they mean in FrmResolucionDir's constructor of the same form.
        /// </summary>
        public FrmResolucionDirDesAba(TramiteInm c_tramiteInm, CambioCalMig c_CambioCalidad, string c_TipoRes, string IdVisualizar, string idEtapa, string dato, string dato1)
        {
            // The controls exist only after InitializeComponent, so it has to run before any of
            // the assignments below.
            InitializeComponent();
            this.m_tramiteInm = c_tramiteInm;
            this.m_cambioCalidad = c_CambioCalidad;
            this.nIdVisualizar = IdVisualizar;
            this.nIdEtapa = idEtapa;

            // This reads the current date again instead of reusing FechaActu, and shows it in the
            // current culture's short date format.
            mkdFechaEmision.Text = Globales.ServicioRemoto.FechaActual().ToShortDateString();
            ctlNroTramite.Text = this.m_tramiteInm.NumeroTramite;
            this.lblDesTramite.Text = this.m_tramiteInm.DescTipoTramite;
            this.ctlIdDependencia.Text = Globales.DependenciaMaestro[Globales.DependenciaConfigurada].Sigla;
            this.ctlNomDependencia.Text = Globales.DependenciaMaestro[Globales.DependenciaConfigurada].Nombre;

            Persona persona = Globales.ServicioRemoto.PersonaLeer(this.m_tramiteInm.IdPersona);
            // The addressee is the person's name and both surnames joined by single spaces, and it
            // is then locked.
            this.ctlDestinatario.Text = persona.Nombre + " " + persona.ApellidoPaterno + " " + persona.ApellidoMaterno;
            this.ctlDestinatario.ReadOnly = true;

            // Only the code "I" presets and locks the subject; any other code leaves the subject
            // as designed and editable.
            if (c_TipoRes == "I")
            {
                ctlAsunto.Text = "IMPROCEDENTE";
                ctlAsunto.Enabled = false;
            }
            // dato becomes the title, which cmdImprimir_Click reads when no saved record exists
            // for the case.
            lbltitulo.Text = dato;
        }

        private void LlenarMaestros()
        {
            // Keeps only documents that are active and marked for official use.
            colDocumento = new List<Documento>(Globales.DocumentoMaestro.Values);
            MemberMatch<Documento> member = new MemberMatch<Documento>();
            member.FindClasses.Add(new FindClass("Activo", true, TipoComparacion.Igual));
            member.FindClasses.Add(new FindClass("UsoDocOficial", true, TipoComparacion.Igual));
            // TipoUnion.All makes a document pass only when both conditions hold; FindAll then
            // replaces the full copy with the filtered list.
            member.UnionType = TipoUnion.All;

            colDocumento = colDocumento.FindAll(member.Match);
        }

        /// <summary>
        /// Looks up a document code in colDocumento. On a match the code goes to
        /// ctlIdDocumentoRef.Tag and the description to ctlDocumentoRef. A blank code or no match
        /// clears both and returns false. Documento must not be null, because Trim is called on it.
        /// </summary>
        private bool BuscarDocumento(string Documento, TipoComparacion tipocomp)
        {
            Documento = Documento.Trim();
            if (Documento != "")
            {
                MemberMatch<Documento> member = new MemberMatch<Documento>();
                // Codes are padded to three characters before comparing, so "OF" is searched as
                // "OF ". Longer codes are left as they are.
                member.FindClasses.Add(new FindClass("IdDocumento", Documento.PadRight(3, ' '), tipocomp));
                Documento t_Documento = colDocumento.Find(member.Match);

                if (t_Documento != null)
                {
                    ctlIdDocumentoRef.Tag = t_Documento.IdDocumento;
                    ctlDocumentoRef.Text = t_Documento.Descripcion;
                    return true;
                }
            }
            ctlIdDocumentoRef.Tag = "";
            ctlDocumentoRef.Text = "";
            return false;
        }

        private void Validar2()
        {
            ctlNroOficio.Focus();
        }

        /// <summary>
        /// Shows the unfavourable ruling of the case: the kind saved with the printed resolution
        /// when there is one, else the kind named by the screen's title.
        /// </summary>
        private void cmdImprimir_Click(object sender, EventArgs e)
        {
            try
            {
                bool abandono, improcedente, desistimiento;
                // A saved record for the case, read with 2 as the second argument, takes
                // precedence over the title.
                DocOficialRGImprAban guardado = Globales.ServicioRemoto.DocOficialRGImprAbanLeer(m_tramiteInm.NumeroTramite, 2);
                if (guardado != null)
                {
                    abandono = guardado.bRGAbandono;
                    improcedente = guardado.bRGImprocedente;
                    desistimiento = guardado.bRGDesestimiento;
                }
                else
                {
                    // Worked cases: the title "Abandono de ..." uppercases and matches ABANDONO,
                    // and "DESISTIMIENTO" matches DESIST. Any other title, blank included, counts
                    // as improcedente, so exactly one flag is true.
                    string titulo = lbltitulo.Text.Trim().ToUpper();
                    abandono = titulo.StartsWith("ABANDONO");
                    desistimiento = titulo.StartsWith("DESIST");
                    improcedente = !abandono && !desistimiento;
                }
                GeneraResolucionDesfavorable(m_tramiteInm.NumeroTramite, abandono, improcedente, desistimiento, true, true);
            }
            catch (Exception exc)
            {
                // Any failure, whether in the read or while generating the ruling, is passed to
                // SimException.LanzarError.
                SimException.LanzarError(exc);
            }
        }
    }
}
