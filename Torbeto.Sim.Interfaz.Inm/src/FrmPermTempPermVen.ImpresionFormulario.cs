/*
 * Builds the application form for a PER_TEM_PER_VEN case and opens it in a print preview when a
 * print button is clicked. The handler rereads the case, its persons, attachments, delivery place,
 * permit record and payments from Globales.ServicioRemoto. It then picks a template from the
 * beneficiary age and the bInterdicto flag. Each of the three branches fills parameters from the
 * first listed person, the reloaded foreigner record, a split ubigeo name, the attachments, the
 * offices and m_fechaActual, and then calls Comun.Impresion.Preliminar. Along the way it
 * overwrites v_listaPersona2, m_persona and m_extranjero, and most failed checks show a message
 * and return without a preview.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using Globales = Torbeto.Sim.Interfaz.Comun.Globales;
using Microsoft.Office.Interop.Word;
using System.Data.SqlClient;
using Torbeto.Sim.Comun;


namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmPermTempPermVen : Form
    {
        /// <summary>
        /// Click handler shared by the print buttons. The sender must be a Button, because the cast
        /// on the next lines is unchecked. Its Tag decides only whether the person list comes from
        /// the case or from the person associated on screen. All later steps read form state:
        /// tramiteInmActual, m_persona, userBeneficiario1.ctlEdad, txtRepLegId.Tag and
        /// m_fechaActual. The handler also writes v_listaPersona2, m_persona and m_extranjero, so
        /// other parts of the form see the values left by the last print.
        /// </summary>
        private void btnImprForm_Click(object sender, EventArgs e)
        {
                // With no case loaded the click does nothing at all: no message is shown and no
                // service call is made.
                if (tramiteInmActual == null) return;
                // vb.Tag is later cast with (string), so each button wired to this handler must
                // carry a string Tag or none. Any other object in Tag makes those casts throw
                // InvalidCastException.
                System.Windows.Forms.Button vb = (System.Windows.Forms.Button)sender;
                Tramite tramTemp = new Tramite();
                // The case is read again from the service by its trimmed number. From here on, the
                // type check, the attachment lookup, the permit record, the payments and the
                // offices all use this fresh copy. The Interpol fields further down still come
                // from tramiteInmActual.
                tramTemp = Globales.ServicioRemoto.TramiteLeer(tramiteInmActual.NumeroTramite.Trim());
                // This is the default list of persons on the case; the "directo" path prints from
                // it as loaded. Only the first entry is used for the form.
                v_listaPersona2 = Globales.ServicioRemoto.PersonaListarPorNroTramiteVisaMultiple(tramiteInmActual.NumeroTramite.Trim());
                var listDocumentosAdjuntos = new List<DocumentoAdjunto>();
                // This test runs after the two service calls above have already used
                // NumeroTramite.Trim(). A null number fails in those calls before reaching this
                // line. Only the exact empty string is caught here; a number made of spaces
                // passes.
                if (tramiteInmActual.NumeroTramite == "")
                {
                    MessageBox.Show("Trámite no identificado, debe buscar trámite o generar.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                // The attachments are fetched by the number stored on the freshly read case. The
                // list is used only by the requirement boxes (ConfReq01 to ConfReq07), and the
                // same list serves whichever template is chosen below.
                listDocumentosAdjuntos = Globales.ServicioRemoto.DocumentoAdjuntoListarPorNroTramite(tramTemp.NumeroTramite);

                // Only cases of type 92 print this form; any other type falls through to the
                // message at the end.
                if (tramTemp.IdTipoTramite == (int)TipoTramiteIMN.PER_TEM_PER_VEN)
                {
                    // Unless the button is tagged "directo", the person associated on screen
                    // replaces the list loaded from the case, so the form prints that single
                    // person.
                    if (((string)vb.Tag) != "directo")
                    {
                        // m_persona is the person currently associated on the form. When it is
                        // set, the printed person is that one and not whoever comes first in the
                        // case's list.
                        if (m_persona != null)
                        {
                            v_listaPersona2 = new List<Persona>();
                            v_listaPersona2.Add(m_persona);
                        }
                        else
                        {
                            // On the non-direct path, having no associated person stops printing
                            // here with a prompt to associate one. No report object has been
                            // created yet at this point.
                            if ((tramTemp.IdTipoTramite == (int)TipoTramiteIMN.PER_TEM_PER_VEN) && (m_persona == null))
                            {
                                MessageBox.Show("Debe asociar la persona para visualizar la impresión.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                return;
                            }
                            v_listaPersona2.Clear();
                        }
                    }
                    if ((tramTemp.IdTipoTramite == (int)TipoTramiteIMN.PER_TEM_PER_VEN))
                    {
                        // The direct path skips the block above and relies on the list loaded from
                        // the service. A null list gets the singular prompt, and an empty list
                        // gets the plural prompt below. Either way no report is built, so every
                        // later use of v_listaPersona2[0] can count on at least one entry.
                        if (v_listaPersona2 == null)
                        {
                            MessageBox.Show("Debe asociar la persona para visualizar la impresión.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            return;
                        }
                        else
                        {
                            if (v_listaPersona2.Count <= 0)
                            {
                                MessageBox.Show("Debe asociar a la (s) persona (s), para visualizar la impresión.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                return;
                            }
                        }
                    }
                    if (tramTemp.IdTipoTramite == (int)TipoTramiteIMN.PER_TEM_PER_VEN)
                    {

                        LugarEntregaDependencia lugarE = new LugarEntregaDependencia();
                        // The delivery place is looked up with the untrimmed
                        // tramiteInmActual.NumeroTramite, while the other lookups use the trimmed
                        // or reread number. Its name is copied into the LugarEntrega parameter of
                        // whichever template is built.
                        lugarE = Globales.ServicioRemoto.ObtenerLugarEntrega(tramiteInmActual.NumeroTramite);

                        // A missing delivery place (id 0) and an empty delivery name both stop
                        // printing with the same message.
                        if (lugarE.IdLugarEntrega != 0)
                        {
                            if (lugarE.nombreLugarEntrega != "")
                            {
                                int edad = 0;
                                // The age is read from the beneficiary control text and must be an
                                // integer string. Empty or non-numeric text makes Convert.ToInt32
                                // throw.
                                edad = Convert.ToInt32(userBeneficiario1.ctlEdad.Text);

                                PermTempPermaResol consPerm = new PermTempPermaResol();
                                // consPerm is read before the branch choice because its
                                // bInterdicto flag helps pick the template. It may be null, and
                                // the branch conditions below are written so that it is
                                // dereferenced only when it is not null for adults.
                                consPerm = Globales.ServicioRemoto.LeerPermTempPerma(tramTemp.NumeroTramite);
                                List<Pagos> Pag = new List<Pagos>();
                                // The payments are used only through Pag.Count, near the end of
                                // each branch. A case with zero payments gets clause 2.2 printed,
                                // so the list returned here must not be null.
                                Pag = Globales.ServicioRemoto.PagosBuscarPorTramite(tramTemp.NumeroTramite);

                                // The adult template is used when age is 18 or more and either no
                                // permit record exists or it is not flagged bInterdicto. The
                                // short-circuit also guarantees that the next branch only reads
                                // consPerm.bInterdicto when a record exists.
                                if ((edad >= 18 && consPerm == null) || (edad >= 18 && consPerm.bInterdicto == false))
                                {
                                    // Adult template. For example, age 25 with no permit record,
                                    // or age 25 with bInterdicto false, lands here. This is the
                                    // only template that receives the applicant's Email and
                                    // Telefono and gets no legal representative fields.
                                    Inm.Reportes.rptPTPFormVenMayorEdad v_rpt = new Inm.Reportes.rptPTPFormVenMayorEdad();
                                    List<Inm.EntidadesRpt.CodigoBarraRpt> ListaTramite = new List<Inm.EntidadesRpt.CodigoBarraRpt>();
                                    Inm.EntidadesRpt.CodigoBarraRpt rbCodigoBarra = new Inm.EntidadesRpt.CodigoBarraRpt();
                                    // The case number is encoded as a Code 39 barcode. The image
                                    // bytes go in a one-row data source, which is the only data
                                    // the report binds to; everything else is passed as
                                    // parameters.
                                    iTextSharp.text.pdf.Barcode39 c39 = new iTextSharp.text.pdf.Barcode39();
                                    c39.Code = tramTemp.NumeroTramite;
                                    // Black bars on a white background. ImagenDrawing turns the
                                    // barcode output into a System.Drawing.Image before the bytes
                                    // are taken below.
                                    System.Drawing.Image imagenCodigo = c39.CreateDrawingImage(System.Drawing.Color.Black, System.Drawing.Color.White).ImagenDrawing();
                                    System.Drawing.ImageConverter converter = new System.Drawing.ImageConverter();
                                    // ImageConverter serialises the drawing image into a byte
                                    // array. That array is what the report's CodigoBarra field
                                    // holds and renders.
                                    rbCodigoBarra.CodigoBarra = (byte[])converter.ConvertTo(imagenCodigo, typeof(byte[]));
                                    ListaTramite.Add(rbCodigoBarra);
                                    // SetDataSource is called before any SetParameterValue. The
                                    // list holds exactly one CodigoBarraRpt row, so the report
                                    // shows a single barcode.
                                    v_rpt.SetDataSource(ListaTramite);

                                    // The same case number is sent twice, as NumeroTramite and
                                    // again as NumTram, so each field in the template that uses
                                    // either name is filled.
                                    v_rpt.SetParameterValue("NumeroTramite", tramTemp.NumeroTramite);
                                    v_rpt.SetParameterValue("LugarEntrega", lugarE.nombreLugarEntrega);

                                    v_rpt.SetParameterValue("NumTram", tramTemp.NumeroTramite);
                                    // Only "PAS" and "CIP" get a fixed label. Any other code is
                                    // printed as stored, together with its number.
                                    if ((v_listaPersona2[0].IdDocIdentidad != null) && (v_listaPersona2[0].IdDocIdentidad.Trim() != ""))
                                    {
                                        if (v_listaPersona2[0].IdDocIdentidad == "PAS")
                                        {
                                            v_rpt.SetParameterValue("TipoDoc", "Pasaporte");
                                            if ((v_listaPersona2[0].NumDocIdentidad != null) && (v_listaPersona2[0].NumDocIdentidad.Trim() != ""))
                                            {
                                                // For passports, a null or blank document number is
                                                // printed as an empty string, so the template always
                                                // receives a string for NumDoc.
                                                v_rpt.SetParameterValue("NumDoc", v_listaPersona2[0].NumDocIdentidad);
                                            }
                                            else
                                            {
                                                v_rpt.SetParameterValue("NumDoc", "");
                                            }

                                        }
                                        else if (v_listaPersona2[0].IdDocIdentidad == "CIP")
                                        {
                                            v_rpt.SetParameterValue("TipoDoc", "CIP");
                                            if ((v_listaPersona2[0].NumDocIdentidad != null) && (v_listaPersona2[0].NumDocIdentidad.Trim() != ""))
                                            {
                                                v_rpt.SetParameterValue("NumDoc", v_listaPersona2[0].NumDocIdentidad);
                                            }
                                            else
                                            {
                                                v_rpt.SetParameterValue("NumDoc", "");
                                            }

                                        }
                                        else
                                        {
                                            // For codes other than PAS or CIP, both the stored
                                            // code and NumDocIdentidad go to the template
                                            // unchanged. No null or blank check is made on the
                                            // number here, unlike the two branches above.
                                            v_rpt.SetParameterValue("TipoDoc", v_listaPersona2[0].IdDocIdentidad);
                                            v_rpt.SetParameterValue("NumDoc", v_listaPersona2[0].NumDocIdentidad);
                                        }
                                    }
                                    else
                                    {
                                        // A missing identity document only warns; the form is
                                        // still produced with blank type and number.
                                        MessageBox.Show("Falta registrar el documento de identificación de la persona.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                        v_rpt.SetParameterValue("TipoDoc", "");
                                        v_rpt.SetParameterValue("NumDoc", "");
                                    }

                                    // Names, birth date and countries come from the list entry
                                    // v_listaPersona2[0], not from the person reloaded further
                                    // down. Edits made after the list was loaded therefore only
                                    // show up if the list was refreshed.
                                    v_rpt.SetParameterValue("PrimApe", v_listaPersona2[0].ApellidoPaterno);
                                    v_rpt.SetParameterValue("SegunApe", v_listaPersona2[0].ApellidoMaterno);
                                    v_rpt.SetParameterValue("Nombres", v_listaPersona2[0].Nombre);
                                    // The country name and the nationality text are both looked up
                                    // in the shared Globales.PaisMaestro table. The keys are the
                                    // person's birth country id and nationality id.
                                    v_rpt.SetParameterValue("PaisNacimiento", Globales.PaisMaestro[v_listaPersona2[0].IdPaisNacimiento].Nombre);
                                    v_rpt.SetParameterValue("FechNac", v_listaPersona2[0].FechaNacimiento);
                                    v_rpt.SetParameterValue("Nacionalidad", Globales.PaisMaestro[v_listaPersona2[0].IdPaisNacionalidad].Nacionalidad);

                                    // The age is re-read from the same control and matches edad,
                                    // so this branch always takes the adult path and fills in the
                                    // Interpol letter.
                                    int nEdad = Convert.ToInt32(userBeneficiario1.ctlEdad.Text);
                               
                                    if (nEdad < 18)
                                    {
                                        v_rpt.SetParameterValue("NombOficInter", "");
                                        v_rpt.SetParameterValue("OficInterpol", "");
                                    }
                                    else
                                    {
                                        // NombOficInter is the label "Oficio Interpol Nro.: " only
                                        // when NroDocSalida has text. With no number, it is a
                                        // single space.
                                        v_rpt.SetParameterValue("NombOficInter", ((tramiteInmActual.NroDocSalida == null) || (tramiteInmActual.NroDocSalida == "")) ? " " : "Oficio Interpol Nro.: ");
                                        // The Interpol date keeps the first 10 characters of the
                                        // culture-formatted DateTime, the date part in a
                                        // "dd/MM/yyyy" style format. A null date leaves only the "
                                        // - " separator.
                                        v_rpt.SetParameterValue("OficInterpol", (((tramiteInmActual.NroDocSalida == null) || (tramiteInmActual.NroDocSalida == "")) ? " " : " " + tramiteInmActual.NroDocSalida) + " - " + ((tramiteInmActual.FechaDocSalida == null) ? "" : System.Convert.ToString((DateTime)tramiteInmActual.FechaDocSalida).Substring(0, 10)));
                                    }

                                    string nvSexo = "";
                                    // Only the exact codes "M" and "F" are mapped. Lowercase
                                    // codes, other codes or null leave Sexo as an empty string.
                                    if (v_listaPersona2[0].Sexo == "M")
                                    {
                                        nvSexo = "MASCULINO";
                                    }
                                    else if (v_listaPersona2[0].Sexo == "F")
                                    {
                                        nvSexo = "FEMENINO";
                                    }

                                    v_rpt.SetParameterValue("Sexo", nvSexo);

                                    string nvEstCivil = "";
                                    // The marital status label agrees with sex. An unknown code or
                                    // sex prints empty.
                                    if ((v_listaPersona2[0].IdEstadoCivil == "C") && v_listaPersona2[0].Sexo == "M")
                                    {
                                        nvEstCivil = "CASADO";
                                    }
                                    else if ((v_listaPersona2[0].IdEstadoCivil == "C") && v_listaPersona2[0].Sexo == "F")
                                    {
                                        nvEstCivil = "CASADA";
                                    }
                                    else if ((v_listaPersona2[0].IdEstadoCivil == "S") && v_listaPersona2[0].Sexo == "M")
                                    {
                                        nvEstCivil = "SOLTERO";
                                    }
                                    else if ((v_listaPersona2[0].IdEstadoCivil == "S") && v_listaPersona2[0].Sexo == "F")
                                    {
                                        nvEstCivil = "SOLTERA";
                                    }
                                    else if ((v_listaPersona2[0].IdEstadoCivil == "D") && v_listaPersona2[0].Sexo == "M")
                                    {
                                        nvEstCivil = "DIVORCIADO";
                                    }
                                    else if ((v_listaPersona2[0].IdEstadoCivil == "D") && v_listaPersona2[0].Sexo == "F")
                                    {
                                        nvEstCivil = "DIVORCIADA";
                                    }
                                    else if ((v_listaPersona2[0].IdEstadoCivil == "V") && v_listaPersona2[0].Sexo == "M")
                                    {
                                        nvEstCivil = "VIUDO";
                                    }
                                    else if ((v_listaPersona2[0].IdEstadoCivil == "V") && v_listaPersona2[0].Sexo == "F")
                                    {
                                        nvEstCivil = "VIUDA";
                                    }

                                    v_rpt.SetParameterValue("EstCivil", nvEstCivil);

                                    // Reloads the person and foreigner records from the service
                                    // and overwrites the form's m_persona and m_extranjero, which
                                    // later actions on the form will see.
                                    m_persona = Globales.ServicioRemoto.PersonaLeer(v_listaPersona2[0].IdPersona);

                                    m_extranjero = Globales.ServicioRemoto.ExtranjeroLeer(v_listaPersona2[0].IdPersona);
                                    // The profession is looked up in Globales.ProfesionMaestro
                                    // through the list entry's IdProfesion, not through the person
                                    // just reloaded above it.
                                    v_rpt.SetParameterValue("Prof_Ocup", Globales.ProfesionMaestro[v_listaPersona2[0].IdProfesion].Descripcion);


                                    List<Ubigeo> v_listaUbigeoConsDom = new List<Ubigeo>();
                                    // When a foreigner record exists, this first fetch is made
                                    // whatever its IdUbigeoDomicilio holds. For a blank or
                                    // "000000" id, the list kept is the result of this call, and
                                    // the first-entry check further down decides on it. When there
                                    // is no foreigner record, the list is null.
                                    v_listaUbigeoConsDom = (m_extranjero == null) ? null : Globales.ServicioRemoto.UbigeoListarConsolidadoTodo(m_extranjero.IdUbigeoDomicilio);


                                    string Departamento = "";
                                    string Provincia = "";
                                    string Distrito = "";
                                    string NomUbigeoConsDom = "";

                                    // A null m_extranjero skips this block, but its null list is
                                    // then caught by the check below. This means the Domicilio,
                                    // Email and Telefono reads further down only run with a
                                    // foreigner record present.
                                    if (m_extranjero != null)
                                    {

                                        if (m_extranjero.IdUbigeoDomicilio != null
                                            && m_extranjero.IdUbigeoDomicilio.Trim() != ""
                                            && m_extranjero.IdUbigeoDomicilio != "000000")
                                        {
                                            // The ubigeo list is fetched again only for a real
                                            // code; "000000" counts as not registered.
                                            v_listaUbigeoConsDom = Globales.ServicioRemoto.UbigeoListarConsolidadoTodo(m_extranjero.IdUbigeoDomicilio);
                                        }
                                        // An empty address stops printing before any preview is
                                        // shown.
                                        if (m_extranjero.Domicilio == null || m_extranjero.Domicilio.Trim() == "")
                                        {
                                            MessageBox.Show("Registre el lugar de residencia de la persona (Dirección).", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                            v_listaUbigeoConsDom = null;
                                            return;
                                        }

                                    }

                                    // No ubigeo list, or a first entry of "000000", means no
                                    // residence is registered, so printing stops.
                                    if (v_listaUbigeoConsDom == null)
                                    {
                                        MessageBox.Show("Registre el lugar de residencia de la persona (Ubigeo).", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                        v_listaUbigeoConsDom = null;
                                        return;
                                    }

                                    // This line reads the first entry, so an empty but non-null
                                    // list from the service would throw
                                    // ArgumentOutOfRangeException here.
                                    if (v_listaUbigeoConsDom[0].IdUbigeo == "000000")
                                    {
                                        MessageBox.Show("Registre el lugar de residencia de la persona (Ubigeo).", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                        v_listaUbigeoConsDom = null;
                                        return;
                                    }

                                    // Only the first consolidated entry is used for the address
                                    // split.
                                    NomUbigeoConsDom = v_listaUbigeoConsDom[0].Nombre;

                                    string UbigeoEmpresa = NomUbigeoConsDom;
                                    bool primeraIteracion = false;
                                    bool segundaIteracion = false;
                                    bool terceraIteracion = false;
                                    int contador = 1;
                                    // Splits the consolidated name on '/' into department,
                                    // province and district, with the slashes dropped. For
                                    // example, "LIMA/LIMA/MIRAFLORES" gives Departamento "LIMA",
                                    // Provincia "LIMA" and Distrito "MIRAFLORES". terceraIteracion
                                    // is never set, so text after a third slash is appended to
                                    // Distrito.
                                    for (int i = 0; i < UbigeoEmpresa.Length; i++)
                                    {
                                        // Example: "LIMA" alone fills only Departamento.
                                        // "LIMA/CALLAO" fills Departamento and Provincia and
                                        // leaves Distrito empty. A leading slash leaves
                                        // Departamento empty.
                                        if (Convert.ToString(UbigeoEmpresa[i]) == "/")
                                        {
                                            if (contador == 1)
                                            {
                                                primeraIteracion = true;
                                                // contador counts the slashes seen. After the second
                                                // slash it is 3, and any further slash matches
                                                // neither test, so it is skipped without changing
                                                // the flags.
                                                contador++;
                                            }
                                            else if (contador == 2)
                                            {
                                                segundaIteracion = true;
                                                contador++;
                                            }
                                        }
                                        else
                                        {
                                            if (!primeraIteracion)
                                            {
                                                Departamento = Departamento + Convert.ToString(UbigeoEmpresa[i]);
                                            }
                                            else if (!segundaIteracion)
                                            {
                                                Provincia = Provincia + Convert.ToString(UbigeoEmpresa[i]);
                                            }
                                            else if (!terceraIteracion)
                                            {
                                                Distrito = Distrito + Convert.ToString(UbigeoEmpresa[i]);
                                            }
                                        }
                                    }
                                    // Only the adult template receives the applicant's email and
                                    // phone.
                                    v_rpt.SetParameterValue("Domi_Direc", m_extranjero.Domicilio);
                                    v_rpt.SetParameterValue("Distrito", Distrito);
                                    v_rpt.SetParameterValue("Provincia", Provincia);
                                    v_rpt.SetParameterValue("Departamento", Departamento);
                                    // Email and Telefono are passed as stored on the foreigner
                                    // record. Unlike the representative fields in the other
                                    // template, they get no null-to-empty replacement.
                                    v_rpt.SetParameterValue("Email", m_extranjero.Email);
                                    v_rpt.SetParameterValue("Telefono", m_extranjero.Telefono);

                                    // One flag per requirement box. A flag is set as soon as its
                                    // box has been given a value from an attachment, whether "X"
                                    // or empty.
                                    bool Requerimiento01 = false;
                                    bool Requerimiento02 = false;
                                    bool Requerimiento03 = false;
                                    bool Requerimiento04 = false;
                                    bool Requerimiento05 = false;
                                    bool Requerimiento06 = false;
                                    bool Requerimiento07 = false;

                                    // Each requirement box is set from the first attachment with
                                    // that IdRequisito; later duplicates are ignored. "X" is
                                    // printed only when the attachment is Activo.
                                    foreach (var obj in listDocumentosAdjuntos)
                                    {
                                        // IdRequisito is compared with null after the equality
                                        // test. When it has no value, the == 129 test is already
                                        // false, so the null test never changes the outcome.
                                        // Example: attachments with requirement 129 marked
                                        // inactive, then 129 marked active, print ConfReq01 empty,
                                        // because the first one wins.
                                        if (obj.IdRequisito == 129 && obj.IdRequisito != null && !Requerimiento01)
                                        {
                                            v_rpt.SetParameterValue("ConfReq01", (obj.Activo) ? "X" : "");
                                            Requerimiento01 = true;
                                        }
                                        else if (obj.IdRequisito == 2 && obj.IdRequisito != null && !Requerimiento02)
                                        {
                                            v_rpt.SetParameterValue("ConfReq02", (obj.Activo) ? "X" : "");
                                            Requerimiento02 = true;
                                        }
                                        else if (obj.IdRequisito == 130 && obj.IdRequisito != null && !Requerimiento03)
                                        {
                                            v_rpt.SetParameterValue("ConfReq03", (obj.Activo) ? "X" : "");
                                            Requerimiento03 = true;
                                        }
                                        else if (obj.IdRequisito == 131 && obj.IdRequisito != null && !Requerimiento04)
                                        {
                                            v_rpt.SetParameterValue("ConfReq04", (obj.Activo) ? "X" : "");
                                            Requerimiento04 = true;
                                        }
                                        else if (obj.IdRequisito == 132 && obj.IdRequisito != null && !Requerimiento05)
                                        {
                                            v_rpt.SetParameterValue("ConfReq05", (obj.Activo) ? "X" : "");
                                            Requerimiento05 = true;
                                        }
                                        else if (obj.IdRequisito == 133 && obj.IdRequisito != null && !Requerimiento06)
                                        {
                                            v_rpt.SetParameterValue("ConfReq06", (obj.Activo) ? "X" : "");
                                            Requerimiento06 = true;
                                        }
                                        else if (obj.IdRequisito == 134 && obj.IdRequisito != null && !Requerimiento07)
                                        {
                                            v_rpt.SetParameterValue("ConfReq07", (obj.Activo) ? "X" : "");
                                            Requerimiento07 = true;
                                        }
                                    }

                                    // Requirements with no attachment still get an empty value, so
                                    // every parameter the template declares has a value before
                                    // preview.
                                    if (Requerimiento01 == false)
                                    {
                                        v_rpt.SetParameterValue("ConfReq01", "");
                                    }
                                    if (Requerimiento02 == false)
                                    {
                                        v_rpt.SetParameterValue("ConfReq02", "");
                                    }
                                    if (Requerimiento03 == false)
                                    {
                                        v_rpt.SetParameterValue("ConfReq03", "");
                                    }
                                    if (Requerimiento04 == false)
                                    {
                                        v_rpt.SetParameterValue("ConfReq04", "");
                                    }
                                    if (Requerimiento05 == false)
                                    {
                                        v_rpt.SetParameterValue("ConfReq05", "");
                                    }
                                    if (Requerimiento06 == false)
                                    {
                                        v_rpt.SetParameterValue("ConfReq06", "");
                                    }
                                    if (Requerimiento07 == false)
                                    {
                                        v_rpt.SetParameterValue("ConfReq07", "");
                                    }


                                    // The configured office decides the special case, and the
                                    // case's own office supplies the city name otherwise.
                                    Dependencia depUsu = Globales.ServicioRemoto.DependenciaLeer(Globales.DependenciaConfigurada);
                                    // depUsu comes from the office configured on this workstation,
                                    // Globales.DependenciaConfigurada. depNom comes from the
                                    // case's IdDependencia. depNom is only read when depUsu is not
                                    // office "43".
                                    Dependencia depNom = Globales.ServicioRemoto.DependenciaLeer(tramTemp.IdDependencia);

                                    // Office "43" always prints a fixed city, whatever office the
                                    // case belongs to.
                                    if (depUsu.IdDependencia.Trim() == "43")
                                    {
                                        v_rpt.SetParameterValue("CiudadDep", "Puerto Maldonado,");
                                    }
                                    else
                                    {
                                        // A one-letter name such as "L" gives Substring(1, 0) = ""
                                        // and prints "L,". The first letter keeps its original
                                        // case, so "cusco" would print "cusco,".
                                        int nroLe = depNom.Nombre.Length;
                                        // Keeps the first letter and lowercases the rest, then
                                        // adds a comma: "CUSCO" gives "Cusco,". The name must not
                                        // be empty.
                                        v_rpt.SetParameterValue("CiudadDep", depNom.Nombre.Substring(0, 1) + depNom.Nombre.Substring(1, nroLe - 1).ToLower() + ",");
                                    }

                                    // The place-and-date line is built from m_fechaActual as day,
                                    // month name and year.
                                    v_rpt.SetParameterValue("FechActual", RetornaDia(m_fechaActual) + " de " + RetornaMesText(Convert.ToDateTime(m_fechaActual)) + " del " + Convert.ToDateTime(m_fechaActual).Year);

                                    // The deferred-payment clause 2.2 is printed only when the
                                    // case has no registered payments; otherwise it is blank.
                                    if (Pag.Count == 0)
                                    {
                                        // The clause text is one fixed string, with a tab after
                                        // the number 2.2. With one or more payments on the case,
                                        // the same parameter is set to an empty string instead.
                                        v_rpt.SetParameterValue("NoCueMedPago", "2.2\tRealizar el pago por concepto de derecho de trámite en un plazo máximo de doce (12) meses contados a partir de la emisión del carné o hasta la solicitud de cambio de calidad migratoria o mi salida del país, según corresponda. En caso de incumplir con lo indicado, me someteré a la sanción que corresponda de acuerdo a la normativa migratoria vigente");
                                    }
                                    else
                                    {
                                        v_rpt.SetParameterValue("NoCueMedPago", "");
                                    }

                                    Comun.ParametrosDevice parametros = new Comun.ParametrosDevice();
                                    // MostrarDevice is set to true so the preview offers a choice
                                    // of output device. The same settings object is used on both
                                    // paths below.
                                    parametros.MostrarDevice = true;
                                    // Both paths open the same preview with the device selector
                                    // shown; the tag only changed which persons were loaded.
                                    if (((string)vb.Tag) == "directo")
                                    {
                                        // this is passed as the owner window of the preview. The
                                        // handler returns right after, so nothing runs once the
                                        // preview has been requested.
                                        Comun.Impresion.Preliminar(parametros, v_rpt, this);
                                        return;
                                    }
                                    else
                                    {
                                        Comun.Impresion.Preliminar(parametros, v_rpt, this);
                                        return;
                                    }
                                }
                                else if (edad >= 18 && consPerm.bInterdicto == true)
                                {
                                    // Adult with a permit record flagged bInterdicto. Here the
                                    // minor template is used, so the form carries the legal
                                    // representative block. Reaching this test already implies
                                    // consPerm is not null, because a null record with age 18 or
                                    // more takes the branch above.
                                    Inm.Reportes.rptPTPFormVenMenorEdad v_rpt = new Inm.Reportes.rptPTPFormVenMenorEdad();
                                    List<Inm.EntidadesRpt.CodigoBarraRpt> ListaTramite = new List<Inm.EntidadesRpt.CodigoBarraRpt>();
                                    Inm.EntidadesRpt.CodigoBarraRpt rbCodigoBarra = new Inm.EntidadesRpt.CodigoBarraRpt();
                                    // Same Code 39 barcode of the case number, bound as a one-row
                                    // data source.
                                    iTextSharp.text.pdf.Barcode39 c39 = new iTextSharp.text.pdf.Barcode39();
                                    c39.Code = tramTemp.NumeroTramite;
                                    System.Drawing.Image imagenCodigo = c39.CreateDrawingImage(System.Drawing.Color.Black, System.Drawing.Color.White).ImagenDrawing();
                                    System.Drawing.ImageConverter converter = new System.Drawing.ImageConverter();
                                    rbCodigoBarra.CodigoBarra = (byte[])converter.ConvertTo(imagenCodigo, typeof(byte[]));
                                    ListaTramite.Add(rbCodigoBarra);
                                    v_rpt.SetDataSource(ListaTramite);

                                    // From here to the address split, the parameters are filled
                                    // exactly as for the adult template. Only the report class
                                    // differs.
                                    v_rpt.SetParameterValue("NumeroTramite", tramTemp.NumeroTramite);
                                    v_rpt.SetParameterValue("LugarEntrega", lugarE.nombreLugarEntrega);

                                    v_rpt.SetParameterValue("NumTram", tramTemp.NumeroTramite);
                                    // Same mapping as above: "PAS" prints "Pasaporte", "CIP"
                                    // prints "CIP", and other codes print as stored. A missing
                                    // code warns but still prints.
                                    if ((v_listaPersona2[0].IdDocIdentidad != null) && (v_listaPersona2[0].IdDocIdentidad.Trim() != ""))
                                    {
                                        if (v_listaPersona2[0].IdDocIdentidad == "PAS")
                                        {
                                            v_rpt.SetParameterValue("TipoDoc", "Pasaporte");
                                            if ((v_listaPersona2[0].NumDocIdentidad != null) && (v_listaPersona2[0].NumDocIdentidad.Trim() != ""))
                                            {
                                                v_rpt.SetParameterValue("NumDoc", v_listaPersona2[0].NumDocIdentidad);
                                            }
                                            else
                                            {
                                                v_rpt.SetParameterValue("NumDoc", "");
                                            }

                                        }
                                        else if (v_listaPersona2[0].IdDocIdentidad == "CIP")
                                        {
                                            v_rpt.SetParameterValue("TipoDoc", "CIP");
                                            if ((v_listaPersona2[0].NumDocIdentidad != null) && (v_listaPersona2[0].NumDocIdentidad.Trim() != ""))
                                            {
                                                v_rpt.SetParameterValue("NumDoc", v_listaPersona2[0].NumDocIdentidad);
                                            }
                                            else
                                            {
                                                v_rpt.SetParameterValue("NumDoc", "");
                                            }

                                        }
                                        else
                                        {
                                            v_rpt.SetParameterValue("TipoDoc", v_listaPersona2[0].IdDocIdentidad);
                                            v_rpt.SetParameterValue("NumDoc", v_listaPersona2[0].NumDocIdentidad);
                                        }
                                    }
                                    else
                                    {
                                        // The warning does not stop the flow; after OK, the minor
                                        // form is still built with a blank document type and
                                        // number.
                                        MessageBox.Show("Falta registrar el documento de identificación de la persona.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                        v_rpt.SetParameterValue("TipoDoc", "");
                                        v_rpt.SetParameterValue("NumDoc", "");
                                    }

                                    // Personal data again comes from the first list entry. On the
                                    // non-direct path this is the single associated m_persona.
                                    v_rpt.SetParameterValue("PrimApe", v_listaPersona2[0].ApellidoPaterno);
                                    v_rpt.SetParameterValue("SegunApe", v_listaPersona2[0].ApellidoMaterno);
                                    v_rpt.SetParameterValue("Nombres", v_listaPersona2[0].Nombre);
                                    v_rpt.SetParameterValue("PaisNacimiento", Globales.PaisMaestro[v_listaPersona2[0].IdPaisNacimiento].Nombre);
                                    v_rpt.SetParameterValue("FechNac", v_listaPersona2[0].FechaNacimiento);
                                    v_rpt.SetParameterValue("Nacionalidad", Globales.PaisMaestro[v_listaPersona2[0].IdPaisNacionalidad].Nacionalidad);


                                    // The interdicto branch is only reached with age 18 or more,
                                    // so the Interpol letter is always filled in here.
                                    int nEdad = Convert.ToInt32(userBeneficiario1.ctlEdad.Text); ;
                                    if (nEdad < 18)
                                    {
                                        v_rpt.SetParameterValue("NombOficInter", "");
                                        v_rpt.SetParameterValue("OficInterpol", "");
                                    }
                                    else
                                    {
                                        v_rpt.SetParameterValue("NombOficInter", ((tramiteInmActual.NroDocSalida == null) || (tramiteInmActual.NroDocSalida == "")) ? " " : "Oficio Interpol Nro.: ");
                                        v_rpt.SetParameterValue("OficInterpol", (((tramiteInmActual.NroDocSalida == null) || (tramiteInmActual.NroDocSalida == "")) ? " " : " " + tramiteInmActual.NroDocSalida) + " - " + ((tramiteInmActual.FechaDocSalida == null) ? "" : System.Convert.ToString((DateTime)tramiteInmActual.FechaDocSalida).Substring(0, 10)));
                                    }

                                    // The sex and marital status labels use the same code tables
                                    // as the adult template. Unknown combinations print empty.
                                    string nvSexo = "";
                                    if (v_listaPersona2[0].Sexo == "M")
                                    {
                                        nvSexo = "MASCULINO";
                                    }
                                    else if (v_listaPersona2[0].Sexo == "F")
                                    {
                                        nvSexo = "FEMENINO";
                                    }

                                    v_rpt.SetParameterValue("Sexo", nvSexo);

                                    string nvEstCivil = "";
                                    if ((v_listaPersona2[0].IdEstadoCivil == "C") && v_listaPersona2[0].Sexo == "M")
                                    {
                                        nvEstCivil = "CASADO";
                                    }
                                    else if ((v_listaPersona2[0].IdEstadoCivil == "C") && v_listaPersona2[0].Sexo == "F")
                                    {
                                        nvEstCivil = "CASADA";
                                    }
                                    else if ((v_listaPersona2[0].IdEstadoCivil == "S") && v_listaPersona2[0].Sexo == "M")
                                    {
                                        nvEstCivil = "SOLTERO";
                                    }
                                    else if ((v_listaPersona2[0].IdEstadoCivil == "S") && v_listaPersona2[0].Sexo == "F")
                                    {
                                        nvEstCivil = "SOLTERA";
                                    }
                                    else if ((v_listaPersona2[0].IdEstadoCivil == "D") && v_listaPersona2[0].Sexo == "M")
                                    {
                                        nvEstCivil = "DIVORCIADO";
                                    }
                                    else if ((v_listaPersona2[0].IdEstadoCivil == "D") && v_listaPersona2[0].Sexo == "F")
                                    {
                                        nvEstCivil = "DIVORCIADA";
                                    }
                                    else if ((v_listaPersona2[0].IdEstadoCivil == "V") && v_listaPersona2[0].Sexo == "M")
                                    {
                                        nvEstCivil = "VIUDO";
                                    }
                                    else if ((v_listaPersona2[0].IdEstadoCivil == "V") && v_listaPersona2[0].Sexo == "F")
                                    {
                                        nvEstCivil = "VIUDA";
                                    }

                                    v_rpt.SetParameterValue("EstCivil", nvEstCivil);

                                    // This overwrites the form's m_persona and m_extranjero with
                                    // fresh copies of the printed person, just as in the adult
                                    // branch.
                                    m_persona = Globales.ServicioRemoto.PersonaLeer(v_listaPersona2[0].IdPersona);

                                    m_extranjero = Globales.ServicioRemoto.ExtranjeroLeer(v_listaPersona2[0].IdPersona);
                                    // The profession description is looked up by the list entry's
                                    // IdProfesion, the same way as for adults.
                                    v_rpt.SetParameterValue("Prof_Ocup", Globales.ProfesionMaestro[v_listaPersona2[0].IdProfesion].Descripcion);


                                    List<Ubigeo> v_listaUbigeoConsDom = new List<Ubigeo>();
                                    // Same rule as the adult branch. With no foreigner record the
                                    // list is null, and the check below stops printing.
                                    v_listaUbigeoConsDom = (m_extranjero == null) ? null : Globales.ServicioRemoto.UbigeoListarConsolidadoTodo(m_extranjero.IdUbigeoDomicilio);


                                    string Departamento = "";
                                    string Provincia = "";
                                    string Distrito = "";
                                    string NomUbigeoConsDom = "";

                                    if (m_extranjero != null)
                                    {

                                        if (m_extranjero.IdUbigeoDomicilio != null
                                            && m_extranjero.IdUbigeoDomicilio.Trim() != ""
                                            && m_extranjero.IdUbigeoDomicilio != "000000")
                                        {
                                            v_listaUbigeoConsDom = Globales.ServicioRemoto.UbigeoListarConsolidadoTodo(m_extranjero.IdUbigeoDomicilio);
                                        }
                                        // A blank Domicilio stops this template too, even though
                                        // the representative fields have not been filled yet.
                                        if (m_extranjero.Domicilio == null || m_extranjero.Domicilio.Trim() == "")
                                        {
                                            MessageBox.Show("Registre el lugar de residencia de la persona (Dirección).", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                            v_listaUbigeoConsDom = null;
                                            return;
                                        }

                                    }

                                    // A missing list, or a first entry of "000000", stops printing
                                    // with the ubigeo message.
                                    if (v_listaUbigeoConsDom == null)
                                    {
                                        MessageBox.Show("Registre el lugar de residencia de la persona (Ubigeo).", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                        v_listaUbigeoConsDom = null;
                                        return;
                                    }

                                    // As in the adult branch, this reads entry 0, so an empty list
                                    // would throw.
                                    if (v_listaUbigeoConsDom[0].IdUbigeo == "000000")
                                    {
                                        MessageBox.Show("Registre el lugar de residencia de la persona (Ubigeo).", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                        v_listaUbigeoConsDom = null;
                                        return;
                                    }

                                    // Only the first entry's Nombre is split into department,
                                    // province and district.
                                    NomUbigeoConsDom = v_listaUbigeoConsDom[0].Nombre;

                                    string UbigeoEmpresa = NomUbigeoConsDom;
                                    bool primeraIteracion = false;
                                    bool segundaIteracion = false;
                                    bool terceraIteracion = false;
                                    int contador = 1;
                                    // Same split as the adult template: "A/B/C" gives Departamento
                                    // A, Provincia B and Distrito C. Characters after a third
                                    // slash are appended to Distrito.
                                    for (int i = 0; i < UbigeoEmpresa.Length; i++)
                                    {
                                        if (Convert.ToString(UbigeoEmpresa[i]) == "/")
                                        {
                                            if (contador == 1)
                                            {
                                                primeraIteracion = true;
                                                contador++;
                                            }
                                            else if (contador == 2)
                                            {
                                                segundaIteracion = true;
                                                contador++;
                                            }
                                        }
                                        else
                                        {
                                            if (!primeraIteracion)
                                            {
                                                Departamento = Departamento + Convert.ToString(UbigeoEmpresa[i]);
                                            }
                                            else if (!segundaIteracion)
                                            {
                                                Provincia = Provincia + Convert.ToString(UbigeoEmpresa[i]);
                                            }
                                            else if (!terceraIteracion)
                                            {
                                                Distrito = Distrito + Convert.ToString(UbigeoEmpresa[i]);
                                            }
                                        }
                                    }
                                    // The minor template receives only the address and its three
                                    // ubigeo parts. Email and Telefono of the foreigner record are
                                    // not passed here.
                                    v_rpt.SetParameterValue("Domi_Direc", m_extranjero.Domicilio);
                                    v_rpt.SetParameterValue("Distrito", Distrito);
                                    v_rpt.SetParameterValue("Provincia", Provincia);
                                    v_rpt.SetParameterValue("Departamento", Departamento);

                                    // The same requirement ids map to the same ConfReq01 to
                                    // ConfReq07 parameters as in the adult template.
                                    bool Requerimiento01 = false;
                                    bool Requerimiento02 = false;
                                    bool Requerimiento03 = false;
                                    bool Requerimiento04 = false;
                                    bool Requerimiento05 = false;
                                    bool Requerimiento06 = false;
                                    bool Requerimiento07 = false;
                                    // The first attachment per requirement wins, and only an
                                    // active one prints "X".
                                    foreach (var obj in listDocumentosAdjuntos)
                                    {
                                        if (obj.IdRequisito == 129 && obj.IdRequisito != null && !Requerimiento01)
                                        {
                                            v_rpt.SetParameterValue("ConfReq01", (obj.Activo) ? "X" : "");
                                            Requerimiento01 = true;
                                        }
                                        else if (obj.IdRequisito == 2 && obj.IdRequisito != null && !Requerimiento02)
                                        {
                                            v_rpt.SetParameterValue("ConfReq02", (obj.Activo) ? "X" : "");
                                            Requerimiento02 = true;
                                        }
                                        else if (obj.IdRequisito == 130 && obj.IdRequisito != null && !Requerimiento03)
                                        {
                                            v_rpt.SetParameterValue("ConfReq03", (obj.Activo) ? "X" : "");
                                            Requerimiento03 = true;
                                        }
                                        else if (obj.IdRequisito == 131 && obj.IdRequisito != null && !Requerimiento04)
                                        {
                                            v_rpt.SetParameterValue("ConfReq04", (obj.Activo) ? "X" : "");
                                            Requerimiento04 = true;
                                        }
                                        else if (obj.IdRequisito == 132 && obj.IdRequisito != null && !Requerimiento05)
                                        {
                                            v_rpt.SetParameterValue("ConfReq05", (obj.Activo) ? "X" : "");
                                            Requerimiento05 = true;
                                        }
                                        else if (obj.IdRequisito == 133 && obj.IdRequisito != null && !Requerimiento06)
                                        {
                                            v_rpt.SetParameterValue("ConfReq06", (obj.Activo) ? "X" : "");
                                            Requerimiento06 = true;
                                        }
                                        else if (obj.IdRequisito == 134 && obj.IdRequisito != null && !Requerimiento07)
                                        {
                                            v_rpt.SetParameterValue("ConfReq07", (obj.Activo) ? "X" : "");
                                            Requerimiento07 = true;
                                        }
                                    }

                                    // Every ConfReq parameter needs a value, so unmatched
                                    // requirements are blanked.
                                    if (Requerimiento01 == false)
                                    {
                                        v_rpt.SetParameterValue("ConfReq01", "");
                                    }
                                    if (Requerimiento02 == false)
                                    {
                                        v_rpt.SetParameterValue("ConfReq02", "");
                                    }
                                    if (Requerimiento03 == false)
                                    {
                                        v_rpt.SetParameterValue("ConfReq03", "");
                                    }
                                    if (Requerimiento04 == false)
                                    {
                                        v_rpt.SetParameterValue("ConfReq04", "");
                                    }
                                    if (Requerimiento05 == false)
                                    {
                                        v_rpt.SetParameterValue("ConfReq05", "");
                                    }
                                    if (Requerimiento06 == false)
                                    {
                                        v_rpt.SetParameterValue("ConfReq06", "");
                                    }
                                    if (Requerimiento07 == false)
                                    {
                                        v_rpt.SetParameterValue("ConfReq07", "");
                                    }


                                    // The office rule matches the adult template: configured
                                    // office "43" prints a fixed city, and otherwise the case
                                    // office name is reformatted.
                                    Dependencia depUsu = Globales.ServicioRemoto.DependenciaLeer(Globales.DependenciaConfigurada);
                                    Dependencia depNom = Globales.ServicioRemoto.DependenciaLeer(tramTemp.IdDependencia);

                                    // IdDependencia is trimmed before the comparison, so padded
                                    // values such as "43 " also match.
                                    if (depUsu.IdDependencia.Trim() == "43")
                                    {
                                        v_rpt.SetParameterValue("CiudadDep", "Puerto Maldonado,");
                                    }
                                    else
                                    {
                                        // Example: an office named "AREQUIPA" prints "Arequipa,".
                                        // The name must not be empty, or the substrings throw.
                                        int nroLe = depNom.Nombre.Length;
                                        v_rpt.SetParameterValue("CiudadDep", depNom.Nombre.Substring(0, 1) + depNom.Nombre.Substring(1, nroLe - 1).ToLower() + ",");
                                    }

                                    // The date line is built the same way as in the adult
                                    // template, from the same form field.
                                    v_rpt.SetParameterValue("FechActual", RetornaDia(m_fechaActual) + " de " + RetornaMesText(Convert.ToDateTime(m_fechaActual)) + " del " + Convert.ToDateTime(m_fechaActual).Year);



                                    // The legal representative is taken from the Guid held in
                                    // txtRepLegId.Tag. Null email or phone becomes empty, because
                                    // every parameter needs a value.
                                    if (txtRepLegId.Tag != null)
                                    {
                                        // txtRepLegId.Tag must hold a boxed Guid when it is set.
                                        // Any other object makes the cast throw. The
                                        // representative record is fetched by that Guid each time
                                        // the form is printed.
                                        Agregado agreUsuario = new Agregado();
                                        agreUsuario = Globales.ServicioRemoto.AgregadoLeer((Guid)txtRepLegId.Tag);
                                        v_rpt.SetParameterValue("NombRepLeg", agreUsuario.NombreRazon);
                                        // IdDocumento and NumeroDoc are passed without a null
                                        // check, unlike Email and Telefono just below.
                                        v_rpt.SetParameterValue("DocRepLeg", agreUsuario.IdDocumento);
                                        v_rpt.SetParameterValue("NumDocRepLeg", agreUsuario.NumeroDoc);
                                        if (agreUsuario.Email == null)
                                            v_rpt.SetParameterValue("EmailRepLeg", "");
                                        else
                                            v_rpt.SetParameterValue("EmailRepLeg", agreUsuario.Email);

                                        if (agreUsuario.Telefono == null)
                                            v_rpt.SetParameterValue("TelefRepLeg", "");
                                        else
                                            v_rpt.SetParameterValue("TelefRepLeg", agreUsuario.Telefono);

                                    }
                                    else
                                    {
                                        // With no representative selected, all five representative
                                        // parameters still get empty strings, so the template has
                                        // a value for each of them.
                                        v_rpt.SetParameterValue("NombRepLeg", "");
                                        v_rpt.SetParameterValue("DocRepLeg", "");
                                        v_rpt.SetParameterValue("NumDocRepLeg", "");
                                        v_rpt.SetParameterValue("EmailRepLeg", "");
                                        v_rpt.SetParameterValue("TelefRepLeg", "");
                                    }

                                    // Same payment rule as the adult form: with zero payments,
                                    // clause 2.2 is printed.
                                    if (Pag.Count == 0)
                                    {
                                        v_rpt.SetParameterValue("NoCueMedPago", "2.2\tRealizar el pago por concepto de derecho de trámite en un plazo máximo de doce (12) meses contados a partir de la emisión del carné o hasta la solicitud de cambio de calidad migratoria o mi salida del país, según corresponda. En caso de incumplir con lo indicado, me someteré a la sanción que corresponda de acuerdo a la normativa migratoria vigente");
                                    }
                                    else
                                    {
                                        v_rpt.SetParameterValue("NoCueMedPago", "");
                                    }

                                    Comun.ParametrosDevice parametros = new Comun.ParametrosDevice();
                                    parametros.MostrarDevice = true;
                                    // As in the other branches, both values of the tag open the
                                    // same preview.
                                    if (((string)vb.Tag) == "directo")
                                    {
                                        Comun.Impresion.Preliminar(parametros, v_rpt, this);
                                        return;
                                    }
                                    else
                                    {
                                        Comun.Impresion.Preliminar(parametros, v_rpt, this);
                                        return;
                                    }
                                }
                                else if (edad < 18)
                                {
                                    // Beneficiary under 18, whatever the permit record holds. This
                                    // includes consPerm being null. Any negative number typed as
                                    // the age also lands here.
                                    Inm.Reportes.rptPTPFormVenMenorEdad v_rpt = new Inm.Reportes.rptPTPFormVenMenorEdad();
                                    List<Inm.EntidadesRpt.CodigoBarraRpt> ListaTramite = new List<Inm.EntidadesRpt.CodigoBarraRpt>();
                                    Inm.EntidadesRpt.CodigoBarraRpt rbCodigoBarra = new Inm.EntidadesRpt.CodigoBarraRpt();
                                    // Same Code 39 barcode of the case number, bound as a one-row
                                    // data source.
                                    iTextSharp.text.pdf.Barcode39 c39 = new iTextSharp.text.pdf.Barcode39();
                                    // The barcode encodes the reread case number, the same value
                                    // sent as NumeroTramite and NumTram below.
                                    c39.Code = tramTemp.NumeroTramite;
                                    System.Drawing.Image imagenCodigo = c39.CreateDrawingImage(System.Drawing.Color.Black, System.Drawing.Color.White).ImagenDrawing();
                                    System.Drawing.ImageConverter converter = new System.Drawing.ImageConverter();
                                    rbCodigoBarra.CodigoBarra = (byte[])converter.ConvertTo(imagenCodigo, typeof(byte[]));
                                    ListaTramite.Add(rbCodigoBarra);
                                    v_rpt.SetDataSource(ListaTramite);

                                    // The delivery place name comes from the record checked above.
                                    // It is known to be non-empty here.
                                    v_rpt.SetParameterValue("NumeroTramite", tramTemp.NumeroTramite);
                                    v_rpt.SetParameterValue("LugarEntrega", lugarE.nombreLugarEntrega);

                                    v_rpt.SetParameterValue("NumTram", tramTemp.NumeroTramite);
                                    // The document code is tested with Trim, but matched against
                                    // "PAS" and "CIP" without trimming. A padded code therefore
                                    // falls into the last branch and is printed as stored.
                                    if ((v_listaPersona2[0].IdDocIdentidad != null) && (v_listaPersona2[0].IdDocIdentidad.Trim() != ""))
                                    {
                                        if (v_listaPersona2[0].IdDocIdentidad == "PAS")
                                        {
                                            v_rpt.SetParameterValue("TipoDoc", "Pasaporte");
                                            if ((v_listaPersona2[0].NumDocIdentidad != null) && (v_listaPersona2[0].NumDocIdentidad.Trim() != ""))
                                            {
                                                v_rpt.SetParameterValue("NumDoc", v_listaPersona2[0].NumDocIdentidad);
                                            }
                                            else
                                            {
                                                v_rpt.SetParameterValue("NumDoc", "");
                                            }

                                        }
                                        else if (v_listaPersona2[0].IdDocIdentidad == "CIP")
                                        {
                                            v_rpt.SetParameterValue("TipoDoc", "CIP");
                                            if ((v_listaPersona2[0].NumDocIdentidad != null) && (v_listaPersona2[0].NumDocIdentidad.Trim() != ""))
                                            {
                                                v_rpt.SetParameterValue("NumDoc", v_listaPersona2[0].NumDocIdentidad);
                                            }
                                            else
                                            {
                                                v_rpt.SetParameterValue("NumDoc", "");
                                            }

                                        }
                                        else
                                        {
                                            v_rpt.SetParameterValue("TipoDoc", v_listaPersona2[0].IdDocIdentidad);
                                            v_rpt.SetParameterValue("NumDoc", v_listaPersona2[0].NumDocIdentidad);
                                        }
                                    }
                                    else
                                    {
                                        // This only warns; the minor form is still produced with a
                                        // blank document type and number.
                                        MessageBox.Show("Falta registrar el documento de identificación de la persona.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                        v_rpt.SetParameterValue("TipoDoc", "");
                                        v_rpt.SetParameterValue("NumDoc", "");
                                    }

                                    // The minor's personal data comes from the first entry of
                                    // v_listaPersona2, the same source as in the other branches.
                                    v_rpt.SetParameterValue("PrimApe", v_listaPersona2[0].ApellidoPaterno);
                                    v_rpt.SetParameterValue("SegunApe", v_listaPersona2[0].ApellidoMaterno);
                                    v_rpt.SetParameterValue("Nombres", v_listaPersona2[0].Nombre);
                                    v_rpt.SetParameterValue("PaisNacimiento", Globales.PaisMaestro[v_listaPersona2[0].IdPaisNacimiento].Nombre);
                                    v_rpt.SetParameterValue("FechNac", v_listaPersona2[0].FechaNacimiento);
                                    v_rpt.SetParameterValue("Nacionalidad", Globales.PaisMaestro[v_listaPersona2[0].IdPaisNacionalidad].Nacionalidad);


                                    // This branch is only reached with age under 18, so the
                                    // Interpol fields are always blank here.
                                    int nEdad = Convert.ToInt32(userBeneficiario1.ctlEdad.Text);
                                    if (nEdad < 18)
                                    {
                                        v_rpt.SetParameterValue("NombOficInter", "");
                                        v_rpt.SetParameterValue("OficInterpol", "");
                                    }
                                    else
                                    {
                                        v_rpt.SetParameterValue("NombOficInter", ((tramiteInmActual.NroDocSalida == null) || (tramiteInmActual.NroDocSalida == "")) ? " " : "Oficio Interpol Nro.: ");
                                        v_rpt.SetParameterValue("OficInterpol", (((tramiteInmActual.NroDocSalida == null) || (tramiteInmActual.NroDocSalida == "")) ? " " : " " + tramiteInmActual.NroDocSalida) + " - " + ((tramiteInmActual.FechaDocSalida == null) ? "" : System.Convert.ToString((DateTime)tramiteInmActual.FechaDocSalida).Substring(0, 10)));
                                    }

                                    // Only "M" and "F" are mapped, and the marital status below
                                    // depends on the same code.
                                    string nvSexo = "";
                                    if (v_listaPersona2[0].Sexo == "M")
                                    {
                                        nvSexo = "MASCULINO";
                                    }
                                    else if (v_listaPersona2[0].Sexo == "F")
                                    {
                                        nvSexo = "FEMENINO";
                                    }

                                    v_rpt.SetParameterValue("Sexo", nvSexo);

                                    // For example, IdEstadoCivil "V" with Sexo "M" prints "VIUDO".
                                    // Other codes print empty.
                                    string nvEstCivil = "";
                                    if ((v_listaPersona2[0].IdEstadoCivil == "C") && v_listaPersona2[0].Sexo == "M")
                                    {
                                        nvEstCivil = "CASADO";
                                    }
                                    else if ((v_listaPersona2[0].IdEstadoCivil == "C") && v_listaPersona2[0].Sexo == "F")
                                    {
                                        nvEstCivil = "CASADA";
                                    }
                                    else if ((v_listaPersona2[0].IdEstadoCivil == "S") && v_listaPersona2[0].Sexo == "M")
                                    {
                                        nvEstCivil = "SOLTERO";
                                    }
                                    else if ((v_listaPersona2[0].IdEstadoCivil == "S") && v_listaPersona2[0].Sexo == "F")
                                    {
                                        nvEstCivil = "SOLTERA";
                                    }
                                    else if ((v_listaPersona2[0].IdEstadoCivil == "D") && v_listaPersona2[0].Sexo == "M")
                                    {
                                        nvEstCivil = "DIVORCIADO";
                                    }
                                    else if ((v_listaPersona2[0].IdEstadoCivil == "D") && v_listaPersona2[0].Sexo == "F")
                                    {
                                        nvEstCivil = "DIVORCIADA";
                                    }
                                    else if ((v_listaPersona2[0].IdEstadoCivil == "V") && v_listaPersona2[0].Sexo == "M")
                                    {
                                        nvEstCivil = "VIUDO";
                                    }
                                    else if ((v_listaPersona2[0].IdEstadoCivil == "V") && v_listaPersona2[0].Sexo == "F")
                                    {
                                        nvEstCivil = "VIUDA";
                                    }

                                    v_rpt.SetParameterValue("EstCivil", nvEstCivil);

                                    // The reloaded records replace the form's m_persona and
                                    // m_extranjero here too. This happens even if printing stops
                                    // at the address checks that follow.
                                    m_persona = Globales.ServicioRemoto.PersonaLeer(v_listaPersona2[0].IdPersona);

                                    m_extranjero = Globales.ServicioRemoto.ExtranjeroLeer(v_listaPersona2[0].IdPersona);
                                    v_rpt.SetParameterValue("Prof_Ocup", Globales.ProfesionMaestro[v_listaPersona2[0].IdProfesion].Descripcion);


                                    List<Ubigeo> v_listaUbigeoConsDom = new List<Ubigeo>();
                                    // The list is null without a foreigner record. It is fetched
                                    // again below only for a real ubigeo id.
                                    v_listaUbigeoConsDom = (m_extranjero == null) ? null : Globales.ServicioRemoto.UbigeoListarConsolidadoTodo(m_extranjero.IdUbigeoDomicilio);


                                    string Departamento = "";
                                    string Provincia = "";
                                    string Distrito = "";
                                    string NomUbigeoConsDom = "";

                                    // The checks that follow stop printing for a blank address, a
                                    // missing list or a "000000" first entry. Each shows a message
                                    // first.
                                    if (m_extranjero != null)
                                    {

                                        if (m_extranjero.IdUbigeoDomicilio != null
                                            && m_extranjero.IdUbigeoDomicilio.Trim() != ""
                                            && m_extranjero.IdUbigeoDomicilio != "000000")
                                        {
                                            v_listaUbigeoConsDom = Globales.ServicioRemoto.UbigeoListarConsolidadoTodo(m_extranjero.IdUbigeoDomicilio);
                                        }
                                        if (m_extranjero.Domicilio == null || m_extranjero.Domicilio.Trim() == "")
                                        {
                                            MessageBox.Show("Registre el lugar de residencia de la persona (Dirección).", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                            v_listaUbigeoConsDom = null;
                                            return;
                                        }

                                    }

                                    // A null list means no foreigner record, or a service result
                                    // of null. Either way printing stops here.
                                    if (v_listaUbigeoConsDom == null)
                                    {
                                        MessageBox.Show("Registre el lugar de residencia de la persona (Ubigeo).", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                        v_listaUbigeoConsDom = null;
                                        return;
                                    }

                                    // The "000000" id also counts as no registered residence. This
                                    // reads entry 0 and needs a non-empty list.
                                    if (v_listaUbigeoConsDom[0].IdUbigeo == "000000")
                                    {
                                        MessageBox.Show("Registre el lugar de residencia de la persona (Ubigeo).", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                        v_listaUbigeoConsDom = null;
                                        return;
                                    }

                                    // From this point the address split is the same as in the
                                    // other branches.
                                    NomUbigeoConsDom = v_listaUbigeoConsDom[0].Nombre;

                                    string UbigeoEmpresa = NomUbigeoConsDom;
                                    bool primeraIteracion = false;
                                    bool segundaIteracion = false;
                                    bool terceraIteracion = false;
                                    int contador = 1;
                                    // Same split as the other templates: "A/B/C" gives
                                    // Departamento A, Provincia B and Distrito C. Characters after
                                    // a third slash are appended to Distrito.
                                    for (int i = 0; i < UbigeoEmpresa.Length; i++)
                                    {
                                        if (Convert.ToString(UbigeoEmpresa[i]) == "/")
                                        {
                                            if (contador == 1)
                                            {
                                                primeraIteracion = true;
                                                contador++;
                                            }
                                            else if (contador == 2)
                                            {
                                                segundaIteracion = true;
                                                contador++;
                                            }
                                        }
                                        else
                                        {
                                            if (!primeraIteracion)
                                            {
                                                Departamento = Departamento + Convert.ToString(UbigeoEmpresa[i]);
                                            }
                                            else if (!segundaIteracion)
                                            {
                                                Provincia = Provincia + Convert.ToString(UbigeoEmpresa[i]);
                                            }
                                            else if (!terceraIteracion)
                                            {
                                                Distrito = Distrito + Convert.ToString(UbigeoEmpresa[i]);
                                            }
                                        }
                                    }
                                    // m_extranjero is non-null here, because a null record leaves
                                    // the list null and returns above.
                                    v_rpt.SetParameterValue("Domi_Direc", m_extranjero.Domicilio);
                                    v_rpt.SetParameterValue("Distrito", Distrito);
                                    v_rpt.SetParameterValue("Provincia", Provincia);
                                    v_rpt.SetParameterValue("Departamento", Departamento);

                                    // The requirement flags are local to this branch and start
                                    // false on every click.
                                    bool Requerimiento01 = false;
                                    bool Requerimiento02 = false;
                                    bool Requerimiento03 = false;
                                    bool Requerimiento04 = false;
                                    bool Requerimiento05 = false;
                                    bool Requerimiento06 = false;
                                    bool Requerimiento07 = false;

                                    // The first attachment per requirement wins, and only an
                                    // active one prints "X".
                                    foreach (var obj in listDocumentosAdjuntos)
                                    {
                                        if (obj.IdRequisito == 129 && obj.IdRequisito != null && !Requerimiento01)
                                        {
                                            v_rpt.SetParameterValue("ConfReq01", (obj.Activo) ? "X" : "");
                                            Requerimiento01 = true;
                                        }
                                        else if (obj.IdRequisito == 2 && obj.IdRequisito != null && !Requerimiento02)
                                        {
                                            v_rpt.SetParameterValue("ConfReq02", (obj.Activo) ? "X" : "");
                                            Requerimiento02 = true;
                                        }
                                        else if (obj.IdRequisito == 130 && obj.IdRequisito != null && !Requerimiento03)
                                        {
                                            v_rpt.SetParameterValue("ConfReq03", (obj.Activo) ? "X" : "");
                                            Requerimiento03 = true;
                                        }
                                        else if (obj.IdRequisito == 131 && obj.IdRequisito != null && !Requerimiento04)
                                        {
                                            v_rpt.SetParameterValue("ConfReq04", (obj.Activo) ? "X" : "");
                                            Requerimiento04 = true;
                                        }
                                        else if (obj.IdRequisito == 132 && obj.IdRequisito != null && !Requerimiento05)
                                        {
                                            v_rpt.SetParameterValue("ConfReq05", (obj.Activo) ? "X" : "");
                                            Requerimiento05 = true;
                                        }
                                        else if (obj.IdRequisito == 133 && obj.IdRequisito != null && !Requerimiento06)
                                        {
                                            v_rpt.SetParameterValue("ConfReq06", (obj.Activo) ? "X" : "");
                                            Requerimiento06 = true;
                                        }
                                        else if (obj.IdRequisito == 134 && obj.IdRequisito != null && !Requerimiento07)
                                        {
                                            v_rpt.SetParameterValue("ConfReq07", (obj.Activo) ? "X" : "");
                                            Requerimiento07 = true;
                                        }
                                    }

                                    // Every ConfReq parameter needs a value, so unmatched
                                    // requirements are blanked.
                                    if (Requerimiento01 == false)
                                    {
                                        v_rpt.SetParameterValue("ConfReq01", "");
                                    }
                                    if (Requerimiento02 == false)
                                    {
                                        v_rpt.SetParameterValue("ConfReq02", "");
                                    }
                                    if (Requerimiento03 == false)
                                    {
                                        v_rpt.SetParameterValue("ConfReq03", "");
                                    }
                                    if (Requerimiento04 == false)
                                    {
                                        v_rpt.SetParameterValue("ConfReq04", "");
                                    }
                                    if (Requerimiento05 == false)
                                    {
                                        v_rpt.SetParameterValue("ConfReq05", "");
                                    }
                                    if (Requerimiento06 == false)
                                    {
                                        v_rpt.SetParameterValue("ConfReq06", "");
                                    }
                                    if (Requerimiento07 == false)
                                    {
                                        v_rpt.SetParameterValue("ConfReq07", "");
                                    }

                                    // Two office reads: the configured office decides the special
                                    // case, and the case's office supplies the printed city name.
                                    Dependencia depUsu = Globales.ServicioRemoto.DependenciaLeer(Globales.DependenciaConfigurada);
                                    Dependencia depNom = Globales.ServicioRemoto.DependenciaLeer(tramTemp.IdDependencia);

                                    // Only office "43" gets the fixed city text. Every other
                                    // office prints its own name with the first letter kept and
                                    // the rest lowercased.
                                    if (depUsu.IdDependencia.Trim() == "43")
                                    {
                                        v_rpt.SetParameterValue("CiudadDep", "Puerto Maldonado,");
                                    }
                                    else
                                    {
                                        // The office name must have at least one character.
                                        // Otherwise Substring(0, 1) throws.
                                        int nroLe = depNom.Nombre.Length;
                                        v_rpt.SetParameterValue("CiudadDep", depNom.Nombre.Substring(0, 1) + depNom.Nombre.Substring(1, nroLe - 1).ToLower() + ",");
                                    }

                                    // The day comes from RetornaDia, the month name from
                                    // RetornaMesText, and the year from the converted date, joined
                                    // with " de " and " del ".
                                    v_rpt.SetParameterValue("FechActual", RetornaDia(m_fechaActual) + " de " + RetornaMesText(Convert.ToDateTime(m_fechaActual)) + " del " + Convert.ToDateTime(m_fechaActual).Year);

                                    // The representative is read from the Guid in txtRepLegId.Tag,
                                    // with null email or phone printed empty.
                                    if (txtRepLegId.Tag != null)
                                    {
                                        // The representative is read by the Guid in the tag, and
                                        // its name, document type and document number are passed
                                        // as stored.
                                        Agregado agreUsuario = new Agregado();
                                        agreUsuario = Globales.ServicioRemoto.AgregadoLeer((Guid)txtRepLegId.Tag);
                                        v_rpt.SetParameterValue("NombRepLeg", agreUsuario.NombreRazon);
                                        v_rpt.SetParameterValue("DocRepLeg", agreUsuario.IdDocumento);
                                        v_rpt.SetParameterValue("NumDocRepLeg", agreUsuario.NumeroDoc);
                                        if (agreUsuario.Email == null)
                                            v_rpt.SetParameterValue("EmailRepLeg", "");
                                        else
                                            v_rpt.SetParameterValue("EmailRepLeg", agreUsuario.Email);

                                        if (agreUsuario.Telefono == null)
                                            v_rpt.SetParameterValue("TelefRepLeg", "");
                                        else
                                            v_rpt.SetParameterValue("TelefRepLeg", agreUsuario.Telefono);

                                    }
                                    else
                                    {
                                        // With no representative chosen, the five fields are sent
                                        // as empty strings.
                                        v_rpt.SetParameterValue("NombRepLeg", "");
                                        v_rpt.SetParameterValue("DocRepLeg", "");
                                        v_rpt.SetParameterValue("NumDocRepLeg", "");
                                        v_rpt.SetParameterValue("EmailRepLeg", "");
                                        v_rpt.SetParameterValue("TelefRepLeg", "");
                                    }

                                    // Clause 2.2 is printed only for a case with no registered
                                    // payments.
                                    if (Pag.Count == 0)
                                    {
                                        v_rpt.SetParameterValue("NoCueMedPago", "2.2\tRealizar el pago por concepto de derecho de trámite en un plazo máximo de doce (12) meses contados a partir de la emisión del carné o hasta la solicitud de cambio de calidad migratoria o mi salida del país, según corresponda. En caso de incumplir con lo indicado, me someteré a la sanción que corresponda de acuerdo a la normativa migratoria vigente");
                                    }
                                    else
                                    {
                                        v_rpt.SetParameterValue("NoCueMedPago", "");
                                    }

                                    // The device choice is shown in the preview, the same as in
                                    // the other two branches.
                                    Comun.ParametrosDevice parametros = new Comun.ParametrosDevice();
                                    parametros.MostrarDevice = true;
                                    // The tag only affected which person was printed. The preview
                                    // call and its settings are the same on both paths.
                                    if (((string)vb.Tag) == "directo")
                                    {
                                        Comun.Impresion.Preliminar(parametros, v_rpt, this);
                                        return;
                                    }
                                    else
                                    {
                                        Comun.Impresion.Preliminar(parametros, v_rpt, this);
                                        return;
                                    }
                                }
                            }
                            else
                            {
                                // The delivery place record exists but has no name.
                                MessageBox.Show("Registre el Lugar de Entrega", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                return;
                            }
                        }
                        else
                        {
                            // A delivery place id of 0 gets the same message as an empty name, and
                            // no report is built.
                            MessageBox.Show("Registre el Lugar de Entrega", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            return;
                        }
                    }
                }
                else
                {
                    // Shown for any case whose type is not 92.
                    MessageBox.Show("NO ES TRÁMITE DE PTP, debe buscar otro trámite o generar.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
        }
    }
}
