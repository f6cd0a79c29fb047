/*
 * For a companion picked from the list, works out a DNI number and queries the OBLEVAN service
 * with it. The result is stored in the form's fields rather than returned. The work is done only
 * when the companion's nationality is "PER". The DNI comes from one of three sources: the DNI
 * linked to a Peruvian passport, the companion's own DNI document, or the single active DNI in the
 * person's document list. A successful query fills the father, mother or other-guardian slot
 * chosen by the bond type, and writes an audit record built from both the calling form's fields
 * and the response. If the service is in contingency mode, or no DNI can be found, only a notice
 * and the value 2 are stored in that bond's slot.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Security.Cryptography;

using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;

namespace Torbeto.Sim.Interfaz.Comun.ControlMovMigra
{
    public partial class FrmListaAcompananteCmp : Form
    {
        //**  ------------------------------  Inicio  ------------------------------  **//

        //' Modificacion : 1er metodo  - 17/12/2021
        //' Busca datos OBLEVAN de la persona seleccionada en la LISTA DE ACOMPAÑANTES
        //' O REALIZA UNA BUSQUEDA POR CONTINGENCIA (SIN OBLEVAN)
        private void Buscar_Oblevan_Individual(AcompananteMovMigraDetalle item_w)
        {
            // Working copy of the selected row, tagged with sTipo "01". The bond-type branches
            // store this copy, and it supplies the companion columns of the audit record. Only the
            // fields copied below carry data from item_w.
            AcompananteMovMigraDetalle Oinp_AcompMD = new AcompananteMovMigraDetalle();
            Oinp_AcompMD.sTipo = "01";
            Oinp_AcompMD.uIdPersona = item_w.uIdPersona;
            Oinp_AcompMD.nIdTipoVinculo = item_w.nIdTipoVinculo;
            Oinp_AcompMD.sIdPaisNacionalidad = item_w.sIdPaisNacionalidad;
            Oinp_AcompMD.sPaterno = item_w.sPaterno;
            Oinp_AcompMD.sMaterno = item_w.sMaterno;
            Oinp_AcompMD.sNombres = item_w.sNombres;
            Oinp_AcompMD.dFechaNacimiento = item_w.dFechaNacimiento;
            Oinp_AcompMD.sSexo = item_w.sSexo;
            Oinp_AcompMD.nIdCalidad = item_w.nIdCalidad;
            Oinp_AcompMD.sIdDocumento = item_w.sIdDocumento;
            Oinp_AcompMD.sNumeroDoc = item_w.sNumeroDoc;

            //' RECARGAR LA PERSONA SELECCIONADA EN LA LISTA DE ACOMPAÑANTES - 03/05/2021
            Globales.ServicioRemoto.PersonaLeer(item_w.uIdPersona);

            //' IMPORTANTE : SI EL PAIS ES PERU Y EL PASAPORTE, REALIZAR LA BUSQUEDA DEL DNI EN DOCPERSONA
            if (Oinp_AcompMD.sIdPaisNacionalidad == "PER")  //' Pais de Origen
            {
                // An empty string means no DNI has been resolved yet. Case 3 and the final branch
                // both test sDNI against "", not null.
                string sDNI = "";
                Pasaporte pasaporte = null;

                //' Caso 1 : SI el Documento de Ubicacion de la Persona de Entrada es Pasaporte, y su nacionalidad es Peruana, 
                //' obtener el DNI asociado al pasaporte.
                if (item_w.sIdDocumento == "PAS")
                {
                    // Each way the passport lookup can fail shows the same error and returns.
                    // These failures are a null record, a linked document that is not "DNI", a
                    // null number, or a number of the wrong length. They all return before any
                    // Memoria field or notice is reset, so values left by an earlier call stay in
                    // place.
                    pasaporte = Globales.ServicioRemoto.PasaporteLeer(item_w.sNumeroDoc);
                    if (pasaporte != null)
                    {
                        if (pasaporte.IdDocumento == "DNI")
                        {
                            if (pasaporte.NumeroDocumento != null)
                            {
                                // The length test uses the trimmed number, but sDNI gets the value
                                // as stored. For example, "12345678" passes the test, while
                                // "1234567" (seven characters) or "" goes to the error below.
                                if (pasaporte.NumeroDocumento.Trim() != "" && pasaporte.NumeroDocumento.Trim().Length == 8)
                                {
                                    sDNI = pasaporte.NumeroDocumento;
                                }
                                else
                                {
                                    MessageBox.Show("La persona seleccionada como 'Acompañante' con pasaporte peruano " + item_w.sNumeroDoc + " no tiene DNI asociado en nuestra base de datos. Verifique el documento de viaje antes de continuar.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return;
                                }
                            }
                            else
                            {
                                MessageBox.Show("La persona seleccionada como 'Acompañante' con pasaporte peruano " + item_w.sNumeroDoc + " no tiene DNI asociado en nuestra base de datos. Verifique el documento de viaje antes de continuar.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                        }
                        else
                        {
                            MessageBox.Show("La persona seleccionada como 'Acompañante' con pasaporte peruano " + item_w.sNumeroDoc + " no tiene DNI asociado en nuestra base de datos. Verifique el documento de viaje antes de continuar.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                    }
                    else
                    {
                        MessageBox.Show("La persona seleccionada como 'Acompañante' con pasaporte peruano " + item_w.sNumeroDoc + " no tiene DNI asociado en nuestra base de datos. Verifique el documento de viaje antes de continuar.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }

                //' Caso 2 : SI el Documento de Ubicacion de la Persona de Entrada es DNI, y su nacionalidad es Peruana, obtener el DNI 
                if (item_w.sIdDocumento == "DNI")
                {
                    // A DNI document supplies its number directly, with no check on length or
                    // digits. If that number is "", Case 3 below still runs and searches the
                    // document list.
                    sDNI = item_w.sNumeroDoc;
                }                

                //' Caso 3 : Buscar si en DOCPERSONA existe el DNI
                if (sDNI == "")
                {
                    List<DocPersona> lstDocumentoPersona = null;
                    // Case 3 runs only when neither the passport nor the DNI document gave a
                    // number, for example when the document type is something else.
                    lstDocumentoPersona = Globales.ServicioRemoto.DocumentoPersonaListarPorPersona(item_w.uIdPersona);

                    //' Si el encontrado en DOCPERSONA es solo uno conteniendo la condicion,
                    //' se continua con el alogirmo para realizar la consulta oblevan con el DNI encontrado (En 2 partes)
                    int nCantidad_Nro_Docs_Enc = 0;
                    // This first pass only counts candidates. A candidate is a DNI entry that is
                    // active, is eight characters long after trimming, and parses as an int. For
                    // example, one active "12345678" plus one inactive DNI gives a count of 1. Two
                    // active DNIs, "12345678" and "87654321", give a count of 2.
                    foreach (DocPersona item in lstDocumentoPersona)
                    {
                        if (item.IdDocumento == "DNI" && item.Activo == true && item.Numero.Trim().Length == 8)
                        {
                            int iValordNI = 0;
                            if (int.TryParse(item.Numero, out iValordNI))
                            {
                                nCantidad_Nro_Docs_Enc += 1;
                            }
                        }
                    }

                    // A DNI is taken only when the count is exactly one. With zero candidates, or
                    // two or more, sDNI stays "" and the method ends in the no-DNI branch below.
                    if (nCantidad_Nro_Docs_Enc < 2)
                    {                        

                        //' Solo un DNI encontrado, trata de obtenerlo
                        if (nCantidad_Nro_Docs_Enc == 1)
                        {
                            // The second pass applies the same test and takes the first match.
                            // Since the count is one, that is the only candidate. The number is
                            // kept untrimmed.
                            foreach (DocPersona item in lstDocumentoPersona)
                            {
                                if (item.IdDocumento == "DNI" && item.Activo == true && item.Numero.Trim().Length == 8)
                                {
                                    int iValordNI = 0;
                                    if (int.TryParse(item.Numero, out iValordNI))
                                    {
                                        sDNI = item.Numero;
                                        break;
                                    }
                                }
                            }
                        }

                    }

                }

                //' VALIDACION PARA DE REINTENTO DE ERROR POR MENSAJERIA Y OTROS.
                if (sDNI != "")
                {

                    // When bOblevanMQ_Env is true, the registry query is skipped and contingency
                    // mode is recorded instead. The query runs only once here, with no retry.
                    if (bOblevanMQ_Env != true)
                    {
                        //' Un intento de Consulta
                        string nu_DocIdentidad = sDNI;

                        // The try block covers the query, the reading of its response and the
                        // audit insert. Any exception in these steps ends in the message box in
                        // the catch, and the finally block restores the cursor on every way out,
                        // including the early returns.
                        try
                        {
                            // Builds an identity from the current user and station. Its DNI
                            // property is passed as the second argument of the query, next to the
                            // companion's DNI.
                            PersonaIdentifica pidentifica = new PersonaIdentifica(Globales.UsuarioActual, Globales.EstacionActual);
                            WsPersonaOblevanII oblevanPersonaII = new WsPersonaOblevanII();

                            // The wait cursor stays on until the finally block, or the error path
                            // below, sets it back to the default.
                            this.Cursor = Cursors.WaitCursor;

                            string s;
                            // The query gives back the person data and, through s, a message from
                            // the service. The checks below look at s first and only then at the
                            // returned object.
                            oblevanPersonaII = Globales.ServicioRemoto.ConsultaDatosOblevanVisita(nu_DocIdentidad, pidentifica.DNI, pidentifica, out s);
                            //Reinicia Globales de la Respuesta de Oblevan Individual  - Metodo 1
                            sm_Rpta_Oblevan_Për_Indiv_aviso = "";

                            //Reinicia Locales de la Persona OBLEVAN - Metodo 1
                            Memoria_Localizable_Persona_Acomp_33_Indv = 0;
                            // These resets run only after the query has returned. If the call
                            // throws, the notice and both flags keep their earlier values.
                            Memoria_Fallecido_Indiv = 0;

                            // Any message in s wins over returned data: the notice is stored, flag
                            // _33 is set to 1, and the method stops before any audit. A null s
                            // also takes this branch, since null compares unequal to "".
                            if (s != "")
                            {
                                sm_Rpta_Oblevan_Për_Indiv_aviso = "Respuesta de OBLEVAN de la 'Persona' seleccionada: " + s;
                                Memoria_Localizable_Persona_Acomp_33_Indv = 1;
                                return;
                            }

                            // A null response is treated as "no match for this DNI". It sets flag
                            // _33 to 1 and returns without an audit record.
                            if (oblevanPersonaII == null)
                            {
                                sm_Rpta_Oblevan_Për_Indiv_aviso = "El DNI de la 'Persona' seleccionada N°. " + nu_DocIdentidad.ToString() + " consultado no ha encontrado coincidencias en OBLEVAN";
                                Memoria_Localizable_Persona_Acomp_33_Indv = 1;

                                return;
                            }
                            // A response with no DniConsulta counts as no match too, with the same
                            // notice and flag as a null response.
                            if (oblevanPersonaII.DniConsulta == null)
                            {
                                sm_Rpta_Oblevan_Për_Indiv_aviso = "El DNI de la 'Persona' seleccionada N°. " + nu_DocIdentidad.ToString() + " consultado no ha encontrado coincidencias en OBLEVAN";
                                Memoria_Localizable_Persona_Acomp_33_Indv = 1;

                                return;
                            }

                            // Restriccion "A" and "04" both mark the person as deceased. Unlike
                            // "3", they do not return. If the code is "0000", the deceased notice
                            // stays and the audit record is still written. Any other code replaces
                            // the notice with the error text.
                            if (oblevanPersonaII.Restriccion == "A")
                            {
                                sm_Rpta_Oblevan_Për_Indiv_aviso = "La 'Persona' seleccionada de acuerdo a OBLEVAN está registrado(a) como FALLECIDO(A)";
                                Memoria_Localizable_Persona_Acomp_33_Indv = 1;
                                Memoria_Fallecido_Indiv = 1;
                            }
                            if (oblevanPersonaII.Restriccion == "04")
                            {
                                sm_Rpta_Oblevan_Për_Indiv_aviso = "La 'Persona' seleccionada de acuerdo a OBLEVAN está registrado(a) como FALLECIDO(A)";
                                Memoria_Localizable_Persona_Acomp_33_Indv = 1;
                                Memoria_Fallecido_Indiv = 1;
                            }
                            // A person declared judicially absent stops the flow here. The notice
                            // is stored, flag _33 is 1, and no bond slot is filled and no audit
                            // record is written.
                            if (oblevanPersonaII.Restriccion == "3")
                            {
                                sm_Rpta_Oblevan_Për_Indiv_aviso = "La 'Persona' seleccionada no puede ser una persona Declarada Judicialmente Ausente";
                                Memoria_Localizable_Persona_Acomp_33_Indv = 1;
                                
                                return;
                            }

                            //CODIGOS DE ERRORES
                            string sResultado = "";
                            // Codigo is trimmed before matching, so " 0000 " counts as success. A
                            // null Codigo would throw here and end in the catch's message box.
                            switch (oblevanPersonaII.Codigo.Trim())
                            {
                                // Only "0000" maps to "OK". Every other value, listed or not,
                                // becomes an error text, and the test after the switch turns that
                                // text into an early return.
                                case "0000":
                                    sResultado = "OK";
                                    break;
                                case "5002":
                                    sResultado = "Código '5002' - Versión inválida";
                                    break;
                                case "5003":
                                    sResultado = "Código '5003' - Longitud de cabecera inválida";
                                    break;
                                case "5004":
                                    sResultado = "Código '5004' - Caracteres de verificación incorrectos";
                                    break;
                                case "5008":
                                    sResultado = "Código '5008' - Servidor no válido";
                                    break;
                                case "5009":
                                    sResultado = "Código '5009' - Tipo de consulta inválido";
                                    break;
                                case "5010":
                                    sResultado = "Código '5010' - Tipo de consulta no permitida";
                                    break;
                                case "5011":
                                    sResultado = "Código '5011' - No se ha ingresado subtipo de consulta";
                                    break;
                                case "5020":
                                    sResultado = "Código '5020' - No existe la empresa ingresada para usar el servicio";
                                    break;
                                case "5021":
                                    sResultado = "Código '5021' - La empresa registrada no está habilitada para usar el servicio";
                                    break;
                                case "5030":
                                    sResultado = "Código '5030' - El usuario final de consulta ingresado no es válido";
                                    break;
                                case "5031":
                                    sResultado = "Código '5031' - No se tiene información solicitada del usuario ingresado";
                                    break;
                                case "5032":
                                    sResultado = "Código '5032' - El DNI no puede realizar consultas por encontrarse cancelado en el RUIPN";
                                    break;
                                case "5033":
                                    sResultado = "Código '5033' - El DNI no puede realizar consultas por encontrarse restringido en el RUIPN";
                                    break;
                                case "5034":
                                    sResultado = "Código '5034' - El DNI no puede realizar consultas por encontrarse observado en el RUIPN";
                                    break;
                                case "5036":
                                    sResultado = "Código '5036' - El DNI se encuentra con baja temporal en el servicio";
                                    break;
                                case "5037":
                                    sResultado = "Código '5037' - El DNI se encuentra con baja definitiva en el servicio";
                                    break;
                                case "5100":
                                    sResultado = "Código '5100' - Longitud de trama de consulta inválida";
                                    break;
                                case "5101":
                                    sResultado = "Código '5101' - Error en número de coincidencias solicitadas o inicio de grupo";
                                    break;
                                case "5102":
                                    sResultado = "Código '5102' - Coincidencias superan el límite establecido";
                                    break;
                                case "5103":
                                    sResultado = "Código '5103' - Error en base de datos";
                                    break;
                                case "5104":
                                    sResultado = "Código '5104' - No se encontró información de la estructura solicitada";
                                    break;
                                case "5105":
                                    sResultado = "Código '5105' - No se encontró los campos a mostrar para la estructura solicitada";
                                    break;
                                case "5108":
                                    sResultado = "Código '5108' - Carácter ingresado en apellido paterno es inválido";
                                    break;
                                case "5109":
                                    sResultado = "Código '5109' - Carácter ingresado en apellido materno es inválido";
                                    break;
                                case "5110":
                                    sResultado = "Código '5110' - Carácter ingresado en nombres es inválido";
                                    break;
                                case "5111":
                                    sResultado = "Código '5111' - El DNI solicitado se encuentra cancelado en el archivo magnético del RUIPN";
                                    break;
                                case "5112":
                                    sResultado = "Código '5112' - El DNI solicitado se encuentra restringido en el archivo magnético del RUIPN";
                                    break;
                                case "5113":
                                    sResultado = "Código '5113' - El DNI solicitado se encuentra observado en el archivo magnético del RUIPN";
                                    break;
                                case "5114":
                                    sResultado = "Código '5114' - El DNI ingresado no es válido";
                                    break;
                                case "5150":
                                    sResultado = "Código '5150' - No ha ingresado tipo de vínculo correcto";
                                    break;
                                case "5151":
                                    sResultado = "Código '5151' - El DNI enviado no tiene el vínculo de PADRE con el DNI del menor";
                                    break;
                                case "5152":
                                    sResultado = "Código '5152' - El DNI enviado no tiene el vínculo de MADRE con el DNI del menor";
                                    break;
                                case "5153":
                                    sResultado = "Código '5153' - El DNI enviado no tiene el vínculo de APODERADO con el DNI del menor";
                                    break;
                                case "5200":
                                    sResultado = "Código '5200' - No existen los datos solicitados";
                                    break;
                                // Any code not listed above gets this generic text, which, unlike
                                // the listed cases, carries no code number.
                                default:
                                    sResultado = "No existen los datos solicitados";
                                    break;
                            }

                            // Error path: the notice gets the mapped text after a fixed prefix,
                            // and flag _33 is set to 1. The method returns before any bond slot is
                            // filled or audit record is written.
                            if (sResultado != "OK")
                            {
                                this.Cursor = Cursors.Default;                                
                                sm_Rpta_Oblevan_Për_Indiv_aviso = "A la 'Persona' seleccionada, No se pudo completar la consulta a OBLEVAN : " + sResultado;
                                Memoria_Localizable_Persona_Acomp_33_Indv = 1;

                                return;
                            }

                            if (sResultado == "OK")
                            {
                                //' Seteo de Resultado de OBLEVAN en modo auditoria de la Visita - Metodo 1
                                //PADRE
                                if (Oinp_AcompMD.nIdTipoVinculo == (int)ETipoVinculo.PADRE)
                                {
                                    //Reinicia Globales - Metodo 1
                                    Memoria_xPersona_Pat_Acomp_Indv_30 = null;
                                    // Father slot. Everything in this slot is cleared first and
                                    // then filled from this response, so nothing from an earlier
                                    // companion stays. The slot's Localizable flag goes from 0 to
                                    // 1 only at the end.
                                    Memoria_oAcompanante_Pat_Acomp_Indv_30 = null;
                                    Memoria_Pat_Acomp_Indv_30_FechNac = "";

                                    Memoria_Pat_Acomp_Indv_30_TipoVinculo = 0;                                              
                                    Memoria_Pat_Acomp_Indv_30_AviPrincipal = "";

                                    Memoria_Pat_Acomp_Indv_30_DatosDNIHijos = 1;

                                    //Reinicia Locales - Metodo 1
                                    Memoria_Localizable_Pat_Acomp_30_Indv = 0;

                                    //seteando por metodo 1; fecha nac
                                    Memoria_xPersona_Pat_Acomp_Indv_30 = oblevanPersonaII;
                                    // FechaNacimiento is parsed with the current culture. The
                                    // formatted value keeps its first ten characters. For example,
                                    // a culture that writes day, month and year as two, two and
                                    // four digits gives "dd/MM/yyyy" followed by the time, and the
                                    // cut leaves just the date.
                                    DateTime date = Convert.ToDateTime(oblevanPersonaII.FechaNacimiento);
                                    Memoria_Pat_Acomp_Indv_30_FechNac = Convert.ToString(date.Date).Substring(0, 10);

                                    Memoria_oAcompanante_Pat_Acomp_Indv_30 = Oinp_AcompMD;

                                    //Setea datos generales
                                    Memoria_Pat_Acomp_Indv_30_TipoVinculo = (int)ETipoVinculo.PADRE;                                    
                                    
                                    Memoria_Pat_Acomp_Indv_30_DatosDNIHijos = 1;

                                    Memoria_Localizable_Pat_Acomp_30_Indv = 1;

                                }
                                //MADRE
                                if (Oinp_AcompMD.nIdTipoVinculo == (int)ETipoVinculo.MADRE)
                                {
                                    //Reinicia Globales - Metodo 1
                                    Memoria_xPersona_Mat_Acomp_Indv_31 = null;
                                    // Mother slot, filled with the same clear-then-fill sequence
                                    // and the same ten-character birth date as the father slot.
                                    Memoria_oAcompanante_Mat_Acomp_Indv_31 = null;
                                    Memoria_Mat_Acomp_Indv_31_FechNac = "";
                                    
                                    Memoria_Mat_Acomp_Indv_31_TipoVinculo = 0;                                   
                                    Memoria_Mat_Acomp_Indv_31_AviPrincipal = "";                                    

                                    Memoria_Mat_Acomp_Indv_31_DatosDNIHijos = 1;

                                    //Reinicia Locales - Metodo 1
                                    Memoria_Localizable_Mat_Acomp_31_Indv = 0;

                                    //seteando por metodo 1
                                    Memoria_xPersona_Mat_Acomp_Indv_31 = oblevanPersonaII; 
                                    DateTime date = Convert.ToDateTime(oblevanPersonaII.FechaNacimiento);
                                    Memoria_Mat_Acomp_Indv_31_FechNac = Convert.ToString(date.Date).Substring(0, 10);

                                    Memoria_oAcompanante_Mat_Acomp_Indv_31 = Oinp_AcompMD;
                                    
                                    //Setea datos generales
                                    Memoria_Mat_Acomp_Indv_31_TipoVinculo = (int)ETipoVinculo.MADRE;                                    
                                    Memoria_Mat_Acomp_Indv_31_DatosDNIHijos = 1;

                                    Memoria_Localizable_Mat_Acomp_31_Indv = 1;
                                }
                                //OTROS APODERADOS
                                if (Oinp_AcompMD.nIdTipoVinculo == (int)ETipoVinculo.OTROS_APODERADOS || Oinp_AcompMD.nIdTipoVinculo == (int)ETipoVinculo.APODERADO)
                                {
                                    //Reinicia Globales - Metodo 1
                                    Memoria_xPersona_OtrosApod_Acomp_Indv_32 = null;
                                    // One slot serves both OTROS_APODERADOS and APODERADO. It
                                    // stores the companion's actual bond type rather than a fixed
                                    // value, so later readers can tell the two apart. A bond type
                                    // matching none of the three slots fills no slot, but the
                                    // audit record is still written.
                                    Memoria_oAcompanante_Mat_Acomp_Indv_32 = null;
                                    Memoria_OtrosApod_Acomp_Indv_32_FechNac = "";

                                    Memoria_OtrosApod_Acomp_Indv_32_TipoVinculo = 0;     
                                    Memoria_OtrosApod_Acomp_Indv_32_AviPrincipal = "";

                                    
                                    Memoria_Pat_Acomp_Indv_32_DatosDNIHijos = 1;

                                    //Reinicia Locales - Metodo 1
                                    Memoria_Localizable_OtrosApod_Acomp_32_Indv = 0;

                                    //seteando por metodo 1
                                    Memoria_xPersona_OtrosApod_Acomp_Indv_32 = oblevanPersonaII;
                                    DateTime date = Convert.ToDateTime(oblevanPersonaII.FechaNacimiento);
                                    Memoria_OtrosApod_Acomp_Indv_32_FechNac = Convert.ToString(date.Date).Substring(0, 10);

                                    Memoria_oAcompanante_Mat_Acomp_Indv_32 = Oinp_AcompMD;
                                    
                                    //Setea datos generales
                                    Memoria_OtrosApod_Acomp_Indv_32_TipoVinculo = Oinp_AcompMD.nIdTipoVinculo;
                                     
                                    Memoria_Pat_Acomp_Indv_32_DatosDNIHijos = 1;

                                    Memoria_Localizable_OtrosApod_Acomp_32_Indv = 1;
                                }
                                //PRIMERO insertamos los datos metodo 2 en estructura del Acompañante : - 'AUDITORIA DEL ACOMPAÑANTE en MOV.MIGRA DET - Metodo 1 - 17/12/2021- 
                                AcompananteMovMigraDetalle okAcompMD = new AcompananteMovMigraDetalle();

                                //COLUMNAS GENERALES
                                okAcompMD.sIdMovMigratorioMEd = null;
                                // These general columns come from fields that the calling form
                                // sets on this form before the search runs. sIdMovMigratorioMEd is
                                // left null.
                                okAcompMD.sIdDependenciaMEd = sDependenciaDigita; //se envia desde el formulario qu elo llama
                                okAcompMD.sTipoMovMEd = sTipoMovimiento; //se envia desde el formulario qu elo llama
                                okAcompMD.sIdPaisMovMEd = sPaisMovimiento; //se envia desde el formulario qu elo llama
                                okAcompMD.sIdViaTransporteMEd = sIdViaTransporte_Env; //se envia desde el formulario qu elo llama
                                okAcompMD.sIdModuloDigitaMEd = sIdModuloDigita_Env; //se envia desde el formulario qu elo llama
                                okAcompMD.nIdTipoVinculoMEd = Oinp_AcompMD.nIdTipoVinculo;

                                //PO DEFECTO
                                okAcompMD.bAvisoMostrar = true;

                                //VAN POR CONDICION 
                                okAcompMD.bPersonaNuevaMEd = bChkNewPersPer_Env;
                                // For a new person the person id is left null. Otherwise it is
                                // taken from the form's uIdPersona field.
                                if (bChkNewPersPer_Env == true)
                                {
                                    okAcompMD.uIdPersonaMEd = null;
                                }
                                else
                                {
                                    okAcompMD.uIdPersonaMEd = uIdPersona; //selecciona del datagrid de matches "modulo estadistica"
                                }

                                //PERSONA
                                okAcompMD.sIdDocMEd = NewPersMeEd_Env.IdDocIdentidad;
                                // The person columns come from NewPersMeEd_Env, which the calling
                                // form supplies, not from the OBLEVAN response.
                                okAcompMD.sNumDocMEd = NewPersMeEd_Env.NumDocIdentidad;
                                okAcompMD.sPaternoMEd = NewPersMeEd_Env.ApellidoPaterno;
                                okAcompMD.sMaternoMEd = NewPersMeEd_Env.ApellidoMaterno;
                                okAcompMD.sNombresMEd = NewPersMeEd_Env.Nombre;
                                okAcompMD.dFechaNacMEd = NewPersMeEd_Env.FechaNacimiento;
                                okAcompMD.sSexoMEd = NewPersMeEd_Env.Sexo;
                                okAcompMD.sIdPaisNacionMEd = NewPersMeEd_Env.IdPaisNacionalidad;

                                //PO DEFECTO

                                okAcompMD.sIdMovMigratorioAcomp = Oinp_AcompMD.sIdMovMigratorio;

                                // The companion columns repeat the working copy built at the
                                // start, so they show the list row as it was selected.
                                okAcompMD.uIdPersonaAcomp = Oinp_AcompMD.uIdPersona;                                
                                okAcompMD.sIdDocAcomp = Oinp_AcompMD.sIdDocumento;
                                okAcompMD.sNumDocAcomp = Oinp_AcompMD.sNumeroDoc;
                                okAcompMD.sPaternoAcomp = Oinp_AcompMD.sPaterno;
                                okAcompMD.sMaternoAcomp = Oinp_AcompMD.sMaterno;
                                okAcompMD.sNombresAcomp = Oinp_AcompMD.sNombres;
                                okAcompMD.dFechaNacAcomp = Oinp_AcompMD.dFechaNacimiento;
                                okAcompMD.sSexoAcomp = Oinp_AcompMD.sSexo;
                                okAcompMD.sIdPaisNacionAcomp = Oinp_AcompMD.sIdPaisNacionalidad;

                                //PO DEFECTO en METODO 1
                                okAcompMD.bAcompOblevan = false;
                                // A record from this method leaves bAcompOblevan false and every
                                // companion-OBLEVAN column null, including the _PdM columns below.
                                // Only the per-person columns further down carry registry data.
                                okAcompMD.sIdDocAcompOblevan = null;
                                okAcompMD.sNumDocAcompOblevan = null;
                                okAcompMD.sPaternoAcompOblevan = null;
                                okAcompMD.sMaternoAcompOblevan = null;
                                okAcompMD.sApeCasadaAcompOblevan = null;
                                okAcompMD.sNombresAcompOblevan = null;
                                okAcompMD.sFechaNacAcompOblevan = null;
                                okAcompMD.sSexoAcompOblevan = null;
                                //por contingencia si puede
                                okAcompMD.sIdDocAcompOblevan_PdM = null;
                                okAcompMD.sNumDocAcompOblevan_PdM = null;
                                okAcompMD.sPaternoAcompOblevan_PdM = null;
                                okAcompMD.sMaternoAcompOblevan_PdM = null;
                                okAcompMD.sApeCasadaAcompOblevan_PdM = null;
                                okAcompMD.sNombresAcompOblevan_PdM = null;

                                //COLUMNAS CONTINGENCIA "SimPeruano" - PEOPLE
                                okAcompMD.bSimPeruanoAcomp = false;
                                // The SimPeruano contingency columns are set to not used: false
                                // and null.
                                okAcompMD.sNombresSimPeruano = null;

                                //UNA COLUMNA PERSONA EN VISITA
                                okAcompMD.bPerOblevanIndiv = true;

                                //CAMPOS PERSONA + OBLEVAN
                                if (oblevanPersonaII != null)
                                {
                                    // The per-person columns copy the response as received.
                                    // FechaNacimiento is kept as the service's raw string, not the
                                    // ten-character form stored in the bond slots.
                                    okAcompMD.sNumDocPerOblevanIndiv = oblevanPersonaII.DniConsulta;
                                    okAcompMD.sPaternoPerOblevanIndiv = oblevanPersonaII.AppPaterno;
                                    okAcompMD.sMaternoPerOblevanIndiv = oblevanPersonaII.AppMaterno;
                                    okAcompMD.sApeCasadaPerOblevanIndiv = oblevanPersonaII.AppCasada;
                                    okAcompMD.sNombresPerOblevanIndiv = oblevanPersonaII.Nombres;
                                    okAcompMD.sFechaNacPerOblevanIndiv = oblevanPersonaII.FechaNacimiento;
                                    okAcompMD.sSexoPerOblevanIndiv = oblevanPersonaII.Sexo;
                                }
                                else
                                {
                                    // Keeps all per-person OBLEVAN columns null when there is no
                                    // response object, so the record never mixes old and new data.
                                    okAcompMD.sNumDocPerOblevanIndiv = null;
                                    okAcompMD.sPaternoPerOblevanIndiv = null;
                                    okAcompMD.sMaternoPerOblevanIndiv = null;
                                    okAcompMD.sApeCasadaPerOblevanIndiv = null;
                                    okAcompMD.sNombresPerOblevanIndiv = null;
                                    okAcompMD.sFechaNacPerOblevanIndiv = null;
                                    okAcompMD.sSexoPerOblevanIndiv = null;
                                }


                                //AL FINALIZAR INSERTAR +-+-+-+-+-+-+-+-+-+-+-+-
                                Globales.ServicioRemoto.Insert_Audit_Acomp_Detalle_MovMig(okAcompMD);
                                
                            }

                        }
                        catch (Exception err)
                        {
                            // Concatenating the exception calls its ToString, so the box shows the
                            // exception type, message and stack trace. Flags that were reset
                            // before the failure stay reset.
                            MessageBox.Show("Error : " + err, "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        finally
                        {
                            // Restores the cursor on every way out of the try, including each
                            // early return and the catch.
                            this.Cursor = Cursors.Default;
                        }
                    }
                    else
                    {
                        //' Problema en linea de oblevan o Contingencia de oblevan

                        //' Seteo de Resultado de OBLEVAN en modo auditoria de la Visita - Metodo
                        //PADRE
                        if (Oinp_AcompMD.nIdTipoVinculo == (int)ETipoVinculo.PADRE)
                        {
                            // Contingency mode: no query and no audit record. Only the matching
                            // bond slot gets a notice and a Localizable value of 2. The per-person
                            // notice, flag _33 and the slot's other fields are left as they were.
                            Memoria_Pat_Acomp_Indv_30_AviPrincipal = "El Servicio de OBLEVAN no está Disponible, y se activó la Contingencia de OBLEVAN.";
                            Memoria_Localizable_Pat_Acomp_30_Indv = 2;
                        }
                        //MADRE
                        if (Oinp_AcompMD.nIdTipoVinculo == (int)ETipoVinculo.MADRE)
                        {
                            Memoria_Mat_Acomp_Indv_31_AviPrincipal = "El Servicio de OBLEVAN no está Disponible, y se activó la Contingencia de OBLEVAN.";
                            Memoria_Localizable_Mat_Acomp_31_Indv = 2;
                        }
                        //OTROS APODERADOS
                        if (Oinp_AcompMD.nIdTipoVinculo == (int)ETipoVinculo.OTROS_APODERADOS || Oinp_AcompMD.nIdTipoVinculo == (int)ETipoVinculo.APODERADO)
                        {
                            Memoria_OtrosApod_Acomp_Indv_32_AviPrincipal = "El Servicio de OBLEVAN no está Disponible, y se activó la Contingencia de OBLEVAN.";
                            Memoria_Localizable_OtrosApod_Acomp_32_Indv = 2;
                        }
                    }
                }
                else
                {
                    //' SI ES NULO O "" el DNI tambien
                    if (sDNI == "")
                    {
                        //PADRE
                        if (Oinp_AcompMD.nIdTipoVinculo == (int)ETipoVinculo.PADRE)
                        {
                            // No DNI was resolved, whether from the passport, the DNI document or
                            // the document list. The matching bond slot gets this notice and the
                            // value 2, the same flag value used for contingency. No query is sent
                            // and no audit record is written.
                            Memoria_Pat_Acomp_Indv_30_AviPrincipal = "La persona Acompañante seleccionada NO se encontró con un 'DNI' asociado";
                            Memoria_Localizable_Pat_Acomp_30_Indv = 2;
                            return;
                        }
                        //MADRE
                        if (Oinp_AcompMD.nIdTipoVinculo == (int)ETipoVinculo.MADRE)
                        {
                            // Mother slot, no-DNI case: same notice and value 2 as the father
                            // slot.
                            Memoria_Mat_Acomp_Indv_31_AviPrincipal = "La persona Acompañante seleccionada NO se encontró con un 'DNI' asociado";
                            Memoria_Localizable_Mat_Acomp_31_Indv = 2;
                            return;
                        }
                        //OTROS APODERADOS
                        if (Oinp_AcompMD.nIdTipoVinculo == (int)ETipoVinculo.OTROS_APODERADOS || Oinp_AcompMD.nIdTipoVinculo == (int)ETipoVinculo.APODERADO)
                        {
                            // Both guardian bond types share this no-DNI notice. A bond type
                            // outside the three slots records nothing at all.
                            Memoria_OtrosApod_Acomp_Indv_32_AviPrincipal = "La persona Acompañante seleccionada NO se encontró con un 'DNI' asociado";
                            Memoria_Localizable_OtrosApod_Acomp_32_Indv = 2;
                        }

                    }
                }

            }
        }

        //**  -------------------------------  Fin  -------------------------------  **//
    }
}
