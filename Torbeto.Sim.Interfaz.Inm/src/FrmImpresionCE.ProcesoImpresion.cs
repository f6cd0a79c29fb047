/*
 * Builds the foreigner registration record report (rptCEFicha) for the trámite in a selected grid
 * row, then previews it, prints it, or hands it back for export. The trámite number is read from
 * the grid, and the trámite, person and foreigner records are loaded through
 * Globales.ServicioRemoto. A series of checks can show a message and stop early. After that, a
 * single FichaExtranjeroRpt is filled field by field, a family list is built for the subreport,
 * and the staff-name parameters are set from the trámite's stages. The form fields m_tramite,
 * m_persona, m_tramiteDuplicado, m_CarnetExtrUlt and oFichaExporta are shared state. For duplicate
 * or data-modification trámites, m_tramite is repeatedly swapped for the RetornaTramiteCarnet
 * result and restored from m_tramiteDuplicado, so each read depends on which trámite is current at
 * that step.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Inm.Reportes;

namespace Torbeto.Sim.Interfaz.Inm
{
    internal partial class FrmImpresionCE : Form
    {
        /// <summary>
        /// Takes a grid row index n and a grid selector: "F" reads grdFicha, "I" reads grdColaCE,
        /// and any other value leaves the number empty before the trámite lookup. imprimir chooses
        /// between printing and previewing. bParaRegistrarFicha short-circuits both: the built
        /// report is stored in oFichaExporta for the caller instead of being shown.
        /// </summary>
        private void ProcesarImpresion(int n, bool imprimir, bool bParaRegistrarFicha, string sTipoGrid)
        {
            // A negative index returns before any service call, so m_tramite, m_persona and
            // m_tramiteDuplicado keep whatever the previous call left in them.
            if (n < 0) return;

            rptCEFicha rptFicha = new rptCEFicha();
            rptFamiliarPersona rptFamili = new rptFamiliarPersona();
            // The report binds to a list data source, so this single record is later wrapped in
            // lstFicha as its only element.
            EntidadesRpt.FichaExtranjeroRpt oFicha = new EntidadesRpt.FichaExtranjeroRpt();
            List<EntidadesRpt.FichaExtranjeroRpt> lstFicha= new List<EntidadesRpt.FichaExtranjeroRpt>();
            EntidadesRpt.FamiliarRpt oFamilia;
            
            //Variables para recoger el resulatado de la ejecucion del servicio que liste la información del caso.
            string strUsuarioTramite="";
            string strusuarioBiometria = "";
            string strusuarioControlCalidad = "";
            string nroTramiteOri = "";


            // Cleared on every run so that a duplicate trámite kept from an earlier call cannot
            // trigger the restore steps further down for an unrelated trámite.
            m_tramiteDuplicado = null;
            if (sTipoGrid == "F")
            {
                // Cell 0 of the row holds the trámite number; nroTramiteOri keeps this original
                // number for the stage lookup at the end, even when m_tramite is later swapped.
                nroTramiteOri = grdFicha.Rows[n].Cells[0].Value.ToString();
            }
            else if (sTipoGrid == "I")
            {
                nroTramiteOri = grdColaCE.Rows[n].Cells[0].Value.ToString();
            }

            // Every later step depends on this result; a null trámite is reported a few lines
            // below.
            m_tramite = Globales.ServicioRemoto.TramiteInmLeer(nroTramiteOri, true);

            // The person is reset before loading so a failed trámite lookup leaves m_persona null
            // instead of pointing at the previous person; it is only read when a trámite was
            // found.
            m_persona = null;
            if (m_persona == null && m_tramite != null)
                m_persona = Globales.ServicioRemoto.PersonaLeer(m_tramite.IdPersona);

            // An unknown number shows the entered text back to the user and stops; nothing else is
            // loaded.
            if (m_tramite == null)
            {
                MessageBox.Show("El Trámite " + nroTramiteOri + " no existe. Verifique el número ingresado.", "Atención:",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            string sMotivoCancel = "";
            //(1) El tramite estÃ¡ Cancelado?
            if (m_tramite.Cancelado)
            {
                // The cancellation reason is optional; when IdMotivoCancelacion is null the
                // message shows an empty motive. Otherwise it is converted to int and used as the
                // key into MotivoTramiteMaestro.
                if (m_tramite.IdMotivoCancelacion!=null)
                    sMotivoCancel = Globales.MotivoTramiteMaestro[Convert.ToInt32(m_tramite.IdMotivoCancelacion)].Descripcion;
                MessageBox.Show("El Trámite ingresado ha sido cancelado.\r\n Motivo: " + sMotivoCancel.Trim(), "Atención:", MessageBoxButtons.OK,
                                MessageBoxIcon.Asterisk);
                return;
            }
            
            //(2)

            ExoPagTramVulner oExoDer = new ExoPagTramVulner();
            // The exemption record replaces the instance created above; a null result means no
            // exemption is registered for this trámite number.
            oExoDer = Globales.ServicioRemoto.LeerExoDerPagTram(m_tramite.NumeroTramite);
            Pagos oPago = new Pagos();

            // The receipt requirement applies only when there is no exemption and the trámite type
            // is 62. For example, type 62 with no exemption and a person whose quality is none of
            // the listed agreement or superveniente values and whose Sigla is not "HUM" needs a
            // payment under code "1872". Without that payment the method stops here.
            if (oExoDer == null &&
                   m_tramite.IdTipoTramite == 62)//62: solicitud de devoluciÃ³n de derecho de ingreso
            {
                // All six Bajo_Convenio qualities skip the payment check entirely, as do the two
                // Supervenientes qualities in the nested test.
                if (m_persona.IdCalidad != (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.Bajo_Convenio_humanitarios_DS_23 &&
                     m_persona.IdCalidad != (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.Bajo_Convenio_humanitarios_PTL &&
                     m_persona.IdCalidad != (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.Bajo_Convenio_tuberculosis_DS_23 &&
                     m_persona.IdCalidad != (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.Bajo_Convenio_tuberculosis_PTL &&
                     m_persona.IdCalidad != (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.Bajo_Convenio_seguridad_DS_23 &&
                     m_persona.IdCalidad != (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.Bajo_Convenio_seguridad_PTL)
                {
                    if (m_persona.IdCalidad != (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.Supervenientes_Convenio_humanitarios_DS_23
                        && m_persona.IdCalidad != (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.Supervenientes_Convenio_humanitarios_PTL)
                    {
                        // This quality lookup goes to the remote service rather than the in-memory
                        // CalidadMigratoriaMaestro; any quality with Sigla "HUM" is exempt from
                        // the receipt.
                        if (Globales.ServicioRemoto.CalidadMigratoriaLeer(m_persona.IdCalidad).Sigla != "HUM")
                        {
                            oPago = Globales.ServicioRemoto.PagosLeer(m_tramite.NumeroTramite, "1872");

                            if (oPago == null)
                            {
                                MessageBox.Show("No se puede Imprimir el Carné ni la Ficha en el trámite " +
                                    m_tramite.NumeroTramite + ", porque no tiene registrado el Recibo por derecho de trámite, las excepciones según TUPA son los (Asilados, Refugiados y Familiar de Oficial).",
                                    "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                return;
                            }
                        }
                    }
                }
            }

            // The foreigner record supplies names, birth data, addresses and master-table keys for
            // most report fields, so a missing record ends the run.
            Extranjero oExtranjero = Globales.ServicioRemoto.ExtranjeroLeer(m_tramite.IdPersona);
            if (oExtranjero == null)
            {
                MessageBox.Show("El registro del extranjero esta incompleto." +
                                "\r\nRevise la información en la DB (SimExtranjero).",
                                "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // m_tramite is cleared only on this failure path, so later code on the form sees
                // no loaded trámite after an incomplete foreigner record.
                m_tramite = null;
                return;
            }
            
            // The original duplicate or data-modification trámite is kept here so it can be
            // restored after each step that temporarily needs the trámite from
            // RetornaTramiteCarnet.
            if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.DUP_CE || EsTramiteModificacionDatos(m_tramite))
                m_tramiteDuplicado = m_tramite;

            
            // From here until the first restore, m_tramite is the trámite returned by
            // RetornaTramiteCarnet. The inscription form, RCE record and carnet are therefore read
            // by that trámite's number, not the selected one.
            if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.DUP_CE || EsTramiteModificacionDatos(m_tramite))
                m_tramite = RetornaTramiteCarnet(m_tramite);

            //Recupero datos de la Ficha de Inscripción segun el N° de tramits
            FichaInscripcion oFichaIns = Globales.ServicioRemoto.FichaInscripcionLeerPorNumeroTramite(m_tramite.NumeroTramite);

            // oInsRce may be null; every later use tests it first and treats null as "no agreement
            // and no residence registration".
            InscripcionRce oInsRce = Globales.ServicioRemoto.InscripcionRceLeer(m_tramite.NumeroTramite, false);
            CarnetExtranjeria oCarnetExt = Globales.ServicioRemoto.CarnetExtranjeriaLeerPorNumeroTramite(m_tramite.NumeroTramite);

            // The carnet provides the inscription date, the expiry, and the residence expiry used
            // below, so the run stops without it; m_tramite is left as swapped.
            if (oCarnetExt == null)
            {
                MessageBox.Show("El CE para el trámite " + m_tramite.NumeroTramite + " no está registrado correctamente.",
                                "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return; 
            }

            // AcuerdoMSur and ConvenioArg are mutually exclusive: a record with both set is
            // rejected before any field is filled.
            if (oInsRce != null && oInsRce.AcuerdoMSur && oInsRce.ConvenioArg)
            {
                MessageBox.Show("No se registró correctamente el acuerdo y convenio de residencia por 2 años.\nNo se puede imprimir ficha ni C.E. VERIFICAR.",
                                "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // Number of years a carnet is valid, filled from the VIGENCIA_CARNET parameter before
            // the expiry date is computed.
            int nVigenciaC = 0;

            //----------------------------------------------------------------
            //CONFIGURACIÓN PARA IMPRIMIR LA FICHA NACIONALIDAD DISTINTO A ARGENTINA
            //----------------------------------------------------------------
            if (oExtranjero.IdPaisNacionalidad != "ARN")
            {
                // For non-"ARN" nationalities the first matching case wins: Mercosur agreement,
                // then residence registration, then non-refugee/asylee, then refugee/asylee.
                // Example: with AcuerdoMSur set and a quality whose Sigla is "AIM", only the
                // description is printed. With another Sigla, " - ACUERDO MERCOSUR" is appended.
                if (oInsRce != null && oInsRce.AcuerdoMSur)
                {
                    if (Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Sigla == "AIM")
                        oFicha.CalidadMig = Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Descripcion;
                    else
                        oFicha.CalidadMig = Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Descripcion + " - ACUERDO MERCOSUR";
                }
                else if (oInsRce != null && oInsRce.RegistroResidencia)
                {
                    // The residence-registration case appends the law reference to the person's
                    // quality description.
                    oFicha.CalidadMig = Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Descripcion + " -   LEY N° 30103";
                }
                else if (!ValidaRefugiadoAsilado())
                {
                    // Ordinary case: the person's quality description is printed unchanged.
                    oFicha.CalidadMig = Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Descripcion;
                }
                else if (ValidaRefugiadoAsilado())
                {
                    // When ValidaRefugiadoAsilado returns true, the quality is replaced by the
                    // fixed text "RESIDENTE" instead of the master description.
                    oFicha.CalidadMig = "RESIDENTE";
                }
            }
            //----------------------------------------------------------------
            //CONFIGURACION PARA IMPRIMIR LA FICHA PERSONAAS DE NACIONALIDAD ARGENTINA
            //----------------------------------------------------------------
            else if (oExtranjero.IdPaisNacionalidad == "ARN")
            {
                // In this branch the checks are separate ifs, so later ones override earlier ones.
                // RegistroResidencia wins over both agreements. With none of RegistroResidencia,
                // ConvenioArg or AcuerdoMSur set, the status comes from the registration form's
                // IdCalidad, not from the person's.
                if (oInsRce != null && oInsRce.ConvenioArg)
                {
                    // Argentine case under ConvenioArg: a quality with Sigla "AIA" prints its own
                    // description, and any other prints the fixed text "ACUERDO - RESIDENTE".
                    if (Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Sigla == "AIA")
                        oFicha.CalidadMig = Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Descripcion;
                    else
                        oFicha.CalidadMig = "ACUERDO - RESIDENTE";
                }
                if (oInsRce != null && oInsRce.AcuerdoMSur)
                {
                    if (Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Sigla == "AIM")
                        oFicha.CalidadMig = Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Descripcion;
                    else
                        oFicha.CalidadMig = Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Descripcion + " - ACUERDO MERCOSUR";
                }
                if (oInsRce != null && oInsRce.RegistroResidencia)
                {
                    oFicha.CalidadMig = Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Descripcion + " -   LEY N° 30103";
                }
                else if (oInsRce == null || (!oInsRce.ConvenioArg && !oInsRce.AcuerdoMSur))
                {
                    oFicha.CalidadMig = Globales.CalidadMigratoriaMaestro[oFichaIns.IdCalidad].Descripcion;
                }
            }

            // City of birth and street address are copied straight from the foreigner record.
            oFicha.CiudadNatal = oExtranjero.CiudadNatal;
            oFicha.Direccion = oExtranjero.Domicilio;

            //Imprime el DISTRITO CORRECTO DE LA PERSONA "por el ubigeo en la tabla SIMExtranjero
            oFicha.Distrito = oExtranjero.IdUbigeoDomicilio == null 
                                                                ? "NO REGISTRA" 
                                                                : Globales.DistritoMaestro[oExtranjero.IdUbigeoDomicilio].Nombre;

            // Marital status is printed as the master-table description, keyed by the foreigner's
            // IdEstadoCivil.
            oFicha.EstCivil = Globales.EstadoCivilMaestro[oExtranjero.IdEstadoCivil].Descripcion;

           
            //se calcula lo que dura el carnet de extranjeria de acuerdo al parametro "VIGENCIA_CARNET"
            nVigenciaC = Convert.ToInt32(Globales.ServicioRemoto.ParametroLeerUnParam("VIGENCIA_CARNET"));
            // Expiry is the carnet inscription date plus VIGENCIA_CARNET years through AddYears.
            // For example, a value of 5 moves the date five years on, and a 29 February
            // inscription lands on 28 February in a non-leap target year. All dates on the report
            // use the current culture's short date format.
            oFicha.FCaducidad = oCarnetExt.FechaInscripcion.AddYears(nVigenciaC).ToShortDateString();
            // The emission date comes from the inscription form's FechaHora.
            oFicha.FEmision = oFichaIns.FechaHora.ToShortDateString();
            // The entry date is taken from the trámite that is current here, which is the
            // RetornaTramiteCarnet result for duplicates and modifications; this is why the swap
            // happens before this line.
            oFicha.FIngreso = Convert.ToDateTime(RetornaFecIngreso(m_tramite)).ToShortDateString();

            // A null entry date converts to DateTime.MinValue. When the current culture renders
            // that value as "01/01/0001", the date of the migratory-movement certificate is used
            // instead, if one exists.
            if (oFicha.FIngreso != null && oFicha.FIngreso == "01/01/0001")
            {
                ConstanciaMovMigra oConstanciaMM =
                    Globales.ServicioRemoto.ConstanciaMovMigraLeer(m_tramite.NumeroTramite);

                if (oConstanciaMM != null)
                {
                    oFicha.FIngreso = Convert.ToDateTime(oConstanciaMM.FechaMov).ToShortDateString();
                }
            }
            //Leo nuevamente el m_tramite porque lo estoy alterando  cuando es de Modificacion o Carnet, para el caso de la fecha de ingreso.
            if (m_tramiteDuplicado != null)
                m_tramite = m_tramiteDuplicado;

            // Same swap condition as before, applied after restoring the original trámite; both
            // branches print the carnet inscription date, so only m_tramite differs between them.
            if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.DUP_CE || EsTramiteModificacionDatos(m_tramite))
            {
                m_tramite = RetornaTramiteCarnet(m_tramite);
                oFicha.FInscripcion = oCarnetExt.FechaInscripcion.ToShortDateString();
            }
            else
            {
                oFicha.FInscripcion = oCarnetExt.FechaInscripcion.ToShortDateString();
            }

            // Builds one text line from two FisonomiaMaestro descriptions and the height, e.g.
            // "OJOS: <eye colour>, CABELLO: <hair colour>, ESTATURA: " followed by
            // Estatura.ToString().
            oFicha.Fisonomia = "OJOS: " + Globales.FisonomiaMaestro[oExtranjero.IdColorOjos].Descripcion +
                               ", CABELLO: " + Globales.FisonomiaMaestro[oExtranjero.IdColorCabello].Descripcion +
                               ", ESTATURA: " + oExtranjero.Estatura.ToString();

            // The person's latest carnet is only consulted by the two numeric quality cases in the
            // residence-expiry switch below.
            m_CarnetExtrUlt = Globales.ServicioRemoto.CarnetExtranjeriaLeerUltimo(m_persona.IdPersona);

            // With chkFecNac checked, the birth date is the text of the three day, month and year
            // controls joined by single spaces instead of the stored date.
            if (!chkFecNac.Checked)
            {
                oFicha.FNacimiento = oExtranjero.FechaNacimiento.ToShortDateString();
            }
            else if (chkFecNac.Checked)
            {
                oFicha.FNacimiento = ctlFechaNacD.Text + " " + ctlFecNacM.Text + " " + ctlFecNacA.Text;
            }

            // The listed qualities print "INDEFINIDO" as residence expiry. For 314 and 315,
            // "INDEFINIDO" is printed when the latest carnet has no FechaVencRes, and oCarnetExt's
            // date when it has one. Without any latest carnet, FVencimtoRes stays unset. The
            // default case converts oCarnetExt.FechaVencRes, so a null there becomes
            // DateTime.MinValue.
            switch (m_persona.IdCalidad)
            {
                case (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.TRAA_CIENT_INVE_U_DOC:
                    oFicha.FVencimtoRes = "INDEFINIDO";
                    break;
                case (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.TAE_REFUGIADO:
                    oFicha.FVencimtoRes = "INDEFINIDO";
                    break;
                case (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.TAE_RESID_ASILADO:
                    oFicha.FVencimtoRes = "INDEFINIDO";
                    break;
                case (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.TAE_RESID_SUBSE_CIENT:
                    oFicha.FVencimtoRes = "INDEFINIDO";
                    break;
                case (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.TAE_RESID_COND_ART_IMMLE:
                    oFicha.FVencimtoRes = "INDEFINIDO";
                    break;
                case (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.TAE_RESID_SUB_ASIG_RREE:
                    oFicha.FVencimtoRes = "INDEFINIDO";
                    break;
                case (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.TAE_RESID_SUB_ASIG_INM:
                    oFicha.FVencimtoRes = "INDEFINIDO";
                    break;
                case (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.TAE_RESID_FAM_INMIGRA:
                    oFicha.FVencimtoRes = "INDEFINIDO";
                    break;
                case (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.TAE_RESID_FAM_OFICIAL:
                    oFicha.FVencimtoRes = "INDEFINIDO";
                    break;
                case (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.TAE_RESID_FAM_HUMAN_OFICIAL:
                    oFicha.FVencimtoRes = "INDEFINIDO";
                    break;
                case (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.TAE_RESID_PADRES:
                    oFicha.FVencimtoRes = "INDEFINIDO";
                    break;
                case (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.TAE_RESID_CIR_REFUGIADO:
                    oFicha.FVencimtoRes = "INDEFINIDO";
                    break;
                case (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.RESID_ASILADO:
                    oFicha.FVencimtoRes = "INDEFINIDO";
                    break;
                case 314:
                    if (m_CarnetExtrUlt != null)
                    {
                        if (m_CarnetExtrUlt.FechaVencRes == null)
                        {
                            oFicha.FVencimtoRes = "INDEFINIDO";
                        }
                        else
                        {
                            oFicha.FVencimtoRes = Convert.ToDateTime(oCarnetExt.FechaVencRes).ToShortDateString();
                        }
                    }
                    break;
                case 315:
                    if (m_CarnetExtrUlt != null)
                    {
                        if (m_CarnetExtrUlt.FechaVencRes == null)
                        {
                            oFicha.FVencimtoRes = "INDEFINIDO";
                        }
                        else
                        {
                            oFicha.FVencimtoRes = Convert.ToDateTime(oCarnetExt.FechaVencRes).ToShortDateString();
                        }
                    }
                    break;
                default:
                    oFicha.FVencimtoRes = Convert.ToDateTime(oCarnetExt.FechaVencRes).ToShortDateString();
                    break;
            }
            // IdCalidad on the report receives the quality's Sigla, not its numeric id.
            oFicha.IdCalidad = Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Sigla;

            // Images come from the current trámite. "F" is the photo and "M" the signature, and
            // "H" fingerprints are placed by CargarHuellas using the finger id and the image
            // index. Other types are ignored, and a repeated type keeps the last one.
            for (int i = 0; i < m_tramite.Imagenes.Count; i++)
            {
                switch (m_tramite.Imagenes[i].Tipo)
                {
                    case "F":
                        oFicha.ImagenFoto = m_tramite.Imagenes[i].Imagen;
                        break;
                    case "M":
                        oFicha.ImagenFirma = m_tramite.Imagenes[i].Imagen;
                        break;
                    case "H":
                        CargarHuellas(ref oFicha, m_tramite.Imagenes[i].IdDedo, i);
                        break;
                }
            }

            //Cuando no tiene firma se coloca la imagen en blanco
            if (oFicha.ImagenFirma == null)
                oFicha.ImagenFirma = Torbeto.Sim.Interfaz.Comun.ImageManipulation.ConvertirImagenAByte(Properties.Resources.BlankGeneral);

            // Surnames, names and nationality come from the foreigner record and PaisMaestro.
            oFicha.Materno = oExtranjero.ApellidoMaterno;
            oFicha.Nacionalidad = Globales.PaisMaestro[oExtranjero.IdPaisNacionalidad].Nacionalidad;
            oFicha.Nombres = oExtranjero.Nombre;

            // The inscription number is only filled when an RCE record exists; the carnet is
            // re-read by the current trámite number, and when none is found NroInscrip stays
            // unset.
            if (oInsRce != null)
            {
                oCarnetExt = Globales.ServicioRemoto.CarnetExtranjeriaLeerPorNumeroTramite(m_tramite.NumeroTramite);
                if (oCarnetExt != null)
                {
                    oFicha.NroInscrip = oCarnetExt.NumeroCarnet.ToString();
                }
            }

            //Validacion para que se pueda mostrar el numero de oficio del documento
            //si es de LEV o DIN;
            string Motivo = "";
            // Default shown in NroResolDirec when no matching resolution or notice document is
            // found.
            string NroOficio = "NO REGISTRA";
            TramiteInm tramiteRef = new TramiteInm();
            var lstDocumentosOfi = new List<DocumentoOficial>();

            // Motive "L", "C" and "V" select the person's latest trámite of type 55, 58 or 59. Any
            // other motive keeps the empty TramiteInm created above, so the non-null test below
            // still passes and the list is requested with its default NumeroTramite.
            Motivo = TramiteMotivo(m_tramite);
            if (Motivo == "L") //LEV
            {
                tramiteRef = Globales.ServicioRemoto.TramiteInmLeerUltimo(oExtranjero.IdPersona, 55);
            }
            if (Motivo == "C") //Condicion DIN
            {
                var oTraInm = Globales.ServicioRemoto.TramiteInmLeerUltimo(oExtranjero.IdPersona, 58);

                tramiteRef = oTraInm;
            }
            if (Motivo == "V") //Condicion DIN
            {
                var oTraInm = Globales.ServicioRemoto.TramiteInmLeerUltimo(oExtranjero.IdPersona, 59);
                tramiteRef = oTraInm;
            }

            bool bEsCNotif = false;
            // TramiteInmLeerUltimo can return null, which skips the document search and leaves
            // NroOficio as "NO REGISTRA".
            if (tramiteRef != null)
            {
                lstDocumentosOfi = Globales.ServicioRemoto.DocumentoOficialListarPorTramite(tramiteRef.NumeroTramite);
                if (lstDocumentosOfi != null)
                {
                    // The first document that is of type RDI, RIN, RGE or CDN and belongs to the
                    // reference trámite wins. For example, a list with an RGE document of another
                    // trámite followed by a CDN of this one gives the CDN number and sets
                    // bEsCNotif.
                    foreach (DocumentoOficial doc in lstDocumentosOfi)
                    {
                        if (doc.IdDocumento == "RDI")
                        {
                            if (tramiteRef.NumeroTramite == doc.NumeroTramite)
                            {
                                NroOficio = doc.NumeroDoc;
                                break;
                            }
                        }
                        if (doc.IdDocumento == "RIN")
                        {
                            if (tramiteRef.NumeroTramite == doc.NumeroTramite)
                            {
                                NroOficio = doc.NumeroDoc;
                                break;
                            }
                        }
                        if (doc.IdDocumento == "RGE")
                        {
                            if (tramiteRef.NumeroTramite == doc.NumeroTramite)
                            {
                                NroOficio = doc.NumeroDoc;
                                break;
                            }
                        }
                        if (doc.IdDocumento == "CDN")
                        {
                            if (tramiteRef.NumeroTramite == doc.NumeroTramite)
                            {
                                NroOficio = doc.NumeroDoc;
                                // Marks the number as a notification certificate; this later
                                // switches the report label to the notification wording.
                                bEsCNotif = true;
                                break;
                            }
                        }

                    }
                }
            }

            string StrMotivo = "";
            string StrNroOficioRef = "NO REGISTRA";
            TramiteInm oTram = new TramiteInm();

            // Repeats the motive and reference-trámite selection. Here, however, only motive "L"
            // searches further documents, so for "C" and "V" StrNroOficioRef stays "NO REGISTRA".
            StrMotivo = TramiteMotivo(m_tramite);
            if (StrMotivo == "L") //LEV
            {
                oTram = Globales.ServicioRemoto.TramiteInmLeerUltimo(oExtranjero.IdPersona, 55);
            }
            if (StrMotivo == "C")
            {
                oTram = Globales.ServicioRemoto.TramiteInmLeerUltimo(oExtranjero.IdPersona, 58);
            }
            if (StrMotivo == "V")
            {
                oTram = Globales.ServicioRemoto.TramiteInmLeerUltimo(oExtranjero.IdPersona, 59);
            }
            if (oTram != null)
            {
                // The three document types are tried in order, with keys taken from
                // ID_DOC_OFICIORREE, ID_DOC_OFICIORREE_DIN and ID_DOC_OFICIORREE_SM_SGIN. The
                // first one found supplies the number printed in NroOficio.
                if (StrMotivo == "L")
                {
                    //Buscar el oficio REE "34",  cuando den de baja al motivo de la Resilucion REX
                    DocumentoOficial oDocOficio = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(
                                                                                                        oTram.NumeroTramite,
                                                                                                        Globales.ParametroMaestro["ID_DOC_OFICIORREE"]);

                    if (oDocOficio != null)
                    {
                        StrNroOficioRef = oDocOficio.NumeroDoc;
                    }
                    else
                    if (oDocOficio == null)
                    {
                        oDocOficio = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(oTram.NumeroTramite, Globales.ParametroMaestro["ID_DOC_OFICIORREE_DIN"]);
                        if (oDocOficio != null)
                        {
                            StrNroOficioRef = oDocOficio.NumeroDoc;
                        }
                        else
                            if (oDocOficio == null)
                            {
                                //OFICIO PARA MOTIVO DE LEVA ES DISTINTO SI EL MOTIVO DE  LA 
                                //   RES DIRECTORIAL ES SEGURIDAD PÃšBLICA O SALUD GESTION AMBIENTAL//
                                oDocOficio = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(
                                    oTram.NumeroTramite,
                                    Globales.ParametroMaestro["ID_DOC_OFICIORREE_SM_SGIN"]);
                                if (oDocOficio != null)
                                {
                                    StrNroOficioRef = oDocOficio.NumeroDoc;
                                }
                            }
                    }
                }
            }

            //Leo nuevamente el m_tramite porque lo estoy alterando  cuando es de Modificacion o Carnet, para el caso de la fecha de ingreso.
            if (m_tramiteDuplicado != null)
                m_tramite = m_tramiteDuplicado;

            //LEO EL SEGUNDO CARNET O OLD
            if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.DUP_CE || EsTramiteModificacionDatos(m_tramite))
            {
                // For duplicate or modification trámites, the previous carnet number comes from
                // SegundoCarnetOlds applied to all carnets of the person. A null result or a blank
                // number both print as an empty string.
                CarnetExtranjeria oCeSegundo = SegundoCarnetOlds(Globales.ServicioRemoto.CarnetExtranjeriaListarPorPersona(m_tramite.IdPersona));

                if (oCeSegundo != null)
                {
                    if (oCeSegundo.NumeroCarnet == null || oCeSegundo.NumeroCarnet == "")
                    {
                        oFicha.NroCEOld = "";
                    }
                    else
                    {
                        oFicha.NroCEOld = oCeSegundo.NumeroCarnet;
                    }
                }
                else
                {
                    oFicha.NroCEOld = "";
                }

                // The swap happens after the old-carnet lookup so the expedient number printed is
                // that of the trámite returned by RetornaTramiteCarnet.
                m_tramite = RetornaTramiteCarnet(m_tramite);
                oFicha.NroExpediente = m_tramite.NumeroTramite;
            }
            else
            {
                // Ordinary trámites print their own number as expedient.
                oFicha.NroExpediente = m_tramite.NumeroTramite;

                // With a motive, the previous carnet is searched in three steps:
                // NumeroCarnetAnteriorIns, then NumeroCarnetAnteriorRecarnet, then
                // SegundoCarnetOlds. Each later step only runs while the number is still empty.
                // Example: if the first step yields "" and the second returns the same number as
                // NroInscrip, the third step decides.
                if (TramiteMotivo(m_tramite) != "")
                {

                    if (oFicha.NroCEOld == "" || oFicha.NroCEOld == null)
                    {
                        oFicha.NroCEOld = NumeroCarnetAnteriorIns(m_tramite);
                    }

                    if (oFicha.NroCEOld == "" || oFicha.NroCEOld == null)
                    {
                        oFicha.NroCEOld = NumeroCarnetAnteriorRecarnet(m_tramite);
                    }
                    
                    // Also falls through when the number found equals the current inscription
                    // number, so the printed old number differs from the new one whenever
                    // SegundoCarnetOlds provides one.
                    if (oFicha.NroCEOld == ""
                        || oFicha.NroCEOld == null 
                         || oFicha.NroCEOld == oFicha.NroInscrip)
                    {
                        CarnetExtranjeria oCeSegundo = SegundoCarnetOlds(Globales.ServicioRemoto.CarnetExtranjeriaListarPorPersona(m_tramite.IdPersona));
                        if (oCeSegundo != null)
                        {
                            if (oCeSegundo.NumeroCarnet == null || oCeSegundo.NumeroCarnet == "")
                            {
                                oFicha.NroCEOld = "";
                            }
                            else
                            {
                                oFicha.NroCEOld = oCeSegundo.NumeroCarnet;
                            }
                        }
                    } 

                }
                else
                {
                    // Without a motive, only the recarnet lookup is used.
                    oFicha.NroCEOld = NumeroCarnetAnteriorRecarnet(m_tramite);
                }

            }
            //<<< FIN >>>

            //Leo nuevamente el m_tramite porque lo estoy alterando  cuando es de Modificacion o Carnet, para el caso de la fecha de ingreso.
            if (m_tramiteDuplicado != null)
                m_tramite = m_tramiteDuplicado;
            // Restore and swap once more: from here on m_tramite is the carnet trámite for
            // duplicates and modifications. It supplies the observations, previous-trámite text,
            // organization and audit keys.
            if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.DUP_CE || EsTramiteModificacionDatos(m_tramite))
                m_tramite = RetornaTramiteCarnet(m_tramite);

            // The "L"-motive document number goes to NroOficio, while the first search's number
            // goes to NroResolDirec below.
            oFicha.NroOficio = StrNroOficioRef;

            //---- recupero numero de pasaporte ------
            if (NumeroPasaporte(m_persona) != "")
                oFicha.NroPasaporte = NumeroPasaporte(m_persona);
            else
                oFicha.NroPasaporte = "";

            // Resolution or notice number from the first document search, or "NO REGISTRA".
            oFicha.NroResolDirec = NroOficio;

            // Observations are printed as an empty string when the trámite has none.
            if (m_tramite.Observaciones == null)
            {
                oFicha.Observacion = "";
            }
            else
            {
                oFicha.Observacion = m_tramite.Observaciones;
            }

            // Country name, profession and religion are master-table lookups keyed by the
            // foreigner's ids.
            oFicha.PaisNacionalidad = Globales.PaisMaestro[oExtranjero.IdPaisNacionalidad].Nombre;
            oFicha.Paterno = oExtranjero.ApellidoPaterno;
            oFicha.Profesion = Globales.ProfesionMaestro[oExtranjero.IdProfesion].Descripcion;

            oFicha.Religion = Globales.ReligionMaestro[oExtranjero.IdReligion].Descripcion;

            // Any Sexo value other than "M", including null, prints as "FEMENINO".
            if (m_persona.Sexo == "M")
            {
                oFicha.Sexo = "MASCULINO";
            }
            else
            {
                oFicha.Sexo = "FEMENINO";
            }

            // Last country of residence and the previous-trámite description come from PaisMaestro
            // and RetornaTramitePrevio.
            oFicha.UltimoPaisRes = Globales.PaisMaestro[oExtranjero.IdPaisResidencia].Nombre;
            oFicha.TramiteDesc = RetornaTramitePrevio(m_tramite);

            //impresion ficha inscripcion si trabajador consignar centro de trabajo
            switch (Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Sigla)
            {
                // FEmision and FCaducidad are reused here as a label and value pair for the
                // organization, with the label chosen by quality Sigla. For example, "ESA" with an
                // organization gives "Centro de Estudio :" and the organization name. Unlisted
                // Siglas use "Centro de Actividad :". Without IdOrganizacion, both fields become
                // empty.
                case "IIA":
                    if (m_tramite.IdOrganizacion != null)
                    {
                        oFicha.FEmision = "Empresa :";
                        oFicha.FCaducidad = Globales.ServicioRemoto.OrganizacionLeer(
                                                         Convert.ToInt32(m_tramite.IdOrganizacion)).Nombre;
                    }
                    else
                    {
                        oFicha.FEmision = "";
                        oFicha.FCaducidad = "";
                    }

                    break;
                case "WRA":
                    if (m_tramite.IdOrganizacion != null)
                    {
                        oFicha.FEmision = "Centro de Trabajo :";
                        oFicha.FCaducidad = Globales.ServicioRemoto.OrganizacionLeer(
                                                        Convert.ToInt32(m_tramite.IdOrganizacion)).Nombre;
                    }
                    else
                    {
                        oFicha.FEmision = "";
                        oFicha.FCaducidad = "";
                    }
                    break;

                case "ESA":
                    if (m_tramite.IdOrganizacion != null)
                    {
                        oFicha.FEmision = "Centro de Estudio :";
                        oFicha.FCaducidad = Globales.ServicioRemoto.OrganizacionLeer(
                                                        Convert.ToInt32(m_tramite.IdOrganizacion)).Nombre;
                    }
                    else
                    {
                        oFicha.FEmision = "";
                        oFicha.FCaducidad = "";
                    }

                    break;
                case "RCA":
                    if (m_tramite.IdOrganizacion != null)
                    {
                        oFicha.FEmision = "Congregación :";
                        oFicha.FCaducidad = Globales.ServicioRemoto.OrganizacionLeer(
                                                        Convert.ToInt32(m_tramite.IdOrganizacion)).Nombre;
                    }
                    else
                    {
                        oFicha.FEmision = "";
                        oFicha.FCaducidad = "";
                    }
                    break;
                case "RNA":
                    if (m_tramite.IdOrganizacion != null)
                    {
                        oFicha.FEmision = "Asociación Religiosa :";
                        oFicha.FCaducidad = Globales.ServicioRemoto.OrganizacionLeer(
                                                        Convert.ToInt32(m_tramite.IdOrganizacion)).Nombre;
                    }
                    else
                    {
                        oFicha.FEmision = "";
                        oFicha.FCaducidad = "";
                    }
                    break;
                default:
                    if (m_tramite.IdOrganizacion != null)
                    {
                        oFicha.FEmision = "Centro de Actividad :";
                        oFicha.FCaducidad = Globales.ServicioRemoto.OrganizacionLeer(
                                                        Convert.ToInt32(m_tramite.IdOrganizacion)).Nombre;
                    }
                    else
                    {
                        oFicha.FEmision = "";
                        oFicha.FCaducidad = "";
                    }
                    break;
            }
            //FIN

            // Reporte de Familiares

            List<Familiar> oLstFamiliares = Globales.ServicioRemoto.FamiliarListarPorPersona(m_persona.IdPersona);
            // One subreport row is built per family member. Both surnames are joined into ApePat
            // and ApeMat is left blank. The nationality id falls back to the birth-country id when
            // it is null. An empty family list leaves the subreport with no rows.
            List<EntidadesRpt.FamiliarRpt> lstFamiRpt = new List<EntidadesRpt.FamiliarRpt>();
            if (oLstFamiliares.Count > 0)
            {

                foreach (Familiar oFami in oLstFamiliares)
                {
                    oFamilia = new EntidadesRpt.FamiliarRpt();

                    oFamilia.Tipo = oFami.DescParentesco;
                    oFamilia.ApePat = oFami.Paterno + " " + oFami.Materno;
                    oFamilia.ApeMat = "";
                    oFamilia.Nombre = oFami.Nombre;

                    if (oFami.IdPaisNacionalidad != null)
                    {
                        oFamilia.Nacionalidad = oFami.IdPaisNacionalidad;
                    }
                    else
                    {
                        oFamilia.Nacionalidad = oFami.IdPaisNacimiento;
                    }
                    if (oFami.Activo == true)
                    {
                        oFamilia.Estado = "Activo";
                    }
                    else if (oFami.Activo == false)
                    {
                        oFamilia.Estado = "No Activo";
                    }
                    oFamilia.Residencia = oFami.IdPaisResidencia;
                    lstFamiRpt.Add(oFamilia);
                }
            }
            // fin reporte

            lstFicha.Add(oFicha);

            // The main report binds to the one-element list, and the family rows bind to the
            // rptFamiliarPersona.rpt subreport by that exact name.
            rptFicha.SetDataSource(lstFicha);
            rptFicha.OpenSubreport("rptFamiliarPersona.rpt").SetDataSource(lstFamiRpt);


            //Lista etapas tramite
            List<EtapaTramiteInm> lststapaTramite = Globales.ServicioRemoto.EtapaTramiteInmListarPorNroTramite(nroTramiteOri);

            // Stages are listed for the originally selected number, not the swapped trámite. The
            // ID_ETAPA_ACTDATBEN stage supplies both the processing user (who started it) and the
            // quality-control user (who finished it). The ID_ETAPA_BIOMETRIA stage supplies the
            // biometrics user. With several matching stages the last one wins, and with none the
            // names stay empty.
            foreach (EtapaTramiteInm etapa in lststapaTramite)
            {
                if (etapa.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ACTDATBEN"]))
                {
                    strUsuarioTramite = Globales.ServicioRemoto.UsuarioObtenerNombre(Convert.ToInt32(etapa.IdUsrInicia));
                }

                if (etapa.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ACTDATBEN"]))
                {
                    strusuarioControlCalidad = Globales.ServicioRemoto.UsuarioObtenerNombre(
                                                            Convert.ToInt32(etapa.IdUsrFinaliza));
                }

                if (etapa.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_BIOMETRIA"]))
                {
                    strusuarioBiometria = Globales.ServicioRemoto.UsuarioObtenerNombre(
                                                            Convert.ToInt32(etapa.IdUsrFinaliza));
                }
            }
            //*****************************************************************
            rptFicha.SetParameterValue("UsuarioTramite", strUsuarioTramite);
            // All four user-name parameters must be set before the report is shown or exported;
            // the printing user is the current session user.
            rptFicha.SetParameterValue("UsuarioControlCalidad", strusuarioControlCalidad);
            rptFicha.SetParameterValue("UsuarioBiometria", strusuarioBiometria);
            rptFicha.SetParameterValue("UsuarioImprime", Globales.UsuarioActual.Nombre);

            // The label before the resolution number depends on whether the first document search
            // matched a CDN document.
            if (bEsCNotif)
            {
                rptFicha.SetParameterValue("NumRG_CN", "Nº Ced. Notif.:");
            }
            else
            {
                rptFicha.SetParameterValue("NumRG_CN", "Nº Res. Geren.:");
            }
            //*****************************************************************
            if (bParaRegistrarFicha)
            {
                // The export path audits the query under code "FICTR" and stores the still-open
                // report in oFichaExporta. It returns without closing the report or restoring
                // m_tramite, so the caller receives the report as built.
                AuditoriaConsultaData.registrarAuditoriaConsulta(m_tramite.IdPersona,
                                                          m_tramite.NumeroTramite,
                                                          this.Text.Trim(),
                                                          "FICTR",
                                                          "Ficha de Inscripcion");

                oFichaExporta = rptFicha;
                return;
            }
            else
            {
                // The preview hides the device selector and disables its export and print buttons.
                ParametrosDevice oParamDevice = new ParametrosDevice();
                oParamDevice.MostrarDevice = false;
                oParamDevice.BotonExportar = false;
                oParamDevice.BotonImprimir = false;

                // The query is audited before the report is previewed or printed.
                AuditoriaConsultaData.registrarAuditoriaConsulta(m_tramite.IdPersona,
                                                          m_tramite.NumeroTramite,
                                                          this.Text.Trim(),
                                                          "FICTR",
                                                          "Ficha de Inscripcion");

                // Without printing, the report is previewed. When printing, the copy count comes
                // from ctlCopias, and a blank box prints nothing even though the audit entry is
                // already written.
                if (!imprimir)
                {
                    Impresion.Preliminar(oParamDevice, rptFicha, this);
                }
                else if (imprimir && ctlCopias.Text.Trim() != "")
                {
                    Impresion.Imprimir(rptFicha, "", Convert.ToInt32(ctlCopias.Text.Trim()), 0, 0);
                }

                // Restores the originally selected trámite so the form's state refers to it again
                // after the preview or print.
                if (m_tramiteDuplicado != null)
                    m_tramite = m_tramiteDuplicado;

                // The report is closed only on this path; the export path keeps it open for
                // oFichaExporta.
                rptFicha.Close();
            }

        }
    }
}
