/*
 * ProcesarImpresion builds the registration record report ("ficha") for the case in the selected
 * grdFicha row, then previews or prints it. It reads the case, its person, foreigner record,
 * ficha, inscription and carnet from Globales.ServicioRemoto, and stops with a message box at the
 * first missing or inconsistent piece. It fills one FichaExtranjeroRpt from these records and from
 * the Globales master tables. For DUP_CE and data-change cases, m_tramite is switched between the
 * selected case (kept in m_tramiteDuplicado) and the case RetornaTramiteCarnet returns. Family
 * members feed a subreport, stage users feed report parameters, and a consultation audit is
 * recorded before output.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Forms;
using System.Resources;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Interfaz.Inm;
using Torbeto.Sim.Interfaz.Inm.Reportes;
using Torbeto.Sim.Interfaz.Inm.EntidadesRpt;
using MessageBox = System.Windows.Forms.MessageBox;

namespace Torbeto.Sim.Interfaz.Inm
{
    internal partial class FrmImpresionCPTP : System.Windows.Forms.Form
    {
        /// <summary>
        /// n is a row index into grdFicha, and the first cell of that row holds the case number. A
        /// negative index does nothing. When imprimir is false the report opens in a preview; when
        /// it is true the report goes to the printer. Each call clears m_tramiteDuplicado and
        /// m_persona and rereads everything from the remote service. On an early return, m_tramite
        /// keeps whatever it held at that point.
        /// </summary>
        private void ProcesarImpresion(int n, bool imprimir)
        {
            if (n < 0) { return; }
            rptCEFicha rpt = new rptCEFicha();
            rptFamiliarPersona rptf = new rptFamiliarPersona();
            FichaExtranjeroRpt fichaRpt = new FichaExtranjeroRpt();
            List<FichaExtranjeroRpt> fichasRpt = new List<FichaExtranjeroRpt>();
            string UsuarioTramite = "";
            string UsuarioControlCalidad = "";
            string UsuarioBiometria = "";
            // nroTramite keeps the selected case number for the whole method and is used again for
            // the stage list near the end, even after m_tramite has been replaced. A null cell
            // value makes ToString throw before any lookup.
            string nroTramite = grdFicha.Rows[n].Cells[0].Value.ToString();
            m_tramiteDuplicado = null;
            m_tramite = Globales.ServicioRemoto.TramiteInmLeer(nroTramite, true);
            m_persona = null;
            // The person is read only when the case exists, so on the not-found path below
            // m_persona stays null.
            if (m_persona == null && m_tramite != null) { m_persona = Globales.ServicioRemoto.PersonaLeer(m_tramite.IdPersona); 
            
            }
            if (m_tramite == null)
            {
                MessageBox.Show("El Trámite " + nroTramite + " no existe. Verifique el número ingresado.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            string desctramite = "";
            // A cancelled case stops here. When IdMotivoCancelacion is null, desctramite keeps its
            // empty default and the message shows an empty motive.
            if (m_tramite.Cancelado)
            {
                if (m_tramite.IdMotivoCancelacion != null)
                    desctramite = Globales.MotivoTramiteMaestro[Convert.ToInt32(m_tramite.IdMotivoCancelacion)].Descripcion;
                MessageBox.Show("El Trámite ingresado ha sido cancelado.\r\n" +
                                " Motivo: " + desctramite.Trim(), "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            else
            {
                // The receipt for the fee is demanded only for INS_RCE (62) cases. Persons whose IdCalidad
                // is one of the six listed values are exempt. The message names the groups that
                // are exempt from the fee.
                if(m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.INS_RCE && m_persona.IdCalidad != 189 && m_persona.IdCalidad != 215 &&
                    m_persona.IdCalidad != 275 && m_persona.IdCalidad != 276 && m_persona.IdCalidad != 277 &&
                        m_persona.IdCalidad != 278)
                {
                    Pagos pago = new Pagos();
                    // A payment for this case under the concept code "1872" counts as the receipt.
                    // Any non-null result lets the flow continue.
                    pago = Globales.ServicioRemoto.PagosLeer(m_tramite.NumeroTramite, "1872");
                    if (pago == null)
                    {
                        MessageBox.Show("No se puede Imprimir el Carné ni la Ficha en el trámite " + m_tramite.NumeroTramite +
                                        ", porque no tiene registrado el Recibo por derecho de trámite, las excepciones según TUPA son los " + 
                                        "(Asilados, Refugiados y Familiar de Oficial).", "Atención:", 
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }

                // The foreigner record is read by the selected case's IdPersona, before any
                // substitution below. It supplies the names, address, physical features and
                // country ids printed on the report.
                Extranjero extrajero = Globales.ServicioRemoto.ExtranjeroLeer(m_tramite.IdPersona);

                if (extrajero == null)
                {
                    MessageBox.Show("El registro del extranjero esta incompleto.\r\nRevise la información en la DB (SimExtranjero).", 
                                    "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // Only this early return clears m_tramite. The other returns leave it holding
                    // the case read so far.
                    m_tramite = null;
                    return;
                }
                else
                {
                    // For a DUP_CE case, or one that EsTramiteModificacionDatos accepts, the
                    // selected case is saved in m_tramiteDuplicado. m_tramite then becomes the
                    // case RetornaTramiteCarnet returns, so the ficha, inscription and carnet
                    // below are read by that case's number.
                    if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.DUP_CE || EsTramiteModificacionDatos(m_tramite))
                    {
                        m_tramiteDuplicado = m_tramite;
                    }
                    if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.DUP_CE || EsTramiteModificacionDatos(m_tramite))
                    {
                        m_tramite = RetornaTramiteCarnet(m_tramite);
                    }
                }

                FichaInscripcion Ficha = Globales.ServicioRemoto.FichaInscripcionLeerPorNumeroTramite(m_tramite.NumeroTramite);
                InscripcionRce inscrip = Globales.ServicioRemoto.InscripcionRceLeer(m_tramite.NumeroTramite, false);
                CarnetExtranjeria carnetExt = Globales.ServicioRemoto.CarnetExtranjeriaLeerPorNumeroTramite(m_tramite.NumeroTramite);
                // A missing carnet or inscription stops the print. The carnet is checked first, so
                // when both are missing only the carnet message appears.
                if (carnetExt == null)
                {
                    MessageBox.Show("El CE para el trámite " + m_tramite.NumeroTramite + " no está registrado correctamente.", "Atención:",
                                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                if (inscrip == null)
                {
                    MessageBox.Show("La inscripción para el trámite " + m_tramite.NumeroTramite + " no está registrada correctamente.", "Atención:",
                                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // Having both flags set is treated as inconsistent data. Because of this return,
                // at most one of AcuerdoMSur and ConvenioArg can be true in the ARN branch below.
                if (inscrip.AcuerdoMSur == true && inscrip.ConvenioArg == true)
                {
                    MessageBox.Show("No se registró correctamente el acuerdo y convenio de residencia por 2 años.\n" +
                                    "No se puede imprimir ficha ni C.E. VERIFICAR.", "Atención:", 
                                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                
                // Outside ARN the first matching case wins, in this order: AcuerdoMSur, then
                // RegistroResidencia. Next, a person that ValidaRefugiadoAsilado rejects gets the
                // plain description for m_persona.IdCalidad, and one it accepts gets "RESIDENTE".
                // Example: RegistroResidencia true and AcuerdoMSur false gives the description
                // followed by " -   LEY N° 30103".
                if (extrajero.IdPaisNacionalidad != "ARN")
                {
                    if (inscrip.AcuerdoMSur)
                    {
                        fichaRpt.CalidadMig = Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Descripcion + " - ACUERDO MERCOSUR";
                    }
                    else if (inscrip.RegistroResidencia)
                    {
                        fichaRpt.CalidadMig = Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Descripcion + " -   LEY N° 30103";
                    }
                    else if (!ValidaRefugiadoAsilado())
                    {
                        fichaRpt.CalidadMig = Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Descripcion;
                    }
                    else
                    {
                        if (ValidaRefugiadoAsilado())
                        {
                            fichaRpt.CalidadMig = "RESIDENTE";
                        }
                    }                   
                }
                else
                {
                    // For ARN the checks are not exclusive, and each later one overwrites the
                    // earlier ones, so their order matters. Example: ConvenioArg and
                    // RegistroResidencia both true first set "CONVENIO - RESIDENTE" and end with
                    // the LEY N° 30103 text. When no flag is set, the description comes from the
                    // ficha's IdCalidad, not the person's, so Ficha must be non-null here.
                    if (extrajero.IdPaisNacionalidad == "ARN")
                    {
                        if (inscrip.ConvenioArg)
                        {
                            fichaRpt.CalidadMig = "CONVENIO - RESIDENTE";
                        }
                        if (inscrip.AcuerdoMSur)
                        {
                            fichaRpt.CalidadMig = Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Descripcion + " - ACUERDO MERCOSUR";

                        }
                        if (inscrip.RegistroResidencia)
                        {
                            fichaRpt.CalidadMig = Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Descripcion + " -   LEY N° 30103";
                            
                        }
                        else if (!inscrip.ConvenioArg)
                        {
                            fichaRpt.CalidadMig = Globales.CalidadMigratoriaMaestro[Ficha.IdCalidad].Descripcion;
                        }
                    }
                }

                fichaRpt.CiudadNatal = extrajero.CiudadNatal;
                fichaRpt.Direccion = extrajero.Domicilio;
                // An address without a ubigeo prints "NO REGISTRA" instead of a district name.
                fichaRpt.Distrito = extrajero.IdUbigeoDomicilio != null ? Globales.DistritoMaestro[extrajero.IdUbigeoDomicilio].Nombre : "NO REGISTRA";
                fichaRpt.EstCivil = Globales.EstadoCivilMaestro[extrajero.IdEstadoCivil].Descripcion;

                // VIGENCIA_CARNET is read as a whole number of years and added to the carnet's
                // FechaInscripcion. With a value of 5, the expiry falls on the same day and month
                // five years after inscription. Non-numeric text in the parameter makes
                // Convert.ToInt32 throw.
                int anios_carnet = Convert.ToInt32(Globales.ServicioRemoto.ParametroLeerUnParam("VIGENCIA_CARNET"));
                fichaRpt.FCaducidad = carnetExt.FechaInscripcion.AddYears(anios_carnet).ToShortDateString();

                fichaRpt.FEmision = Ficha.FechaHora.ToShortDateString();
                fichaRpt.FIngreso = Convert.ToDateTime(RetornaFecIngreso(m_tramite)).ToShortDateString();
                // The value from RetornaFecIngreso passes through Convert.ToDateTime, which turns
                // a null into DateTime.MinValue. Under a short date pattern with two-digit day and
                // month, that date prints as "01/01/0001". In that case the movement date from
                // ConstanciaMovMigra replaces it, when such a record exists.
                if (fichaRpt.FIngreso != null && fichaRpt.FIngreso == "01/01/0001")
                {
                    ConstanciaMovMigra ConstMigra = Globales.ServicioRemoto.ConstanciaMovMigraLeer(m_tramite.NumeroTramite);
                    if (ConstMigra != null)
                    {
                        fichaRpt.FIngreso = Convert.ToDateTime(ConstMigra.FechaMov).ToShortDateString();
                    }
                }

                // Restoring the selected case and then substituting again leaves m_tramite at the
                // RetornaTramiteCarnet case for DUP_CE and modification cases. The images read
                // below therefore come from that case. Both branches print the same carnet
                // inscription date.
                if (m_tramiteDuplicado != null)
                {
                    m_tramite = m_tramiteDuplicado;
                }

                if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.DUP_CE || EsTramiteModificacionDatos(m_tramite))
                {
                    m_tramite = RetornaTramiteCarnet(m_tramite);
                    fichaRpt.FInscripcion = carnetExt.FechaInscripcion.ToShortDateString();
                }
                else
                {
                    fichaRpt.FInscripcion = carnetExt.FechaInscripcion.ToShortDateString();
                }

                // Eye and hair colours are both looked up in FisonomiaMaestro, and Estatura is
                // appended as stored. The result reads like "OJOS: <eyes>, CABELLO: <hair>,
                // ESTATURA: <height>".
                fichaRpt.Fisonomia = "OJOS: " + Globales.FisonomiaMaestro[extrajero.IdColorOjos].Descripcion + ", " + 
                                     "CABELLO: " + Globales.FisonomiaMaestro[extrajero.IdColorCabello].Descripcion + ", " +
                                     "ESTATURA: " + extrajero.Estatura;

                // With chkFecNac checked, the birth date is what the operator typed: the day,
                // month and year texts joined by single spaces, with no date validation. Otherwise
                // the stored birth date prints in the short date format.
                if (chkFecNac.Checked != true)
                {
                    fichaRpt.FNacimiento = extrajero.FechaNacimiento.ToShortDateString();
                }
                else if (chkFecNac.Checked == true)
                {
                    fichaRpt.FNacimiento = ctlFechaNacD.Text + ' ' + ctlFecNacM.Text + ' ' + ctlFecNacA.Text;
                }

                // Eleven calidad ids print "INDEFINIDO" as the residence expiry: 209 and 216
                // through 225. Any other id uses the carnet's FechaVencRes, and Convert.ToDateTime
                // turns a null value into 01/01/0001.
                switch (m_persona.IdCalidad)
                {
                    case 209:
                        fichaRpt.FVencimtoRes = "INDEFINIDO";
                        break;
                    case 216:
                        fichaRpt.FVencimtoRes = "INDEFINIDO";
                        break;
                    case 221:
                        fichaRpt.FVencimtoRes = "INDEFINIDO";
                        break;
                    case 217:
                        fichaRpt.FVencimtoRes = "INDEFINIDO";
                        break;
                    case 222:
                        fichaRpt.FVencimtoRes = "INDEFINIDO";
                        break;
                    case 223:
                        fichaRpt.FVencimtoRes = "INDEFINIDO";
                        break;
                    case 218:
                        fichaRpt.FVencimtoRes = "INDEFINIDO";
                        break;
                    case 224:
                        fichaRpt.FVencimtoRes = "INDEFINIDO";
                        break;
                    case 219:
                        fichaRpt.FVencimtoRes = "INDEFINIDO";
                        break;
                    case 225:
                        fichaRpt.FVencimtoRes = "INDEFINIDO";
                        break;
                    case 220:
                        fichaRpt.FVencimtoRes = "INDEFINIDO";
                        break;

                    default:
                        fichaRpt.FVencimtoRes = Convert.ToDateTime(carnetExt.FechaVencRes).ToShortDateString();
                        break;

                }

                // The report's IdCalidad field holds the master table's Sigla, not the numeric id.
                fichaRpt.IdCalidad = Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Sigla;

                // Photo "F" and signature "M" keep the last image of each type in the list. Each
                // "H" image goes to CargarHuellas with its finger id and its list index. Images of
                // any other type are ignored.
                for (int i = 0; i < m_tramite.Imagenes.Count; i++)
                {
                    switch (m_tramite.Imagenes[i].Tipo)
                    {
                        case "F": 
                            fichaRpt.ImagenFoto = m_tramite.Imagenes[i].Imagen; 
                            break;
                        case "M":
                            fichaRpt.ImagenFirma = m_tramite.Imagenes[i].Imagen;
                            break;
                        case "H":
                            CargarHuellas(ref fichaRpt, m_tramite.Imagenes[i].IdDedo, i);
                            break;
                    }
                    
                }
                // When there is no signature image, the blank resource is converted to bytes, so
                // the signature field is never null.
                if (fichaRpt.ImagenFirma == null)
                {
                    fichaRpt.ImagenFirma = ImageManipulation.ConvertirImagenAByte(Torbeto.Sim.Interfaz.Inm.Properties.Resources.BlankGeneral);
                }
                fichaRpt.Materno = extrajero.ApellidoMaterno;
                // Nacionalidad uses the nationality text for IdPaisNacionalidad. PaisNacionalidad,
                // further down, uses the country name for IdPaisNacimiento.
                fichaRpt.Nacionalidad = Globales.PaisMaestro[extrajero.IdPaisNacionalidad].Nacionalidad;
                fichaRpt.Nombres = extrajero.Nombre;

                if (inscrip != null)
                {
                    // NroInscrip is the carnet number of the case m_tramite holds now. It stays
                    // unset if this read returns null.
                    CarnetExtranjeria ceDat = Globales.ServicioRemoto.CarnetExtranjeriaLeerPorNumeroTramite(m_tramite.NumeroTramite);
                    if (ceDat != null)
                    {
                        fichaRpt.NroInscrip = ceDat.NumeroCarnet.ToString();
                    }
                }

                string tipoMotivo = "";
                string nroDocRDI = "NO REGISTRA";
                TramiteInm tramiteDoc = new TramiteInm();
                List<DocumentoOficial> listaDoc = new List<DocumentoOficial>();

                // The motive letter chooses which earlier case type to look for: L is SOL_VISA (55), C is
                // CAM_CALMIG (58) and V is CAMCLAVISA (59). When no letter matches, tramiteDoc stays the freshly
                // constructed instance, not null. When the lookup finds nothing, tramiteDoc
                // becomes null and the default "NO REGISTRA" is kept.
                tipoMotivo = TramiteMotivo(m_tramite);
                if (tipoMotivo == "L") 
                {
                    TramiteInm tramiteInm = Globales.ServicioRemoto.TramiteInmLeerUltimo(extrajero.IdPersona, (int)Torbeto.Sim.Comun.TipoTramiteIMN.SOL_VISA);
                    tramiteDoc = tramiteInm;
                }
                if (tipoMotivo == "C")
                {
                    TramiteInm tramiteInm = Globales.ServicioRemoto.TramiteInmLeerUltimo(extrajero.IdPersona, (int)Torbeto.Sim.Comun.TipoTramiteIMN.CAM_CALMIG);
                    tramiteDoc = tramiteInm;
                }
                if (tipoMotivo == "V")
                {
                    TramiteInm tramiteInm = Globales.ServicioRemoto.TramiteInmLeerUltimo(extrajero.IdPersona, (int)Torbeto.Sim.Comun.TipoTramiteIMN.CAMCLAVISA);
                    tramiteDoc = tramiteInm;
                }

                if (tramiteDoc != null)
                {
                    listaDoc = Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.DocumentoOficialListarPorTramite(tramiteDoc.NumeroTramite);
                    if (listaDoc != null)
                    {
                        // The first document in list order whose IdDocumento is RDI, RIN, RGE,
                        // RGV, RGT or RGP, and whose NumeroTramite matches tramiteDoc, supplies
                        // the resolution number and ends the loop. Documents with other ids are
                        // skipped.
                        foreach (DocumentoOficial doc in listaDoc)
                        {
                            if (doc.IdDocumento == "RDI")
                            {
                                if (tramiteDoc.NumeroTramite == doc.NumeroTramite)
                                {
                                    nroDocRDI = doc.NumeroDoc;
                                    break;
                                }
                            }
                            else if (doc.IdDocumento == "RIN")
                            {
                                if (tramiteDoc.NumeroTramite == doc.NumeroTramite)
                                {
                                    nroDocRDI = doc.NumeroDoc;
                                    break;
                                }
                            }
                            else if (doc.IdDocumento == "RGE")
                            {
                                if (tramiteDoc.NumeroTramite == doc.NumeroTramite)
                                {
                                    nroDocRDI = doc.NumeroDoc;
                                    break;
                                }
                            }
                            else if (doc.IdDocumento == "RGV")
                            {
                                if (tramiteDoc.NumeroTramite == doc.NumeroTramite)
                                {
                                    nroDocRDI = doc.NumeroDoc;
                                    break;
                                }
                            }
                            else if (doc.IdDocumento == "RGT")
                            {
                                if (tramiteDoc.NumeroTramite == doc.NumeroTramite)
                                {
                                    nroDocRDI = doc.NumeroDoc;
                                    break;
                                }
                            }
                            else if (doc.IdDocumento == "RGP")
                            {
                                if (tramiteDoc.NumeroTramite == doc.NumeroTramite)
                                {
                                    nroDocRDI = doc.NumeroDoc;
                                    break;
                                }
                            }                            
                        }
                    }

                }

                tipoMotivo = "";
                string nroOficioDoc = "NO REGISTRA";
                TramiteInm tramiteOfi = new TramiteInm();
                // The motive is computed again and the same earlier case is read a second time,
                // now to find an oficio number. That number defaults to "NO REGISTRA".
                tipoMotivo = TramiteMotivo(m_tramite);
                if (tipoMotivo == "L")
                {
                    TramiteInm tramiteInm = Globales.ServicioRemoto.TramiteInmLeerUltimo(extrajero.IdPersona, (int)Torbeto.Sim.Comun.TipoTramiteIMN.SOL_VISA);
                    tramiteOfi = tramiteInm;
                }
                if (tipoMotivo == "C")
                {
                    TramiteInm tramiteInm = Globales.ServicioRemoto.TramiteInmLeerUltimo(extrajero.IdPersona, (int)Torbeto.Sim.Comun.TipoTramiteIMN.CAM_CALMIG);
                    tramiteOfi = tramiteInm;
                }
                if (tipoMotivo == "V")
                {
                    TramiteInm tramiteInm = Globales.ServicioRemoto.TramiteInmLeerUltimo(extrajero.IdPersona, (int)Torbeto.Sim.Comun.TipoTramiteIMN.CAMCLAVISA);
                    tramiteOfi = tramiteInm;
                }

                if (tramiteOfi != null)
                {
                    // Only motive "L" looks for an oficio. The document types named by
                    // ID_DOC_OFICIORREE, ID_DOC_OFICIORREE_DIN and ID_DOC_OFICIORREE_SM_SGIN are
                    // tried in that order, and the first one found supplies the number. For "C" or
                    // "V" the earlier case is read, but the oficio stays "NO REGISTRA".
                    if (tipoMotivo == "L")
                    {
                        DocumentoOficial docu = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramiteOfi.NumeroTramite, Globales.ParametroMaestro["ID_DOC_OFICIORREE"]);
                        if (docu != null)
                        {
                            nroOficioDoc = docu.NumeroDoc;
                        }
                        else if (docu == null)
                        {
                            docu = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramiteOfi.NumeroTramite, Globales.ParametroMaestro["ID_DOC_OFICIORREE_DIN"]);
                            if (docu != null)
                            {
                                nroOficioDoc = docu.NumeroDoc;
                            }
                            else if (docu == null)
                            {
                                docu = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramiteOfi.NumeroTramite, Globales.ParametroMaestro["ID_DOC_OFICIORREE_SM_SGIN"]);
                                if (docu != null)
                                {
                                    nroOficioDoc = docu.NumeroDoc;
                                }
                            }
                        }
                    }
                }


                // m_tramite is reset to the selected case and then replaced again for DUP_CE and
                // modification cases. Observaciones, IdOrganizacion and the audit entry below
                // therefore use the RetornaTramiteCarnet case.
                if (m_tramiteDuplicado != null)
                {
                    m_tramite = m_tramiteDuplicado;
                }

                if (m_tramiteDuplicado != null)
                {
                    m_tramite = m_tramiteDuplicado;
                }

                if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.DUP_CE || EsTramiteModificacionDatos(m_tramite))
                {
                    m_tramite = RetornaTramiteCarnet(m_tramite);
                }

                fichaRpt.NroOficio = nroOficioDoc;

                // NumeroPasaporte is evaluated once for the test and once more for the value. An
                // empty result prints as empty text.
                if(NumeroPasaporte(m_persona) != "")
                {
                    fichaRpt.NroPasaporte = NumeroPasaporte(m_persona);
                }
                else
                {
                    fichaRpt.NroPasaporte = "";
                }

                fichaRpt.NroResolDirec = nroDocRDI;
                // A null Observaciones becomes an empty string, so the report field is never null.
                if (m_tramite.Observaciones == null)
                {
                    fichaRpt.Observacion = "";
                }
                else
                {
                    fichaRpt.Observacion = m_tramite.Observaciones;
                }

                fichaRpt.PaisNacionalidad = Globales.PaisMaestro[extrajero.IdPaisNacimiento].Nombre;
                fichaRpt.Paterno = extrajero.ApellidoPaterno;
                fichaRpt.Profesion = Globales.ProfesionMaestro[extrajero.IdProfesion].Descripcion;
                fichaRpt.Religion = Globales.ReligionMaestro[extrajero.IdReligion].Descripcion;

                // Any Sexo value other than "M", including null, prints as FEMENINO.
                if (m_persona.Sexo == "M")
                {
                    fichaRpt.Sexo = "MASCULINO";
                }
                else
                {
                    fichaRpt.Sexo = "FEMENINO";
                }

                fichaRpt.UltimoPaisRes = Globales.PaisMaestro[extrajero.IdPaisResidencia].Nombre;
                fichaRpt.TramiteDesc = RetornaTramitePrevio(m_tramite);

                // This switch reuses FEmision and FCaducidad as a label and value pair, and every
                // branch assigns both, so the dates set earlier are replaced in every case. With
                // an organisation, the label depends on the calidad Sigla: IIA, WRA, ESA, RCA or
                // RNA, with a generic label for any other. The value is then the organisation's
                // name; without an organisation, both fields are empty.
                switch (Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Sigla)
                {
                    case "IIA":
                        if (m_tramite.IdOrganizacion != null)
                        {
                            fichaRpt.FEmision = "Empresa :";
                            fichaRpt.FCaducidad = Globales.ServicioRemoto.OrganizacionLeer(Convert.ToInt32(m_tramite.IdOrganizacion)).Nombre;
                        }
                        else
                        {
                            fichaRpt.FEmision = "";
                            fichaRpt.FCaducidad = "";
                        }
                        break;
                    case "WRA":
                        if (m_tramite.IdOrganizacion != null)
                        {
                            fichaRpt.FEmision = "Centro de Trabajo :";
                            fichaRpt.FCaducidad = Globales.ServicioRemoto.OrganizacionLeer(Convert.ToInt32(m_tramite.IdOrganizacion)).Nombre;
                        }
                        else
                        {
                            fichaRpt.FEmision = "";
                            fichaRpt.FCaducidad = "";
                        }
                        break;
                    case "ESA":
                        if (m_tramite.IdOrganizacion != null)
                        {
                            fichaRpt.FEmision = "Centro de Estudio :";
                            fichaRpt.FCaducidad = Globales.ServicioRemoto.OrganizacionLeer(Convert.ToInt32(m_tramite.IdOrganizacion)).Nombre;
                        }
                        else
                        {
                            fichaRpt.FEmision = "";
                            fichaRpt.FCaducidad = "";
                        }
                        break;
                    case "RCA":
                        if (m_tramite.IdOrganizacion != null)
                        {
                            fichaRpt.FEmision = "Congregación :";
                            fichaRpt.FCaducidad = Globales.ServicioRemoto.OrganizacionLeer(Convert.ToInt32(m_tramite.IdOrganizacion)).Nombre;
                        }
                        else
                        {
                            fichaRpt.FEmision = "";
                            fichaRpt.FCaducidad = "";
                        }
                        break;
                    case "RNA":
                        if (m_tramite.IdOrganizacion != null)
                        {
                            fichaRpt.FEmision = "Asociación Religiosa :";
                            fichaRpt.FCaducidad = Globales.ServicioRemoto.OrganizacionLeer(Convert.ToInt32(m_tramite.IdOrganizacion)).Nombre;
                        }
                        else
                        {
                            fichaRpt.FEmision = "";
                            fichaRpt.FCaducidad = "";
                        }
                        break;
                    default:
                        if (m_tramite.IdOrganizacion != null)
                        {
                            fichaRpt.FEmision = "Centro de Actividad :";
                            fichaRpt.FCaducidad = Globales.ServicioRemoto.OrganizacionLeer(Convert.ToInt32(m_tramite.IdOrganizacion)).Nombre;
                        }
                        else
                        {
                            fichaRpt.FEmision = "";
                            fichaRpt.FCaducidad = "";
                        }
                        break;

                }



                //Carga la lista de Familiares

                List<Familiar> familiares = Globales.ServicioRemoto.FamiliarListarPorPersona(m_persona.IdPersona);
                // Each family member becomes one subreport row. Both surnames go into ApePat
                // separated by a space, and ApeMat is left empty. Nacionalidad and Residencia
                // carry the raw country ids from IdPaisNacimiento and IdPaisResidencia, not names.
                // An empty list yields an empty subreport source.
                List<FamiliarRpt> familiaresRpt = new List<FamiliarRpt>();

                if (familiares.Count > 0)
                {
                    foreach (Familiar fam in familiares)
                    {
                        FamiliarRpt familiarRpt = new FamiliarRpt();
                        familiarRpt.Tipo = fam.DescParentesco;
                        familiarRpt.ApePat = fam.Paterno + " " + fam.Materno;
                        familiarRpt.ApeMat = "";
                        familiarRpt.Nombre = fam.Nombre;
                        familiarRpt.Nacionalidad = fam.IdPaisNacimiento;
                        if (fam.Activo == true) { familiarRpt.Estado = "Activo"; }
                        if (fam.Activo == false) { familiarRpt.Estado = "No Activo"; }
                        familiarRpt.Residencia = fam.IdPaisResidencia;
                        familiaresRpt.Add(familiarRpt);
                    }
                }

                // The main report takes a one-element list holding the single ficha. The family
                // rows go to the subreport named rptFamiliarPersona.rpt.
                fichasRpt.Add(fichaRpt);
                rpt.SetDataSource(fichasRpt);
                rpt.OpenSubreport("rptFamiliarPersona.rpt").SetDataSource(familiaresRpt);

                // Stages are listed by nroTramite, the case selected in the grid, not by the
                // substituted m_tramite. The ID_ETAPA_ACTDATBEN stage gives both UsuarioTramite
                // (from the user who started it) and UsuarioControlCalidad (from the user who
                // finished it). The ID_ETAPA_BIOMETRIA stage gives UsuarioBiometria from its
                // finisher. When a stage appears more than once, the last one in the list wins; a
                // missing stage leaves the name empty.
                List<EtapaTramiteInm> etapaTramiteInmLista = Globales.ServicioRemoto.EtapaTramiteInmListarPorNroTramite(nroTramite);
                foreach (EtapaTramiteInm etapaTramiteInm in etapaTramiteInmLista) 
                {
                    if (etapaTramiteInm.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ACTDATBEN"]))
                    {
                        UsuarioTramite = Globales.ServicioRemoto.UsuarioObtenerNombre(Convert.ToInt32(etapaTramiteInm.IdUsrInicia));
                    }
                    if (etapaTramiteInm.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ACTDATBEN"])) 
                    {
                        UsuarioControlCalidad = Globales.ServicioRemoto.UsuarioObtenerNombre(Convert.ToInt32(etapaTramiteInm.IdUsrFinaliza));
                    }
                    if (etapaTramiteInm.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_BIOMETRIA"]))
                    {
                        UsuarioBiometria = Globales.ServicioRemoto.UsuarioObtenerNombre(Convert.ToInt32(etapaTramiteInm.IdUsrFinaliza));
                    }
                }

                // All three stage names are passed even when empty, together with the current
                // user's name as UsuarioImprime.
                rpt.SetParameterValue("UsuarioTramite", UsuarioTramite);
                rpt.SetParameterValue("UsuarioControlCalidad", UsuarioControlCalidad);
                rpt.SetParameterValue("UsuarioBiometria", UsuarioBiometria);
                rpt.SetParameterValue("UsuarioImprime", Globales.UsuarioActual.Nombre);

                // The device selector and the export and print buttons are turned off for the
                // preview window.
                ParametrosDevice devicePrincipal = new ParametrosDevice();
                devicePrincipal.MostrarDevice = false;
                devicePrincipal.BotonExportar = false;
                devicePrincipal.BotonImprimir = false;


                // The audit entry, with code "FICTR", uses the case m_tramite holds at this point.
                // It is written before the report is shown or printed.
                AuditoriaConsultaData.registrarAuditoriaConsulta(m_tramite.IdPersona, m_tramite.NumeroTramite, this.Text.Trim(), "FICTR", "Ficha de Inscripcion");
                
                // When imprimir is true, the number of copies typed in ctlCopias is printed. An
                // empty copies box prints nothing and shows no message, and non-numeric text makes
                // Convert.ToInt32 throw.
                if (imprimir == false)
                {
                    Impresion.Preliminar(devicePrincipal, rpt, this);
                }
                else if (imprimir == true && ctlCopias.Text.Trim() != "")
                {
                    Impresion.Imprimir(rpt, "", Convert.ToInt32(ctlCopias.Text.Trim()), 0, 0);
                }

                // When the method runs to the end, m_tramite is left as the case selected in the
                // grid for DUP_CE and modification cases. For other cases it was never replaced.
                if (m_tramiteDuplicado != null)
                {
                    m_tramite = m_tramiteDuplicado;
                }

                // The report document is closed once the preview or print call returns.
                rpt.Close();
            }
        }
    }
}
