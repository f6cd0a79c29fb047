/*
 * Looks up immigration procedures (trámites) and shows their details on a tabbed search form. The
 * search handlers query Globales.ServicioRemoto by expediente number or by names, store the list
 * in m_tramite and bind it to gridtramite. Entering a row records the procedure number and loads
 * its persons. Switching to the data tab calls CargarDatosGenerales on the current row. That
 * method blanks every detail control, then fills them from the row and from several remote reads
 * (resolution, oficio, extension, permit, representative, guarantor, stages, delivery place),
 * keeping what it read in member fields. Load configures the document-type combo and can start a
 * search by itself.
 */
#region Using

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Negocio;
using Torbeto.Sim.Comun;
using Torbeto.Sim.Interfaz.Comun.Reportes;
#endregion Using

namespace Torbeto.Sim.Interfaz.Comun
{
	/// <summary>
	/// Descripción breve de Frm_TramiteBuscar.
	/// </summary>
	public partial class FrmTramiteBuscar : System.Windows.Forms.Form
	{
        #region Métodos: (otros)

        #region Métodos: CargarDatosGenerales
        /// <summary>
        /// Fills the data tab for the selected procedure. Every control is first reset to blank,
        /// and date boxes to the "__/__/____" mask. Later steps only write when their remote read
        /// returns something, so this reset keeps values from a previously shown procedure from
        /// remaining. Callers pass the TramiteInm bound to the current gridtramite row.
        /// </summary>
        void CargarDatosGenerales(TramiteInm TramiteSeleccionado)
        {
            /// Datos de Tramite Global
            this.ctlEstadoEtapaTramite.Text = "";
            this.ctlEtapaTramite.Text = "";
            this.ctlProcesoTramite.Text = "";
            this.ctlRDTramite.Text = "";
            this.ctlFechaRDTramite.Text = "__/__/____";
            this.ctlOficioTramite.Text = "";
            this.ctlFechaOficioTramite.Text = "__/__/____";
            this.ctlExpePrevioTramite.Text = "";
            this.ctlNombrePrevioTramite.Text = "";
            this.ctlTipoEntidadTramite.Text = "";
            this.ctlEntidadTramite.Text = "";
            this.ctlDocSalidaTramite.Text = "";

            this.ctlFechaCaducidad.Text = "__/__/____";
            this.ctlFechaIniPermiso.Text = "__/__/____";
            this.ctlFechaFinPermiso.Text = "__/__/____";

            this.ctlDepOrigenCod.Text = "";
            this.ctlDepOrigen.Text = "";
            this.ctlDepActualCod.Text = "";
            this.ctlDepActual.Text = "";

            this.ctlNumVez.Text = "";
            this.chkCompleto.Checked = false;
            this.chkAutomatico.Checked = false;

            this.ctlRucGarante.Text = "";
            this.ctlNumDocGarante.Text = "";
            this.ctlNacGarante.Text = "";
            this.ctlNombreGarante.Text = "";
            this.ctlRucRepresentante.Text = "";
            this.cltNumDocRepresentante.Text = "";
            this.ctlNacRepresentante.Text = "";
            this.ctlNombreRepresentante.Text = "";
            this.ctlObservaciones.Text = "";
            // Origin and current dependency codes and names are read from
            // Globales.DependenciaMaestro, indexed directly by IdDepOrigen and IdDepActual with no
            // presence check here, so both ids must resolve in that lookup.
            this.ctlDepOrigenCod.Text = Globales.DependenciaMaestro[TramiteSeleccionado.IdDepOrigen].Sigla;
            this.ctlDepOrigen.Text = Globales.DependenciaMaestro[TramiteSeleccionado.IdDepOrigen].Nombre;
            this.ctlDepActualCod.Text = Globales.DependenciaMaestro[TramiteSeleccionado.IdDepActual].Sigla;
            this.ctlDepActual.Text = Globales.DependenciaMaestro[TramiteSeleccionado.IdDepActual].Nombre;
            // The grid row's one-letter status code is turned into text by EstadoTramite. For
            // example, "A" shows APROBADO and an unknown code shows a single space.
            this.ctlEstadoTramite.Text = this.EstadoTramite(TramiteSeleccionado.EstadoActual);
            this.ctlProcesoTramite.Text = TramiteSeleccionado.DescTipoTramite;
            this.ctlDocSalidaTramite.Text = TramiteSeleccionado.NroDocSalida;
            // FechaHora goes through Convert.ToDateTime, and only the date part is shown, in the
            // current culture's short date format.
            this.ctlFechaIniTramite.Text = Convert.ToDateTime(TramiteSeleccionado.FechaHora).Date.ToShortDateString();
            this.chkCompleto.Checked = TramiteSeleccionado.Completo;
            this.chkAutomatico.Checked = TramiteSeleccionado.Automatico;
            // A null FechaFin leaves the end-date box empty rather than showing the mask used by
            // the other date fields.
            this.ctlFechaFinTramite.Text = (TramiteSeleccionado.FechaFin == null) ? "" : Convert.ToDateTime(TramiteSeleccionado.FechaFin).Date.ToShortDateString();
            this.ctlExpePrevioTramite.Text = TramiteSeleccionado.NumeroTramiteOrigen; /*Agregado 22-01-2010*/

            /// Datos de Tramite Especifico
            this.m_tramiteActual = Globales.ServicioRemoto.TramiteInmLeer(TramiteSeleccionado.NumeroTramite, false);
            // The stage description is looked up in Globales.EtapaMaestro by IdEtapaActual,
            // indexed directly.
            this.ctlEtapaTramite.Text = Globales.EtapaMaestro[this.m_tramiteActual.IdEtapaActual].Descripcion;
            this.ctlEstadoEtapaTramite.Text = this.EstadoTramite(this.m_tramiteActual.EstadoActual);
            this.ctlObservaciones.Text = this.m_tramiteActual.Observaciones;

            /// Datos:
            this.m_DocumentoResolucion = Globales.ServicioRemoto.LeerTipoTramitePorDocumentoOficial(TramiteSeleccionado.NumeroTramite, Globales.ParametroMaestro["ID_DOC_RESOLDIREC"]);
            if (this.m_DocumentoResolucion == null) 
            {
                this.m_DocumentoResolucion = Globales.ServicioRemoto.LeerTipoTramitePorDocumentoOficial(TramiteSeleccionado.NumeroTramite, Globales.ParametroMaestro["ID_DOC_RESOLDIREC_IN"]);
            }

            if (this.m_DocumentoResolucion == null) 
            {
                this.m_DocumentoResolucion = Globales.ServicioRemoto.LeerTipoTramitePorDocumentoOficial(TramiteSeleccionado.NumeroTramite, Globales.ParametroMaestro["ID_DOC_RESOLGERENC"]);
            }

            if (this.m_DocumentoResolucion == null) 
            {
                this.m_DocumentoResolucion = Globales.ServicioRemoto.LeerTipoTramitePorDocumentoOficial(TramiteSeleccionado.NumeroTramite, Globales.ParametroMaestro["ID_DOC_RESOLGERENC_PTP"]);
            }
            if (this.m_DocumentoResolucion == null) 
            {
                this.m_DocumentoResolucion = Globales.ServicioRemoto.LeerTipoTramitePorDocumentoOficial(TramiteSeleccionado.NumeroTramite, Globales.ParametroMaestro["ID_DOC_RESOLTEMPO_PTP"]);
            }
            if (this.m_DocumentoResolucion == null) 
            {
                this.m_DocumentoResolucion = Globales.ServicioRemoto.LeerTipoTramitePorDocumentoOficial(TramiteSeleccionado.NumeroTramite, Globales.ParametroMaestro["ID_DOC_RESOLTEMPO_PTP_GEN"]);
            }
            
            /*->  Resolucion de permiso de trabajo de Sub Gerencia*/

            if (this.m_DocumentoResolucion == null)
            {
                this.m_DocumentoResolucion = Globales.ServicioRemoto.LeerTipoTramitePorDocumentoOficial(TramiteSeleccionado.NumeroTramite, Globales.ParametroMaestro["ID_DOC_RESOL_SUB_GERENC"]);
            }

            /*<- Resolucion de permiso de trabajo de Sub Gerencia*/


            //Incluyendo cedula de notifcacion para sala de migración
            bool comprobador = false;
            if (this.m_DocumentoResolucion == null) 
            {
                this.m_DocumentoResolucion = Globales.ServicioRemoto.LeerTipoTramitePorDocumentoOficial(TramiteSeleccionado.NumeroTramite, Globales.ParametroMaestro["ID_DOC_CEDULA_NOTIF_SM"]);
                if (this.m_DocumentoResolucion != null)
                {
                    comprobador = true;
                }
            }
            //fin cedula de notificación para sala de migración


            if (this.m_DocumentoResolucion != null) 
            {
                // The caption before the number is chosen from comprobador: "Nº C.Notif.:" when
                // the cédula matched, otherwise "Nº R.G. :". The next check can override this. A
                // document of type CAM_CALMIG whose IdDocumento is "CDN" gets the notification
                // caption whichever lookup found it.
                if (comprobador == true)
                {
                    this.label114.Text = "Nº C.Notif.:"; /*Añadido el 22-01-2010*/
                }
                if (comprobador == false)
                {
                    this.label114.Text = "Nº R.G. :"; /*Cambio a R.G en vez de RD*/ 
                }
                /*Cambio en resol de multa por solicitud 30 - 114 propuesta 53*/
                if (this.m_DocumentoResolucion.IdTipoTramite == (int)TipoTramiteIMN.CAM_CALMIG && this.m_DocumentoResolucion.IdDocumento == "CDN")
                { 
                    this.label114.Text = "Nº C.Notif.:"; 
                    
                }
                /*Cambio en resol de multa por solicitud 30 - 114 propuesta 53 - FIN*/
                this.ctlRDTramite.Text = this.m_DocumentoResolucion.NumeroDoc;
                // FechaEnvio is converted with Convert.ToDateTime and shown as a short date
                // without the time.
                this.ctlFechaRDTramite.Text = Convert.ToDateTime(this.m_DocumentoResolucion.FechaEnvio).ToShortDateString();
            }

            // The oficio uses the same first-non-null chain over three parameter types, but
            // through DocumentoOficialLeerPorTramiteTipo rather than the resolution lookup. Its
            // result goes to m_DocumentoOficios.
            this.m_DocumentoOficios = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(TramiteSeleccionado.NumeroTramite, Globales.ParametroMaestro["ID_DOC_OFICIORREE"]);
            if (this.m_DocumentoOficios == null) 
            {
                this.m_DocumentoOficios = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(TramiteSeleccionado.NumeroTramite, Globales.ParametroMaestro["ID_DOC_OFICIORREE_DIN"]);
            }

            if (this.m_DocumentoOficios == null) 
            {
                this.m_DocumentoOficios = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(TramiteSeleccionado.NumeroTramite, Globales.ParametroMaestro["ID_DOC_OFICIORREE_SM_SGIN"]);
            }
            if (this.m_DocumentoOficios != null) 
            {
                this.ctlOficioTramite.Text = this.m_DocumentoOficios.NumeroDoc;
                this.ctlFechaOficioTramite.Text = Convert.ToDateTime(this.m_DocumentoOficios.FechaEnvio).ToShortDateString();
            }
 
            // Entidad que garantiza el pago
            if (TramiteSeleccionado.IdOrganizacion != null && TramiteSeleccionado.IdOrganizacion != null) 
            {
                // The type box shows the raw organization id as text, and the entity name comes
                // from a separate OrganizacionLeer call with the id converted to int.
                this.ctlTipoEntidadTramite.Text = TramiteSeleccionado.IdOrganizacion.ToString();
                this.ctlEntidadTramite.Text = Globales.ServicioRemoto.OrganizacionLeer(Convert.ToInt32(TramiteSeleccionado.IdOrganizacion)).Nombre;
            }
            
            // The extension (prórroga) supplies the expiry date and how many times it was granted.
            // When the read returns null, the mask and the blank count set earlier remain.
            this.m_prorroga = Globales.ServicioRemoto.ProrrogaLeer(TramiteSeleccionado.NumeroTramite, false);
            if (this.m_prorroga != null) 
            {
                this.ctlFechaCaducidad.Text = this.m_prorroga.FechaVencimiento.ToShortDateString();
                this.ctlNumVez.Text = this.m_prorroga.Numero.ToString();
            }
       
            // Permit start and end dates are shown only when PermisoLeer returns a permit;
            // otherwise both keep the mask.
            this.m_permiso = Globales.ServicioRemoto.PermisoLeer(TramiteSeleccionado.NumeroTramite, false);
            if (this.m_permiso != null) 
            {
                this.ctlFechaIniPermiso.Text = this.m_permiso.FechaInicioPermiso.ToShortDateString();
                this.ctlFechaFinPermiso.Text = this.m_permiso.FechaFinPermiso.ToShortDateString();
            }

           
            // The representative and, below, the guarantor are read through the same AgregadoLeer
            // call with different ids. Nationality text comes from Globales.PaisMaestro only when
            // IdNacionalidad is not null, and is left empty otherwise.
            this.m_Agregado = Globales.ServicioRemoto.AgregadoLeer(TramiteSeleccionado.IdRepresentante);
            if (this.m_Agregado != null) 
            {
                this.ctlRucRepresentante.Text = this.m_Agregado.IdDocumento;
                this.cltNumDocRepresentante.Text = this.m_Agregado.NumeroDoc;
                this.ctlNacRepresentante.Text = (this.m_Agregado.IdNacionalidad == null) ? "" : Globales.PaisMaestro[this.m_Agregado.IdNacionalidad].Nacionalidad;
                this.ctlNombreRepresentante.Text = this.m_Agregado.NombreRazon;
            }

            
            this.m_Garante = Globales.ServicioRemoto.AgregadoLeer(TramiteSeleccionado.IdGarante);
            if (this.m_Garante != null) 
            {
                this.ctlRucGarante.Text = this.m_Garante.IdDocumento;
                this.ctlNumDocGarante.Text = this.m_Garante.NumeroDoc;
                this.ctlNacGarante.Text = (this.m_Garante.IdNacionalidad == null) ? "" : Globales.PaisMaestro[this.m_Garante.IdNacionalidad].Nacionalidad;
                this.ctlNombreGarante.Text = this.m_Garante.NombreRazon;
            }

            List<EtapaTramiteInm> eta;
            eta = new List<EtapaTramiteInm>();
            // The procedure's stages are bound to the stage grid. The grid's current row after
            // binding is then passed to CargarDatosEtapaTramite, so stage details appear without
            // the user having to select a row. A null or empty list binds nothing.
            eta = Globales.ServicioRemoto.EtapaTramiteInmListarPorNroTramite(TramiteSeleccionado.NumeroTramite);
            if (eta!=null && eta.Count>0)
            {
                etapaTramiteInmBindingSource.DataSource = eta;
                EtapaTramiteInm etapa = (EtapaTramiteInm)GridEtapasTramiteInn.CurrentRow.DataBoundItem;
                CargarDatosEtapaTramite(etapa);
            }

            #region Entrega documentación

            LugarEntregaDependencia lugarE = new LugarEntregaDependencia();
            // An IdLugarEntrega of 0 is treated as "no delivery place", and both delivery labels
            // are hidden and disabled. Any other value shows them with the place name.
            lugarE = Globales.ServicioRemoto.ObtenerLugarEntrega(TramiteSeleccionado.NumeroTramite);
            if (lugarE.IdLugarEntrega == 0)
            {
                lblEntrega.Enabled = false;
                lblEntrega.Visible = false;
                lblLugarEntrega.Enabled = false;
                lblLugarEntrega.Visible = false;
            }
            else
            {
                lblEntrega.Enabled = true;
                lblEntrega.Visible = true;
                lblLugarEntrega.Enabled = true;
                lblLugarEntrega.Visible = true;
                lblLugarEntrega.Text = lugarE.nombreLugarEntrega;
            }

            #endregion
		}
        #endregion Métodos: CargarDatosGenerales

        #region Métodos: CargarDatosEtapaTramite
        /// <summary>
        /// Fills the stage panel from one EtapaTramiteInm. It is used both after
        /// CargarDatosGenerales binds the stages and on each stage-row entry. The status "I" shows
        /// INICIADO, "F" shows FINALIZADO, and any other value shows an empty string. A null
        /// FechaHoraFin leaves the end date empty.
        /// </summary>
        void CargarDatosEtapaTramite(EtapaTramiteInm etapa)
        {
            this.ctlNombreEtapa.Text = etapa.NombreEtapa;
            this.ctlOperadorIniEtapa.Text = etapa.NombreUsrInicia;
            this.ctlOperadorFinEtapa.Text = etapa.NombreUsrFinaliza;
            this.ctlObservacionesEtapa.Text = etapa.Observaciones;
            this.ctlRepresentanteEtapa.Text = etapa.NombreRepresentante;
            this.ctlEstadoEtapa.Text = (etapa.Estado == "I") ? "INICIADO" : ((etapa.Estado == "F") ? "FINALIZADO" : "");
            this.ctlFechaIniEtapa.Text = etapa.FechaHoraInicio.Date.ToShortDateString();
            if (etapa.FechaHoraFin == null)
            {
                this.ctlFechaFinEtapa.Text = "";
            }
            else
            {
                this.ctlFechaFinEtapa.Text = Convert.ToDateTime(etapa.FechaHoraFin).Date.ToShortDateString();
            }
        }
        #endregion Métodos: CargarDatosEtapaTramite

        /// <summary>
        /// Detaches both the procedures grid and the persons grid from their data by nulling the
        /// binding sources. Both search handlers call it before querying, so old rows disappear
        /// first.
        /// </summary>
        public void LimpiarObjetos()
		{
            this.tramiteInmBindingSource1.DataSource = null;
            this.bindingSourcePersona.DataSource = null;
		}

        /// <summary>
        /// Clears the beneficiary fields, the procedure detail fields and the search inputs, then
        /// puts focus on the input that matches m_LinkDeBusqueda. Any value other than the two
        /// expected strings focuses the paternal-surname box.
        /// </summary>
        public void Limpiartextos()
        {
            this.ctlNombreBen.Text = "";
            this.ctlApellidoPat.Text = "";
            this.ctlApellidoMat.Text = "";
            this.ctlNacionalidadBen.Text = "";
            this.ctlCalidadMigratoria.Text = "";
            this.ctlFecNacBen.Text = "__/__/____";
            this.ctlEdadBen.Text = "";
            this.ctlEstCivilBen.Text = "";
            this.ctlSexoBen.Text = "";

            this.ctlEstadoEtapaTramite.Text = "";
            this.ctlEtapaTramite.Text = "";
            this.ctlProcesoTramite.Text = "";
            this.ctlRDTramite.Text = "";
            this.ctlFechaRDTramite.Text = "__/__/____";
            this.ctlOficioTramite.Text = "";
            this.ctlFechaOficioTramite.Text = "__/__/____";
            this.ctlExpePrevioTramite.Text = "";
            this.ctlNombrePrevioTramite.Text = "";
            this.ctlTipoEntidadTramite.Text = "";
            this.ctlEntidadTramite.Text = "";
            this.ctlDocSalidaTramite.Text = "";

            this.ctlFechaCaducidad.Text = "__/__/____";
            this.ctlFechaIniPermiso.Text = "__/__/____";
            this.ctlFechaFinPermiso.Text = "__/__/____";

            this.ctlDepOrigenCod.Text = "";
            this.ctlDepOrigen.Text = "";
            this.ctlDepActualCod.Text = "";
            this.ctlDepActual.Text = "";

            this.ctlNumVez.Text = "";
            this.chkCompleto.Checked = false;
            this.chkAutomatico.Checked = false;

            this.ctlRucGarante.Text = "";
            this.ctlNumDocGarante.Text = "";
            this.ctlNacGarante.Text = "";
            this.ctlNombreGarante.Text = "";
            this.ctlRucRepresentante.Text = "";
            this.cltNumDocRepresentante.Text = "";
            this.ctlNacRepresentante.Text = "";
            this.ctlNombreRepresentante.Text = "";
            this.ctlObservaciones.Text = "";

            this.ctlNumeroExpediente.Text = "";
            this.ctlNumeroDocumento.Text = "";
            this.ctlApellidoPaterno.Text = "";
            this.ctlApellidoMaterno.Text = "";
            this.ctlNombre.Text = "";

            if (this.m_LinkDeBusqueda == "BuscarPorExpediente")
			{
				ctlNumeroExpediente.Focus();
			}
			else if(this.m_LinkDeBusqueda== "BuscarPorDocumento")
			{
				ctlNumeroDocumento.Focus();
			}
			else
			{
				ctlApellidoPaterno.Focus();
			}
        }
        
        /// <summary>
        /// Clears only the beneficiary block. It runs when the selected procedure row changes and
        /// when a search finds nothing, so the trámite fields and search inputs are left untouched.
        /// </summary>
        public void LimpiarDatosBeneficiario()
        {
            this.ctlNombreBen.Text = "";
            this.ctlApellidoPat.Text = "";
            this.ctlApellidoMat.Text = "";
            this.ctlNacionalidadBen.Text = "";
            this.ctlCalidadMigratoria.Text = "";
            this.ctlFecNacBen.Text = "__/__/____";
            this.ctlEdadBen.Text = "";
            this.ctlEstCivilBen.Text = "";
            this.ctlSexoBen.Text = "";
        }

        #region Métodos: EstadoTramite
        /// <summary>
        /// Maps a one-letter procedure status to its display text. Any other value, including null,
        /// which a string switch sends to default, returns a single space rather than an empty
        /// string.
        /// </summary>
        String EstadoTramite(String e)
		{
			switch(e)
			{
				case "P": return "PENDIENTE";
				case "R": return "ANULADO";
				case "D": return "DENEGADO";
				case "A": return "APROBADO";
				case "E": return "DESISTIDO";
				case "B": return "ABANDONO";
				case "N": return "NO PRESENTADA";
				case "S": return "SUSTRACCION DE LA MATERIA";
				case "X": return "PERDIDA";
				default : return " ";
			}

		}
        #endregion Métodos: EstadoTramite

        #region Métodos: MostrarImagen
        /// <summary>
        /// Requests the latest images of kinds "F", "M" and "H" for the person, using the person
        /// id, the previous code and the nationality. Each kind found is stored in m_Foto, m_Firma
        /// or m_huella; each kind missing sets its field to null, so a previous person's image does
        /// not stay in the field. No control is assigned here. Any exception is passed to
        /// SimException.LanzarError.
        /// </summary>
        private void MostrarImagen(Torbeto.Sim.Entidad.Extranjero entidad)
        {
            try
            {

                this.m_lstImagenes = Globales.ServicioRemoto.MCMImagenBuscarUltimasPorIdPersona(entidad.IdPersona, entidad.CodAnterior, entidad.IdPaisNacionalidad, new string[] { "F","M","H" });
                if (this.m_lstImagenes.Count > 0 && this.m_lstImagenes.ContainsKey("F"))
                {
                    this.m_Foto = this.m_lstImagenes["F"];
                }
                else
                {
                    this.m_Foto = null;
                }
                if (this.m_lstImagenes.Count > 0 && this.m_lstImagenes.ContainsKey("M"))
                {
                    this.m_Firma = this.m_lstImagenes["M"];
                }
                else
                {
                    this.m_Firma = null;
                }
                if (this.m_lstImagenes.Count > 0 && this.m_lstImagenes.ContainsKey("H"))
                {
                    this.m_huella = this.m_lstImagenes["H"];
                }
                else
                {
                    this.m_huella = null;
                }

            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }
        #endregion Métodos: MostrarImagen

        #endregion

        #region Eventos: (base)

        #region Evento: Load
        private void FrmTramiteBuscar_Load(object sender, System.EventArgs e)
        {
            // Document types for the combo are taken from every value in Globales.DocumentoMaestro
            // and then filtered to the four listed IdDocumento codes. "CE " carries a trailing
            // space as written.
            List<Documento> docBen = new List<Documento>(Globales.DocumentoMaestro.Values);

            MemberMatch<Documento> docBenmatch = new MemberMatch<Documento>();
            docBenmatch.FindClasses.Add(new FindClass("IdDocumento", "PAS", TipoComparacion.Igual));
            docBenmatch.FindClasses.Add(new FindClass("IdDocumento", "CE ", TipoComparacion.Igual));
            docBenmatch.FindClasses.Add(new FindClass("IdDocumento", "CIP", TipoComparacion.Igual));
            docBenmatch.FindClasses.Add(new FindClass("IdDocumento", "OTR", TipoComparacion.Igual));
            docBen = docBen.FindAll(docBenmatch.Match);

            MemberComparer<Documento> sorts = new MemberComparer<Documento>();
            sorts.SortClasses.Add(new SortClass("IdDocumento", SortDirection.Descending));
            // The list is sorted by IdDocumento, descending. If all four codes are present and
            // compared as text, the order is PAS, OTR, CIP, "CE ", so SelectedIndex 3 selects "CE
            // ".
            docBen.Sort(sorts);
            this.documentoBindingSource.DataSource = docBen;
            this.ctlTipoDocumento.DataSource = this.documentoBindingSource;
            this.ctlTipoDocumento.DisplayMember = "Descripcion";
            this.ctlTipoDocumento.DisplayMember2 = "Descripcion";
            this.ctlTipoDocumento.ValueMember = "IdDocumento";
            this.ctlTipoDocumento.SelectedIndex = 3;

            // Search by expediente is the starting mode; Limpiartextos later uses this value to
            // decide which box gets focus.
            m_LinkDeBusqueda = "BuscarPorExpediente";
            ctlNumeroExpediente.Focus();
			
			//prueba historial
			if (numB3!= null)
			{
				// When numB3 is set, the expediente search runs at once as if its button had been
				// clicked, and focus moves to the accept button.
				ctlNumeroExpediente.Text = numB3;
				cmdBuscarExpendiente_Click(this,new EventArgs());
				cmdAceptar.Focus();
							
			}
			
			
			//para rastrear tramite
			if (SNumeroTramite != "")
			{

                // When a procedure number was supplied for tracking, the expediente box is filled
                // and locked. "Only this dependency" is unchecked before
                // ConsultarTramiteImpresionCarnet runs, so any search that reads that checkbox is
                // not restricted to the configured dependency.
                ctlNumeroExpediente.Text = m_sNumeroTramite;
				ctlNumeroExpediente.Enabled = false;
				chkEstaDependencia.Checked = false;
				ConsultarTramiteImpresionCarnet();
			}

        }
        #endregion Evento: Load
        #endregion

        #region Eventos: (otros)

        #region Evento: DoubleClick
        /// <summary>
        /// Switching to tabDatos raises the Selecting handler, which is where the selected
        /// procedure's details are actually loaded.
        /// </summary>
        private void gridtramite_DoubleClick(object sender, EventArgs e)
		{
            tabControlBuscarExpediente.SelectedTab = tabDatos;
        }
        #endregion Evento: DoubleClick

        #region Evento: Click
        /// <summary>
        /// Opens FrmExtranjero in Explorar mode for the selected person, centered on screen and
        /// modal. The consultation audit with code "PE" is recorded before the dialog opens.
        /// Nothing happens when the grid is empty or has no current cell.
        /// </summary>
        private void cmdBenFicha_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (gridPersonas.RowCount > 0 && gridPersonas.CurrentCell != null)
                {
                    this.m_persona = (Persona)gridPersonas.CurrentRow.DataBoundItem;
                    FrmExtranjero interfazExtranjero = new FrmExtranjero(this.m_persona, Negocio.Comun.EstadosForm.Explorar);
                    interfazExtranjero.StartPosition = FormStartPosition.CenterScreen;
                    AuditoriaConsultaData.registrarAuditoriaConsulta(this.m_persona.IdPersona, "", this.Text.Trim(),"PE","");
                    interfazExtranjero.ShowDialog();
                }

            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }
        #endregion Evento: Click

        #region Evento: RowEnter
        /// <summary>
        /// Row entry is ignored when the grid's Tag equals the row index as a string, so the Tag
        /// acts as a marker for a row whose data should not be reloaded. Otherwise the beneficiary
        /// block is cleared, the procedure number and type are kept in sTramite and sTipoTramite2
        /// for later use, and the procedure's persons are loaded.
        /// </summary>
        private void gridtramite_RowEnter(object sender, DataGridViewCellEventArgs e)
        {

            if (gridtramite.Rows.Count > 0)
            {
                if (gridtramite.Rows[e.RowIndex] != null)
                {
                    if (!e.RowIndex.ToString().Equals(this.gridtramite.Tag))
                    {
                        this.LimpiarDatosBeneficiario();
                        this.sTramite = ((TramiteInm)gridtramite.Rows[e.RowIndex].DataBoundItem).NumeroTramite;
                        /*Nueva variable global para generar etiqueta*/
                        this.sTipoTramite2 = ((TramiteInm)gridtramite.Rows[e.RowIndex].DataBoundItem).IdTipoTramite;
                        CargarPersonasxTramite(this.sTramite);
                    }
                }
            }
		}

        /// <summary>
        /// Uses the same Tag-against-row-index check as the procedures grid, then shows the entered
        /// person's data by row index.
        /// </summary>
        private void gridPersonas_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (gridPersonas.Rows.Count > 0)
            {
                if (gridPersonas.Rows[e.RowIndex] != null)
                {
                    if (!e.RowIndex.ToString().Equals(this.gridPersonas.Tag))
                    {
                        MostrarDatosBeneficiarios(e.RowIndex);
                    }
                }
            }
        }

        /// <summary>
        /// Loads the stage panel from the entered row, read by e.RowIndex rather than from
        /// CurrentRow.
        /// </summary>
        private void GridEtapasTramiteInn_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (GridEtapasTramiteInn.RowCount > 0 && GridEtapasTramiteInn.CurrentCell != null)
            {
                EtapaTramiteInm etapa = (EtapaTramiteInm)GridEtapasTramiteInn.Rows[e.RowIndex].DataBoundItem;
                CargarDatosEtapaTramite(etapa);
            }

        }
        #endregion Evento: RowEnter

        #region Evento: Selecting
        /// <summary>
        /// The branch is chosen by the Name of the tab the control reports as selected. For
        /// tabDatos, the current procedure row is loaded into the detail controls. With no row, a
        /// message is shown, the control goes back to the first tab and the method returns early,
        /// so no audit is written.
        /// </summary>
        private void tabControlBuscarExpediente_Selecting(object sender, TabControlCancelEventArgs e)
        {
            string pestanaDestino = tabControlBuscarExpediente.SelectedTab.Name;
            switch (pestanaDestino)
            {
                case "tabBuscar":
                    break;
                case "tabDatos":
                    if (gridtramite.RowCount > 0 && gridtramite.CurrentCell != null)
                    {
                        coltramite = (TramiteInm)gridtramite.CurrentRow.DataBoundItem;
                        this.CargarDatosGenerales(coltramite);
                    }
                    else
                    {
                        MessageBox.Show("No existen Tramite Seleccionado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        tabControlBuscarExpediente.SelectedIndex = 0;
                        return;
                    }
                        
                    break;
                default:
                    break;
            }
            #region Auditoria Consulta
            // Each time the data tab, index 1, is reached with a current procedure row, a
            // consultation audit is recorded with code "TR". idPersonaValidarPersona and
            // docDetalleValidar are passed by ref, so the audit call can change these form fields.
            if (tabControlBuscarExpediente.SelectedIndex == 1)
            {
                if (gridtramite.CurrentRow != null)
                {
                    coltramite = (TramiteInm)gridtramite.CurrentRow.DataBoundItem;
                    AuditoriaConsultaData.registrarAuditoriaConsulta(coltramite.IdPersona, coltramite.NumeroTramite.Trim(), ref idPersonaValidarPersona, ref docDetalleValidar, this.Text.Trim(), "TR","");
                }
            }
            #endregion

        }
        #endregion Evento: Selecting
        #endregion



        /// <summary>
        /// Validates the name search in two steps. All three boxes empty gives a prompt. Then both
        /// paternal surname and first name empty asks for at least a surname. For example, entering
        /// only the maternal surname passes the first check and fails the second.
        /// </summary>
        private void cmdBuscarNombres_Click(object sender, EventArgs e)
        {
            if (this.ctlApellidoPaterno.Text.Trim().Length == 0 && this.ctlApellidoMaterno.Text.Trim().Length == 0 && this.ctlNombre.Text.Trim().Length == 0)
            {
                MessageBox.Show("Ingrese los Apellidos y Nombres de la Persona que desee Buscar", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.ctlApellidoPaterno.Focus();
                return;
            }

            if (this.ctlApellidoPaterno.Text.Trim().Length == 0 && this.ctlNombre.Text.Trim().Length == 0)
            {
                MessageBox.Show("Es necesario indicar por lo menos un Apellido", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.ctlApellidoPaterno.Focus();
                return;
            }
            this.m_tramite = Globales.ServicioRemoto.TramiteInmListarPorNombres(this.ctlNombre.Text.Trim(), this.ctlApellidoPaterno.Text.Trim(), this.ctlApellidoMaterno.Text.Trim(), this.chkNombres.Checked);

            try
            {
                // Grids are detached, m_tramite is reset, and the list is requested again with the
                // trimmed inputs and the chkNombres flag. A non-empty result is bound and the grid
                // focused. An empty one shows a message, clears the beneficiary block and
                // refocuses the surname box. Service errors go to SimException.LanzarError.
                this.LimpiarObjetos();
                this.m_tramite = null;
                this.m_tramite = Globales.ServicioRemoto.TramiteInmListarPorNombres(this.ctlNombre.Text.Trim(), this.ctlApellidoPaterno.Text.Trim(), this.ctlApellidoMaterno.Text.Trim(), this.chkNombres.Checked);
                if (this.m_tramite.Count > 0)
                {
                    this.tramiteInmBindingSource1.DataSource = this.m_tramite;
                    this.gridtramite.Focus();
                }
                else
                {
                    MessageBox.Show("No se encontraron tramites para el ciudadano seleccionado. ", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    LimpiarDatosBeneficiario();
                    this.ctlApellidoPaterno.Focus();
                    return;
                }
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }

        /// <summary>
        /// The expediente search needs at least 8 characters of raw, untrimmed text, so "1234567"
        /// is rejected with a message and the box is refocused.
        /// </summary>
        private void cmdBuscarExpendiente_Click(object sender, EventArgs e)
        {
            if (ctlNumeroExpediente.Text.Length < 8)
            {
                MessageBox.Show("Debe ingresar por lo menos 8 caracteres como criterio de búsqueda.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.ctlNumeroExpediente.Focus();
                return;
            }
            try
            {
                this.LimpiarObjetos();
                string numeroExpediente = ctlNumeroExpediente.Text;
                this.m_tramite = null;
                this.m_tramite = Globales.ServicioRemoto.TramiteInmListarPorNroTramite(numeroExpediente, "", this.chkAproxExpediente.Checked);
                // With "only this dependency" checked, the search is limited to
                // Globales.DependenciaConfigurada. When that finds nothing and the configured
                // dependency, trimmed, is "25", a second query runs with the fixed code "100".
                // With the box unchecked, an empty dependency string is passed. chkAproxExpediente
                // is forwarded in every call.
                if (this.chkEstaDependencia.Checked)
                {
                    string depActual = Globales.DependenciaConfigurada;
                    this.m_tramite = Globales.ServicioRemoto.TramiteInmListarPorNroTramite(numeroExpediente, Globales.DependenciaConfigurada, this.chkAproxExpediente.Checked);
                    if (this.m_tramite.Count == 0 && depActual.Trim() == "25") //MINISTERIO DEL INTERIOR
                    {
                        /*Si no se encuentra el trámite, que busque en todos los SIMs existentes.*/
                        this.m_tramite = Globales.ServicioRemoto.TramiteInmListarPorNroTramite(numeroExpediente, "100", this.chkAproxExpediente.Checked);
                    }
                }
                else
                {
                    this.m_tramite = Globales.ServicioRemoto.TramiteInmListarPorNroTramite(numeroExpediente, "", this.chkAproxExpediente.Checked);
                }

                // Results are bound and the grid focused. No results shows a message, clears the
                // beneficiary block, and selects the typed number so it can be overwritten. The
                // cursor is reset to the arrow only on the success path.
                if (this.m_tramite.Count > 0)
                {
                    this.tramiteInmBindingSource1.DataSource = this.m_tramite;
                    this.gridtramite.Focus();
                }
                else
                {
                    MessageBox.Show("El Nro. de Expediente '" + numeroExpediente + "'\nNo exite ó NO es de la Dependencia Actual.\nIngresar Nro. de Expediente correcto ó\nquitele el check de 'Sólo la Dependencia'", "Información", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    LimpiarDatosBeneficiario();
                    this.ctlNumeroExpediente.Focus();
                    this.ctlNumeroExpediente.SelectAll();
                    return;
                }

                this.Cursor = Cursors.Arrow;
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }
    }
}
