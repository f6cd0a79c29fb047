/*
 * Builds the registration record report for the procedure in grid row n, then previews it or
 * prints it. The procedure, person, foreigner, inscription, card and registration form are read
 * through Globales.ServicioRemoto, and each failed check shows a message box and returns. The data
 * fills one FichaExtranjeroRpt, the family list goes to a subreport, user names come from the
 * procedure's stages, and an audit entry is written before output. The fields m_tramite, m_persona
 * and m_tramiteDuplicado are shared with helper methods. For a DUP_CPP procedure, m_tramite is
 * swapped to the procedure returned by RetornaTramiteCarnet for data lookups and set back from
 * m_tramiteDuplicado at several points.
 */
#region

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Interfaz.Inm.EntidadesRpt;
using Torbeto.Sim.Interfaz.Inm.Reportes;
using Torbeto.Sim.Interfaz.Inm.Properties;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Comun;

#endregion

namespace Torbeto.Sim.Interfaz.Inm
{
    internal partial class FrmImpresionCCPP : Form
    {
        #region Metodos (Privados)

        /// <summary>
        /// n is the row index in grdFicha. When imprimir is false the report opens in a preview
        /// window; when true it is sent to the printer with the number of copies typed in
        /// ctlCopias.
        /// </summary>
        private void ProcesarImpresion(int n, bool imprimir)
        {
            // A negative index means there is no row to process, so the method does nothing.
            if (n < 0) return;
            var crReport = new rptCEFicha();
            var crRptFam = new rptFamiliarPersona();
            var rptForm = new FichaExtranjeroRpt();
            // The report's data source is a list, and it receives exactly the one rptForm built
            // below.
            var rptListaForm = new List<FichaExtranjeroRpt>();

            // These names stay empty unless a matching stage is found in the loop near the end.
            String usuarioTramite = "";
            String usuarioCalidad = "";
            String usuarioBiometria = "";
            // Cell 0 holds the procedure number. It is used for the first lookup and again for the
            // stage list, and for a duplicate it stays the duplicate's number.
            var person = grdFicha.Rows[n].Cells[0].Value.ToString();
            // Cleared on every call so a duplicate remembered from an earlier row cannot be
            // restored into this one.
            m_tramiteDuplicado = null;
            m_tramite = Globales.ServicioRemoto.TramiteInmLeer(person, true);
            // The person is read only after the procedure is found, using the procedure's
            // IdPersona.
            m_persona = null;
            if (m_persona == null && m_tramite != null)
            {
                m_persona = Globales.ServicioRemoto.PersonaLeer(m_tramite.IdPersona);
            }

            // An unknown number stops here with a warning, before any other lookup.
            if (m_tramite == null)
            {
                MessageBox.Show(
                    "El Trámite " + grdFicha.Rows[n].Cells[0].Value.ToString() +
                    " no existe. Verifique el número ingresado.", "Atención:", MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                return;
            }

            String motivo = "";
            // For a cancelled procedure, the reason text is looked up in MotivoTramiteMaestro only
            // when a reason id is set; otherwise the message shows an empty reason.
            if (m_tramite.Cancelado)
            {
                if (m_tramite.IdMotivoCancelacion != null)
                {
                    motivo = Globales.MotivoTramiteMaestro[
                            Convert.ToInt32(m_tramite.IdMotivoCancelacion)]
                        .Descripcion;
                }

                MessageBox.Show(
                    "El Trámite ingresado ha sido cancelado.\r\n Motivo: " + motivo.Trim(), "Atención:",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
                return;
            }

            // For INS_RCE, a person whose IdCalidad is not one of the six listed ids must have a
            // payment record read with the code "1872". Without it, nothing is printed.
            if (m_tramite.IdTipoTramite == (int)TipoTramiteIMN.INS_RCE)
            {
                #region Refugiados y Asilados nueva cuenta
                if (m_persona.IdCalidad != 189 && m_persona.IdCalidad != 215 && m_persona.IdCalidad != 275 &&
                    m_persona.IdCalidad != 276 && m_persona.IdCalidad != 277 && m_persona.IdCalidad != 278)
                {
                    Pagos pag = new Pagos();
                    pag = Globales.ServicioRemoto.PagosLeer(m_tramite.NumeroTramite, "1872");
                    if (pag == null)
                    {
                        MessageBox.Show(
                            "No se puede Imprimir el Carné ni la Ficha en el trámite " +
                            m_tramite.NumeroTramite +
                            ", porque no tiene registrado el Recibo por derecho de trámite, las excepciones según TUPA son los (Asilados, Refugiados y Familiar de Oficial).",
                            "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }

                #endregion Refugiados y Asilados
            }

            // The foreigner record supplies most of the personal fields below. When it is missing,
            // m_tramite is cleared, so the form no longer holds a current procedure.
            var extranjero = Globales.ServicioRemoto.ExtranjeroLeer(m_tramite.IdPersona);

            if (extranjero == null)
            {
                MessageBox.Show(
                    "El registro del extranjero esta incompleto.\r\nRevise la información en la DB (SimExtranjero).",
                    "Atención:",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                m_tramite = null;
                return;
            }

            // The duplicate procedure is remembered so it can be put back into m_tramite after the
            // lookups that need the card's procedure.
            if (m_tramite.IdTipoTramite == (int)TipoTramiteIMN.DUP_CPP)
            {
                m_tramiteDuplicado = m_tramite;
            }

            if (m_tramite.IdTipoTramite == (int)TipoTramiteIMN.DUP_CPP)
            {
                // From here on, the form, inscription and card are read with the number of the
                // procedure returned by RetornaTramiteCarnet, not the duplicate's number.
                m_tramite = RetornaTramiteCarnet(m_tramite);
            }

            var ficInsc = Globales.ServicioRemoto.FichaInscripcionLeerPorNumeroTramite(m_tramite.NumeroTramite);
            var inscRce = Globales.ServicioRemoto.InscripcionRceLeer(m_tramite.NumeroTramite, false);
            var carnet = Globales.ServicioRemoto.CarnetExtranjeriaLeerPorNumeroTramite(m_tramite.NumeroTramite);
            

            // The card is required because its inscription date feeds the expiry and inscription
            // dates, and its FechaVencRes feeds the residence expiry.
            if (carnet == null)
            {
                MessageBox.Show(
                    "El CE para el trámite " + m_tramite.NumeroTramite +
                    " no está registrado correctamente.", "Atención:",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            #region  Validacion para no permitir ACUERDO MERCOSUR con CONVENIO ARG
            // An inscription with both AcuerdoMSur and ConvenioArg set is rejected before any
            // report field is filled.
            if (inscRce != null && inscRce.AcuerdoMSur == true && inscRce.ConvenioArg == true)
            {
                MessageBox.Show(
                    "No se registró correctamente el acuerdo y convenio de residencia por 2 años.\nNo se puede imprimir ficha ni C.E. VERIFICAR.",
                    "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            #endregion


            // For nationalities other than "ARN", the first matching case sets CalidadMig.
            // AcuerdoMSur adds " - ACUERDO MERCOSUR" to the status description, and
            // RegistroResidencia adds " -   LEY N° 30103". Otherwise ValidaRefugiadoAsilado
            // chooses between the plain description (false) and "RESIDENTE" (true).
            if (extranjero.IdPaisNacionalidad != "ARN")
            {
                if (inscRce != null && inscRce.AcuerdoMSur == true)
                    rptForm.CalidadMig = Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Descripcion + " - ACUERDO MERCOSUR";
                else if (inscRce != null && inscRce.RegistroResidencia == true)
                    rptForm.CalidadMig = Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Descripcion +
                                         " -   LEY N° 30103";
                else if (!ValidaRefugiadoAsilado())
                    rptForm.CalidadMig = Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Descripcion;
                else if (ValidaRefugiadoAsilado())
                    rptForm.CalidadMig = "RESIDENTE";
            }

            else if (extranjero.IdPaisNacionalidad == "ARN")
            {
                // For "ARN", these checks are not exclusive, so a later match overwrites an
                // earlier one. With ConvenioArg and RegistroResidencia both true the result
                // carries the LEY suffix. With only ConvenioArg it stays "CONVENIO - RESIDENTE",
                // because the final branch skips it. With no inscription, the description comes
                // from ficInsc.IdCalidad rather than the person's.
                if (inscRce != null && inscRce.ConvenioArg == true)
                    rptForm.CalidadMig = "CONVENIO - RESIDENTE";
                if (inscRce != null && inscRce.AcuerdoMSur == true)
                    rptForm.CalidadMig = Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Descripcion + " - ACUERDO MERCOSUR";
                if (inscRce != null && inscRce.RegistroResidencia == true)
                    rptForm.CalidadMig = Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Descripcion +
                                         " -   LEY N° 30103";
                else if (inscRce == null || (inscRce.ConvenioArg != true && inscRce.AcuerdoMSur != true))
                    rptForm.CalidadMig = Globales.CalidadMigratoriaMaestro[ficInsc.IdCalidad].Descripcion;
            }

            rptForm.CiudadNatal = extranjero.CiudadNatal;
            rptForm.Direccion = extranjero.Domicilio;
            // Without a domicile ubigeo the district prints as "NO REGISTRA" instead of being
            // looked up.
            rptForm.Distrito = extranjero.IdUbigeoDomicilio != null
                ? Globales.DistritoMaestro[extranjero.IdUbigeoDomicilio].Nombre
                : "NO REGISTRA";
            rptForm.EstCivil = Globales.EstadoCivilMaestro[extranjero.IdEstadoCivil].Descripcion;
            // The expiry date is the card's inscription date moved forward by the VIGENCIA_CARNET
            // parameter in years, so a parameter of 5 adds five years. The organization switch
            // below replaces this value and FEmision.
            int vigenciaCarnet = Convert.ToInt32(Globales.ServicioRemoto.ParametroLeerUnParam("VIGENCIA_CARNET"));
            rptForm.FCaducidad = carnet.FechaInscripcion.AddYears(vigenciaCarnet).ToShortDateString();
            rptForm.FEmision = ficInsc.FechaHora.ToShortDateString();
            // RetornaFecIngreso's value is converted and formatted. A result printed as
            // "01/01/0001" is treated as having no entry date, and the movement date from
            // ConstanciaMovMigra is used when that record exists.
            rptForm.FIngreso = Convert.ToDateTime(RetornaFecIngreso(m_tramite)).ToShortDateString();
            if (rptForm.FIngreso != null && rptForm.FIngreso == "01/01/0001")
            {
                ConstanciaMovMigra constMovMig = Globales.ServicioRemoto.ConstanciaMovMigraLeer(m_tramite.NumeroTramite);
                if (constMovMig != null)
                {
                    rptForm.FIngreso = Convert.ToDateTime(constMovMig.FechaMov).ToShortDateString();
                }
            }

            // The duplicate is put back here, and the next check swaps it again to the card's
            // procedure, so later reads still use the card's procedure.
            if (m_tramiteDuplicado != null)
            {
                m_tramite = m_tramiteDuplicado;
            }

            if (m_tramite.IdTipoTramite == (int)TipoTramiteIMN.DUP_CPP)
            {
                m_tramite = RetornaTramiteCarnet(m_tramite);
                // Both branches print the card's inscription date.
                rptForm.FInscripcion = carnet.FechaInscripcion.ToShortDateString();
            }
            else
                rptForm.FInscripcion = carnet.FechaInscripcion.ToShortDateString();
            // Joins eye colour, hair colour and height into one line, for example "OJOS: <eyes>,
            // CABELLO: <hair>, ESTATURA: <height>".
            rptForm.Fisonomia = "OJOS: " + Globales.FisonomiaMaestro[extranjero.IdColorOjos].Descripcion +
                                ", CABELLO: " +
                                Globales.FisonomiaMaestro[extranjero.IdColorCabello].Descripcion + ", ESTATURA: " +
                                extranjero.Estatura;

            // When chkFecNac is checked, the birth date printed is the text of the day, month and
            // year controls joined by single spaces, instead of the stored date.
            if (!chkFecNac.Checked)
            {
                rptForm.FNacimiento = extranjero.FechaNacimiento.ToShortDateString();
            }
            else if (chkFecNac.Checked)
            {
                rptForm.FNacimiento = ctlFechaNacD.Text + " " + ctlFecNacM.Text + " " + ctlFecNacA.Text;
            }

            #region Validar si Calidad MIGRATORIA tiene TIEMPO INDEFINIDO

            // The listed calidad ids print "INDEFINIDO" as the residence expiry. Any other id
            // prints the card's FechaVencRes as a short date.
            switch (m_persona.IdCalidad)
            {
                case 209:
                    rptForm.FVencimtoRes = "INDEFINIDO";
                    break;
                case 216:
                    rptForm.FVencimtoRes = "INDEFINIDO";
                    break;
                case 221:
                    rptForm.FVencimtoRes = "INDEFINIDO";
                    break;
                case 217:
                    rptForm.FVencimtoRes = "INDEFINIDO";
                    break;
                case 222:
                    rptForm.FVencimtoRes = "INDEFINIDO";
                    break;
                case 223:
                    rptForm.FVencimtoRes = "INDEFINIDO";
                    break;
                case 218:
                    rptForm.FVencimtoRes = "INDEFINIDO";
                    break;
                case 224:
                    rptForm.FVencimtoRes = "INDEFINIDO";
                    break;
                case 219:
                    rptForm.FVencimtoRes = "INDEFINIDO";
                    break;
                case 225:
                    rptForm.FVencimtoRes = "INDEFINIDO";
                    break;
                case 220:
                    rptForm.FVencimtoRes = "INDEFINIDO";
                    break;
                default:
                    rptForm.FVencimtoRes = Convert.ToDateTime(carnet.FechaVencRes).ToShortDateString();
                    break;
            }

            #endregion Validar si Calidad Migratoria tiene Tiempo Indefinido

            // IdCalidad on the report receives the status Sigla, not the numeric id.
            rptForm.IdCalidad = Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Sigla;

            #region Imagenes

            // Images are classified by Tipo. "F" becomes the photo, "M" the signature, and "H" is
            // passed to CargarHuellas with its finger id and list index. Other types are ignored,
            // and a later photo or signature overwrites an earlier one.
            for (int i = 0; i < m_tramite.Imagenes.Count; i++)
            {
                switch (m_tramite.Imagenes[i].Tipo)
                {
                    case "F":
                        rptForm.ImagenFoto = m_tramite.Imagenes[i].Imagen;
                        break;
                    case "M":
                        rptForm.ImagenFirma = m_tramite.Imagenes[i].Imagen;
                        break;
                    case "H":
                        CargarHuellas(ref rptForm, m_tramite.Imagenes[i].IdDedo, i);
                        break;
                }
            }

            #region manejo imagen firma en blanco
            // Without a signature image, the blank general resource is converted to bytes so the
            // report still receives an image.
            if (rptForm.ImagenFirma == null)
            {
                rptForm.ImagenFirma = ImageManipulation.ConvertirImagenAByte(Resources.BlankGeneral);
            }
            #endregion
            #endregion Imagenes

            rptForm.Materno = extranjero.ApellidoMaterno;
            // Nacionalidad uses the nationality country's Nacionalidad text, while
            // PaisNacionalidad further down uses the birth country's Nombre.
            rptForm.Nacionalidad = Globales.PaisMaestro[extranjero.IdPaisNacionalidad].Nacionalidad;
            rptForm.Nombres = extranjero.Nombre;

            // The inscription number is filled only when an RCE inscription exists. The card is
            // read again with the current m_tramite number, which is still the card's procedure
            // for a duplicate.
            if (inscRce != null)
            {
                var ultimo = Globales.ServicioRemoto.CarnetExtranjeriaLeerPorNumeroTramite(m_tramite.NumeroTramite);
                if (ultimo != null)
                    rptForm.NroInscrip = ultimo.NumeroCarnet.ToString();
            }


            var oficioAnt = "";
            var desc = "NO REGISTRA";
            var tramPrev = new TramiteInm();
            var docListado = new List<DocumentoOficial>();

            // TramiteMotivo's code picks which earlier procedure type is read as the person's last
            // one: "L" reads SOL_VISA, "C" reads CAM_CALMIG and "V" reads CAMCLAVISA. For any
            // other code, tramPrev stays the empty TramiteInm created above.
            oficioAnt = TramiteMotivo(m_tramite);
            if (oficioAnt == "L")
            {
                TramiteInm tramAnt = Globales.ServicioRemoto.TramiteInmLeerUltimo(extranjero.IdPersona, (int)TipoTramiteIMN.SOL_VISA);
                tramPrev = tramAnt;
            }

            if (oficioAnt == "C")
            {
                TramiteInm tramAnt = Globales.ServicioRemoto.TramiteInmLeerUltimo(extranjero.IdPersona, (int)TipoTramiteIMN.CAM_CALMIG);
                tramPrev = tramAnt;
            }

            if (oficioAnt == "V")
            {
                TramiteInm tramAnt = Globales.ServicioRemoto.TramiteInmLeerUltimo(extranjero.IdPersona, (int)TipoTramiteIMN.CAMCLAVISA);
                tramPrev = tramAnt;
            }

            if (tramPrev != null)
            {
                docListado =
                    Globales.ServicioRemoto.DocumentoOficialListarPorTramite(
                        tramPrev.NumeroTramite);
                // desc takes the NumeroDoc of the first document whose type is one of the six
                // listed codes and whose NumeroTramite equals the earlier procedure's. The loop
                // stops at that match, and desc stays "NO REGISTRA" when none matches.
                if (docListado != null)
                    foreach (DocumentoOficial docu in docListado)
                    {
                        if (docu.IdDocumento == "RDI")
                        {
                            if (tramPrev.NumeroTramite == docu.NumeroTramite)
                            {
                                desc = docu.NumeroDoc;
                                break;
                            }
                        }
                        else if (docu.IdDocumento == "RIN")
                        {
                            if (tramPrev.NumeroTramite == docu.NumeroTramite)
                            {
                                desc = docu.NumeroDoc;
                                break;
                            }
                        }
                        else if (docu.IdDocumento == "RGE")
                        {
                            if (tramPrev.NumeroTramite == docu.NumeroTramite)
                            {
                                desc = docu.NumeroDoc;
                                break;
                            }
                        }
                        else if (docu.IdDocumento == "RGV")
                        {
                            if (tramPrev.NumeroTramite == docu.NumeroTramite)
                            {
                                desc = docu.NumeroDoc;
                                break;
                            }
                        }
                        else if (docu.IdDocumento == "RGT")
                        {
                            if (tramPrev.NumeroTramite == docu.NumeroTramite)
                            {
                                desc = docu.NumeroDoc;
                                break;
                            }
                        }
                        else if (docu.IdDocumento == "RGP")
                        {
                            if (tramPrev.NumeroTramite == docu.NumeroTramite)
                            {
                                desc = docu.NumeroDoc;
                                break;
                            }
                        }
                    }
            }

            var ofic = "";
            var ient = "NO REGISTRA";
            var tramPre = new TramiteInm();
            // The same earlier-procedure lookup is repeated, but the oficio number is searched
            // only for code "L".
            ofic = TramiteMotivo(m_tramite);
            if (ofic == "L")
            {
                TramiteInm tramAnt = Globales.ServicioRemoto.TramiteInmLeerUltimo(extranjero.IdPersona, (int)TipoTramiteIMN.SOL_VISA);
                tramPre = tramAnt;
            }

            if (ofic == "C")
            {
                TramiteInm tramAnt = Globales.ServicioRemoto.TramiteInmLeerUltimo(extranjero.IdPersona, (int)TipoTramiteIMN.CAM_CALMIG);
                tramPre = tramAnt;
            }

            if (ofic == "V")
            {
                TramiteInm tramAnt = Globales.ServicioRemoto.TramiteInmLeerUltimo(extranjero.IdPersona, (int)TipoTramiteIMN.CAMCLAVISA);
                tramPre = tramAnt;
            }

            if (tramPre != null && ofic == "L")
            {
                // Three document types named by ParametroMaestro keys are tried in order:
                // ID_DOC_OFICIORREE, ID_DOC_OFICIORREE_DIN, then ID_DOC_OFICIORREE_SM_SGIN. The
                // first one found supplies ient; if none is found it stays "NO REGISTRA".
                DocumentoOficial docu = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramPre.NumeroTramite, Globales.ParametroMaestro["ID_DOC_OFICIORREE"]);
                if (docu != null)
                {
                    ient = docu.NumeroDoc;
                }
                else if (docu == null)
                {
                    docu = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramPre.NumeroTramite, Globales.ParametroMaestro["ID_DOC_OFICIORREE_DIN"]);
                    if (docu != null)
                    {
                        ient = docu.NumeroDoc;
                    }
                    else if (docu == null)
                    {
                        docu = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramPre.NumeroTramite, Globales.ParametroMaestro["ID_DOC_OFICIORREE_SM_SGIN"]);
                        if (docu != null)
                        {
                            ient = docu.NumeroDoc;
                        }
                    }
                }
            }

            if (m_tramiteDuplicado != null)
            {
                m_tramite = m_tramiteDuplicado;
            }
            if (m_tramiteDuplicado != null)
            {
                m_tramite = m_tramiteDuplicado;
            }
            // For a duplicate, m_tramite is again the card's procedure, so the observations,
            // organization and audit entry below use that procedure.
            if (m_tramite.IdTipoTramite == (int)TipoTramiteIMN.DUP_CPP)
            {
                m_tramite = RetornaTramiteCarnet(m_tramite);
            }

            rptForm.NroOficio = ient;

            #region Número de Pasaporte validado

            // An empty passport number from NumeroPasaporte prints as an empty field.
            if (NumeroPasaporte(m_persona) != "")
            {
                rptForm.NroPasaporte = NumeroPasaporte(m_persona);
            }
            else
            {
                rptForm.NroPasaporte = "";
            }

            #endregion Número de Pasaporte validado

            rptForm.NroResolDirec = desc;

            // Null observations are printed as an empty string.
            if (m_tramite.Observaciones == null)
            {
                rptForm.Observacion = "";
            }
            else
            {
                rptForm.Observacion = m_tramite.Observaciones;
            }

            rptForm.PaisNacionalidad = Globales.PaisMaestro[extranjero.IdPaisNacimiento].Nombre;
            rptForm.Paterno = extranjero.ApellidoPaterno;
            rptForm.Profesion = Globales.ProfesionMaestro[extranjero.IdProfesion].Descripcion;
            rptForm.Religion = Globales.ReligionMaestro[extranjero.IdReligion].Descripcion;

            // Any Sexo value other than "M", including null, prints as "FEMENINO".
            if (m_persona.Sexo == "M")
            {
                rptForm.Sexo = "MASCULINO";
            }
            else
            {
                rptForm.Sexo = "FEMENINO";
            }

            rptForm.UltimoPaisRes = Globales.PaisMaestro[extranjero.IdPaisResidencia].Nombre;
            // The description of the earlier procedure comes from RetornaTramitePrevio for the
            // current m_tramite.
            rptForm.TramiteDesc = RetornaTramitePrevio(m_tramite);
            // Every branch, default included, replaces FEmision and FCaducidad. With an
            // organization, FEmision gets a label chosen by the status sigla and FCaducidad the
            // organization's name. Without one, both become empty.
            switch (Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Sigla)
            {
                case "IIA":
                    if (m_tramite.IdOrganizacion != null)
                    {
                        rptForm.FEmision = "Empresa :";
                        rptForm.FCaducidad =
                            Globales.ServicioRemoto.OrganizacionLeer(
                                Convert.ToInt32(m_tramite.IdOrganizacion)).Nombre;
                    }
                    else
                    {
                        rptForm.FEmision = "";
                        rptForm.FCaducidad = "";
                    }

                    break;
                case "WRA":
                    if (m_tramite.IdOrganizacion != null)
                    {
                        rptForm.FEmision = "Centro de Trabajo :";
                        rptForm.FCaducidad =
                            Globales.ServicioRemoto.OrganizacionLeer(
                                Convert.ToInt32(m_tramite.IdOrganizacion)).Nombre;
                    }
                    else
                    {
                        rptForm.FEmision = "";
                        rptForm.FCaducidad = "";
                    }

                    break;
                case "ESA":
                    if (m_tramite.IdOrganizacion != null)
                    {
                        rptForm.FEmision = "Centro de Estudio :";
                        rptForm.FCaducidad =
                            Globales.ServicioRemoto.OrganizacionLeer(
                                Convert.ToInt32(m_tramite.IdOrganizacion)).Nombre;
                    }
                    else
                    {
                        rptForm.FEmision = "";
                        rptForm.FCaducidad = "";
                    }

                    break;
                case "RCA":
                    if (m_tramite.IdOrganizacion != null)
                    {
                        rptForm.FEmision = "Congregación :";
                        rptForm.FCaducidad =
                            Globales.ServicioRemoto.OrganizacionLeer(
                                Convert.ToInt32(m_tramite.IdOrganizacion)).Nombre;
                    }
                    else
                    {
                        rptForm.FEmision = "";
                        rptForm.FCaducidad = "";
                    }

                    break;
                case "RNA":
                    if (m_tramite.IdOrganizacion != null)
                    {
                        rptForm.FEmision = "Asociación Religiosa :";
                        rptForm.FCaducidad =
                            Globales.ServicioRemoto.OrganizacionLeer(
                                Convert.ToInt32(m_tramite.IdOrganizacion)).Nombre;
                    }
                    else
                    {
                        rptForm.FEmision = "";
                        rptForm.FCaducidad = "";
                    }

                    break;
                default:
                    if (m_tramite.IdOrganizacion != null)
                    {
                        rptForm.FEmision = "Centro de Actividad :";
                        rptForm.FCaducidad =
                            Globales.ServicioRemoto.OrganizacionLeer(
                                Convert.ToInt32(m_tramite.IdOrganizacion)).Nombre;
                    }
                    else
                    {
                        rptForm.FEmision = "";
                        rptForm.FCaducidad = "";
                    }

                    break;
            }
            #region lista de familiares
            // Each family member becomes one FamiliarRpt row. ApePat holds both surnames joined by
            // a space and ApeMat is left empty. Nacionalidad and Residencia carry the country ids
            // as stored, not names. Estado reads "Activo" or "No Activo".
            var listaFamiliar = Globales.ServicioRemoto.FamiliarListarPorPersona(m_persona.IdPersona);
            List<FamiliarRpt> listaFamiliarReporte = new List<FamiliarRpt>();
            if (listaFamiliar.Count > 0)
            {
                foreach (Familiar fam in listaFamiliar)
                {
                    FamiliarRpt reporte = new FamiliarRpt();
                    reporte.Tipo = fam.DescParentesco;
                    reporte.ApePat = fam.Paterno + " " + fam.Materno;
                    reporte.ApeMat = "";
                    reporte.Nombre = fam.Nombre;
                    reporte.Nacionalidad = fam.IdPaisNacimiento;
                    if (fam.Activo)
                    {
                        reporte.Estado = "Activo";
                    }
                    else if (!fam.Activo)
                    {
                        reporte.Estado = "No Activo";
                    }
                    reporte.Residencia = fam.IdPaisResidencia;
                    listaFamiliarReporte.Add(reporte);
                }
            }

            #endregion lista de familiares
            // The main report gets the one-record list, and the subreport "rptFamiliarPersona.rpt"
            // gets the family rows, which is an empty list when there are none.
            rptListaForm.Add(rptForm);
            crReport.SetDataSource(rptListaForm);
            crReport.OpenSubreport("rptFamiliarPersona.rpt").SetDataSource(listaFamiliarReporte);


            // Stages are listed with the number from the grid. The user who started the
            // ID_ETAPA_ACTDATBEN stage becomes usuarioTramite, and the user who finished it
            // becomes usuarioCalidad. The user who finished ID_ETAPA_BIOMETRIA becomes
            // usuarioBiometria. A later matching stage overwrites an earlier one.
            var evento = Globales.ServicioRemoto.EtapaTramiteInmListarPorNroTramite(person);
            foreach (EtapaTramiteInm etapa in evento)
            {
                if (etapa.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ACTDATBEN"]))
                {
                    usuarioTramite =
                        Globales.ServicioRemoto.UsuarioObtenerNombre(Convert.ToInt32(etapa.IdUsrInicia));
                }

                if (etapa.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ACTDATBEN"]))
                {
                    usuarioCalidad =
                        Globales.ServicioRemoto.UsuarioObtenerNombre(Convert.ToInt32(etapa.IdUsrFinaliza));
                }

                if (etapa.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_BIOMETRIA"]))
                {
                    usuarioBiometria =
                        Globales.ServicioRemoto.UsuarioObtenerNombre(Convert.ToInt32(etapa.IdUsrFinaliza));
                }
            }

            // These parameter names have to match the parameters defined in rptCEFicha, together
            // with the name of the user who prints.
            crReport.SetParameterValue("UsuarioTramite", usuarioTramite);
            crReport.SetParameterValue("UsuarioControlCalidad", usuarioCalidad);
            crReport.SetParameterValue("UsuarioBiometria", usuarioBiometria);
            crReport.SetParameterValue("UsuarioImprime", Globales.UsuarioActual.Nombre);

            // Preview settings with the device selector and the export and print buttons turned
            // off.
            var frm = new ParametrosDevice{MostrarDevice = false, BotonExportar = false, BotonImprimir = false};
            #region regristro de auditoria de consulta
            // The audit entry is written before output, with the current procedure, the form's
            // title and the fixed codes shown. It is written even when printing is skipped for an
            // empty copy count.
            AuditoriaConsultaData.registrarAuditoriaConsulta(m_tramite.IdPersona, m_tramite.NumeroTramite, this.Text.Trim(), "FICTR", "Ficha de Inscripcion");
            #endregion
            // Preview when imprimir is false. When true, printing happens only if ctlCopias has
            // text, and that text is converted with Convert.ToInt32, so non-numeric text throws.
            if (imprimir == false)
            {
                Impresion.Preliminar(frm, crReport, this);
            }
            else if (imprimir && ctlCopias.Text.Trim() != "")
            {
                Impresion.Imprimir(crReport, "" , Convert.ToInt32(ctlCopias.Text.Trim()), 0, 0);
            }

            // The duplicate is put back so that after the call m_tramite holds the procedure
            // selected in the grid.
            if (m_tramiteDuplicado != null)
            {
                m_tramite = m_tramiteDuplicado;
            }

            // The report is closed after preview or printing, and also when neither ran.
            crReport.Close();
        }

        #endregion Metodos (Privados)
    }
}
