/*
 * Decides whether a selected companion may be linked to a minor's migratory control, and shows a
 * message box and returns false for each rejection. For Peruvian nationality it checks the
 * document type, then finds a DNI from the passport record, from the companion's own DNI, or from
 * the person's document list. Unless the contingency flag bOblevanMQ_Env is set, that DNI is
 * queried in OBLEVAN, where an error text, no match, a restriction or a code other than '0000'
 * rejects. On success it inserts an audit record that joins form fields about the minor, the
 * companion copy and the registry reply, then returns true. Other nationalities pass unchecked.
 */
#region Namespaces

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Serialization;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using Torbeto.Sim.Entidad;

#endregion

namespace Torbeto.Sim.Interfaz.Comun.ControlMovMigra
{
    public partial class FrmListaAcompananteCmp : System.Windows.Forms.Form
    {
        /// <summary>
        /// item_w is the companion row chosen in the list. tipo_boton ('A' or 'F' in the branches
        /// below) changes only the message wording and whether the contingency notice appears; any
        /// other value suppresses those messages but leaves the result the same. The method reads
        /// the form fields sTipoMovimiento, bOblevanMQ_Env, sDependenciaDigita, sPaisMovimiento,
        /// sIdViaTransporte_Env, sIdModuloDigita_Env, bChkNewPersPer_Env, uIdPersona and
        /// NewPersMeEd_Env, so they must be set before it is called.
        /// </summary>
        private bool Buscar_Oblevan_Individual_B(AcompananteMovMigraDetalle item_w, string tipo_boton)
        {
            string sTipoBoton = "";
            sTipoBoton = tipo_boton;
            // Starts as true, so any path that reaches the final return without setting it, such
            // as a non-Peruvian companion, allows the association.
            bool bPuedeAsociar = true;

            try
            {
                // Copies the selected companion into a fresh detail object, so the audit fields
                // built later read from this copy and not from the caller's item.
                AcompananteMovMigraDetalle acompananteMovMigraDetalle = new AcompananteMovMigraDetalle();
                acompananteMovMigraDetalle.sTipo = "01";
                acompananteMovMigraDetalle.sIdMovMigratorio = item_w.sIdMovMigratorio;
                acompananteMovMigraDetalle.uIdPersona = item_w.uIdPersona;
                acompananteMovMigraDetalle.nIdTipoVinculo = item_w.nIdTipoVinculo;
                acompananteMovMigraDetalle.sIdPaisNacionalidad = item_w.sIdPaisNacionalidad;
                acompananteMovMigraDetalle.sPaterno = item_w.sPaterno;
                acompananteMovMigraDetalle.sMaterno = item_w.sMaterno;
                acompananteMovMigraDetalle.sNombres = item_w.sNombres;
                acompananteMovMigraDetalle.dFechaNacimiento = item_w.dFechaNacimiento;
                acompananteMovMigraDetalle.sSexo = item_w.sSexo;
                acompananteMovMigraDetalle.nIdCalidad = item_w.nIdCalidad;
                acompananteMovMigraDetalle.sIdDocumento = item_w.sIdDocumento;
                acompananteMovMigraDetalle.sNumeroDoc = item_w.sNumeroDoc;

                Persona objPersona_w = Globales.ServicioRemoto.PersonaLeer(item_w.uIdPersona);

                // Nationality is compared exactly with 'PER'. Any other value, including a
                // different letter case or null, skips every check below, and the method returns
                // true.
                if (acompananteMovMigraDetalle.sIdPaisNacionalidad == "PER")
                {
                    // Accepted document types are DNI and PAS for any movement, and SLV and SF
                    // only when sTipoMovimiento is 'E'. For example, SLV with 'E' skips this
                    // block, and SLV with 'S' is caught by the inner test and gets the 'Salida'
                    // message. Any other type, or SLV with a movement type other than 'E' or 'S',
                    // gets the general message.
                    if ((item_w.sIdDocumento != "DNI" && item_w.sIdDocumento != "PAS") && !(item_w.sIdDocumento == "SLV" && sTipoMovimiento == "E") && !(item_w.sIdDocumento == "SF" && sTipoMovimiento == "E"))
                    {
                        if ((item_w.sIdDocumento == "SLV" || item_w.sIdDocumento == "SF") && sTipoMovimiento == "S")
                        {
                            MessageBox.Show("Atención: La persona seleccionada " + item_w.sPaterno + " " + item_w.sMaterno + ", " + item_w.sNombres + ", no se puede asociar como acompañante del menor de edad, por haberse registrado con el tipo de documento de 'Salvoconducto' en su control migratorio de 'Salida'", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            // Assigning and returning in one expression makes false both the
                            // stored flag and the method result, and every rejection below uses
                            // the same pattern.
                            return bPuedeAsociar = false;
                        }

                        MessageBox.Show("Atención: La persona seleccionada " + item_w.sPaterno + " " + item_w.sMaterno + ", " + item_w.sNombres + ", no se puede asociar como acompañante del menor de edad, solamente se puede realizar cuando el Acompañante haya registrado previamente su control migratorio con 'DNI', 'Pasaporte' o ('Salvoconducto' sólo para control migratorio de 'Entrada')", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return bPuedeAsociar = false;
                    }

                    // sNroDni collects the DNI to query. It stays empty for SLV and SF on entry,
                    // which sends those companions to the document-list lookup below.
                    string sNroDni = "";
                    Pasaporte documento = null;
                    // For a passport, the record read by its number must exist, point to a DNI
                    // document, and hold a number whose trimmed length is 8. Each of the four
                    // failures shows the same 'no DNI' message. The trim applies only to the test,
                    // so sNroDni keeps the number as stored.
                    if (item_w.sIdDocumento == "PAS")
                    {
                        // The passport is looked up by the document number alone, not by the
                        // person id.
                        documento = Globales.ServicioRemoto.PasaporteLeer(item_w.sNumeroDoc);
                        if (documento != null)
                        {
                            // This if has no braces. The else further down pairs with it and not
                            // with the null test, because the inner if/else forms one statement.
                            if (documento.IdDocumento == "DNI")
                                if (documento.NumeroDocumento != null)
                                {
                                    if (documento.NumeroDocumento.Trim() != "" && documento.NumeroDocumento.Trim().Length == 8)
                                        sNroDni = documento.NumeroDocumento;
                                    else
                                    {
                                        MessageBox.Show("La persona seleccionada como 'Acompañante' " + item_w.sPaterno + " " + item_w.sMaterno + ", " + item_w.sNombres + ", con pasaporte peruano " + item_w.sNumeroDoc + " no tiene DNI asociado en nuestra base de datos. Verifique el documento de viaje antes de continuar.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                        return bPuedeAsociar = false;
                                    }
                                }
                                else
                                {
                                    MessageBox.Show("La persona seleccionada como 'Acompañante' " + item_w.sPaterno + " " + item_w.sMaterno + ", " + item_w.sNombres + ", con pasaporte peruano " + item_w.sNumeroDoc + " no tiene DNI asociado en nuestra base de datos. Verifique el documento de viaje antes de continuar.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    return bPuedeAsociar = false;
                                }
                            else
                            {
                                MessageBox.Show("La persona seleccionada como 'Acompañante' " + item_w.sPaterno + " " + item_w.sMaterno + ", " + item_w.sNombres + ", con pasaporte peruano " + item_w.sNumeroDoc + " no tiene DNI asociado en nuestra base de datos. Verifique el documento de viaje antes de continuar.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                return bPuedeAsociar = false;
                            }
                        }
                        else
                        {
                            MessageBox.Show("La persona seleccionada como 'Acompañante' " + item_w.sPaterno + " " + item_w.sMaterno + ", " + item_w.sNombres + ", con pasaporte peruano " + item_w.sNumeroDoc + " no tiene DNI asociado en nuestra base de datos. Verifique el documento de viaje antes de continuar.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return bPuedeAsociar = false;
                        }
                    }
                    else if (item_w.sIdDocumento == "DNI") sNroDni = item_w.sNumeroDoc;
                    // Reached with an empty DNI for SLV and SF on entry, or for a DNI document
                    // whose number is empty. The passport path never arrives here empty, because
                    // each of its failures returns and a trimmed length of 8 is never empty.
                    if (sNroDni == "" )
                    {
                        List<DocPersona> listDocumento_l = null;
                        // The person's whole document list is fetched by person id. A null list
                        // would make the foreach throw, and the outer catch would hand that
                        // exception to SimException.LanzarError.
                        listDocumento_l = Globales.ServicioRemoto.DocumentoPersonaListarPorPersona(item_w.uIdPersona);
                        int nCont_Doc_DNI_Vali_Noup = 0;
                        // A record counts when its type is DNI, it is active, its trimmed number
                        // is 8 characters long, and int.TryParse accepts the untrimmed number.
                        // TryParse allows surrounding spaces and a leading sign, so '12345678 '
                        // and '-1234567' both count, while '1234567A' does not. A null number
                        // throws on Trim and goes to the outer catch.
                        foreach (DocPersona oDocPersona_1 in listDocumento_l)
                        {
                            if (oDocPersona_1.IdDocumento == "DNI" && oDocPersona_1.Activo == true)
                            {
                                if (oDocPersona_1.Numero.Trim().Length == 8)
                                {
                                    int nTryPars_Num = 0;
                                    // The parsed value in nTryPars_Num is discarded, and only
                                    // whether the number parses matters. Any 8 digits fit in an
                                    // int, because 99999999 is far below int.MaxValue.
                                    bool bDocTryPars = int.TryParse(oDocPersona_1.Numero, out nTryPars_Num);
                                    if (bDocTryPars)
                                    {
                                        nCont_Doc_DNI_Vali_Noup = nCont_Doc_DNI_Vali_Noup + 1;
                                    }
                                }
                            }
                        }
                        // A DNI is taken only when exactly one record qualifies. If there are
                        // zero, or two or more (for example two active 8-digit DNIs), the
                        // companion is rejected with the "no DNI" message.
                        if (nCont_Doc_DNI_Vali_Noup == 1)
                        {
                            // The second pass uses the same four tests and takes the first record
                            // that qualifies, which is the only one because the count was 1. Both
                            // loops must keep identical tests, or this one could match nothing and
                            // leave sNroDni empty.
                            foreach (DocPersona oDocPersona_1 in listDocumento_l)
                            {
                                if (oDocPersona_1.IdDocumento == "DNI" && oDocPersona_1.Activo == true)
                                {
                                    if (oDocPersona_1.Numero.Trim().Length == 8)
                                    {
                                        int nTryPars_Num = 0;
                                        bool bDocTryPars = int.TryParse(oDocPersona_1.Numero, out nTryPars_Num);
                                        if (bDocTryPars)
                                        {
                                            sNroDni = oDocPersona_1.Numero;
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            MessageBox.Show("La persona seleccionada como 'Acompañante' " + item_w.sPaterno + " " + item_w.sMaterno + ", " + item_w.sNombres + " no tiene DNI asociado en nuestra base de datos. Verifique el documento de viaje antes de continuar.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return bPuedeAsociar = false;
                        }
                        listDocumento_l = null;
                    }
                    // Every path above has set a DNI or returned false by now.
                    if (sNroDni != "")
                    {
                        // bOblevanMQ_Env selects contingency mode, which skips the registry query,
                        // allows the association, and writes no audit entry.
                        if (!bOblevanMQ_Env)
                        {
                            string numDni;
                            numDni = sNroDni;

                            try
                            {
                                // The query carries an identity built from Globales.UsuarioActual
                                // and Globales.EstacionActual. Its DNI is sent as the second
                                // argument, beside the companion's DNI.
                                PersonaIdentifica personaIdentifica_l = new PersonaIdentifica(Globales.UsuarioActual, Globales.EstacionActual);
                                WsPersonaOblevanII obPersonaOblevan = new WsPersonaOblevanII();
                                string sRetorno = "";

                                // The finally block restores the cursor on every exit from this
                                // try, including the early returns, because finally runs whenever
                                // a return leaves the block.
                                Cursor = Cursors.WaitCursor;
                                // sRetorno receives an error text from the service side. When that
                                // text is not empty, it is shown as received, and the returned
                                // object is never examined.
                                obPersonaOblevan = Globales.ServicioRemoto.ConsultaDatosOblevanVisita(numDni, personaIdentifica_l.DNI, personaIdentifica_l, out sRetorno);

                                // These form fields are cleared only on the query path, and only
                                // after the call returns. If the call throws, or contingency is
                                // active, they keep their earlier values, and nothing in this
                                // method sets them again.
                                sm_Rpta_Oblevan_Për_Indiv_aviso = "";

                                Memoria_Localizable_Persona_Acomp_33_Indv = 0;
                                Memoria_Fallecido_Indiv = 0;

                                if (sRetorno != "")
                                {
                                    // The service text is shown verbatim, without the companion's
                                    // name that the other rejections include.
                                    MessageBox.Show(sRetorno, "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    return bPuedeAsociar = false;
                                }
                                // A null reply and a reply without DniConsulta are both treated as
                                // no match in the registry and get the same message.
                                if (obPersonaOblevan == null)
                                {
                                    MessageBox.Show("Atención: La persona seleccionada " + item_w.sPaterno + " " + item_w.sMaterno + ", " + item_w.sNombres + " con DNI " + numDni.ToString() + " consultado no ha encontrado coincidencias en OBLEVAN. Verifique la información antes de continuar", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    return bPuedeAsociar = false;
                                }
                                if (obPersonaOblevan.DniConsulta == null)
                                {
                                    MessageBox.Show("Atención: La persona seleccionada " + item_w.sPaterno + " " + item_w.sMaterno + ", " + item_w.sNombres + " con DNI " + numDni.ToString() + " consultado no ha encontrado coincidencias en OBLEVAN. Verifique la información antes de continuar", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    return bPuedeAsociar = false;
                                }
                                // Restrictions 'A' and '04' both reject the companion as deceased,
                                // and '3' rejects them as judicially declared absent. In the
                                // deceased cases, button 'A' shows the short text and 'F' adds
                                // that registration cannot continue. The result is false whatever
                                // the button.
                                if (obPersonaOblevan.Restriccion == "A")
                                {
                                    if (sTipoBoton == "A")
                                    {
                                        MessageBox.Show("La persona seleccionada como Acompañante " + item_w.sPaterno + " " + item_w.sMaterno + ", " + item_w.sNombres + " con DNI " + numDni.ToString() + ", está registrado(a) como FALLECIDO(A) en OBLEVAN.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    }
                                    if (sTipoBoton == "F")
                                    {
                                        MessageBox.Show("La persona seleccionada como Acompañante " + item_w.sPaterno + " " + item_w.sMaterno + ", " + item_w.sNombres + " con DNI " + numDni.ToString() + ", está registrado(a) como FALLECIDO(A) en OBLEVAN.\r\nNo es posible continuar con el proceso de Registro de Acompañante.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    }
                                    return bPuedeAsociar = false;
                                }
                                // Same outcome as 'A'. The 'F' text here joins its second sentence
                                // with a space instead of a line break.
                                if (obPersonaOblevan.Restriccion == "04")
                                {
                                    if (sTipoBoton == "A")
                                    {
                                        MessageBox.Show("La persona seleccionada como Acompañante " + item_w.sPaterno + " " + item_w.sMaterno + ", " + item_w.sNombres + " con DNI " + numDni.ToString() + ", está registrado(a) como FALLECIDO(A) en OBLEVAN.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    }
                                    if (sTipoBoton == "F")
                                    {
                                        MessageBox.Show("La persona seleccionada como Acompañante " + item_w.sPaterno + " " + item_w.sMaterno + ", " + item_w.sNombres + " con DNI " + numDni.ToString() + ", está registrado(a) como FALLECIDO(A) en OBLEVAN."
                                                      + " No es posible continuar con el proceso de Registro de Acompañante.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    }
                                    return bPuedeAsociar = false;
                                }
                                // Only the exact string '3' matches. The restriction checks run
                                // before the result code, so a reply carrying any of these
                                // restrictions never reaches the switch.
                                if (obPersonaOblevan.Restriccion == "3")
                                {
                                    MessageBox.Show("Atención: La persona seleccionada " + item_w.sPaterno + " " + item_w.sMaterno + ", " + item_w.sNombres + " con DNI " + numDni.ToString() + ", de acuerdo a OBLEVAN no puede estar Declarada Judicialmente Ausente. Verifique la información antes de continuar", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    return bPuedeAsociar = false;
                                }

                                string strMsg = "";

                                // Codigo is trimmed before matching, so ' 0000' counts as success.
                                // Only '0000' yields 'OK'. Each listed code maps to its own text,
                                // and any unlisted code falls to the generic default, so all of
                                // them reject. A null Codigo throws on Trim, and the catch below
                                // turns that into an error message and a false result.
                                switch (obPersonaOblevan.Codigo.Trim())
                                {
                                    case "0000":
                                        strMsg = "OK";
                                        break;
                                    case "5002":
                                        strMsg = "Código '5002' - Versión inválida";
                                        break;
                                    case "5003":
                                        strMsg = "Código '5003' - Longitud de cabecera inválida";
                                        break;
                                    case "5004":
                                        strMsg = "Código '5004' - Caracteres de verificación incorrectos";
                                        break;
                                    case "5008":
                                        strMsg = "Código '5008' - Servidor no válido";
                                        break;
                                    case "5009":
                                        strMsg = "Código '5009' - Tipo de consulta inválido";
                                        break;
                                    case "5010":
                                        strMsg = "Código '5010' - Tipo de consulta no permitida";
                                        break;
                                    case "5011":
                                        strMsg = "Código '5011' - No se ha ingresado subtipo de consulta";
                                        break;
                                    case "5020":
                                        strMsg = "Código '5020' - No existe la empresa ingresada para usar el servicio";
                                        break;
                                    case "5021":
                                        strMsg = "Código '5021' - La empresa registrada no está habilitada para usar el servicio";
                                        break;
                                    case "5030":
                                        strMsg = "Código '5030' - El usuario final de consulta ingresado no es válido";
                                        break;
                                    case "5031":
                                        strMsg = "Código '5031' - No se tiene información solicitada del usuario ingresado";
                                        break;
                                    case "5032":
                                        strMsg = "Código '5032' - El DNI no puede realizar consultas por encontrarse cancelado en el RUIPN";
                                        break;
                                    case "5033":
                                        strMsg = "Código '5033' - El DNI no puede realizar consultas por encontrarse restringido en el RUIPN";
                                        break;
                                    case "5034":
                                        strMsg = "Código '5034' - El DNI no puede realizar consultas por encontrarse observado en el RUIPN";
                                        break;
                                    case "5036":
                                        strMsg = "Código '5036' - El DNI se encuentra con baja temporal en el servicio";
                                        break;
                                    case "5037":
                                        strMsg = "Código '5037' - El DNI se encuentra con baja definitiva en el servicio";
                                        break;
                                    case "5100":
                                        strMsg = "Código '5100' - Longitud de trama de consulta inválida";
                                        break;
                                    case "5101":
                                        strMsg = "Código '5101' - Error en número de coincidencias solicitadas o inicio de grupo";
                                        break;
                                    case "5102":
                                        strMsg = "Código '5102' - Coincidencias superan el límite establecido";
                                        break;
                                    case "5103":
                                        strMsg = "Código '5103' - Error en base de datos";
                                        break;
                                    case "5104":
                                        strMsg = "Código '5104' - No se encontró información de la estructura solicitada";
                                        break;
                                    case "5105":
                                        strMsg = "Código '5105' - No se encontró los campos a mostrar para la estructura solicitada";
                                        break;
                                    case "5108":
                                        strMsg = "Código '5108' - Carácter ingresado en apellido paterno es inválido";
                                        break;
                                    case "5109":
                                        strMsg = "Código '5109' - Carácter ingresado en apellido materno es inválido";
                                        break;
                                    case "5110":
                                        strMsg = "Código '5110' - Carácter ingresado en nombres es inválido";
                                        break;
                                    case "5111":
                                        strMsg = "Código '5111' - El DNI solicitado se encuentra cancelado en el archivo magnético del RUIPN";
                                        break;
                                    case "5112":
                                        strMsg = "Código '5112' - El DNI solicitado se encuentra restringido en el archivo magnético del RUIPN";
                                        break;
                                    case "5113":
                                        strMsg = "Código '5113' - El DNI solicitado se encuentra observado en el archivo magnético del RUIPN";
                                        break;
                                    case "5114":
                                        strMsg = "Código '5114' - El DNI ingresado no es válido";
                                        break;
                                    case "5150":
                                        strMsg = "Código '5150' - No ha ingresado tipo de vínculo correcto";
                                        break;
                                    case "5151":
                                        strMsg = "Código '5151' - El DNI enviado no tiene el vínculo de PADRE con el DNI del menor";
                                        break;
                                    case "5152":
                                        strMsg = "Código '5152' - El DNI enviado no tiene el vínculo de MADRE con el DNI del menor";
                                        break;
                                    case "5153":
                                        strMsg = "Código '5153' - El DNI enviado no tiene el vínculo de APODERADO con el DNI del menor";
                                        break;
                                    case "5200":
                                        strMsg = "Código '5200' - No existen los datos solicitados";
                                        break;
                                    // The default also catches an empty code, such as one made
                                    // only of spaces, which trims to an empty string.
                                    default:
                                        strMsg = "No existen los datos solicitados";
                                        break;
                                }

                                if (strMsg != "OK")
                                {
                                    // The cursor is reset before the message box because the
                                    // finally block runs only after the dialog closes and the
                                    // method returns.
                                    Cursor = Cursors.Default;
                                    // The message uses the 'Oblevan' caption and includes strMsg,
                                    // which already carries the code number for each listed code.
                                    MessageBox.Show("La 'Persona' seleccionada " + item_w.sPaterno + " " + item_w.sMaterno + ", " + item_w.sNombres + "; No se pudo completar la consulta a OBLEVAN : " + strMsg, "Oblevan", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    return bPuedeAsociar = false;
                                }

                                // Always true here, because every other code has already returned.
                                if (strMsg == "OK")
                                {
                                    // The audit record has two halves. Fields ending in MEd
                                    // describe the minor from this form's state, and fields ending
                                    // in Acomp come from the companion copy made at the start.
                                    AcompananteMovMigraDetalle oACM_Insertar = new AcompananteMovMigraDetalle();

                                    oACM_Insertar.sIdMovMigratorioMEd = null;
                                    // The dependency, movement type, country, transport and module
                                    // values are the form's current fields, taken as they stand at
                                    // the moment of the check.
                                    oACM_Insertar.sIdDependenciaMEd = sDependenciaDigita;
                                    oACM_Insertar.sTipoMovMEd = sTipoMovimiento;
                                    oACM_Insertar.sIdPaisMovMEd = sPaisMovimiento;
                                    oACM_Insertar.sIdViaTransporteMEd = sIdViaTransporte_Env;
                                    oACM_Insertar.sIdModuloDigitaMEd = sIdModuloDigita_Env;
                                    // The link type comes from the companion row, although it is
                                    // stored on the MEd side of the record.
                                    oACM_Insertar.nIdTipoVinculoMEd = acompananteMovMigraDetalle.nIdTipoVinculo;
                                    oACM_Insertar.bAvisoMostrar = true;
                                    oACM_Insertar.bPersonaNuevaMEd = bChkNewPersPer_Env;
                                    // When bChkNewPersPer_Env is true, the minor's person id is
                                    // sent as null. Otherwise the form field uIdPersona is sent.
                                    if (bChkNewPersPer_Env)
                                    { oACM_Insertar.uIdPersonaMEd = null; }
                                    else
                                    { oACM_Insertar.uIdPersonaMEd = uIdPersona; }

                                    // NewPersMeEd_Env must be set on both paths. A null value
                                    // throws here, and the catch below reports it and blocks the
                                    // association.
                                    oACM_Insertar.sIdDocMEd = NewPersMeEd_Env.IdDocIdentidad;
                                    oACM_Insertar.sNumDocMEd = NewPersMeEd_Env.NumDocIdentidad;
                                    oACM_Insertar.sPaternoMEd = NewPersMeEd_Env.ApellidoPaterno;
                                    oACM_Insertar.sMaternoMEd = NewPersMeEd_Env.ApellidoMaterno;
                                    oACM_Insertar.sNombresMEd = NewPersMeEd_Env.Nombre;
                                    oACM_Insertar.dFechaNacMEd = NewPersMeEd_Env.FechaNacimiento;
                                    oACM_Insertar.sSexoMEd = NewPersMeEd_Env.Sexo;
                                    oACM_Insertar.sIdPaisNacionMEd = NewPersMeEd_Env.IdPaisNacionalidad;
                                    // The companion fields come from the copy, which holds the
                                    // same values item_w had when the method was called.
                                    oACM_Insertar.sIdMovMigratorioAcomp = acompananteMovMigraDetalle.sIdMovMigratorio;
                                    oACM_Insertar.uIdPersonaAcomp = acompananteMovMigraDetalle.uIdPersona;
                                    oACM_Insertar.sIdDocAcomp = acompananteMovMigraDetalle.sIdDocumento;
                                    oACM_Insertar.sNumDocAcomp = acompananteMovMigraDetalle.sNumeroDoc;
                                    oACM_Insertar.sPaternoAcomp = acompananteMovMigraDetalle.sPaterno;
                                    oACM_Insertar.sMaternoAcomp = acompananteMovMigraDetalle.sMaterno;
                                    oACM_Insertar.sNombresAcomp = acompananteMovMigraDetalle.sNombres;
                                    oACM_Insertar.dFechaNacAcomp = acompananteMovMigraDetalle.dFechaNacimiento;
                                    oACM_Insertar.sSexoAcomp = acompananteMovMigraDetalle.sSexo;
                                    oACM_Insertar.sIdPaisNacionAcomp = acompananteMovMigraDetalle.sIdPaisNacionalidad;
                                    // The contract fields for the other verification flows are set
                                    // to null or false. Only the individual-query fields
                                    // (bPerOblevanIndiv) carry registry data.
                                    oACM_Insertar.bAcompOblevan = false;
                                    oACM_Insertar.sIdDocAcompOblevan = null;
                                    oACM_Insertar.sNumDocAcompOblevan = null;
                                    oACM_Insertar.sPaternoAcompOblevan = null;
                                    oACM_Insertar.sMaternoAcompOblevan = null;
                                    oACM_Insertar.sApeCasadaAcompOblevan = null;
                                    oACM_Insertar.sNombresAcompOblevan = null;
                                    oACM_Insertar.sFechaNacAcompOblevan = null;
                                    oACM_Insertar.sSexoAcompOblevan = null;
                                    oACM_Insertar.sIdDocAcompOblevan_PdM = null;
                                    oACM_Insertar.sNumDocAcompOblevan_PdM = null;
                                    oACM_Insertar.sPaternoAcompOblevan_PdM = null;
                                    oACM_Insertar.sMaternoAcompOblevan_PdM = null;
                                    oACM_Insertar.sApeCasadaAcompOblevan_PdM = null;
                                    oACM_Insertar.sNombresAcompOblevan_PdM = null;
                                    oACM_Insertar.bSimPeruanoAcomp = false;
                                    oACM_Insertar.sNombresSimPeruano = null;
                                    oACM_Insertar.bPerOblevanIndiv = true;
                                    // obPersonaOblevan cannot be null at this point, because a null
                                    // result already returned earlier. The else branch is kept as
                                    // shown.
                                    if (obPersonaOblevan != null)
                                    {
                                        // Registry values are copied as the service returned them,
                                        // with no trimming and no comparison against the
                                        // companion's stored names.
                                        oACM_Insertar.sNumDocPerOblevanIndiv = obPersonaOblevan.DniConsulta;
                                        oACM_Insertar.sPaternoPerOblevanIndiv = obPersonaOblevan.AppPaterno;
                                        oACM_Insertar.sMaternoPerOblevanIndiv = obPersonaOblevan.AppMaterno;
                                        oACM_Insertar.sApeCasadaPerOblevanIndiv = obPersonaOblevan.AppCasada;
                                        oACM_Insertar.sNombresPerOblevanIndiv = obPersonaOblevan.Nombres;
                                        oACM_Insertar.sFechaNacPerOblevanIndiv = obPersonaOblevan.FechaNacimiento;
                                        oACM_Insertar.sSexoPerOblevanIndiv = obPersonaOblevan.Sexo;
                                    }
                                    else
                                    {
                                        oACM_Insertar.sNumDocPerOblevanIndiv = null;
                                        oACM_Insertar.sPaternoPerOblevanIndiv = null;
                                        oACM_Insertar.sMaternoPerOblevanIndiv = null;
                                        oACM_Insertar.sApeCasadaPerOblevanIndiv = null;
                                        oACM_Insertar.sNombresPerOblevanIndiv = null;
                                        oACM_Insertar.sFechaNacPerOblevanIndiv = null;
                                        oACM_Insertar.sSexoPerOblevanIndiv = null;
                                    }

                                    // The audit entry is written before bPuedeAsociar is set to true. If
                                    // this insert throws, the catch below shows the error, and
                                    // bPuedeAsociar is set to false.
                                    Globales.ServicioRemoto.Insert_Audit_Acomp_Detalle_MovMig(oACM_Insertar);

                                    bPuedeAsociar = true;
                                }
                            }
                            catch (System.Exception ex)
                            {
                                // This catch covers both the query and the insert. It shows the
                                // full exception text and blocks the association.
                                MessageBox.Show("Error : " + ex, "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                // The catch sets false instead of returning. Control then passes
                                // through finally and reaches the final return, which gives false.
                                bPuedeAsociar = false;
                            }
                            finally
                            {
                                Cursor = Cursors.Default;
                            }
                        }
                        else
                        {
                            // Only button 'A' shows the contingency notice; 'F', or any other
                            // value, allows the association without a message. The form fields
                            // cleared on the query path keep their earlier values here.
                            if (sTipoBoton == "A")
                            {
                                MessageBox.Show(" El Servicio de OBLEVAN no está Disponible, y se activó la Contingencia de OBLEVAN", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            bPuedeAsociar = true;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Covers the copy, the person read, the passport read and the document-list read,
                // plus any failure outside the inner query block. The exception goes to
                // SimException.LanzarError, and the method returns bPuedeAsociar only if that call
                // comes back.
                SimException.LanzarError(ex);
            }
            // Reached by non-Peruvian companions, by the contingency path, after a successful
            // audit insert, and after the inner catch.
            return bPuedeAsociar;
        }
    }
}
