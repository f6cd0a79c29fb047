/*
 * Builds and previews the printed application form for one trámite type on this form, and handles
 * the observation, person-registration and document-lookup buttons. The print handler reads the
 * trámite, its people, attached requirements and payments from Globales.ServicioRemoto. It fills a
 * Crystal report's parameters one by one and passes the report to Impresion.Preliminar. Along the
 * way it overwrites the form's m_persona and m_extranjero fields with fresh copies read from the
 * service. Any missing required data shows a warning and stops before anything is printed. The
 * date helpers at the end turn the form's current date into the Spanish text the report prints.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;

using Torbeto.Sim.Interfaz.Inm.EntidadesRpt;
using Torbeto.Sim.Interfaz.Inm.Reportes;
using CrystalDecisions.Shared;


namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmPermTempPermEHP : Form
    {
        /// <summary>
        /// Opens the observations dialog for the current trámite, seeded with the revisor record's
        /// other-observation text and designated operator id. When no revisor record exists, the
        /// dialog gets an empty text and 0.
        /// </summary>
        private void btnObsRevision_Click(object sender, EventArgs e)
        {
            if (tramiteInmActual == null)
            {
                return;
            }
            // ActualizarTramite runs before the revisor lookup, so tramiteInmActual is checked
            // again below before it is used.
            ActualizarTramite();

            if (tramiteInmActual != null)
            {
                String sObservacion = "";
                int iHijo = 0;
                ExpedienteRevisor eRevisorNew = new ExpedienteRevisor();
                // The new ExpedienteRevisor built above is replaced at once by the service result,
                // which may be null.
                eRevisorNew = Globales.ServicioRemoto.ExpedienteListarRevisorLeer(tramiteInmActual.NumeroTramite);
                if (eRevisorNew == null)
                {
                    sObservacion = "";
                }
                else
                {
                    if (eRevisorNew.sObservacionOtro != null)
                    {
                        sObservacion = eRevisorNew.sObservacionOtro;
                    }

                    iHijo = Convert.ToInt32(eRevisorNew.nIdOperadorDesig);

                }

                // The final "1" argument is passed through unchanged; its meaning belongs to
                // FrmObservacionAllInm.
                FrmObservacionAllInm frmObs = new FrmObservacionAllInm("Revisores/Evaluadores: Observaciones.   " + tramiteInmActual.NumeroTramite, tramiteInmActual.IdTipoTramite, sObservacion, iHijo, "1");
                frmObs.ShowDialog();
            }
        }




        private void btnVisualizarInf_Click(object sender, EventArgs e)
        {
        }

        private void btnVisualizarRG_Click(object sender, EventArgs e)
        {
        }



        #region #FASE_SGM_INM#
        /// <summary>
        /// Looks up the trámite's resolution document by trying three document-type ids from
        /// ParametroMaestro in a fixed order, stopping at the first one found. The result goes into
        /// m_DocumentoResolucion, which stays null if none of the three types exists.
        /// </summary>
        private void CargarResolucion(String tramite)
        {

            
            m_DocumentoResolucion = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramite, Globales.ParametroMaestro["ID_DOC_RESOLDIREC"]);
            if (m_DocumentoResolucion == null)
            {
                m_DocumentoResolucion = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramite, Globales.ParametroMaestro["ID_DOC_RESOLDIREC_IN"]);
            }
            if (m_DocumentoResolucion == null)
            {
                m_DocumentoResolucion = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramite, Globales.ParametroMaestro["ID_DOC_RESOLGERENC"]);
            }
        }

        /// <summary>
        /// Same fallback lookup as CargarResolucion but for the report document, using three
        /// informe type ids in order and storing the first hit in col_Informe. The field is null
        /// when none is found.
        /// </summary>
        private void CargarInforme(String tramite)
        {
            col_Informe = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramite, Globales.ParametroMaestro["ID_DOC_INFORMEDINM"]);
            if (col_Informe == null)
            {
                col_Informe = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramite, Globales.ParametroMaestro["ID_DOC_INFORME_DIN"]);
                if (col_Informe == null)
                {
                    col_Informe = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramite, Globales.ParametroMaestro["ID_DOC_INFORME_SM_SGIN"]);
                }
            }
        }

        #endregion #FASE_SGM_INM#

        /// <summary>
        /// Opens the person-resolution registration dialog only after the form has a non-empty
        /// calmig code and m_CCM has been loaded or saved. Otherwise the user is told to press
        /// 'Grabar' first.
        /// </summary>
        private void btnInPeRe_Click(object sender, EventArgs e)
        {
            if (ctlCodCalmigActual.Text == "")
            {
                return;
            }
            if (m_CCM == null)
            {
                MessageBox.Show("Primero presione el botón 'Grabar'.!!!", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            FrmRegPersResol f = new FrmRegPersResol(tramiteInmActual);
            f.ShowDialog();

        }

        /// <summary>
        /// Prints the application form for trámite type 93 only; every other type gets a warning
        /// and nothing is printed. The clicked button's Tag chooses the person source. "directo"
        /// prints the people the service lists for the trámite, and any other tag prints only the
        /// person currently associated on the form (m_persona). Only the first person in the list
        /// fills the report.
        /// </summary>
        private void btnImprForm_Click(object sender, EventArgs e)
        {
            if (tramiteInmActual == null)
                return;

            // The sender must be a Button, because its Tag is read below to pick the person source
            // and the print path.
            Button button = (Button)sender;
            Entidad.Tramite eTramite = new Tramite();
            eTramite = Globales.ServicioRemoto.TramiteLeer(tramiteInmActual.NumeroTramite.Trim());

            // v_listaPersona2 is a form field, so the list loaded here also stays on the form
            // after the handler returns.
            v_listaPersona2 = Globales.ServicioRemoto.PersonaListarPorNroTramiteVisaMultiple(tramiteInmActual.NumeroTramite.Trim());
            

            // This check runs after the service calls above have already used the trámite number.
            if (tramiteInmActual.NumeroTramite == "")
            {
                MessageBox.Show("Trámite no identificado, debe buscar trámite o generar.",
                "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning); return;
            }
            List<DocumentoAdjunto> col_Requisito;
            col_Requisito = Globales.ServicioRemoto.DocumentoAdjuntoListarPorNroTramite(eTramite.NumeroTramite);



            int idtra = eTramite.IdTipoTramite;
            // With a non-"directo" tag, the service list is replaced by a one-item list holding
            // m_persona. Without an associated person, the handler warns and returns.
            if (idtra == 93 )
            {
                if ((string)button.Tag != "directo")
                {
                    if (m_persona != null)
                    {
                        v_listaPersona2 = new List<Entidad.Persona>();
                        v_listaPersona2.Add(m_persona);
                    }
                    else
                    {
                        if (idtra == 93 && m_persona == null)
                        {
                            MessageBox.Show("Debe asociar la persona para visualizar la impresión.", "Mensaje",
                            MessageBoxButtons.OK, MessageBoxIcon.Warning); return;
                        }
                        else
                            v_listaPersona2.Clear();
                    }
                }
            }


            // These checks mainly guard the "directo" path, where the list comes straight from the
            // service and may be null or empty. Indexing [0] below depends on them.
            if (idtra == 93)
            {
                if (v_listaPersona2 == null)
                {
                    MessageBox.Show("Debe asociar la persona para visualizar la impresión.", "Mensaje",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning); return;
                }

                if (v_listaPersona2.Count <= 0)
                {
                    MessageBox.Show("Debe asociar a la (s) persona (s), para visualizar la impresión.", "Mensaje",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning); return;
                }
            }

            
            List<Entidad.Pagos> col_Pago;
            col_Pago = Globales.ServicioRemoto.PagosBuscarPorTramite(eTramite.NumeroTramite);



            if (idtra == 93)
            {
                #region Tramite_93
                // The report's data source is a single row carrying the trámite number as a Code
                // 39 barcode image. Everything else on the form arrives as parameters.
                rptPTPFormExtConHijos oRpt = new rptPTPFormExtConHijos();
                List<CodigoBarraRpt> col_Codigo = new List<CodigoBarraRpt>();
                CodigoBarraRpt eCodigo = new CodigoBarraRpt();

                iTextSharp.text.pdf.Barcode39 p;
                p = new iTextSharp.text.pdf.Barcode39();
                p.Code = eTramite.NumeroTramite;

                System.Drawing.Image a;
                a = p.CreateDrawingImage(Color.Black, Color.White).ImagenDrawing();

                System.Drawing.ImageConverter c = new ImageConverter();
                // ImageConverter serializes the drawing image to a byte array, which is the form
                // CodigoBarraRpt stores for the report.
                eCodigo.CodigoBarra = (byte[])c.ConvertTo(a, typeof(byte[]));
                col_Codigo.Add(eCodigo);
                oRpt.SetDataSource(col_Codigo);

                oRpt.SetParameterValue("NumeroTramite", eTramite.NumeroTramite);
                oRpt.SetParameterValue("NumTram", eTramite.NumeroTramite);


                // Document type "PAS" prints as "Pasaporte" and "CIP" prints as is. Any other code
                // prints its raw id and number. A blank number prints empty for PAS and CIP.
                if (v_listaPersona2[0].IdDocIdentidad != null && v_listaPersona2[0].IdDocIdentidad.Trim() != "")
                {
                    if (v_listaPersona2[0].IdDocIdentidad == "PAS")
                    {
                        oRpt.SetParameterValue("TipoDoc", "Pasaporte");

                        if (v_listaPersona2[0].NumDocIdentidad != null && v_listaPersona2[0].NumDocIdentidad.Trim() != "")
                        {
                            oRpt.SetParameterValue("NumDoc", v_listaPersona2[0].NumDocIdentidad);
                        }
                        else
                        {
                            oRpt.SetParameterValue("NumDoc", "");
                        }
                    }
                    else if (v_listaPersona2[0].IdDocIdentidad == "CIP")
                    {
                        oRpt.SetParameterValue("TipoDoc", "CIP");
                        if (v_listaPersona2[0].NumDocIdentidad != null && v_listaPersona2[0].NumDocIdentidad.Trim() != "")
                        {
                            oRpt.SetParameterValue("NumDoc", v_listaPersona2[0].NumDocIdentidad);
                        }
                        else
                        {
                            oRpt.SetParameterValue("NumDoc", "");
                        }
                    }
                    else
                    {
                        oRpt.SetParameterValue("TipoDoc", v_listaPersona2[0].IdDocIdentidad);
                        oRpt.SetParameterValue("NumDoc", v_listaPersona2[0].NumDocIdentidad);
                    }
                }
                else
                {
                    // A missing identity document only warns. Printing goes on with blank type and
                    // number, unlike the address checks further down, which stop the print.
                    MessageBox.Show("Falta registrar el documento de identificación de la persona.", "Mensaje",
                                       MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    oRpt.SetParameterValue("TipoDoc", "");
                    oRpt.SetParameterValue("NumDoc", "");
                }

                oRpt.SetParameterValue("PrimApe", v_listaPersona2[0].ApellidoPaterno);
                oRpt.SetParameterValue("SegunApe", v_listaPersona2[0].ApellidoMaterno);
                oRpt.SetParameterValue("Nombres", v_listaPersona2[0].Nombre);
                // Country and profession names are looked up by the person's ids in the Globales
                // master tables, so those ids must exist there.
                oRpt.SetParameterValue("PaisNacimiento", Globales.PaisMaestro[v_listaPersona2[0].IdPaisNacimiento].Nombre);
                oRpt.SetParameterValue("FechNac", v_listaPersona2[0].FechaNacimiento);
                oRpt.SetParameterValue("Nacionalidad", Globales.PaisMaestro[v_listaPersona2[0].IdPaisNacionalidad].Nacionalidad);
                // An empty or non-numeric age box on the beneficiary control leaves the parsed
                // value at 0.
                int iEddd;
                int.TryParse(userBeneficiario1.ctlEdad.Text, out iEddd);
                String sSexo = "";
                // Any sex code other than "M" or "F" leaves the field blank.
                if (v_listaPersona2[0].Sexo == "M")
                {
                    sSexo = "MASCULINO";
                }
                else if (v_listaPersona2[0].Sexo == "F")
                {
                    sSexo = "FEMENINO";
                }
                oRpt.SetParameterValue("Sexo", sSexo);

                String sestCiv = "";
                // The marital status word is chosen from the status code and the sex together,
                // because Spanish marks gender. For example "C" with "F" gives "CASADA". Any other
                // pair, including a missing sex, prints blank.
                if (v_listaPersona2[0].IdEstadoCivil == "C" && v_listaPersona2[0].Sexo == "M")
                {
                    sestCiv = "CASADO";
                }
                else if (v_listaPersona2[0].IdEstadoCivil == "C" && v_listaPersona2[0].Sexo == "F")
                {
                    sestCiv = "CASADA";
                }

                else if (v_listaPersona2[0].IdEstadoCivil == "S" && v_listaPersona2[0].Sexo == "M")
                {
                    sestCiv = "SOLTERO";
                }
                else if (v_listaPersona2[0].IdEstadoCivil == "S" && v_listaPersona2[0].Sexo == "F")
                {
                    sestCiv = "SOLTERA";
                }
                else if (v_listaPersona2[0].IdEstadoCivil == "D" && v_listaPersona2[0].Sexo == "M")
                {
                    sestCiv = "DIVORCIADO";
                }
                else if (v_listaPersona2[0].IdEstadoCivil == "D" && v_listaPersona2[0].Sexo == "F")
                {
                    sestCiv = "DIVORCIADA";
                }
                else if (v_listaPersona2[0].IdEstadoCivil == "V" && v_listaPersona2[0].Sexo == "M")
                {
                    sestCiv = "VIUDO";
                }
                else if (v_listaPersona2[0].IdEstadoCivil == "V" && v_listaPersona2[0].Sexo == "F")
                {
                    sestCiv = "VIUDA";
                }

                oRpt.SetParameterValue("EstCivil", sestCiv);
                oRpt.SetParameterValue("Prof_Ocup", Globales.ProfesionMaestro[v_listaPersona2[0].IdProfesion].Descripcion);
                #region
                
                        // These lines replace the form's m_persona and m_extranjero with fresh
                        // service copies of the printed person. The form keeps them after
                        // printing.
                        m_persona = Globales.ServicioRemoto.PersonaLeer(v_listaPersona2[0].IdPersona);
                        m_extranjero = Globales.ServicioRemoto.ExtranjeroLeer(v_listaPersona2[0].IdPersona);
                        List<Ubigeo> col_Ubigeo = new List<Ubigeo>();
                        // The ubigeo list is first loaded whenever an extranjero record exists.
                        // The block below reloads it only for a non-blank id that is not "000000".
                        col_Ubigeo = m_extranjero != null ? Globales.ServicioRemoto.UbigeoListarConsolidadoTodo(m_extranjero.IdUbigeoDomicilio) : null;
                        String sDepartamento = "";
                        String sProvincia = "";
                        String sDistrito = "";
                        String sCadena = "";


                        if (m_extranjero != null)
                        {
                            if (m_extranjero.IdUbigeoDomicilio != null &&
                                m_extranjero.IdUbigeoDomicilio.Trim() != "" &&
                                m_extranjero.IdUbigeoDomicilio != "000000")
                            {
                                col_Ubigeo = Globales.ServicioRemoto.UbigeoListarConsolidadoTodo(m_extranjero.IdUbigeoDomicilio);
                            }
                            // A blank domicile address stops the print even when the ubigeo is
                            // valid.
                            if (m_extranjero.Domicilio == null || m_extranjero.Domicilio.Trim() == "")
                            {
                                MessageBox.Show("Registre el lugar de residencia de la persona (Dirección).", "Mensaje",
                                    MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                col_Ubigeo = null;
                                return;
                            }
                        }

                        // col_Ubigeo is null when no extranjero record was found, and then this
                        // check stops the print. A first entry with id "000000" also counts as an
                        // unregistered ubigeo. Reading [0] assumes the service never returns an
                        // empty list.
                        if (col_Ubigeo == null)
                        {
                            MessageBox.Show("Registre el lugar de residencia de la persona (Ubigeo).", "Mensaje",
                                MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            col_Ubigeo = null;
                            return;
                        }
                        if (col_Ubigeo[0].IdUbigeo == "000000")
                        {
                            MessageBox.Show("Registre el lugar de residencia de la persona (Ubigeo).", "Mensaje",
                                MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            col_Ubigeo = null;
                            return;
                        }

                        // The consolidated ubigeo name is split on "/" into department, province
                        // and district. For example "LIMA/LIMA/MIRAFLORES" gives "LIMA", "LIMA"
                        // and "MIRAFLORES". Only the first two slashes are counted. A third slash
                        // is dropped, and the characters after it keep adding to the district.
                        sCadena = col_Ubigeo[0].Nombre;
                        bool lPrimeraBarra = false;
                        bool lSegundaBarra = false;
                        bool lTerceraBarra = false;
                        int lCuenta = 1;
                        foreach (char caracter in sCadena)
                        {
                            if (Convert.ToString(caracter) == "/")
                            {
                                if (lCuenta == 1)
                                {
                                    lPrimeraBarra = true;
                                    lCuenta++;
                                }
                                else if (lCuenta == 2)
                                {
                                    lSegundaBarra = true;
                                    lCuenta++;
                                }
                            }
                            else if (!lPrimeraBarra)
                            {
                                sDepartamento += Convert.ToString(caracter);
                            }
                            else if (!lSegundaBarra)
                            {
                                sProvincia += Convert.ToString(caracter);
                            }
                            else if (!lTerceraBarra)
                            {
                                sDistrito += Convert.ToString(caracter);
                            }
                        }
                       

                        // m_extranjero is non-null here, because a null record already returned
                        // through the ubigeo check above.
                        oRpt.SetParameterValue("Domi_Direc", m_extranjero.Domicilio);
                        oRpt.SetParameterValue("Distrito", sDistrito);
                        oRpt.SetParameterValue("Provincia", sProvincia);
                        oRpt.SetParameterValue("Departamento", sDepartamento);
                        oRpt.SetParameterValue("Email", m_extranjero.Email);
                        oRpt.SetParameterValue("Telefono", m_extranjero.Telefono);

                        // The child's block is the applicant's first Peruvian relative with a child
                        // kinship; with none, it prints empty. The birth certificate (PNA) and DNI
                        // numbers are the child's own documents.
                        Familiar eHijo = Globales.ServicioRemoto.FamiliarListarPorPersona(v_listaPersona2[0].IdPersona).Find(f => (Convert.ToInt32(f.IdParentesco) == Convert.ToInt32(Globales.ParametroMaestro["ID_PARENT_HIJO_MAYOR_18"]) || Convert.ToInt32(f.IdParentesco) == Convert.ToInt32(Globales.ParametroMaestro["ID_PARENT_HIJO_MENOR_18"])) && f.IdPaisNacionalidad != null && f.IdPaisNacionalidad.Trim() == "PER") ?? new Familiar();
                        // With no matching relative, eHijo is a default Familiar, so its
                        // IdFamiliar is what gets passed to this lookup. Missing PNA or DNI
                        // documents print empty.
                        List<DocFamiliar> col_DocHijo = Globales.ServicioRemoto.DocumentoFamiliarListarPorFamiliar(eHijo.IdFamiliar);
                        DocFamiliar ePartida = col_DocHijo.Find(d => d.IdDocumento == "PNA");
                        DocFamiliar eDni = col_DocHijo.Find(d => d.IdDocumento == "DNI");
                        oRpt.SetParameterValue("AcParNac", ePartida != null ? ePartida.NumeroDoc : "");
                        oRpt.SetParameterValue("HijoPerApPat", eHijo.Paterno);
                        oRpt.SetParameterValue("HijoPerApMat", eHijo.Materno);
                        oRpt.SetParameterValue("HijoPerNomb", eHijo.Nombre);
                        oRpt.SetParameterValue("HijoPerSexo", eHijo.Sexo == "M" ? "MASCULINO" : eHijo.Sexo == "F" ? "FEMENINO" : "");
                        // A null birth country or birth date prints blank instead of reaching the
                        // master-table lookup or the Value access.
                        oRpt.SetParameterValue("HijoPerPaisNac", eHijo.IdPaisNacimiento != null ? Globales.PaisMaestro[eHijo.IdPaisNacimiento].Nombre : "");
                        oRpt.SetParameterValue("HijoPerFecNac", eHijo.FechaNacimiento != null ? eHijo.FechaNacimiento.Value.ToShortDateString() : "");
                        oRpt.SetParameterValue("HijoPerNumDNI", eDni != null ? eDni.NumeroDoc : "");
                       
                #endregion Ubigeo
                #region Requisitos
                //requisitos
                bool lRe1 = false, lRe2 = false, lRe3 = false, lRe4 = false, lRe5 = false, lRe6 = false, lRe7 = false;
                // Each of seven requirement ids fills its own ConfReq parameter with "X" when the
                // attached document is active, and empty otherwise. Only the first attachment seen
                // for each id counts, and later duplicates are skipped by the flags. Ids outside
                // the seven are ignored.
                foreach (DocumentoAdjunto eReq in col_Requisito)
                {
                    switch (eReq.IdRequisito)
                    {
                        case 129:
                            if (!lRe1)
                            {
                                oRpt.SetParameterValue("ConfReq01", (eReq.Activo ? "X" : ""));
                                lRe1 = true;
                            }
                            break;

                        case 2:
                            if (!lRe2)
                            {
                                oRpt.SetParameterValue("ConfReq02", (eReq.Activo ? "X" : ""));
                                lRe2 = true;
                            }
                            break;

                        case 130:
                            if (!lRe3)
                            {
                                oRpt.SetParameterValue("ConfReq03", (eReq.Activo ? "X" : ""));
                                lRe3 = true;
                            }
                            break;
                        case 131:
                            if (!lRe4)
                            {
                                oRpt.SetParameterValue("ConfReq04", (eReq.Activo ? "X" : ""));
                                lRe4 = true;
                            }
                            break;
                        case 132:
                            if (!lRe5)
                            {
                                oRpt.SetParameterValue("ConfReq05", (eReq.Activo ? "X" : ""));
                                lRe5 = true;
                            }
                            break;
                        case 133:
                            if (!lRe6)
                            {
                                oRpt.SetParameterValue("ConfReq06", (eReq.Activo ? "X" : ""));
                                lRe6 = true;
                            }
                            break;
                        case 134:
                            if (!lRe7)
                            {
                                oRpt.SetParameterValue("ConfReq07", (eReq.Activo ? "X" : ""));
                                lRe7 = true;
                            }
                            break;


                        default:
                            break;
                    }
                }

                // Parameters for requirements with no attachment are set to empty here, so all
                // seven ConfReq parameters have a value before the report is shown.
                if (!lRe1)
                    oRpt.SetParameterValue("ConfReq01", "");
                if (!lRe2)
                    oRpt.SetParameterValue("ConfReq02", "");
                if (!lRe3)
                    oRpt.SetParameterValue("ConfReq03", "");
                if (!lRe4)
                    oRpt.SetParameterValue("ConfReq04", "");
                if (!lRe5)
                    oRpt.SetParameterValue("ConfReq05", "");
                if (!lRe6)
                    oRpt.SetParameterValue("ConfReq06", "");
                if (!lRe7)
                    oRpt.SetParameterValue("ConfReq07", "");
                //requisitos
                #endregion

                Dependencia eDependencia = Globales.ServicioRemoto.DependenciaLeer(Globales.DependenciaConfigurada);
                Dependencia eDependenciaTramite = Globales.ServicioRemoto.DependenciaLeer(eTramite.IdDependencia);
                // A configured dependency with id "43" prints a fixed city text. Every other case
                // prints the trámite's own dependency name with the first letter kept and the rest
                // lowercased, plus a comma. For example "CUSCO" becomes "Cusco,". That Substring
                // call expects a name at least one character long.
                if (eDependencia.IdDependencia.Trim() == "43")
                {
                    oRpt.SetParameterValue("CiudadDep", "Puerto Maldonado,");
                }
                else
                {
                    int i = eDependenciaTramite.Nombre.Length;
                    oRpt.SetParameterValue("CiudadDep", eDependenciaTramite.Nombre.Substring(0, 1) + eDependenciaTramite.Nombre.Substring(1, i - 1).ToLower() + ",");
                }
                // The chars concatenate as text only because RetornaDia returns a string, which
                // makes each + a string join and not a numeric sum. Day 5 of month 3, for example,
                // gives "05 de marzo del" followed by the year.
                oRpt.SetParameterValue("FechActual", RetornaDia(m_fechaActual) + ' ' + 'd' + 'e' + ' ' + RetornaMesText(Convert.ToDateTime(m_fechaActual)) + ' ' + 'd' + 'e' + 'l' + ' ' + Convert.ToDateTime(m_fechaActual).Year);

                #region Pagos
                // A trámite with no payment records prints the extra clause stating that the
                // applicant cannot pay the fee. When at least one payment exists, that parameter
                // is blank.
                if (col_Pago.Count == 0)
                {
                    oRpt.SetParameterValue("NoCueMedPago", "3.2	No contar con medios económicos para solventar el pago por derecho de trámite para el otorgamiento del Permiso Temporal de Permanencia (PTP).");
                }
                else
                {
                    oRpt.SetParameterValue("NoCueMedPago", "");
                }
                #endregion Pagos

                // MostrarDevice is set to true before the report is handed to
                // Impresion.Preliminar.
                ParametrosDevice pDevice = new ParametrosDevice();
                pDevice.MostrarDevice = true;

                // Both tag values lead to the same Impresion.Preliminar call. The Tag only changed
                // how the person was chosen above.
                if ((string)button.Tag == "directo")
                {
                    Impresion.Preliminar(pDevice, oRpt, this);
                }
                else
                {
                    Impresion.Preliminar(pDevice, oRpt, this);
                }
              
                #endregion
            }
            else
            {
                MessageBox.Show("NO ES TRÁMITE DE PTP - Extranjeros con Hijos Peruanos , debe buscar otro trámite o generar.",
               "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }



        /// <summary>
        /// Returns the day of the month as text, zero-padded to two digits for days 1 to 9 and
        /// plain for 10 to 31. For example day 7 gives "07" and day 23 gives "23". A null date
        /// converts to DateTime.MinValue, whose day is 1, so it gives "01".
        /// </summary>
        private string RetornaDia(DateTime? fecha)
        {
            string numero = "";
            var fecha2 = Convert.ToDateTime(fecha);
            var Dia = fecha2.Day;

            switch (Dia)
            {
                case 1:

                    numero = "01";
                    break;
                case 2:
                    numero += "02";
                    break;
                case 3:
                    numero = "03";
                    break;
                case 4:
                    numero = "04";
                    break;
                case 5:
                    numero = "05";
                    break;
                case 6:
                    numero = "06";
                    break;
                case 7:
                    numero = "07";
                    break;

                case 8:
                    numero = "08";
                    break;
                case 9:
                    numero = "09";
                    break;

                default:

                    numero = Convert.ToDateTime(fecha).Day.ToString();
                    break;
            }
            return numero;
        }

        /// <summary>
        /// Maps the month number 1 to 12 to its lowercase Spanish name for the printed date, for
        /// example 3 gives "marzo". DateTime.Month is always between 1 and 12, so one of the twelve
        /// cases always returns.
        /// </summary>
        private string RetornaMesText(DateTime fecha)
        {
            var mes2 = fecha.Month;
            switch (mes2)
            {
                case 1: return "enero";
                case 2: return "febrero";
                case 3: return "marzo";
                case 4: return "abril";
                case 5: return "mayo";
                case 6: return "junio";
                case 7: return "julio";
                case 8: return "agosto";
                case 9: return "septiembre";
                case 10: return "octubre";
                case 11: return "noviembre";
                case 12: return "diciembre";
                default:
                    return "diciembre";
            }


        }
    }
}
