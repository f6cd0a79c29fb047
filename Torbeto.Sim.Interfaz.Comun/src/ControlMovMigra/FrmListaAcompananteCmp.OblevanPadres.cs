/*
 * Compares a minor's companion, when that companion is the father or the mother, with the minor's
 * record in the OBLEVAN service, and also checks the minor's own record. First the minor's DNI is
 * resolved. For a new minor it comes from the entered data. For a stored minor it comes from a
 * passport link, the entered DNI or the stored document list. That number is queried, and a
 * missing, restricted or failing minor record cancels the companion and closes the form. The
 * parent's data then come from a second query, when the minor's record lists a parent document
 * type "01", or else from the names on the minor's record. They are compared with the typed
 * companion, and a label, a Localizable code and the OBLEVAN values go into shared form fields.
 * Most outcomes also write an audit record through Insert_Audit_Acomp_Detalle_MovMig.
 */
using Torbeto.Sim.Interfaz;
using Torbeto.Sim.Entidad;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Torbeto.Sim.Interfaz.Comun.ControlMovMigra
{
    public partial class FrmListaAcompananteCmp : Form
    {
        /// <summary>
        /// Checks one companion of a minor against OBLEVAN: the father (relationship 1) or the
        /// mother (relationship 2). It runs only for modules SIM-MCM, SIM-CMP and SIM-RCM. There
        /// are two paths. A newly entered minor (bChkNewPersPer_Env true) is read from
        /// NewPersMeEd_Env. A stored minor (bChkNewPersPer_Env false) is read through uIdPersona.
        /// If the minor is rejected, the companion is cancelled in oGuardaFinal and the form
        /// closes. If only the companion's check fails, the method fills the Memoria_* fields and
        /// the smP_/smM_ messages and returns with the form still open.
        /// </summary>
        void Buscar_Oblevan_Migraciones(AcompananteMovMigraDetalle item_z)
        {
            // Exceptions outside the two inner handlers around the OBLEVAN queries are not shown in
            // a message box here. That includes failures in PersonaLeer, PasaporteLeer, the
            // document list or the audit inserts on the non-DNI and no-DNI paths. They go to the
            // handler at the end and on to SimException.LanzarError.
            try
            {
                //--
                AcompananteMovMigraDetalle oAcompanante_E = new AcompananteMovMigraDetalle();
                // The copy takes only the fields listed here. This copy, not item_z, is what gets
                // stored in Memoria_oAcompanante_Pat_01 or Memoria_oAcompanante_Mat_02, and it
                // supplies every typed value compared below. sTipo is set to "01" on the copy and
                // is not read again in this method.
                oAcompanante_E.sTipo = "01";
                oAcompanante_E.uIdPersona = item_z.uIdPersona;
                // nIdTipoVinculo steers the whole flow. The father branches run for
                // ETipoVinculo.PADRE and the mother branches for ETipoVinculo.MADRE. The two
                // apoderado values only reach the minor's query, never a parent comparison.
                oAcompanante_E.nIdTipoVinculo = item_z.nIdTipoVinculo;
                oAcompanante_E.sIdMovMigratorio = item_z.sIdMovMigratorio;
                oAcompanante_E.sIdPaisNacionalidad = item_z.sIdPaisNacionalidad;
                oAcompanante_E.sPaterno = item_z.sPaterno;
                oAcompanante_E.sMaterno = item_z.sMaterno;
                oAcompanante_E.sNombres = item_z.sNombres;
                oAcompanante_E.dFechaNacimiento = item_z.dFechaNacimiento;
                oAcompanante_E.sSexo = item_z.sSexo;
                oAcompanante_E.nIdCalidad = item_z.nIdCalidad;
                oAcompanante_E.sIdDocumento = item_z.sIdDocumento;
                oAcompanante_E.sNumeroDoc = item_z.sNumeroDoc;
                //--
                //--
                b_RegComparadosOblevan = false;
                // b_RegComparadosSimPeruano is cleared here and is not set to true anywhere in
                // this method. b_RegComparadosOblevan becomes true only on branches that reach a
                // comparison.
                b_RegComparadosSimPeruano = false;
                //-- OBLEVAN
                v_sIdDocOblevan = "";
                // Fields without the _pdm suffix hold the parent's own OBLEVAN record, from a
                // second query. The _pdm fields hold the parent as listed inside the minor's
                // OBLEVAN record. Only the branch that queries the parent's own record fills both
                // sets.
                v_sNumDocOblevan = "";
                // Every OBLEVAN result field starts as "". A companion whose check ends on an
                // early return, such as a failed parent query, therefore leaves "" here rather
                // than values kept from an earlier call.
                v_sPaternoOblevan = "";
                v_sMaternoOblevan = "";
                v_sApeCasadaOblevan = "";
                v_sNombresOblevan = "";
                v_sFechaNacOblevan = "";
                v_sSexoOblevan = "";
                // When the method ends, each v_s field holds one of three things. It is this "" if
                // no branch touched it, null if a contingency, non-DNI or name-only branch cleared
                // it, or a value taken from OBLEVAN.
                v_sIdDocOblevan_pdm = "";
                v_sNumDocOblevan_pdm = "";
                v_sPaternoOblevan_pdm = "";
                v_sMaternoOblevan_pdm = "";
                v_sApeCasadaOblevan_pdm = "";
                v_sNombresOblevan_pdm = "";
                //-- SIM
                v_sNombresSimPeruano = "";
                //--
                //--
                if (NewPersMeEd_Env != null)
                {
                    //-- Verificamos si es persona peruana el menor de edad
                    if (NewPersMeEd_Env.IdPaisNacionalidad == "PER")
                    {
                        // This is set from the entered data only, even when the minor is a stored
                        // person read through uIdPersona further down. Nothing in this method sets
                        // it back to false, so a true value from an earlier call stays.
                        bPeruano_MenorEdad = true;
                    }
                }
                //--
                if (bChkNewPersPer_Env == true && NewPersMeEd_Env != null) //-- Buscamos la informacion en OBLEVAN
                {
                    //--
                    if ((sIdModuloDigita_Env == "SIM-MCM") || (sIdModuloDigita_Env == "SIM-CMP") || (sIdModuloDigita_Env == "SIM-RCM"))
                    {
                        //--
                        if (NewPersMeEd_Env.IdPaisNacionalidad == "PER")
                        {
                            // Only a DNI is sent to OBLEVAN on this path. Any other document type
                            // falls through these nested ifs to the non-DNI block below, which
                            // queries nothing.
                            if (NewPersMeEd_Env.IdDocIdentidad == "DNI")
                            {
                                // All four relationships run the minor's query, so an apoderado
                                // companion can still cancel and close the form when the minor's
                                // record fails. Only PADRE and MADRE go on to compare a parent.
                                if ((oAcompanante_E.nIdTipoVinculo == (int)ETipoVinculo.PADRE) || (oAcompanante_E.nIdTipoVinculo == (int)ETipoVinculo.MADRE) || (oAcompanante_E.nIdTipoVinculo == (int)ETipoVinculo.OTROS_APODERADOS) || (oAcompanante_E.nIdTipoVinculo == (int)ETipoVinculo.APODERADO))
                                {
                                    //-- Correspondiente al DNI
                                    String smDocDNIEsc_Nuevo = "";
                                    // The number is sent exactly as entered. It is not trimmed or
                                    // checked for length here.
                                    smDocDNIEsc_Nuevo = NewPersMeEd_Env.NumDocIdentidad;
                                    // An empty number skips both the query and the contingency
                                    // branch. No audit record is written, and the Memoria fields
                                    // keep whatever they held.
                                    if (smDocDNIEsc_Nuevo != "")
                                    {
                                        // When bOblevanMQ_Env is true, OBLEVAN is not called. The
                                        // else branch writes an audit record marking the companion
                                        // as not checked and sets the contingency label.
                                        if (bOblevanMQ_Env == false)
                                        {
                                            // mDNI holds the minor's number for the query and for
                                            // the messages built below.
                                            string mDNI = smDocDNIEsc_Nuevo;
                                            try
                                            {
                                                // Built from the current user and workstation. The
                                                // same instance, together with its DNI property, is
                                                // passed to every OBLEVAN call in this try block.
                                                PersonaIdentifica oPersonaIdentificacion = new PersonaIdentifica(Globales.UsuarioActual, Globales.EstacionActual);
                                                //--
                                                WsPersonaOblevanII oInfoPersonaOblevan_MenorEdad = new WsPersonaOblevanII();
                                                //--
                                                WsPersonaOblevanII oInfo_Acomp_Pat = new WsPersonaOblevanII();
                                                WsPersonaOblevanII oInfo_Acomp_Mat = new WsPersonaOblevanII();
                                                //--
                                                string mRpta_Oblevan = "";
                                                // The finally block below restores the default
                                                // cursor on every exit from this try, including each
                                                // return. Some failure paths also reset it
                                                // themselves before their message box.
                                                this.Cursor = Cursors.WaitCursor;
                                                // The same call serves the minor and, further down,
                                                // each parent, reusing mRpta_Oblevan as its out
                                                // parameter. The returned object is cast to
                                                // WsPersonaOblevanII.
                                                oInfoPersonaOblevan_MenorEdad = Globales.ServicioRemoto.ConsultaDatosOblevanVisita(mDNI, oPersonaIdentificacion.DNI, oPersonaIdentificacion, out mRpta_Oblevan);
                                                // The out message is tested before the returned
                                                // object. Any non-empty message therefore cancels
                                                // the companion, even if a record also came back.
                                                if (mRpta_Oblevan != "")
                                                {
                                                    // Every cancel for the minor follows the same steps.
                                                    // Show the reason. Store it in
                                                    // smNi_Rpta_Oblevan_aviso, and set smNi_Rpta_Oblevan
                                                    // to the fixed text about a different OBLEVAN answer
                                                    // for the minor. Mark oGuardaFinal_Det with
                                                    // "SI_CANCELAR" and add it to oGuardaFinal. Close
                                                    // the form and return.
                                                    MessageBox.Show(mRpta_Oblevan + "; y por lo tanto se cancela el registro del Acompañante del Menor de Edad.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                    // smNi_Rpta_Oblevan_aviso keeps the service text
                                                    // alone, without the cancellation suffix that the
                                                    // message box adds.
                                                    smNi_Rpta_Oblevan_aviso = mRpta_Oblevan;
                                                    smNi_Rpta_Oblevan = "DIFERENTE RESPUESTA DE OBLEVAN DEL MENOR DE EDAD";
                                                    //--
                                                    oGuardaFinal_Det.sCancela_SiNo = "SI_CANCELAR";
                                                    // Only sCancela_SiNo is set on oGuardaFinal_Det
                                                    // before it is added. The rest of the detail object
                                                    // goes into oGuardaFinal.oListaAcompanante as it
                                                    // already stood.
                                                    this.oGuardaFinal.oListaAcompanante.Add(oGuardaFinal_Det);
                                                    // The form is closed before the return, so nothing
                                                    // after this point runs for the companion. The
                                                    // finally block still restores the cursor.
                                                    Funciones.CerrarFormulario(this);
                                                    return;
                                                }

                                                // A null result and a null DniConsulta give the same
                                                // "no coincidences" text, both on screen and in
                                                // smNi_Rpta_Oblevan_aviso.
                                                if (oInfoPersonaOblevan_MenorEdad == null)
                                                {
                                                    // ToString on a string returns the same text, so the
                                                    // message shows the number exactly as it was sent.
                                                    MessageBox.Show("El DNI del 'Menor de Edad' N°. " + mDNI.ToString() + " consultado no ha encontrado coincidencias en OBLEVAN; y por lo tanto se cancela el registro del Acompañante del Menor de Edad.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                    smNi_Rpta_Oblevan_aviso = "El DNI del 'Menor de Edad' N°. " + mDNI.ToString() + " consultado no ha encontrado coincidencias en OBLEVAN";
                                                    smNi_Rpta_Oblevan = "DIFERENTE RESPUESTA DE OBLEVAN DEL MENOR DE EDAD";
                                                    //--
                                                    oGuardaFinal_Det.sCancela_SiNo = "SI_CANCELAR";
                                                    this.oGuardaFinal.oListaAcompanante.Add(oGuardaFinal_Det);
                                                    Funciones.CerrarFormulario(this);
                                                    return;
                                                }

                                                // A record whose DniConsulta is null gets the same
                                                // treatment as no record at all: same text, same
                                                // cancel.
                                                if (oInfoPersonaOblevan_MenorEdad.DniConsulta == null)
                                                {
                                                    MessageBox.Show("El DNI del 'Menor de Edad' N°. " + mDNI.ToString() + " consultado no ha encontrado coincidencias en OBLEVAN; y por lo tanto se cancela el registro del Acompañante del Menor de Edad.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                    smNi_Rpta_Oblevan_aviso = "El DNI del 'Menor de Edad' N°. " + mDNI.ToString() + " consultado no ha encontrado coincidencias en OBLEVAN";
                                                    smNi_Rpta_Oblevan = "DIFERENTE RESPUESTA DE OBLEVAN DEL MENOR DE EDAD";
                                                    //--
                                                    oGuardaFinal_Det.sCancela_SiNo = "SI_CANCELAR";
                                                    this.oGuardaFinal.oListaAcompanante.Add(oGuardaFinal_Det);
                                                    Funciones.CerrarFormulario(this);
                                                    return;
                                                }

                                                //--
                                                if (oInfoPersonaOblevan_MenorEdad.Restriccion == "A")
                                                {
                                                    // Restriccion "A" and "04" are two separate tests
                                                    // that give the same deceased message. For the minor
                                                    // both cancel the companion. For a parent the same
                                                    // values only set a flag and the check goes on.
                                                    MessageBox.Show("El 'Menor de Edad' con DNI " + mDNI.ToString() + " está registrado(a) como FALLECIDO(A) en OBLEVAN. No es posible continuar con el proceso de Registro de Menor con Acompañante.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                    smNi_Rpta_Oblevan_aviso = "El 'Menor de Edad' no puede tener estado FALLECIDO";
                                                    smNi_Rpta_Oblevan = "DIFERENTE RESPUESTA DE OBLEVAN DEL MENOR DE EDAD";
                                                    //--
                                                    oGuardaFinal_Det.sCancela_SiNo = "SI_CANCELAR";
                                                    this.oGuardaFinal.oListaAcompanante.Add(oGuardaFinal_Det);
                                                    Funciones.CerrarFormulario(this);
                                                    return;
                                                }
                                                // The second deceased value. It follows exactly the
                                                // same cancel steps as "A".
                                                if (oInfoPersonaOblevan_MenorEdad.Restriccion == "04")
                                                {
                                                    MessageBox.Show("El 'Menor de Edad' con DNI " + mDNI.ToString() + " está registrado(a) como FALLECIDO(A) en OBLEVAN. No es posible continuar con el proceso de Registro de Menor con Acompañante.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                    smNi_Rpta_Oblevan_aviso = "El 'Menor de Edad' no puede tener estado FALLECIDO";
                                                    smNi_Rpta_Oblevan = "DIFERENTE RESPUESTA DE OBLEVAN DEL MENOR DE EDAD";
                                                    //--
                                                    oGuardaFinal_Det.sCancela_SiNo = "SI_CANCELAR";
                                                    this.oGuardaFinal.oListaAcompanante.Add(oGuardaFinal_Det);
                                                    Funciones.CerrarFormulario(this);
                                                    return;
                                                }
                                                // A judicially absent minor cancels with its own
                                                // message. All three restriction tests run before
                                                // the code check, so these messages win even when
                                                // Codigo is not "0000".
                                                if (oInfoPersonaOblevan_MenorEdad.Restriccion == "3")
                                                {
                                                    MessageBox.Show("El 'Menor de Edad' no puede ser una persona Declarada Judicialmente Ausente; y por lo tanto se cancela el registro del Acompañante del Menor de Edad.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                    smNi_Rpta_Oblevan_aviso = "El 'Menor de Edad' no puede ser una persona Declarada Judicialmente Ausente";
                                                    smNi_Rpta_Oblevan = "DIFERENTE RESPUESTA DE OBLEVAN DEL MENOR DE EDAD";
                                                    //--
                                                    oGuardaFinal_Det.sCancela_SiNo = "SI_CANCELAR";
                                                    this.oGuardaFinal.oListaAcompanante.Add(oGuardaFinal_Det);
                                                    Funciones.CerrarFormulario(this);
                                                    return;
                                                }

                                                //--
                                                string mCodigo_persona = "";
                                                // Codigo is trimmed before matching, so " 0000 "
                                                // counts as "0000". A null Codigo throws here and
                                                // lands in the catch at the end of this try, which
                                                // shows the error and leaves the form open.
                                                switch (oInfoPersonaOblevan_MenorEdad.Codigo.Trim())
                                                {
                                                    case "0000":
                                                        // Only "0000" maps to "OK". Every other value,
                                                        // listed or not, leads to the cancel below.
                                                        mCodigo_persona = "OK";
                                                        break;
                                                    case "5002":
                                                        mCodigo_persona = "Código '5002' - Versión inválida";
                                                        break;
                                                    case "5003":
                                                        mCodigo_persona = "Código '5003' - Longitud de cabecera inválida";
                                                        break;
                                                    case "5004":
                                                        mCodigo_persona = "Código '5004' - Caracteres de verificación incorrectos";
                                                        break;
                                                    case "5008":
                                                        mCodigo_persona = "Código '5008' - Servidor no válido";
                                                        break;
                                                    case "5009":
                                                        mCodigo_persona = "Código '5009' - Tipo de consulta inválido";
                                                        break;
                                                    case "5010":
                                                        mCodigo_persona = "Código '5010' - Tipo de consulta no permitida";
                                                        break;
                                                    case "5011":
                                                        mCodigo_persona = "Código '5011' - No se ha ingresado subtipo de consulta";
                                                        break;
                                                    case "5020":
                                                        mCodigo_persona = "Código '5020' - No existe la empresa ingresada para usar el servicio";
                                                        break;
                                                    case "5021":
                                                        mCodigo_persona = "Código '5021' - La empresa registrada no está habilitada para usar el servicio";
                                                        break;
                                                    case "5030":
                                                        mCodigo_persona = "Código '5030' - El usuario final de consulta ingresado no es válido";
                                                        break;
                                                    case "5031":
                                                        mCodigo_persona = "Código '5031' - No se tiene información solicitada del usuario ingresado";
                                                        break;
                                                    case "5032":
                                                        mCodigo_persona = "Código '5032' - El DNI no puede realizar consultas por encontrarse cancelado en el RUIPN";
                                                        break;
                                                    case "5033":
                                                        mCodigo_persona = "Código '5033' - El DNI no puede realizar consultas por encontrarse restringido en el RUIPN";
                                                        break;
                                                    case "5034":
                                                        mCodigo_persona = "Código '5034' - El DNI no puede realizar consultas por encontrarse observado en el RUIPN";
                                                        break;
                                                    case "5036":
                                                        mCodigo_persona = "Código '5036' - El DNI se encuentra con baja temporal en el servicio";
                                                        break;
                                                    case "5037":
                                                        mCodigo_persona = "Código '5037' - El DNI se encuentra con baja definitiva en el servicio";
                                                        break;
                                                    case "5100":
                                                        mCodigo_persona = "Código '5100' - Longitud de trama de consulta inválida";
                                                        break;
                                                    case "5101":
                                                        mCodigo_persona = "Código '5101' - Error en número de coincidencias solicitadas o inicio de grupo";
                                                        break;
                                                    case "5102":
                                                        mCodigo_persona = "Código '5102' - Coincidencias superan el límite establecido";
                                                        break;
                                                    case "5103":
                                                        mCodigo_persona = "Código '5103' - Error en base de datos";
                                                        break;
                                                    case "5104":
                                                        mCodigo_persona = "Código '5104' - No se encontró información de la estructura solicitada";
                                                        break;
                                                    case "5105":
                                                        mCodigo_persona = "Código '5105' - No se encontró los campos a mostrar para la estructura solicitada";
                                                        break;
                                                    case "5108":
                                                        mCodigo_persona = "Código '5108' - Carácter ingresado en apellido paterno es inválido";
                                                        break;
                                                    case "5109":
                                                        mCodigo_persona = "Código '5109' - Carácter ingresado en apellido materno es inválido";
                                                        break;
                                                    case "5110":
                                                        mCodigo_persona = "Código '5110' - Carácter ingresado en nombres es inválido";
                                                        break;
                                                    case "5111":
                                                        mCodigo_persona = "Código '5111' - El DNI solicitado se encuentra cancelado en el archivo magnético del RUIPN";
                                                        break;
                                                    case "5112":
                                                        mCodigo_persona = "Código '5112' - El DNI solicitado se encuentra restringido en el archivo magnético del RUIPN";
                                                        break;
                                                    case "5113":
                                                        mCodigo_persona = "Código '5113' - El DNI solicitado se encuentra observado en el archivo magnético del RUIPN";
                                                        break;
                                                    case "5114":
                                                        mCodigo_persona = "Código '5114' - El DNI ingresado no es válido";
                                                        break;
                                                    case "5150":
                                                        mCodigo_persona = "Código '5150' - No ha ingresado tipo de vínculo correcto";
                                                        break;
                                                    case "5151":
                                                        mCodigo_persona = "Código '5151' - El DNI enviado no tiene el vínculo de PADRE con el DNI del menor";
                                                        break;
                                                    case "5152":
                                                        mCodigo_persona = "Código '5152' - El DNI enviado no tiene el vínculo de MADRE con el DNI del menor";
                                                        break;
                                                    case "5153":
                                                        mCodigo_persona = "Código '5153' - El DNI enviado no tiene el vínculo de APODERADO con el DNI del menor";
                                                        break;
                                                    case "5200":
                                                        mCodigo_persona = "Código '5200' - No existen los datos solicitados";
                                                        break;
                                                    default:
                                                        // Any code not listed, including an empty one, gets
                                                        // this generic text. It is then treated as a
                                                        // failure, so the companion is cancelled.
                                                        mCodigo_persona = "No existen los datos solicitados";
                                                        break;
                                                }
                                                //--
                                                if (mCodigo_persona != "OK")
                                                {
                                                    // This cancel path resets the cursor before its
                                                    // message box. The caption is "Oblevan", and the text
                                                    // includes the mapped code description.
                                                    this.Cursor = Cursors.Default;
                                                    // The message and smNi_Rpta_Oblevan_aviso carry the
                                                    // mapped description, not only the raw code. The
                                                    // cancel steps are the same as for the other
                                                    // failures of the minor.
                                                    MessageBox.Show("Para el 'Menor de Edad', No se pudo completar la consulta a OBLEVAN : " + mCodigo_persona + "; y por lo tanto se cancela el registro del Acompañante del Menor de Edad.", "Oblevan", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                    smNi_Rpta_Oblevan_aviso = "Para el 'Menor de Edad', No se pudo completar la consulta a OBLEVAN : " + mCodigo_persona;
                                                    smNi_Rpta_Oblevan = "DIFERENTE RESPUESTA DE OBLEVAN DEL MENOR DE EDAD";
                                                    //--
                                                    oGuardaFinal_Det.sCancela_SiNo = "SI_CANCELAR";
                                                    this.oGuardaFinal.oListaAcompanante.Add(oGuardaFinal_Det);
                                                    Funciones.CerrarFormulario(this);
                                                    return;
                                                }

                                                //--
                                                //--
                                                if (oAcompanante_E.nIdTipoVinculo == (int)ETipoVinculo.PADRE) //-- Buscamos en OBLEVAN y en SIM - REGISTRO DEL PADRE
                                                {
                                                    //--
                                                    string mAcompPat_auxPat = "";
                                                    string mAcompPat_auxMat = "";
                                                    string mAcompPat_auxNom = "";
                                                    // Typed names are cleaned up like the OBLEVAN names:
                                                    // null or blank stays "", anything else is trimmed.
                                                    // Example: a typed paternal surname "  PEREZ "
                                                    // becomes "PEREZ", and "   " stays "". Inner spaces
                                                    // and letter case are kept, so "Perez" and "PEREZ"
                                                    // still differ.
                                                    if (oAcompanante_E.sPaterno == null) { mAcompPat_auxPat = ""; } else if (oAcompanante_E.sPaterno.Trim() != "") { mAcompPat_auxPat = oAcompanante_E.sPaterno.Trim(); }
                                                    if (oAcompanante_E.sMaterno == null) { mAcompPat_auxMat = ""; } else if (oAcompanante_E.sMaterno.Trim() != "") { mAcompPat_auxMat = oAcompanante_E.sMaterno.Trim(); }
                                                    if (oAcompanante_E.sNombres == null) { mAcompPat_auxNom = ""; } else if (oAcompanante_E.sNombres.Trim() != "") { mAcompPat_auxNom = oAcompanante_E.sNombres.Trim(); }
                                                    // dFechaNacimiento is a DateTime value here. The
                                                    // null tests on the next line can never be true, so
                                                    // mAcompPat_dFec always takes the typed date.
                                                    DateTime mAcompPat_dFec = oAcompanante_E.dFechaNacimiento;
                                                    if (oAcompanante_E.dFechaNacimiento == null) { mAcompPat_dFec = DateTime.MinValue; } else if (oAcompanante_E.dFechaNacimiento != null) { mAcompPat_dFec = oAcompanante_E.dFechaNacimiento; } else { mAcompPat_dFec = DateTime.MinValue; }
                                                    // Takes the first ten characters of the date as text
                                                    // under the current culture. With a day/month/year
                                                    // culture, 15/03/1980 gives "15/03/1980". The
                                                    // comparison below uses the DateTime itself, not
                                                    // this text.
                                                    string mAcompPat_dFec_formato = Convert.ToString(mAcompPat_dFec.Date).Substring(0, 10);
                                                    string mAcompPat_sx = "";
                                                    // The typed sex is trimmed, but it takes no part in
                                                    // the comparison below.
                                                    if (oAcompanante_E.sSexo == null) { mAcompPat_sx = ""; } else if (oAcompanante_E.sSexo != null) { mAcompPat_sx = oAcompanante_E.sSexo.Trim(); }
                                                    //--
                                                    //--
                                                    if (oInfoPersonaOblevan_MenorEdad.TipoDocumentoPadre == "01") //-- Buscaremos en OBLEVAN los datos personales del Padre
                                                    {
                                                        //--
                                                        string mDNI_Acomp_Pat = oInfoPersonaOblevan_MenorEdad.NumeroDocumentoPadre;
                                                        //--
                                                        WsPersonaOblevanII oInfoPersonaOblevanAcomp_Pat = new WsPersonaOblevanII();
                                                        // mRpta_Oblevan is an out parameter, so this call
                                                        // replaces the minor's message with the father's.
                                                        // The minor's message was already known to be empty
                                                        // at this point.
                                                        oInfoPersonaOblevanAcomp_Pat = Globales.ServicioRemoto.ConsultaDatosOblevanVisita(mDNI_Acomp_Pat, oPersonaIdentificacion.DNI, oPersonaIdentificacion, out mRpta_Oblevan);
                                                        // Failures in the father's query do not cancel or
                                                        // close the form. They set smP_Rpta_Oblevan, label
                                                        // the result "MENSAJE DE OBLEVAN", set the
                                                        // Localizable value to 1 and return, with no audit
                                                        // record and b_RegComparadosOblevan left false.
                                                        if (mRpta_Oblevan != "")
                                                        {
                                                            //--
                                                            smP_Rpta_Oblevan = mRpta_Oblevan;
                                                            // Values this method writes to
                                                            // Memoria_Localizable_Pat. 1: OBLEVAN message or
                                                            // failed father lookup. 2: father code not "0000". 3
                                                            // or 4: new minor, with the father's own record or
                                                            // with names from the minor's record. 5: new-minor
                                                            // contingency. 6: new minor without DNI. 7 or 8:
                                                            // stored minor, same split as 3 and 4. 9:
                                                            // stored-minor contingency. 12: stored minor with no
                                                            // usable DNI.
                                                            Memoria_Pat_DatosCoincidencia = "MENSAJE DE OBLEVAN";
                                                            Memoria_Localizable_Pat = 1;
                                                            // The return leaves the try, and the finally block
                                                            // resets the cursor. The v_s fields keep the "" set
                                                            // at the start, and no audit record is written.
                                                            return;
                                                        }

                                                        // The not-found text quotes the number taken from
                                                        // the minor's record, since that is the number that
                                                        // was queried.
                                                        if (oInfoPersonaOblevanAcomp_Pat == null)
                                                        {
                                                            //--
                                                            smP_Rpta_Oblevan = "El DNI del 'Padre' N°. " + mDNI_Acomp_Pat.ToString() + " consultado no ha encontrado coincidencias en OBLEVAN";
                                                            Memoria_Pat_DatosCoincidencia = "MENSAJE DE OBLEVAN";
                                                            Memoria_Localizable_Pat = 1;
                                                            return;
                                                        }

                                                        if (oInfoPersonaOblevanAcomp_Pat.DniConsulta == null)
                                                        {
                                                            //--
                                                            smP_Rpta_Oblevan = "El DNI del 'Padre' N°. " + mDNI_Acomp_Pat.ToString() + " consultado no ha encontrado coincidencias en OBLEVAN";
                                                            Memoria_Pat_DatosCoincidencia = "MENSAJE DE OBLEVAN";
                                                            Memoria_Localizable_Pat = 1;
                                                            return;
                                                        }

                                                        //--
                                                        if (oInfoPersonaOblevanAcomp_Pat.Restriccion == "A")
                                                        {
                                                            // Unlike the minor, a deceased father does not end
                                                            // the check: the flag is set and processing
                                                            // continues. The "MENSAJE DE OBLEVAN" label and the
                                                            // Localizable value 1 set here are overwritten
                                                            // further down, by "--------------------" and 2 when
                                                            // the code check fails, or by the SI/NO label and 3
                                                            // when it passes. What lasts is smP_Rpta_Oblevan and
                                                            // Memoria_Fallecido_Pat.
                                                            smP_Rpta_Oblevan = "El 'Padre' del menor de edad está registrado como FALLECIDO en OBLEVAN";
                                                            Memoria_Pat_DatosCoincidencia = "MENSAJE DE OBLEVAN";
                                                            Memoria_Localizable_Pat = 1;
                                                            // Memoria_Fallecido_Pat is only ever set to 1 in
                                                            // this method, never back to 0. The SI/NO labels
                                                            // below add the deceased note whenever it is 1.
                                                            Memoria_Fallecido_Pat = 1;
                                                        }
                                                        // A record with either deceased value ends in the
                                                        // same state, so the two are treated alike.
                                                        if (oInfoPersonaOblevanAcomp_Pat.Restriccion == "04")
                                                        {
                                                            smP_Rpta_Oblevan = "El 'Padre' del menor de edad está registrado como FALLECIDO en OBLEVAN";
                                                            Memoria_Pat_DatosCoincidencia = "MENSAJE DE OBLEVAN";
                                                            Memoria_Localizable_Pat = 1;
                                                            Memoria_Fallecido_Pat = 1;
                                                        }
                                                        // A judicially absent father ends the check here: a
                                                        // OBLEVAN message result, with no comparison and no
                                                        // audit record.
                                                        if (oInfoPersonaOblevanAcomp_Pat.Restriccion == "3")
                                                        {
                                                            smP_Rpta_Oblevan = "El 'Padre' no puede ser una persona Declarada Judicialmente Ausente";
                                                            Memoria_Pat_DatosCoincidencia = "MENSAJE DE OBLEVAN";
                                                            Memoria_Localizable_Pat = 1;
                                                            return;
                                                        }

                                                        //--
                                                        string mCodigo_persona_Acomp_Pat = "";
                                                        // Same mapping as for the minor. A failure here
                                                        // keeps the form open and only records the message
                                                        // for the father.
                                                        switch (oInfoPersonaOblevanAcomp_Pat.Codigo.Trim())
                                                        {
                                                            case "0000":
                                                                mCodigo_persona_Acomp_Pat = "OK";
                                                                break;
                                                            case "5002":
                                                                mCodigo_persona_Acomp_Pat = "Código '5002' - Versión inválida";
                                                                break;
                                                            case "5003":
                                                                mCodigo_persona_Acomp_Pat = "Código '5003' - Longitud de cabecera inválida";
                                                                break;
                                                            case "5004":
                                                                mCodigo_persona_Acomp_Pat = "Código '5004' - Caracteres de verificación incorrectos";
                                                                break;
                                                            case "5008":
                                                                mCodigo_persona_Acomp_Pat = "Código '5008' - Servidor no válido";
                                                                break;
                                                            case "5009":
                                                                mCodigo_persona_Acomp_Pat = "Código '5009' - Tipo de consulta inválido";
                                                                break;
                                                            case "5010":
                                                                mCodigo_persona_Acomp_Pat = "Código '5010' - Tipo de consulta no permitida";
                                                                break;
                                                            case "5011":
                                                                mCodigo_persona_Acomp_Pat = "Código '5011' - No se ha ingresado subtipo de consulta";
                                                                break;
                                                            case "5020":
                                                                mCodigo_persona_Acomp_Pat = "Código '5020' - No existe la empresa ingresada para usar el servicio";
                                                                break;
                                                            case "5021":
                                                                mCodigo_persona_Acomp_Pat = "Código '5021' - La empresa registrada no está habilitada para usar el servicio";
                                                                break;
                                                            case "5030":
                                                                mCodigo_persona_Acomp_Pat = "Código '5030' - El usuario final de consulta ingresado no es válido";
                                                                break;
                                                            case "5031":
                                                                mCodigo_persona_Acomp_Pat = "Código '5031' - No se tiene información solicitada del usuario ingresado";
                                                                break;
                                                            case "5032":
                                                                mCodigo_persona_Acomp_Pat = "Código '5032' - El DNI no puede realizar consultas por encontrarse cancelado en el RUIPN";
                                                                break;
                                                            case "5033":
                                                                mCodigo_persona_Acomp_Pat = "Código '5033' - El DNI no puede realizar consultas por encontrarse restringido en el RUIPN";
                                                                break;
                                                            case "5034":
                                                                mCodigo_persona_Acomp_Pat = "Código '5034' - El DNI no puede realizar consultas por encontrarse observado en el RUIPN";
                                                                break;
                                                            case "5036":
                                                                mCodigo_persona_Acomp_Pat = "Código '5036' - El DNI se encuentra con baja temporal en el servicio";
                                                                break;
                                                            case "5037":
                                                                mCodigo_persona_Acomp_Pat = "Código '5037' - El DNI se encuentra con baja definitiva en el servicio";
                                                                break;
                                                            case "5100":
                                                                mCodigo_persona_Acomp_Pat = "Código '5100' - Longitud de trama de consulta inválida";
                                                                break;
                                                            case "5101":
                                                                mCodigo_persona_Acomp_Pat = "Código '5101' - Error en número de coincidencias solicitadas o inicio de grupo";
                                                                break;
                                                            case "5102":
                                                                mCodigo_persona_Acomp_Pat = "Código '5102' - Coincidencias superan el límite establecido";
                                                                break;
                                                            case "5103":
                                                                mCodigo_persona_Acomp_Pat = "Código '5103' - Error en base de datos";
                                                                break;
                                                            case "5104":
                                                                mCodigo_persona_Acomp_Pat = "Código '5104' - No se encontró información de la estructura solicitada";
                                                                break;
                                                            case "5105":
                                                                mCodigo_persona_Acomp_Pat = "Código '5105' - No se encontró los campos a mostrar para la estructura solicitada";
                                                                break;
                                                            case "5108":
                                                                mCodigo_persona_Acomp_Pat = "Código '5108' - Carácter ingresado en apellido paterno es inválido";
                                                                break;
                                                            case "5109":
                                                                mCodigo_persona_Acomp_Pat = "Código '5109' - Carácter ingresado en apellido materno es inválido";
                                                                break;
                                                            case "5110":
                                                                mCodigo_persona_Acomp_Pat = "Código '5110' - Carácter ingresado en nombres es inválido";
                                                                break;
                                                            case "5111":
                                                                mCodigo_persona_Acomp_Pat = "Código '5111' - El DNI solicitado se encuentra cancelado en el archivo magnético del RUIPN";
                                                                break;
                                                            case "5112":
                                                                mCodigo_persona_Acomp_Pat = "Código '5112' - El DNI solicitado se encuentra restringido en el archivo magnético del RUIPN";
                                                                break;
                                                            case "5113":
                                                                mCodigo_persona_Acomp_Pat = "Código '5113' - El DNI solicitado se encuentra observado en el archivo magnético del RUIPN";
                                                                break;
                                                            case "5114":
                                                                mCodigo_persona_Acomp_Pat = "Código '5114' - El DNI ingresado no es válido";
                                                                break;
                                                            case "5150":
                                                                mCodigo_persona_Acomp_Pat = "Código '5150' - No ha ingresado tipo de vínculo correcto";
                                                                break;
                                                            case "5151":
                                                                mCodigo_persona_Acomp_Pat = "Código '5151' - El DNI enviado no tiene el vínculo de PADRE con el DNI del menor";
                                                                break;
                                                            case "5152":
                                                                mCodigo_persona_Acomp_Pat = "Código '5152' - El DNI enviado no tiene el vínculo de MADRE con el DNI del menor";
                                                                break;
                                                            case "5153":
                                                                mCodigo_persona_Acomp_Pat = "Código '5153' - El DNI enviado no tiene el vínculo de APODERADO con el DNI del menor";
                                                                break;
                                                            case "5200":
                                                                mCodigo_persona_Acomp_Pat = "Código '5200' - No existen los datos solicitados";
                                                                break;
                                                            default:
                                                                mCodigo_persona_Acomp_Pat = "No existen los datos solicitados";
                                                                break;
                                                        }
                                                        //--
                                                        if (mCodigo_persona_Acomp_Pat != "OK")
                                                        {
                                                            //--
                                                            this.Cursor = Cursors.Default;
                                                            // This replaces any deceased message set above. For
                                                            // a deceased father with a failing code,
                                                            // smP_Rpta_Oblevan ends up holding the code text,
                                                            // while Memoria_Fallecido_Pat stays 1.
                                                            smP_Rpta_Oblevan = "Sobre el 'Padre', No se pudo completar la consulta a OBLEVAN : " + mCodigo_persona_Acomp_Pat;
                                                            // The dashed label marks a father who could not be
                                                            // compared. Memoria_xPersona_MaEd_Pat_01 is cleared,
                                                            // while the minor's record is still kept.
                                                            Memoria_Pat_DatosCoincidencia = "--------------------";
                                                            Memoria_xPersona_MenorEdad = oInfoPersonaOblevan_MenorEdad;
                                                            Memoria_xPersona_MaEd_Pat_01 = null;
                                                            Memoria_Pat_FechNac = "";
                                                            Memoria_oAcompanante_Pat_01 = oAcompanante_E;
                                                            Memoria_Pat_TipoVinculo = (int)ETipoVinculo.PADRE;
                                                            Memoria_Pat_AviPrincipal = "";
                                                            // DatosDNIHijos 1 marks that a separate record for
                                                            // the father was queried. Value 2, in the branch
                                                            // below, marks that his names came from the minor's
                                                            // record.
                                                            Memoria_Pat_DatosDNIHijos = 1;
                                                            // AviPrincipal is cleared two lines up and then set
                                                            // to the failure text, so the final value is
                                                            // smP_Rpta_Oblevan.
                                                            Memoria_Pat_AviPrincipal = smP_Rpta_Oblevan;
                                                            // Value 2 with an early return. No audit record is
                                                            // written, and b_RegComparadosOblevan stays false.
                                                            Memoria_Localizable_Pat = 2;
                                                            return;
                                                        }

                                                        // Always true at this point, because every other
                                                        // code returned just above.
                                                        if (mCodigo_persona_Acomp_Pat == "OK")
                                                        {
                                                            //--
                                                            string mAcompPat_AppPaterno_Pat = ""; string mAcompPat_AppMaterno_Pat = ""; string mAcompPat_Nombres_Pat = ""; string mAcompPat_FechaNac_Pat = ""; string mAcompPat_Sexo_Pat = "";
                                                            // Stays DateTime.MinValue when OBLEVAN gives no birth
                                                            // date. The date test below then matches only a
                                                            // typed date that is also DateTime.MinValue.
                                                            DateTime mAcompPat_FechaNac_1 = DateTime.MinValue;
                                                            // The birth date shown comes from the first ten
                                                            // characters of the OBLEVAN text. The date compared
                                                            // is parsed with Convert.ToDateTime under the
                                                            // current culture. Example: a value "15/03/1980
                                                            // 00:00:00" is shown as "15/03/1980". Text shorter
                                                            // than ten characters, or text that does not parse,
                                                            // throws into the handler below, and the comparison
                                                            // is not finished.
                                                            if (oInfoPersonaOblevanAcomp_Pat.FechaNacimiento == null) { mAcompPat_FechaNac_Pat = ""; } else if (oInfoPersonaOblevanAcomp_Pat.FechaNacimiento.ToString().Trim() != "") { mAcompPat_FechaNac_Pat = oInfoPersonaOblevanAcomp_Pat.FechaNacimiento.Substring(0, 10); mAcompPat_FechaNac_1 = Convert.ToDateTime(oInfoPersonaOblevanAcomp_Pat.FechaNacimiento); }
                                                            // OBLEVAN names get the same treatment as the typed
                                                            // names (null or blank becomes "", otherwise
                                                            // trimmed), so only case and inner spacing can still
                                                            // differ.
                                                            if (oInfoPersonaOblevanAcomp_Pat.AppPaterno == null) { mAcompPat_AppPaterno_Pat = ""; } else if (oInfoPersonaOblevanAcomp_Pat.AppPaterno.ToString().Trim() != "") { mAcompPat_AppPaterno_Pat = oInfoPersonaOblevanAcomp_Pat.AppPaterno.ToString().Trim(); }
                                                            if (oInfoPersonaOblevanAcomp_Pat.AppMaterno == null) { mAcompPat_AppMaterno_Pat = ""; } else if (oInfoPersonaOblevanAcomp_Pat.AppMaterno.ToString().Trim() != "") { mAcompPat_AppMaterno_Pat = oInfoPersonaOblevanAcomp_Pat.AppMaterno.ToString().Trim(); }
                                                            if (oInfoPersonaOblevanAcomp_Pat.Nombres == null) { mAcompPat_Nombres_Pat = ""; } else if (oInfoPersonaOblevanAcomp_Pat.Nombres.ToString().Trim() != "") { mAcompPat_Nombres_Pat = oInfoPersonaOblevanAcomp_Pat.Nombres.ToString().Trim(); }
                                                            // The sex from OBLEVAN is cleaned up and stored, but
                                                            // like the typed sex it is not compared.
                                                            if (oInfoPersonaOblevanAcomp_Pat.Sexo == null) { mAcompPat_Sexo_Pat = ""; } else if (oInfoPersonaOblevanAcomp_Pat.Sexo.Trim() != "") { mAcompPat_Sexo_Pat = oInfoPersonaOblevanAcomp_Pat.Sexo.Trim(); }
                                                            //--
                                                            Memoria_xPersona_MenorEdad = oInfoPersonaOblevan_MenorEdad;
                                                            // Both the father's own record and the minor's
                                                            // record are kept in these fields. DatosDNIHijos 1
                                                            // says that the father's own record was found.
                                                            Memoria_xPersona_MaEd_Pat_01 = oInfoPersonaOblevanAcomp_Pat;
                                                            Memoria_Pat_FechNac = mAcompPat_FechaNac_Pat;
                                                            Memoria_oAcompanante_Pat_01 = oAcompanante_E;
                                                            Memoria_Pat_TipoVinculo = (int)ETipoVinculo.PADRE;
                                                            // AviPrincipal is cleared here. A failing comparison
                                                            // below clears it again, and a match leaves it
                                                            // empty.
                                                            Memoria_Pat_AviPrincipal = "";
                                                            Memoria_Pat_DatosDNIHijos = 1;
                                                            // 3: new minor, father's own OBLEVAN record found.
                                                            Memoria_Localizable_Pat = 3;
                                                            //--
                                                            AcompananteMovMigraDetalle item_auditilla = new AcompananteMovMigraDetalle();
                                                            //--
                                                            item_auditilla.sIdMovMigratorioMEd = null;
                                                            // The audit insert runs before the comparison, so
                                                            // the record holds the compared values but not the
                                                            // SI/NO outcome. If the insert throws, the label
                                                            // stays as it was and the catch at the end of this
                                                            // try shows the error.
                                                            item_auditilla.sIdDependenciaMEd = sDependenciaDigita;
                                                            item_auditilla.sTipoMovMEd = sTipoMovimiento;
                                                            item_auditilla.sIdPaisMovMEd = sPaisMovimiento;
                                                            item_auditilla.sIdViaTransporteMEd = sIdViaTransporte_Env;
                                                            item_auditilla.sIdModuloDigitaMEd = sIdModuloDigita_Env;
                                                            item_auditilla.nIdTipoVinculoMEd = oAcompanante_E.nIdTipoVinculo;
                                                            item_auditilla.bAvisoMostrar = true;
                                                            //--
                                                            item_auditilla.bPersonaNuevaMEd = bChkNewPersPer_Env;
                                                            // On this path bChkNewPersPer_Env is always true, so
                                                            // uIdPersonaMEd is always null here.
                                                            if (bChkNewPersPer_Env == true) { item_auditilla.uIdPersonaMEd = null; } else { item_auditilla.uIdPersonaMEd = uIdPersona; }
                                                            // The minor's data are recorded as entered in
                                                            // NewPersMeEd_Env, not as returned by OBLEVAN.
                                                            item_auditilla.sIdDocMEd = NewPersMeEd_Env.IdDocIdentidad;
                                                            item_auditilla.sNumDocMEd = NewPersMeEd_Env.NumDocIdentidad;
                                                            item_auditilla.sPaternoMEd = NewPersMeEd_Env.ApellidoPaterno;
                                                            item_auditilla.sMaternoMEd = NewPersMeEd_Env.ApellidoMaterno;
                                                            item_auditilla.sNombresMEd = NewPersMeEd_Env.Nombre;
                                                            item_auditilla.dFechaNacMEd = NewPersMeEd_Env.FechaNacimiento;
                                                            item_auditilla.sSexoMEd = NewPersMeEd_Env.Sexo;
                                                            item_auditilla.sIdPaisNacionMEd = NewPersMeEd_Env.IdPaisNacionalidad;
                                                            //--
                                                            item_auditilla.sIdMovMigratorioAcomp = oAcompanante_E.sIdMovMigratorio;
                                                            // The companion's values are taken from the copy as
                                                            // typed, without the trimming used for the
                                                            // comparison.
                                                            item_auditilla.uIdPersonaAcomp = oAcompanante_E.uIdPersona;
                                                            item_auditilla.sIdDocAcomp = oAcompanante_E.sIdDocumento;
                                                            item_auditilla.sNumDocAcomp = oAcompanante_E.sNumeroDoc;
                                                            item_auditilla.sPaternoAcomp = oAcompanante_E.sPaterno;
                                                            item_auditilla.sMaternoAcomp = oAcompanante_E.sMaterno;
                                                            item_auditilla.sNombresAcomp = oAcompanante_E.sNombres;
                                                            item_auditilla.dFechaNacAcomp = oAcompanante_E.dFechaNacimiento;
                                                            item_auditilla.sSexoAcomp = oAcompanante_E.sSexo;
                                                            item_auditilla.sIdPaisNacionAcomp = oAcompanante_E.sIdPaisNacionalidad;
                                                            //--
                                                            item_auditilla.bAcompOblevan = true;
                                                            //--
                                                            item_auditilla.sIdDocAcompOblevan = oInfoPersonaOblevan_MenorEdad.TipoDocumentoPadre;
                                                            // The *AcompOblevan fields hold the father's own
                                                            // record as compared. The document type and number
                                                            // come from the minor's record because that is the
                                                            // number that was queried.
                                                            item_auditilla.sNumDocAcompOblevan = oInfoPersonaOblevan_MenorEdad.NumeroDocumentoPadre;
                                                            // These are the cleaned OBLEVAN values, the same
                                                            // strings that the comparison below uses.
                                                            item_auditilla.sPaternoAcompOblevan = mAcompPat_AppPaterno_Pat;
                                                            item_auditilla.sMaternoAcompOblevan = mAcompPat_AppMaterno_Pat;
                                                            // Fathers have no married surname in this method, so
                                                            // "" is stored for it on both OBLEVAN sides.
                                                            item_auditilla.sApeCasadaAcompOblevan = "";
                                                            item_auditilla.sNombresAcompOblevan = mAcompPat_Nombres_Pat;
                                                            item_auditilla.sFechaNacAcompOblevan = mAcompPat_FechaNac_Pat;
                                                            item_auditilla.sSexoAcompOblevan = mAcompPat_Sexo_Pat;
                                                            //--
                                                            item_auditilla.sIdDocAcompOblevan_PdM = oInfoPersonaOblevan_MenorEdad.TipoDocumentoPadre;
                                                            item_auditilla.sNumDocAcompOblevan_PdM = oInfoPersonaOblevan_MenorEdad.NumeroDocumentoPadre;
                                                            // The _PdM names are taken as they appear on the
                                                            // minor's record, without trimming.
                                                            item_auditilla.sPaternoAcompOblevan_PdM = oInfoPersonaOblevan_MenorEdad.AppPaternoPadre;
                                                            item_auditilla.sMaternoAcompOblevan_PdM = oInfoPersonaOblevan_MenorEdad.AppMaternoPadre;
                                                            item_auditilla.sApeCasadaAcompOblevan_PdM = "";
                                                            item_auditilla.sNombresAcompOblevan_PdM = oInfoPersonaOblevan_MenorEdad.NombresPadre;
                                                            //--
                                                            item_auditilla.bSimPeruanoAcomp = false;
                                                            // Every audit record in this branch has
                                                            // bSimPeruanoAcomp false and sNombresSimPeruano
                                                            // null.
                                                            item_auditilla.sNombresSimPeruano = null;
                                                            //--
                                                            Globales.ServicioRemoto.Insert_Audit_Acomp_Detalle_MovMig(item_auditilla);
                                                            //--

                                                            //--
                                                            if ((mAcompPat_FechaNac_1.Date != oAcompanante_E.dFechaNacimiento.Date) || (mAcompPat_AppPaterno_Pat != mAcompPat_auxPat) || (mAcompPat_AppMaterno_Pat != mAcompPat_auxMat) || (mAcompPat_Nombres_Pat != mAcompPat_auxNom))
                                                            {
                                                                //--
                                                                Memoria_Pat_AviPrincipal = "";
                                                                // Example: typed 15/03/1980 against an OBLEVAN birth
                                                                // date of 16/03/1980, with equal names, gives NO. If
                                                                // the father was also flagged as deceased, the label
                                                                // carries the deceased note.
                                                                if (Memoria_Fallecido_Pat == 0) { Memoria_Pat_DatosCoincidencia = "NO"; }
                                                                if (Memoria_Fallecido_Pat == 1) { Memoria_Pat_DatosCoincidencia = "NO // (El Padre del menor de edad está Fallecido)"; }
                                                            }

                                                            // All four values must match exactly: the parsed
                                                            // OBLEVAN birth date (date part only), the paternal
                                                            // surname, the maternal surname and the given names,
                                                            // each trimmed. Example: typed 15/03/1980, PEREZ,
                                                            // RAMOS, JUAN CARLOS against OBLEVAN 15/03/1980,
                                                            // PEREZ, RAMOS, JUAN gives NO because the given
                                                            // names differ. This test is the exact opposite of
                                                            // the one above, so exactly one label is set.
                                                            if ((mAcompPat_FechaNac_1.Date == oAcompanante_E.dFechaNacimiento.Date) && (mAcompPat_AppPaterno_Pat == mAcompPat_auxPat) && (mAcompPat_AppMaterno_Pat == mAcompPat_auxMat) && (mAcompPat_Nombres_Pat == mAcompPat_auxNom))
                                                            {
                                                                //--
                                                                if (Memoria_Fallecido_Pat == 0) { Memoria_Pat_DatosCoincidencia = "SI"; }
                                                                // Reached only when all four values match.
                                                                // Memoria_Pat_AviPrincipal was already set to ""
                                                                // above, so a match leaves no warning text.
                                                                if (Memoria_Fallecido_Pat == 1) { Memoria_Pat_DatosCoincidencia = "SI // (El Padre del menor de edad está Fallecido)"; }
                                                            }
                                                            //--
                                                            //--
                                                            b_RegComparadosOblevan = true;
                                                            //-- OBLEVAN
                                                            v_sIdDocOblevan = oInfoPersonaOblevan_MenorEdad.TipoDocumentoPadre;
                                                            // Document type and number come from the minor's
                                                            // record, because that is the number that was
                                                            // queried. The names, birth date text and sex come
                                                            // from the father's own record.
                                                            v_sNumDocOblevan = oInfoPersonaOblevan_MenorEdad.NumeroDocumentoPadre;
                                                            v_sPaternoOblevan = mAcompPat_AppPaterno_Pat;
                                                            v_sMaternoOblevan = mAcompPat_AppMaterno_Pat;
                                                            v_sApeCasadaOblevan = "";
                                                            v_sNombresOblevan = mAcompPat_Nombres_Pat;
                                                            v_sFechaNacOblevan = mAcompPat_FechaNac_Pat;
                                                            v_sSexoOblevan = mAcompPat_Sexo_Pat;
                                                            // The _pdm set repeats the father as printed on the
                                                            // minor's record, so any difference between the two
                                                            // records stays visible.
                                                            v_sIdDocOblevan_pdm = oInfoPersonaOblevan_MenorEdad.TipoDocumentoPadre;
                                                            v_sNumDocOblevan_pdm = oInfoPersonaOblevan_MenorEdad.NumeroDocumentoPadre;
                                                            v_sPaternoOblevan_pdm = oInfoPersonaOblevan_MenorEdad.AppPaternoPadre;
                                                            v_sMaternoOblevan_pdm = oInfoPersonaOblevan_MenorEdad.AppMaternoPadre;
                                                            v_sApeCasadaOblevan_pdm = "";
                                                            v_sNombresOblevan_pdm = oInfoPersonaOblevan_MenorEdad.NombresPadre;
                                                        }
                                                    }
                                                    else //-- Buscaremos en SIM los datos personales del Padre
                                                    {
                                                        // No second query is made here. The father's names
                                                        // come from the minor's OBLEVAN record
                                                        // (AppPaternoPadre, AppMaternoPadre, NombresPadre).
                                                        // That record gives no birth date or sex for him, so
                                                        // those stay "" and the date is not compared.
                                                        string mAcompPat_AppPaterno_Pat = "";
                                                        string mAcompPat_AppMaterno_Pat = "";
                                                        string mAcompPat_Nombres_Pat = "";
                                                        //--
                                                        string mAcompPat_FechaNac_Pat = ""; 
                                                        string mAcompPat_Sexo_Pat = "";
                                                        //--
                                                        string mAcompPat_DatosCoincidencia = "NO";
                                                        // mAcompPat_Mensaje starts as "" and is only set to
                                                        // "" again below. The warning stored from it is
                                                        // therefore always empty on this branch.
                                                        string mAcompPat_Mensaje = "";
                                                        //--
                                                        if (oInfoPersonaOblevan_MenorEdad.AppPaternoPadre == null) { mAcompPat_AppPaterno_Pat = ""; } else if (oInfoPersonaOblevan_MenorEdad.AppPaternoPadre.ToString().Trim() != "") { mAcompPat_AppPaterno_Pat = oInfoPersonaOblevan_MenorEdad.AppPaternoPadre.ToString().Trim(); }
                                                        if (oInfoPersonaOblevan_MenorEdad.AppMaternoPadre == null) { mAcompPat_AppMaterno_Pat = ""; } else if (oInfoPersonaOblevan_MenorEdad.AppMaternoPadre.ToString().Trim() != "") { mAcompPat_AppMaterno_Pat = oInfoPersonaOblevan_MenorEdad.AppMaternoPadre.ToString().Trim(); }
                                                        if (oInfoPersonaOblevan_MenorEdad.NombresPadre == null) { mAcompPat_Nombres_Pat = ""; } else if (oInfoPersonaOblevan_MenorEdad.NombresPadre.ToString().Trim() != "") { mAcompPat_Nombres_Pat = oInfoPersonaOblevan_MenorEdad.NombresPadre.ToString().Trim(); }
                                                        //--
                                                        if (mAcompPat_Nombres_Pat.Trim() == "" && mAcompPat_AppMaterno_Pat.Trim() == "" && mAcompPat_AppPaterno_Pat.Trim() == "")
                                                        {
                                                            // DatosCoincidencia turns to "SI" only when the
                                                            // minor's record lists no father names at all. It is
                                                            // stored as Memoria_Pat_MostDatBlanco, where SI
                                                            // means blank, not matched.
                                                            mAcompPat_Mensaje = "";
                                                            mAcompPat_DatosCoincidencia = "SI";
                                                        }
                                                        //--
                                                        Memoria_xPersona_MenorEdad = oInfoPersonaOblevan_MenorEdad;
                                                        Memoria_Pat_FechNac = mAcompPat_FechaNac_Pat;
                                                        Memoria_oAcompanante_Pat_01 = oAcompanante_E;
                                                        Memoria_Pat_TipoVinculo = (int)ETipoVinculo.PADRE;
                                                        Memoria_Pat_AviPrincipal = mAcompPat_Mensaje;
                                                        // 2 marks that the father's data came from the
                                                        // minor's record. Memoria_xPersona_MaEd_Pat_01 is
                                                        // not touched in this branch.
                                                        Memoria_Pat_DatosDNIHijos = 2;
                                                        Memoria_Pat_MostDatBlanco = mAcompPat_DatosCoincidencia;
                                                        // 4 is set before the audit insert. If the insert
                                                        // throws, the SI/NO label below is never set, and
                                                        // the catch shows the error.
                                                        Memoria_Localizable_Pat = 4;
                                                        //--
                                                        AcompananteMovMigraDetalle item_auditilla = new AcompananteMovMigraDetalle();
                                                        //--
                                                        item_auditilla.sIdMovMigratorioMEd = null;
                                                        item_auditilla.sIdDependenciaMEd = sDependenciaDigita;
                                                        item_auditilla.sTipoMovMEd = sTipoMovimiento;
                                                        item_auditilla.sIdPaisMovMEd = sPaisMovimiento;
                                                        item_auditilla.sIdViaTransporteMEd = sIdViaTransporte_Env;
                                                        item_auditilla.sIdModuloDigitaMEd = sIdModuloDigita_Env;
                                                        item_auditilla.nIdTipoVinculoMEd = oAcompanante_E.nIdTipoVinculo;
                                                        item_auditilla.bAvisoMostrar = true;
                                                        //--
                                                        item_auditilla.bPersonaNuevaMEd = bChkNewPersPer_Env;
                                                        if (bChkNewPersPer_Env == true) { item_auditilla.uIdPersonaMEd = null; } else { item_auditilla.uIdPersonaMEd = uIdPersona; }
                                                        item_auditilla.sIdDocMEd = NewPersMeEd_Env.IdDocIdentidad;
                                                        item_auditilla.sNumDocMEd = NewPersMeEd_Env.NumDocIdentidad;
                                                        item_auditilla.sPaternoMEd = NewPersMeEd_Env.ApellidoPaterno;
                                                        item_auditilla.sMaternoMEd = NewPersMeEd_Env.ApellidoMaterno;
                                                        item_auditilla.sNombresMEd = NewPersMeEd_Env.Nombre;
                                                        item_auditilla.dFechaNacMEd = NewPersMeEd_Env.FechaNacimiento;
                                                        item_auditilla.sSexoMEd = NewPersMeEd_Env.Sexo;
                                                        item_auditilla.sIdPaisNacionMEd = NewPersMeEd_Env.IdPaisNacionalidad;
                                                        //--
                                                        item_auditilla.sIdMovMigratorioAcomp = oAcompanante_E.sIdMovMigratorio;
                                                        item_auditilla.uIdPersonaAcomp = oAcompanante_E.uIdPersona;
                                                        item_auditilla.sIdDocAcomp = oAcompanante_E.sIdDocumento;
                                                        item_auditilla.sNumDocAcomp = oAcompanante_E.sNumeroDoc;
                                                        item_auditilla.sPaternoAcomp = oAcompanante_E.sPaterno;
                                                        item_auditilla.sMaternoAcomp = oAcompanante_E.sMaterno;
                                                        item_auditilla.sNombresAcomp = oAcompanante_E.sNombres;
                                                        //--
                                                        item_auditilla.sApeCasadaAcompOblevan = "";
                                                        item_auditilla.dFechaNacAcomp = oAcompanante_E.dFechaNacimiento;
                                                        item_auditilla.sSexoAcomp = oAcompanante_E.sSexo;
                                                        item_auditilla.sIdPaisNacionAcomp = oAcompanante_E.sIdPaisNacionalidad;
                                                        //--
                                                        item_auditilla.bAcompOblevan = true;
                                                        //--
                                                        item_auditilla.sIdDocAcompOblevan = null;
                                                        // The own-record OBLEVAN fields stay null because no
                                                        // record was fetched. bAcompOblevan is still true
                                                        // because the names came from the minor's OBLEVAN
                                                        // record.
                                                        item_auditilla.sNumDocAcompOblevan = null;
                                                        item_auditilla.sPaternoAcompOblevan = null;
                                                        item_auditilla.sMaternoAcompOblevan = null;
                                                        // This overrides the "" assigned to
                                                        // sApeCasadaAcompOblevan earlier in this record, so
                                                        // the stored value is null.
                                                        item_auditilla.sApeCasadaAcompOblevan = null;
                                                        item_auditilla.sNombresAcompOblevan = null;
                                                        item_auditilla.sFechaNacAcompOblevan = null;
                                                        item_auditilla.sSexoAcompOblevan = null;
                                                        //--
                                                        item_auditilla.sIdDocAcompOblevan_PdM = oInfoPersonaOblevan_MenorEdad.TipoDocumentoPadre == "" ? "" : oInfoPersonaOblevan_MenorEdad.TipoDocumentoPadre;
                                                        item_auditilla.sNumDocAcompOblevan_PdM = oInfoPersonaOblevan_MenorEdad.NumeroDocumentoPadre == "" ? "" : oInfoPersonaOblevan_MenorEdad.NumeroDocumentoPadre;
                                                        item_auditilla.sPaternoAcompOblevan_PdM = mAcompPat_AppPaterno_Pat;
                                                        item_auditilla.sMaternoAcompOblevan_PdM = mAcompPat_AppMaterno_Pat;
                                                        item_auditilla.sApeCasadaAcompOblevan_PdM = "";
                                                        item_auditilla.sNombresAcompOblevan_PdM = mAcompPat_Nombres_Pat;
                                                        //--
                                                        item_auditilla.bSimPeruanoAcomp = false;
                                                        item_auditilla.sNombresSimPeruano = null;
                                                        //--
                                                        Globales.ServicioRemoto.Insert_Audit_Acomp_Detalle_MovMig(item_auditilla);
                                                        //--

                                                        if ((mAcompPat_AppPaterno_Pat != mAcompPat_auxPat) || (mAcompPat_AppMaterno_Pat != mAcompPat_auxMat) || (mAcompPat_Nombres_Pat != mAcompPat_auxNom))
                                                        {
                                                            // Only the three names are compared, exactly. If the
                                                            // minor's record lists no father names, the OBLEVAN
                                                            // side is "": any typed name gives NO, and a
                                                            // companion typed with all names blank gives SI. No
                                                            // deceased note can appear in this branch.
                                                            Memoria_Pat_DatosCoincidencia = "NO";
                                                        }
                                                        else
                                                        {
                                                            // Example: the minor's record lists PEREZ, RAMOS,
                                                            // JUAN, and the companion is typed PEREZ, RAMOS,
                                                            // JUAN with any birth date. The result is SI,
                                                            // because the date is not part of this test.
                                                            Memoria_Pat_DatosCoincidencia = "SI";
                                                        }
                                                        //--
                                                        //--
                                                        b_RegComparadosOblevan = true;
                                                        // b_RegComparadosOblevan is true even though no own
                                                        // record was fetched. The own-record v_s fields are
                                                        // null, and only the _pdm set carries values.
                                                        v_sIdDocOblevan = null;
                                                        v_sNumDocOblevan = null;
                                                        v_sPaternoOblevan = null;
                                                        v_sMaternoOblevan = null;
                                                        v_sApeCasadaOblevan = null;
                                                        v_sNombresOblevan = null;
                                                        v_sFechaNacOblevan = null;
                                                        v_sSexoOblevan = null;
                                                        v_sIdDocOblevan_pdm = oInfoPersonaOblevan_MenorEdad.TipoDocumentoPadre == "" ? "" : oInfoPersonaOblevan_MenorEdad.TipoDocumentoPadre;
                                                        v_sNumDocOblevan_pdm = oInfoPersonaOblevan_MenorEdad.NumeroDocumentoPadre == "" ? "" : oInfoPersonaOblevan_MenorEdad.NumeroDocumentoPadre;
                                                        v_sPaternoOblevan_pdm = mAcompPat_AppPaterno_Pat;
                                                        v_sMaternoOblevan_pdm = mAcompPat_AppMaterno_Pat;
                                                        v_sApeCasadaOblevan_pdm = "";
                                                        v_sNombresOblevan_pdm = mAcompPat_Nombres_Pat;
                                                    }
                                                }

                                                //--
                                                if (oAcompanante_E.nIdTipoVinculo == (int)ETipoVinculo.MADRE) //-- Buscamos en OBLEVAN y en SIM - REGISTRO DE LA MADRE
                                                {
                                                    //--
                                                    string mAcompMat_auxPat = "";
                                                    string mAcompMat_auxMat = "";
                                                    string mAcompMat_auxNom = "";
                                                    // Unlike the father's block, any non-null typed name
                                                    // is trimmed directly. The result is the same, since
                                                    // a blank name trims to "".
                                                    if (oAcompanante_E.sPaterno == null) { mAcompMat_auxPat = ""; } else if (oAcompanante_E.sPaterno != null) { mAcompMat_auxPat = oAcompanante_E.sPaterno.Trim(); }
                                                    if (oAcompanante_E.sMaterno == null) { mAcompMat_auxMat = ""; } else if (oAcompanante_E.sMaterno != null) { mAcompMat_auxMat = oAcompanante_E.sMaterno.Trim(); }
                                                    if (oAcompanante_E.sNombres == null) { mAcompMat_auxNom = ""; } else if (oAcompanante_E.sNombres != null) { mAcompMat_auxNom = oAcompanante_E.sNombres.Trim(); }
                                                    // The same DateTime value as for the father. The
                                                    // null tests never apply, so the typed date is
                                                    // always used.
                                                    DateTime mAcompMat_dFec = oAcompanante_E.dFechaNacimiento;
                                                    if (oAcompanante_E.dFechaNacimiento == null) { mAcompMat_dFec = DateTime.MinValue; } else if (oAcompanante_E.dFechaNacimiento != null) { mAcompMat_dFec = oAcompanante_E.dFechaNacimiento; } else { mAcompMat_dFec = DateTime.MinValue; }
                                                    string mAcompMat_dFec_formato = Convert.ToString(mAcompMat_dFec.Date).Substring(0, 10);
                                                    string mAcompMat_sx = "";
                                                    if (oAcompanante_E.sSexo == null) { mAcompMat_sx = ""; } else if (oAcompanante_E.sSexo != null) { mAcompMat_sx = oAcompanante_E.sSexo.Trim(); }
                                                    //--
                                                    //--
                                                    if (oInfoPersonaOblevan_MenorEdad.TipoDocumentoMadre == "01") //-- Buscaremos en OBLEVAN los datos personales de la Madre
                                                    {
                                                        //--
                                                        string mDNI_Acomp_Mat = oInfoPersonaOblevan_MenorEdad.NumeroDocumentoMadre;
                                                        //--
                                                        WsPersonaOblevanII oInfoPersonaOblevanAcomp_Mat = new WsPersonaOblevanII();
                                                        // mRpta_Oblevan is overwritten with the mother's
                                                        // message. A companion has a single relationship, so
                                                        // no father query ran before this on the same call.
                                                        oInfoPersonaOblevanAcomp_Mat = Globales.ServicioRemoto.ConsultaDatosOblevanVisita(mDNI_Acomp_Mat, oPersonaIdentificacion.DNI, oPersonaIdentificacion, out mRpta_Oblevan);
                                                        // Failures in the mother's query set
                                                        // smM_Rpta_Oblevan, label the result "MENSAJE DE
                                                        // OBLEVAN", set the Localizable value to 1 and
                                                        // return. Nothing is cancelled and no audit record
                                                        // is written.
                                                        if (mRpta_Oblevan != "")
                                                        {
                                                            //--
                                                            smM_Rpta_Oblevan = mRpta_Oblevan;
                                                            // The method returns with only the label, the
                                                            // message and value 1 set for the mother. The form
                                                            // stays open, and no audit record is written.
                                                            Memoria_Mat_DatosCoincidencia = "MENSAJE DE OBLEVAN";
                                                            Memoria_Localizable_Mat = 1;
                                                            return;
                                                        }

                                                        if (oInfoPersonaOblevanAcomp_Mat == null)
                                                        {
                                                            //--
                                                            smM_Rpta_Oblevan = "El DNI de la 'Madre' N°. " + mDNI_Acomp_Mat.ToString() + " consultado no ha encontrado coincidencias en OBLEVAN";
                                                            Memoria_Mat_DatosCoincidencia = "MENSAJE DE OBLEVAN";
                                                            Memoria_Localizable_Mat = 1;
                                                            return;
                                                        }

                                                        if (oInfoPersonaOblevanAcomp_Mat.DniConsulta == null)
                                                        {
                                                            //--
                                                            smM_Rpta_Oblevan = "El DNI de la 'Madre' N°. " + mDNI_Acomp_Mat.ToString() + " consultado no ha encontrado coincidencias en OBLEVAN";
                                                            Memoria_Mat_DatosCoincidencia = "MENSAJE DE OBLEVAN";
                                                            Memoria_Localizable_Mat = 1;
                                                            return;
                                                        }

                                                        //--
                                                        if (oInfoPersonaOblevanAcomp_Mat.Restriccion == "A")
                                                        {
                                                            // A deceased mother does not stop the check either.
                                                            // The label and the Localizable value 1 set here are
                                                            // replaced by the code-check outcome below. What
                                                            // lasts is smM_Rpta_Oblevan and
                                                            // Memoria_Fallecido_Mat, which adds the deceased
                                                            // note to the SI/NO label.
                                                            smM_Rpta_Oblevan = "La 'Madre' del menor de edad está registrada como FALLECIDA en OBLEVAN";
                                                            Memoria_Mat_DatosCoincidencia = "MENSAJE DE OBLEVAN";
                                                            Memoria_Localizable_Mat = 1;
                                                            // Memoria_Fallecido_Mat is only set to 1, here and
                                                            // in the "04" block. It is never cleared in this
                                                            // method.
                                                            Memoria_Fallecido_Mat = 1;
                                                        }
                                                        if (oInfoPersonaOblevanAcomp_Mat.Restriccion == "04")
                                                        {
                                                            smM_Rpta_Oblevan = "La 'Madre' del menor de edad está registrada como FALLECIDA en OBLEVAN";
                                                            Memoria_Mat_DatosCoincidencia = "MENSAJE DE OBLEVAN";
                                                            Memoria_Localizable_Mat = 1;
                                                            Memoria_Fallecido_Mat = 1;
                                                        }
                                                        // A judicially absent mother ends the check with a
                                                        // OBLEVAN message result. No comparison or audit
                                                        // record follows.
                                                        if (oInfoPersonaOblevanAcomp_Mat.Restriccion == "3")
                                                        {
                                                            smM_Rpta_Oblevan = "La 'Madre' no puede ser una persona Declarada Judicialmente Ausente";
                                                            Memoria_Mat_DatosCoincidencia = "MENSAJE DE OBLEVAN";
                                                            Memoria_Localizable_Mat = 1;
                                                            return;
                                                        }

                                                        //--
                                                        string mCodigo_persona_Acomp_Mat = "";
                                                        // Same mapping as for the father. Only "0000"
                                                        // continues to the comparison.
                                                        switch (oInfoPersonaOblevanAcomp_Mat.Codigo.Trim())
                                                        {
                                                            case "0000":
                                                                mCodigo_persona_Acomp_Mat = "OK";
                                                                break;
                                                            case "5002":
                                                                mCodigo_persona_Acomp_Mat = "Código '5002' - Versión inválida";
                                                                break;
                                                            case "5003":
                                                                mCodigo_persona_Acomp_Mat = "Código '5003' - Longitud de cabecera inválida";
                                                                break;
                                                            case "5004":
                                                                mCodigo_persona_Acomp_Mat = "Código '5004' - Caracteres de verificación incorrectos";
                                                                break;
                                                            case "5008":
                                                                mCodigo_persona_Acomp_Mat = "Código '5008' - Servidor no válido";
                                                                break;
                                                            case "5009":
                                                                mCodigo_persona_Acomp_Mat = "Código '5009' - Tipo de consulta inválido";
                                                                break;
                                                            case "5010":
                                                                mCodigo_persona_Acomp_Mat = "Código '5010' - Tipo de consulta no permitida";
                                                                break;
                                                            case "5011":
                                                                mCodigo_persona_Acomp_Mat = "Código '5011' - No se ha ingresado subtipo de consulta";
                                                                break;
                                                            case "5020":
                                                                mCodigo_persona_Acomp_Mat = "Código '5020' - No existe la empresa ingresada para usar el servicio";
                                                                break;
                                                            case "5021":
                                                                mCodigo_persona_Acomp_Mat = "Código '5021' - La empresa registrada no está habilitada para usar el servicio";
                                                                break;
                                                            case "5030":
                                                                mCodigo_persona_Acomp_Mat = "Código '5030' - El usuario final de consulta ingresado no es válido";
                                                                break;
                                                            case "5031":
                                                                mCodigo_persona_Acomp_Mat = "Código '5031' - No se tiene información solicitada del usuario ingresado";
                                                                break;
                                                            case "5032":
                                                                mCodigo_persona_Acomp_Mat = "Código '5032' - El DNI no puede realizar consultas por encontrarse cancelado en el RUIPN";
                                                                break;
                                                            case "5033":
                                                                mCodigo_persona_Acomp_Mat = "Código '5033' - El DNI no puede realizar consultas por encontrarse restringido en el RUIPN";
                                                                break;
                                                            case "5034":
                                                                mCodigo_persona_Acomp_Mat = "Código '5034' - El DNI no puede realizar consultas por encontrarse observado en el RUIPN";
                                                                break;
                                                            case "5036":
                                                                mCodigo_persona_Acomp_Mat = "Código '5036' - El DNI se encuentra con baja temporal en el servicio";
                                                                break;
                                                            case "5037":
                                                                mCodigo_persona_Acomp_Mat = "Código '5037' - El DNI se encuentra con baja definitiva en el servicio";
                                                                break;
                                                            case "5100":
                                                                mCodigo_persona_Acomp_Mat = "Código '5100' - Longitud de trama de consulta inválida";
                                                                break;
                                                            case "5101":
                                                                mCodigo_persona_Acomp_Mat = "Código '5101' - Error en número de coincidencias solicitadas o inicio de grupo";
                                                                break;
                                                            case "5102":
                                                                mCodigo_persona_Acomp_Mat = "Código '5102' - Coincidencias superan el límite establecido";
                                                                break;
                                                            case "5103":
                                                                mCodigo_persona_Acomp_Mat = "Código '5103' - Error en base de datos";
                                                                break;
                                                            case "5104":
                                                                mCodigo_persona_Acomp_Mat = "Código '5104' - No se encontró información de la estructura solicitada";
                                                                break;
                                                            case "5105":
                                                                mCodigo_persona_Acomp_Mat = "Código '5105' - No se encontró los campos a mostrar para la estructura solicitada";
                                                                break;
                                                            case "5108":
                                                                mCodigo_persona_Acomp_Mat = "Código '5108' - Carácter ingresado en apellido paterno es inválido";
                                                                break;
                                                            case "5109":
                                                                mCodigo_persona_Acomp_Mat = "Código '5109' - Carácter ingresado en apellido materno es inválido";
                                                                break;
                                                            case "5110":
                                                                mCodigo_persona_Acomp_Mat = "Código '5110' - Carácter ingresado en nombres es inválido";
                                                                break;
                                                            case "5111":
                                                                mCodigo_persona_Acomp_Mat = "Código '5111' - El DNI solicitado se encuentra cancelado en el archivo magnético del RUIPN";
                                                                break;
                                                            case "5112":
                                                                mCodigo_persona_Acomp_Mat = "Código '5112' - El DNI solicitado se encuentra restringido en el archivo magnético del RUIPN";
                                                                break;
                                                            case "5113":
                                                                mCodigo_persona_Acomp_Mat = "Código '5113' - El DNI solicitado se encuentra observado en el archivo magnético del RUIPN";
                                                                break;
                                                            case "5114":
                                                                mCodigo_persona_Acomp_Mat = "Código '5114' - El DNI ingresado no es válido";
                                                                break;
                                                            case "5150":
                                                                mCodigo_persona_Acomp_Mat = "Código '5150' - No ha ingresado tipo de vínculo correcto";
                                                                break;
                                                            case "5151":
                                                                mCodigo_persona_Acomp_Mat = "Código '5151' - El DNI enviado no tiene el vínculo de PADRE con el DNI del menor";
                                                                break;
                                                            case "5152":
                                                                mCodigo_persona_Acomp_Mat = "Código '5152' - El DNI enviado no tiene el vínculo de MADRE con el DNI del menor";
                                                                break;
                                                            case "5153":
                                                                mCodigo_persona_Acomp_Mat = "Código '5153' - El DNI enviado no tiene el vínculo de APODERADO con el DNI del menor";
                                                                break;
                                                            case "5200":
                                                                mCodigo_persona_Acomp_Mat = "Código '5200' - No existen los datos solicitados";
                                                                break;
                                                            default:
                                                                mCodigo_persona_Acomp_Mat = "No existen los datos solicitados";
                                                                break;
                                                        }
                                                        //--
                                                        if (mCodigo_persona_Acomp_Mat != "OK")
                                                        {
                                                            //--
                                                            this.Cursor = Cursors.Default;
                                                            // This replaces any deceased message set above,
                                                            // while Memoria_Fallecido_Mat keeps its value.
                                                            smM_Rpta_Oblevan = "Sobre la 'Madre', No se pudo completar la consulta a OBLEVAN : " + mCodigo_persona_Acomp_Mat;
                                                            // The dashed label with Localizable 2 and an early
                                                            // return means no audit record, no comparison, and
                                                            // b_RegComparadosOblevan staying false.
                                                            Memoria_Mat_DatosCoincidencia = "--------------------";
                                                            Memoria_xPersona_MenorEdad = oInfoPersonaOblevan_MenorEdad;
                                                            Memoria_xPersona_MaEd_Mat_02 = null;
                                                            Memoria_Mat_FechNac = "";
                                                            Memoria_oAcompanante_Mat_02 = oAcompanante_E;
                                                            Memoria_Mat_TipoVinculo = (int)ETipoVinculo.MADRE;
                                                            // Unlike the father's block, AviPrincipal is set
                                                            // once, straight to the failure text. The result is
                                                            // the same.
                                                            Memoria_Mat_AviPrincipal = smM_Rpta_Oblevan;
                                                            Memoria_Mat_DatosDNIHijos = 1;
                                                            Memoria_Localizable_Mat = 2;
                                                            return;
                                                        }
                                                        //--
                                                        if (mCodigo_persona_Acomp_Mat == "OK")
                                                        {
                                                            //--
                                                            string mAcompMat_AppPaterno_Mat = ""; string mAcompMat_AppMaterno_Mat = ""; string mAcompMat_Nombres_Mat = ""; string mAcompMat_FechaNac_Mat = ""; string mAcompMat_Cas_Mat = ""; string mAcompMat_Sexo_Mat = "";
                                                            // Stays DateTime.MinValue when OBLEVAN gives no birth
                                                            // date, so the date test matches only a typed
                                                            // DateTime.MinValue.
                                                            DateTime mAcompMat_FechaNac_1 = DateTime.MinValue;
                                                            // Ten characters of the OBLEVAN date text are kept
                                                            // for display. The full text is parsed with
                                                            // Convert.ToDateTime under the current culture for
                                                            // the comparison. A shorter text, or one that does
                                                            // not parse, throws into the catch below.
                                                            if (oInfoPersonaOblevanAcomp_Mat.FechaNacimiento == null) { mAcompMat_FechaNac_Mat = ""; } else if (oInfoPersonaOblevanAcomp_Mat.FechaNacimiento.ToString().Trim() != "") { mAcompMat_FechaNac_Mat = oInfoPersonaOblevanAcomp_Mat.FechaNacimiento.Substring(0, 10); mAcompMat_FechaNac_1 = Convert.ToDateTime(oInfoPersonaOblevanAcomp_Mat.FechaNacimiento); }
                                                            if (oInfoPersonaOblevanAcomp_Mat.AppPaterno == null) { mAcompMat_AppPaterno_Mat = ""; } else if (oInfoPersonaOblevanAcomp_Mat.AppPaterno.ToString().Trim() != "") { mAcompMat_AppPaterno_Mat = oInfoPersonaOblevanAcomp_Mat.AppPaterno.ToString().Trim(); }
                                                            if (oInfoPersonaOblevanAcomp_Mat.AppMaterno == null) { mAcompMat_AppMaterno_Mat = ""; } else if (oInfoPersonaOblevanAcomp_Mat.AppMaterno.ToString().Trim() != "") { mAcompMat_AppMaterno_Mat = oInfoPersonaOblevanAcomp_Mat.AppMaterno.ToString().Trim(); }
                                                            if (oInfoPersonaOblevanAcomp_Mat.Nombres == null) { mAcompMat_Nombres_Mat = ""; } else if (oInfoPersonaOblevanAcomp_Mat.Nombres.ToString().Trim() != "") { mAcompMat_Nombres_Mat = oInfoPersonaOblevanAcomp_Mat.Nombres.ToString().Trim(); }
                                                            if (oInfoPersonaOblevanAcomp_Mat.Sexo == null) { mAcompMat_Sexo_Mat = ""; } else if (oInfoPersonaOblevanAcomp_Mat.Sexo.Trim() != "") { mAcompMat_Sexo_Mat = oInfoPersonaOblevanAcomp_Mat.Sexo.Trim(); }
                                                            // The married surname is read from the mother's own
                                                            // record. It is joined to the maternal surname in
                                                            // the comparison below.
                                                            if (oInfoPersonaOblevanAcomp_Mat.AppCasada == null) { mAcompMat_Cas_Mat = ""; } else if (oInfoPersonaOblevanAcomp_Mat.AppCasada.Trim() != "") { mAcompMat_Cas_Mat = oInfoPersonaOblevanAcomp_Mat.AppCasada.Trim(); }
                                                            //--
                                                            Memoria_xPersona_MenorEdad = oInfoPersonaOblevan_MenorEdad;
                                                            Memoria_xPersona_MaEd_Mat_02 = oInfoPersonaOblevanAcomp_Mat;
                                                            Memoria_Mat_FechNac = mAcompMat_FechaNac_Mat;
                                                            Memoria_oAcompanante_Mat_02 = oAcompanante_E;
                                                            Memoria_Mat_TipoVinculo = (int)ETipoVinculo.MADRE;
                                                            Memoria_Mat_AviPrincipal = "";
                                                            Memoria_Mat_DatosDNIHijos = 1;
                                                            // 3: new minor, mother's own OBLEVAN record found.
                                                            Memoria_Localizable_Mat = 3;
                                                            //--
                                                            AcompananteMovMigraDetalle item_auditilla = new AcompananteMovMigraDetalle();
                                                            //--
                                                            item_auditilla.sIdMovMigratorioMEd = null;
                                                            item_auditilla.sIdDependenciaMEd = sDependenciaDigita;
                                                            item_auditilla.sTipoMovMEd = sTipoMovimiento;
                                                            item_auditilla.sIdPaisMovMEd = sPaisMovimiento;
                                                            item_auditilla.sIdViaTransporteMEd = sIdViaTransporte_Env;
                                                            item_auditilla.sIdModuloDigitaMEd = sIdModuloDigita_Env;
                                                            item_auditilla.nIdTipoVinculoMEd = oAcompanante_E.nIdTipoVinculo;
                                                            item_auditilla.bAvisoMostrar = true;
                                                            //--
                                                            item_auditilla.bPersonaNuevaMEd = bChkNewPersPer_Env;
                                                            if (bChkNewPersPer_Env == true) { item_auditilla.uIdPersonaMEd = null; } else { item_auditilla.uIdPersonaMEd = uIdPersona; }
                                                            item_auditilla.sIdDocMEd = NewPersMeEd_Env.IdDocIdentidad;
                                                            item_auditilla.sNumDocMEd = NewPersMeEd_Env.NumDocIdentidad;
                                                            item_auditilla.sPaternoMEd = NewPersMeEd_Env.ApellidoPaterno;
                                                            item_auditilla.sMaternoMEd = NewPersMeEd_Env.ApellidoMaterno;
                                                            item_auditilla.sNombresMEd = NewPersMeEd_Env.Nombre;
                                                            item_auditilla.dFechaNacMEd = NewPersMeEd_Env.FechaNacimiento;
                                                            item_auditilla.sSexoMEd = NewPersMeEd_Env.Sexo;
                                                            item_auditilla.sIdPaisNacionMEd = NewPersMeEd_Env.IdPaisNacionalidad;
                                                            //--
                                                            item_auditilla.sIdMovMigratorioAcomp = oAcompanante_E.sIdMovMigratorio;
                                                            item_auditilla.uIdPersonaAcomp = oAcompanante_E.uIdPersona;
                                                            item_auditilla.sIdDocAcomp = oAcompanante_E.sIdDocumento;
                                                            item_auditilla.sNumDocAcomp = oAcompanante_E.sNumeroDoc;
                                                            item_auditilla.sPaternoAcomp = oAcompanante_E.sPaterno;
                                                            item_auditilla.sMaternoAcomp = oAcompanante_E.sMaterno;
                                                            item_auditilla.sNombresAcomp = oAcompanante_E.sNombres;
                                                            item_auditilla.dFechaNacAcomp = oAcompanante_E.dFechaNacimiento;
                                                            item_auditilla.sSexoAcomp = oAcompanante_E.sSexo;
                                                            item_auditilla.sIdPaisNacionAcomp = oAcompanante_E.sIdPaisNacionalidad;
                                                            //--
                                                            item_auditilla.bAcompOblevan = true;
                                                            //--
                                                            item_auditilla.sIdDocAcompOblevan = oInfoPersonaOblevan_MenorEdad.TipoDocumentoMadre;
                                                            // The *AcompOblevan fields hold the mother's own
                                                            // record as compared, including her married surname.
                                                            item_auditilla.sNumDocAcompOblevan = oInfoPersonaOblevan_MenorEdad.NumeroDocumentoMadre;
                                                            // Paternal, maternal and married surnames are stored
                                                            // separately in the audit record, even though the
                                                            // comparison joins maternal and married.
                                                            item_auditilla.sPaternoAcompOblevan = mAcompMat_AppPaterno_Mat;
                                                            item_auditilla.sMaternoAcompOblevan = mAcompMat_AppMaterno_Mat;
                                                            item_auditilla.sApeCasadaAcompOblevan = mAcompMat_Cas_Mat;
                                                            item_auditilla.sNombresAcompOblevan = mAcompMat_Nombres_Mat;
                                                            item_auditilla.sFechaNacAcompOblevan = mAcompMat_FechaNac_Mat;
                                                            item_auditilla.sSexoAcompOblevan = mAcompMat_Sexo_Mat;
                                                            //--
                                                            item_auditilla.sIdDocAcompOblevan_PdM = oInfoPersonaOblevan_MenorEdad.TipoDocumentoMadre;
                                                            item_auditilla.sNumDocAcompOblevan_PdM = oInfoPersonaOblevan_MenorEdad.NumeroDocumentoMadre;
                                                            item_auditilla.sPaternoAcompOblevan_PdM = oInfoPersonaOblevan_MenorEdad.AppPaternoMadre;
                                                            item_auditilla.sMaternoAcompOblevan_PdM = oInfoPersonaOblevan_MenorEdad.AppMaternoMadre;
                                                            // The _PdM married surname is taken from the minor's
                                                            // record as it appears, without trimming.
                                                            item_auditilla.sApeCasadaAcompOblevan_PdM = oInfoPersonaOblevan_MenorEdad.AppCasadaMadre;
                                                            item_auditilla.sNombresAcompOblevan_PdM = oInfoPersonaOblevan_MenorEdad.NombresMadre;
                                                            //--
                                                            item_auditilla.bSimPeruanoAcomp = false;
                                                            item_auditilla.sNombresSimPeruano = null;
                                                            //--
                                                            Globales.ServicioRemoto.Insert_Audit_Acomp_Detalle_MovMig(item_auditilla);
                                                            //--

                                                            //--
                                                            if ((mAcompMat_FechaNac_1.Date != oAcompanante_E.dFechaNacimiento.Date) || (mAcompMat_AppPaterno_Mat != mAcompMat_auxPat) || ((mAcompMat_AppMaterno_Mat + " " + mAcompMat_Cas_Mat).Trim() != mAcompMat_auxMat) || (mAcompMat_Nombres_Mat != mAcompMat_auxNom))
                                                            {
                                                                //--
                                                                Memoria_Mat_AviPrincipal = "";
                                                                // The maternal test joins AppMaterno, a space and
                                                                // AppCasada, then trims. Example: AppMaterno "RAMOS"
                                                                // and AppCasada "DE PEREZ" give "RAMOS DE PEREZ", so
                                                                // the companion's maternal surname must be typed
                                                                // that way. With no married surname the join is
                                                                // "RAMOS ", which trims to "RAMOS".
                                                                if (Memoria_Fallecido_Mat == 0) { Memoria_Mat_DatosCoincidencia = "NO"; }
                                                                if (Memoria_Fallecido_Mat == 1) { Memoria_Mat_DatosCoincidencia = "NO // (La Madre del menor de edad está Fallecida)"; }
                                                            }

                                                            // The exact opposite of the test above, joined
                                                            // maternal surname included, so exactly one label is
                                                            // set.
                                                            if ((mAcompMat_FechaNac_1.Date == oAcompanante_E.dFechaNacimiento.Date) && (mAcompMat_AppPaterno_Mat == mAcompMat_auxPat) && ((mAcompMat_AppMaterno_Mat + " " + mAcompMat_Cas_Mat).Trim() == mAcompMat_auxMat) && (mAcompMat_Nombres_Mat == mAcompMat_auxNom))
                                                            {
                                                                //--
                                                                if (Memoria_Fallecido_Mat == 0) { Memoria_Mat_DatosCoincidencia = "SI"; }
                                                                if (Memoria_Fallecido_Mat == 1) { Memoria_Mat_DatosCoincidencia = "SI // (La Madre del menor de edad está Fallecida)"; }
                                                            }
                                                            //--
                                                            //--
                                                            b_RegComparadosOblevan = true;
                                                            // v_sMaternoOblevan keeps the maternal surname
                                                            // alone, and v_sApeCasadaOblevan keeps the married
                                                            // one, even though the comparison used them joined.
                                                            v_sIdDocOblevan = oInfoPersonaOblevan_MenorEdad.TipoDocumentoMadre;
                                                            v_sNumDocOblevan = oInfoPersonaOblevan_MenorEdad.NumeroDocumentoMadre;
                                                            v_sPaternoOblevan = mAcompMat_AppPaterno_Mat;
                                                            v_sMaternoOblevan = mAcompMat_AppMaterno_Mat;
                                                            v_sApeCasadaOblevan = mAcompMat_Cas_Mat;
                                                            v_sNombresOblevan = mAcompMat_Nombres_Mat;
                                                            v_sFechaNacOblevan = mAcompMat_FechaNac_Mat;
                                                            v_sSexoOblevan = mAcompMat_Sexo_Mat;
                                                            v_sIdDocOblevan_pdm = oInfoPersonaOblevan_MenorEdad.TipoDocumentoMadre;
                                                            v_sNumDocOblevan_pdm = oInfoPersonaOblevan_MenorEdad.NumeroDocumentoMadre;
                                                            v_sPaternoOblevan_pdm = oInfoPersonaOblevan_MenorEdad.AppPaternoMadre;
                                                            v_sMaternoOblevan_pdm = oInfoPersonaOblevan_MenorEdad.AppMaternoMadre;
                                                            v_sApeCasadaOblevan_pdm = oInfoPersonaOblevan_MenorEdad.AppCasadaMadre;
                                                            v_sNombresOblevan_pdm = oInfoPersonaOblevan_MenorEdad.NombresMadre;
                                                        }
                                                    }
                                                    else //-- Buscaremos en SIM los datos personales de la Madre
                                                    {
                                                        // The mother's names, including AppCasadaMadre, come
                                                        // from the minor's OBLEVAN record. No query is made
                                                        // for her, and her birth date is not compared.
                                                        string mAcompMat_AppPaterno_Mat = "";
                                                        string mAcompMat_AppMaterno_Mat = "";
                                                        string mAcompMat_Nombres_Mat = "";
                                                        string mAcompMat_Cas_Mat = "";
                                                        //--
                                                        string mAcompMat_FechaNac_Mat = ""; 
                                                        string mAcompMat_Sexo_Mat = "";
                                                        //--
                                                        string mAcompMat_DatosCoincidencia = "NO";
                                                        string mAcompMat_Mensaje = "";
                                                        //--
                                                        if (oInfoPersonaOblevan_MenorEdad.AppPaternoMadre == null) { mAcompMat_AppPaterno_Mat = ""; } else if (oInfoPersonaOblevan_MenorEdad.AppPaternoMadre.ToString().Trim() != "") { mAcompMat_AppPaterno_Mat = oInfoPersonaOblevan_MenorEdad.AppPaternoMadre.ToString().Trim(); }
                                                        if (oInfoPersonaOblevan_MenorEdad.AppMaternoMadre == null) { mAcompMat_AppMaterno_Mat = ""; } else if (oInfoPersonaOblevan_MenorEdad.AppMaternoMadre.ToString().Trim() != "") { mAcompMat_AppMaterno_Mat = oInfoPersonaOblevan_MenorEdad.AppMaternoMadre.ToString().Trim(); }
                                                        if (oInfoPersonaOblevan_MenorEdad.NombresMadre == null) { mAcompMat_Nombres_Mat = ""; } else if (oInfoPersonaOblevan_MenorEdad.NombresMadre.ToString().Trim() != "") { mAcompMat_Nombres_Mat = oInfoPersonaOblevan_MenorEdad.NombresMadre.ToString().Trim(); }
                                                        // AppCasadaMadre is used in the joined maternal test
                                                        // below, but it does not count in the blank test
                                                        // that follows.
                                                        if (oInfoPersonaOblevan_MenorEdad.AppCasadaMadre == null) { mAcompMat_Cas_Mat = ""; } else if (oInfoPersonaOblevan_MenorEdad.AppCasadaMadre.Trim() != "") { mAcompMat_Cas_Mat = oInfoPersonaOblevan_MenorEdad.AppCasadaMadre.Trim(); }
                                                        //--
                                                        if (mAcompMat_Nombres_Mat.Trim() == "" && mAcompMat_AppMaterno_Mat.Trim() == "" && mAcompMat_AppPaterno_Mat.Trim() == "")
                                                        {
                                                            // SI here, saved as Memoria_Mat_MostDatBlanco, means
                                                            // the minor's record lists no paternal, maternal or
                                                            // given names for the mother. A married surname
                                                            // alone still counts as blank.
                                                            mAcompMat_Mensaje = "";
                                                            mAcompMat_DatosCoincidencia = "SI";
                                                        }
                                                        //--
                                                        Memoria_xPersona_MenorEdad = oInfoPersonaOblevan_MenorEdad;
                                                        Memoria_Mat_FechNac = mAcompMat_FechaNac_Mat;
                                                        Memoria_oAcompanante_Mat_02 = oAcompanante_E;
                                                        Memoria_Mat_TipoVinculo = (int)ETipoVinculo.MADRE;
                                                        Memoria_Mat_AviPrincipal = mAcompMat_Mensaje;
                                                        Memoria_Mat_DatosDNIHijos = 2;
                                                        Memoria_Mat_MostDatBlanco = mAcompMat_DatosCoincidencia;
                                                        // 4 means a new minor whose mother's names came from
                                                        // the minor's record. DatosDNIHijos 2 marks that no
                                                        // own record was queried.
                                                        Memoria_Localizable_Mat = 4;
                                                        //--
                                                        AcompananteMovMigraDetalle item_auditilla = new AcompananteMovMigraDetalle();
                                                        //--
                                                        item_auditilla.sIdMovMigratorioMEd = null;
                                                        item_auditilla.sIdDependenciaMEd = sDependenciaDigita;
                                                        item_auditilla.sTipoMovMEd = sTipoMovimiento;
                                                        item_auditilla.sIdPaisMovMEd = sPaisMovimiento;
                                                        item_auditilla.sIdViaTransporteMEd = sIdViaTransporte_Env;
                                                        item_auditilla.sIdModuloDigitaMEd = sIdModuloDigita_Env;
                                                        item_auditilla.nIdTipoVinculoMEd = oAcompanante_E.nIdTipoVinculo;
                                                        item_auditilla.bAvisoMostrar = true;
                                                        //--
                                                        item_auditilla.bPersonaNuevaMEd = bChkNewPersPer_Env;
                                                        if (bChkNewPersPer_Env == true) { item_auditilla.uIdPersonaMEd = null; } else { item_auditilla.uIdPersonaMEd = uIdPersona; }
                                                        item_auditilla.sIdDocMEd = NewPersMeEd_Env.IdDocIdentidad;
                                                        item_auditilla.sNumDocMEd = NewPersMeEd_Env.NumDocIdentidad;
                                                        item_auditilla.sPaternoMEd = NewPersMeEd_Env.ApellidoPaterno;
                                                        item_auditilla.sMaternoMEd = NewPersMeEd_Env.ApellidoMaterno;
                                                        item_auditilla.sNombresMEd = NewPersMeEd_Env.Nombre;
                                                        item_auditilla.dFechaNacMEd = NewPersMeEd_Env.FechaNacimiento;
                                                        item_auditilla.sSexoMEd = NewPersMeEd_Env.Sexo;
                                                        item_auditilla.sIdPaisNacionMEd = NewPersMeEd_Env.IdPaisNacionalidad;
                                                        //--
                                                        item_auditilla.sIdMovMigratorioAcomp = oAcompanante_E.sIdMovMigratorio;
                                                        item_auditilla.uIdPersonaAcomp = oAcompanante_E.uIdPersona;
                                                        item_auditilla.sIdDocAcomp = oAcompanante_E.sIdDocumento;
                                                        item_auditilla.sNumDocAcomp = oAcompanante_E.sNumeroDoc;
                                                        item_auditilla.sPaternoAcomp = oAcompanante_E.sPaterno;
                                                        item_auditilla.sMaternoAcomp = oAcompanante_E.sMaterno;
                                                        item_auditilla.sNombresAcomp = oAcompanante_E.sNombres;
                                                        //--
                                                        item_auditilla.dFechaNacAcomp = oAcompanante_E.dFechaNacimiento;
                                                        item_auditilla.sSexoAcomp = oAcompanante_E.sSexo;
                                                        item_auditilla.sIdPaisNacionAcomp = oAcompanante_E.sIdPaisNacionalidad;
                                                        //--
                                                        item_auditilla.bAcompOblevan = true;
                                                        //--
                                                        item_auditilla.sIdDocAcompOblevan = null;
                                                        // The own-record OBLEVAN fields stay null.
                                                        // bAcompOblevan is true because the names came from
                                                        // the minor's OBLEVAN record.
                                                        item_auditilla.sNumDocAcompOblevan = null;
                                                        item_auditilla.sPaternoAcompOblevan = null;
                                                        item_auditilla.sMaternoAcompOblevan = null;
                                                        item_auditilla.sApeCasadaAcompOblevan = null;
                                                        item_auditilla.sNombresAcompOblevan = null;
                                                        item_auditilla.sFechaNacAcompOblevan = null;
                                                        item_auditilla.sSexoAcompOblevan = null;
                                                        //--
                                                        item_auditilla.sIdDocAcompOblevan_PdM = oInfoPersonaOblevan_MenorEdad.TipoDocumentoMadre == "" ? "" : oInfoPersonaOblevan_MenorEdad.TipoDocumentoMadre;
                                                        item_auditilla.sNumDocAcompOblevan_PdM = oInfoPersonaOblevan_MenorEdad.NumeroDocumentoMadre == "" ? "" : oInfoPersonaOblevan_MenorEdad.NumeroDocumentoMadre;
                                                        item_auditilla.sPaternoAcompOblevan_PdM = mAcompMat_AppPaterno_Mat;
                                                        item_auditilla.sMaternoAcompOblevan_PdM = mAcompMat_AppMaterno_Mat;
                                                        item_auditilla.sApeCasadaAcompOblevan_PdM = mAcompMat_Cas_Mat;
                                                        item_auditilla.sNombresAcompOblevan_PdM = mAcompMat_Nombres_Mat;
                                                        //--
                                                        item_auditilla.bSimPeruanoAcomp = false;
                                                        item_auditilla.sNombresSimPeruano = null;
                                                        //--
                                                        Globales.ServicioRemoto.Insert_Audit_Acomp_Detalle_MovMig(item_auditilla);
                                                        //--

                                                        if ((mAcompMat_AppPaterno_Mat != mAcompMat_auxPat) || ((mAcompMat_AppMaterno_Mat + " " + mAcompMat_Cas_Mat).Trim() != mAcompMat_auxMat) || (mAcompMat_Nombres_Mat != mAcompMat_auxNom))
                                                        {
                                                            // Example: the minor's record lists GOMEZ, DIAZ,
                                                            // married DE PEREZ, and ANA. Typed GOMEZ, DIAZ DE
                                                            // PEREZ, ANA gives SI. Typed GOMEZ, DIAZ, ANA gives
                                                            // NO, because the married surname is missing from
                                                            // the maternal surname.
                                                            Memoria_Mat_DatosCoincidencia = "NO";
                                                        }
                                                        else
                                                        {
                                                            Memoria_Mat_DatosCoincidencia = "SI";
                                                        }
                                                        //--
                                                        //--
                                                        b_RegComparadosOblevan = true;
                                                        // As for the father, the own-record fields are null.
                                                        // The _pdm set carries the minor's record, married
                                                        // surname included.
                                                        v_sIdDocOblevan = null;
                                                        v_sNumDocOblevan = null;
                                                        v_sPaternoOblevan = null;
                                                        v_sMaternoOblevan = null;
                                                        v_sApeCasadaOblevan = null;
                                                        v_sNombresOblevan = null;
                                                        v_sFechaNacOblevan = null;
                                                        v_sSexoOblevan = null;
                                                        v_sIdDocOblevan_pdm = oInfoPersonaOblevan_MenorEdad.TipoDocumentoMadre == "" ? "" : oInfoPersonaOblevan_MenorEdad.TipoDocumentoMadre;
                                                        v_sNumDocOblevan_pdm = oInfoPersonaOblevan_MenorEdad.NumeroDocumentoMadre == "" ? "" : oInfoPersonaOblevan_MenorEdad.NumeroDocumentoMadre;
                                                        v_sPaternoOblevan_pdm = mAcompMat_AppPaterno_Mat;
                                                        v_sMaternoOblevan_pdm = mAcompMat_AppMaterno_Mat;
                                                        v_sApeCasadaOblevan_pdm = mAcompMat_Cas_Mat;
                                                        v_sNombresOblevan_pdm = mAcompMat_Nombres_Mat;
                                                    }
                                                }
                                            }
                                            catch (Exception ex)
                                            {
                                                // Any exception in this try is shown with its full
                                                // text and swallowed. That includes a date that does
                                                // not parse, a null Codigo and a failed audit
                                                // insert. The method then ends with whatever Memoria
                                                // and v_s values were set before the throw, since
                                                // the non-DNI block below does not apply to a DNI.
                                                MessageBox.Show("Error : " + ex, "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                            }
                                            finally
                                            {
                                                // Runs after every return inside the try, so the
                                                // cursor is reset even when the form is being
                                                // closed.
                                                this.Cursor = Cursors.Default;
                                            }
                                        }
                                        else
                                        {
                                            //--
                                            if (oAcompanante_E.nIdTipoVinculo == (int)ETipoVinculo.PADRE) //-- Buscamos en SIM - REGISTRO DEL PADRE
                                            {
                                                //--
                                                AcompananteMovMigraDetalle item_auditilla = new AcompananteMovMigraDetalle();
                                                //--
                                                item_auditilla.sIdMovMigratorioMEd = null;
                                                // Contingency audit: bAcompOblevan is false and every
                                                // OBLEVAN field is null, recording that the father
                                                // was not checked against OBLEVAN.
                                                item_auditilla.sIdDependenciaMEd = sDependenciaDigita;
                                                item_auditilla.sTipoMovMEd = sTipoMovimiento;
                                                item_auditilla.sIdPaisMovMEd = sPaisMovimiento;
                                                item_auditilla.sIdViaTransporteMEd = sIdViaTransporte_Env;
                                                item_auditilla.sIdModuloDigitaMEd = sIdModuloDigita_Env;
                                                item_auditilla.nIdTipoVinculoMEd = oAcompanante_E.nIdTipoVinculo;
                                                item_auditilla.bAvisoMostrar = true;
                                                //--
                                                item_auditilla.bPersonaNuevaMEd = bChkNewPersPer_Env;
                                                // bChkNewPersPer_Env is true on this path, so
                                                // uIdPersonaMEd is null.
                                                if (bChkNewPersPer_Env == true) { item_auditilla.uIdPersonaMEd = null; } else { item_auditilla.uIdPersonaMEd = uIdPersona; }
                                                item_auditilla.sIdDocMEd = NewPersMeEd_Env.IdDocIdentidad;
                                                item_auditilla.sNumDocMEd = NewPersMeEd_Env.NumDocIdentidad;
                                                item_auditilla.sPaternoMEd = NewPersMeEd_Env.ApellidoPaterno;
                                                item_auditilla.sMaternoMEd = NewPersMeEd_Env.ApellidoMaterno;
                                                item_auditilla.sNombresMEd = NewPersMeEd_Env.Nombre;
                                                item_auditilla.dFechaNacMEd = NewPersMeEd_Env.FechaNacimiento;
                                                item_auditilla.sSexoMEd = NewPersMeEd_Env.Sexo;
                                                item_auditilla.sIdPaisNacionMEd = NewPersMeEd_Env.IdPaisNacionalidad;
                                                //--
                                                item_auditilla.sIdMovMigratorioAcomp = oAcompanante_E.sIdMovMigratorio;
                                                item_auditilla.uIdPersonaAcomp = oAcompanante_E.uIdPersona;
                                                item_auditilla.sIdDocAcomp = oAcompanante_E.sIdDocumento;
                                                item_auditilla.sNumDocAcomp = oAcompanante_E.sNumeroDoc;
                                                item_auditilla.sPaternoAcomp = oAcompanante_E.sPaterno;
                                                item_auditilla.sMaternoAcomp = oAcompanante_E.sMaterno;
                                                item_auditilla.sNombresAcomp = oAcompanante_E.sNombres;
                                                item_auditilla.dFechaNacAcomp = oAcompanante_E.dFechaNacimiento;
                                                item_auditilla.sSexoAcomp = oAcompanante_E.sSexo;
                                                item_auditilla.sIdPaisNacionAcomp = oAcompanante_E.sIdPaisNacionalidad;
                                                //--
                                                item_auditilla.bAcompOblevan = false;
                                                //--
                                                item_auditilla.sIdDocAcompOblevan = null;
                                                item_auditilla.sNumDocAcompOblevan = null;
                                                item_auditilla.sPaternoAcompOblevan = null;
                                                item_auditilla.sMaternoAcompOblevan = null;
                                                item_auditilla.sApeCasadaAcompOblevan = null;
                                                item_auditilla.sNombresAcompOblevan = null;
                                                item_auditilla.sFechaNacAcompOblevan = null;
                                                item_auditilla.sSexoAcompOblevan = null;
                                                //--
                                                item_auditilla.sIdDocAcompOblevan_PdM = null;
                                                item_auditilla.sNumDocAcompOblevan_PdM = null;
                                                item_auditilla.sPaternoAcompOblevan_PdM = null;
                                                item_auditilla.sMaternoAcompOblevan_PdM = null;
                                                item_auditilla.sApeCasadaAcompOblevan_PdM = null;
                                                item_auditilla.sNombresAcompOblevan_PdM = null;
                                                //--
                                                item_auditilla.bSimPeruanoAcomp = false;
                                                item_auditilla.sNombresSimPeruano = null;
                                                //--
                                                Globales.ServicioRemoto.Insert_Audit_Acomp_Detalle_MovMig(item_auditilla);
                                                //--

                                                //--
                                                Memoria_Pat_AviPrincipal = "El Servicio de OBLEVAN no está Disponible, y se activó la Contingencia de OBLEVAN.";
                                                // The contingency result for the father is a fixed
                                                // warning, the contingency label and Localizable 5.
                                                // No comparison is made.
                                                Memoria_Pat_DatosCoincidencia = "CONTINGENCIA OBLEVAN ACTIVADA";
                                                Memoria_Localizable_Pat = 5;
                                                //--
                                                //--
                                                b_RegComparadosOblevan = false;
                                                // On contingency, b_RegComparadosOblevan is false and
                                                // every v_s* field is null rather than the "" set at
                                                // the start.
                                                v_sIdDocOblevan = null;
                                                v_sNumDocOblevan = null;
                                                v_sPaternoOblevan = null;
                                                v_sMaternoOblevan = null;
                                                v_sApeCasadaOblevan = null;
                                                v_sNombresOblevan = null;
                                                v_sFechaNacOblevan = null;
                                                v_sSexoOblevan = null;
                                                v_sIdDocOblevan_pdm = null;
                                                v_sNumDocOblevan_pdm = null;
                                                v_sPaternoOblevan_pdm = null;
                                                v_sMaternoOblevan_pdm = null;
                                                v_sApeCasadaOblevan_pdm = null;
                                                v_sNombresOblevan_pdm = null;
                                            }

                                            //--
                                            if (oAcompanante_E.nIdTipoVinculo == (int)ETipoVinculo.MADRE) //-- Buscamos en SIM - REGISTRO DE LA MADRE
                                            {
                                                //--
                                                AcompananteMovMigraDetalle item_auditilla = new AcompananteMovMigraDetalle();
                                                //--
                                                item_auditilla.sIdMovMigratorioMEd = null;
                                                // Contingency audit for the mother: no OBLEVAN data,
                                                // and bAcompOblevan false.
                                                item_auditilla.sIdDependenciaMEd = sDependenciaDigita;
                                                item_auditilla.sTipoMovMEd = sTipoMovimiento;
                                                item_auditilla.sIdPaisMovMEd = sPaisMovimiento;
                                                item_auditilla.sIdViaTransporteMEd = sIdViaTransporte_Env;
                                                item_auditilla.sIdModuloDigitaMEd = sIdModuloDigita_Env;
                                                item_auditilla.nIdTipoVinculoMEd = oAcompanante_E.nIdTipoVinculo;
                                                item_auditilla.bAvisoMostrar = true;
                                                //--
                                                item_auditilla.bPersonaNuevaMEd = bChkNewPersPer_Env;
                                                if (bChkNewPersPer_Env == true) { item_auditilla.uIdPersonaMEd = null; } else { item_auditilla.uIdPersonaMEd = uIdPersona; }
                                                item_auditilla.sIdDocMEd = NewPersMeEd_Env.IdDocIdentidad;
                                                item_auditilla.sNumDocMEd = NewPersMeEd_Env.NumDocIdentidad;
                                                item_auditilla.sPaternoMEd = NewPersMeEd_Env.ApellidoPaterno;
                                                item_auditilla.sMaternoMEd = NewPersMeEd_Env.ApellidoMaterno;
                                                item_auditilla.sNombresMEd = NewPersMeEd_Env.Nombre;
                                                item_auditilla.dFechaNacMEd = NewPersMeEd_Env.FechaNacimiento;
                                                item_auditilla.sSexoMEd = NewPersMeEd_Env.Sexo;
                                                item_auditilla.sIdPaisNacionMEd = NewPersMeEd_Env.IdPaisNacionalidad;
                                                //--
                                                item_auditilla.sIdMovMigratorioAcomp = oAcompanante_E.sIdMovMigratorio;
                                                item_auditilla.uIdPersonaAcomp = oAcompanante_E.uIdPersona;
                                                item_auditilla.sIdDocAcomp = oAcompanante_E.sIdDocumento;
                                                item_auditilla.sNumDocAcomp = oAcompanante_E.sNumeroDoc;
                                                item_auditilla.sPaternoAcomp = oAcompanante_E.sPaterno;
                                                item_auditilla.sMaternoAcomp = oAcompanante_E.sMaterno;
                                                item_auditilla.sNombresAcomp = oAcompanante_E.sNombres;
                                                item_auditilla.dFechaNacAcomp = oAcompanante_E.dFechaNacimiento;
                                                item_auditilla.sSexoAcomp = oAcompanante_E.sSexo;
                                                item_auditilla.sIdPaisNacionAcomp = oAcompanante_E.sIdPaisNacionalidad;
                                                //--
                                                item_auditilla.bAcompOblevan = false;
                                                //--
                                                item_auditilla.sIdDocAcompOblevan = null;
                                                item_auditilla.sNumDocAcompOblevan = null;
                                                item_auditilla.sPaternoAcompOblevan = null;
                                                item_auditilla.sMaternoAcompOblevan = null;
                                                item_auditilla.sApeCasadaAcompOblevan = null;
                                                item_auditilla.sNombresAcompOblevan = null;
                                                item_auditilla.sFechaNacAcompOblevan = null;
                                                item_auditilla.sSexoAcompOblevan = null;
                                                //--
                                                item_auditilla.sIdDocAcompOblevan_PdM = null;
                                                item_auditilla.sNumDocAcompOblevan_PdM = null;
                                                item_auditilla.sPaternoAcompOblevan_PdM = null;
                                                item_auditilla.sMaternoAcompOblevan_PdM = null;
                                                item_auditilla.sApeCasadaAcompOblevan_PdM = null;
                                                item_auditilla.sNombresAcompOblevan_PdM = null;
                                                //--
                                                item_auditilla.bSimPeruanoAcomp = false;
                                                item_auditilla.sNombresSimPeruano = null;
                                                //--
                                                Globales.ServicioRemoto.Insert_Audit_Acomp_Detalle_MovMig(item_auditilla);
                                                //--

                                                //--
                                                Memoria_Mat_AviPrincipal = "El Servicio de OBLEVAN no está Disponible, y se activó la Contingencia de OBLEVAN.";
                                                // Same contingency result for the mother, with
                                                // Localizable 5. Apoderado relationships get no
                                                // audit record or label in contingency.
                                                Memoria_Mat_DatosCoincidencia = "CONTINGENCIA OBLEVAN ACTIVADA";
                                                Memoria_Localizable_Mat = 5;
                                                //--
                                                //--
                                                b_RegComparadosOblevan = false;
                                                v_sIdDocOblevan = null;
                                                v_sNumDocOblevan = null;
                                                v_sPaternoOblevan = null;
                                                v_sMaternoOblevan = null;
                                                v_sApeCasadaOblevan = null;
                                                v_sNombresOblevan = null;
                                                v_sFechaNacOblevan = null;
                                                v_sSexoOblevan = null;
                                                v_sIdDocOblevan_pdm = null;
                                                v_sNumDocOblevan_pdm = null;
                                                v_sPaternoOblevan_pdm = null;
                                                v_sMaternoOblevan_pdm = null;
                                                v_sApeCasadaOblevan_pdm = null;
                                                v_sNombresOblevan_pdm = null;
                                            }
                                        }
                                    }//--
                                }
                            }
                        }

                        //-- Verifica si es peruano pero no es DNI
                        if (NewPersMeEd_Env.IdPaisNacionalidad == "PER")
                        {
                            // A Peruvian minor identified by a document other than DNI gets no
                            // OBLEVAN query. Only relationships 1 and 2 get an audit record and a
                            // label.
                            if (NewPersMeEd_Env.IdDocIdentidad != "DNI")
                            {
                                // The father gets Localizable 6 and the no-data label. The number
                                // entered for the other document goes into the audit record but is
                                // not looked up.
                                if (oAcompanante_E.nIdTipoVinculo == (int)ETipoVinculo.PADRE) //-- Buscamos informacion del PADRE
                                {
                                    // Audit record with bAcompOblevan false and all OBLEVAN and _PdM
                                    // fields null.
                                    AcompananteMovMigraDetalle item_auditilla = new AcompananteMovMigraDetalle();
                                    //--
                                    item_auditilla.sIdMovMigratorioMEd = null;
                                    item_auditilla.sIdDependenciaMEd = sDependenciaDigita;
                                    item_auditilla.sTipoMovMEd = sTipoMovimiento;
                                    item_auditilla.sIdPaisMovMEd = sPaisMovimiento;
                                    item_auditilla.sIdViaTransporteMEd = sIdViaTransporte_Env;
                                    item_auditilla.sIdModuloDigitaMEd = sIdModuloDigita_Env;
                                    item_auditilla.nIdTipoVinculoMEd = oAcompanante_E.nIdTipoVinculo;
                                    item_auditilla.bAvisoMostrar = true;
                                    //--
                                    item_auditilla.bPersonaNuevaMEd = bChkNewPersPer_Env;
                                    // Always null here, since this block only runs for a new
                                    // minor.
                                    if (bChkNewPersPer_Env == true) { item_auditilla.uIdPersonaMEd = null; } else { item_auditilla.uIdPersonaMEd = uIdPersona; }
                                    item_auditilla.sIdDocMEd = NewPersMeEd_Env.IdDocIdentidad;
                                    item_auditilla.sNumDocMEd = NewPersMeEd_Env.NumDocIdentidad;
                                    item_auditilla.sPaternoMEd = NewPersMeEd_Env.ApellidoPaterno;
                                    item_auditilla.sMaternoMEd = NewPersMeEd_Env.ApellidoMaterno;
                                    item_auditilla.sNombresMEd = NewPersMeEd_Env.Nombre;
                                    item_auditilla.dFechaNacMEd = NewPersMeEd_Env.FechaNacimiento;
                                    item_auditilla.sSexoMEd = NewPersMeEd_Env.Sexo;
                                    item_auditilla.sIdPaisNacionMEd = NewPersMeEd_Env.IdPaisNacionalidad;
                                    //--
                                    item_auditilla.sIdMovMigratorioAcomp = oAcompanante_E.sIdMovMigratorio;
                                    item_auditilla.uIdPersonaAcomp = oAcompanante_E.uIdPersona;
                                    item_auditilla.sIdDocAcomp = oAcompanante_E.sIdDocumento;
                                    item_auditilla.sNumDocAcomp = oAcompanante_E.sNumeroDoc;
                                    item_auditilla.sPaternoAcomp = oAcompanante_E.sPaterno;
                                    item_auditilla.sMaternoAcomp = oAcompanante_E.sMaterno;
                                    item_auditilla.sNombresAcomp = oAcompanante_E.sNombres;
                                    item_auditilla.dFechaNacAcomp = oAcompanante_E.dFechaNacimiento;
                                    item_auditilla.sSexoAcomp = oAcompanante_E.sSexo;
                                    item_auditilla.sIdPaisNacionAcomp = oAcompanante_E.sIdPaisNacionalidad;
                                    //--
                                    item_auditilla.bAcompOblevan = false;
                                    //--
                                    item_auditilla.sIdDocAcompOblevan = null;
                                    item_auditilla.sNumDocAcompOblevan = null;
                                    item_auditilla.sPaternoAcompOblevan = null;
                                    item_auditilla.sMaternoAcompOblevan = null;
                                    item_auditilla.sApeCasadaAcompOblevan = null;
                                    item_auditilla.sNombresAcompOblevan = null;
                                    item_auditilla.sFechaNacAcompOblevan = null;
                                    item_auditilla.sSexoAcompOblevan = null;
                                    //--
                                    item_auditilla.sIdDocAcompOblevan_PdM = null;
                                    item_auditilla.sNumDocAcompOblevan_PdM = null;
                                    item_auditilla.sPaternoAcompOblevan_PdM = null;
                                    item_auditilla.sMaternoAcompOblevan_PdM = null;
                                    item_auditilla.sApeCasadaAcompOblevan_PdM = null;
                                    item_auditilla.sNombresAcompOblevan_PdM = null;
                                    //--
                                    item_auditilla.bSimPeruanoAcomp = false;
                                    item_auditilla.sNombresSimPeruano = null;
                                    //--
                                    Globales.ServicioRemoto.Insert_Audit_Acomp_Detalle_MovMig(item_auditilla);
                                    //--

                                    //--
                                    Memoria_Pat_AviPrincipal = "NO se pudo validar los datos de la persona elegida como acompañante con el vínculo 'Padre' con OBLEVAN o en la base de datos de Migraciones.";
                                    // Localizable 6 with the no-data label. b_RegComparadosOblevan
                                    // is then set to false, and every v_s field to null.
                                    Memoria_Pat_DatosCoincidencia = "NO HAY REGISTRO DE DATOS PARA COMPARAR";
                                    Memoria_Localizable_Pat = 6;
                                    //--
                                    //--
                                    b_RegComparadosOblevan = false;
                                    v_sIdDocOblevan = null;
                                    v_sNumDocOblevan = null;
                                    v_sPaternoOblevan = null;
                                    v_sMaternoOblevan = null;
                                    v_sApeCasadaOblevan = null;
                                    v_sNombresOblevan = null;
                                    v_sFechaNacOblevan = null;
                                    v_sSexoOblevan = null;
                                    v_sIdDocOblevan_pdm = null;
                                    v_sNumDocOblevan_pdm = null;
                                    v_sPaternoOblevan_pdm = null;
                                    v_sMaternoOblevan_pdm = null;
                                    v_sApeCasadaOblevan_pdm = null;
                                    v_sNombresOblevan_pdm = null;
                                }

                                // Same no-data result for the mother. Apoderado relationships pass
                                // this block with nothing written.
                                if (oAcompanante_E.nIdTipoVinculo == (int)ETipoVinculo.MADRE) //-- Buscamos informacion de la MADRE
                                {
                                    AcompananteMovMigraDetalle item_auditilla = new AcompananteMovMigraDetalle();
                                    //--
                                    item_auditilla.sIdMovMigratorioMEd = null;
                                    item_auditilla.sIdDependenciaMEd = sDependenciaDigita;
                                    item_auditilla.sTipoMovMEd = sTipoMovimiento;
                                    item_auditilla.sIdPaisMovMEd = sPaisMovimiento;
                                    item_auditilla.sIdViaTransporteMEd = sIdViaTransporte_Env;
                                    item_auditilla.sIdModuloDigitaMEd = sIdModuloDigita_Env;
                                    item_auditilla.nIdTipoVinculoMEd = oAcompanante_E.nIdTipoVinculo;
                                    item_auditilla.bAvisoMostrar = true;
                                    //--
                                    item_auditilla.bPersonaNuevaMEd = bChkNewPersPer_Env;
                                    if (bChkNewPersPer_Env == true) { item_auditilla.uIdPersonaMEd = null; } else { item_auditilla.uIdPersonaMEd = uIdPersona; }
                                    item_auditilla.sIdDocMEd = NewPersMeEd_Env.IdDocIdentidad;
                                    item_auditilla.sNumDocMEd = NewPersMeEd_Env.NumDocIdentidad;
                                    item_auditilla.sPaternoMEd = NewPersMeEd_Env.ApellidoPaterno;
                                    item_auditilla.sMaternoMEd = NewPersMeEd_Env.ApellidoMaterno;
                                    item_auditilla.sNombresMEd = NewPersMeEd_Env.Nombre;
                                    item_auditilla.dFechaNacMEd = NewPersMeEd_Env.FechaNacimiento;
                                    item_auditilla.sSexoMEd = NewPersMeEd_Env.Sexo;
                                    item_auditilla.sIdPaisNacionMEd = NewPersMeEd_Env.IdPaisNacionalidad;
                                    //--
                                    item_auditilla.sIdMovMigratorioAcomp = oAcompanante_E.sIdMovMigratorio;
                                    item_auditilla.uIdPersonaAcomp = oAcompanante_E.uIdPersona;
                                    item_auditilla.sIdDocAcomp = oAcompanante_E.sIdDocumento;
                                    item_auditilla.sNumDocAcomp = oAcompanante_E.sNumeroDoc;
                                    item_auditilla.sPaternoAcomp = oAcompanante_E.sPaterno;
                                    item_auditilla.sMaternoAcomp = oAcompanante_E.sMaterno;
                                    item_auditilla.sNombresAcomp = oAcompanante_E.sNombres;
                                    item_auditilla.dFechaNacAcomp = oAcompanante_E.dFechaNacimiento;
                                    item_auditilla.sSexoAcomp = oAcompanante_E.sSexo;
                                    item_auditilla.sIdPaisNacionAcomp = oAcompanante_E.sIdPaisNacionalidad;
                                    //--
                                    item_auditilla.bAcompOblevan = false;
                                    //--
                                    item_auditilla.sIdDocAcompOblevan = null;
                                    item_auditilla.sNumDocAcompOblevan = null;
                                    item_auditilla.sPaternoAcompOblevan = null;
                                    item_auditilla.sMaternoAcompOblevan = null;
                                    item_auditilla.sApeCasadaAcompOblevan = null;
                                    item_auditilla.sNombresAcompOblevan = null;
                                    item_auditilla.sFechaNacAcompOblevan = null;
                                    item_auditilla.sSexoAcompOblevan = null;
                                    //--
                                    item_auditilla.sIdDocAcompOblevan_PdM = null;
                                    item_auditilla.sNumDocAcompOblevan_PdM = null;
                                    item_auditilla.sPaternoAcompOblevan_PdM = null;
                                    item_auditilla.sMaternoAcompOblevan_PdM = null;
                                    item_auditilla.sApeCasadaAcompOblevan_PdM = null;
                                    item_auditilla.sNombresAcompOblevan_PdM = null;
                                    //--
                                    item_auditilla.bSimPeruanoAcomp = false;
                                    item_auditilla.sNombresSimPeruano = null;
                                    //--
                                    Globales.ServicioRemoto.Insert_Audit_Acomp_Detalle_MovMig(item_auditilla);
                                    //--

                                    //--
                                    Memoria_Mat_AviPrincipal = "NO se pudo validar los datos de la persona elegida como acompañante con el vínculo 'Madre' con OBLEVAN o en la base de datos de Migraciones.";
                                    Memoria_Mat_DatosCoincidencia = "NO HAY REGISTRO DE DATOS PARA COMPARAR";
                                    Memoria_Localizable_Mat = 6;
                                    //--
                                    //--
                                    b_RegComparadosOblevan = false;
                                    v_sIdDocOblevan = null;
                                    v_sNumDocOblevan = null;
                                    v_sPaternoOblevan = null;
                                    v_sMaternoOblevan = null;
                                    v_sApeCasadaOblevan = null;
                                    v_sNombresOblevan = null;
                                    v_sFechaNacOblevan = null;
                                    v_sSexoOblevan = null;
                                    v_sIdDocOblevan_pdm = null;
                                    v_sNumDocOblevan_pdm = null;
                                    v_sPaternoOblevan_pdm = null;
                                    v_sMaternoOblevan_pdm = null;
                                    v_sApeCasadaOblevan_pdm = null;
                                    v_sNombresOblevan_pdm = null;
                                }
                            }
                        }
                    }
                }
                else if (bChkNewPersPer_Env == false)
                {
                    //--
                    Persona oPersona = null;
                    // The stored minor is read only to test its nationality. If the module test
                    // passes, a null result makes that test throw, and the outer handler passes
                    // the error to SimException.LanzarError.
                    oPersona = Globales.ServicioRemoto.PersonaLeer(uIdPersona);
                    //-- Buscamos el DOC en oblevan segun criterio
                    if ((sIdModuloDigita_Env == "SIM-MCM") || (sIdModuloDigita_Env == "SIM-CMP") || (sIdModuloDigita_Env == "SIM-RCM"))
                    {
                        //--
                        if (oPersona.IdPaisNacionalidad == "PER")
                        {
                            //--
                            if ((oAcompanante_E.nIdTipoVinculo == (int)ETipoVinculo.PADRE) || (oAcompanante_E.nIdTipoVinculo == (int)ETipoVinculo.MADRE) || (oAcompanante_E.nIdTipoVinculo == (int)ETipoVinculo.OTROS_APODERADOS) || (oAcompanante_E.nIdTipoVinculo == (int)ETipoVinculo.APODERADO))
                            {
                                // smDocDNIEsc collects the minor's DNI from three sources in turn:
                                // a passport record that points to a DNI, the entered DNI, and
                                // finally the stored document list.
                                string smDocDNIEsc = "";
                                Pasaporte oPasaporte = null;
                                //--
                                if (NewPersMeEd_Env.IdDocIdentidad == "PAS")
                                {
                                    // The document type and number are read from NewPersMeEd_Env,
                                    // even on this stored-minor path.
                                    oPasaporte = Globales.ServicioRemoto.PasaporteLeer(NewPersMeEd_Env.NumDocIdentidad);
                                    if (oPasaporte != null)
                                    {
                                        // Only a passport record whose IdDocumento is "DNI"
                                        // supplies the number. A null record or another type
                                        // leaves smDocDNIEsc "" for the document-list search.
                                        if (oPasaporte.IdDocumento == "DNI")
                                        { smDocDNIEsc = oPasaporte.NumeroDocumento; }
                                    }
                                }
                                //--
                                if (NewPersMeEd_Env.IdDocIdentidad == "DNI")
                                {
                                    // Used only when the entered document is itself a DNI. It
                                    // cannot clash with the passport step, because IdDocIdentidad
                                    // holds one value.
                                    smDocDNIEsc = NewPersMeEd_Env.NumDocIdentidad;
                                }
                                //--
                                if (smDocDNIEsc == "")
                                {
                                    // Reached only when neither step above gave a number. A null
                                    // list makes the foreach throw into the outer handler.
                                    List<DocPersona> oListaDocumentos = null;
                                    oListaDocumentos = Globales.ServicioRemoto.DocumentoPersonaListarPorPersona(uIdPersona);
                                    //--
                                    int mDNICant = 0;
                                    // Counts stored documents that qualify as a DNI: type "DNI",
                                    // active, eight characters after trimming, and parseable as an
                                    // int. Exactly one qualifying entry is used. Zero entries, or
                                    // two or more, leave the number empty, so a person with
                                    // conflicting DNIs gets no OBLEVAN query. Example: one active
                                    // eight-digit entry plus an inactive one gives a count of 1,
                                    // and that number is used. Two active eight-digit entries give
                                    // a count of 2, and neither is used.
                                    foreach (DocPersona item in oListaDocumentos)
                                    {
                                        if (item.IdDocumento == "DNI")
                                        {
                                            if (item.Activo == true)
                                            {
                                                // The length test trims the number. int.TryParse
                                                // with default settings also accepts surrounding
                                                // white space, so a value padded with spaces still
                                                // counts.
                                                if (item.Numero.Trim().Length == 8)
                                                {
                                                    int nTryPars_Num = 0;
                                                    if (int.TryParse(item.Numero, out nTryPars_Num))
                                                    { mDNICant = mDNICant + 1; }
                                                }
                                            }
                                        }
                                    }
                                    //--
                                    if (mDNICant < 2)
                                    {
                                        //--
                                        if (mDNICant == 1)
                                        {
                                            // The second pass repeats the same four tests and
                                            // stops at the first match. With a count of 1, that is
                                            // the only qualifying entry.
                                            foreach (DocPersona item in oListaDocumentos)
                                            {
                                                //-- Establecemos cual es el DNI
                                                if (item.IdDocumento == "DNI")
                                                {
                                                    if (item.Activo == true)
                                                    {
                                                        if (item.Numero.Trim().Length == 8)
                                                        {
                                                            int nTryPars_Num = 0;
                                                            if (int.TryParse(item.Numero, out nTryPars_Num))
                                                            {
                                                                // The stored text is taken as it is, not the trimmed
                                                                // form that the length test used.
                                                                smDocDNIEsc = item.Numero;
                                                                break;
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }

                                //--
                                Peruano oPersonaPeruano = null;
                                oPersonaPeruano = Globales.ServicioRemoto.PeruanoLeer(uIdPersona);
                                //--
                                if (smDocDNIEsc != "")
                                {
                                    // When bOblevanMQ_Env is true, the else branch at the end
                                    // applies: no query, and an audit record for relationships 1
                                    // and 2.
                                    if (bOblevanMQ_Env == false)
                                    {
                                        // From here the stored-minor query repeats the new-minor
                                        // steps: the same cancel paths for the minor and the same
                                        // parent branches. Localizable 7 and 8 take the place of 3
                                        // and 4.
                                        string mDNI = smDocDNIEsc;
                                        try
                                        {
                                            PersonaIdentifica oPersonaIdentificacion = new PersonaIdentifica(Globales.UsuarioActual, Globales.EstacionActual);
                                            //--
                                            WsPersonaOblevanII oInfoPersonaOblevan_MenorEdad = new WsPersonaOblevanII();
                                            //--
                                            WsPersonaOblevanII oInfo_Acomp_Pat = new WsPersonaOblevanII();
                                            WsPersonaOblevanII oInfo_Acomp_Mat = new WsPersonaOblevanII();
                                            //--
                                            string mRpta_Oblevan = "";
                                            this.Cursor = Cursors.WaitCursor;
                                            // The number sent can come from a passport link or the
                                            // document list, not only from entered data. A cancel
                                            // here can therefore quote a DNI the user never typed.
                                            oInfoPersonaOblevan_MenorEdad = Globales.ServicioRemoto.ConsultaDatosOblevanVisita(mDNI, oPersonaIdentificacion.DNI, oPersonaIdentificacion, out mRpta_Oblevan);
                                            //--
                                            if (mRpta_Oblevan != "")
                                            {
                                                // The cancel steps match the new-minor path:
                                                // message, aviso text, SI_CANCELAR on
                                                // oGuardaFinal_Det, add to the list, close and
                                                // return.
                                                MessageBox.Show(mRpta_Oblevan + "; y por lo tanto se cancela el registro del Acompañante del Menor de Edad.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                smNi_Rpta_Oblevan_aviso = mRpta_Oblevan;
                                                smNi_Rpta_Oblevan = "DIFERENTE RESPUESTA DE OBLEVAN DEL MENOR DE EDAD";
                                                oGuardaFinal_Det.sCancela_SiNo = "SI_CANCELAR";
                                                oGuardaFinal.oListaAcompanante.Add(oGuardaFinal_Det);
                                                Funciones.CerrarFormulario(this);
                                                return;
                                            }

                                            //--
                                            if (oInfoPersonaOblevan_MenorEdad == null)
                                            {
                                                MessageBox.Show("El DNI del 'Menor de Edad' N°. " + mDNI.ToString() + " consultado no ha encontrado coincidencias en OBLEVAN; y por lo tanto se cancela el registro del Acompañante del Menor de Edad.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                smNi_Rpta_Oblevan_aviso = "El DNI del 'Menor de Edad' N°. " + mDNI.ToString() + " consultado no ha encontrado coincidencias en OBLEVAN";
                                                smNi_Rpta_Oblevan = "DIFERENTE RESPUESTA DE OBLEVAN DEL MENOR DE EDAD";
                                                oGuardaFinal_Det.sCancela_SiNo = "SI_CANCELAR";
                                                oGuardaFinal.oListaAcompanante.Add(oGuardaFinal_Det);
                                                Funciones.CerrarFormulario(this);
                                                return;
                                            }

                                            //--
                                            if (oInfoPersonaOblevan_MenorEdad.DniConsulta == null)
                                            {
                                                MessageBox.Show("El DNI del 'Menor de Edad' N°. " + mDNI.ToString() + " consultado no ha encontrado coincidencias en OBLEVAN; y por lo tanto se cancela el registro del Acompañante del Menor de Edad.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                smNi_Rpta_Oblevan_aviso = "El DNI del 'Menor de Edad' N°. " + mDNI.ToString() + " consultado no ha encontrado coincidencias en OBLEVAN";
                                                smNi_Rpta_Oblevan = "DIFERENTE RESPUESTA DE OBLEVAN DEL MENOR DE EDAD";
                                                oGuardaFinal_Det.sCancela_SiNo = "SI_CANCELAR";
                                                oGuardaFinal.oListaAcompanante.Add(oGuardaFinal_Det);
                                                Funciones.CerrarFormulario(this);
                                                return;
                                            }

                                            //--
                                            if (oInfoPersonaOblevan_MenorEdad.Restriccion == "A")
                                            {
                                                // A deceased minor, by either "A" or "04", cancels
                                                // here exactly as on the new-minor path.
                                                MessageBox.Show("El 'Menor de Edad' con DNI " + mDNI.ToString() + " está registrado(a) como FALLECIDO(A) en OBLEVAN. No es posible continuar con el proceso de Registro de Menor con Acompañante.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                smNi_Rpta_Oblevan_aviso = "El 'Menor de Edad' no puede tener estado FALLECIDO";
                                                smNi_Rpta_Oblevan = "DIFERENTE RESPUESTA DE OBLEVAN DEL MENOR DE EDAD";
                                                //--
                                                oGuardaFinal_Det.sCancela_SiNo = "SI_CANCELAR";
                                                oGuardaFinal.oListaAcompanante.Add(oGuardaFinal_Det);
                                                Funciones.CerrarFormulario(this);
                                                return;
                                            }
                                            if (oInfoPersonaOblevan_MenorEdad.Restriccion == "04")
                                            {
                                                MessageBox.Show("El 'Menor de Edad' con DNI " + mDNI.ToString() + " está registrado(a) como FALLECIDO(A) en OBLEVAN. No es posible continuar con el proceso de Registro de Menor con Acompañante.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                smNi_Rpta_Oblevan_aviso = "El 'Menor de Edad' no puede tener estado FALLECIDO";
                                                smNi_Rpta_Oblevan = "DIFERENTE RESPUESTA DE OBLEVAN DEL MENOR DE EDAD";
                                                oGuardaFinal_Det.sCancela_SiNo = "SI_CANCELAR";
                                                oGuardaFinal.oListaAcompanante.Add(oGuardaFinal_Det);
                                                Funciones.CerrarFormulario(this);
                                                return;
                                            }
                                            if (oInfoPersonaOblevan_MenorEdad.Restriccion == "3")
                                            {
                                                MessageBox.Show("El 'Menor de Edad' no puede ser una persona Declarada Judicialmente Ausente; y por lo tanto se cancela el registro del Acompañante del Menor de Edad.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                smNi_Rpta_Oblevan_aviso = "El 'Menor de Edad' no puede ser una persona Declarada Judicialmente Ausente";
                                                smNi_Rpta_Oblevan = "DIFERENTE RESPUESTA DE OBLEVAN DEL MENOR DE EDAD";
                                                //--
                                                oGuardaFinal_Det.sCancela_SiNo = "SI_CANCELAR";
                                                oGuardaFinal.oListaAcompanante.Add(oGuardaFinal_Det);
                                                Funciones.CerrarFormulario(this);
                                                return;
                                            }
                                            //--
                                            //--
                                            string mCodigo_persona = "";
                                            // Same trimmed code mapping as above. Only "0000" lets
                                            // the parent comparison run.
                                            switch (oInfoPersonaOblevan_MenorEdad.Codigo.Trim())
                                            {
                                                case "0000":
                                                    mCodigo_persona = "OK";
                                                    break;
                                                case "5002":
                                                    mCodigo_persona = "Código '5002' - Versión inválida";
                                                    break;
                                                case "5003":
                                                    mCodigo_persona = "Código '5003' - Longitud de cabecera inválida";
                                                    break;
                                                case "5004":
                                                    mCodigo_persona = "Código '5004' - Caracteres de verificación incorrectos";
                                                    break;
                                                case "5008":
                                                    mCodigo_persona = "Código '5008' - Servidor no válido";
                                                    break;
                                                case "5009":
                                                    mCodigo_persona = "Código '5009' - Tipo de consulta inválido";
                                                    break;
                                                case "5010":
                                                    mCodigo_persona = "Código '5010' - Tipo de consulta no permitida";
                                                    break;
                                                case "5011":
                                                    mCodigo_persona = "Código '5011' - No se ha ingresado subtipo de consulta";
                                                    break;
                                                case "5020":
                                                    mCodigo_persona = "Código '5020' - No existe la empresa ingresada para usar el servicio";
                                                    break;
                                                case "5021":
                                                    mCodigo_persona = "Código '5021' - La empresa registrada no está habilitada para usar el servicio";
                                                    break;
                                                case "5030":
                                                    mCodigo_persona = "Código '5030' - El usuario final de consulta ingresado no es válido";
                                                    break;
                                                case "5031":
                                                    mCodigo_persona = "Código '5031' - No se tiene información solicitada del usuario ingresado";
                                                    break;
                                                case "5032":
                                                    mCodigo_persona = "Código '5032' - El DNI no puede realizar consultas por encontrarse cancelado en el RUIPN";
                                                    break;
                                                case "5033":
                                                    mCodigo_persona = "Código '5033' - El DNI no puede realizar consultas por encontrarse restringido en el RUIPN";
                                                    break;
                                                case "5034":
                                                    mCodigo_persona = "Código '5034' - El DNI no puede realizar consultas por encontrarse observado en el RUIPN";
                                                    break;
                                                case "5036":
                                                    mCodigo_persona = "Código '5036' - El DNI se encuentra con baja temporal en el servicio";
                                                    break;
                                                case "5037":
                                                    mCodigo_persona = "Código '5037' - El DNI se encuentra con baja definitiva en el servicio";
                                                    break;
                                                case "5100":
                                                    mCodigo_persona = "Código '5100' - Longitud de trama de consulta inválida";
                                                    break;
                                                case "5101":
                                                    mCodigo_persona = "Código '5101' - Error en número de coincidencias solicitadas o inicio de grupo";
                                                    break;
                                                case "5102":
                                                    mCodigo_persona = "Código '5102' - Coincidencias superan el límite establecido";
                                                    break;
                                                case "5103":
                                                    mCodigo_persona = "Código '5103' - Error en base de datos";
                                                    break;
                                                case "5104":
                                                    mCodigo_persona = "Código '5104' - No se encontró información de la estructura solicitada";
                                                    break;
                                                case "5105":
                                                    mCodigo_persona = "Código '5105' - No se encontró los campos a mostrar para la estructura solicitada";
                                                    break;
                                                case "5108":
                                                    mCodigo_persona = "Código '5108' - Carácter ingresado en apellido paterno es inválido";
                                                    break;
                                                case "5109":
                                                    mCodigo_persona = "Código '5109' - Carácter ingresado en apellido materno es inválido";
                                                    break;
                                                case "5110":
                                                    mCodigo_persona = "Código '5110' - Carácter ingresado en nombres es inválido";
                                                    break;
                                                case "5111":
                                                    mCodigo_persona = "Código '5111' - El DNI solicitado se encuentra cancelado en el archivo magnético del RUIPN";
                                                    break;
                                                case "5112":
                                                    mCodigo_persona = "Código '5112' - El DNI solicitado se encuentra restringido en el archivo magnético del RUIPN";
                                                    break;
                                                case "5113":
                                                    mCodigo_persona = "Código '5113' - El DNI solicitado se encuentra observado en el archivo magnético del RUIPN";
                                                    break;
                                                case "5114":
                                                    mCodigo_persona = "Código '5114' - El DNI ingresado no es válido";
                                                    break;
                                                case "5150":
                                                    mCodigo_persona = "Código '5150' - No ha ingresado tipo de vínculo correcto";
                                                    break;
                                                case "5151":
                                                    mCodigo_persona = "Código '5151' - El DNI enviado no tiene el vínculo de PADRE con el DNI del menor";
                                                    break;
                                                case "5152":
                                                    mCodigo_persona = "Código '5152' - El DNI enviado no tiene el vínculo de MADRE con el DNI del menor";
                                                    break;
                                                case "5153":
                                                    mCodigo_persona = "Código '5153' - El DNI enviado no tiene el vínculo de APODERADO con el DNI del menor";
                                                    break;
                                                case "5200":
                                                    mCodigo_persona = "Código '5200' - No existen los datos solicitados";
                                                    break;
                                                default:
                                                    mCodigo_persona = "No existen los datos solicitados";
                                                    break;
                                            }
                                            //--
                                            if (mCodigo_persona != "OK")
                                            {
                                                this.Cursor = Cursors.Default;
                                                // The cursor is reset before this message box, and
                                                // the finally block resets it again on return.
                                                MessageBox.Show("Para el 'Menor de Edad', No se pudo completar la consulta a OBLEVAN : " + mCodigo_persona + "; y por lo tanto se cancela el registro del Acompañante del Menor de Edad.", "Oblevan", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                smNi_Rpta_Oblevan_aviso = "Para el 'Menor de Edad', No se pudo completar la consulta a OBLEVAN : " + mCodigo_persona;
                                                smNi_Rpta_Oblevan = "DIFERENTE RESPUESTA DE OBLEVAN DEL MENOR DE EDAD";
                                                //--
                                                oGuardaFinal_Det.sCancela_SiNo = "SI_CANCELAR";
                                                this.oGuardaFinal.oListaAcompanante.Add(oGuardaFinal_Det);
                                                Funciones.CerrarFormulario(this);
                                                return;
                                            }


                                            //--
                                            //--
                                            if (oAcompanante_E.nIdTipoVinculo == (int)ETipoVinculo.PADRE) //-- Buscamos en OBLEVAN y en SIM - REGISTRO DEL PADRE
                                            {
                                                //--
                                                string mAcompPat_auxPat = "";
                                                string mAcompPat_auxMat = "";
                                                string mAcompPat_auxNom = "";
                                                // The typed values are cleaned up exactly as on the
                                                // new-minor path.
                                                if (oAcompanante_E.sPaterno == null) { mAcompPat_auxPat = ""; } else if (oAcompanante_E.sPaterno.Trim() != "") { mAcompPat_auxPat = oAcompanante_E.sPaterno.Trim(); }
                                                if (oAcompanante_E.sMaterno == null) { mAcompPat_auxMat = ""; } else if (oAcompanante_E.sMaterno.Trim() != "") { mAcompPat_auxMat = oAcompanante_E.sMaterno.Trim(); }
                                                if (oAcompanante_E.sNombres == null) { mAcompPat_auxNom = ""; } else if (oAcompanante_E.sNombres.Trim() != "") { mAcompPat_auxNom = oAcompanante_E.sNombres.Trim(); }
                                                DateTime mAcompPat_dFec = oAcompanante_E.dFechaNacimiento;
                                                // Again a DateTime value, so the typed date is
                                                // always used.
                                                if (oAcompanante_E.dFechaNacimiento == null) { mAcompPat_dFec = DateTime.MinValue; } else if (oAcompanante_E.dFechaNacimiento != null) { mAcompPat_dFec = oAcompanante_E.dFechaNacimiento; } else { mAcompPat_dFec = DateTime.MinValue; }
                                                string mAcompPat_dFec_formato = Convert.ToString(mAcompPat_dFec.Date).Substring(0, 10);
                                                string mAcompPat_sx = "";
                                                if (oAcompanante_E.sSexo == null) { mAcompPat_sx = ""; } else if (oAcompanante_E.sSexo != null) { mAcompPat_sx = oAcompanante_E.sSexo.Trim(); }
                                                //--
                                                //--
                                                if (oInfoPersonaOblevan_MenorEdad.TipoDocumentoPadre == "01") //-- Buscaremos en OBLEVAN los datos personales del Padre
                                                {
                                                    //--
                                                    string mDNI_Acomp_Pat = oInfoPersonaOblevan_MenorEdad.NumeroDocumentoPadre;
                                                    //--
                                                    WsPersonaOblevanII oInfoPersonaOblevanAcomp_Pat = new WsPersonaOblevanII();
                                                    oInfoPersonaOblevanAcomp_Pat = Globales.ServicioRemoto.ConsultaDatosOblevanVisita(mDNI_Acomp_Pat, oPersonaIdentificacion.DNI, oPersonaIdentificacion, out mRpta_Oblevan);
                                                    // Failures here fill smP_Rpta_Oblevan and the
                                                    // Localizable value 1, then return without
                                                    // cancelling or writing an audit record.
                                                    if (mRpta_Oblevan != "")
                                                    {
                                                        //--
                                                        smP_Rpta_Oblevan = mRpta_Oblevan;
                                                        Memoria_Pat_DatosCoincidencia = "MENSAJE DE OBLEVAN";
                                                        Memoria_Localizable_Pat = 1;
                                                        // No audit record is written, b_RegComparadosOblevan
                                                        // stays false, and the form stays open.
                                                        return;
                                                    }

                                                    if (oInfoPersonaOblevanAcomp_Pat == null)
                                                    {
                                                        //--
                                                        smP_Rpta_Oblevan = "El DNI del 'Padre' N°. " + mDNI_Acomp_Pat.ToString() + " consultado no ha encontrado coincidencias en OBLEVAN";
                                                        Memoria_Pat_DatosCoincidencia = "MENSAJE DE OBLEVAN";
                                                        Memoria_Localizable_Pat = 1;
                                                        return;
                                                    }

                                                    if (oInfoPersonaOblevanAcomp_Pat.DniConsulta == null)
                                                    {
                                                        //--
                                                        smP_Rpta_Oblevan = "El DNI del 'Padre' N°. " + mDNI_Acomp_Pat.ToString() + " consultado no ha encontrado coincidencias en OBLEVAN";
                                                        Memoria_Pat_DatosCoincidencia = "MENSAJE DE OBLEVAN";
                                                        Memoria_Localizable_Pat = 1;
                                                        return;
                                                    }

                                                    //--
                                                    if (oInfoPersonaOblevanAcomp_Pat.Restriccion == "A")
                                                    {
                                                        // On the stored-minor path a deceased father also
                                                        // continues through the code check. The label and
                                                        // the value 1 set here are overwritten by 2 or 7 and
                                                        // the matching label; smP_Rpta_Oblevan and the
                                                        // deceased flag remain.
                                                        smP_Rpta_Oblevan = "El 'Padre' del menor de edad está registrado como FALLECIDO en OBLEVAN";
                                                        Memoria_Pat_DatosCoincidencia = "MENSAJE DE OBLEVAN";
                                                        Memoria_Localizable_Pat = 1;
                                                        Memoria_Fallecido_Pat = 1;
                                                    }
                                                    if (oInfoPersonaOblevanAcomp_Pat.Restriccion == "04")
                                                    {
                                                        smP_Rpta_Oblevan = "El 'Padre' del menor de edad está registrado como FALLECIDO en OBLEVAN";
                                                        Memoria_Pat_DatosCoincidencia = "MENSAJE DE OBLEVAN";
                                                        Memoria_Localizable_Pat = 1;
                                                        Memoria_Fallecido_Pat = 1;
                                                    }
                                                    if (oInfoPersonaOblevanAcomp_Pat.Restriccion == "3")
                                                    {
                                                        // A judicially absent father ends the check with a
                                                        // message result only, as on the new-minor path.
                                                        smP_Rpta_Oblevan = "El 'Padre' no puede ser una persona Declarada Judicialmente Ausente";
                                                        Memoria_Pat_DatosCoincidencia = "MENSAJE DE OBLEVAN";
                                                        Memoria_Localizable_Pat = 1;
                                                        return;
                                                    }

                                                    //--
                                                    string mCodigo_persona_Acomp_Pat = "";
                                                    switch (oInfoPersonaOblevanAcomp_Pat.Codigo.Trim())
                                                    {
                                                        case "0000":
                                                            mCodigo_persona_Acomp_Pat = "OK";
                                                            break;
                                                        case "5002":
                                                            mCodigo_persona_Acomp_Pat = "Código '5002' - Versión inválida";
                                                            break;
                                                        case "5003":
                                                            mCodigo_persona_Acomp_Pat = "Código '5003' - Longitud de cabecera inválida";
                                                            break;
                                                        case "5004":
                                                            mCodigo_persona_Acomp_Pat = "Código '5004' - Caracteres de verificación incorrectos";
                                                            break;
                                                        case "5008":
                                                            mCodigo_persona_Acomp_Pat = "Código '5008' - Servidor no válido";
                                                            break;
                                                        case "5009":
                                                            mCodigo_persona_Acomp_Pat = "Código '5009' - Tipo de consulta inválido";
                                                            break;
                                                        case "5010":
                                                            mCodigo_persona_Acomp_Pat = "Código '5010' - Tipo de consulta no permitida";
                                                            break;
                                                        case "5011":
                                                            mCodigo_persona_Acomp_Pat = "Código '5011' - No se ha ingresado subtipo de consulta";
                                                            break;
                                                        case "5020":
                                                            mCodigo_persona_Acomp_Pat = "Código '5020' - No existe la empresa ingresada para usar el servicio";
                                                            break;
                                                        case "5021":
                                                            mCodigo_persona_Acomp_Pat = "Código '5021' - La empresa registrada no está habilitada para usar el servicio";
                                                            break;
                                                        case "5030":
                                                            mCodigo_persona_Acomp_Pat = "Código '5030' - El usuario final de consulta ingresado no es válido";
                                                            break;
                                                        case "5031":
                                                            mCodigo_persona_Acomp_Pat = "Código '5031' - No se tiene información solicitada del usuario ingresado";
                                                            break;
                                                        case "5032":
                                                            mCodigo_persona_Acomp_Pat = "Código '5032' - El DNI no puede realizar consultas por encontrarse cancelado en el RUIPN";
                                                            break;
                                                        case "5033":
                                                            mCodigo_persona_Acomp_Pat = "Código '5033' - El DNI no puede realizar consultas por encontrarse restringido en el RUIPN";
                                                            break;
                                                        case "5034":
                                                            mCodigo_persona_Acomp_Pat = "Código '5034' - El DNI no puede realizar consultas por encontrarse observado en el RUIPN";
                                                            break;
                                                        case "5036":
                                                            mCodigo_persona_Acomp_Pat = "Código '5036' - El DNI se encuentra con baja temporal en el servicio";
                                                            break;
                                                        case "5037":
                                                            mCodigo_persona_Acomp_Pat = "Código '5037' - El DNI se encuentra con baja definitiva en el servicio";
                                                            break;
                                                        case "5100":
                                                            mCodigo_persona_Acomp_Pat = "Código '5100' - Longitud de trama de consulta inválida";
                                                            break;
                                                        case "5101":
                                                            mCodigo_persona_Acomp_Pat = "Código '5101' - Error en número de coincidencias solicitadas o inicio de grupo";
                                                            break;
                                                        case "5102":
                                                            mCodigo_persona_Acomp_Pat = "Código '5102' - Coincidencias superan el límite establecido";
                                                            break;
                                                        case "5103":
                                                            mCodigo_persona_Acomp_Pat = "Código '5103' - Error en base de datos";
                                                            break;
                                                        case "5104":
                                                            mCodigo_persona_Acomp_Pat = "Código '5104' - No se encontró información de la estructura solicitada";
                                                            break;
                                                        case "5105":
                                                            mCodigo_persona_Acomp_Pat = "Código '5105' - No se encontró los campos a mostrar para la estructura solicitada";
                                                            break;
                                                        case "5108":
                                                            mCodigo_persona_Acomp_Pat = "Código '5108' - Carácter ingresado en apellido paterno es inválido";
                                                            break;
                                                        case "5109":
                                                            mCodigo_persona_Acomp_Pat = "Código '5109' - Carácter ingresado en apellido materno es inválido";
                                                            break;
                                                        case "5110":
                                                            mCodigo_persona_Acomp_Pat = "Código '5110' - Carácter ingresado en nombres es inválido";
                                                            break;
                                                        case "5111":
                                                            mCodigo_persona_Acomp_Pat = "Código '5111' - El DNI solicitado se encuentra cancelado en el archivo magnético del RUIPN";
                                                            break;
                                                        case "5112":
                                                            mCodigo_persona_Acomp_Pat = "Código '5112' - El DNI solicitado se encuentra restringido en el archivo magnético del RUIPN";
                                                            break;
                                                        case "5113":
                                                            mCodigo_persona_Acomp_Pat = "Código '5113' - El DNI solicitado se encuentra observado en el archivo magnético del RUIPN";
                                                            break;
                                                        case "5114":
                                                            mCodigo_persona_Acomp_Pat = "Código '5114' - El DNI ingresado no es válido";
                                                            break;
                                                        case "5150":
                                                            mCodigo_persona_Acomp_Pat = "Código '5150' - No ha ingresado tipo de vínculo correcto";
                                                            break;
                                                        case "5151":
                                                            mCodigo_persona_Acomp_Pat = "Código '5151' - El DNI enviado no tiene el vínculo de PADRE con el DNI del menor";
                                                            break;
                                                        case "5152":
                                                            mCodigo_persona_Acomp_Pat = "Código '5152' - El DNI enviado no tiene el vínculo de MADRE con el DNI del menor";
                                                            break;
                                                        case "5153":
                                                            mCodigo_persona_Acomp_Pat = "Código '5153' - El DNI enviado no tiene el vínculo de APODERADO con el DNI del menor";
                                                            break;
                                                        case "5200":
                                                            mCodigo_persona_Acomp_Pat = "Código '5200' - No existen los datos solicitados";
                                                            break;
                                                        default:
                                                            mCodigo_persona_Acomp_Pat = "No existen los datos solicitados";
                                                            break;
                                                    }
                                                    //--
                                                    if (mCodigo_persona_Acomp_Pat != "OK")
                                                    {
                                                        //--
                                                        this.Cursor = Cursors.Default;
                                                        // This replaces any deceased message set above. The
                                                        // dashed label and Localizable 2 are shared with the
                                                        // new-minor path, so the value 2 does not tell the
                                                        // two paths apart.
                                                        smP_Rpta_Oblevan = "Sobre el 'Padre', No se pudo completar la consulta a OBLEVAN : " + mCodigo_persona_Acomp_Pat;
                                                        Memoria_Pat_DatosCoincidencia = "--------------------";
                                                        Memoria_xPersona_MenorEdad = oInfoPersonaOblevan_MenorEdad;
                                                        Memoria_xPersona_MaEd_Pat_01 = null;
                                                        Memoria_Pat_FechNac = "";
                                                        Memoria_oAcompanante_Pat_01 = oAcompanante_E;
                                                        Memoria_Pat_TipoVinculo = (int)ETipoVinculo.PADRE;
                                                        Memoria_Pat_DatosDNIHijos = 1;
                                                        Memoria_Pat_AviPrincipal = smP_Rpta_Oblevan;
                                                        Memoria_Localizable_Pat = 2;
                                                        return;
                                                    }

                                                    if (mCodigo_persona_Acomp_Pat == "OK")
                                                    {
                                                        //--
                                                        string mAcompPat_AppPaterno_Pat = ""; string mAcompPat_AppMaterno_Pat = ""; string mAcompPat_Nombres_Pat = ""; string mAcompPat_FechaNac_Pat = ""; string mAcompPat_Sexo_Pat = "";
                                                        // Stays DateTime.MinValue when OBLEVAN gives no birth
                                                        // date.
                                                        DateTime mAcompPat_FechaNac_1 = DateTime.MinValue;
                                                        // Same split as on the new-minor path: ten
                                                        // characters of the OBLEVAN text are shown, and the
                                                        // compared date is parsed under the current culture.
                                                        // A parse failure or text shorter than ten
                                                        // characters throws into the handler below.
                                                        if (oInfoPersonaOblevanAcomp_Pat.FechaNacimiento == null) { mAcompPat_FechaNac_Pat = ""; } else if (oInfoPersonaOblevanAcomp_Pat.FechaNacimiento.ToString().Trim() != "") { mAcompPat_FechaNac_Pat = oInfoPersonaOblevanAcomp_Pat.FechaNacimiento.Substring(0, 10); mAcompPat_FechaNac_1 = Convert.ToDateTime(oInfoPersonaOblevanAcomp_Pat.FechaNacimiento); }
                                                        if (oInfoPersonaOblevanAcomp_Pat.AppPaterno == null) { mAcompPat_AppPaterno_Pat = ""; } else if (oInfoPersonaOblevanAcomp_Pat.AppPaterno.ToString().Trim() != "") { mAcompPat_AppPaterno_Pat = oInfoPersonaOblevanAcomp_Pat.AppPaterno.ToString().Trim(); }
                                                        if (oInfoPersonaOblevanAcomp_Pat.AppMaterno == null) { mAcompPat_AppMaterno_Pat = ""; } else if (oInfoPersonaOblevanAcomp_Pat.AppMaterno.ToString().Trim() != "") { mAcompPat_AppMaterno_Pat = oInfoPersonaOblevanAcomp_Pat.AppMaterno.ToString().Trim(); }
                                                        if (oInfoPersonaOblevanAcomp_Pat.Nombres == null) { mAcompPat_Nombres_Pat = ""; } else if (oInfoPersonaOblevanAcomp_Pat.Nombres.ToString().Trim() != "") { mAcompPat_Nombres_Pat = oInfoPersonaOblevanAcomp_Pat.Nombres.ToString().Trim(); }
                                                        if (oInfoPersonaOblevanAcomp_Pat.Sexo == null) { mAcompPat_Sexo_Pat = ""; } else if (oInfoPersonaOblevanAcomp_Pat.Sexo.Trim() != "") { mAcompPat_Sexo_Pat = oInfoPersonaOblevanAcomp_Pat.Sexo.Trim(); }
                                                        //--
                                                        Memoria_xPersona_MenorEdad = oInfoPersonaOblevan_MenorEdad;
                                                        // The same stored values as in the new-minor branch.
                                                        // Only the Localizable code differs, which is 7
                                                        // here.
                                                        Memoria_xPersona_MaEd_Pat_01 = oInfoPersonaOblevanAcomp_Pat;
                                                        Memoria_Pat_FechNac = mAcompPat_FechaNac_Pat;
                                                        Memoria_oAcompanante_Pat_01 = oAcompanante_E;
                                                        Memoria_Pat_TipoVinculo = (int)ETipoVinculo.PADRE;
                                                        Memoria_Pat_DatosDNIHijos = 1;
                                                        Memoria_Pat_AviPrincipal = "";
                                                        // 7: stored minor, father's own OBLEVAN record found.
                                                        Memoria_Localizable_Pat = 7;
                                                        //--
                                                        AcompananteMovMigraDetalle item_auditilla = new AcompananteMovMigraDetalle();
                                                        //--
                                                        item_auditilla.sIdMovMigratorioMEd = null;
                                                        // The audit record has the same shape as on the
                                                        // new-minor path.
                                                        item_auditilla.sIdDependenciaMEd = sDependenciaDigita;
                                                        item_auditilla.sTipoMovMEd = sTipoMovimiento;
                                                        item_auditilla.sIdPaisMovMEd = sPaisMovimiento;
                                                        item_auditilla.sIdViaTransporteMEd = sIdViaTransporte_Env;
                                                        item_auditilla.sIdModuloDigitaMEd = sIdModuloDigita_Env;
                                                        item_auditilla.nIdTipoVinculoMEd = oAcompanante_E.nIdTipoVinculo;
                                                        item_auditilla.bAvisoMostrar = true;
                                                        //--
                                                        item_auditilla.bPersonaNuevaMEd = bChkNewPersPer_Env;
                                                        // bChkNewPersPer_Env is false on this path, so
                                                        // uIdPersonaMEd is uIdPersona. The minor's other
                                                        // audit fields still come from NewPersMeEd_Env.
                                                        if (bChkNewPersPer_Env == true) { item_auditilla.uIdPersonaMEd = null; } else { item_auditilla.uIdPersonaMEd = uIdPersona; }
                                                        item_auditilla.sIdDocMEd = NewPersMeEd_Env.IdDocIdentidad;
                                                        item_auditilla.sNumDocMEd = NewPersMeEd_Env.NumDocIdentidad;
                                                        item_auditilla.sPaternoMEd = NewPersMeEd_Env.ApellidoPaterno;
                                                        item_auditilla.sMaternoMEd = NewPersMeEd_Env.ApellidoMaterno;
                                                        item_auditilla.sNombresMEd = NewPersMeEd_Env.Nombre;
                                                        item_auditilla.dFechaNacMEd = NewPersMeEd_Env.FechaNacimiento;
                                                        item_auditilla.sSexoMEd = NewPersMeEd_Env.Sexo;
                                                        item_auditilla.sIdPaisNacionMEd = NewPersMeEd_Env.IdPaisNacionalidad;
                                                        //--
                                                        item_auditilla.sIdMovMigratorioAcomp = oAcompanante_E.sIdMovMigratorio;
                                                        item_auditilla.uIdPersonaAcomp = oAcompanante_E.uIdPersona;
                                                        item_auditilla.sIdDocAcomp = oAcompanante_E.sIdDocumento;
                                                        item_auditilla.sNumDocAcomp = oAcompanante_E.sNumeroDoc;
                                                        item_auditilla.sPaternoAcomp = oAcompanante_E.sPaterno;
                                                        item_auditilla.sMaternoAcomp = oAcompanante_E.sMaterno;
                                                        item_auditilla.sNombresAcomp = oAcompanante_E.sNombres;
                                                        item_auditilla.dFechaNacAcomp = oAcompanante_E.dFechaNacimiento;
                                                        item_auditilla.sSexoAcomp = oAcompanante_E.sSexo;
                                                        item_auditilla.sIdPaisNacionAcomp = oAcompanante_E.sIdPaisNacionalidad;
                                                        //--
                                                        item_auditilla.bAcompOblevan = true;
                                                        //--
                                                        item_auditilla.sIdDocAcompOblevan = oInfoPersonaOblevan_MenorEdad.TipoDocumentoPadre;
                                                        // The *AcompOblevan fields hold the father's own
                                                        // record; the _PdM fields below hold him as listed
                                                        // on the minor's record.
                                                        item_auditilla.sNumDocAcompOblevan = oInfoPersonaOblevan_MenorEdad.NumeroDocumentoPadre;
                                                        item_auditilla.sPaternoAcompOblevan = mAcompPat_AppPaterno_Pat;
                                                        item_auditilla.sMaternoAcompOblevan = mAcompPat_AppMaterno_Pat;
                                                        item_auditilla.sApeCasadaAcompOblevan = "";
                                                        item_auditilla.sNombresAcompOblevan = mAcompPat_Nombres_Pat;
                                                        item_auditilla.sFechaNacAcompOblevan = mAcompPat_FechaNac_Pat;
                                                        item_auditilla.sSexoAcompOblevan = mAcompPat_Sexo_Pat;
                                                        //--
                                                        item_auditilla.sIdDocAcompOblevan_PdM = oInfoPersonaOblevan_MenorEdad.TipoDocumentoPadre;
                                                        item_auditilla.sNumDocAcompOblevan_PdM = oInfoPersonaOblevan_MenorEdad.NumeroDocumentoPadre;
                                                        item_auditilla.sPaternoAcompOblevan_PdM = oInfoPersonaOblevan_MenorEdad.AppPaternoPadre;
                                                        item_auditilla.sMaternoAcompOblevan_PdM = oInfoPersonaOblevan_MenorEdad.AppMaternoPadre;
                                                        item_auditilla.sApeCasadaAcompOblevan_PdM = "";
                                                        item_auditilla.sNombresAcompOblevan_PdM = oInfoPersonaOblevan_MenorEdad.NombresPadre;
                                                        //--
                                                        item_auditilla.bSimPeruanoAcomp = false;
                                                        item_auditilla.sNombresSimPeruano = null;
                                                        //--
                                                        Globales.ServicioRemoto.Insert_Audit_Acomp_Detalle_MovMig(item_auditilla);
                                                        //--

                                                        //--
                                                        if ((mAcompPat_FechaNac_1.Date != oAcompanante_E.dFechaNacimiento.Date) || (mAcompPat_AppPaterno_Pat != mAcompPat_auxPat) || (mAcompPat_AppMaterno_Pat != mAcompPat_auxMat) || (mAcompPat_Nombres_Pat != mAcompPat_auxNom))
                                                        {
                                                            //--
                                                            Memoria_Pat_AviPrincipal = "";
                                                            // The same four-part test as on the new-minor path,
                                                            // with the same deceased note.
                                                            if (Memoria_Fallecido_Pat == 0) { Memoria_Pat_DatosCoincidencia = "NO"; }
                                                            if (Memoria_Fallecido_Pat == 1) { Memoria_Pat_DatosCoincidencia = "NO // (El Padre del menor de edad está Fallecido)"; }
                                                        }

                                                        if ((mAcompPat_FechaNac_1.Date == oAcompanante_E.dFechaNacimiento.Date) && (mAcompPat_AppPaterno_Pat == mAcompPat_auxPat) && (mAcompPat_AppMaterno_Pat == mAcompPat_auxMat) && (mAcompPat_Nombres_Pat == mAcompPat_auxNom))
                                                        {
                                                            //--
                                                            if (Memoria_Fallecido_Pat == 0) { Memoria_Pat_DatosCoincidencia = "SI"; }
                                                            if (Memoria_Fallecido_Pat == 1) { Memoria_Pat_DatosCoincidencia = "SI // (El Padre del menor de edad está Fallecido)"; }
                                                        }
                                                        //--
                                                        //--
                                                        b_RegComparadosOblevan = true;
                                                        //-- OBLEVAN
                                                        v_sIdDocOblevan = oInfoPersonaOblevan_MenorEdad.TipoDocumentoPadre;
                                                        // The same v_s values as in the new-minor branch:
                                                        // type and number from the minor's record, the rest
                                                        // from the father's own record.
                                                        v_sNumDocOblevan = oInfoPersonaOblevan_MenorEdad.NumeroDocumentoPadre;
                                                        v_sPaternoOblevan = mAcompPat_AppPaterno_Pat;
                                                        v_sMaternoOblevan = mAcompPat_AppMaterno_Pat;
                                                        v_sApeCasadaOblevan = "";
                                                        v_sNombresOblevan = mAcompPat_Nombres_Pat;
                                                        v_sFechaNacOblevan = mAcompPat_FechaNac_Pat;
                                                        v_sSexoOblevan = mAcompPat_Sexo_Pat;
                                                        v_sIdDocOblevan_pdm = oInfoPersonaOblevan_MenorEdad.TipoDocumentoPadre;
                                                        v_sNumDocOblevan_pdm = oInfoPersonaOblevan_MenorEdad.NumeroDocumentoPadre;
                                                        v_sPaternoOblevan_pdm = oInfoPersonaOblevan_MenorEdad.AppPaternoPadre;
                                                        v_sMaternoOblevan_pdm = oInfoPersonaOblevan_MenorEdad.AppMaternoPadre;
                                                        v_sApeCasadaOblevan_pdm = "";
                                                        v_sNombresOblevan_pdm = oInfoPersonaOblevan_MenorEdad.NombresPadre;
                                                    }
                                                }
                                                else //-- Buscaremos en SIM los datos personales del Padre
                                                {
                                                    //--
                                                    string mAcompPat_AppPaterno_Pat = "";
                                                    // As on the new-minor path, the names come from the
                                                    // minor's OBLEVAN record without a second query, and
                                                    // there is no birth date or sex to compare.
                                                    string mAcompPat_AppMaterno_Pat = "";
                                                    string mAcompPat_Nombres_Pat = "";
                                                    //--
                                                    string mAcompPat_FechaNac_Pat = ""; 
                                                    string mAcompPat_Sexo_Pat = "";
                                                    //--
                                                    string mAcompPat_DatosCoincidencia = "NO";
                                                    string mAcompPat_Mensaje = "";
                                                    //--
                                                    if (oInfoPersonaOblevan_MenorEdad.AppPaternoPadre == null) { mAcompPat_AppPaterno_Pat = ""; } else if (oInfoPersonaOblevan_MenorEdad.AppPaternoPadre.ToString().Trim() != "") { mAcompPat_AppPaterno_Pat = oInfoPersonaOblevan_MenorEdad.AppPaternoPadre.ToString().Trim(); }
                                                    if (oInfoPersonaOblevan_MenorEdad.AppMaternoPadre == null) { mAcompPat_AppMaterno_Pat = ""; } else if (oInfoPersonaOblevan_MenorEdad.AppMaternoPadre.ToString().Trim() != "") { mAcompPat_AppMaterno_Pat = oInfoPersonaOblevan_MenorEdad.AppMaternoPadre.ToString().Trim(); }
                                                    if (oInfoPersonaOblevan_MenorEdad.NombresPadre == null) { mAcompPat_Nombres_Pat = ""; } else if (oInfoPersonaOblevan_MenorEdad.NombresPadre.ToString().Trim() != "") { mAcompPat_Nombres_Pat = oInfoPersonaOblevan_MenorEdad.NombresPadre.ToString().Trim(); }
                                                    //--
                                                    if (mAcompPat_Nombres_Pat.Trim() == "" && mAcompPat_AppMaterno_Pat.Trim() == "" && mAcompPat_AppPaterno_Pat.Trim() == "")
                                                    {
                                                        // SI marks that the minor's record has no father
                                                        // names. On this path it also changes which label is
                                                        // chosen below.
                                                        mAcompPat_Mensaje = "";
                                                        mAcompPat_DatosCoincidencia = "SI";
                                                    }
                                                    //--
                                                    Memoria_xPersona_MenorEdad = oInfoPersonaOblevan_MenorEdad;
                                                    Memoria_Pat_FechNac = mAcompPat_FechaNac_Pat;
                                                    Memoria_oAcompanante_Pat_01 = oAcompanante_E;
                                                    Memoria_Pat_TipoVinculo = (int)ETipoVinculo.PADRE;
                                                    Memoria_Pat_AviPrincipal = mAcompPat_Mensaje;
                                                    Memoria_Pat_DatosDNIHijos = 2;
                                                    Memoria_Pat_MostDatBlanco = mAcompPat_DatosCoincidencia;
                                                    // 8 means a stored minor whose father's names came
                                                    // from the minor's record.
                                                    Memoria_Localizable_Pat = 8;
                                                    //--
                                                    AcompananteMovMigraDetalle item_auditilla = new AcompananteMovMigraDetalle();
                                                    //--
                                                    item_auditilla.sIdMovMigratorioMEd = null;
                                                    // The audit record for this branch keeps the
                                                    // own-record fields null, and bAcompOblevan is true.
                                                    item_auditilla.sIdDependenciaMEd = sDependenciaDigita;
                                                    item_auditilla.sTipoMovMEd = sTipoMovimiento;
                                                    item_auditilla.sIdPaisMovMEd = sPaisMovimiento;
                                                    item_auditilla.sIdViaTransporteMEd = sIdViaTransporte_Env;
                                                    item_auditilla.sIdModuloDigitaMEd = sIdModuloDigita_Env;
                                                    item_auditilla.nIdTipoVinculoMEd = oAcompanante_E.nIdTipoVinculo;
                                                    item_auditilla.bAvisoMostrar = true;
                                                    //--
                                                    item_auditilla.bPersonaNuevaMEd = bChkNewPersPer_Env;
                                                    // Holds uIdPersona here, since the minor is stored.
                                                    if (bChkNewPersPer_Env == true) { item_auditilla.uIdPersonaMEd = null; } else { item_auditilla.uIdPersonaMEd = uIdPersona; }
                                                    item_auditilla.sIdDocMEd = NewPersMeEd_Env.IdDocIdentidad;
                                                    item_auditilla.sNumDocMEd = NewPersMeEd_Env.NumDocIdentidad;
                                                    item_auditilla.sPaternoMEd = NewPersMeEd_Env.ApellidoPaterno;
                                                    item_auditilla.sMaternoMEd = NewPersMeEd_Env.ApellidoMaterno;
                                                    item_auditilla.sNombresMEd = NewPersMeEd_Env.Nombre;
                                                    item_auditilla.dFechaNacMEd = NewPersMeEd_Env.FechaNacimiento;
                                                    item_auditilla.sSexoMEd = NewPersMeEd_Env.Sexo;
                                                    item_auditilla.sIdPaisNacionMEd = NewPersMeEd_Env.IdPaisNacionalidad;
                                                    //--
                                                    item_auditilla.sIdMovMigratorioAcomp = oAcompanante_E.sIdMovMigratorio;
                                                    item_auditilla.uIdPersonaAcomp = oAcompanante_E.uIdPersona;
                                                    item_auditilla.sIdDocAcomp = oAcompanante_E.sIdDocumento;
                                                    item_auditilla.sNumDocAcomp = oAcompanante_E.sNumeroDoc;
                                                    item_auditilla.sPaternoAcomp = oAcompanante_E.sPaterno;
                                                    item_auditilla.sMaternoAcomp = oAcompanante_E.sMaterno;
                                                    item_auditilla.sNombresAcomp = oAcompanante_E.sNombres;
                                                    //--
                                                    item_auditilla.dFechaNacAcomp = oAcompanante_E.dFechaNacimiento;
                                                    item_auditilla.sSexoAcomp = oAcompanante_E.sSexo;
                                                    item_auditilla.sIdPaisNacionAcomp = oAcompanante_E.sIdPaisNacionalidad;
                                                    //--
                                                    item_auditilla.bAcompOblevan = true;
                                                    //--
                                                    item_auditilla.sIdDocAcompOblevan = null;
                                                    item_auditilla.sNumDocAcompOblevan = null;
                                                    item_auditilla.sPaternoAcompOblevan = null;
                                                    item_auditilla.sMaternoAcompOblevan = null;
                                                    item_auditilla.sApeCasadaAcompOblevan = null;
                                                    item_auditilla.sNombresAcompOblevan = null;
                                                    item_auditilla.sFechaNacAcompOblevan = null;
                                                    item_auditilla.sSexoAcompOblevan = null;
                                                    //--
                                                    item_auditilla.sIdDocAcompOblevan_PdM = oInfoPersonaOblevan_MenorEdad.TipoDocumentoPadre == "" ? "" : oInfoPersonaOblevan_MenorEdad.TipoDocumentoPadre;
                                                    item_auditilla.sNumDocAcompOblevan_PdM = oInfoPersonaOblevan_MenorEdad.NumeroDocumentoPadre == "" ? "" : oInfoPersonaOblevan_MenorEdad.NumeroDocumentoPadre;
                                                    item_auditilla.sPaternoAcompOblevan_PdM = mAcompPat_AppPaterno_Pat;
                                                    item_auditilla.sMaternoAcompOblevan_PdM = mAcompPat_AppMaterno_Pat;
                                                    item_auditilla.sApeCasadaAcompOblevan_PdM = "";
                                                    item_auditilla.sNombresAcompOblevan_PdM = mAcompPat_Nombres_Pat;
                                                    //--
                                                    item_auditilla.bSimPeruanoAcomp = false;
                                                    item_auditilla.sNombresSimPeruano = null;
                                                    //--
                                                    Globales.ServicioRemoto.Insert_Audit_Acomp_Detalle_MovMig(item_auditilla);
                                                    //--

                                                    if ((mAcompPat_AppPaterno_Pat != mAcompPat_auxPat) || (mAcompPat_AppMaterno_Pat != mAcompPat_auxMat) || (mAcompPat_Nombres_Pat != mAcompPat_auxNom))
                                                    {
                                                        //--
                                                        if (mAcompPat_DatosCoincidencia == "SI") { Memoria_Pat_DatosCoincidencia = "NO HAY REGISTRO DE DATOS PARA COMPARAR"; } else { Memoria_Pat_DatosCoincidencia = "NO"; }
                                                        // mAcompPat_Mensaje is always "" on this branch, so
                                                        // this clears the warning.
                                                        Memoria_Pat_AviPrincipal = mAcompPat_Mensaje;
                                                    }
                                                    else
                                                    {
                                                        //--
                                                        Memoria_Pat_DatosCoincidencia = "SI";
                                                    }
                                                    //--
                                                    //--
                                                    b_RegComparadosOblevan = true;
                                                    v_sIdDocOblevan = null;
                                                    v_sNumDocOblevan = null;
                                                    v_sPaternoOblevan = null;
                                                    v_sMaternoOblevan = null;
                                                    v_sApeCasadaOblevan = null;
                                                    v_sNombresOblevan = null;
                                                    v_sFechaNacOblevan = null;
                                                    v_sSexoOblevan = null;
                                                    v_sIdDocOblevan_pdm = oInfoPersonaOblevan_MenorEdad.TipoDocumentoPadre == "" ? "" : oInfoPersonaOblevan_MenorEdad.TipoDocumentoPadre;
                                                    v_sNumDocOblevan_pdm = oInfoPersonaOblevan_MenorEdad.NumeroDocumentoPadre == "" ? "" : oInfoPersonaOblevan_MenorEdad.NumeroDocumentoPadre;
                                                    v_sPaternoOblevan_pdm = mAcompPat_AppPaterno_Pat;
                                                    v_sMaternoOblevan_pdm = mAcompPat_AppMaterno_Pat;
                                                    v_sApeCasadaOblevan_pdm = "";
                                                    v_sNombresOblevan_pdm = mAcompPat_Nombres_Pat;
                                                }
                                            }

                                            //--
                                            if (oAcompanante_E.nIdTipoVinculo == (int)ETipoVinculo.MADRE) //-- Buscamos en OBLEVAN y en SIM - REGISTRO DE LA MADRE
                                            {
                                                //--
                                                string mAcompMat_auxPat = "";
                                                string mAcompMat_auxMat = "";
                                                string mAcompMat_auxNom = "";
                                                // The mother's typed values are cleaned up as on the
                                                // new-minor path.
                                                if (oAcompanante_E.sPaterno == null) { mAcompMat_auxPat = ""; } else if (oAcompanante_E.sPaterno != null) { mAcompMat_auxPat = oAcompanante_E.sPaterno.Trim(); }
                                                if (oAcompanante_E.sMaterno == null) { mAcompMat_auxMat = ""; } else if (oAcompanante_E.sMaterno != null) { mAcompMat_auxMat = oAcompanante_E.sMaterno.Trim(); }
                                                if (oAcompanante_E.sNombres == null) { mAcompMat_auxNom = ""; } else if (oAcompanante_E.sNombres != null) { mAcompMat_auxNom = oAcompanante_E.sNombres.Trim(); }
                                                DateTime mAcompMat_dFec = oAcompanante_E.dFechaNacimiento;
                                                // Again a DateTime value, so the typed date is
                                                // always used.
                                                if (oAcompanante_E.dFechaNacimiento == null) { mAcompMat_dFec = DateTime.MinValue; } else if (oAcompanante_E.dFechaNacimiento != null) { mAcompMat_dFec = oAcompanante_E.dFechaNacimiento; } else { mAcompMat_dFec = DateTime.MinValue; }
                                                string mAcompMat_dFec_formato = Convert.ToString(mAcompMat_dFec.Date).Substring(0, 10);
                                                string mAcompMat_sx = "";
                                                if (oAcompanante_E.sSexo == null) { mAcompMat_sx = ""; } else if (oAcompanante_E.sSexo != null) { mAcompMat_sx = oAcompanante_E.sSexo.Trim(); }
                                                //--
                                                //--
                                                if (oInfoPersonaOblevan_MenorEdad.TipoDocumentoMadre == "01") //-- Buscaremos en OBLEVAN los datos personales de la Madre
                                                {
                                                    //--
                                                    string mDNI_Acomp_Mat = oInfoPersonaOblevan_MenorEdad.NumeroDocumentoMadre;
                                                    //--
                                                    WsPersonaOblevanII oInfoPersonaOblevanAcomp_Mat = new WsPersonaOblevanII();
                                                    oInfoPersonaOblevanAcomp_Mat = Globales.ServicioRemoto.ConsultaDatosOblevanVisita(mDNI_Acomp_Mat, oPersonaIdentificacion.DNI, oPersonaIdentificacion, out mRpta_Oblevan);
                                                    // Failures here fill smM_Rpta_Oblevan and the
                                                    // Localizable value 1, then return without
                                                    // cancelling or writing an audit record.
                                                    if (mRpta_Oblevan != "")
                                                    {
                                                        //--
                                                        smM_Rpta_Oblevan = mRpta_Oblevan;
                                                        // The mother's query failures end the method with a
                                                        // message result, as on the new-minor path.
                                                        Memoria_Mat_DatosCoincidencia = "MENSAJE DE OBLEVAN";
                                                        Memoria_Localizable_Mat = 1;
                                                        return;
                                                    }

                                                    if (oInfoPersonaOblevanAcomp_Mat == null)
                                                    {
                                                        //--
                                                        smM_Rpta_Oblevan = "El DNI de la 'Madre' N°. " + mDNI_Acomp_Mat.ToString() + " consultado no ha encontrado coincidencias en OBLEVAN";
                                                        Memoria_Mat_DatosCoincidencia = "MENSAJE DE OBLEVAN";
                                                        Memoria_Localizable_Mat = 1;
                                                        return;
                                                    }

                                                    if (oInfoPersonaOblevanAcomp_Mat.DniConsulta == null)
                                                    {
                                                        //--
                                                        smM_Rpta_Oblevan = "El DNI de la 'Madre' N°. " + mDNI_Acomp_Mat.ToString() + " consultado no ha encontrado coincidencias en OBLEVAN";
                                                        Memoria_Mat_DatosCoincidencia = "MENSAJE DE OBLEVAN";
                                                        Memoria_Localizable_Mat = 1;
                                                        return;
                                                    }

                                                    //--
                                                    if (oInfoPersonaOblevanAcomp_Mat.Restriccion == "A")
                                                    {
                                                        // A deceased mother gets the flag set, and
                                                        // processing continues to the code check.
                                                        smM_Rpta_Oblevan = "La 'Madre' del menor de edad está registrada como FALLECIDA en OBLEVAN";
                                                        Memoria_Mat_DatosCoincidencia = "MENSAJE DE OBLEVAN";
                                                        Memoria_Localizable_Mat = 1;
                                                        Memoria_Fallecido_Mat = 1;
                                                    }
                                                    if (oInfoPersonaOblevanAcomp_Mat.Restriccion == "04")
                                                    {
                                                        smM_Rpta_Oblevan = "La 'Madre' del menor de edad está registrada como FALLECIDA en OBLEVAN";
                                                        Memoria_Mat_DatosCoincidencia = "MENSAJE DE OBLEVAN";
                                                        Memoria_Localizable_Mat = 1;
                                                        Memoria_Fallecido_Mat = 1;
                                                    }
                                                    if (oInfoPersonaOblevanAcomp_Mat.Restriccion == "3")
                                                    {
                                                        smM_Rpta_Oblevan = "La 'Madre' no puede ser una persona Declarada Judicialmente Ausente";
                                                        Memoria_Mat_DatosCoincidencia = "MENSAJE DE OBLEVAN";
                                                        Memoria_Localizable_Mat = 1;
                                                        return;
                                                    }
                                                    //--
                                                    string mCodigo_persona_Acomp_Mat = "";
                                                    switch (oInfoPersonaOblevanAcomp_Mat.Codigo.Trim())
                                                    {
                                                        case "0000":
                                                            mCodigo_persona_Acomp_Mat = "OK";
                                                            break;
                                                        case "5002":
                                                            mCodigo_persona_Acomp_Mat = "Código '5002' - Versión inválida";
                                                            break;
                                                        case "5003":
                                                            mCodigo_persona_Acomp_Mat = "Código '5003' - Longitud de cabecera inválida";
                                                            break;
                                                        case "5004":
                                                            mCodigo_persona_Acomp_Mat = "Código '5004' - Caracteres de verificación incorrectos";
                                                            break;
                                                        case "5008":
                                                            mCodigo_persona_Acomp_Mat = "Código '5008' - Servidor no válido";
                                                            break;
                                                        case "5009":
                                                            mCodigo_persona_Acomp_Mat = "Código '5009' - Tipo de consulta inválido";
                                                            break;
                                                        case "5010":
                                                            mCodigo_persona_Acomp_Mat = "Código '5010' - Tipo de consulta no permitida";
                                                            break;
                                                        case "5011":
                                                            mCodigo_persona_Acomp_Mat = "Código '5011' - No se ha ingresado subtipo de consulta";
                                                            break;
                                                        case "5020":
                                                            mCodigo_persona_Acomp_Mat = "Código '5020' - No existe la empresa ingresada para usar el servicio";
                                                            break;
                                                        case "5021":
                                                            mCodigo_persona_Acomp_Mat = "Código '5021' - La empresa registrada no está habilitada para usar el servicio";
                                                            break;
                                                        case "5030":
                                                            mCodigo_persona_Acomp_Mat = "Código '5030' - El usuario final de consulta ingresado no es válido";
                                                            break;
                                                        case "5031":
                                                            mCodigo_persona_Acomp_Mat = "Código '5031' - No se tiene información solicitada del usuario ingresado";
                                                            break;
                                                        case "5032":
                                                            mCodigo_persona_Acomp_Mat = "Código '5032' - El DNI no puede realizar consultas por encontrarse cancelado en el RUIPN";
                                                            break;
                                                        case "5033":
                                                            mCodigo_persona_Acomp_Mat = "Código '5033' - El DNI no puede realizar consultas por encontrarse restringido en el RUIPN";
                                                            break;
                                                        case "5034":
                                                            mCodigo_persona_Acomp_Mat = "Código '5034' - El DNI no puede realizar consultas por encontrarse observado en el RUIPN";
                                                            break;
                                                        case "5036":
                                                            mCodigo_persona_Acomp_Mat = "Código '5036' - El DNI se encuentra con baja temporal en el servicio";
                                                            break;
                                                        case "5037":
                                                            mCodigo_persona_Acomp_Mat = "Código '5037' - El DNI se encuentra con baja definitiva en el servicio";
                                                            break;
                                                        case "5100":
                                                            mCodigo_persona_Acomp_Mat = "Código '5100' - Longitud de trama de consulta inválida";
                                                            break;
                                                        case "5101":
                                                            mCodigo_persona_Acomp_Mat = "Código '5101' - Error en número de coincidencias solicitadas o inicio de grupo";
                                                            break;
                                                        case "5102":
                                                            mCodigo_persona_Acomp_Mat = "Código '5102' - Coincidencias superan el límite establecido";
                                                            break;
                                                        case "5103":
                                                            mCodigo_persona_Acomp_Mat = "Código '5103' - Error en base de datos";
                                                            break;
                                                        case "5104":
                                                            mCodigo_persona_Acomp_Mat = "Código '5104' - No se encontró información de la estructura solicitada";
                                                            break;
                                                        case "5105":
                                                            mCodigo_persona_Acomp_Mat = "Código '5105' - No se encontró los campos a mostrar para la estructura solicitada";
                                                            break;
                                                        case "5108":
                                                            mCodigo_persona_Acomp_Mat = "Código '5108' - Carácter ingresado en apellido paterno es inválido";
                                                            break;
                                                        case "5109":
                                                            mCodigo_persona_Acomp_Mat = "Código '5109' - Carácter ingresado en apellido materno es inválido";
                                                            break;
                                                        case "5110":
                                                            mCodigo_persona_Acomp_Mat = "Código '5110' - Carácter ingresado en nombres es inválido";
                                                            break;
                                                        case "5111":
                                                            mCodigo_persona_Acomp_Mat = "Código '5111' - El DNI solicitado se encuentra cancelado en el archivo magnético del RUIPN";
                                                            break;
                                                        case "5112":
                                                            mCodigo_persona_Acomp_Mat = "Código '5112' - El DNI solicitado se encuentra restringido en el archivo magnético del RUIPN";
                                                            break;
                                                        case "5113":
                                                            mCodigo_persona_Acomp_Mat = "Código '5113' - El DNI solicitado se encuentra observado en el archivo magnético del RUIPN";
                                                            break;
                                                        case "5114":
                                                            mCodigo_persona_Acomp_Mat = "Código '5114' - El DNI ingresado no es válido";
                                                            break;
                                                        case "5150":
                                                            mCodigo_persona_Acomp_Mat = "Código '5150' - No ha ingresado tipo de vínculo correcto";
                                                            break;
                                                        case "5151":
                                                            mCodigo_persona_Acomp_Mat = "Código '5151' - El DNI enviado no tiene el vínculo de PADRE con el DNI del menor";
                                                            break;
                                                        case "5152":
                                                            mCodigo_persona_Acomp_Mat = "Código '5152' - El DNI enviado no tiene el vínculo de MADRE con el DNI del menor";
                                                            break;
                                                        case "5153":
                                                            mCodigo_persona_Acomp_Mat = "Código '5153' - El DNI enviado no tiene el vínculo de APODERADO con el DNI del menor";
                                                            break;
                                                        case "5200":
                                                            mCodigo_persona_Acomp_Mat = "Código '5200' - No existen los datos solicitados";
                                                            break;
                                                        default:
                                                            mCodigo_persona_Acomp_Mat = "No existen los datos solicitados";
                                                            break;
                                                    }
                                                    //--
                                                    if (mCodigo_persona_Acomp_Mat != "OK")
                                                    {
                                                        //--
                                                        this.Cursor = Cursors.Default;
                                                        // This replaces any deceased message. The result is
                                                        // Localizable 2 with no audit record.
                                                        smM_Rpta_Oblevan = "Sobre la 'Madre', No se pudo completar la consulta a OBLEVAN : " + mCodigo_persona_Acomp_Mat;
                                                        Memoria_Mat_DatosCoincidencia = "--------------------";
                                                        Memoria_xPersona_MenorEdad = oInfoPersonaOblevan_MenorEdad;
                                                        Memoria_xPersona_MaEd_Mat_02 = null;
                                                        Memoria_Mat_FechNac = "";
                                                        Memoria_oAcompanante_Mat_02 = oAcompanante_E;
                                                        Memoria_Mat_TipoVinculo = (int)ETipoVinculo.MADRE;
                                                        Memoria_Mat_AviPrincipal = smM_Rpta_Oblevan;
                                                        Memoria_Mat_DatosDNIHijos = 1;
                                                        Memoria_Localizable_Mat = 2;
                                                        return;
                                                    }

                                                    // Always true here, since a failing code returned
                                                    // above.
                                                    if (mCodigo_persona_Acomp_Mat == "OK")
                                                    {
                                                        //--
                                                        string mAcompMat_AppPaterno_Mat = ""; string mAcompMat_AppMaterno_Mat = ""; string mAcompMat_Nombres_Mat = ""; string mAcompMat_FechaNac_Mat = ""; string mAcompMat_Cas_Mat = ""; string mAcompMat_Sexo_Mat = "";
                                                        // Stays DateTime.MinValue when OBLEVAN gives no birth
                                                        // date.
                                                        DateTime mAcompMat_FechaNac_1 = DateTime.MinValue;
                                                        // The same display and parse split for the mother's
                                                        // birth date. A bad date throws into the catch at
                                                        // the end of this try.
                                                        if (oInfoPersonaOblevanAcomp_Mat.FechaNacimiento == null) { mAcompMat_FechaNac_Mat = ""; } else if (oInfoPersonaOblevanAcomp_Mat.FechaNacimiento.ToString().Trim() != "") { mAcompMat_FechaNac_Mat = oInfoPersonaOblevanAcomp_Mat.FechaNacimiento.Substring(0, 10); mAcompMat_FechaNac_1 = Convert.ToDateTime(oInfoPersonaOblevanAcomp_Mat.FechaNacimiento); }
                                                        if (oInfoPersonaOblevanAcomp_Mat.AppPaterno == null) { mAcompMat_AppPaterno_Mat = ""; } else if (oInfoPersonaOblevanAcomp_Mat.AppPaterno.ToString().Trim() != "") { mAcompMat_AppPaterno_Mat = oInfoPersonaOblevanAcomp_Mat.AppPaterno.ToString().Trim(); }
                                                        if (oInfoPersonaOblevanAcomp_Mat.AppMaterno == null) { mAcompMat_AppMaterno_Mat = ""; } else if (oInfoPersonaOblevanAcomp_Mat.AppMaterno.ToString().Trim() != "") { mAcompMat_AppMaterno_Mat = oInfoPersonaOblevanAcomp_Mat.AppMaterno.ToString().Trim(); }
                                                        if (oInfoPersonaOblevanAcomp_Mat.Nombres == null) { mAcompMat_Nombres_Mat = ""; } else if (oInfoPersonaOblevanAcomp_Mat.Nombres.ToString().Trim() != "") { mAcompMat_Nombres_Mat = oInfoPersonaOblevanAcomp_Mat.Nombres.ToString().Trim(); }
                                                        if (oInfoPersonaOblevanAcomp_Mat.Sexo == null) { mAcompMat_Sexo_Mat = ""; } else if (oInfoPersonaOblevanAcomp_Mat.Sexo.Trim() != "") { mAcompMat_Sexo_Mat = oInfoPersonaOblevanAcomp_Mat.Sexo.Trim(); }
                                                        if (oInfoPersonaOblevanAcomp_Mat.AppCasada == null) { mAcompMat_Cas_Mat = ""; } else if (oInfoPersonaOblevanAcomp_Mat.AppCasada.Trim() != "") { mAcompMat_Cas_Mat = oInfoPersonaOblevanAcomp_Mat.AppCasada.Trim(); }
                                                        //--
                                                        Memoria_xPersona_MenorEdad = oInfoPersonaOblevan_MenorEdad;
                                                        // The same Memoria values as on the new-minor path,
                                                        // with Localizable 7.
                                                        Memoria_xPersona_MaEd_Mat_02 = oInfoPersonaOblevanAcomp_Mat;
                                                        Memoria_Mat_FechNac = mAcompMat_FechaNac_Mat;
                                                        Memoria_oAcompanante_Mat_02 = oAcompanante_E;
                                                        Memoria_Mat_TipoVinculo = (int)ETipoVinculo.MADRE;
                                                        Memoria_Mat_AviPrincipal = "";
                                                        Memoria_Mat_DatosDNIHijos = 1;
                                                        // 7: stored minor, mother's own OBLEVAN record found.
                                                        Memoria_Localizable_Mat = 7;
                                                        //--
                                                        AcompananteMovMigraDetalle item_auditilla = new AcompananteMovMigraDetalle();
                                                        //--
                                                        item_auditilla.sIdMovMigratorioMEd = null;
                                                        item_auditilla.sIdDependenciaMEd = sDependenciaDigita;
                                                        item_auditilla.sTipoMovMEd = sTipoMovimiento;
                                                        item_auditilla.sIdPaisMovMEd = sPaisMovimiento;
                                                        item_auditilla.sIdViaTransporteMEd = sIdViaTransporte_Env;
                                                        item_auditilla.sIdModuloDigitaMEd = sIdModuloDigita_Env;
                                                        item_auditilla.nIdTipoVinculoMEd = oAcompanante_E.nIdTipoVinculo;
                                                        item_auditilla.bAvisoMostrar = true;
                                                        //--
                                                        item_auditilla.bPersonaNuevaMEd = bChkNewPersPer_Env;
                                                        // Holds uIdPersona, since the minor is stored.
                                                        if (bChkNewPersPer_Env == true) { item_auditilla.uIdPersonaMEd = null; } else { item_auditilla.uIdPersonaMEd = uIdPersona; }
                                                        item_auditilla.sIdDocMEd = NewPersMeEd_Env.IdDocIdentidad;
                                                        item_auditilla.sNumDocMEd = NewPersMeEd_Env.NumDocIdentidad;
                                                        item_auditilla.sPaternoMEd = NewPersMeEd_Env.ApellidoPaterno;
                                                        item_auditilla.sMaternoMEd = NewPersMeEd_Env.ApellidoMaterno;
                                                        item_auditilla.sNombresMEd = NewPersMeEd_Env.Nombre;
                                                        item_auditilla.dFechaNacMEd = NewPersMeEd_Env.FechaNacimiento;
                                                        item_auditilla.sSexoMEd = NewPersMeEd_Env.Sexo;
                                                        item_auditilla.sIdPaisNacionMEd = NewPersMeEd_Env.IdPaisNacionalidad;
                                                        //--
                                                        item_auditilla.sIdMovMigratorioAcomp = oAcompanante_E.sIdMovMigratorio;
                                                        item_auditilla.uIdPersonaAcomp = oAcompanante_E.uIdPersona;
                                                        item_auditilla.sIdDocAcomp = oAcompanante_E.sIdDocumento;
                                                        item_auditilla.sNumDocAcomp = oAcompanante_E.sNumeroDoc;
                                                        item_auditilla.sPaternoAcomp = oAcompanante_E.sPaterno;
                                                        item_auditilla.sMaternoAcomp = oAcompanante_E.sMaterno;
                                                        item_auditilla.sNombresAcomp = oAcompanante_E.sNombres;
                                                        item_auditilla.dFechaNacAcomp = oAcompanante_E.dFechaNacimiento;
                                                        item_auditilla.sSexoAcomp = oAcompanante_E.sSexo;
                                                        item_auditilla.sIdPaisNacionAcomp = oAcompanante_E.sIdPaisNacionalidad;
                                                        //--
                                                        item_auditilla.bAcompOblevan = true;
                                                        //--
                                                        item_auditilla.sIdDocAcompOblevan = oInfoPersonaOblevan_MenorEdad.TipoDocumentoMadre;
                                                        // The *AcompOblevan fields hold the mother's own
                                                        // record, including AppCasada.
                                                        item_auditilla.sNumDocAcompOblevan = oInfoPersonaOblevan_MenorEdad.NumeroDocumentoMadre;
                                                        item_auditilla.sPaternoAcompOblevan = mAcompMat_AppPaterno_Mat;
                                                        item_auditilla.sMaternoAcompOblevan = mAcompMat_AppMaterno_Mat;
                                                        item_auditilla.sApeCasadaAcompOblevan = mAcompMat_Cas_Mat;
                                                        item_auditilla.sNombresAcompOblevan = mAcompMat_Nombres_Mat;
                                                        item_auditilla.sFechaNacAcompOblevan = mAcompMat_FechaNac_Mat;
                                                        item_auditilla.sSexoAcompOblevan = mAcompMat_Sexo_Mat;
                                                        //--
                                                        item_auditilla.sIdDocAcompOblevan_PdM = oInfoPersonaOblevan_MenorEdad.TipoDocumentoMadre;
                                                        item_auditilla.sNumDocAcompOblevan_PdM = oInfoPersonaOblevan_MenorEdad.NumeroDocumentoMadre;
                                                        item_auditilla.sPaternoAcompOblevan_PdM = oInfoPersonaOblevan_MenorEdad.AppPaternoMadre;
                                                        item_auditilla.sMaternoAcompOblevan_PdM = oInfoPersonaOblevan_MenorEdad.AppMaternoMadre;
                                                        item_auditilla.sApeCasadaAcompOblevan_PdM = oInfoPersonaOblevan_MenorEdad.AppCasadaMadre;
                                                        item_auditilla.sNombresAcompOblevan_PdM = oInfoPersonaOblevan_MenorEdad.NombresMadre;
                                                        //--
                                                        item_auditilla.bSimPeruanoAcomp = false;
                                                        item_auditilla.sNombresSimPeruano = null;
                                                        //--
                                                        Globales.ServicioRemoto.Insert_Audit_Acomp_Detalle_MovMig(item_auditilla);
                                                        //--

                                                        //--
                                                        if ((mAcompMat_FechaNac_1.Date != oAcompanante_E.dFechaNacimiento.Date) || (mAcompMat_AppPaterno_Mat != mAcompMat_auxPat) || ((mAcompMat_AppMaterno_Mat + " " + mAcompMat_Cas_Mat).Trim() != mAcompMat_auxMat) || (mAcompMat_Nombres_Mat != mAcompMat_auxNom))
                                                        {
                                                            //--
                                                            Memoria_Mat_AviPrincipal = "";
                                                            // The same joined maternal test as on the new-minor
                                                            // path.
                                                            if (Memoria_Fallecido_Mat == 0) { Memoria_Mat_DatosCoincidencia = "NO"; }
                                                            if (Memoria_Fallecido_Mat == 1) { Memoria_Mat_DatosCoincidencia = "NO // (La Madre del menor de edad está Fallecida)"; }
                                                        }

                                                        if ((mAcompMat_FechaNac_1.Date == oAcompanante_E.dFechaNacimiento.Date) && (mAcompMat_AppPaterno_Mat == mAcompMat_auxPat) && ((mAcompMat_AppMaterno_Mat + " " + mAcompMat_Cas_Mat).Trim() == mAcompMat_auxMat) && (mAcompMat_Nombres_Mat == mAcompMat_auxNom))
                                                        {
                                                            //--
                                                            if (Memoria_Fallecido_Mat == 0) { Memoria_Mat_DatosCoincidencia = "SI"; }
                                                            if (Memoria_Fallecido_Mat == 1) { Memoria_Mat_DatosCoincidencia = "SI // (La Madre del menor de edad está Fallecida)"; }
                                                        }
                                                        //--
                                                        //--
                                                        b_RegComparadosOblevan = true;
                                                        v_sIdDocOblevan = oInfoPersonaOblevan_MenorEdad.TipoDocumentoMadre;
                                                        v_sNumDocOblevan = oInfoPersonaOblevan_MenorEdad.NumeroDocumentoMadre;
                                                        v_sPaternoOblevan = mAcompMat_AppPaterno_Mat;
                                                        v_sMaternoOblevan = mAcompMat_AppMaterno_Mat;
                                                        v_sApeCasadaOblevan = mAcompMat_Cas_Mat;
                                                        v_sNombresOblevan = mAcompMat_Nombres_Mat;
                                                        v_sFechaNacOblevan = mAcompMat_FechaNac_Mat;
                                                        v_sSexoOblevan = mAcompMat_Sexo_Mat;
                                                        v_sIdDocOblevan_pdm = oInfoPersonaOblevan_MenorEdad.TipoDocumentoMadre;
                                                        v_sNumDocOblevan_pdm = oInfoPersonaOblevan_MenorEdad.NumeroDocumentoMadre;
                                                        v_sPaternoOblevan_pdm = oInfoPersonaOblevan_MenorEdad.AppPaternoMadre;
                                                        v_sMaternoOblevan_pdm = oInfoPersonaOblevan_MenorEdad.AppMaternoMadre;
                                                        v_sApeCasadaOblevan_pdm = oInfoPersonaOblevan_MenorEdad.AppCasadaMadre;
                                                        v_sNombresOblevan_pdm = oInfoPersonaOblevan_MenorEdad.NombresMadre;
                                                    }
                                                }
                                                else //-- Buscaremos en SIM los datos personales de la Madre
                                                {
                                                    //--
                                                    string mAcompMat_AppPaterno_Mat = "";
                                                    // As on the new-minor path, the mother's names,
                                                    // married surname included, come from the minor's
                                                    // record, and no own record is fetched.
                                                    string mAcompMat_AppMaterno_Mat = "";
                                                    string mAcompMat_Nombres_Mat = "";
                                                    string mAcompMat_Cas_Mat = "";
                                                    //--
                                                    string mAcompMat_FechaNac_Mat = ""; 
                                                    string mAcompMat_Sexo_Mat = "";
                                                    //--
                                                    string mAcompMat_DatosCoincidencia = "NO";
                                                    string mAcompMat_Mensaje = "";
                                                    //--
                                                    if (oInfoPersonaOblevan_MenorEdad.AppPaternoMadre == null) { mAcompMat_AppPaterno_Mat = ""; } else if (oInfoPersonaOblevan_MenorEdad.AppPaternoMadre.ToString().Trim() != "") { mAcompMat_AppPaterno_Mat = oInfoPersonaOblevan_MenorEdad.AppPaternoMadre.ToString().Trim(); }
                                                    if (oInfoPersonaOblevan_MenorEdad.AppMaternoMadre == null) { mAcompMat_AppMaterno_Mat = ""; } else if (oInfoPersonaOblevan_MenorEdad.AppMaternoMadre.ToString().Trim() != "") { mAcompMat_AppMaterno_Mat = oInfoPersonaOblevan_MenorEdad.AppMaternoMadre.ToString().Trim(); }
                                                    if (oInfoPersonaOblevan_MenorEdad.NombresMadre == null) { mAcompMat_Nombres_Mat = ""; } else if (oInfoPersonaOblevan_MenorEdad.NombresMadre.ToString().Trim() != "") { mAcompMat_Nombres_Mat = oInfoPersonaOblevan_MenorEdad.NombresMadre.ToString().Trim(); }
                                                    if (oInfoPersonaOblevan_MenorEdad.AppCasadaMadre == null) { mAcompMat_Cas_Mat = ""; } else if (oInfoPersonaOblevan_MenorEdad.AppCasadaMadre.Trim() != "") { mAcompMat_Cas_Mat = oInfoPersonaOblevan_MenorEdad.AppCasadaMadre.Trim(); }
                                                    //--
                                                    if (mAcompMat_Nombres_Mat.Trim() == "" && mAcompMat_AppMaterno_Mat.Trim() == "" && mAcompMat_AppPaterno_Mat.Trim() == "")
                                                    {
                                                        // SI here means the minor's record lists no names
                                                        // for the mother.
                                                        mAcompMat_Mensaje = "";
                                                        mAcompMat_DatosCoincidencia = "SI";
                                                    }
                                                    //--
                                                    Memoria_xPersona_MenorEdad = oInfoPersonaOblevan_MenorEdad;
                                                    Memoria_Mat_FechNac = mAcompMat_FechaNac_Mat;
                                                    Memoria_oAcompanante_Mat_02 = oAcompanante_E;
                                                    Memoria_Mat_TipoVinculo = (int)ETipoVinculo.MADRE;
                                                    Memoria_Mat_AviPrincipal = mAcompMat_Mensaje;
                                                    Memoria_Mat_DatosDNIHijos = 2;
                                                    Memoria_Mat_MostDatBlanco = mAcompMat_DatosCoincidencia;
                                                    // 8 means a stored minor whose mother's names came
                                                    // from the minor's record.
                                                    Memoria_Localizable_Mat = 8;
                                                    //--
                                                    AcompananteMovMigraDetalle item_auditilla = new AcompananteMovMigraDetalle();
                                                    //--
                                                    item_auditilla.sIdMovMigratorioMEd = null;
                                                    item_auditilla.sIdDependenciaMEd = sDependenciaDigita;
                                                    item_auditilla.sTipoMovMEd = sTipoMovimiento;
                                                    item_auditilla.sIdPaisMovMEd = sPaisMovimiento;
                                                    item_auditilla.sIdViaTransporteMEd = sIdViaTransporte_Env;
                                                    item_auditilla.sIdModuloDigitaMEd = sIdModuloDigita_Env;
                                                    item_auditilla.nIdTipoVinculoMEd = oAcompanante_E.nIdTipoVinculo;
                                                    item_auditilla.bAvisoMostrar = true;
                                                    //--
                                                    item_auditilla.bPersonaNuevaMEd = bChkNewPersPer_Env;
                                                    if (bChkNewPersPer_Env == true) { item_auditilla.uIdPersonaMEd = null; } else { item_auditilla.uIdPersonaMEd = uIdPersona; }
                                                    item_auditilla.sIdDocMEd = NewPersMeEd_Env.IdDocIdentidad;
                                                    item_auditilla.sNumDocMEd = NewPersMeEd_Env.NumDocIdentidad;
                                                    item_auditilla.sPaternoMEd = NewPersMeEd_Env.ApellidoPaterno;
                                                    item_auditilla.sMaternoMEd = NewPersMeEd_Env.ApellidoMaterno;
                                                    item_auditilla.sNombresMEd = NewPersMeEd_Env.Nombre;
                                                    item_auditilla.dFechaNacMEd = NewPersMeEd_Env.FechaNacimiento;
                                                    item_auditilla.sSexoMEd = NewPersMeEd_Env.Sexo;
                                                    item_auditilla.sIdPaisNacionMEd = NewPersMeEd_Env.IdPaisNacionalidad;
                                                    //--
                                                    item_auditilla.sIdMovMigratorioAcomp = oAcompanante_E.sIdMovMigratorio;
                                                    item_auditilla.uIdPersonaAcomp = oAcompanante_E.uIdPersona;
                                                    item_auditilla.sIdDocAcomp = oAcompanante_E.sIdDocumento;
                                                    item_auditilla.sNumDocAcomp = oAcompanante_E.sNumeroDoc;
                                                    item_auditilla.sPaternoAcomp = oAcompanante_E.sPaterno;
                                                    item_auditilla.sMaternoAcomp = oAcompanante_E.sMaterno;
                                                    item_auditilla.sNombresAcomp = oAcompanante_E.sNombres;
                                                    //--
                                                    item_auditilla.dFechaNacAcomp = oAcompanante_E.dFechaNacimiento;
                                                    item_auditilla.sSexoAcomp = oAcompanante_E.sSexo;
                                                    item_auditilla.sIdPaisNacionAcomp = oAcompanante_E.sIdPaisNacionalidad;
                                                    //--
                                                    item_auditilla.bAcompOblevan = true;
                                                    //--
                                                    item_auditilla.sIdDocAcompOblevan = null;
                                                    // No own record was fetched, so these stay null
                                                    // while bAcompOblevan is true.
                                                    item_auditilla.sNumDocAcompOblevan = null;
                                                    item_auditilla.sPaternoAcompOblevan = null;
                                                    item_auditilla.sMaternoAcompOblevan = null;
                                                    item_auditilla.sApeCasadaAcompOblevan = null;
                                                    item_auditilla.sNombresAcompOblevan = null;
                                                    item_auditilla.sFechaNacAcompOblevan = null;
                                                    item_auditilla.sSexoAcompOblevan = null;
                                                    //--
                                                    item_auditilla.sIdDocAcompOblevan_PdM = oInfoPersonaOblevan_MenorEdad.TipoDocumentoMadre == "" ? "" : oInfoPersonaOblevan_MenorEdad.TipoDocumentoMadre;
                                                    item_auditilla.sNumDocAcompOblevan_PdM = oInfoPersonaOblevan_MenorEdad.NumeroDocumentoMadre == "" ? "" : oInfoPersonaOblevan_MenorEdad.NumeroDocumentoMadre;
                                                    item_auditilla.sPaternoAcompOblevan_PdM = mAcompMat_AppPaterno_Mat;
                                                    item_auditilla.sMaternoAcompOblevan_PdM = mAcompMat_AppMaterno_Mat;
                                                    item_auditilla.sApeCasadaAcompOblevan_PdM = mAcompMat_Cas_Mat;
                                                    item_auditilla.sNombresAcompOblevan_PdM = mAcompMat_Nombres_Mat;
                                                    //--
                                                    item_auditilla.bSimPeruanoAcomp = false;
                                                    item_auditilla.sNombresSimPeruano = null;
                                                    //--
                                                    Globales.ServicioRemoto.Insert_Audit_Acomp_Detalle_MovMig(item_auditilla);
                                                    //--

                                                    if ((mAcompMat_AppPaterno_Mat != mAcompMat_auxPat) || ((mAcompMat_AppMaterno_Mat + " " + mAcompMat_Cas_Mat).Trim() != mAcompMat_auxMat) || (mAcompMat_Nombres_Mat != mAcompMat_auxNom))
                                                    {
                                                        //--
                                                        if (mAcompMat_DatosCoincidencia == "SI") { Memoria_Mat_DatosCoincidencia = "NO HAY REGISTRO DE DATOS PARA COMPARAR"; } else { Memoria_Mat_DatosCoincidencia = "NO"; }
                                                        // This clears the warning, since mAcompMat_Mensaje
                                                        // is always "" on this branch.
                                                        Memoria_Mat_AviPrincipal = mAcompMat_Mensaje;
                                                    }
                                                    else
                                                    {
                                                        //--
                                                        Memoria_Mat_DatosCoincidencia = "SI";
                                                    }
                                                    //--
                                                    //--
                                                    b_RegComparadosOblevan = true;
                                                    v_sIdDocOblevan = null;
                                                    v_sNumDocOblevan = null;
                                                    v_sPaternoOblevan = null;
                                                    v_sMaternoOblevan = null;
                                                    v_sApeCasadaOblevan = null;
                                                    v_sNombresOblevan = null;
                                                    v_sFechaNacOblevan = null;
                                                    v_sSexoOblevan = null;
                                                    v_sIdDocOblevan_pdm = oInfoPersonaOblevan_MenorEdad.TipoDocumentoMadre == "" ? "" : oInfoPersonaOblevan_MenorEdad.TipoDocumentoMadre;
                                                    v_sNumDocOblevan_pdm = oInfoPersonaOblevan_MenorEdad.NumeroDocumentoMadre == "" ? "" : oInfoPersonaOblevan_MenorEdad.NumeroDocumentoMadre;
                                                    v_sPaternoOblevan_pdm = mAcompMat_AppPaterno_Mat;
                                                    v_sMaternoOblevan_pdm = mAcompMat_AppMaterno_Mat;
                                                    v_sApeCasadaOblevan_pdm = mAcompMat_Cas_Mat;
                                                    v_sNombresOblevan_pdm = mAcompMat_Nombres_Mat;
                                                }
                                            }

                                        }
                                        catch (Exception ex)
                                        {
                                            // As on the new-minor path, any exception here is
                                            // shown and swallowed. The method then ends with the
                                            // fields set before the throw.
                                            MessageBox.Show("Error : " + ex, "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        }
                                        finally
                                        {
                                            this.Cursor = Cursors.Default;
                                        }
                                    }
                                    else //-- Contingencia de OBLEVAN activada
                                    {
                                        //-- Indicamos a la memoria que no hay data en oblevan, el mensaje
                                        if (oAcompanante_E.nIdTipoVinculo == (int)ETipoVinculo.PADRE) //-- REGISTRO DEL PADRE
                                        {
                                            // Stored-minor contingency. Unlike the new-minor
                                            // contingency, no warning text is set, and
                                            // b_RegComparadosOblevan and the v_s* fields keep the
                                            // values reset at the start.
                                            Memoria_Localizable_Pat = 9;
                                            Memoria_Pat_DatosCoincidencia = "CONTINGENCIA OBLEVAN ACTIVADA";
                                        }
                                        if (oAcompanante_E.nIdTipoVinculo == (int)ETipoVinculo.MADRE) //-- REGISTRO DE LA MADRE
                                        {
                                            // The mother's stored-minor contingency mirrors the
                                            // father's: Localizable 9 and the contingency label,
                                            // with no warning text.
                                            Memoria_Localizable_Mat = 9;
                                            Memoria_Mat_DatosCoincidencia = "CONTINGENCIA OBLEVAN ACTIVADA";
                                        }
                                        // Only relationships 1 and 2 get a contingency audit
                                        // record. Apoderado companions end with nothing written.
                                        if ((oAcompanante_E.nIdTipoVinculo == (int)ETipoVinculo.PADRE) || (oAcompanante_E.nIdTipoVinculo == (int)ETipoVinculo.MADRE))
                                        {
                                            AcompananteMovMigraDetalle item_auditilla = new AcompananteMovMigraDetalle();
                                            //--
                                            item_auditilla.sIdMovMigratorioMEd = null;
                                            item_auditilla.sIdDependenciaMEd = sDependenciaDigita;
                                            item_auditilla.sTipoMovMEd = sTipoMovimiento;
                                            item_auditilla.sIdPaisMovMEd = sPaisMovimiento;
                                            item_auditilla.sIdViaTransporteMEd = sIdViaTransporte_Env;
                                            item_auditilla.sIdModuloDigitaMEd = sIdModuloDigita_Env;
                                            item_auditilla.nIdTipoVinculoMEd = oAcompanante_E.nIdTipoVinculo;
                                            item_auditilla.bAvisoMostrar = true;
                                            //--
                                            item_auditilla.bPersonaNuevaMEd = bChkNewPersPer_Env;
                                            // False on this path, so the audit stores uIdPersona
                                            // for the minor.
                                            if (bChkNewPersPer_Env == true) { item_auditilla.uIdPersonaMEd = null; } else { item_auditilla.uIdPersonaMEd = uIdPersona; }
                                            item_auditilla.sIdDocMEd = NewPersMeEd_Env.IdDocIdentidad;
                                            item_auditilla.sNumDocMEd = NewPersMeEd_Env.NumDocIdentidad;
                                            item_auditilla.sPaternoMEd = NewPersMeEd_Env.ApellidoPaterno;
                                            item_auditilla.sMaternoMEd = NewPersMeEd_Env.ApellidoMaterno;
                                            item_auditilla.sNombresMEd = NewPersMeEd_Env.Nombre;
                                            item_auditilla.dFechaNacMEd = NewPersMeEd_Env.FechaNacimiento;
                                            item_auditilla.sSexoMEd = NewPersMeEd_Env.Sexo;
                                            item_auditilla.sIdPaisNacionMEd = NewPersMeEd_Env.IdPaisNacionalidad;
                                            //--
                                            item_auditilla.sIdMovMigratorioAcomp = oAcompanante_E.sIdMovMigratorio;
                                            item_auditilla.uIdPersonaAcomp = oAcompanante_E.uIdPersona;
                                            item_auditilla.sIdDocAcomp = oAcompanante_E.sIdDocumento;
                                            item_auditilla.sNumDocAcomp = oAcompanante_E.sNumeroDoc;
                                            item_auditilla.sPaternoAcomp = oAcompanante_E.sPaterno;
                                            item_auditilla.sMaternoAcomp = oAcompanante_E.sMaterno;
                                            item_auditilla.sNombresAcomp = oAcompanante_E.sNombres;
                                            item_auditilla.dFechaNacAcomp = oAcompanante_E.dFechaNacimiento;
                                            item_auditilla.sSexoAcomp = oAcompanante_E.sSexo;
                                            item_auditilla.sIdPaisNacionAcomp = oAcompanante_E.sIdPaisNacionalidad;
                                            //--
                                            item_auditilla.bAcompOblevan = false;
                                            //--
                                            item_auditilla.sIdDocAcompOblevan = null;
                                            item_auditilla.sNumDocAcompOblevan = null;
                                            item_auditilla.sPaternoAcompOblevan = null;
                                            item_auditilla.sMaternoAcompOblevan = null;
                                            item_auditilla.sApeCasadaAcompOblevan = null;
                                            item_auditilla.sNombresAcompOblevan = null;
                                            item_auditilla.sFechaNacAcompOblevan = null;
                                            item_auditilla.sSexoAcompOblevan = null;
                                            //--
                                            item_auditilla.sIdDocAcompOblevan_PdM = null;
                                            item_auditilla.sNumDocAcompOblevan_PdM = null;
                                            item_auditilla.sPaternoAcompOblevan_PdM = null;
                                            item_auditilla.sMaternoAcompOblevan_PdM = null;
                                            item_auditilla.sApeCasadaAcompOblevan_PdM = null;
                                            item_auditilla.sNombresAcompOblevan_PdM = null;
                                            //--
                                            item_auditilla.bSimPeruanoAcomp = false;
                                            // Written as "" here, while the OBLEVAN-branch audit
                                            // records of this method use null.
                                            item_auditilla.sNombresSimPeruano = "";
                                            //--
                                            Globales.ServicioRemoto.Insert_Audit_Acomp_Detalle_MovMig(item_auditilla);
                                            //--
                                        }
                                    }
                                }
                                else if (smDocDNIEsc == "")
                                {
                                    //-- Indicamos a la memoria que no hay data en oblevan, el mensaje
                                    if (oAcompanante_E.nIdTipoVinculo == (int)ETipoVinculo.PADRE) //-- REGISTRO DEL PADRE
                                    {
                                        // 12 means a stored minor with no usable DNI from the
                                        // passport link, the entered DNI or the document list.
                                        Memoria_Localizable_Pat = 12;
                                        Memoria_Pat_DatosCoincidencia = "NO HAY REGISTRO DE DATOS PARA COMPARAR";
                                    }
                                    if (oAcompanante_E.nIdTipoVinculo == (int)ETipoVinculo.MADRE) //-- REGISTRO DE LA MADRE
                                    {
                                        Memoria_Localizable_Mat = 12;
                                        Memoria_Mat_DatosCoincidencia = "NO HAY REGISTRO DE DATOS PARA COMPARAR";
                                    }
                                    // Only relationships 1 and 2 get an audit record when no DNI
                                    // was found. b_RegComparadosOblevan and the v_s* fields keep
                                    // their reset values.
                                    if ((oAcompanante_E.nIdTipoVinculo == (int)ETipoVinculo.PADRE) || (oAcompanante_E.nIdTipoVinculo == (int)ETipoVinculo.MADRE))
                                    {
                                        AcompananteMovMigraDetalle item_auditilla = new AcompananteMovMigraDetalle();
                                        //--
                                        item_auditilla.sIdMovMigratorioMEd = null;
                                        item_auditilla.sIdDependenciaMEd = sDependenciaDigita;
                                        item_auditilla.sTipoMovMEd = sTipoMovimiento;
                                        item_auditilla.sIdPaisMovMEd = sPaisMovimiento;
                                        item_auditilla.sIdViaTransporteMEd = sIdViaTransporte_Env;
                                        item_auditilla.sIdModuloDigitaMEd = sIdModuloDigita_Env;
                                        item_auditilla.nIdTipoVinculoMEd = oAcompanante_E.nIdTipoVinculo;
                                        item_auditilla.bAvisoMostrar = true;
                                        //--
                                        item_auditilla.bPersonaNuevaMEd = bChkNewPersPer_Env;
                                        if (bChkNewPersPer_Env == true) { item_auditilla.uIdPersonaMEd = null; } else { item_auditilla.uIdPersonaMEd = uIdPersona; }
                                        item_auditilla.sIdDocMEd = NewPersMeEd_Env.IdDocIdentidad;
                                        item_auditilla.sNumDocMEd = NewPersMeEd_Env.NumDocIdentidad;
                                        item_auditilla.sPaternoMEd = NewPersMeEd_Env.ApellidoPaterno;
                                        item_auditilla.sMaternoMEd = NewPersMeEd_Env.ApellidoMaterno;
                                        item_auditilla.sNombresMEd = NewPersMeEd_Env.Nombre;
                                        item_auditilla.dFechaNacMEd = NewPersMeEd_Env.FechaNacimiento;
                                        item_auditilla.sSexoMEd = NewPersMeEd_Env.Sexo;
                                        item_auditilla.sIdPaisNacionMEd = NewPersMeEd_Env.IdPaisNacionalidad;
                                        //--
                                        item_auditilla.sIdMovMigratorioAcomp = oAcompanante_E.sIdMovMigratorio;
                                        item_auditilla.uIdPersonaAcomp = oAcompanante_E.uIdPersona;
                                        item_auditilla.sIdDocAcomp = oAcompanante_E.sIdDocumento;
                                        item_auditilla.sNumDocAcomp = oAcompanante_E.sNumeroDoc;
                                        item_auditilla.sPaternoAcomp = oAcompanante_E.sPaterno;
                                        item_auditilla.sMaternoAcomp = oAcompanante_E.sMaterno;
                                        item_auditilla.sNombresAcomp = oAcompanante_E.sNombres;
                                        item_auditilla.dFechaNacAcomp = oAcompanante_E.dFechaNacimiento;
                                        item_auditilla.sSexoAcomp = oAcompanante_E.sSexo;
                                        item_auditilla.sIdPaisNacionAcomp = oAcompanante_E.sIdPaisNacionalidad;
                                        //--
                                        item_auditilla.bAcompOblevan = false;
                                        //--
                                        item_auditilla.sIdDocAcompOblevan = null;
                                        item_auditilla.sNumDocAcompOblevan = null;
                                        item_auditilla.sPaternoAcompOblevan = null;
                                        item_auditilla.sMaternoAcompOblevan = null;
                                        item_auditilla.sApeCasadaAcompOblevan = null;
                                        item_auditilla.sNombresAcompOblevan = null;
                                        item_auditilla.sFechaNacAcompOblevan = null;
                                        item_auditilla.sSexoAcompOblevan = null;
                                        //--
                                        item_auditilla.sIdDocAcompOblevan_PdM = null;
                                        item_auditilla.sNumDocAcompOblevan_PdM = null;
                                        item_auditilla.sPaternoAcompOblevan_PdM = null;
                                        item_auditilla.sMaternoAcompOblevan_PdM = null;
                                        item_auditilla.sApeCasadaAcompOblevan_PdM = null;
                                        item_auditilla.sNombresAcompOblevan_PdM = null;
                                        //--
                                        item_auditilla.bSimPeruanoAcomp = false;
                                        // Also "" here, as in the stored-minor contingency record.
                                        item_auditilla.sNombresSimPeruano = "";
                                        //--
                                        Globales.ServicioRemoto.Insert_Audit_Acomp_Detalle_MovMig(item_auditilla);
                                        //--
                                    }
                                }
                            }
                        }
                        //--
                    }
                }

                //--
                //--
            }
            catch (Exception gEx)
            {
                // The cursor is not reset here. It is only set to wait inside the inner try
                // blocks, whose finally blocks already restore it.
                SimException.LanzarError(gEx);
            }
        }
    }
}
