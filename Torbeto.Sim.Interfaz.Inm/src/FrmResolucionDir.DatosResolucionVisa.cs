/*
 * Builds labelled text blocks of "LABEL : value" lines, each ending in "\r\n", from records read
 * through Globales.ServicioRemoto, and stores each block in a form field. The records read are the
 * foreigner, the visa request, the agregado found by IdGarante, the per-resolution InforPersResol
 * and the contracting organization. The IdCalSolicitada code on the visa request selects which
 * fields are filled; blocks for codes that don't match are left untouched. Two cases check that
 * required data has been entered and, if not, show a warning and return early. If no code matched
 * at all, datosInterCorre is emptied.
 */
using System;
using System.Drawing.Printing;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using CrystalDecisions.CrystalReports.Engine;
using Microsoft.Office.Interop.Word;
using Word = Microsoft.Office.Interop.Word;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using Microsoft.Office.Interop.Excel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using Excel = Microsoft.Office.Interop.Excel;
using word = Microsoft.Office.Interop.Word;
using NPOI.OpenXmlFormats.Dml.Spreadsheet;
using NPOI.XWPF.UserModel;

namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmResolucionDir : Form
    {
        #region DatosResolucion

        /// <summary>
        /// Runs a series of independent if blocks, not an else-if chain, so a code listed in two
        /// blocks runs both. Each matching block assigns one string field, and later blocks read
        /// what the earlier lookups loaded. A validation failure returns at once: no later block
        /// runs and the datosInterCorre reset at the end is skipped.
        /// </summary>
        private void SOL_VISA_DatosResolucion()
        {
            
            // The check reads m_visa.Grupal, while the artist blocks further down read
            // m_solvisaR.Grupal. When this flag is set, m_extranjero is not reloaded and keeps
            // whatever value it already had, possibly null. Every later use of m_extranjero is
            // null-guarded.
            if (!m_visa.Grupal)
            {
                m_extranjero = Globales.ServicioRemoto.ExtranjeroLeer(m_tramiteInm.IdPersona);
            }
            m_cambcalmig = Globales.ServicioRemoto.CambioCalMigLeer(m_tramiteInm.NumeroTramite, true);

            // The IdCalSolicitada value of the visa request read here drives every branch below.
            // The request is read again by NumeroTramite rather than taken from m_visa.
            m_solvisaR = Globales.ServicioRemoto.VisaLeer(this.m_tramiteInm.NumeroTramite, false);


            //centrestud
            Agregado agregado = Globales.ServicioRemoto.AgregadoLeer(m_tramiteInm.IdGarante);

            //Inform resol indiv
            InforPersResol infRes = Globales.ServicioRemoto.LeerIndivInfPerRes(m_tramiteInm.NumeroTramite);

            //Buscar empresa contratante
            m_organizacion = Globales.ServicioRemoto.OrganizacionLeer(Convert.ToInt32(m_tramiteInm.IdOrganizacion));


            // Set to true by every block that fills a field. It is read only at the end of the
            // method, to decide whether datosInterCorre must be cleared.
            bool ObtDatosRes = false;

            // Blocks are matched on literal code values. Code 299 appears in both religious
            // blocks, and 191/297 appear in two artist blocks that are split by the Grupal flag.
            if (m_solvisaR.IdCalSolicitada == 228 || m_solvisaR.IdCalSolicitada == 229 || m_solvisaR.IdCalSolicitada == 230 ||
                m_solvisaR.IdCalSolicitada == 231 || m_solvisaR.IdCalSolicitada == 232 || m_solvisaR.IdCalSolicitada == 233 || m_solvisaR.IdCalSolicitada == 293|| m_solvisaR.IdCalSolicitada == 296)
            {
                // Each line is added only when its source object is non-null and its value is
                // non-blank after Trim. With only an organization name "X" and RUC "123", the
                // result is "EMPRESA PERUANA CONTRATANTE : X\r\nRUC DE LA EMPRESA PERUANA
                // CONTRATANTE : 123\r\n". On the address line, the district name from
                // UbigeoMaestro is appended only when the entry's IdUbigeo is non-null and not
                // "000000". Otherwise the address ends with a bare space.
                datosTrabDesig =
                    (m_extranjero != null && m_extranjero.IdProfesion != null && m_extranjero.IdProfesion.Trim() != "" ? "PROFESION / ESPECIALIDAD : " + Globales.ProfesionMaestro[m_extranjero.IdProfesion].Descripcion.Trim().Trim() + "" + "\r\n" : "") +
                    (infRes != null && infRes.sTipActiLugServ != null && infRes.sTipActiLugServ.Trim() != "" ? "TIPO DE ACTIVIDAD Y LUGAR DE SERVICIO : " + infRes.sTipActiLugServ + "" + "\r\n" : "") +
                    (infRes != null && infRes.sFechPlazVigCont != null && infRes.sFechPlazVigCont.Trim() != "" ? "FECHA Y PLAZO DE VIGENCIA DEL CONTRATO : " + infRes.sFechPlazVigCont + "" + "\r\n" : "") +
                    (m_organizacion != null && m_organizacion.Nombre != null && m_organizacion.Nombre.Trim() != "" ? "EMPRESA PERUANA CONTRATANTE : " + m_organizacion.Nombre + "" + "\r\n" : "") +
                    (m_organizacion != null && m_organizacion.Direccion != null && m_organizacion.Direccion.Trim() != "" ? "DIRECCIÓN DE LA EMPRESA PERUANA : " + m_organizacion.Direccion.Trim() + " " + (Globales.UbigeoMaestro[m_organizacion.IdUbigeo].IdUbigeo != null && Globales.UbigeoMaestro[m_organizacion.IdUbigeo].IdUbigeo != "000000" ? Globales.UbigeoMaestro[m_organizacion.IdUbigeo].Nombre : "") + "" + "\r\n" : "") +
                    (m_organizacion != null && m_organizacion.NumeroDoc != null && m_organizacion.NumeroDoc.Trim() != "" ? "RUC DE LA EMPRESA PERUANA CONTRATANTE : " + m_organizacion.NumeroDoc + "" + "\r\n" : "") +
                    (infRes != null && infRes.sRepLegEmp != null && infRes.sRepLegEmp.Trim() != "" ? "NOMBRES Y APELLIDOS DEL REPRESENTANTE LEGAL DE EMPRESA PERUANA CONTRATANTE : " + infRes.sRepLegEmp + "" + "\r\n" : "") +
                    (infRes != null && infRes.sEmpreExtr != null && infRes.sEmpreExtr.Trim() != "" ? "EMPRESA EXTRANJERA : " + infRes.sEmpreExtr + "" + "\r\n" : "") +
                    (infRes != null && infRes.sNombApellApod != null && infRes.sNombApellApod.Trim() != "" ? "NOMBRES Y APELLIDOS DEL APODERADO : " + infRes.sNombApellApod + "" + "\r\n" : "") +
                    (infRes != null && infRes.sEmailApod != null && infRes.sEmailApod.Trim() != "" ? "CORREO ELECTRÓNICO DEL APODERADO : " + infRes.sEmailApod + "" + "\r\n" : "");

                // Marks that at least one block produced data, so datosInterCorre keeps its value.
                ObtDatosRes = true;
            }

            // This is the first of two religious blocks. The second block, at 113, has identical
            // logic and a different code list, and both write centrReligion.
            if (m_solvisaR.IdCalSolicitada == 238 || m_solvisaR.IdCalSolicitada == 239 || m_solvisaR.IdCalSolicitada == 256 || m_solvisaR.IdCalSolicitada == 257
                 || m_solvisaR.IdCalSolicitada == 258 || m_solvisaR.IdCalSolicitada == 259 || m_solvisaR.IdCalSolicitada == 299)

            {
                // These locals are declared afresh in each religious block, so the two blocks
                // share nothing but the centrReligion field they both assign.
                string congregacionExtr;
                string congregacionNac;
                Organizacion congregacionNacional;

                congregacionExtr = "";
                congregacionNac = "";
                // Starts as an empty object instead of null. If no national congregation is named,
                // the guard below tests this fresh object's Direccion, and the direction line can
                // only come from it.
                congregacionNacional = new Organizacion();

                // The data check below runs only when resolution info exists. When infRes is null,
                // no warning appears and the block usually yields an empty or nearly empty
                // centrReligion.
                if (infRes != null)
                {
                    // The outer test compares with "" without Trim, but the inner expression
                    // trims. A value of "  " passes the outer test and still produces an empty
                    // line.
                    if (infRes.sCongAsoExt != null && infRes.sCongAsoExt != "")
                    {

                        congregacionExtr = infRes != null && infRes.sCongAsoExt != null && infRes.sCongAsoExt.Trim() != "" ? "CONGREGACIÓN O ASOCIACIÓN EXTRANJERA : " + infRes.sCongAsoExt + "" + "\r\n" : "";
                    }
                    // Even a whitespace-only sCongAsoNac passes this test and triggers the
                    // OrganizacionLeer lookup on nIdCongAsoNac.
                    if (infRes.sCongAsoNac != null && infRes.sCongAsoNac != "")
                    {
                        congregacionNac = infRes != null && infRes.sCongAsoNac != null && infRes.sCongAsoNac.Trim() != "" ? "CONGREGACIÓN O AUT. ECLESIÁSTICA O ASOC. RELIGIOSA NACIONAL : " + infRes.sCongAsoNac + "" + "\r\n" : "";

                        //Buscar empresa congregacion nacional
                        congregacionNacional = Globales.ServicioRemoto.OrganizacionLeer(Convert.ToInt32(infRes.nIdCongAsoNac));
                    }

                    // The national congregation's address is required. It is missing when the
                    // lookup returned null, when the address is blank, or when no national
                    // congregation was named and the fresh object has no address.
                    if (congregacionNacional == null || congregacionNacional.Direccion == null || congregacionNacional.Direccion.Trim() == "")
                    {
                        // The warning points the user to the 'Inf. Resol' button, where this data
                        // is entered. The method then stops without building any further block.
                        MessageBox.Show("Debe ingresar los datos de la congregación." + "\r\n" + "Botón 'Inf. Resol'.", "Verifique..", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        // An early return leaves ObtDatosRes unread. Fields filled by earlier
                        // blocks in this call keep their new values, and datosInterCorre is not
                        // cleared.
                        return;
                    }
                }

                // The line order is fixed: permanence time, foreign congregation, national
                // congregation, legal representative, address with district, then the proxy's name
                // and e-mail. Blank parts contribute nothing, so there are no empty lines.
                centrReligion =
                    (infRes != null && infRes.sTiempPerman != null && infRes.sTiempPerman.Trim() != "" ? "TIEMPO DE PERMANENCIA : " + infRes.sTiempPerman + "" + "\r\n" : "") +
                    congregacionExtr +
                    congregacionNac +
                    (infRes != null && infRes.sRepLegEmp != null && infRes.sRepLegEmp.Trim() != "" ? "REPRESENTANTE LEGAL : " + infRes.sRepLegEmp + "" + "\r\n" : "") +
                    (congregacionNacional != null && congregacionNacional.Direccion != null && congregacionNacional.Direccion.Trim() != "" ? "DIRECCIÓN : " + congregacionNacional.Direccion.Trim() + " " + (Globales.UbigeoMaestro[congregacionNacional.IdUbigeo].IdUbigeo != null && Globales.UbigeoMaestro[congregacionNacional.IdUbigeo].IdUbigeo != "000000" ? Globales.UbigeoMaestro[congregacionNacional.IdUbigeo].Nombre : "") + "" + "\r\n" : "") +
                    (infRes != null && infRes.sNombApellApod != null && infRes.sNombApellApod.Trim() != "" ? "NOMBRES Y APELLIDOS DEL APODERADO : " + infRes.sNombApellApod + "" + "\r\n" : "") +
                    (infRes != null && infRes.sEmailApod != null && infRes.sEmailApod.Trim() != "" ? "CORREO ELECTRÓNICO DEL APODERADO : " + infRes.sEmailApod + "" + "\r\n" : "");
                // For code 299 the second religious block runs after this one and overwrites
                // centrReligion using the same steps.
                ObtDatosRes = true;
            }

            // This block repeats the 68 block step for step. A change to one copy must be made in
            // the other, or codes 240–262 and 238–259 will format differently.
            if (m_solvisaR.IdCalSolicitada == 240 || m_solvisaR.IdCalSolicitada == 241 || m_solvisaR.IdCalSolicitada == 242
                 || m_solvisaR.IdCalSolicitada == 260 || m_solvisaR.IdCalSolicitada == 261 || m_solvisaR.IdCalSolicitada == 262 || m_solvisaR.IdCalSolicitada == 299)
            {

                // Same locals as the first religious block, kept separate by scope.
                string congregacionExtr;
                string congregacionNac;
                Organizacion congregacionNacional;

                congregacionExtr = "";
                congregacionNac = "";
                congregacionNacional = new Organizacion();

                // As before, the congregation check runs only when infRes is non-null.
                if (infRes != null)
                {
                    if (infRes.sCongAsoExt != null && infRes.sCongAsoExt != "")
                    {
                        congregacionExtr = infRes != null && infRes.sCongAsoExt != null && infRes.sCongAsoExt.Trim() != "" ? "CONGREGACIÓN O ASOCIACIÓN EXTRANJERA : " + infRes.sCongAsoExt + "" + "\r\n" : "";
                    }
                    if (infRes.sCongAsoNac != null && infRes.sCongAsoNac != "")
                    {
                        congregacionNac = infRes != null && infRes.sCongAsoNac != null && infRes.sCongAsoNac.Trim() != "" ? "CONGREGACIÓN O AUT. ECLESIÁSTICA O ASOC. RELIGIOSA NACIONAL : " + infRes.sCongAsoNac + "" + "\r\n" : "";

                        //Buscar empresa congregacion nacional
                        congregacionNacional = Globales.ServicioRemoto.OrganizacionLeer(Convert.ToInt32(infRes.nIdCongAsoNac));
                    }

                    // Same requirement as the first block: the national congregation must have a
                    // non-blank address.
                    if (congregacionNacional == null || congregacionNacional.Direccion == null || congregacionNacional.Direccion.Trim() == "")
                    {
                        // Same warning and the same early exit, so later blocks and the final
                        // reset are skipped.
                        MessageBox.Show("Debe ingresar los datos de la congregación." + "\r\n" + "Botón 'Inf. Resol'.", "Verifique..", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                }

                // Built exactly as in the first religious block. For code 299 this result is the
                // one that remains in centrReligion.
                centrReligion =
                    (infRes != null && infRes.sTiempPerman != null && infRes.sTiempPerman.Trim() != "" ? "TIEMPO DE PERMANENCIA : " + infRes.sTiempPerman + "" + "\r\n" : "") +
                    congregacionExtr +
                    congregacionNac +
                    (infRes != null && infRes.sRepLegEmp != null && infRes.sRepLegEmp.Trim() != "" ? "REPRESENTANTE LEGAL : " + infRes.sRepLegEmp + "" + "\r\n" : "") +
                    (congregacionNacional != null && congregacionNacional.Direccion != null && congregacionNacional.Direccion.Trim() != "" ? "DIRECCIÓN : " + congregacionNacional.Direccion.Trim() + " " + (Globales.UbigeoMaestro[congregacionNacional.IdUbigeo].IdUbigeo != null && Globales.UbigeoMaestro[congregacionNacional.IdUbigeo].IdUbigeo != "000000" ? Globales.UbigeoMaestro[congregacionNacional.IdUbigeo].Nombre : "") + "" + "\r\n" : "") +
                    (infRes != null && infRes.sNombApellApod != null && infRes.sNombApellApod.Trim() != "" ? "NOMBRES Y APELLIDOS DEL APODERADO : " + infRes.sNombApellApod + "" + "\r\n" : "") +
                    (infRes != null && infRes.sEmailApod != null && infRes.sEmailApod.Trim() != "" ? "CORREO ELECTRÓNICO DEL APODERADO : " + infRes.sEmailApod + "" + "\r\n" : "");
                // Marks data as obtained for these codes.
                ObtDatosRes = true;
            }

            // Student block: the contracting organization is printed as the study centre, and the
            // agregado read by IdGarante is printed as the guarantor.
            if (m_solvisaR.IdCalSolicitada == 97 || m_solvisaR.IdCalSolicitada == 243 || m_solvisaR.IdCalSolicitada == 244
                 || m_solvisaR.IdCalSolicitada == 263 || m_solvisaR.IdCalSolicitada == 264 || m_solvisaR.IdCalSolicitada == 265 || m_solvisaR.IdCalSolicitada == 290 || m_solvisaR.IdCalSolicitada == 298)
            {
                // The birth date is cast from the nullable value after the null test and printed
                // with ToShortDateString, so its format follows the current culture. The document
                // line prints IdDocumento as it is, then ": " and the number, for example
                // "DOCUMENTO DE IDENTIDAD DEL GARANTE : <IdDocumento>: <NumeroDoc>". Nationality
                // is looked up in PaisMaestro by IdNacionalidad.
                centrEstud =
                    (infRes != null && infRes.sTiempPerman != null && infRes.sTiempPerman.Trim() != "" ? "TIEMPO DE PERMANENCIA : " + infRes.sTiempPerman + "" + "\r\n" : "") +
                    (m_organizacion != null && m_organizacion.Nombre != null && m_organizacion.Nombre.Trim() != "" ? "CENTRO DE ESTUDIOS : " + m_organizacion.Nombre + "" + "\r\n" : "") +
                    (agregado != null && agregado.NombreRazon != null && agregado.NombreRazon.Trim() != "" ? "NOMBRES Y APELLIDOS DEL GARANTE : " + agregado.NombreRazon + "" + "\r\n" : "") +
                    (agregado != null && agregado.FechaNacimiento != null ? "FECHA DE NACIMIENTO DEL GARANTE : " + Convert.ToString(((DateTime)agregado.FechaNacimiento).Date.ToShortDateString()) + "" + "\r\n" : "") +
                    (agregado != null && agregado.NumeroDoc != null && agregado.NumeroDoc.Trim() != "" ? "DOCUMENTO DE IDENTIDAD DEL GARANTE : " + agregado.IdDocumento + ": " + agregado.NumeroDoc + "" + "\r\n" : "") +
                    (agregado != null && agregado.Direccion != null && agregado.Direccion.Trim() != "" ? "DOMICILIO DEL GARANTE : " + agregado.Direccion.Trim() + " " + (Globales.UbigeoMaestro[agregado.IdUbigeo].IdUbigeo != null && Globales.UbigeoMaestro[agregado.IdUbigeo].IdUbigeo != "000000" ? Globales.UbigeoMaestro[agregado.IdUbigeo].Nombre : "") + "" + "\r\n" : "") +
                    (agregado != null && agregado.IdNacionalidad != null && agregado.IdNacionalidad.Trim() != "" ? "NACIONALIDAD DEL GARANTE : " + Globales.PaisMaestro[agregado.IdNacionalidad].Nacionalidad.Trim().Trim() + "" + "\r\n" : "") +
                    (infRes != null && infRes.sNombApellApod != null && infRes.sNombApellApod.Trim() != "" ? "NOMBRES Y APELLIDOS DEL APODERADO : " + infRes.sNombApellApod + "" + "\r\n" : "") +
                    (infRes != null && infRes.sEmailApod != null && infRes.sEmailApod.Trim() != "" ? "CORREO ELECTRÓNICO DEL APODERADO : " + infRes.sEmailApod + "" + "\r\n" : "");

                // Marks data as obtained for the student codes.
                ObtDatosRes = true;
            }

            // Work-centre block: the contracting organization supplies the name, RUC and address.
            // The resolution info supplies the representative, the beneficiary's post and the
            // contract term.
            if (m_solvisaR.IdCalSolicitada == 58 || m_solvisaR.IdCalSolicitada == 245 || m_solvisaR.IdCalSolicitada == 246
                 || m_solvisaR.IdCalSolicitada == 247 || m_solvisaR.IdCalSolicitada == 266 || m_solvisaR.IdCalSolicitada == 267 || m_solvisaR.IdCalSolicitada == 292 || m_solvisaR.IdCalSolicitada == 300)
            {

                // The address line uses the same UbigeoMaestro rule as the other blocks: the
                // district name is appended unless the entry's IdUbigeo is null or "000000".
                centrTrabajo =
                    (m_organizacion != null && m_organizacion.Nombre != null && m_organizacion.Nombre.Trim() != "" ? "CENTRO DE TRABAJO : " + m_organizacion.Nombre + "" + "\r\n" : "") +
                    (m_organizacion != null && m_organizacion.NumeroDoc != null && m_organizacion.NumeroDoc.Trim() != "" ? "RUC : " + m_organizacion.NumeroDoc + "" + "\r\n" : "") +
                    (m_organizacion != null && m_organizacion.Direccion != null && m_organizacion.Direccion.Trim() != "" ? "DIRECCIÓN DEL CENTRO DE TRABAJO : " + m_organizacion.Direccion.Trim() + " " + (Globales.UbigeoMaestro[m_organizacion.IdUbigeo].IdUbigeo != null && Globales.UbigeoMaestro[m_organizacion.IdUbigeo].IdUbigeo != "000000" ? Globales.UbigeoMaestro[m_organizacion.IdUbigeo].Nombre : "") + "" + "\r\n" : "") +
                    (infRes != null && infRes.sRepLegEmp != null && infRes.sRepLegEmp.Trim() != "" ? "REPRESENTANTE LEGAL DEL CENTRO DE TRABAJO : " + infRes.sRepLegEmp + "" + "\r\n" : "") +
                    (infRes != null && infRes.sCargoBenef != null && infRes.sCargoBenef.Trim() != "" ? "CARGO DEL BENEFICIARIO : " + infRes.sCargoBenef + "" + "\r\n" : "") +
                    (infRes != null && infRes.sPlazContrTrab != null && infRes.sPlazContrTrab.Trim() != "" ? "PLAZO DEL CONTRATO DE TRABAJO : " + infRes.sPlazContrTrab + "" + "\r\n" : "") +
                    (infRes != null && infRes.sNombApellApod != null && infRes.sNombApellApod.Trim() != "" ? "NOMBRES Y APELLIDOS DEL APODERADO : " + infRes.sNombApellApod + "" + "\r\n" : "") +
                    (infRes != null && infRes.sEmailApod != null && infRes.sEmailApod.Trim() != "" ? "CORREO ELECTRÓNICO DEL APODERADO : " + infRes.sEmailApod + "" + "\r\n" : "");

                // Marks data as obtained for the work-centre codes.
                ObtDatosRes = true;
            }

            // Investor block: company data comes from m_organizacion, and the share percentage
            // comes from sPorcenAccio as stored text.
            if (m_solvisaR.IdCalSolicitada == 268 || m_solvisaR.IdCalSolicitada == 248 || m_solvisaR.IdCalSolicitada == 249
                 || m_solvisaR.IdCalSolicitada == 250 || m_solvisaR.IdCalSolicitada == 251 || m_solvisaR.IdCalSolicitada == 252 || m_solvisaR.IdCalSolicitada == 302)
            {

                // Lines follow the same non-null, non-blank rule. A missing percentage simply
                // drops that line.
                datosInversionista =
                    (m_organizacion != null && m_organizacion.Nombre != null && m_organizacion.Nombre.Trim() != "" ? "EMPRESA : " + m_organizacion.Nombre + "" + "\r\n" : "") +
                    (m_organizacion != null && m_organizacion.Direccion != null && m_organizacion.Direccion.Trim() != "" ? "DIRECCIÓN DE LA EMPRESA : " + m_organizacion.Direccion.Trim() + " " + (Globales.UbigeoMaestro[m_organizacion.IdUbigeo].IdUbigeo != null && Globales.UbigeoMaestro[m_organizacion.IdUbigeo].IdUbigeo != "000000" ? Globales.UbigeoMaestro[m_organizacion.IdUbigeo].Nombre : "") + "" + "\r\n" : "") +
                    (infRes != null && infRes.sRepLegEmp != null && infRes.sRepLegEmp.Trim() != "" ? "REPRESENTANTE LEGAL DE LA EMPRESA : " + infRes.sRepLegEmp + "" + "\r\n" : "") +
                    (infRes != null && infRes.sPorcenAccio != null && infRes.sPorcenAccio.Trim() != "" ? "PORCENTAJE DE ACCIONES : " + infRes.sPorcenAccio + "" + "\r\n" : "") +
                    (infRes != null && infRes.sNombApellApod != null && infRes.sNombApellApod.Trim() != "" ? "NOMBRES Y APELLIDOS DEL APODERADO : " + infRes.sNombApellApod + "" + "\r\n" : "") +
                    (infRes != null && infRes.sEmailApod != null && infRes.sEmailApod.Trim() != "" ? "CORREO ELECTRÓNICO DEL APODERADO : " + infRes.sEmailApod + "" + "\r\n" : "");

                // Marks data as obtained for the investor codes.
                ObtDatosRes = true;
            }


            // Professional block: domicile and profession come from the foreigner record, and
            // colegiatura comes from the resolution info.
            if (m_solvisaR.IdCalSolicitada == 253 || m_solvisaR.IdCalSolicitada == 254 || m_solvisaR.IdCalSolicitada == 269
                 || m_solvisaR.IdCalSolicitada == 270 || m_solvisaR.IdCalSolicitada == 271 || m_solvisaR.IdCalSolicitada == 272)
            {
                // The domicile district is looked up by IdUbigeoDomicilio. The profession
                // description passes through FirstCharUpper here, unlike the block at 53, which
                // prints it as stored.
                datosProfesional =
                    (m_extranjero != null && m_extranjero.Domicilio != null && m_extranjero.Domicilio.Trim() != "" ? "DOMICILIO : " + m_extranjero.Domicilio.Trim() + " " + (Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].IdUbigeo != null && Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].IdUbigeo != "000000" ? Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].Nombre : "") + "" + "\r\n" : "") +
                    (m_extranjero != null && m_extranjero.IdProfesion != null && m_extranjero.IdProfesion.Trim() != "" ? "PROFESIÓN : " + FirstCharUpper(Globales.ProfesionMaestro[m_extranjero.IdProfesion].Descripcion.Trim()).Trim() + "" + "\r\n" : "") +
                    (infRes != null && infRes.sColegiatura != null && infRes.sColegiatura.Trim() != "" ? "COLEGIATURA : " + infRes.sColegiatura + "" + "\r\n" : "") +
                    (infRes != null && infRes.sNombApellApod != null && infRes.sNombApellApod.Trim() != "" ? "NOMBRES Y APELLIDOS DEL APODERADO : " + infRes.sNombApellApod + "" + "\r\n" : "") +
                    (infRes != null && infRes.sEmailApod != null && infRes.sEmailApod.Trim() != "" ? "CORREO ELECTRÓNICO DEL APODERADO : " + infRes.sEmailApod + "" + "\r\n" : "");

                // Marks data as obtained for the professional codes.
                ObtDatosRes = true;
            }

            // Rentista block, covering codes 216 to 225 and 312.
            if (m_solvisaR.IdCalSolicitada == 216 || m_solvisaR.IdCalSolicitada == 217 || m_solvisaR.IdCalSolicitada == 218
                 || m_solvisaR.IdCalSolicitada == 219 || m_solvisaR.IdCalSolicitada == 220 || m_solvisaR.IdCalSolicitada == 221 || m_solvisaR.IdCalSolicitada == 222
                 || m_solvisaR.IdCalSolicitada == 223 || m_solvisaR.IdCalSolicitada == 224 || m_solvisaR.IdCalSolicitada == 225 || m_solvisaR.IdCalSolicitada == 312)
            {
                // The income-origin line looks up sIdRentaPerProv in PaisMaestro and prints that
                // entry's Nacionalidad field.
                datosRentista =
                    (m_extranjero != null && m_extranjero.Domicilio != null && m_extranjero.Domicilio.Trim() != "" ? "DOMICILIO : " + m_extranjero.Domicilio.Trim() + " " + (Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].IdUbigeo != null && Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].IdUbigeo != "000000" ? Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].Nombre : "") + "" + "\r\n" : "") +
                    (infRes != null && infRes.sIdRentaPerProv != null && infRes.sIdRentaPerProv.Trim() != "" ? "RENTA PERMANENTE PROVENIENTE DE : " + Globales.PaisMaestro[infRes.sIdRentaPerProv].Nacionalidad.Trim().Trim() + "" + "\r\n" : "") +
                    (infRes != null && infRes.sNombApellApod != null && infRes.sNombApellApod.Trim() != "" ? "NOMBRES Y APELLIDOS DEL APODERADO : " + infRes.sNombApellApod + "" + "\r\n" : "") +
                    (infRes != null && infRes.sEmailApod != null && infRes.sEmailApod.Trim() != "" ? "CORREO ELECTRÓNICO DEL APODERADO : " + infRes.sEmailApod + "" + "\r\n" : "");

                // Marks data as obtained for the rentista codes.
                ObtDatosRes = true;
            }

            // Guarantor block for the sixteen listed codes. It prints the agregado's identity and
            // address plus the family link stored in sVincFamcGaran.
            if (m_solvisaR.IdCalSolicitada == 197 || m_solvisaR.IdCalSolicitada == 199
                || m_solvisaR.IdCalSolicitada == 205 || m_solvisaR.IdCalSolicitada == 207
                || m_solvisaR.IdCalSolicitada == 196 || m_solvisaR.IdCalSolicitada == 204
                || m_solvisaR.IdCalSolicitada == 206 || m_solvisaR.IdCalSolicitada == 198
                || m_solvisaR.IdCalSolicitada == 310 || m_solvisaR.IdCalSolicitada == 311
                || m_solvisaR.IdCalSolicitada == 304 || m_solvisaR.IdCalSolicitada == 309
                || m_solvisaR.IdCalSolicitada == 306 || m_solvisaR.IdCalSolicitada == 307
                || m_solvisaR.IdCalSolicitada == 308 || m_solvisaR.IdCalSolicitada == 305)
            {
                // Guarantor lines use the same formatting as the student block: culture-dependent
                // short date, "IdDocumento: NumeroDoc", and the address with its district.
                datosFR1Inmig =
                    (agregado != null && agregado.NombreRazon != null && agregado.NombreRazon.Trim() != "" ? "NOMBRES Y APELLIDOS DEL GARANTE : " + agregado.NombreRazon + "" + "\r\n" : "") +
                    (agregado != null && agregado.FechaNacimiento != null ? "FECHA DE NACIMIENTO DEL GARANTE : " + Convert.ToString(((DateTime)agregado.FechaNacimiento).Date.ToShortDateString()) + "" + "\r\n" : "") +
                    (agregado != null && agregado.NumeroDoc != null && agregado.NumeroDoc.Trim() != "" ? "DOCUMENTO DE IDENTIDAD DEL GARANTE : " + agregado.IdDocumento + ": " + agregado.NumeroDoc + "" + "\r\n" : "") +
                    (agregado != null && agregado.Direccion != null && agregado.Direccion.Trim() != "" ? "DOMICILIO DEL GARANTE : " + agregado.Direccion.Trim() + " " + (Globales.UbigeoMaestro[agregado.IdUbigeo].IdUbigeo != null && Globales.UbigeoMaestro[agregado.IdUbigeo].IdUbigeo != "000000" ? Globales.UbigeoMaestro[agregado.IdUbigeo].Nombre : "") + "" + "\r\n" : "") +
                    (infRes != null && infRes.sVincFamcGaran != null && infRes.sVincFamcGaran.Trim() != "" ? "VÍNCULO CON EL GARANTE : " + infRes.sVincFamcGaran + "" + "\r\n" : "") +
                    (infRes != null && infRes.sNombApellApod != null && infRes.sNombApellApod.Trim() != "" ? "NOMBRES Y APELLIDOS DEL APODERADO : " + infRes.sNombApellApod + "" + "\r\n" : "") +
                    (infRes != null && infRes.sEmailApod != null && infRes.sEmailApod.Trim() != "" ? "CORREO ELECTRÓNICO DEL APODERADO : " + infRes.sEmailApod + "" + "\r\n" : "");

                // Marks data as obtained for the guarantor codes.
                ObtDatosRes = true;
            }

            // Artist codes 191 and 297 are handled in two blocks. This one covers individual
            // requests, and the block at 276 covers group requests.
            if (m_solvisaR.IdCalSolicitada == 191 || m_solvisaR.IdCalSolicitada == 297)
            {
                // Individual case, decided by m_solvisaR.Grupal. Company data comes from
                // m_organizacion with no validation.
                if (!m_solvisaR.Grupal)
                {
                    // The presentation date is a nullable value read through .Value after the null
                    // test and printed as a short date. Unlike the other blocks, this one also
                    // prints the representative's and proxy's identity documents and the union
                    // name.
                    datosArtista =
                    (m_organizacion != null && m_organizacion.Nombre != null && m_organizacion.Nombre.Trim() != "" ? "EMPRESA CONTRATANTE : " + m_organizacion.Nombre + "" + "\r\n" : "") +
                    (infRes != null && infRes.sRepLegEmp != null && infRes.sRepLegEmp.Trim() != "" ? "REPRESENTANTE LEGAL DE EMPRESA CONTRATANTE : " + infRes.sRepLegEmp + "" + "\r\n" : "") +
                    (m_organizacion != null && m_organizacion.Direccion != null && m_organizacion.Direccion.Trim() != "" ? "DIRECCIÓN DE LA EMPRESA CONTRATANTE : " + m_organizacion.Direccion.Trim() + " " + (Globales.UbigeoMaestro[m_organizacion.IdUbigeo].IdUbigeo != null && Globales.UbigeoMaestro[m_organizacion.IdUbigeo].IdUbigeo != "000000" ? Globales.UbigeoMaestro[m_organizacion.IdUbigeo].Nombre : "") + "" + "\r\n" : "") +
                    (infRes != null && infRes.sDNIRep != null && infRes.sDNIRep.Trim() != "" ? "DOCUMENTO DE IDENTIDAD DEL REPRESENTANTE : " + infRes.sDNIRep + "" + "\r\n" : "") +
                    (m_organizacion != null && m_organizacion.NumeroDoc != null && m_organizacion.NumeroDoc.Trim() != "" ? "RUC DE LA EMPRESA CONTRATANTE : " + m_organizacion.NumeroDoc + "" + "\r\n" : "") +
                    (infRes != null && infRes.sLugPresent != null && infRes.sLugPresent.Trim() != "" ? "LUGAR DE PRESENTACIÓN : " + infRes.sLugPresent + "" + "\r\n" : "") +
                    (infRes != null && infRes.dFechaPresent != null ? "FECHA DE PRESENTACIÓN : " + Convert.ToString((infRes.dFechaPresent).Value.Date.ToShortDateString()) + "" + "\r\n" : "") +
                    (infRes != null && infRes.sNombApellApod != null && infRes.sNombApellApod.Trim() != "" ? "NOMBRE DEL APODERADO : " + infRes.sNombApellApod + "" + "\r\n" : "") +
                    (infRes != null && infRes.sEmailApod != null && infRes.sEmailApod.Trim() != "" ? "CORREO ELECTRÓNICO DEL APODERADO : " + infRes.sEmailApod + "" + "\r\n" : "") +
                    (infRes != null && infRes.sDNIApod != null && infRes.sDNIApod.Trim() != "" ? "DOCUMENTO DE IDENTIDAD DEL APODERADO : " + infRes.sDNIApod + "" + "\r\n" : "") +
                    (infRes != null && infRes.sNombSindic != null && infRes.sNombSindic.Trim() != "" ? "NOMBRE DEL SINDICATO : " + infRes.sNombSindic+ "" + "\r\n" : "");

                    // Marks data as obtained only in the individual case. A group request falls
                    // through to the next block.
                    ObtDatosRes = true;
                }
                
            }

            // Same codes as the previous block, and only the group case runs here, so exactly one
            // of the two assigns datosArtista.
            if (m_solvisaR.IdCalSolicitada == 191 || m_solvisaR.IdCalSolicitada == 297)
            {
                if (m_solvisaR.Grupal)
                {
                    // Starts as an empty object. If infRes has no nIdEmpreExtr, this fresh object
                    // is what gets validated below.
                    Organizacion organizaEmpre = new Organizacion();

                    // The contracting-company check runs only when resolution info exists.
                    if (infRes != null)
                    {
                        if (infRes.nIdEmpreExtr != null)
                        {
                            // Group requests take the contracting company from nIdEmpreExtr in the
                            // resolution info, not from the organization on the procedure.
                            organizaEmpre = Globales.ServicioRemoto.OrganizacionLeer(Convert.ToInt32(infRes.nIdEmpreExtr));
                        }

                        // A null result from OrganizacionLeer falls to the else branch below with
                        // the same warning.
                        if (organizaEmpre != null)
                        {
                            // All four fields are required: Nombre, Direccion, NumeroDoc and
                            // IdUbigeo. Any one that is null or blank after Trim blocks the whole
                            // resolution text.
                            if (organizaEmpre.Nombre == null || organizaEmpre.Nombre.Trim() == "" || organizaEmpre.Direccion == null || organizaEmpre.Direccion.Trim() == ""
                           || organizaEmpre.NumeroDoc == null || organizaEmpre.NumeroDoc.Trim() == "" || organizaEmpre.IdUbigeo == null || organizaEmpre.IdUbigeo.Trim() == "")
                            {
                                // Warns the user to complete the company in 'Inf. Resol' and
                                // stops. datosArtista is not written and datosInterCorre is not
                                // reset.
                                MessageBox.Show("Debe ingresar los datos de la empresa contratante." + "\r\n" + "Botón 'Inf. Resol'.", "Verifique..", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                return;
                            }
                        }
                        else
                        {
                            // Covers a company lookup that returned null.
                            MessageBox.Show("Debe ingresar los datos de la empresa contratante." + "\r\n" + "Botón 'Inf. Resol'.", "Verifique..", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return;
                        }
                    }
                        
                    // The name and RUC lines skip the blank check because, when infRes is
                    // non-null, the validation above already required both. When infRes is null,
                    // every part is empty, so datosArtista becomes "" while ObtDatosRes is still
                    // set.
                    datosArtista =
                        (infRes != null ? (organizaEmpre != null ? "EMPRESA CONTRATANTE : " + organizaEmpre.Nombre + "" + "\r\n" : "") : "") +
                        (infRes != null ? (organizaEmpre != null ? "RUC DE LA EMPRESA CONTRATANTE : " + organizaEmpre.NumeroDoc + "" + "\r\n" : "") : "") +
                        (infRes != null && infRes.sRepLegEmp != null && infRes.sRepLegEmp.Trim() != "" ? "REPRESENTANTE LEGAL DE EMPRESA CONTRATANTE : " + infRes.sRepLegEmp + "" + "\r\n" : "") +
                        (infRes != null ? (organizaEmpre != null ? organizaEmpre.Direccion != null && organizaEmpre.Direccion.Trim() != "" ? "DIRECCIÓN DE LA EMPRESA CONTRATANTE : " + organizaEmpre.Direccion.Trim() + " " + (Globales.UbigeoMaestro[organizaEmpre.IdUbigeo].IdUbigeo != null && Globales.UbigeoMaestro[organizaEmpre.IdUbigeo].IdUbigeo != "000000" ? Globales.UbigeoMaestro[organizaEmpre.IdUbigeo].Nombre : "") + "" + "\r\n" : "" : "") : "") +
                        (infRes != null && infRes.sDNIRep != null && infRes.sDNIRep.Trim() != "" ? "DOCUMENTO DE IDENTIDAD DEL REPRESENTANTE : " + infRes.sDNIRep + "" + "\r\n" : "") +
                        (infRes != null && infRes.sLugPresent != null && infRes.sLugPresent.Trim() != "" ? "LUGAR DE PRESENTACIÓN : " + infRes.sLugPresent + "" + "\r\n" : "") +
                        (infRes != null && infRes.dFechaPresent != null ? "FECHA DE PRESENTACIÓN : " + Convert.ToString((infRes.dFechaPresent).Value.Date.ToShortDateString()) + "" + "\r\n" : "") +
                        (infRes != null && infRes.sNombApellApod != null && infRes.sNombApellApod.Trim() != "" ? "NOMBRE DEL APODERADO : " + infRes.sNombApellApod + "" + "\r\n" : "") +
                        (infRes != null && infRes.sEmailApod != null && infRes.sEmailApod.Trim() != "" ? "CORREO ELECTRÓNICO DEL APODERADO : " + infRes.sEmailApod + "" + "\r\n" : "") +
                        (infRes != null && infRes.sDNIApod != null && infRes.sDNIApod.Trim() != "" ? "DOCUMENTO DE IDENTIDAD DEL APODERADO : " + infRes.sDNIApod + "" + "\r\n" : "") +
                        (infRes != null && infRes.sNombSindic != null && infRes.sNombSindic.Trim() != "" ? "NOMBRE DEL SINDICATO : " + infRes.sNombSindic + "" + "\r\n" : "");

                    // Marks data as obtained for a group artist request, even when all of its
                    // parts were empty.
                    ObtDatosRes = true;
                }
            }

            // Reached only when no validation returned early. If the code matched none of the
            // lists, ObtDatosRes is still false.
            if (!ObtDatosRes)
            {
                // Only this field is reset. The other block fields keep whatever values they held
                // before the call.
                datosInterCorre = "";
            }
            
        }
        #endregion

        

    }
}
