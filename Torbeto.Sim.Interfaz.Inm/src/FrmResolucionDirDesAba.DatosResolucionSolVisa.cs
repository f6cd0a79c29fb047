/*
 * Turns the records of one immigration procedure into labelled text blocks for a visa-request
 * resolution. SOL_VISA_DatosResolucion first loads the foreigner, visa request, guarantor,
 * per-procedure resolution data and organization through Globales.ServicioRemoto. It then compares
 * the loaded visa's IdCalSolicitada against fixed id lists, and for each list that matches it
 * writes one form field made of lines of the form "LABEL : value\r\n". The results are kept in
 * form fields shared with the rest of the partial class. Two checks can stop the method early with
 * an error message box, and when no list matches datosInterCorre is cleared.
 */
using System;
using System.Windows.Forms;
using Entidad = Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Interfaz.Inm;

namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmResolucionDirDesAba : Form
    {
        /// <summary>
        /// Builds the resolution text blocks for the current procedure from m_tramiteInm and
        /// m_visa, so both must already be set before the call. Every block uses the same nested
        /// pattern: a segment yields its label, value and "\r\n" only when the source object is
        /// non-null and the value is non-null and not blank after Trim; otherwise it yields "". A
        /// missing record or blank field therefore drops only that line. The id lists are tested
        /// with separate if statements, not else-if, so an id found in several lists runs every
        /// matching block in order.
        /// </summary>
        private void SOL_VISA_DatosResolucion()
        {
            // The foreigner is reloaded by IdPersona only when m_visa is not grupal; otherwise
            // m_extranjero keeps whatever value the form already held, and the blocks that read it
            // only guard against null.
            if (m_visa.Grupal == false)
            {
                m_extranjero = Globales.ServicioRemoto.ExtranjeroLeer(m_tramiteInm.IdPersona);
            }
            m_cambcalmig = Globales.ServicioRemoto.CambioCalMigLeer(m_tramiteInm.NumeroTramite, true);
            // Every category check below compares m_solvisaR.IdCalSolicitada, so this read by
            // procedure number decides which blocks run; it must happen before any of them.
            m_solvisaR = Globales.ServicioRemoto.VisaLeer(m_tramiteInm.NumeroTramite, false);
            // The guarantor is held in a local rather than a field and is read only by the student
            // and FR-1 blocks; a null result drops every guarantor line there.
            Entidad.Agregado m_garante = Globales.ServicioRemoto.AgregadoLeer(m_tramiteInm.IdGarante);

            Torbeto.Sim.Entidad.InforPersResol infRes;
            // Per-procedure resolution details; when this returns null, each infRes segment
            // becomes "" and the congregation and group-artist validations are skipped entirely.
            infRes = Globales.ServicioRemoto.LeerIndivInfPerRes(m_tramiteInm.NumeroTramite);

            // IdOrganizacion goes through Convert.ToInt32 before the lookup; depending on the
            // matched category, this same organization supplies the company, study-centre,
            // workplace or contracting-company lines.
            m_organizacion = Globales.ServicioRemoto.OrganizacionLeer(Convert.ToInt32(m_tramiteInm.IdOrganizacion));
            // Each matched block sets this; it stays false only when the id is in none of the
            // lists, and that is the one case that clears datosInterCorre at the end.
            bool mostrarDatos = false;

            //TRABAJADOR DESIGNADO
            if (m_solvisaR.IdCalSolicitada == 228 || m_solvisaR.IdCalSolicitada == 229 || m_solvisaR.IdCalSolicitada == 230 || m_solvisaR.IdCalSolicitada == 231 || m_solvisaR.IdCalSolicitada == 232 || m_solvisaR.IdCalSolicitada == 233 || m_solvisaR.IdCalSolicitada == 293 || m_solvisaR.IdCalSolicitada == 296)
            {
                // Each segment appends one line. The address line joins the trimmed Direccion, a
                // space and the ubigeo Nombre: Direccion " Jr. Uno 5 " gives "DIRECCIÓN DE LA
                // EMPRESA PERUANA : Jr. Uno 5 " followed by the Nombre. If the ubigeo entry's
                // IdUbigeo is null or equals "000000", the line ends with that trailing space
                // instead. The profession description is trimmed twice before use.
                datosTrabDesig = (m_extranjero != null ? m_extranjero.IdProfesion != null && m_extranjero.IdProfesion.Trim() != "" ? "PROFESION / ESPECIALIDAD : " + Globales.ProfesionMaestro[m_extranjero.IdProfesion].Descripcion.Trim().Trim() + "\r\n" : "" : "") +
                    (infRes != null ? infRes.sTipActiLugServ != null && infRes.sTipActiLugServ.Trim() != "" ? "TIPO DE ACTIVIDAD Y LUGAR DE SERVICIO : " + infRes.sTipActiLugServ + "\r\n" : "" : "") +
                    (infRes != null ? infRes.sFechPlazVigCont != null && infRes.sFechPlazVigCont.Trim() != "" ? "FECHA Y PLAZO DE VIGENCIA DEL CONTRATO : " + infRes.sFechPlazVigCont + "\r\n" : "" : "") +
                    (m_organizacion != null ? m_organizacion.Nombre != null && m_organizacion.Nombre.Trim() != "" ? "EMPRESA PERUANA CONTRATANTE : " + m_organizacion.Nombre + "\r\n" : "" : "") +
                    (m_organizacion != null ? m_organizacion.Direccion != null && m_organizacion.Direccion.Trim() != "" ? "DIRECCIÓN DE LA EMPRESA PERUANA : " + m_organizacion.Direccion.Trim() + " " + (Globales.UbigeoMaestro[m_organizacion.IdUbigeo].IdUbigeo != null && Globales.UbigeoMaestro[m_organizacion.IdUbigeo].IdUbigeo != "000000" ? Globales.UbigeoMaestro[m_organizacion.IdUbigeo].Nombre : "") + "\r\n" : "" : "") +
                    (m_organizacion != null ? m_organizacion.NumeroDoc != null && m_organizacion.NumeroDoc.Trim() != "" ? "RUC DE LA EMPRESA PERUANA CONTRATANTE : " + m_organizacion.NumeroDoc + "\r\n" : "" : "") +
                    (infRes != null ? infRes.sRepLegEmp != null && infRes.sRepLegEmp.Trim() != "" ? "NOMBRES Y APELLIDOS DEL REPRESENTANTE LEGAL DE EMPRESA PERUANA CONTRATANTE : " + infRes.sRepLegEmp + "\r\n" : "" : "") +
                    (infRes != null ? infRes.sEmpreExtr != null && infRes.sEmpreExtr.Trim() != "" ? "EMPRESA EXTRANJERA : " + infRes.sEmpreExtr + "\r\n" : "" : "") +
                    (infRes != null ? infRes.sNombApellApod != null && infRes.sNombApellApod.Trim() != "" ? "NOMBRES Y APELLIDOS DEL APODERADO : " + infRes.sNombApellApod + "\r\n" : "" : "") +
                    (infRes != null ? infRes.sEmailApod != null && infRes.sEmailApod.Trim() != "" ? "CORREO ELECTRÓNICO DEL APODERADO : " + infRes.sEmailApod + "\r\n" : "" : "");
                // Marks a match so datosInterCorre is left as it is at the end.
                mostrarDatos = true;
            }

            //CONGREGACION
            if (m_solvisaR.IdCalSolicitada == 238 || m_solvisaR.IdCalSolicitada == 239 || m_solvisaR.IdCalSolicitada == 256 || m_solvisaR.IdCalSolicitada == 257 || m_solvisaR.IdCalSolicitada == 258 || m_solvisaR.IdCalSolicitada == 259 || m_solvisaR.IdCalSolicitada == 299)
            {
                // Both parts start empty, so they add nothing to centrReligion when the resolution
                // data lacks them.
                string congregExt = "", congregNac = "";
                // miembro starts as a new Organizacion, not null, and is replaced only when a
                // national congregation name is present; otherwise the address check below runs
                // against this fresh object.
                Entidad.Organizacion miembro = new Entidad.Organizacion();
                if (infRes != null)
                {
                    // This guard tests only for null and exact "", so a whitespace-only name gets
                    // past it, but the inner Trim test then still yields "" for congregExt.
                    if (infRes.sCongAsoExt != null && infRes.sCongAsoExt != "")
                    {
                        congregExt = (infRes != null ? infRes.sCongAsoExt != null && infRes.sCongAsoExt.Trim() != "" ? "CONGREGACIÓN O ASOCIACIÓN EXTRANJERA : " + infRes.sCongAsoExt + "\r\n" : "" : "");
                    }
                    if (infRes.sCongAsoNac != null && infRes.sCongAsoNac != "")
                    {
                        congregNac = (infRes != null ? infRes.sCongAsoNac != null && infRes.sCongAsoNac.Trim() != "" ? "CONGREGACIÓN O AUT. ECLESIÁSTICA O ASOC. RELIGIOSA NACIONAL : " + infRes.sCongAsoNac + "\r\n" : "" : "");
                        // The national congregation record is fetched by nIdCongAsoNac and
                        // supplies the address line; a null result is caught by the check below.
                        miembro = Globales.ServicioRemoto.OrganizacionLeer(Convert.ToInt32(infRes.nIdCongAsoNac));
                    }
                    // This check is reached only when infRes is non-null. It stops the whole
                    // method when the congregation record is null or has no non-blank address, so
                    // no later category block runs and the final datosInterCorre step is skipped.
                    if (miembro == null || miembro.Direccion == null || miembro.Direccion.Trim() == "")
                    {
                        // The message sends the user to the 'Inf. Resol' button to enter the
                        // congregation data before retrying.
                        MessageBox.Show("Debe ingresar los datos de la congregación.\r\nBotón 'Inf. Resol'.", "Verifique..", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                // The text is assembled in a fixed order: stay time, foreign then national
                // congregation, representative, congregation address with ubigeo name, then proxy
                // name and e-mail; a missing part leaves no blank line.
                centrReligion = (infRes != null ? infRes.sTiempPerman != null && infRes.sTiempPerman.Trim() != "" ? "TIEMPO DE PERMANENCIA : " + infRes.sTiempPerman + "\r\n" : "" : "") +
                    congregExt +
                    congregNac +
                    (infRes != null ? infRes.sRepLegEmp != null && infRes.sRepLegEmp.Trim() != "" ? "REPRESENTANTE LEGAL : " + infRes.sRepLegEmp + "\r\n" : "" : "") +
                    (miembro != null ? miembro.Direccion != null && miembro.Direccion.Trim() != "" ? "DIRECCIÓN : " + miembro.Direccion.Trim() + " " + (Globales.UbigeoMaestro[miembro.IdUbigeo].IdUbigeo != null && Globales.UbigeoMaestro[miembro.IdUbigeo].IdUbigeo != "000000" ? Globales.UbigeoMaestro[miembro.IdUbigeo].Nombre : "") + "\r\n" : "" : "") +
                    (infRes != null ? infRes.sNombApellApod != null && infRes.sNombApellApod.Trim() != "" ? "NOMBRES Y APELLIDOS DEL APODERADO : " + infRes.sNombApellApod + "\r\n" : "" : "") +
                    (infRes != null ? infRes.sEmailApod != null && infRes.sEmailApod.Trim() != "" ? "CORREO ELECTRÓNICO DEL APODERADO : " + infRes.sEmailApod + "\r\n" : "" : "");
                mostrarDatos = true;
            }

            //INVERSIONISTA EN CONSORCIO / ASOCIACION DE EMPRESAS
            if (m_solvisaR.IdCalSolicitada == 240 || m_solvisaR.IdCalSolicitada == 241 || m_solvisaR.IdCalSolicitada == 242 || m_solvisaR.IdCalSolicitada == 260 || m_solvisaR.IdCalSolicitada == 261 || m_solvisaR.IdCalSolicitada == 262 || m_solvisaR.IdCalSolicitada == 299)
            {
                // Repeats the congregation logic and also writes centrReligion. Id 299 is in both
                // this list and the previous one, so for that id the field is built a second time
                // from the same inputs, including a second organization lookup.
                string congregExt = "", congregNac = "";
                Entidad.Organizacion miembro = new Entidad.Organizacion();
                if (infRes != null)
                {
                    if (infRes.sCongAsoExt != null && infRes.sCongAsoExt != "")
                    {
                        congregExt = (infRes != null ? infRes.sCongAsoExt != null && infRes.sCongAsoExt.Trim() != "" ? "CONGREGACIÓN O ASOCIACIÓN EXTRANJERA : " + infRes.sCongAsoExt + "\r\n" : "" : "");
                    }
                    if (infRes.sCongAsoNac != null && infRes.sCongAsoNac != "")
                    {
                        congregNac = (infRes != null ? infRes.sCongAsoNac != null && infRes.sCongAsoNac.Trim() != "" ? "CONGREGACIÓN O AUT. ECLESIÁSTICA O ASOC. RELIGIOSA NACIONAL : " + infRes.sCongAsoNac + "\r\n" : "" : "");
                        miembro = Globales.ServicioRemoto.OrganizacionLeer(Convert.ToInt32(infRes.nIdCongAsoNac));
                    }
                    // As in the block above, a null or address-less congregation record ends the
                    // method before the remaining categories are processed.
                    if (miembro == null || miembro.Direccion == null || miembro.Direccion.Trim() == "")
                    {
                        MessageBox.Show("Debe ingresar los datos de la congregación.\r\nBotón 'Inf. Resol'.", "Verifique..", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                // Uses the same layout and congregation labels as the previous block and is
                // written into the same centrReligion field.
                centrReligion = (infRes != null ? infRes.sTiempPerman != null && infRes.sTiempPerman.Trim() != "" ? "TIEMPO DE PERMANENCIA : " + infRes.sTiempPerman + "\r\n" : "" : "") +
                    congregExt +
                    congregNac +
                    (infRes != null ? infRes.sRepLegEmp != null && infRes.sRepLegEmp.Trim() != "" ? "REPRESENTANTE LEGAL : " + infRes.sRepLegEmp + "\r\n" : "" : "") +
                    (miembro != null ? miembro.Direccion != null && miembro.Direccion.Trim() != "" ? "DIRECCIÓN : " + miembro.Direccion.Trim() + " " + (Globales.UbigeoMaestro[miembro.IdUbigeo].IdUbigeo != null && Globales.UbigeoMaestro[miembro.IdUbigeo].IdUbigeo != "000000" ? Globales.UbigeoMaestro[miembro.IdUbigeo].Nombre : "") + "\r\n" : "" : "") +
                    (infRes != null ? infRes.sNombApellApod != null && infRes.sNombApellApod.Trim() != "" ? "NOMBRES Y APELLIDOS DEL APODERADO : " + infRes.sNombApellApod + "\r\n" : "" : "") +
                    (infRes != null ? infRes.sEmailApod != null && infRes.sEmailApod.Trim() != "" ? "CORREO ELECTRÓNICO DEL APODERADO : " + infRes.sEmailApod + "\r\n" : "" : "");
                mostrarDatos = true;
            }

            //RESIDENTE/ESTUDIANTE PREUNIVERSITARIO Y UNIV PUBL
            if (m_solvisaR.IdCalSolicitada == 97 || m_solvisaR.IdCalSolicitada == 243 || m_solvisaR.IdCalSolicitada == 244 || m_solvisaR.IdCalSolicitada == 263 || m_solvisaR.IdCalSolicitada == 264 || m_solvisaR.IdCalSolicitada == 265 || m_solvisaR.IdCalSolicitada == 290 || m_solvisaR.IdCalSolicitada == 298)
            {
                // The study centre comes from m_organizacion and the guarantor from the local
                // m_garante. The birth date uses ToShortDateString, so its format follows the
                // current culture. The identity line prints IdDocumento, a colon and NumeroDoc:
                // IdDocumento "X" and NumeroDoc "123" give "DOCUMENTO DE IDENTIDAD DEL GARANTE :
                // X: 123". That line appears only when NumeroDoc is non-blank. The nationality
                // comes from Globales.PaisMaestro by IdNacionalidad.
                centrEstud = (infRes != null ? infRes.sTiempPerman != null && infRes.sTiempPerman.Trim() != "" ? "TIEMPO DE PERMANENCIA : " + infRes.sTiempPerman + "\r\n" : "" : "") +
                    (m_organizacion != null ? m_organizacion.Nombre != null && m_organizacion.Nombre.Trim() != "" ? "CENTRO DE ESTUDIOS : " + m_organizacion.Nombre + "\r\n" : "" : "") +
                    (m_garante != null ? m_garante.NombreRazon != null && m_garante.NombreRazon.Trim() != "" ? "NOMBRES Y APELLIDOS DEL GARANTE : " + m_garante.NombreRazon + "\r\n" : "" : "") +
                    (m_garante != null ? m_garante.FechaNacimiento != null ? "FECHA DE NACIMIENTO DEL GARANTE : " + Convert.ToString(m_garante.FechaNacimiento.Value.Date.ToShortDateString()) + "\r\n" : "" : "") +
                    (m_garante != null ? m_garante.NumeroDoc != null && m_garante.NumeroDoc.Trim() != "" ? "DOCUMENTO DE IDENTIDAD DEL GARANTE : " + m_garante.IdDocumento + ": " + m_garante.NumeroDoc + "\r\n" : "" : "") +
                    (m_garante != null ? m_garante.Direccion != null && m_garante.Direccion.Trim() != "" ? "DOMICILIO DEL GARANTE : " + m_garante.Direccion.Trim() + " " + (Globales.UbigeoMaestro[m_garante.IdUbigeo].IdUbigeo != null && Globales.UbigeoMaestro[m_garante.IdUbigeo].IdUbigeo != "000000" ? Globales.UbigeoMaestro[m_garante.IdUbigeo].Nombre : "") + "\r\n" : "" : "") +
                    (m_garante != null ? m_garante.IdNacionalidad != null && m_garante.IdNacionalidad.Trim() != "" ? "NACIONALIDAD DEL GARANTE : " + Globales.PaisMaestro[m_garante.IdNacionalidad].Nacionalidad.Trim().Trim() + "\r\n" : "" : "") +
                    (infRes != null ? infRes.sNombApellApod != null && infRes.sNombApellApod.Trim() != "" ? "NOMBRES Y APELLIDOS DEL APODERADO : " + infRes.sNombApellApod + "\r\n" : "" : "") +
                    (infRes != null ? infRes.sEmailApod != null && infRes.sEmailApod.Trim() != "" ? "CORREO ELECTRÓNICO DEL APODERADO : " + infRes.sEmailApod + "\r\n" : "" : "");
                mostrarDatos = true;
            }


            //TRABAJADOR DE PAIS FRONTERIZO
            if (m_solvisaR.IdCalSolicitada == 58 || m_solvisaR.IdCalSolicitada == 245 || m_solvisaR.IdCalSolicitada == 246 || m_solvisaR.IdCalSolicitada == 247 || m_solvisaR.IdCalSolicitada == 266 || m_solvisaR.IdCalSolicitada == 267 || m_solvisaR.IdCalSolicitada == 292 || m_solvisaR.IdCalSolicitada == 300)
            {
                // Name, RUC and address come from m_organizacion, while representative, post and
                // contract term come from infRes, so either source can be missing without hiding
                // the other's lines.
                centrTrabajo = (m_organizacion != null ? m_organizacion.Nombre != null && m_organizacion.Nombre.Trim() != "" ? "CENTRO DE TRABAJO : " + m_organizacion.Nombre + "\r\n" : "" : "") +
                    (m_organizacion != null ? m_organizacion.NumeroDoc != null && m_organizacion.NumeroDoc.Trim() != "" ? "RUC : " + m_organizacion.NumeroDoc + "\r\n" : "" : "") +
                    (m_organizacion != null ? m_organizacion.Direccion != null && m_organizacion.Direccion.Trim() != "" ? "DIRECCIÓN DEL CENTRO DE TRABAJO : " + m_organizacion.Direccion.Trim() + " " + (Globales.UbigeoMaestro[m_organizacion.IdUbigeo].IdUbigeo != null && Globales.UbigeoMaestro[m_organizacion.IdUbigeo].IdUbigeo != "000000" ? Globales.UbigeoMaestro[m_organizacion.IdUbigeo].Nombre : "") + "\r\n" : "" : "") +
                    (infRes != null ? infRes.sRepLegEmp != null && infRes.sRepLegEmp.Trim() != "" ? "REPRESENTANTE LEGAL DEL CENTRO DE TRABAJO : " + infRes.sRepLegEmp + "\r\n" : "" : "") +
                    (infRes != null ? infRes.sCargoBenef != null && infRes.sCargoBenef.Trim() != "" ? "CARGO DEL BENEFICIARIO : " + infRes.sCargoBenef + "\r\n" : "" : "") +
                    (infRes != null ? infRes.sPlazContrTrab != null && infRes.sPlazContrTrab.Trim() != "" ? "PLAZO DEL CONTRATO DE TRABAJO : " + infRes.sPlazContrTrab + "\r\n" : "" : "") +
                    (infRes != null ? infRes.sNombApellApod != null && infRes.sNombApellApod.Trim() != "" ? "NOMBRES Y APELLIDOS DEL APODERADO : " + infRes.sNombApellApod + "\r\n" : "" : "") +
                    (infRes != null ? infRes.sEmailApod != null && infRes.sEmailApod.Trim() != "" ? "CORREO ELECTRÓNICO DEL APODERADO : " + infRes.sEmailApod + "\r\n" : "" : "");
                mostrarDatos = true;
            }

            //INVERSIONISTA EN ACCIONES
            if (m_solvisaR.IdCalSolicitada == 268 || m_solvisaR.IdCalSolicitada == 248 || m_solvisaR.IdCalSolicitada == 249 || m_solvisaR.IdCalSolicitada == 250 || m_solvisaR.IdCalSolicitada == 251 || m_solvisaR.IdCalSolicitada == 252 || m_solvisaR.IdCalSolicitada == 302)
            {
                // Company name and address come from m_organizacion. The share percentage is
                // printed exactly as stored in sPorcenAccio, with no formatting or range check.
                datosInversionista = (m_organizacion != null ? m_organizacion.Nombre != null && m_organizacion.Nombre.Trim() != "" ? "EMPRESA : " + m_organizacion.Nombre + "\r\n" : "" : "") +
                    (m_organizacion != null ? m_organizacion.Direccion != null && m_organizacion.Direccion.Trim() != "" ? "DIRECCIÓN DE LA EMPRESA : " + m_organizacion.Direccion.Trim() + " " + (Globales.UbigeoMaestro[m_organizacion.IdUbigeo].IdUbigeo != null && Globales.UbigeoMaestro[m_organizacion.IdUbigeo].IdUbigeo != "000000" ? Globales.UbigeoMaestro[m_organizacion.IdUbigeo].Nombre : "") + "\r\n" : "" : "") +
                    (infRes != null ? infRes.sRepLegEmp != null && infRes.sRepLegEmp.Trim() != "" ? "REPRESENTANTE LEGAL DE LA EMPRESA : " + infRes.sRepLegEmp + "\r\n" : "" : "") +
                    (infRes != null ? infRes.sPorcenAccio != null && infRes.sPorcenAccio.Trim() != "" ? "PORCENTAJE DE ACCIONES : " + infRes.sPorcenAccio + "\r\n" : "" : "") +
                    (infRes != null ? infRes.sNombApellApod != null && infRes.sNombApellApod.Trim() != "" ? "NOMBRES Y APELLIDOS DEL APODERADO : " + infRes.sNombApellApod + "\r\n" : "" : "") +
                    (infRes != null ? infRes.sEmailApod != null && infRes.sEmailApod.Trim() != "" ? "CORREO ELECTRÓNICO DEL APODERADO : " + infRes.sEmailApod + "\r\n" : "" : "");
                mostrarDatos = true;
            }

            //ASOCIADO DOMICILIADO  
            if (m_solvisaR.IdCalSolicitada == 253 || m_solvisaR.IdCalSolicitada == 254 || m_solvisaR.IdCalSolicitada == 269 || m_solvisaR.IdCalSolicitada == 270 || m_solvisaR.IdCalSolicitada == 271 || m_solvisaR.IdCalSolicitada == 272)
            {
                // Domicile comes from the foreigner record with its own ubigeo key
                // IdUbigeoDomicilio. The profession description is trimmed, passed through
                // FirstCharUpper and trimmed again. If m_extranjero was not reloaded because
                // m_visa is grupal, the value already on the form is used.
                datosProfesional = (m_extranjero != null ? m_extranjero.Domicilio != null && m_extranjero.Domicilio.Trim() != "" ? "DOMICILIO : " + m_extranjero.Domicilio.Trim() + " " + (Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].IdUbigeo != null && Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].IdUbigeo != "000000" ? Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].Nombre : "") + "\r\n" : "" : "") +
                    (m_extranjero != null ? m_extranjero.IdProfesion != null && m_extranjero.IdProfesion.Trim() != "" ? "PROFESIÓN : " + FirstCharUpper(Globales.ProfesionMaestro[m_extranjero.IdProfesion].Descripcion.Trim()).Trim() + "\r\n" : "" : "") +
                    (infRes != null ? infRes.sColegiatura != null && infRes.sColegiatura.Trim() != "" ? "COLEGIATURA : " + infRes.sColegiatura + "\r\n" : "" : "") +
                    (infRes != null ? infRes.sNombApellApod != null && infRes.sNombApellApod.Trim() != "" ? "NOMBRES Y APELLIDOS DEL APODERADO : " + infRes.sNombApellApod + "\r\n" : "" : "") +
                    (infRes != null ? infRes.sEmailApod != null && infRes.sEmailApod.Trim() != "" ? "CORREO ELECTRÓNICO DEL APODERADO : " + infRes.sEmailApod + "\r\n" : "" : "");
                mostrarDatos = true;
            }

            //MONTEPIADO/RENTISTA
            if (m_solvisaR.IdCalSolicitada == 216 || m_solvisaR.IdCalSolicitada == 217 || m_solvisaR.IdCalSolicitada == 218 || m_solvisaR.IdCalSolicitada == 219 || m_solvisaR.IdCalSolicitada == 220 || m_solvisaR.IdCalSolicitada == 221 || m_solvisaR.IdCalSolicitada == 222 || m_solvisaR.IdCalSolicitada == 223 || m_solvisaR.IdCalSolicitada == 224 || m_solvisaR.IdCalSolicitada == 225 || m_solvisaR.IdCalSolicitada == 312)
            {
                // The income-origin line looks sIdRentaPerProv up in Globales.PaisMaestro and
                // prints its Nacionalidad. The Trim on the parenthesised text can only remove
                // trailing spaces, because the label starts with text.
                datosRentista = (m_extranjero != null ? m_extranjero.Domicilio != null && m_extranjero.Domicilio.Trim() != "" ? "DOMICILIO : " + m_extranjero.Domicilio.Trim() + " " + (Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].IdUbigeo != null && Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].IdUbigeo != "000000" ? Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].Nombre : "") + "\r\n" : "" : "") +
                    (infRes != null ? infRes.sIdRentaPerProv != null && infRes.sIdRentaPerProv.Trim() != "" ? ("RENTA PERMANENTE PROVENIENTE DE : " + Globales.PaisMaestro[infRes.sIdRentaPerProv].Nacionalidad.Trim()).Trim() + "\r\n" : "" : "") +
                    (infRes != null ? infRes.sNombApellApod != null && infRes.sNombApellApod.Trim() != "" ? "NOMBRES Y APELLIDOS DEL APODERADO : " + infRes.sNombApellApod + "\r\n" : "" : "") +
                    (infRes != null ? infRes.sEmailApod != null && infRes.sEmailApod.Trim() != "" ? "CORREO ELECTRÓNICO DEL APODERADO : " + infRes.sEmailApod + "\r\n" : "" : "");
                mostrarDatos = true;
            }

            //RESIDENTE POR FR-1 INMIGRANTE Y VIUDA DE CIUD PERUANO
            if (m_solvisaR.IdCalSolicitada == 197 || m_solvisaR.IdCalSolicitada == 199 || m_solvisaR.IdCalSolicitada == 205 || m_solvisaR.IdCalSolicitada == 207 || m_solvisaR.IdCalSolicitada == 196 || m_solvisaR.IdCalSolicitada == 204 || m_solvisaR.IdCalSolicitada == 206 || m_solvisaR.IdCalSolicitada == 198 || m_solvisaR.IdCalSolicitada == 310 || m_solvisaR.IdCalSolicitada == 311 || m_solvisaR.IdCalSolicitada == 304 || m_solvisaR.IdCalSolicitada == 309 || m_solvisaR.IdCalSolicitada == 306 || m_solvisaR.IdCalSolicitada == 307 || m_solvisaR.IdCalSolicitada == 308 || m_solvisaR.IdCalSolicitada == 305)
            {
                // The guarantor lines match the student block without the stay time and study
                // centre, and add the family link from sVincFamcGaran.
                datosFR1Inmig = (m_garante != null ? m_garante.NombreRazon != null && m_garante.NombreRazon.Trim() != "" ? "NOMBRES Y APELLIDOS DEL GARANTE : " + m_garante.NombreRazon + "\r\n" : "" : "") +
                    (m_garante != null ? m_garante.FechaNacimiento != null ? "FECHA DE NACIMIENTO DEL GARANTE : " + Convert.ToString(m_garante.FechaNacimiento.Value.Date.ToShortDateString()) + "\r\n" : "" : "") +
                    (m_garante != null ? m_garante.NumeroDoc != null && m_garante.NumeroDoc.Trim() != "" ? "DOCUMENTO DE IDENTIDAD DEL GARANTE : " + m_garante.IdDocumento + ": " + m_garante.NumeroDoc + "\r\n" : "" : "") +
                    (m_garante != null ? m_garante.Direccion != null && m_garante.Direccion.Trim() != "" ? "DOMICILIO DEL GARANTE : " + m_garante.Direccion.Trim() + " " + (Globales.UbigeoMaestro[m_garante.IdUbigeo].IdUbigeo != null && Globales.UbigeoMaestro[m_garante.IdUbigeo].IdUbigeo != "000000" ? Globales.UbigeoMaestro[m_garante.IdUbigeo].Nombre : "") + "\r\n" : "" : "") +
                    (infRes != null ? infRes.sVincFamcGaran != null && infRes.sVincFamcGaran.Trim() != "" ? "VÍNCULO CON EL GARANTE : " + infRes.sVincFamcGaran + "\r\n" : "" : "") +
                    (infRes != null ? infRes.sNombApellApod != null && infRes.sNombApellApod.Trim() != "" ? "NOMBRES Y APELLIDOS DEL APODERADO : " + infRes.sNombApellApod + "\r\n" : "" : "") +
                    (infRes != null ? infRes.sEmailApod != null && infRes.sEmailApod.Trim() != "" ? "CORREO ELECTRÓNICO DEL APODERADO : " + infRes.sEmailApod + "\r\n" : "" : "");
                mostrarDatos = true;
            }
            //ARTISTA/DEPORTISTA
            if (m_solvisaR.IdCalSolicitada == 191 || m_solvisaR.IdCalSolicitada == 297) //ARTISTA/DEPORTISTA INDIVIDUAL
            {
                // Ids 191 and 297 are split by m_solvisaR.Grupal, while the foreigner reload above
                // used m_visa.Grupal. Only the false case is handled here; the true case is
                // handled in the next block.
                if (m_solvisaR.Grupal == false)
                {
                    // The individual artist uses m_organizacion as the contracting company and
                    // infRes for the representative, venue, date, proxy and union lines.
                    // dFechaPresent is printed with ToShortDateString only after its null check.
                    datosArtista = (m_organizacion != null ? m_organizacion.Nombre != null && m_organizacion.Nombre.Trim() != "" ? "EMPRESA CONTRATANTE : " + m_organizacion.Nombre + "\r\n" : "" : "") +
                        (infRes != null ? infRes.sRepLegEmp != null && infRes.sRepLegEmp.Trim() != "" ? "REPRESENTANTE LEGAL DE EMPRESA CONTRATANTE : " + infRes.sRepLegEmp + "\r\n" : "" : "") +
                        (m_organizacion != null ? m_organizacion.Direccion != null && m_organizacion.Direccion.Trim() != "" ? "DIRECCIÓN DE LA EMPRESA CONTRATANTE : " + m_organizacion.Direccion.Trim() + " " + (Globales.UbigeoMaestro[m_organizacion.IdUbigeo].IdUbigeo != null && Globales.UbigeoMaestro[m_organizacion.IdUbigeo].IdUbigeo != "000000" ? Globales.UbigeoMaestro[m_organizacion.IdUbigeo].Nombre : "") + "\r\n" : "" : "") +
                        (infRes != null ? infRes.sDNIRep != null && infRes.sDNIRep.Trim() != "" ? "DOCUMENTO DE IDENTIDAD DEL REPRESENTANTE : " + infRes.sDNIRep + "\r\n" : "" : "") +
                        (m_organizacion != null ? m_organizacion.NumeroDoc != null && m_organizacion.NumeroDoc.Trim() != "" ? "RUC DE LA EMPRESA CONTRATANTE : " + m_organizacion.NumeroDoc + "\r\n" : "" : "") +
                        (infRes != null ? infRes.sLugPresent != null && infRes.sLugPresent.Trim() != "" ? "LUGAR DE PRESENTACIÓN : " + infRes.sLugPresent + "\r\n" : "" : "") +
                        (infRes != null ? infRes.dFechaPresent != null ? "FECHA DE PRESENTACIÓN : " + Convert.ToString(infRes.dFechaPresent.Value.Date.ToShortDateString()) + "\r\n" : "" : "") +
                        (infRes != null ? infRes.sNombApellApod != null && infRes.sNombApellApod.Trim() != "" ? "NOMBRE DEL APODERADO : " + infRes.sNombApellApod + "\r\n" : "" : "") +
                        (infRes != null ? infRes.sEmailApod != null && infRes.sEmailApod.Trim() != "" ? "CORREO ELECTRÓNICO DEL APODERADO : " + infRes.sEmailApod + "\r\n" : "" : "") +
                        (infRes != null ? infRes.sDNIApod != null && infRes.sDNIApod.Trim() != "" ? "DOCUMENTO DE IDENTIDAD DEL APODERADO : " + infRes.sDNIApod + "\r\n" : "" : "") +
                        (infRes != null ? infRes.sNombSindic != null && infRes.sNombSindic.Trim() != "" ? "NOMBRE DEL SINDICATO : " + infRes.sNombSindic + "\r\n" : "" : "");
                    mostrarDatos = true;
                }
            }
            // Declared outside the group branch but assigned and read only inside it.
            Entidad.Organizacion empreExtra;
            if (m_solvisaR.IdCalSolicitada == 191 || m_solvisaR.IdCalSolicitada == 297) //ARTISTA/DEPORTISTA CONJUNTO
            {
                if (m_solvisaR.Grupal == true)
                {
                    // Starts as a fresh object so the field checks below have something to test
                    // when nIdEmpreExtr is null and no lookup is made.
                    empreExtra = new Entidad.Organizacion();

                    if (infRes != null)
                    {
                        // Only a non-null id triggers the lookup; a null id leaves the fresh
                        // object, and its fields then decide the validation below.
                        if (infRes.nIdEmpreExtr != null)
                        {
                            // A null result from this lookup falls into the else branch below,
                            // which reports it and returns.
                            empreExtra = Globales.ServicioRemoto.OrganizacionLeer(Convert.ToInt32(infRes.nIdEmpreExtr));
                        }
                        if (empreExtra != null)
                        {
                            // The group contracting company must have a non-blank name, address,
                            // RUC and ubigeo id. Any gap shows the message and ends the method,
                            // which is why the name and RUC lines below print without their own
                            // blank checks.
                            if (empreExtra.Nombre == null || empreExtra.Nombre.Trim() == "" || empreExtra.Direccion == null || empreExtra.Direccion.Trim() == "" || empreExtra.NumeroDoc == null || empreExtra.NumeroDoc.Trim() == "" || empreExtra.IdUbigeo == null || empreExtra.IdUbigeo.Trim() == "")
                            {
                                MessageBox.Show("Debe ingresar los datos de la empresa contratante.\r\nBotón 'Inf. Resol'.", "Verifique..",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                        }
                        else
                        {
                            // A null lookup result gets the same message and also ends the method
                            // before datosArtista or mostrarDatos change.
                            MessageBox.Show("Debe ingresar los datos de la empresa contratante.\r\nBotón 'Inf. Resol'.", "Verifique..",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                    }

                    // Every segment is guarded by infRes, so with no resolution data the
                    // validation above is skipped and datosArtista becomes "". With data, the
                    // company lines come from empreExtra and the rest follow the individual artist
                    // block.
                    datosArtista = (infRes != null ? empreExtra != null ? "EMPRESA CONTRATANTE : " + empreExtra.Nombre + "\r\n" : "" : "") +
                        (infRes != null ? empreExtra != null ? "RUC DE LA EMPRESA CONTRATANTE : " + empreExtra.NumeroDoc + "\r\n" : "" : "") +
                        (infRes != null ? infRes.sRepLegEmp != null && infRes.sRepLegEmp.Trim() != "" ? "REPRESENTANTE LEGAL DE EMPRESA CONTRATANTE : " + infRes.sRepLegEmp + "\r\n" : "" : "") +
                        (infRes != null ? empreExtra != null ? empreExtra.Direccion != null && empreExtra.Direccion.Trim() != "" ? "DIRECCIÓN DE LA EMPRESA CONTRATANTE : " + empreExtra.Direccion.Trim() + " " + (Globales.UbigeoMaestro[empreExtra.IdUbigeo].IdUbigeo != null && Globales.UbigeoMaestro[empreExtra.IdUbigeo].IdUbigeo != "000000" ? Globales.UbigeoMaestro[empreExtra.IdUbigeo].Nombre : "") + "\r\n" : "" : "" : "") +
                        (infRes != null ? infRes.sDNIRep != null && infRes.sDNIRep.Trim() != "" ? "DOCUMENTO DE IDENTIDAD DEL REPRESENTANTE : " + infRes.sDNIRep + "\r\n" : "" : "") +
                        (infRes != null ? infRes.sLugPresent != null && infRes.sLugPresent.Trim() != "" ? "LUGAR DE PRESENTACIÓN : " + infRes.sLugPresent + "\r\n" : "" : "") +
                        (infRes != null ? infRes.dFechaPresent != null ? "FECHA DE PRESENTACIÓN : " + Convert.ToString(infRes.dFechaPresent.Value.Date.ToShortDateString()) + "\r\n" : "" : "") +
                        (infRes != null ? infRes.sNombApellApod != null && infRes.sNombApellApod.Trim() != "" ? "NOMBRE DEL APODERADO : " + infRes.sNombApellApod + "\r\n" : "" : "") +
                        (infRes != null ? infRes.sEmailApod != null && infRes.sEmailApod.Trim() != "" ? "CORREO ELECTRÓNICO DEL APODERADO : " + infRes.sEmailApod + "\r\n" : "" : "") +
                        (infRes != null ? infRes.sDNIApod != null && infRes.sDNIApod.Trim() != "" ? "DOCUMENTO DE IDENTIDAD DEL APODERADO : " + infRes.sDNIApod + "\r\n" : "" : "") +
                        (infRes != null ? infRes.sNombSindic != null && infRes.sNombSindic.Trim() != "" ? "NOMBRE DEL SINDICATO : " + infRes.sNombSindic + "\r\n" : "" : "");
                    mostrarDatos = true;
                }
            }

            // datosInterCorre is cleared only when no id list matched. Category fields that did
            // not match in this call are not reset here and keep their earlier values.
            if (mostrarDatos == false)
            {
                datosInterCorre = "";
            }
        }   
    }
}
