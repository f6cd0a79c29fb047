/*
 * Decides whether a traveller chosen on this form may be linked as the companion of a minor, and
 * tells the caller with a boolean. Every refusal shows a modal dialog first. The method reads the
 * selected row and screens it by nationality and by document type against the movement type. It
 * then resolves one DNI number, from the movement's own DNI, from the passport record, or from the
 * person's document list, and sends it to the remote service unless the contingency flag
 * bOblevanMQ_Env is set. A clean answer writes an audit record that pairs the minor, taken from
 * form fields, with the companion and the returned data. The form's Cursor and three member fields
 * are shared state that the query step changes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;

namespace Torbeto.Sim.Interfaz.Comun.ControlMovMigra
{
    public partial class FrmListaAcompananteCmpExtranjero : Form
    {
        #region Mantenimiento

        /// <summary>
        /// Decides whether the selected traveller may be linked as companion of the minor and
        /// returns true when allowed. Non-Peruvian nationals pass with no checks, and so do
        /// Peruvians when registry contingency is active. tipo_boton only picks the wording of the
        /// deceased message ("A" or "F").
        /// </summary>
        private bool Buscar_Oblevan_Individual_B(AcompananteMovMigraDetalle item_w, string tipo_boton)
        {
            // sValidador is read only by the two deceased-restriction branches. Every other check
            // shows the same text whatever tipo_boton holds.
            string sValidador = "";
            sValidador = tipo_boton;
            // bOK starts as true, so any path that reaches the final return without changing it
            // accepts the companion, for example any nationality other than "PER". Every refusal
            // sets it to false and returns at once, so no later check runs after a failure.
            bool bOK = true;
            try
            {
                // Copies the selected row so that its data can fill the companion side of the
                // audit record built after a successful registry match.
                AcompananteMovMigraDetalle recordset1 = new AcompananteMovMigraDetalle();
                recordset1.sTipo = "01";
                recordset1.sIdMovMigratorio = item_w.sIdMovMigratorio;
                recordset1.uIdPersona = item_w.uIdPersona;
                recordset1.nIdTipoVinculo = item_w.nIdTipoVinculo;
                recordset1.sIdPaisNacionalidad = item_w.sIdPaisNacionalidad;
                recordset1.sPaterno = item_w.sPaterno;
                recordset1.sMaterno = item_w.sMaterno;
                recordset1.sNombres = item_w.sNombres;
                recordset1.dFechaNacimiento = item_w.dFechaNacimiento;
                recordset1.sSexo = item_w.sSexo;
                recordset1.nIdCalidad = item_w.nIdCalidad;
                recordset1.sIdDocumento = item_w.sIdDocumento;
                recordset1.sNumeroDoc = item_w.sNumeroDoc;
                Globales.ServicioRemoto.PersonaLeer(item_w.uIdPersona);

                // Only nationality "PER" is validated; any other nationality falls through and the
                // method returns true.
                if (recordset1.sIdPaisNacionalidad == "PER")
                {
                    // Allowed document types are DNI, PAS, and SLV or SF, the last two only on an
                    // "E" movement.
                    if (item_w.sIdDocumento != "DNI" && item_w.sIdDocumento != "PAS")
                    {
                        // Worked case: document "SLV" on movement "E" makes the inner test true
                        // and its negation false, so this block is skipped and the DNI lookup goes
                        // on. "SLV" on "S" enters, and so does "CE" on any movement.
                        if (!((item_w.sIdDocumento == "SLV" || item_w.sIdDocumento == "SF") && sTipoMovimiento == "E"))
                        {
                            // SLV or SF on an "S" movement gets its own message. Any other
                            // movement type that is not "E" gets the general message below.
                            if (item_w.sIdDocumento == "SLV" || item_w.sIdDocumento == "SF")
                            {
                                if (sTipoMovimiento == "S")
                                {
                                    // The name is built from the three name fields with no null
                                    // check. C# string concatenation turns a null part into an
                                    // empty string, so a missing surname only leaves extra spaces.
                                    MessageBox.Show("Atención: La persona seleccionada " +
                                        item_w.sPaterno + " " +
                                        item_w.sMaterno + ", " +
                                        item_w.sNombres + ", no se puede " +
                                        "asociar como acompañante del menor de " +
                                        "edad, por haberse registrado con el " +
                                        "tipo de documento de 'Salvoconducto' en " +
                                        "su control migratorio de 'Salida'",
                                        "Aviso", MessageBoxButtons.OK,
                                        MessageBoxIcon.Stop);
                                    // Returning here keeps the general message below from also
                                    // appearing, so this case shows exactly one dialog.
                                    bOK = false;
                                    return bOK;
                                }
                            }
                            // Reached for any other document type, such as "CE" on any movement,
                            // and for SLV or SF on a movement type other than "E" or "S". In the
                            // first case, the type test fails at the inner if and control comes
                            // straight here.
                            MessageBox.Show("Atención: La persona seleccionada " +
                                item_w.sPaterno + " " + item_w.sMaterno + ", " +
                                item_w.sNombres + ", no se puede asociar como " +
                                "acompañante del menor de edad, solamente se " +
                                "puede realizar cuando el Acompañante haya " +
                                "registrado previamente su control migratorio " +
                                "con 'DNI', 'Pasaporte' y ('Salvoconducto' sólo " +
                                "para control migratorio de 'Entrada')",
                                "Aviso", MessageBoxButtons.OK,
                                MessageBoxIcon.Stop);
                            bOK = false;
                            return bOK;
                        }
                    }

                    // sDNI_PaFind_w holds the DNI that will be sent to the service. It is filled
                    // from the passport record, from the movement's own DNI, or from the person's
                    // document list, checked in that order.
                    string sDNI_PaFind_w = "";
                    Pasaporte item_w2 = null;
                    // A passport is usable only when the passport record points to a DNI; every
                    // other outcome shows the same "no DNI" message and rejects.
                    if (item_w.sIdDocumento == "PAS")
                    {
                        // The passport is looked up by the number on the movement row. The
                        // returned record's own document type and number are what tie it to a DNI.
                        item_w2 = Globales.ServicioRemoto.PasaporteLeer(item_w.sNumeroDoc);
                        if (item_w2 != null)
                        {
                            // The comparison is exact and case-sensitive, so a linked document of
                            // any other type is refused with the same message as a missing
                            // passport.
                            if (item_w2.IdDocumento == "DNI")
                            {
                                if (item_w2.NumeroDocumento != null)
                                {
                                    // The number must be exactly 8 characters after trimming, but
                                    // it is stored as read, without the trim.
                                    if (item_w2.NumeroDocumento.Trim() != "" &&
                                        item_w2.NumeroDocumento.Trim().Length == 8)
                                    {
                                        // For example, "12345678" is kept as read, while "1234567"
                                        // trims to seven characters and goes to the else branch
                                        // below with the "no DNI" message.
                                        sDNI_PaFind_w = item_w2.NumeroDocumento;
                                    }
                                    else
                                    {
                                        // All four refusal branches of the passport path show
                                        // identical text. The user therefore sees the same dialog
                                        // for a missing passport record, a non-DNI link, a null
                                        // number and a wrong-length number.
                                        MessageBox.Show("La persona seleccionada como 'Acompañante' " +
                                            item_w.sPaterno + " " +
                                            item_w.sMaterno + ", " +
                                            item_w.sNombres + ", con pasaporte peruano " +
                                            item_w.sNumeroDoc +
                                            " no tiene DNI asociado en nuestra base de datos. " +
                                            "Verifique el documento de viaje antes de continuar.",
                                            "Aviso", MessageBoxButtons.OK,
                                            MessageBoxIcon.Stop);
                                        bOK = false;
                                        return bOK;
                                    }
                                }
                                else
                                {
                                    MessageBox.Show("La persona seleccionada como 'Acompañante' " +
                                        item_w.sPaterno + " " +
                                        item_w.sMaterno + ", " +
                                        item_w.sNombres + ", con pasaporte peruano " +
                                        item_w.sNumeroDoc +
                                        " no tiene DNI asociado en nuestra base de datos. " +
                                        "Verifique el documento de viaje antes de continuar.",
                                        "Aviso", MessageBoxButtons.OK,
                                        MessageBoxIcon.Stop);
                                    bOK = false;
                                    return bOK;
                                }
                            }
                            else
                            {
                                MessageBox.Show("La persona seleccionada como 'Acompañante' " +
                                    item_w.sPaterno + " " +
                                    item_w.sMaterno + ", " +
                                    item_w.sNombres + ", con pasaporte peruano " + item_w.sNumeroDoc +
                                    " no tiene DNI asociado en nuestra base de datos. " +
                                    "Verifique el documento de viaje antes de continuar.",
                                    "Aviso", MessageBoxButtons.OK,
                                    MessageBoxIcon.Stop);
                                bOK = false;
                                return bOK;
                            }
                        }
                        else
                        {
                            MessageBox.Show("La persona seleccionada como 'Acompañante' " +
                                item_w.sPaterno + " " +
                                item_w.sMaterno + ", " +
                                item_w.sNombres + ", con pasaporte peruano " + item_w.sNumeroDoc +
                                " no tiene DNI asociado en nuestra base de datos. " +
                                "Verifique el documento de viaje antes de continuar.",
                                "Aviso", MessageBoxButtons.OK,
                                MessageBoxIcon.Stop);
                            bOK = false;
                            return bOK;
                        }
                    }
                    // A DNI entered on the movement is used as is, with no length or digit check.
                    if (item_w.sIdDocumento == "DNI")
                    {
                        // An empty sNumeroDoc leaves the number empty, so for a DNI movement with
                        // no number the document-list lookup below also runs.
                        sDNI_PaFind_w = item_w.sNumeroDoc;
                    }
                    // The number is still empty only on the SLV or SF path, because the PAS path
                    // has either set it or already returned.
                    if (sDNI_PaFind_w == "")
                    {
                        // The list is read only when no number has been found yet. An exception
                        // from the remote call, or a null list reaching foreach, goes to the outer
                        // catch.
                        List<DocPersona> item_w3 = null;
                        item_w3 = null;
                        item_w3 =
                            Globales.ServicioRemoto.DocumentoPersonaListarPorPersona(item_w.uIdPersona);
                        int iContador_dni_001_w = 0;
                        // Counts active DNI records that are 8 characters after trimming and parse
                        // as an int. Eight digits are below int.MaxValue, so the parse cannot
                        // overflow.
                        foreach (DocPersona record_w in item_w3)
                        {
                            // Matching is exact on "DNI", so documents of any other type are
                            // skipped whatever their number.
                            if (record_w.IdDocumento == "DNI")
                            {
                                // Inactive DNI records are ignored, so a person with one active
                                // and one inactive DNI still counts as one and passes.
                                if (record_w.Activo == true)
                                {
                                    // A null Numero throws on Trim, and the outer catch handles
                                    // it.
                                    if (record_w.Numero.Trim().Length == 8)
                                    {
                                        int leer_int_001 = 0;
                                        // int.TryParse with default settings accepts surrounding
                                        // whitespace, so a padded value such as " 12345678" is
                                        // counted even though it is stored with its padding.
                                        if (int.TryParse(record_w.Numero, out leer_int_001))
                                        {
                                            // Worked case: two active 8-digit DNI records give a
                                            // count of 2 and are refused below. One active 8-digit
                                            // record and one 7-digit record give a count of 1 and
                                            // pass.
                                            iContador_dni_001_w = iContador_dni_001_w + 1;
                                        }
                                    }
                                }
                            }
                        }
                        // Exactly one qualifying DNI is used. With none, or with two or more, the
                        // companion is rejected with the "no DNI" message.
                        if (iContador_dni_001_w != 1)
                        {
                            MessageBox.Show("La persona seleccionada como 'Acompañante' " +
                                item_w.sPaterno + " " +
                                item_w.sMaterno + ", " +
                                item_w.sNombres +
                                " no tiene DNI asociado en nuestra base de datos. " +
                                "Verifique el documento de viaje antes de continuar.",
                                "Aviso", MessageBoxButtons.OK,
                                MessageBoxIcon.Stop);
                            bOK = false;
                            return bOK;
                        }
                        // Execution reaches this point only with a count of exactly one, because
                        // the check above returned for every other count.
                        if (iContador_dni_001_w < 2)
                        {
                            if (iContador_dni_001_w == 1)
                            {
                                // This second pass applies the same filter as the count, so it
                                // picks the single record found there, and break stops at it.
                                foreach (DocPersona record_w in item_w3)
                                {
                                    if (record_w.IdDocumento == "DNI")
                                    {
                                        if (record_w.Activo == true)
                                        {
                                            if (record_w.Numero.Trim().Length == 8)
                                            {
                                                int leer_int_002 = 0;
                                                if (int.TryParse(record_w.Numero, out leer_int_002))
                                                {
                                                    // The value is taken untrimmed, so any padding
                                                    // accepted by the count also reaches the registry
                                                    // query and the audit record.
                                                    sDNI_PaFind_w = record_w.Numero;
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // A number found by any of the three routes leads to the registry step. The
                    // passport and list routes have already returned false when they found none.
                    if (sDNI_PaFind_w != "")
                    {
                        // When bOblevanMQ_Env is false the registry is queried live; when it is
                        // true the contingency branch at the end is taken instead.
                        if (bOblevanMQ_Env == false)
                        {
                            // num_dni_p_w is both the number sent to the service and the number
                            // quoted in the refusal messages, so the user sees exactly what was
                            // queried.
                            string num_dni_p_w = sDNI_PaFind_w;
                            try
                            {
                                // The identity object is built from the current user and station.
                                // Its DNI is also passed on its own as the second argument of the
                                // query, next to the object itself.
                                PersonaIdentifica oIdentifica = new PersonaIdentifica(Globales.UsuarioActual, Globales.EstacionActual);
                                WsPersonaOblevanII match_oblevan_001 = new WsPersonaOblevanII();
                                // The wait cursor is restored in the finally block on every exit
                                // from this try, including the early returns.
                                Cursor = Cursors.WaitCursor;
                                string str_rpta_oblevanMQ = "";
                                // The out string carries a service-level message, and a non-empty
                                // one is handled before the response object is looked at.
                                match_oblevan_001 = Globales.ServicioRemoto.ConsultaDatosOblevanVisita(
                                    num_dni_p_w, oIdentifica.DNI, oIdentifica, out str_rpta_oblevanMQ);
                                // These member fields are cleared on every query, before any
                                // result check, so a rejected lookup also leaves them reset.
                                sm_Rpta_Oblevan_Për_Indiv_aviso = "";
                                Memoria_Localizable_Persona_Acomp_33_Indv = 0;
                                Memoria_Fallecido_Indiv = 0;

                                // A non-empty service reply rejects the companion no matter what
                                // the response object holds.
                                if (str_rpta_oblevanMQ != "")
                                {
                                    // The service text is shown exactly as received, and the wait
                                    // cursor is still set while this dialog is open. The finally
                                    // block resets the cursor after the return.
                                    MessageBox.Show(str_rpta_oblevanMQ, "Aviso", MessageBoxButtons.OK,
                                        MessageBoxIcon.Stop);
                                    bOK = false;
                                    return bOK;
                                }
                                // A null response and a null DniConsulta are both treated as "no
                                // match in OBLEVAN".
                                if (match_oblevan_001 == null)
                                {
                                    // Both no-match messages quote the queried number after "N°.",
                                    // which is num_dni_p_w, not anything returned by the service.
                                    MessageBox.Show("El DNI de la 'Persona' seleccionada " + item_w.sPaterno + " " +
                                        item_w.sMaterno + ", " + item_w.sNombres + " N°. " +
                                        num_dni_p_w + " consultado no ha encontrado coincidencias en OBLEVAN",
                                        "Aviso", MessageBoxButtons.OK,
                                        MessageBoxIcon.Stop);
                                    bOK = false;
                                    return bOK;
                                }
                                if (match_oblevan_001.DniConsulta == null)
                                {
                                    MessageBox.Show("El DNI de la 'Persona' seleccionada " +
                                        item_w.sPaterno + " " + item_w.sMaterno + ", " +
                                        item_w.sNombres + " N°. " +
                                        num_dni_p_w + " consultado no ha encontrado coincidencias en OBLEVAN",
                                        "Aviso", MessageBoxButtons.OK,
                                        MessageBoxIcon.Stop);
                                    bOK = false;
                                    return bOK;
                                }
                                // Restriction "A" and restriction "04" both mean deceased. With
                                // any tipo_boton other than "A" or "F" no message appears, but the
                                // result is still false.
                                if (match_oblevan_001.Restriccion == "A")
                                {
                                    // The two wording checks are separate ifs. "A" gives the short
                                    // text, "F" adds a line saying the registration cannot go on,
                                    // and any other value shows nothing.
                                    if (sValidador == "A")
                                    {
                                        MessageBox.Show("La persona seleccionada como Acompañante " +
                                            item_w.sPaterno + " " + item_w.sMaterno + ", " +
                                            item_w.sNombres + " con DNI " +
                                            num_dni_p_w +
                                            ", está registrado(a) como FALLECIDO(A) en OBLEVAN.",
                                            "Aviso", MessageBoxButtons.OK,
                                            MessageBoxIcon.Stop);
                                    }
                                    if (sValidador == "F")
                                    {
                                        MessageBox.Show("La persona seleccionada como Acompañante " +
                                            item_w.sPaterno + " " + item_w.sMaterno + ", " +
                                            item_w.sNombres + " con DNI " +
                                            num_dni_p_w +
                                            ", está registrado(a) como FALLECIDO(A) en OBLEVAN." +
                                            "\r\nNo es posible continuar con el proceso de Registro de Acompañante.",
                                            "Aviso", MessageBoxButtons.OK,
                                            MessageBoxIcon.Stop);
                                    }
                                    bOK = false;
                                    return bOK;
                                }
                                // This branch repeats the handling for "A" word for word, so both
                                // restriction values lead to the same dialog and the same false
                                // result.
                                if (match_oblevan_001.Restriccion == "04")
                                {
                                    if (sValidador == "A")
                                    {
                                        MessageBox.Show("La persona seleccionada como Acompañante " +
                                            item_w.sPaterno + " " + item_w.sMaterno + ", " +
                                            item_w.sNombres + " con DNI " +
                                            num_dni_p_w +
                                            ", está registrado(a) como FALLECIDO(A) en OBLEVAN.",
                                            "Aviso", MessageBoxButtons.OK,
                                            MessageBoxIcon.Stop);
                                    }
                                    if (sValidador == "F")
                                    {
                                        MessageBox.Show("La persona seleccionada como Acompañante " +
                                            item_w.sPaterno + " " + item_w.sMaterno + ", " +
                                            item_w.sNombres + " con DNI " +
                                            num_dni_p_w +
                                            ", está registrado(a) como FALLECIDO(A) en OBLEVAN." +
                                            "\r\nNo es posible continuar con el proceso de Registro de Acompañante.",
                                            "Aviso", MessageBoxButtons.OK,
                                            MessageBoxIcon.Stop);
                                    }
                                    bOK = false;
                                    return bOK;
                                }
                                // Restriction "3" (judicially declared absent) rejects the
                                // companion.
                                if (match_oblevan_001.Restriccion == "3")
                                {
                                    // Unlike the deceased checks, this message does not depend on
                                    // tipo_boton and does not quote the DNI.
                                    MessageBox.Show("La 'Persona' seleccionada " + item_w.sPaterno + " " +
                                        item_w.sMaterno + ", " + item_w.sNombres + " de acuerdo a OBLEVAN no puede estar Declarada Judicialmente Ausente",
                                        "Aviso", MessageBoxButtons.OK,
                                        MessageBoxIcon.Stop);
                                    bOK = false;
                                    return bOK;
                                }
                                // str_c_rniec holds either the marker "OK" or the text shown to
                                // the user. None of the listed texts equals "OK", so only "0000"
                                // passes the check below.
                                string str_c_rniec = "";
                                // The code is trimmed so that padded values still match. A null
                                // Codigo throws here and ends in the catch below with false.
                                switch (match_oblevan_001.Codigo.Trim())
                                {
                                    // Only "0000" lets the check pass. Listed codes get their own
                                    // text, and unknown codes get the generic text from default.
                                    case "0000":
                                        str_c_rniec = "OK";
                                        break;
                                    case "5002":
                                        str_c_rniec = "Código '5002' - Versión inválida";
                                        break;
                                    case "5003":
                                        str_c_rniec = "Código '5003' - Longitud de cabecera inválida";
                                        break;
                                    case "5004":
                                        str_c_rniec = "Código '5004' - Caracteres de verificación incorrectos";
                                        break;
                                    case "5008":
                                        str_c_rniec = "Código '5008' - Servidor no válido";
                                        break;
                                    case "5009":
                                        str_c_rniec = "Código '5009' - Tipo de consulta inválido";
                                        break;
                                    case "5010":
                                        str_c_rniec = "Código '5010' - Tipo de consulta no permitida";
                                        break;
                                    case "5011":
                                        str_c_rniec = "Código '5011' - No se ha ingresado subtipo de consulta";
                                        break;
                                    case "5020":
                                        str_c_rniec = "Código '5020' - No existe la empresa ingresada para usar el servicio";
                                        break;
                                    case "5021":
                                        str_c_rniec = "Código '5021' - La empresa registrada no está habilitada para usar el servicio";
                                        break;
                                    case "5030":
                                        str_c_rniec = "Código '5030' - El usuario final de consulta ingresado no es válido";
                                        break;
                                    case "5031":
                                        str_c_rniec = "Código '5031' - No se tiene información solicitada del usuario ingresado";
                                        break;
                                    case "5032":
                                        str_c_rniec = "Código '5032' - El DNI no puede realizar consultas por encontrarse cancelado en el RUIPN";
                                        break;
                                    case "5033":
                                        str_c_rniec = "Código '5033' - El DNI no puede realizar consultas por encontrarse restringido en el RUIPN";
                                        break;
                                    case "5034":
                                        str_c_rniec = "Código '5034' - El DNI no puede realizar consultas por encontrarse observado en el RUIPN";
                                        break;
                                    case "5036":
                                        str_c_rniec = "Código '5036' - El DNI se encuentra con baja temporal en el servicio";
                                        break;
                                    case "5037":
                                        str_c_rniec = "Código '5037' - El DNI se encuentra con baja definitiva en el servicio";
                                        break;
                                    case "5100":
                                        str_c_rniec = "Código '5100' - Longitud de trama de consulta inválida";
                                        break;
                                    case "5101":
                                        str_c_rniec = "Código '5101' - Error en número de coincidencias solicitadas o inicio de grupo";
                                        break;
                                    case "5102":
                                        str_c_rniec = "Código '5102' - Coincidencias superan el límite establecido";
                                        break;
                                    case "5103":
                                        str_c_rniec = "Código '5103' - Error en base de datos";
                                        break;
                                    case "5104":
                                        str_c_rniec = "Código '5104' - No se encontró información de la estructura solicitada";
                                        break;
                                    case "5105":
                                        str_c_rniec = "Código '5105' - No se encontró los campos a mostrar para la estructura solicitada";
                                        break;
                                    case "5108":
                                        str_c_rniec = "Código '5108' - Carácter ingresado en apellido paterno es inválido";
                                        break;
                                    case "5109":
                                        str_c_rniec = "Código '5109' - Carácter ingresado en apellido materno es inválido";
                                        break;
                                    case "5110":
                                        str_c_rniec = "Código '5110' - Carácter ingresado en nombres es inválido";
                                        break;
                                    case "5111":
                                        str_c_rniec = "Código '5111' - El DNI solicitado se encuentra cancelado en el archivo magnético del RUIPN";
                                        break;
                                    case "5112":
                                        str_c_rniec = "Código '5112' - El DNI solicitado se encuentra restringido en el archivo magnético del RUIPN";
                                        break;
                                    case "5113":
                                        str_c_rniec = "Código '5113' - El DNI solicitado se encuentra observado en el archivo magnético del RUIPN";
                                        break;
                                    case "5114":
                                        str_c_rniec = "Código '5114' - El DNI ingresado no es válido";
                                        break;
                                    case "5150":
                                        str_c_rniec = "Código '5150' - No ha ingresado tipo de vínculo correcto";
                                        break;
                                    case "5151":
                                        str_c_rniec = "Código '5151' - El DNI enviado no tiene el vínculo de PADRE con el DNI del menor";
                                        break;
                                    case "5152":
                                        str_c_rniec = "Código '5152' - El DNI enviado no tiene el vínculo de MADRE con el DNI del menor";
                                        break;
                                    case "5153":
                                        str_c_rniec = "Código '5153' - El DNI enviado no tiene el vínculo de APODERADO con el DNI del menor";
                                        break;
                                    case "5200":
                                        str_c_rniec = "Código '5200' - No existen los datos solicitados";
                                        break;
                                    default:
                                        // An unknown code shows this text without the code number,
                                        // so the dialog does not say which code came back.
                                        str_c_rniec = "No existen los datos solicitados";
                                        break;
                                }
                                // Worked case: a Codigo of " 5114 " trims to "5114" and sets the
                                // invalid-DNI text. The companion is then refused here in a dialog
                                // captioned "Oblevan".
                                if (str_c_rniec != "OK")
                                {
                                    // The cursor is reset before the dialog so that the message is
                                    // not shown under the wait cursor; finally resets it again.
                                    Cursor = Cursors.Default;
                                    MessageBox.Show("La 'Persona' seleccionada " + item_w.sPaterno + " " +
                                        item_w.sMaterno + ", " + item_w.sNombres + "; No se pudo completar la consulta a OBLEVAN : " + str_c_rniec, "Oblevan",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Stop);
                                    bOK = false;
                                    return bOK;
                                }
                                // Every value other than "OK" has already returned above, so this
                                // test always holds when reached. The audit record below is the
                                // last step before acceptance.
                                if (str_c_rniec == "OK")
                                {
                                    // The audit record is built only after a fully successful
                                    // match. The MEd fields describe the minor, taken from form
                                    // state, and the Acomp fields describe the companion, taken
                                    // from recordset1.
                                    AcompananteMovMigraDetalle ma_acompTmpM_003 =
                                        new AcompananteMovMigraDetalle();
                                    ma_acompTmpM_003.sIdMovMigratorioMEd = null;
                                    // Dependency, movement type, country, transport and module
                                    // come from form fields that this method only reads and does
                                    // not check.
                                    ma_acompTmpM_003.sIdDependenciaMEd = sDependenciaDigita;
                                    ma_acompTmpM_003.sTipoMovMEd = sTipoMovimiento;
                                    ma_acompTmpM_003.sIdPaisMovMEd = sPaisMovimiento;
                                    ma_acompTmpM_003.sIdViaTransporteMEd = sIdViaTransporte_Env;
                                    ma_acompTmpM_003.sIdModuloDigitaMEd = sIdModuloDigita_Env;
                                    // The minor-side link type is the companion row's link type,
                                    // copied into recordset1 at the top of the method.
                                    ma_acompTmpM_003.nIdTipoVinculoMEd = recordset1.nIdTipoVinculo;
                                    ma_acompTmpM_003.bAvisoMostrar = true;
                                    ma_acompTmpM_003.bPersonaNuevaMEd = bChkNewPersPer_Env;
                                    // A minor registered as a new person has no id yet, so the id
                                    // is sent as null.
                                    if (bChkNewPersPer_Env == true)
                                    {
                                        ma_acompTmpM_003.uIdPersonaMEd = null;
                                    }
                                    else
                                    {
                                        // uIdPersona here is the form's own field for the minor.
                                        // It is separate from the companion's uIdPersona held in
                                        // recordset1.
                                        ma_acompTmpM_003.uIdPersonaMEd = uIdPersona;
                                    }
                                    // NewPersMeEd_Env supplies the minor's document and personal
                                    // data. If it is null, this access throws, the inner catch
                                    // shows the error and the companion is refused.
                                    ma_acompTmpM_003.sIdDocMEd =
                                        NewPersMeEd_Env.IdDocIdentidad;
                                    ma_acompTmpM_003.sNumDocMEd =
                                        NewPersMeEd_Env.NumDocIdentidad;
                                    ma_acompTmpM_003.sPaternoMEd =
                                        NewPersMeEd_Env.ApellidoPaterno;
                                    ma_acompTmpM_003.sMaternoMEd =
                                        NewPersMeEd_Env.ApellidoMaterno;
                                    ma_acompTmpM_003.sNombresMEd =
                                        NewPersMeEd_Env.Nombre;
                                    ma_acompTmpM_003.dFechaNacMEd =
                                        NewPersMeEd_Env.FechaNacimiento;
                                    ma_acompTmpM_003.sSexoMEd =
                                        NewPersMeEd_Env.Sexo;
                                    ma_acompTmpM_003.sIdPaisNacionMEd =
                                        NewPersMeEd_Env.IdPaisNacionalidad;
                                    // From here on, the companion fields come from recordset1, so
                                    // they carry the row's values as they were when the method
                                    // started.
                                    ma_acompTmpM_003.sIdMovMigratorioAcomp =
                                    recordset1.sIdMovMigratorio;
                                    ma_acompTmpM_003.uIdPersonaAcomp =
                                    recordset1.uIdPersona;
                                    ma_acompTmpM_003.sIdDocAcomp =
                                    recordset1.sIdDocumento;
                                    ma_acompTmpM_003.sNumDocAcomp =
                                    recordset1.sNumeroDoc;
                                    ma_acompTmpM_003.sPaternoAcomp =
                                    recordset1.sPaterno;
                                    ma_acompTmpM_003.sMaternoAcomp =
                                    recordset1.sMaterno;
                                    ma_acompTmpM_003.sNombresAcomp =
                                    recordset1.sNombres;
                                    ma_acompTmpM_003.dFechaNacAcomp =
                                    recordset1.dFechaNacimiento;
                                    ma_acompTmpM_003.sSexoAcomp =
                                    recordset1.sSexo;
                                    ma_acompTmpM_003.sIdPaisNacionAcomp =
                                    recordset1.sIdPaisNacionalidad;
                                    // Companion-side registry fields stay empty; this path records
                                    // the result in the individual registry fields below.
                                    ma_acompTmpM_003.bAcompOblevan = false;
                                    ma_acompTmpM_003.sIdDocAcompOblevan = null;
                                    ma_acompTmpM_003.sNumDocAcompOblevan = null;
                                    ma_acompTmpM_003.sPaternoAcompOblevan = null;
                                    ma_acompTmpM_003.sMaternoAcompOblevan = null;
                                    ma_acompTmpM_003.sApeCasadaAcompOblevan = null;
                                    ma_acompTmpM_003.sNombresAcompOblevan = null;
                                    ma_acompTmpM_003.sFechaNacAcompOblevan = null;
                                    ma_acompTmpM_003.sSexoAcompOblevan = null;
                                    ma_acompTmpM_003.sIdDocAcompOblevan_PdM = null;
                                    ma_acompTmpM_003.sNumDocAcompOblevan_PdM = null;
                                    ma_acompTmpM_003.sPaternoAcompOblevan_PdM = null;
                                    ma_acompTmpM_003.sMaternoAcompOblevan_PdM = null;
                                    ma_acompTmpM_003.sApeCasadaAcompOblevan_PdM = null;
                                    ma_acompTmpM_003.sNombresAcompOblevan_PdM = null;
                                    ma_acompTmpM_003.bSimPeruanoAcomp = false;
                                    ma_acompTmpM_003.sNombresSimPeruano = null;

                                    // Marks the record as carrying an individual registry lookup
                                    // for the companion's DNI.
                                    ma_acompTmpM_003.bPerOblevanIndiv = true;
                                    if (match_oblevan_001 != null)
                                    {
                                        // Names, birth date and sex are stored as the service
                                        // returned them. The record then carries the movement's
                                        // data in the Acomp fields and the service's data in these
                                        // fields.
                                        ma_acompTmpM_003.sNumDocPerOblevanIndiv =
                                            match_oblevan_001.DniConsulta;
                                        ma_acompTmpM_003.sPaternoPerOblevanIndiv =
                                            match_oblevan_001.AppPaterno;
                                        ma_acompTmpM_003.sMaternoPerOblevanIndiv =
                                            match_oblevan_001.AppMaterno;
                                        ma_acompTmpM_003.sApeCasadaPerOblevanIndiv =
                                            match_oblevan_001.AppCasada;
                                        ma_acompTmpM_003.sNombresPerOblevanIndiv =
                                            match_oblevan_001.Nombres;
                                        ma_acompTmpM_003.sFechaNacPerOblevanIndiv =
                                            match_oblevan_001.FechaNacimiento;
                                        ma_acompTmpM_003.sSexoPerOblevanIndiv =
                                            match_oblevan_001.Sexo;
                                    }
                                    else
                                    {
                                        ma_acompTmpM_003.sNumDocPerOblevanIndiv = null;
                                        ma_acompTmpM_003.sPaternoPerOblevanIndiv = null;
                                        ma_acompTmpM_003.sMaternoPerOblevanIndiv = null;
                                        ma_acompTmpM_003.sApeCasadaPerOblevanIndiv = null;
                                        ma_acompTmpM_003.sNombresPerOblevanIndiv = null;
                                        ma_acompTmpM_003.sFechaNacPerOblevanIndiv = null;
                                        ma_acompTmpM_003.sSexoPerOblevanIndiv = null;
                                    }

                                    // If the audit insert fails it lands in the catch below and
                                    // returns false, so the link is refused whenever the audit
                                    // entry cannot be written.
                                    Globales.ServicioRemoto.Insert_Audit_Acomp_Detalle_MovMig(ma_acompTmpM_003);
                                    // bOK was already true from the start. Setting it here
                                    // confirms acceptance on the live path once the audit insert
                                    // has returned without throwing.
                                    bOK = true;
                                }
                            }
                            catch (Exception ex)
                            {
                                // The full exception text is shown, and any failure inside the
                                // registry block rejects the companion.
                                MessageBox.Show("Error : " + ex.ToString(), "Aviso", MessageBoxButtons.OK,
                                    MessageBoxIcon.Asterisk);
                                bOK = false;
                            }
                            finally
                            {
                                Cursor = Cursors.Default;
                            }
                        }
                        else
                        {
                            // In contingency the companion is accepted with no registry check;
                            // only this notice is shown.
                            MessageBox.Show("El Servicio de OBLEVAN no está Disponible, y se activó la Contingencia de OBLEVAN",
                                "Aviso",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Asterisk);
                            // No audit record is written in contingency. The three member fields
                            // that the live path resets keep whatever values they held before.
                            bOK = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions outside the registry block, such as remote reads or the document
                // list, go to SimException.LanzarError. The method then returns whatever bOK held
                // when the exception occurred.
                SimException.LanzarError(ex);
            }
            // Live-path outcomes that do not return early end here with bOK as the inner block
            // left it: false after the inner catch, true after the audit insert.
            return bOK;
        }

        #endregion

        /// <summary>
        /// Releases the designer component container before the base Form cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only when disposing is true, which is the standard
            // Dispose pattern for calls from Dispose rather than from a finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The base call runs in both cases, so the Form always frees its own resources
            // whatever disposing holds.
            base.Dispose(disposing);
        }
    }
}
