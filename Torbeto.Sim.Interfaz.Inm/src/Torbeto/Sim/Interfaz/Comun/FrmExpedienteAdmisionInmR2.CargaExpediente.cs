/*
 * Loads an immigration case file (m_expediente) into the form and keeps its payment section in
 * step with the procedure type stored in ctlTipoTramite.Tag. cargarExpediente fills the controls
 * in a fixed order: header and status, origin dependency, beneficiaries, representative, payment
 * receipt and attached documents. cargarInicializar and cargarPagos pick a payment template for
 * the current type and show its amount, currency and payment description. MostrarDatosBenef and
 * DeterminarAgregado refill the beneficiary and representative panels from a grid row or a
 * document search. Fields such as m_pagosTramiteMp, col_DetExp and m_agregado are shared across
 * these methods, and each method overwrites what the others left there.
 */
using Torbeto.Sim.Comun;
using Torbeto.Sim.Entidad;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Torbeto.Sim.Interfaz.Comun
{
    public partial class FrmExpedienteAdmisionInmR2 : Form
    {
        #region Nuevo Metodo Para Dictamen de Inmigracion
        /// <summary>
        /// m_expediente must be set before this runs. Every remote read and lookup sits in one try,
        /// so the first exception stops the load at that step. Controls filled before it keep their
        /// new values, and the rest keep whatever they showed before.
        /// </summary>
        private void cargarExpediente()
        {
            bool st = true;
            try
            {
                ctlNroExpediente.Text = m_expediente.NumeroExpediente;
                ctlExpediente.Text = Convert.ToString(m_expediente.NumeroTramite);
                ctlTipoTramite.Text = m_expediente.SiglaTramite;
                ctlDepOrigen.Text = m_expediente.NombreDependencia;              
                ctlDepActual.Text = m_expediente.NombreDependencia;
                ctlObservaciones.Text = m_expediente.Observaciones;
                ctlFecAdmision.Value = m_expediente.FechaHoraReg;
                ctlFecExp.Value = m_expediente.FechaExpediente;
                lblNombreTramite.Text = m_expediente.DescripcionTipoTramite.Trim();
                // Only "R" and "E" map to a status text. Any other code, or an empty or null code,
                // leaves ctlEstadoExpe showing its previous value.
                if (!string.IsNullOrEmpty(m_expediente.EstadoUnica))
                {
                    switch (m_expediente.EstadoUnica)
                    {
                        case "R":
                            ctlEstadoExpe.Text = "RECEPCIONADO";
                            break;
                        case "E":
                            ctlEstadoExpe.Text = "ENTREGADO";
                            break;
                    }
                }

                // When Completo is false, the incomplete text is shown. Otherwise the else-if
                // compares Completo with st, which is true and so always matches, so exactly one
                // of the two texts is set.
                if (!m_expediente.Completo)
                {
                    ctlEstadoRequisitos.Text = "REQUISITOS INCOMPLETOS";
                }
                else if (m_expediente.Completo == st)
                {
                    ctlEstadoRequisitos.Text = "REQUISITOS COMPLETOS";
                }

                if (m_expediente.NumeroTramite != null)
                {
                    // Both objects are replaced at once by the results of the two reads below.
                    TramiteInm objTramiteInm = new TramiteInm();
                    TramiteNac objTramiteNac = new TramiteNac();

                    objTramiteInm = Globales.ServicioRemoto.TramiteInmLeer(m_expediente.NumeroTramite, false);
                    objTramiteNac = Globales.ServicioRemoto.TramiteNacLeer(m_expediente.NumeroTramite, false);

                    if (objTramiteInm != null)
                    {
                        ctlDepOrigenCod.Text = Globales.DependenciaMaestro[objTramiteInm.IdDepOrigen].Sigla;
                        ctlDepOrigen.Text = Globales.DependenciaMaestro[objTramiteInm.IdDepOrigen].Nombre;
                    }
                    else if (objTramiteNac != null)
                    {
                        ctlDepOrigenCod.Text = Globales.DependenciaMaestro[objTramiteNac.IdDepOrigen].Sigla;
                        ctlDepOrigen.Text = Globales.DependenciaMaestro[objTramiteNac.IdDepOrigen].Nombre;
                    }
                }

                if (m_expediente.NumeroTramite != null)
                {
                    // col_DetExp is reloaded only when NumeroTramite is non-null. Otherwise the
                    // binding below shows the list it already held.
                    col_DetExp = Globales.ServicioRemoto.DetalleExpedienteListarPorExpediente(m_expediente.NumeroExpediente);
                }
                //Visa beneficiario
                detalleExpedienteBindingSource.DataSource = col_DetExp;
                lblCantBen.Text = grdBeneficiario.RowCount.ToString();

                ctlIdDetalle.Text = lblCantBen.Text == "0" ? "" : col_DetExp[0].IdDetalle.ToString();

                if (ctlIdDetalle.Text != "")
                {
                    // The first beneficiary is read again from the service using the id parsed
                    // back from ctlIdDetalle. The panel therefore shows the server copy rather
                    // than the bound list item.
                    m_DetExp = Globales.ServicioRemoto.DetalleExpedienteLeer(Convert.ToInt32(ctlIdDetalle.Text));
                    ctlTipoDocumento.Text = m_DetExp.IdDocumento;
                    ctlNumeroDocumento.Text = m_DetExp.NumeroDoc;
                    ctlApellidoPaterno.Text = m_DetExp.Paterno;
                    ctlApellidoMaterno.Text = m_DetExp.Materno;
                    ctlNombres.Text = m_DetExp.Nombre;
                    // PaisMaestro is indexed by the nationality id, so that id must exist in the
                    // master. The code goes into one box and the nationality text into the other.
                    ctlLugarNacimiento.Text = Globales.PaisMaestro[m_DetExp.IdPaisNacionalidad].IdPais;
                    ctlLugarNacimientoDescripcion.Text = Globales.PaisMaestro[m_DetExp.IdPaisNacionalidad].Nacionalidad;
                    ctlBenFechaNac.Text = m_DetExp.FechaNacimiento.ToString();
                    // The age is worked out from the birth date text just written, parsed back
                    // with DateTime.Parse. fechaActu is the reference date for the calculation.
                    ctlEdad.Text = Funciones.CalcularEdad(DateTime.Parse(ctlBenFechaNac.Text).Date, fechaActu).ToString();
                    ctlSexo.Text = m_DetExp.Sexo;

                    // IdCalidad is converted to an int to key CalidadMigratoriaMaestro, while the
                    // raw value is kept in ctlCalMig.Tag. Without a calidad, both calidad boxes
                    // keep their previous contents.
                    if (m_DetExp.IdCalidad != null)
                    {
                        ctlCalMig.Text = Globales.CalidadMigratoriaMaestro[Convert.ToInt32(m_DetExp.IdCalidad)].Sigla;
                        ctlDesCalMig.Text = Globales.CalidadMigratoriaMaestro[Convert.ToInt32(m_DetExp.IdCalidad)].Descripcion.Trim();
                        ctlCalMig.Tag = m_DetExp.IdCalidad;
                    }

                }


                //Visa Representante
                if (m_expediente.IdAgregado != null)
                {
                    // Each field checks for a null result on its own. A missing record gives ""
                    // for the document and name, and a single space for the nationality code and
                    // label. A missing IdNacionalidad also gives a single space.
                    m_agregado = Globales.ServicioRemoto.AgregadoLeer(m_expediente.IdAgregado);
                    ctlTipoDocumentoRep.Text = m_agregado == null ? "" : m_agregado.IdDocumento;
                    ctlNumeroDocumentoRep.Text = m_agregado == null ? "" : m_agregado.NumeroDoc;
                    ctlNombreRazSocialGarRep.Text = m_agregado == null ? "" : m_agregado.NombreRazon;
                    ctlLugarNacimientoRep.Text = m_agregado == null ? " " : m_agregado.IdNacionalidad == null ? " " : Globales.PaisMaestro[m_agregado.IdNacionalidad].IdPais;
                    lblNacionalidad.Text = m_agregado == null ? " " : m_agregado.IdNacionalidad == null ? " " : Globales.PaisMaestro[m_agregado.IdNacionalidad].Nacionalidad;
                }

                //Pagos
                if (m_expediente.NumeroTramite != null)
                {
                    List<Torbeto.Sim.Entidad.PagoTramitePlantilla> pagosTramiteList = new List<PagoTramitePlantilla>();

                    // A complete case file dated before FechaCambNT uses the template in force on
                    // its own date. An incomplete one, or one dated on or after FechaCambNT, uses
                    // the template in force on FechaCambNT.Date.
                    if (m_expediente.Completo && m_expediente.FechaExpediente < FechaCambNT.Date)
                    {
                        m_pagosTramiteMp = Globales.ServicioRemoto.PagoTramitePlantillaLeerFechaInicial(m_expediente.IdTipoTramite, m_expediente.FechaExpediente);
                    }
                    else
                    {
                        m_pagosTramiteMp = Globales.ServicioRemoto.PagoTramitePlantillaLeerFechaInicial(m_expediente.IdTipoTramite, FechaCambNT.Date);
                    }

                    pagosTramiteList.Add(m_pagosTramiteMp);

                    // Type 45 skips the receipt lookup entirely. The cast unboxes Tag, so Tag must
                    // hold a boxed int here, or the catch ends the load.
                    if ((int)ctlTipoTramite.Tag != 45)
                    {
                        foreach (PagoTramitePlantilla p in pagosTramiteList)
                        {
                            Pagos pagos = new Pagos();
                            // The payment is looked up by procedure number and the template's
                            // IdTipoPago. When none is found, only the label changes, to the
                            // procedure description, and the receipt boxes keep their old values.
                            pagos = Globales.ServicioRemoto.PagosLeer(m_expediente.NumeroTramite, p.IdTipoPago);

                            if (pagos != null)
                            {
                                ctlFechaRecibo.Text = pagos.Fecha.Date.ToShortDateString();
                                ctlNumRecibo.Text = pagos.NroRecibo;
                                ctlVeriRecibo.Text = pagos.CodVerificacion;
                                ctlMoneda.Text = Globales.MonedaMaestro[pagos.IdMoneda].Sigla;
                                ctlMontoRecibo.Text = Convert.ToString(pagos.Importe);
                                lblNombreTramite2.Text = Globales.TipoPagoMaestro[pagos.IdTipoPago].Descripcion.Trim();
                            }
                            else
                            {
                                lblNombreTramite2.Text = m_expediente.DescripcionTipoTramite;
                            }
                        }
                    }
                }

                //Documento
                List_requisito = Globales.ServicioRemoto.DocumentoAdjuntoListarPorNroTramite(m_expediente.NumeroTramite);
                // Attached documents are read last, and CargarReq runs only after List_requisito
                // holds them.
                CargarReq();
            }
            catch (Exception ex)
            {
                // Errors from the service, from dictionary lookups, from parsing or from casts all
                // end up here.
                SimException.LanzarError(ex);
            }

            // This line sits outside the try, so it also runs after a caught failure whenever
            // control gets past the catch. It shows the configured dependency's IdDependencia, or
            // "" when that dependency is not in the master.
            ctlDepActualCod.Text = Globales.DependenciaMaestro.ContainsKey(Globales.DependenciaConfigurada) ? Globales.DependenciaMaestro[Globales.DependenciaConfigurada].IdDependencia : "";
        }
        /// <summary>
        /// Origin and current dependency are both set to the configured dependency. Each
        /// ContainsKey check gives "" instead of a failed lookup. The origin code here is
        /// IdDependencia, while cargarExpediente shows Sigla.
        /// </summary>
        private void cargarDependencias()
        {
            ctlDepOrigenCod.Text = Globales.DependenciaMaestro.ContainsKey(Globales.DependenciaConfigurada) ? Globales.DependenciaMaestro[Globales.DependenciaConfigurada].IdDependencia : "";
            ctlDepOrigen.Text = Globales.DependenciaMaestro.ContainsKey(Globales.DependenciaConfigurada) ? Globales.DependenciaMaestro[Globales.DependenciaConfigurada].Nombre : "";

            ctlDepActualCod.Text = Globales.DependenciaMaestro.ContainsKey(Globales.DependenciaConfigurada) ? Globales.DependenciaMaestro[Globales.DependenciaConfigurada].IdDependencia : "";
            ctlDepActual.Text = Globales.DependenciaMaestro.ContainsKey(Globales.DependenciaConfigurada) ? Globales.DependenciaMaestro[Globales.DependenciaConfigurada].Nombre : "";
        }
        private void cargarInicializar()
        {
            try
            {
                // A Tag of 0 is replaced with 58 before any lookup, so type 0 never reaches the
                // service. The cast needs Tag to already hold an int.
                if ((int)ctlTipoTramite.Tag == 0)
                {
                    ctlTipoTramite.Tag = 58;
                }

                // Both the single template and the full list for the type are read for
                // FechaCambNT.Date.
                m_pagosTramiteMp = Globales.ServicioRemoto.PagoTramitePlantillaLeerFechaInicial((int)ctlTipoTramite.Tag, FechaCambNT.Date);
                m_pagosTramiteMpList = Globales.ServicioRemoto.PagoTramitePlantillaListFechaInicial((int)ctlTipoTramite.Tag, FechaCambNT.Date);
                string tipoTra = Globales.TipoTramiteMaestro[(int)ctlTipoTramite.Tag].Descripcion;

                // With no template, type 45 disables grupoPago and stores an empty template so
                // later code finds a non-null object. The amount, currency and label are cleared
                // for every type, 45 included.
                if (m_pagosTramiteMp == null)
                {
                    if ((int)ctlTipoTramite.Tag == 45)
                    {
                        grupoPago.Enabled = false;
                        m_pagosTramiteMp = new PagoTramitePlantilla();
                    }
                    ctlMontoRecibo.Text = "";
                    ctlMoneda.Text = "";
                    lblNombreTramite2.Text = "";
                }
                else
                {
                    // A template found here fills the amount, currency code and payment
                    // description, and hides the CCM combo.
                    ctlMontoRecibo.Text = Convert.ToString(m_pagosTramiteMp.Importe);
                    ctlMoneda.Text = Globales.MonedaMaestro[m_pagosTramiteMp.IdMoneda].Sigla;
                    lblNombreTramite2.Visible = true;
                    lblNombreTramite2.Text = Globales.TipoPagoMaestro[m_pagosTramiteMp.IdTipoPago].Descripcion;
                    cboCCMTramites.Visible = false;
                }


            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }

        /// <summary>
        /// Envía datos en base al tipo de trámite para generar pagos.
        /// </summary>
        private bool m_cargandoPagos;

        // Binding cboCCMTramites below raises its SelectedIndexChanged, whose handler calls back here. .NET ignores
        // a DataSource set made while another is in progress, which ends that round; Mono does not, so the
        // nested call is skipped here instead.
        private void cargarPagos()
        {
            if (m_cargandoPagos) return;
            m_cargandoPagos = true;
            // The finally clears the flag even if the inner call throws, so later calls are not
            // skipped for good.
            try { cargarPagosUnaVez(); } finally { m_cargandoPagos = false; }
        }

        private void cargarPagosUnaVez()
        {
            try
            {
                // Convert.ToInt32 turns a null Tag into 0, so a missing type also falls back to
                // 58. cargarInicializar instead casts Tag directly.
                if (Convert.ToInt32(ctlTipoTramite.Tag) == 0)
                {
                    ctlTipoTramite.Tag = 58;
                }

                // This branch runs only for type 58 with a new calidad chosen
                // (ctlCodCalmigNueva.Tag set). It starts from the default template at
                // FechaCambNT.Date and parses the receipt date from ctlFechaRecibo.Text. Text that
                // does not parse goes to the catch.
                if ((Convert.ToInt32(ctlTipoTramite.Tag) == 58) && ctlCodCalmigNueva.Tag != null)
                {
                    m_pagosTramiteList = Globales.ServicioRemoto.PagoTramitePlantillaListFechaInicial(Convert.ToInt32(ctlTipoTramite.Tag), FechaCambNT.Date);
                    m_pagosTramiteMp = Globales.ServicioRemoto.PagoTramitePlantillaLeerFechaInicial(Convert.ToInt32(ctlTipoTramite.Tag), FechaCambNT.Date);

                    string IdTipoPago = "";
                    DateTime fr = Convert.ToDateTime(ctlFechaRecibo.Text);

                    IdTipoPago = m_pagosTramiteMp.IdTipoPago;

                    // With a receipt dated on or after FechaCambNT, the template whose IdCalidad
                    // equals the chosen calidad tag is picked from the list. For example, calidad
                    // tag 7 selects the template with IdCalidad 7. That template is then reread by
                    // its IdTipoPago, and its Importe and payment description are shown.
                    if (Convert.ToInt32(ctlTipoTramite.Tag) == 58 && fr >= FechaCambNT)
                    {

                        MemberMatch<PagoTramitePlantilla> buscadorNumDoc = new MemberMatch<PagoTramitePlantilla>();
                        buscadorNumDoc.FindClasses.Add(new FindClass("IdCalidad", (int)ctlCodCalmigNueva.Tag, TipoComparacion.Igual));
                        IdTipoPago = m_pagosTramiteList.Find(buscadorNumDoc.Match).IdTipoPago.ToString();

                        m_pagosTramiteMp = Globales.ServicioRemoto.PagoTramitePlantillaLeer(Convert.ToInt32(ctlTipoTramite.Tag), IdTipoPago);
                        ctlMontoRecibo.Text = Convert.ToString(m_pagosTramiteList.Find(buscadorNumDoc.Match).Importe);
                        lblNombreTramite2.Text = Globales.TipoPagoMaestro[IdTipoPago].Descripcion;
                    }
                }
                else
                {
                    // Every other type, and type 58 without a new calidad, uses the default
                    // template at FechaCambNT.Date.
                    m_pagosTramiteMp = Globales.ServicioRemoto.PagoTramitePlantillaLeerFechaInicial(Convert.ToInt32(ctlTipoTramite.Tag), FechaCambNT.Date);
                }

                //INAMIGRA-480: CUOTA ANUAL RENOVACION DE CE MENOR/INM - INTERNO
                if (Convert.ToInt32(ctlTipoTramite.Tag) == 113 && lblNumTram.Text != "")
                {
                    // For type 113 with a procedure number present, the template of the first
                    // recorded payment replaces the one chosen above. A null or empty payment list
                    // leaves the earlier choice in place.
                    List<Pagos> ltspagos = Globales.ServicioRemoto.PagosBuscarPorTramite(lblNumTram.Text);

                    if (ltspagos != null && ltspagos.Count > 0)
                    {
                        m_pagosTramiteMp = Globales.ServicioRemoto.PagoTramitePlantillaLeer(Convert.ToInt32(ctlTipoTramite.Tag), ltspagos[0].IdTipoPago);
                    }
                }
                string tipoTra = Globales.TipoTramiteMaestro[Convert.ToInt32(ctlTipoTramite.Tag)].Descripcion;

                // With no template, type 45 disables the payment group, and other types clear the
                // amount, currency and label. TramitePTPResTratuito gets true only for type 126
                // and false for all others.
                if (m_pagosTramiteMp == null)
                {
                    if (Convert.ToInt32(ctlTipoTramite.Tag) == 45)
                    {
                        grupoPago.Enabled = false;
                        m_pagosTramiteMp = new PagoTramitePlantilla();
                    }
                    else
                    {
                        ctlMontoRecibo.Text = "";
                        ctlMoneda.Text = "";
                        lblNombreTramite2.Text = "";
                    }

                    //INAMIGRA-484: MODIFICACION DEL RESULTADO DEL TRÁMITE CE POR EL PENSIONISTA - INTERNO
                    if (Convert.ToInt32(ctlTipoTramite.Tag) == 126)
                    {
                        TramitePTPResTratuito(true);
                    }
                    else
                    {
                        TramitePTPResTratuito(false);
                    }
                }
                else
                {
                    //INAMIGRA-484: MODIFICACION DEL RESULTADO DEL TRÁMITE - INTERNO
                    if (Convert.ToInt32(ctlTipoTramite.Tag) != 126) { TramitePTPResTratuito(false); }
                    
                    ctlMontoRecibo.Text = Convert.ToString(m_pagosTramiteMp.Importe);
                    ctlMoneda.Text = Globales.MonedaMaestro[m_pagosTramiteMp.IdMoneda].Sigla;

                    // Only type text "CCM" with requested calidad "R" and new calidad "ESP" lets
                    // the user pick among all payment templates of the type. In every other case
                    // the same list is bound but the combo is hidden, and the label shows the
                    // current template.
                    if (ctlTipoTramite.Text == "CCM" && cmdTipoCalidadSolicVisa.Text == "R" && ctlCodCalmigNueva.Text == "ESP")
                    {
                        List<PagoTramitePlantilla> pagosTramiteList = new List<PagoTramitePlantilla>();

                        pagosTramiteList = Globales.ServicioRemoto.PagoTramitePlantillaListInicial(Convert.ToInt32(ctlTipoTramite.Tag));

                        // DataSource is set before DisplayMember and ValueMember. The combo shows
                        // DescTipoPago and returns IdTipoPago as its value.
                        cboCCMTramites.DataSource = pagosTramiteList;
                        cboCCMTramites.DisplayMember = "DescTipoPago";
                        cboCCMTramites.ValueMember = "IdTipoPago";
                        // The combo is shown only when the form itself is visible, so it stays
                        // hidden if this runs before the form is displayed.
                        cboCCMTramites.Visible = this.Visible;
                        lblNombreTramite2.Visible = false;
                    }
                    else
                    {
                        List<PagoTramitePlantilla> pagosTramiteList = new List<PagoTramitePlantilla>();

                        pagosTramiteList = Globales.ServicioRemoto.PagoTramitePlantillaListInicial(Convert.ToInt32(ctlTipoTramite.Tag));

                        cboCCMTramites.DataSource = pagosTramiteList;
                        cboCCMTramites.DisplayMember = "DescTipoPago";
                        cboCCMTramites.ValueMember = "IdTipoPago";
                        lblNombreTramite2.Visible = true;
                        lblNombreTramite2.Text = Globales.TipoPagoMaestro[m_pagosTramiteMp.IdTipoPago].Descripcion;
                        cboCCMTramites.Visible = false;
                    }
                }
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }


        /// <summary>
        /// index must be a valid row of grdBeneficiario, whose bound item is a DetalleExpediente.
        /// Fields come straight from that item with no service read. The document type and calidad
        /// boxes are not updated, and ctlLugarNacimiento gets the raw nationality id.
        /// </summary>
        private void MostrarDatosBenef(int index)
        {
            Torbeto.Sim.Entidad.DetalleExpediente detalleExp = (Torbeto.Sim.Entidad.DetalleExpediente)grdBeneficiario.Rows[index].DataBoundItem;
            ctlNumeroDocumento.Text = detalleExp.NumeroDoc;
            ctlApellidoPaterno.Text = detalleExp.Paterno;
            ctlApellidoMaterno.Text = detalleExp.Materno;
            ctlNombres.Text = detalleExp.Nombre;
            ctlLugarNacimiento.Text = detalleExp.IdPaisNacionalidad;
            ctlLugarNacimientoDescripcion.Text = Globales.PaisMaestro[detalleExp.IdPaisNacionalidad].Nacionalidad;
            ctlBenFechaNac.Text = detalleExp.FechaNacimiento.ToString();
            ctlSexo.Text = detalleExp.Sexo;
            ctlEdad.Text = Funciones.CalcularEdad(DateTime.Parse(ctlBenFechaNac.Text).Date, fechaActu).ToString();
            // ctlIdDetalle is set last to the selected row's IdDetalle, so it tracks the
            // beneficiary now on display.
            ctlIdDetalle.Text = detalleExp.IdDetalle.ToString();
        }
        #endregion

        #region Garante Representante
        /// <summary>
        /// Representatives are searched by document type and number, and the number of matches
        /// decides the path. None opens a registration dialog prefilled with the document. One is
        /// used directly. Several open a picker. A cancelled dialog leaves m_agregado and the panel
        /// unchanged.
        /// </summary>
        private void DeterminarAgregado(string tipDoc, string numDoc)
        {
            //Busco por Tipo y nro documento
            colAgregados = Globales.ServicioRemoto.AgregadoListarPorDocumento(tipDoc, numDoc);
            switch (colAgregados.Count)
            {
                case 0:
                    //NO EXISTE EN LA BD - QUIERO REGISTRAR
                    FrmRegAgregado frmRegAgregado = new FrmRegAgregado(tipDoc, numDoc);
                    // Only an OK result takes the new record from the dialog's Representante
                    // property.
                    if (frmRegAgregado.ShowDialog() == DialogResult.OK)
                    {
                        m_agregado = frmRegAgregado.Representante;
                        ColocarDatosAgregado();
                    }
                    break;
                case 1:
                    //EXISTE SOLO UN PERSONAL VIGENTE CON ESE DOCUMENTO
                    foreach (Agregado a in colAgregados)
                    {
                        m_agregado = a;
                        ColocarDatosAgregado();
                    }
                    break;
                default:
                    //EXISTEN MAS DE UN REG. CON ESE TIPO Y NRO. DOC. TENGO QUE ELEGIR UN REGISTRO DE LA LISTA
                    FrmListaSmall<Agregado> lista = new FrmListaSmall<Agregado>(colAgregados, "Representantes");

                    // The picker lists each match by name, sex, birth date and nationality, so
                    // records with the same document can be told apart.
                    lista.BrowseColumns.Add(new BrowseColumnClass("NombreRazon", "Nombre", 300, 0));
                    lista.BrowseColumns.Add(new BrowseColumnClass("Sexo", "Sexo", 50, 1));
                    lista.BrowseColumns.Add(new BrowseColumnClass("FechaNacimiento", "Fec.Nac.", 100, 2));
                    lista.BrowseColumns.Add(new BrowseColumnClass("IdNacionalidad", "Nacionalidad", 100, 3));

                    if (lista.ShowDialog() == DialogResult.OK)
                    {
                        // The name, document, nationality and grupoGarRep.Tag are filled from the
                        // picked record. A cancelled pick changes nothing.
                        m_agregado = lista.Result;
                        ColocarDatosAgregado();
                    }
                    break;
            }
        }

        /// <summary>
        /// The parameter named m_agregado hides the field, so this overload reads only its argument
        /// and leaves the field as it was. The argument's IdNacionalidad must be a key of
        /// PaisMaestro.
        /// </summary>
        private void ColocarDatosAgregado(Agregado m_agregado)
        {
            ctlNombreRazSocialGarRep.Text = m_agregado.NombreRazon;
            ctlTipoDocumentoRep.Text = m_agregado.IdDocumento;
            ctlNumeroDocumentoRep.Text = m_agregado.NumeroDoc;
            ctlLugarNacimientoRep.Text = m_agregado.IdNacionalidad;
            lblNacionalidad.Text = Globales.PaisMaestro[m_agregado.IdNacionalidad].Nombre;
            // grupoGarRep.Tag keeps the chosen IdAgregado alongside the displayed text.
            grupoGarRep.Tag = m_agregado.IdAgregado;
        }
        #endregion

        /// <summary>
        /// Reads the field m_agregado, so callers assign it first, as DeterminarAgregado does. The
        /// label uses the country's Nombre here, whereas cargarExpediente shows its Nacionalidad.
        /// </summary>
        private void ColocarDatosAgregado()
        {
            ctlNombreRazSocialGarRep.Text = m_agregado.NombreRazon;
            ctlTipoDocumentoRep.Text = m_agregado.IdDocumento;
            ctlNumeroDocumentoRep.Text = m_agregado.NumeroDoc;
            ctlLugarNacimientoRep.Text = m_agregado.IdNacionalidad;
            lblNacionalidad.Text = Globales.PaisMaestro[m_agregado.IdNacionalidad].Nombre;
            grupoGarRep.Tag = m_agregado.IdAgregado;
        }
    }
}
