/*
 * Builds a foreigner's registration record report (rptCEFicha) for the trámite in one row of
 * grdFicha, then previews or prints it. The trámite, person, foreigner, registration, card and
 * record are read from Globales.ServicioRemoto, and a message box ends the method at the first
 * failed check. One FichaExtranjeroRpt and a list of FamiliarRpt are then filled and bound to the
 * report and its family subreport. The form fields m_tramite, m_tramiteDuplicado and m_persona are
 * shared with helpers such as RetornaTramiteCarnet and TramiteMotivo, and m_tramite is switched
 * between a duplicate trámite and its card trámite several times along the way.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Interfaz.Inm.EntidadesRpt;
using Torbeto.Sim.Interfaz.Inm.Reportes;
using Torbeto.Sim.Interfaz.Inm.Properties;
using CrystalDecisions.CrystalReports.Engine;
using System.Resources;

namespace Torbeto.Sim.Interfaz.Inm
{
    internal partial class FrmImpresionCPTPMasivo : Form
    {
        /// <summary>
        /// n is a row index into grdFicha, and a negative value returns before anything is read.
        /// imprimir set to true sends the report to the printer with the copy count typed in
        /// ctlCopias; false opens a preview.
        /// </summary>
        private void ProcesarImpresion(int n, Boolean imprimir)
        {
            if (n < 0) return;

            // Names of the users who worked on the trámite stages, filled near the end. They stay
            // empty when no matching stage is listed, and the empty strings are still passed as
            // report parameters.
            String nombreProducido = "";
            String nombreQC = "";
            String bioAct = "";
                    
            // The report takes its main data as a collection, so the single record is wrapped in
            // listFichaExtranjeroRpt before binding.
            rptCEFicha docRptFicha = new rptCEFicha();
            FichaExtranjeroRpt fichaExtranjeroRpt = new FichaExtranjeroRpt();
            List<FichaExtranjeroRpt> listFichaExtranjeroRpt = new List<FichaExtranjeroRpt>();                                   
            
            // The trámite number comes from the first cell of the row. It is kept unchanged and
            // used again for the stage list, even after m_tramite has been replaced by a card
            // trámite.
            var sTramite = grdFicha.Rows[n].Cells[0].Value.ToString();

            // Form-level state is reset on each call, so checks such as m_tramiteDuplicado != null
            // further down do not see values left over from a previous row.
            m_tramiteDuplicado = null;
            m_tramite = Globales.ServicioRemoto.TramiteInmLeer(sTramite, true);   
            m_persona = null;

            #region "validaciones iniciales"
            // m_persona was just set to null, so this condition reduces to m_tramite != null. The
            // person is read before the missing-trámite check below.
            if (m_persona == null && m_tramite != null) 
            {
                // Obteniendo datos de las personas                
                m_persona = Globales.ServicioRemoto.PersonaLeer(m_tramite.IdPersona);                                    
            }

            if (m_tramite == null)
            {
                MessageBox.Show("El Trámite "+ sTramite + " no existe. Verifique el número ingresado.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            string sMotCancelacion = "";

            // For a cancelled trámite, the reason text is looked up in MotivoTramiteMaestro by the
            // motive id. Without a motive id, the message shows an empty reason.
            if (m_tramite.Cancelado == true)
            {
                if (m_tramite.IdMotivoCancelacion != null)
                    sMotCancelacion = Globales.MotivoTramiteMaestro[Convert.ToInt32(m_tramite.IdMotivoCancelacion)].Descripcion;
                
                MessageBox.Show("El Trámite ingresado ha sido cancelado.\r\n Motivo: " + sMotCancelacion.Trim(), "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            
            // For trámite type 62, a person whose calidad is outside the listed codes must have a
            // payment registered under the concept "1872" for this trámite number, or neither card
            // nor record can be printed.
            if (m_tramite.IdTipoTramite == 62)
            {
                // VALIDA carné diplomatico, convenio de residencia o  exento de pasaje
                if (m_persona.IdCalidad !=  189 &&  m_persona.IdCalidad != 215 &&  m_persona.IdCalidad != 275 && m_persona.IdCalidad != 276 && 
                    m_persona.IdCalidad != 277 && m_persona.IdCalidad != 278)
                {   
                    Pagos pago = new Pagos();
                    pago = Globales.ServicioRemoto.PagosLeer(m_tramite.NumeroTramite, "1872");
                    if (pago == null)
                    {
                        MessageBox.Show("No se puede Imprimir el Carné ni la Ficha en el trámite " + m_tramite.NumeroTramite + ", porque no tiene registrado el Recibo por derecho de trámite, las excepciones según TUPA son los (Asilados, Refugiados y Familiar de Oficial).", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return;
                    }
                }
            }
            
            // The foreigner record is keyed by the trámite's IdPersona. The nationality, address,
            // physical traits and country fields of the report all come from it.
            Extranjero extranjero = Globales.ServicioRemoto.ExtranjeroLeer(m_tramite.IdPersona);
            if (extranjero == null)
            {
                MessageBox.Show("El registro del extranjero esta incompleto.\r\nRevise la información en la DB (SimExtranjero).", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Unlike the other early exits, this one also clears m_tramite, so later code in
                // the form sees no current trámite.
                m_tramite = null;              
                return;
            }
            
            // para los recarnets, recibo el número de trámite duplicado y lo guardo, busco el trámite actual.
            if (m_tramite.IdTipoTramite == 64)
                m_tramiteDuplicado = m_tramite;
            
            // For type 64 the duplicate trámite was stored on the line above before m_tramite is
            // replaced by the trámite RetornaTramiteCarnet returns. Swapping the two steps would
            // lose the duplicate. The three reads below use the replaced trámite's number.
            if (m_tramite.IdTipoTramite == 64)
                m_tramite = RetornaTramiteCarnet(m_tramite);
            
            FichaInscripcion ficha = Globales.ServicioRemoto.FichaInscripcionLeerPorNumeroTramite(m_tramite.NumeroTramite);
            InscripcionRce inscripcion = Globales.ServicioRemoto.InscripcionRceLeer(m_tramite.NumeroTramite, false);                        
            CarnetExtranjeria ultimoCarnet = Globales.ServicioRemoto.CarnetExtranjeriaLeerPorNumeroTramite(m_tramite.NumeroTramite);

            // Only the card is checked for null here. ficha is dereferenced further down without
            // a check; a missing inscripcion counts as no flag set.
            if (ultimoCarnet == null)
            {
                // A missing card stops the method, because its inscription date and residence
                // expiry feed several fields further down.
                MessageBox.Show("El CE para el trámite " + m_tramite.NumeroTramite + " no está registrado correctamente.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Information);                                
                return;
            }

            // A registration with both the Mercosur agreement and the residence convention set is
            // rejected. The category logic below expects at most one of these flags.
            if (inscripcion != null && inscripcion.AcuerdoMSur == true && inscripcion.ConvenioArg == true)
            {
                MessageBox.Show("No se registró correctamente el acuerdo y convenio de residencia por 2 años.\nNo se puede imprimir ficha ni C.E. VERIFICAR.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            #endregion

            #region "datos principales"
            // CALIDAD MIGRATORIO    
            if (extranjero.IdPaisNacionalidad != "ARN")
            {
                // Outside nationality "ARN" the flags are checked in order of precedence: Mercosur
                // agreement first, then residence registration, then the refugee/asylee check,
                // with the plain master description as the last case.
                if (inscripcion != null && inscripcion.AcuerdoMSur == true)
                    fichaExtranjeroRpt.CalidadMig = Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Descripcion + " - ACUERDO MERCOSUR";
                else if (inscripcion != null && inscripcion.RegistroResidencia == true)
                    fichaExtranjeroRpt.CalidadMig = Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Descripcion + " -   LEY N° 30103";
                else
                {
                    // When ValidaRefugiadoAsilado reports true, the category is printed as
                    // "RESIDENTE" instead of the master description.
                    if (ValidaRefugiadoAsilado() == false)
                        fichaExtranjeroRpt.CalidadMig = Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Descripcion;
                    else if (ValidaRefugiadoAsilado() == true)
                        fichaExtranjeroRpt.CalidadMig = "RESIDENTE";
                }
            }
            else if (extranjero.IdPaisNacionalidad == "ARN")
            {
                // For "ARN" the three ifs run one after another, so later matches overwrite
                // earlier ones. For example, ConvenioArg alone gives "CONVENIO - RESIDENTE".
                // Mercosur together with RegistroResidencia ends with the LEY text.
                if (inscripcion != null && inscripcion.ConvenioArg == true)
                {
                    fichaExtranjeroRpt.CalidadMig = "CONVENIO - RESIDENTE";
                }

                if (inscripcion != null && inscripcion.AcuerdoMSur == true)
                {
                    fichaExtranjeroRpt.CalidadMig = Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Descripcion + " - ACUERDO MERCOSUR";
                }

                if (inscripcion != null && inscripcion.RegistroResidencia == true)
                {
                    fichaExtranjeroRpt.CalidadMig = Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Descripcion + " -   LEY N° 30103";
                }
                else if (inscripcion == null || (inscripcion.ConvenioArg == false && inscripcion.AcuerdoMSur == false))
                {
                    // This branch reads the category from ficha, not from m_persona. It runs only
                    // when none of the three flags is set.
                    fichaExtranjeroRpt.CalidadMig = Globales.CalidadMigratoriaMaestro[ficha.IdCalidad].Descripcion;
                }
            }

            // CIUDAD NATAL
            fichaExtranjeroRpt.CiudadNatal = extranjero.CiudadNatal;
            // DOMICILIO    
            fichaExtranjeroRpt.Direccion = extranjero.Domicilio;
            // VALIDA SI EXISTE UBIGEO - DOMICILIO
            if (extranjero.IdUbigeoDomicilio != null)
                fichaExtranjeroRpt.Distrito = Globales.DistritoMaestro[extranjero.IdUbigeoDomicilio].Nombre;      // no existe rpt cuando ubigeo es null 
            else
                fichaExtranjeroRpt.Distrito = "NO REGISTRA";

            // ESTADO CIVIL
            fichaExtranjeroRpt.EstCivil = Globales.EstadoCivilMaestro[extranjero.IdEstadoCivil].Descripcion;
            // FECHA DE CADUCIDAD
            Int32 tiempoCarnet = Convert.ToInt32(Globales.ServicioRemoto.ParametroLeerUnParam("VIGENCIA_CARNET"));
            // Card expiry is the card's inscription date plus the number of years read from the
            // VIGENCIA_CARNET parameter. With a value of 5, it is the same calendar day five years
            // later. The centre-of-activity section further down overwrites FEmision and
            // FCaducidad.
            fichaExtranjeroRpt.FCaducidad = ultimoCarnet.FechaInscripcion.AddYears(tiempoCarnet).ToShortDateString();
            // FECHA DE EMISIÓN
            fichaExtranjeroRpt.FEmision = ficha.FechaHora.ToShortDateString();
            // FECHA DE INGRESO      
            fichaExtranjeroRpt.FIngreso = Convert.ToDateTime(RetornaFecIngreso(m_tramite)).ToShortDateString();
            // En caso que no figure ninguna ENTRADA
            if (fichaExtranjeroRpt.FIngreso != null && fichaExtranjeroRpt.FIngreso == "01/01/0001")
            {
                // A default DateTime prints as 01/01/0001 in a day/month/year short date. When the
                // entry date comes back as that value, the date of the trámite's movement
                // certificate is used. Without a certificate, the default text stays.
                ConstanciaMovMigra constanciaMov = Globales.ServicioRemoto.ConstanciaMovMigraLeer(m_tramite.NumeroTramite);
                if (constanciaMov != null)
                    fichaExtranjeroRpt.FIngreso = Convert.ToDateTime(constanciaMov.FechaMov).ToShortDateString();
            }

            // The duplicate trámite is restored and, for type 64, converted again, so m_tramite
            // ends this step as the card trámite. The inscription date is taken from the same card
            // in both branches.
            if (m_tramiteDuplicado != null) m_tramite = m_tramiteDuplicado;
            // FECHA DE INSCRIPCIÓN
            if (m_tramite.IdTipoTramite == 64)
            {
                m_tramite = RetornaTramiteCarnet(m_tramite);
                fichaExtranjeroRpt.FInscripcion = ultimoCarnet.FechaInscripcion.ToShortDateString();
            }
            else
            {
                fichaExtranjeroRpt.FInscripcion = ultimoCarnet.FechaInscripcion.ToShortDateString();
            }
            // FISONOMÍA
            fichaExtranjeroRpt.Fisonomia = "OJOS: " + Globales.FisonomiaMaestro[extranjero.IdColorOjos].Descripcion + ", CABELLO: " +
            Globales.FisonomiaMaestro[extranjero.IdColorCabello].Descripcion + ", ESTATURA: " + extranjero.Estatura.ToString();
            //FECHA DE NACIMIENTO
            if (chkFecNac.Checked == false)
            {
                // With chkFecNac unchecked, the stored birth date is printed as a short date.
                fichaExtranjeroRpt.FNacimiento = extranjero.FechaNacimiento.ToShortDateString();
            }
            else if (chkFecNac.Checked == true)
            {
                // With chkFecNac checked, the day, month and year typed on the form are joined
                // with spaces and printed as entered, without date parsing.
                fichaExtranjeroRpt.FNacimiento = ctlFechaNacD.Text + " " + ctlFecNacM.Text + " " + ctlFecNacA.Text;
            }
            
            // FECHA DE VENCIMIENTO DE RESIDENCIA            
            switch (m_persona.IdCalidad)
            {
                // The calidad codes listed in this group print "INDEFINIDO" as the residence
                // expiry. Any other calidad prints the card's FechaVencRes as a short date.
                case 209:
                case 216:
                case 221:
                case 217:
                case 222:
                case 223:
                case 218:
                case 224:
                case 219:
                case 225:
                case 220:
                    fichaExtranjeroRpt.FVencimtoRes = "INDEFINIDO";
                    break;
                default:                  
                    fichaExtranjeroRpt.FVencimtoRes = Convert.ToDateTime(ultimoCarnet.FechaVencRes).ToShortDateString();
                    break;
            }
            
            // CLASE DE VISA (CALIDAD MIGRATORIA)
            fichaExtranjeroRpt.IdCalidad = Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Sigla;
                        
            // FOTO, FIRMA Y HUELLA
            for (Int32 i = 0; i < m_tramite.Imagenes.Count; i++)
            {
                // Images are matched by type letter. If the trámite has more than one photo or
                // signature, the last one in the list wins. Each fingerprint is passed with its
                // finger id and index to CargarHuellas, which fills the record by reference.
                switch (m_tramite.Imagenes[i].Tipo)
                {
                    case "F":    //= F FOTO
                        fichaExtranjeroRpt.ImagenFoto = m_tramite.Imagenes[i].Imagen;
                        break;
                    case "M":   //= M FIRMA
                        fichaExtranjeroRpt.ImagenFirma = m_tramite.Imagenes[i].Imagen;
                        break;
                    case "H":  //= H HUELLA
                        CargarHuellas(ref fichaExtranjeroRpt, m_tramite.Imagenes[i].IdDedo, i);
                        break;
                }
            }

            // VALIDA SI SE CAMBIO DE FIRMA
            if (fichaExtranjeroRpt.ImagenFirma == null)            
            {
                // When the trámite has no signature image, a blank image from the resources is
                // bound, so the report's signature field still has image data.
                fichaExtranjeroRpt.ImagenFirma = ImageManipulation.ConvertirImagenAByte(Torbeto.Sim.Interfaz.Inm.Properties.Resources.BlankGeneral);
            }
            
            fichaExtranjeroRpt.Materno = extranjero.ApellidoMaterno;

            // NACIONALIDAD
            fichaExtranjeroRpt.Nacionalidad = Globales.PaisMaestro[extranjero.IdPaisNacionalidad].Nacionalidad;
            fichaExtranjeroRpt.Nombres = extranjero.Nombre;
                        
            if (inscripcion != null)
            {
                // The card is read again by the current trámite number only when a registration
                // exists. Otherwise NroInscrip is left unset, and the old-card logic later
                // compares against it.
                CarnetExtranjeria carnet = Globales.ServicioRemoto.CarnetExtranjeriaLeerPorNumeroTramite(m_tramite.NumeroTramite);
                if(carnet != null)
                    fichaExtranjeroRpt.NroInscrip = carnet.NumeroCarnet.ToString();
            }
                        
            string sTipoExpediente = "";
            string sNroExpediente = "NO REGISTRA";
            TramiteInm tramiteExpediente = new TramiteInm();
            List<DocumentoOficial> listaOfDocumentos = new List<DocumentoOficial>();

            // TramiteMotivo returns a letter, and L, C and V select the person's last trámite of
            // type 55, 58 or 59. For any other letter, tramiteExpediente stays the freshly created
            // TramiteInm rather than null, and its number is still used for the document listing.
            sTipoExpediente = TramiteMotivo(m_tramite);
            if(sTipoExpediente == "L")
            {
                TramiteInm tramiteIns = Globales.ServicioRemoto.TramiteInmLeerUltimo(extranjero.IdPersona, 55);     //RESPROALQ 55                                               
                tramiteExpediente = tramiteIns;
            }
            if (sTipoExpediente == "C")
            {
                TramiteInm tramiteCam = Globales.ServicioRemoto.TramiteInmLeerUltimo(extranjero.IdPersona, 58);     //RESPROCAM  58                                    
                tramiteExpediente = tramiteCam;
            }
            if(sTipoExpediente == "V")
            {
                TramiteInm tramiteProrroga = Globales.ServicioRemoto.TramiteInmLeerUltimo(extranjero.IdPersona, 59);   //RESPROPRO  59                                  
                tramiteExpediente = tramiteProrroga;
            }

            if (tramiteExpediente != null)
            {
                listaOfDocumentos = Globales.ServicioRemoto.DocumentoOficialListarPorTramite(tramiteExpediente.NumeroTramite);

                if (listaOfDocumentos != null)
                {
                    // The first document whose type is one of RDI, RIN, RGE, RGV, RGT or RGP and
                    // whose trámite number matches the selected trámite gives the resolution
                    // number. The loop stops there. All six branches do the same thing.
                    foreach (DocumentoOficial objdoc in listaOfDocumentos)
                    {
                        if (objdoc.IdDocumento == "RDI")
                        {
                            if (tramiteExpediente.NumeroTramite == objdoc.NumeroTramite)
                            {
                                sNroExpediente = objdoc.NumeroDoc;
                                break;
                            }
                        }
                        else if (objdoc.IdDocumento == "RIN")
                        {
                            if (tramiteExpediente.NumeroTramite == objdoc.NumeroTramite)
                            {
                                sNroExpediente = objdoc.NumeroDoc;
                                break;
                            }
                        }
                        else if (objdoc.IdDocumento == "RGE")
                        {
                            if (tramiteExpediente.NumeroTramite == objdoc.NumeroTramite)
                            {
                                sNroExpediente = objdoc.NumeroDoc;
                                break;
                            }
                        }
                        else if (objdoc.IdDocumento == "RGV")
                        {
                            if (tramiteExpediente.NumeroTramite == objdoc.NumeroTramite)
                            {
                                sNroExpediente = objdoc.NumeroDoc;
                                break;
                            }
                        }
                        else if (objdoc.IdDocumento == "RGT")
                        {
                            if (tramiteExpediente.NumeroTramite == objdoc.NumeroTramite)
                            {
                                sNroExpediente = objdoc.NumeroDoc;
                                break;
                            }
                        }
                        else if (objdoc.IdDocumento == "RGP")
                        {
                            if (tramiteExpediente.NumeroTramite == objdoc.NumeroTramite)
                            {
                                sNroExpediente = objdoc.NumeroDoc;
                                break;
                            }
                        }
                    }
                }
            }
                        
            // N° OFICIO
            string sTipoOficio = "";
            string rptNroOficio = "NO REGISTRA";
            TramiteInm tramiteOficio = new TramiteInm();
            // The motive is computed again to find the oficio number, and here only "L" leads to a
            // lookup. Three document types, taken from parameters, are tried in order, and the
            // first one found supplies the number.
            sTipoOficio = TramiteMotivo(m_tramite);
            if (sTipoOficio == "L")
            {
                TramiteInm tramiteLic = Globales.ServicioRemoto.TramiteInmLeerUltimo(extranjero.IdPersona, 55);     //RESPROALQ
                tramiteOficio = tramiteLic;
            }
            if (sTipoOficio == "C")
            {
                TramiteInm tramiteCam = Globales.ServicioRemoto.TramiteInmLeerUltimo(extranjero.IdPersona, 58);     //RESPROCAM
                tramiteOficio = tramiteCam;
            }
            if (sTipoOficio == "V")
            {
                TramiteInm tramiteProrroga = Globales.ServicioRemoto.TramiteInmLeerUltimo(extranjero.IdPersona, 59);   //RESPROPRO
                tramiteOficio = tramiteProrroga;
            }

            if (tramiteOficio != null && sTipoOficio == "L")
            {
                DocumentoOficial objDocLic = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramiteOficio.NumeroTramite, Globales.ParametroMaestro["ID_DOC_OFICIORREE"]); //OFL
                if (objDocLic != null)
                {
                    rptNroOficio = objDocLic.NumeroDoc;
                }
                else if (objDocLic == null)
                {
                    objDocLic = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramiteOficio.NumeroTramite, Globales.ParametroMaestro["ID_DOC_OFICIORREE_DIN"]); //OFL
                    if (objDocLic != null)
                    {
                        rptNroOficio = objDocLic.NumeroDoc;
                    }
                    else if (objDocLic == null)
                    {
                        objDocLic = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramiteOficio.NumeroTramite, Globales.ParametroMaestro["ID_DOC_OFICIORREE_SM_SGIN"]); //OFL
                        if (objDocLic != null)
                        {
                            rptNroOficio = objDocLic.NumeroDoc;
                        }
                    }
                }
            }

            // The duplicate trámite is restored so the type-64 test below sees the trámite type
            // from the selected row.
            if (m_tramiteDuplicado != null) m_tramite = m_tramiteDuplicado;    
            // NRO CARNET ANTERIOR
            if (m_tramite.IdTipoTramite == 64)
            {
                // For a duplicate, the previous card number comes from SegundoCarnetOlds applied
                // to all of the person's cards. A missing card or a blank number prints as an
                // empty string.
                CarnetExtranjeria ultimoOldCarnet = SegundoCarnetOlds(Globales.ServicioRemoto.CarnetExtranjeriaListarPorPersona(m_tramite.IdPersona));

                if (ultimoOldCarnet != null)
                {
                    if (ultimoOldCarnet.NumeroCarnet == null || ultimoOldCarnet.NumeroCarnet == "")
                        fichaExtranjeroRpt.NroCEOld = "";
                    else
                        fichaExtranjeroRpt.NroCEOld = ultimoOldCarnet.NumeroCarnet;    // este es el anterior antes de un duplicado 
                }
                else
                    fichaExtranjeroRpt.NroCEOld = "";
                // After this call m_tramite is the card trámite again, and its number becomes
                // NroExpediente.
                m_tramite = RetornaTramiteCarnet(m_tramite); // este es el trámite de CE
                // NRO EXPEDIENTE
                fichaExtranjeroRpt.NroExpediente = m_tramite.NumeroTramite;
            }
            else if (m_tramite.IdTipoTramite != 64)
            {
                // NRO EXPEDIENTE
                fichaExtranjeroRpt.NroExpediente = m_tramite.NumeroTramite;
                //###########   CARNET  ANTERIOR
                if (TramiteMotivo(m_tramite) != "")
                {
                    //##### TRAMITE POR INSTALACIÓN
                    if (fichaExtranjeroRpt.NroCEOld == "" || fichaExtranjeroRpt.NroCEOld == null)
                        fichaExtranjeroRpt.NroCEOld = NumeroCarnetAnteriorIns(m_tramite);

                    //  INCREMENTO DE CUOTA DE TURNO
                    if (fichaExtranjeroRpt.NroCEOld == "" || fichaExtranjeroRpt.NroCEOld == null)
                        fichaExtranjeroRpt.NroCEOld = NumeroCarnetAnteriorRecarnet(m_tramite);
                    
                    //##### TRAMITE POR OTROS, verifica los números anteriores, por ejemplo si se solo se hizo un recarnet.
                    if (fichaExtranjeroRpt.NroCEOld == "" || fichaExtranjeroRpt.NroCEOld == null || fichaExtranjeroRpt.NroCEOld == fichaExtranjeroRpt.NroInscrip)
                    {
                        // This branch is reached when neither helper found a number, or when the
                        // number found equals the current card number in NroInscrip. The earlier
                        // card from SegundoCarnetOlds is then used. When that returns null, the
                        // value already set is kept.
                        CarnetExtranjeria ultimoPreCarnet = SegundoCarnetOlds(Globales.ServicioRemoto.CarnetExtranjeriaListarPorPersona(m_tramite.IdPersona));

                        if (ultimoPreCarnet != null)
                        {
                            if (ultimoPreCarnet.NumeroCarnet == null || ultimoPreCarnet.NumeroCarnet == "")
                                fichaExtranjeroRpt.NroCEOld = "";
                            else
                                fichaExtranjeroRpt.NroCEOld = ultimoPreCarnet.NumeroCarnet;
                        }
                    }
                }
                else
                {
                    // With no motive letter, only the recarnet helper supplies the previous card
                    // number.
                    fichaExtranjeroRpt.NroCEOld = NumeroCarnetAnteriorRecarnet(m_tramite);
                }
                //######################################
            }
                       
            // VALIDA SI SE CAMBIO DE TRÁMITE
            if (m_tramiteDuplicado != null) m_tramite = m_tramiteDuplicado; 

            // The duplicate trámite is restored and converted once more, so the observations and
            // previous-trámite fields below are read from the card trámite.
            if (m_tramite.IdTipoTramite == 64)
            {
                m_tramite = RetornaTramiteCarnet(m_tramite); // este es el trámite de CE
            }

            fichaExtranjeroRpt.NroOficio = rptNroOficio;
                       
            // NRO PASAPORTE
            if (NumeroPasaporte(m_persona) != "")
                fichaExtranjeroRpt.NroPasaporte = NumeroPasaporte(m_persona);
            else
                fichaExtranjeroRpt.NroPasaporte = "";            
            // The resolution number found in the document search goes into NroResolDirec.
            // NroExpediente holds the trámite number.
            fichaExtranjeroRpt.NroResolDirec = sNroExpediente;
            
            if (m_tramite.Observaciones == null)
            {
                fichaExtranjeroRpt.Observacion = "";           
            }
            else
            {   
                // A null observation prints as empty text. Any other value is copied as stored.
                fichaExtranjeroRpt.Observacion = m_tramite.Observaciones;
            }
            
            // PAÍS DE NACIONALIDAD
            fichaExtranjeroRpt.PaisNacionalidad = Globales.PaisMaestro[extranjero.IdPaisNacimiento].Nombre;
            
            fichaExtranjeroRpt.Paterno = extranjero.ApellidoPaterno;
            
            // PROFESIÓN OFICIO    
            fichaExtranjeroRpt.Profesion = Globales.ProfesionMaestro[extranjero.IdProfesion].Descripcion;
            
            // RELIGION
            fichaExtranjeroRpt.Religion = Globales.ReligionMaestro[extranjero.IdReligion].Descripcion;
            
            // SEXO
            if (m_persona.Sexo == "M")
                fichaExtranjeroRpt.Sexo = "MASCULINO";
            else
                fichaExtranjeroRpt.Sexo = "FEMENINO";

            // Retorna el último país de residencia declarado en la migra cuando se creó a la persona
            fichaExtranjeroRpt.UltimoPaisRes = Globales.PaisMaestro[extranjero.IdPaisResidencia].Nombre;            
            // The country fields are resolved through PaisMaestro: nationality by
            // IdPaisNacionalidad, country of birth by IdPaisNacimiento, and last residence by
            // IdPaisResidencia.
            fichaExtranjeroRpt.TramiteDesc = RetornaTramitePrevio(m_tramite);            
            #endregion

            #region "centro de actividad"
            // The FEmision and FCaducidad fields are reused here as a label and value pair,
            // replacing the dates set earlier. For example, sigla "WRA" with an organization
            // prints "Centro de Trabajo :" followed by the organization's name. Without an
            // organization, both fields are blanked.
            switch (Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Sigla)
            {
                case "IIA":
                    if (m_tramite.IdOrganizacion != null)
                    {
                        fichaExtranjeroRpt.FEmision = "Empresa :";
                        fichaExtranjeroRpt.FCaducidad = Globales.ServicioRemoto.OrganizacionLeer(Convert.ToInt32(m_tramite.IdOrganizacion)).Nombre;
                    }
                    else
                    {
                        fichaExtranjeroRpt.FEmision = "";
                        fichaExtranjeroRpt.FCaducidad = "";
                    }
                    break;
                case "WRA":
                    if (m_tramite.IdOrganizacion != null)
                    {
                        fichaExtranjeroRpt.FEmision = "Centro de Trabajo :";
                        fichaExtranjeroRpt.FCaducidad = Globales.ServicioRemoto.OrganizacionLeer(Convert.ToInt32(m_tramite.IdOrganizacion)).Nombre;
                    }
                    else
                    {
                        fichaExtranjeroRpt.FEmision = "";
                        fichaExtranjeroRpt.FCaducidad = "";
                    }
                    break;
                case "ESA":
                    if (m_tramite.IdOrganizacion != null)
                    {
                        fichaExtranjeroRpt.FEmision = "Centro de Estudio :";
                        fichaExtranjeroRpt.FCaducidad = Globales.ServicioRemoto.OrganizacionLeer(Convert.ToInt32(m_tramite.IdOrganizacion)).Nombre;
                    }
                    else
                    {
                        fichaExtranjeroRpt.FEmision = "";
                        fichaExtranjeroRpt.FCaducidad = "";
                    }
                    break;
                case "RCA":
                    if (m_tramite.IdOrganizacion != null)
                    {
                        fichaExtranjeroRpt.FEmision = "Congregación :";
                        fichaExtranjeroRpt.FCaducidad = Globales.ServicioRemoto.OrganizacionLeer(Convert.ToInt32(m_tramite.IdOrganizacion)).Nombre;
                    }
                    else
                    {
                        fichaExtranjeroRpt.FEmision = "";
                        fichaExtranjeroRpt.FCaducidad = "";
                    }
                    break;
                case "RNA":
                    if (m_tramite.IdOrganizacion != null)
                    {
                        fichaExtranjeroRpt.FEmision = "Asociación Religiosa :";
                        fichaExtranjeroRpt.FCaducidad = Globales.ServicioRemoto.OrganizacionLeer(Convert.ToInt32(m_tramite.IdOrganizacion)).Nombre;
                    }
                    else
                    {
                        fichaExtranjeroRpt.FEmision = "";
                        fichaExtranjeroRpt.FCaducidad = "";
                    }
                    break;
                default:
                    if (m_tramite.IdOrganizacion != null)
                    {
                        fichaExtranjeroRpt.FEmision = "Centro de Actividad :";
                        fichaExtranjeroRpt.FCaducidad = Globales.ServicioRemoto.OrganizacionLeer(Convert.ToInt32(m_tramite.IdOrganizacion)).Nombre;
                    }
                    else
                    {
                        fichaExtranjeroRpt.FEmision = "";
                        fichaExtranjeroRpt.FCaducidad = "";
                    }
                    break;
            }
            
            // Each family member becomes one subreport row. The full surname goes into ApePat and
            // ApeMat is left empty. Nationality and residence carry the country ids as stored, not
            // country names.
            List<Familiar> listaFamiliares = Globales.ServicioRemoto.FamiliarListarPorPersona(m_persona.IdPersona);
            List<FamiliarRpt> rptListaFamiliares = new List<FamiliarRpt>();
            if (listaFamiliares.Count > 0)
            {
                foreach (Familiar familiar in listaFamiliares)
                {
                    FamiliarRpt r = new FamiliarRpt();
                    r.Tipo = familiar.DescParentesco;
                    r.ApePat = familiar.Paterno +" "+ familiar.Materno;
                    r.ApeMat = "";
                    r.Nombre = familiar.Nombre;
                    r.Nacionalidad = familiar.IdPaisNacimiento;
                    if (familiar.Activo) r.Estado = "Activo";
                    else if (!familiar.Activo) r.Estado = "No Activo";
                    r.Residencia = familiar.IdPaisResidencia;
                    rptListaFamiliares.Add(r);                    
                }
            }

            
            listFichaExtranjeroRpt.Add(fichaExtranjeroRpt);
            docRptFicha.SetDataSource(listFichaExtranjeroRpt);      // DATOS PRINCIPALES
            // The family list is bound to the subreport opened by its file name, so that name must
            // match the subreport embedded in rptCEFicha.
            docRptFicha.OpenSubreport("rptFamiliarPersona.rpt").SetDataSource(rptListaFamiliares);      // LISTA DE FAMILIARES
            #endregion

            #region "usuarios que participaron"
            // The stages are listed with the number from the grid row. For a type-64 row, this is
            // the duplicate trámite rather than the card trámite.
            List<EtapaTramiteInm> listaEtapas = Globales.ServicioRemoto.EtapaTramiteInmListarPorNroTramite(sTramite);
            foreach (EtapaTramiteInm etapa in listaEtapas)
            {
                // The same data-update stage supplies two names: the user who started it is
                // reported as producer, and the user who finished it as quality control. When a
                // stage id appears more than once, the last match wins.
                if (etapa.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ACTDATBEN"]))
                {
                    nombreProducido = Globales.ServicioRemoto.UsuarioObtenerNombre(Convert.ToInt32(etapa.IdUsrInicia));
                }

                if (etapa.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ACTDATBEN"]))
                {                    
                    nombreQC = Globales.ServicioRemoto.UsuarioObtenerNombre(Convert.ToInt32(etapa.IdUsrFinaliza));
                }

                // The user who finished the biometrics stage is reported as the biometrics
                // operator.
                if (etapa.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_BIOMETRIA"]))
                {
                    bioAct = Globales.ServicioRemoto.UsuarioObtenerNombre(Convert.ToInt32(etapa.IdUsrFinaliza));
                }
            }
            
            // The parameter names must match those defined in the report, along with the name of
            // the user currently logged in as printer.
            docRptFicha.SetParameterValue("UsuarioTramite", nombreProducido);
            docRptFicha.SetParameterValue("UsuarioControlCalidad", nombreQC);
            docRptFicha.SetParameterValue("UsuarioBiometria", bioAct);
            docRptFicha.SetParameterValue("UsuarioImprime", Globales.UsuarioActual.Nombre);             
            #endregion
                       
            // MUESTRA EL DOCUMENTO
           ParametrosDevice parametros = new ParametrosDevice();
           // Preview settings hide the device selection and the report viewer's export and print
           // buttons.
           parametros.MostrarDevice = false;
           parametros.BotonExportar = false;
           parametros.BotonImprimir = false;
           // The audit entry is written with the card trámite before output is produced. It is
           // recorded even when imprimir is true and ctlCopias is empty, in which case nothing is
           // printed.
           AuditoriaConsultaData.registrarAuditoriaConsulta(m_tramite.IdPersona, m_tramite.NumeroTramite, this.Text.Trim(), "FICTR", "Ficha de Inscripcion");
		   if (!imprimir)
                Impresion.Preliminar(parametros, docRptFicha, this);
           else if (imprimir && ctlCopias.Text.Trim() != "")
                Impresion.Imprimir(docRptFicha, "", Convert.ToInt32(ctlCopias.Text.Trim()), 0, 0);
           
           // The duplicate trámite is put back so the form's m_tramite matches the trámite from
           // the selected row after the call. The report document is then closed.
           if (m_tramiteDuplicado != null) m_tramite = m_tramiteDuplicado;
           docRptFicha.Close();
        }
    }
}
