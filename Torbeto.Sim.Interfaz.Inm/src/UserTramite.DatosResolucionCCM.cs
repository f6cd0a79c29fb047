/*
 * Fills the text fields that hold the extra data of a migratory status change resolution, one
 * block per kind of status requested. It reads the foreigner, the status change, the guarantor,
 * the per-resolution details and the organization of m_tramiteInm from the remote service. It then
 * tests the requested code of m_cambcalmig to pick which fields to write, sometimes together with
 * the previous code, the agreement flags of m_cambioCalidad and datosEdad. Each block is a run of
 * "LABEL : value\r\n" lines, and a line appears only when its value is present and not blank. If
 * no block is written, datosInterCorre gets a fallback block.
 */
using System;
using System.Windows.Forms;
using System.Web;
using System.Security.AccessControl;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Xml.Serialization;
using Torbeto.Sim.Comun;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Interfaz.Inm;
using Microsoft.Office.Interop;
using Microsoft.Office.Interop.Word;

namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class UserTramite : System.Windows.Forms.UserControl
    {

        #region Template CCM, CCV y otras

        /*=== TRATAMIENTO PARA LOS DATOS DE CCM ===*/

        private void CCM_CCV_DatosResolucion()
        {
            //Leer datos adicionales según el trámite
            this.m_extranjero = Comun.Globales.ServicioRemoto.ExtranjeroLeer(this.m_tramiteInm.IdPersona);
            // The requested and previous status codes read here decide every block built below.
            // All five reads run before the null checks that follow, so each remote call is made
            // even when the method then stops.
            m_cambcalmig = Globales.ServicioRemoto.CambioCalMigLeer(m_tramiteInm.NumeroTramite, true);
            // The guarantor is looked up by the tramite's IdGarante. Every guarantor line below
            // tests this object for null before reading any member, so a missing guarantor just
            // drops those lines from the block.
            Agregado m_garanteTramite = Comun.Globales.ServicioRemoto.AgregadoLeer(this.m_tramiteInm.IdGarante);
            // Per-resolution details (stay, legal representative, post, colegiatura, kinship and
            // more) for the tramite number. A null result removes only the lines that depend on
            // it, except that the religious branch then also skips its congregation check.
            InforPersResol m_datosInfoPerResol = Comun.Globales.ServicioRemoto.LeerIndivInfPerRes(m_tramiteInm.NumeroTramite);
            // Depending on the branch, the organization supplies the study centre, the workplace,
            // the company or the plain NOMBRE and DIRECCIÓN lines. A null result drops those lines
            // but does not stop the method.
            this.m_organizacion = Comun.Globales.ServicioRemoto.OrganizacionLeer(Convert.ToInt32(m_tramiteInm.IdOrganizacion));
            // Every branch that writes a block sets this to true. If it is still false after all
            // branches, the last part fills datosInterCorre instead. The branches are separate
            // ifs, not else-ifs, so several may run for one status change, each writing only its
            // own field.
            bool flagVacio = false;

            // After this check m_extranjero is non-null for the rest of the method.
            if (m_extranjero == null)
            {
                MessageBox.Show("Registre nuevamente al extranjero", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Nothing has been written yet, so every output field keeps the value it held
                // before this call.
                return;
            }
            // Same early exit when the status change is missing, because every branch below reads
            // its codes; the output fields again keep their earlier values.
            if (m_cambcalmig == null)
            {
                MessageBox.Show("Registre la calidad migratoria. Botón 'Grabar'", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            //CCM / CCV ESTUDIANTE
            if (m_cambcalmig.IdCalSolicitada == 97 || m_cambcalmig.IdCalSolicitada == 243 || m_cambcalmig.IdCalSolicitada == 244 || m_cambcalmig.IdCalSolicitada == 263
                || m_cambcalmig.IdCalSolicitada == 264 || m_cambcalmig.IdCalSolicitada == 265 || m_cambcalmig.IdCalSolicitada == 290 || m_cambcalmig.IdCalSolicitada == 298)
            {
                // Study block for the eight requested codes listed above. Each segment has the
                // same shape: a null parent or a null or blank value gives "", and anything else
                // gives the label, the value and "\r\n". Address lines add a space and the name of
                // the UbigeoMaestro entry for the stored ubigeo id. That name is dropped when the
                // entry's IdUbigeo is null or "000000". Example: Domicilio " X " with entry name N
                // gives "DOMICILIO : X N\r\n"; if the name is dropped, the line keeps a trailing
                // space before the break.
                centrEstud = ((m_datosInfoPerResol != null) ? (((m_datosInfoPerResol.sTiempPerman != null) && (m_datosInfoPerResol.sTiempPerman.Trim() != "")) ? "TIEMPO DE PERMANENCIA : " + m_datosInfoPerResol.sTiempPerman + "\r\n" : "") : "")
                            + ((m_extranjero != null) ? (((m_extranjero.Domicilio != null) && (m_extranjero.Domicilio.Trim() != "")) ? "DOMICILIO : " + m_extranjero.Domicilio.Trim() + " " + ((Comun.Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].IdUbigeo != null) && (Comun.Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].IdUbigeo != "000000") ? Comun.Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].Nombre : "") + "\r\n" : "") : "")
                            + ((m_tramiteInm.IdDocSalida == "OIN") ? "INTERPOL : " + m_tramiteInm.NroDocSalida + "  de  fecha  " + Convert.ToString(m_tramiteInm.FechaDocSalida.Value.Date.ToShortDateString()) + "\r\n" : "")
                            + ((m_extranjero != null) ? (((m_extranjero.Email != null) && (m_extranjero.Email.Trim() != "")) ? "CORREO ELECTRÓNICO DEL BENEFICIARIO : " + m_extranjero.Email + "\r\n" : "") : "")
                            + ((m_organizacion != null) ? (((m_organizacion.Nombre != null) && (m_organizacion.Nombre.Trim() != "")) ? "CENTRO DE ESTUDIOS : " + m_organizacion.Nombre + "\r\n" : "") : "")
                            + ((m_garanteTramite != null) ? (((m_garanteTramite.NombreRazon != null) && (m_garanteTramite.NombreRazon.Trim() != "")) ? "NOMBRES Y APELLIDOS DEL GARANTE : " + m_garanteTramite.NombreRazon + "\r\n" : "") : "")
                            + ((m_garanteTramite != null) ? ((m_garanteTramite.FechaNacimiento.HasValue) ? "FECHA DE NACIMIENTO DEL GARANTE : " + Convert.ToString(m_garanteTramite.FechaNacimiento.Value.Date.ToShortDateString()) + "\r\n" : "") : "")
                            + ((m_garanteTramite != null) ? ((m_garanteTramite.IdNacionalidad != null) && (m_garanteTramite.IdNacionalidad.Trim() != "") ? "NACIONALIDAD DEL GARANTE : " + Comun.Globales.PaisMaestro[m_garanteTramite.IdNacionalidad].Nacionalidad.Trim().Trim() + "\r\n" : "") : "")
                            + ((m_garanteTramite != null) ? ((m_garanteTramite.NumeroDoc != null) && (m_garanteTramite.NumeroDoc.Trim() != "") ? "DOCUMENTO DE IDENTIDAD DEL GARANTE : " + m_garanteTramite.IdDocumento + ": " + m_garanteTramite.NumeroDoc + "\r\n" : "") : "")
                            + ((m_garanteTramite != null) ? ((m_garanteTramite.Direccion != null) && (m_garanteTramite.Direccion.Trim() != "") ? "DOMICILIO DEL GARANTE : " + m_garanteTramite.Direccion.Trim() + " " + ((Comun.Globales.UbigeoMaestro[m_garanteTramite.IdUbigeo].IdUbigeo != null) && (Comun.Globales.UbigeoMaestro[m_garanteTramite.IdUbigeo].IdUbigeo != "000000") ? Comun.Globales.UbigeoMaestro[m_garanteTramite.IdUbigeo].Nombre : "") + "\r\n" : "") : "");
                // This is set even when every segment came out empty. For example, a student with
                // no stay, address, email, organization or guarantor ends with centrEstud == ""
                // and still skips the fallback. No other branch tests these codes without a gate,
                // so a study tramite never reaches the fallback.
                flagVacio = true;
            }

            //CCV FAMILIAR CONYUGE
            if (m_cambcalmig.IdCalSolicitada == 58 || m_cambcalmig.IdCalSolicitada == 245 || m_cambcalmig.IdCalSolicitada == 246 || m_cambcalmig.IdCalSolicitada == 247
                || m_cambcalmig.IdCalSolicitada == 266 || m_cambcalmig.IdCalSolicitada == 267 || m_cambcalmig.IdCalSolicitada == 292 || m_cambcalmig.IdCalSolicitada == 300)
            {
                // The spouse block is built only when neither the Mercosur nor the Argentina flag
                // is set on m_cambioCalidad, a field this method reads but does not load. With
                // either flag set, the codes 58, 245 and the rest write nothing here.
                if (!m_cambioCalidad.AcuerdoMercoSur && !m_cambioCalidad.ConvenioArgentina)
                {
                    // Workplace block. It lists the beneficiary's address, the INTERPOL note and
                    // the email, then the organization's name, RUC (its NumeroDoc) and address,
                    // then the representative, post and contract term from the per-resolution
                    // data. FechaDocSalida must hold a value whenever IdDocSalida is "OIN",
                    // because its Value is read directly for the date.
                    centrTrabajo = ((m_extranjero != null) ? (((m_extranjero.Domicilio != null) && (m_extranjero.Domicilio.Trim() != "")) ? "DOMICILIO : " + m_extranjero.Domicilio.Trim() + " " + ((Comun.Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].IdUbigeo != null) && (Comun.Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].IdUbigeo != "000000") ? Comun.Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].Nombre : "") + "\r\n" : "") : "")
                            + ((m_tramiteInm.IdDocSalida == "OIN") ? "INTERPOL : " + m_tramiteInm.NroDocSalida + "  de  fecha  " + Convert.ToString(m_tramiteInm.FechaDocSalida.Value.Date.ToShortDateString()) + "\r\n" : "")
                            + ((m_extranjero != null) ? (((m_extranjero.Email != null) && (m_extranjero.Email.Trim() != "")) ? "CORREO ELECTRÓNICO DEL BENEFICIARIO : " + m_extranjero.Email + "\r\n" : "") : "")
                            + ((m_organizacion != null) ? ((m_organizacion.Nombre != null) && (m_organizacion.Nombre.Trim() != "") ? "CENTRO DE TRABAJO : " + m_organizacion.Nombre + "\r\n" : "") : "")
                            + ((m_organizacion != null) ? ((m_organizacion.NumeroDoc != null) && (m_organizacion.NumeroDoc.Trim() != "") ? "RUC : " + m_organizacion.NumeroDoc + "\r\n" : "") : "")
                            + ((m_organizacion != null) ? ((m_organizacion.Direccion != null) && (m_organizacion.Direccion.Trim() != "") ? "DIRECCIÓN DEL CENTRO DE TRABAJO : " + m_organizacion.Direccion.Trim() + " " + ((Comun.Globales.UbigeoMaestro[m_organizacion.IdUbigeo].IdUbigeo != null) && (Comun.Globales.UbigeoMaestro[m_organizacion.IdUbigeo].IdUbigeo != "000000") ? Comun.Globales.UbigeoMaestro[m_organizacion.IdUbigeo].Nombre : "") + "\r\n" : "") : "")
                            + ((m_datosInfoPerResol != null) ? ((m_datosInfoPerResol.sRepLegEmp != null) && (m_datosInfoPerResol.sRepLegEmp.Trim() != "") ? "REPRESENTANTE LEGAL DE LA EMPRESA : " + m_datosInfoPerResol.sRepLegEmp + "\r\n" : "") : "")
                            + ((m_datosInfoPerResol != null) ? ((m_datosInfoPerResol.sCargoBenef != null) && (m_datosInfoPerResol.sCargoBenef.Trim() != "") ? "CARGO DEL BENEFICIARIO : " + m_datosInfoPerResol.sCargoBenef + "\r\n" : "") : "")
                            + ((m_datosInfoPerResol != null) ? ((m_datosInfoPerResol.sPlazContrTrab != null) && (m_datosInfoPerResol.sPlazContrTrab.Trim() != "") ? "PLAZO DEL CONTRATO DE TRABAJO : " + m_datosInfoPerResol.sPlazContrTrab + "\r\n" : "") : "")
                            ;
                    // This is set inside the agreement test, so a spouse tramite under an
                    // agreement can still reach the fallback if no other branch matches its codes.
                    flagVacio = true;
                }
            }

            //CCV FAMILIAR / RELIGIOSOS
            if (m_cambcalmig.IdCalSolicitada == 256 || m_cambcalmig.IdCalSolicitada == 257 || m_cambcalmig.IdCalSolicitada == 258 || m_cambcalmig.IdCalSolicitada == 259
                || m_cambcalmig.IdCalSolicitada == 260 || m_cambcalmig.IdCalSolicitada == 261 || m_cambcalmig.IdCalSolicitada == 262 || m_cambcalmig.IdCalSolicitada == 238
                || m_cambcalmig.IdCalSolicitada == 239 || m_cambcalmig.IdCalSolicitada == 240 || m_cambcalmig.IdCalSolicitada == 241 || m_cambcalmig.IdCalSolicitada == 242
                || m_cambcalmig.IdCalSolicitada == 299)
            {
                // Starts as a new Organizacion rather than null. When the national congregation
                // name is blank, no lookup is made and the address check below runs against this
                // fresh object.
                Organizacion m_congAeEx = new Organizacion();
                // With no per-resolution data, the whole congregation check is skipped and the
                // DIRECCIÓN line below reads the fresh object built above.
                if (m_datosInfoPerResol != null)
                {
                    // The lookup depends on the congregation name, not on nIdCongAsoNac. The name
                    // is compared untrimmed, so a value of only spaces still triggers the lookup.
                    if (m_datosInfoPerResol.sCongAsoNac != null && m_datosInfoPerResol.sCongAsoNac != "")
                    {
                        // The result replaces the fresh object. The check below handles a null
                        // result as well as a missing address.
                        m_congAeEx = Comun.Globales.ServicioRemoto.OrganizacionLeer(Convert.ToInt32(m_datosInfoPerResol.nIdCongAsoNac));
                    }

                    // A missing congregation, or one without an address, ends the method before
                    // centrReligion is written, so that field keeps its earlier value and
                    // flagVacio is never used.
                    if (m_congAeEx == null || m_congAeEx.Direccion == null || m_congAeEx.Direccion.Trim() == "")
                    {
                        MessageBox.Show("Debe ingresar los datos de la congregación. Botón 'Inf. Resol'.", "Verifique..", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }

                // Religious block: INTERPOL note, stay, email, foreign and national congregation
                // names, representative, then the congregation's address with its ubigeo name.
                // Unlike most blocks, it has no line for the beneficiary's own address.
                centrReligion = ((m_tramiteInm.IdDocSalida == "OIN") ? "INTERPOL : " + m_tramiteInm.NroDocSalida + "  de  fecha  " + Convert.ToString(m_tramiteInm.FechaDocSalida.Value.Date.ToShortDateString()) + "\r\n" : "")
                            + ((m_datosInfoPerResol != null) ? ((m_datosInfoPerResol.sTiempPerman != null) && (m_datosInfoPerResol.sTiempPerman.Trim() != "") ? "TIEMPO DE PERMANENCIA : " + m_datosInfoPerResol.sTiempPerman + "\r\n" : "") : "")
                            + ((m_extranjero != null) ? ((m_extranjero.Email != null) && (m_extranjero.Email.Trim() != "")
                            ? "CORREO ELECTRÓNICO DEL BENEFICIARIO : " + m_extranjero.Email + "\r\n" : "") : "")
                            + ((m_datosInfoPerResol != null) ? ((m_datosInfoPerResol.sCongAsoExt != null) && (m_datosInfoPerResol.sCongAsoExt.Trim() != "") ?
                            "CONGREGACIÓN O ASOCIACIÓN EXTRANJERA : " + m_datosInfoPerResol.sCongAsoExt + "\r\n" : "") : "")
                            + ((m_datosInfoPerResol != null) ? ((m_datosInfoPerResol.sCongAsoNac != null) && (m_datosInfoPerResol.sCongAsoNac.Trim() != "") ? "CONGREGACIÓN O AUT. ECLESIÁSTICA O ASOC. RELIGIOSA NACIONAL : " + m_datosInfoPerResol.sCongAsoNac + "\r\n" : "") : "")
                            + ((m_datosInfoPerResol != null) ? ((m_datosInfoPerResol.sRepLegEmp != null) && (m_datosInfoPerResol.sRepLegEmp.Trim() != "") ? "REPRESENTANTE LEGAL : " + m_datosInfoPerResol.sRepLegEmp + "\r\n" : "") : "")
                            + ((m_congAeEx != null) ? ((m_congAeEx.Direccion != null) && (m_congAeEx.Direccion.Trim() != "") ? "DIRECCIÓN : " + m_congAeEx.Direccion.Trim() + " " + ((Comun.Globales.UbigeoMaestro[m_congAeEx.IdUbigeo].IdUbigeo != null) && (Comun.Globales.UbigeoMaestro[m_congAeEx.IdUbigeo].IdUbigeo != "000000") ? Comun.Globales.UbigeoMaestro[m_congAeEx.IdUbigeo].Nombre : "") + "\r\n" : "") : "");
                // Reached only when the congregation check passed or when there was no
                // per-resolution data at all.
                flagVacio = true;
            }

            //CCV PROFESIONAL
            if (m_cambcalmig.IdCalSolicitada == 253 || m_cambcalmig.IdCalSolicitada == 254 || m_cambcalmig.IdCalSolicitada == 269 || m_cambcalmig.IdCalSolicitada == 270
                || m_cambcalmig.IdCalSolicitada == 271 || m_cambcalmig.IdCalSolicitada == 272)
            {
                // Professional block. PROFESIÓN passes the trimmed ProfesionMaestro description
                // through FirstCharUpper and trims the result. The COLEGIATURA segment has no
                // break of its own and relies on the closing "\r\n". With colegiatura "123" the
                // block ends "COLEGIATURA : 123\r\n". Without it, the block ends with the
                // profession line's break plus one more, which leaves a blank line.
                datosProfesional = ((m_extranjero != null) ? (((m_extranjero.Domicilio != null) && (m_extranjero.Domicilio.Trim() != "")) ? "DOMICILIO : " + m_extranjero.Domicilio.Trim() + " " + ((Comun.Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].IdUbigeo != null) && (Comun.Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].IdUbigeo != "000000") ? Comun.Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].Nombre : "") + "\r\n" : "") : "")
                                + ((m_tramiteInm.IdDocSalida == "OIN") ? "INTERPOL : " + m_tramiteInm.NroDocSalida + "  de  fecha  " + Convert.ToString(m_tramiteInm.FechaDocSalida.Value.Date.ToShortDateString()) + "\r\n" : "")
                                + ((m_extranjero != null) ? ((m_extranjero.Email != null) && (m_extranjero.Email.Trim() != "") ? "CORREO ELECTRÓNICO DEL BENEFICIARIO : " + m_extranjero.Email + "\r\n" : "") : "")
                                + ((m_extranjero != null) ? ((m_extranjero.IdProfesion != null) && (m_extranjero.IdProfesion.Trim() != "") ? "PROFESIÓN : " + FirstCharUpper((Comun.Globales.ProfesionMaestro[((m_extranjero.IdProfesion))].Descripcion.Trim())).Trim() + "\r\n" : "") : "")
                                + ((m_datosInfoPerResol != null) ? ((m_datosInfoPerResol.sColegiatura != null) && (m_datosInfoPerResol.sColegiatura.Trim() != "") ? "COLEGIATURA : " + m_datosInfoPerResol.sColegiatura : "") : "")
                                + "\r\n";
                // Set whether or not any line was produced. A professional block with every value
                // missing is just "\r\n".
                flagVacio = true;
            }

            //CCV RENTISTA
            if (m_cambcalmig.IdCalSolicitada == 216 || m_cambcalmig.IdCalSolicitada == 217 || m_cambcalmig.IdCalSolicitada == 218 || m_cambcalmig.IdCalSolicitada == 219
                || m_cambcalmig.IdCalSolicitada == 220 || m_cambcalmig.IdCalSolicitada == 221 || m_cambcalmig.IdCalSolicitada == 222 || m_cambcalmig.IdCalSolicitada == 223
                || m_cambcalmig.IdCalSolicitada == 224 || m_cambcalmig.IdCalSolicitada == 225 || m_cambcalmig.IdCalSolicitada == 312)
            {
                // Rentista block: address, INTERPOL note, email, and the origin of the permanent
                // income, shown as the Nacionalidad text of the PaisMaestro entry keyed by
                // sIdRentaPerProv. The outer parentheses apply Trim to the whole labelled string,
                // so only the outer spaces of label plus value are removed.
                datosRentista = ((m_extranjero != null) ? (((m_extranjero.Domicilio != null) && (m_extranjero.Domicilio.Trim() != "")) ? "DOMICILIO : " + m_extranjero.Domicilio.Trim() + " " + ((Comun.Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].IdUbigeo != null) && (Comun.Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].IdUbigeo != "000000") ? Comun.Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].Nombre : "") + "\r\n" : "") : "")
                                + ((m_tramiteInm.IdDocSalida == "OIN") ? "INTERPOL : " + m_tramiteInm.NroDocSalida + "  de  fecha  " + Convert.ToString(m_tramiteInm.FechaDocSalida.Value.Date.ToShortDateString()) + "\r\n" : "")
                                + ((m_extranjero != null) ? ((m_extranjero.Email != null) && (m_extranjero.Email.Trim() != "") ? "CORREO ELECTRÓNICO DEL BENEFICIARIO : " + m_extranjero.Email + "\r\n" : "") : "")
                                + ((m_datosInfoPerResol != null) ? ((m_datosInfoPerResol.sIdRentaPerProv != null) && (m_datosInfoPerResol.sIdRentaPerProv.Trim() != "") ? ("RENTA PERMANENTE PROVENIENTE DE : " + Comun.Globales.PaisMaestro[m_datosInfoPerResol.sIdRentaPerProv].Nacionalidad.Trim()).Trim() + "\r\n" : "") : "")
                                ;
                // If there is no per-resolution data or sIdRentaPerProv is blank, only the income
                // line is dropped. The PaisMaestro lookup runs only for a non-blank id.
                flagVacio = true;
            }

            //CCV INVERSIONISTA
            if (m_cambcalmig.IdCalSolicitada == 268 || m_cambcalmig.IdCalSolicitada == 248 || m_cambcalmig.IdCalSolicitada == 249 || m_cambcalmig.IdCalSolicitada == 250
                || m_cambcalmig.IdCalSolicitada == 251 || m_cambcalmig.IdCalSolicitada == 252 || m_cambcalmig.IdCalSolicitada == 302)
            {
                // Investor block for the seven listed codes: address, INTERPOL note (this one
                // trims NroDocSalida), email, company name and address, legal representative, and
                // the share percentage printed as stored text from the per-resolution data.
                datosInversionista = ((m_extranjero != null) ? (((m_extranjero.Domicilio != null) && (m_extranjero.Domicilio.Trim() != "")) ? "DOMICILIO : " + m_extranjero.Domicilio.Trim() + " " + ((Comun.Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].IdUbigeo != null) && (Comun.Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].IdUbigeo != "000000") ? Comun.Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].Nombre : "") + "\r\n" : "") : "")
                                + ((m_tramiteInm.IdDocSalida == "OIN") ? "INTERPOL : " + m_tramiteInm.NroDocSalida.Trim() + "  de  fecha  " + Convert.ToString(m_tramiteInm.FechaDocSalida.Value.Date.ToShortDateString()) + "\r\n" : "")
                                + ((m_extranjero != null) ? ((m_extranjero.Email != null) && (m_extranjero.Email.Trim() != "") ? "CORREO ELECTRÓNICO DEL BENEFICIARIO : " + m_extranjero.Email + "\r\n" : "") : "")
                                + ((m_organizacion != null) ? ((m_organizacion.Nombre != null) && (m_organizacion.Nombre.Trim() != "") ? "EMPRESA : " + m_organizacion.Nombre + "\r\n" : "") : "")
                                + ((m_organizacion != null) ? ((m_organizacion.Direccion != null) && (m_organizacion.Direccion.Trim() != "") ? "DIRECCIÓN DE LA EMPRESA : " + m_organizacion.Direccion.Trim() + " " + ((Comun.Globales.UbigeoMaestro[m_organizacion.IdUbigeo].IdUbigeo != null) && (Comun.Globales.UbigeoMaestro[m_organizacion.IdUbigeo].IdUbigeo != "000000") ? Comun.Globales.UbigeoMaestro[m_organizacion.IdUbigeo].Nombre : "") + "\r\n" : "") : "")
                                + ((m_datosInfoPerResol != null) ? ((m_datosInfoPerResol.sRepLegEmp != null) && (m_datosInfoPerResol.sRepLegEmp.Trim() != "") ? "REPRESENTANTE LEGAL DE LA EMPRESA : " + m_datosInfoPerResol.sRepLegEmp + "\r\n" : "") : "")
                                + ((m_datosInfoPerResol != null) ? ((m_datosInfoPerResol.sPorcenAccio != null) && (m_datosInfoPerResol.sPorcenAccio.Trim() != "") ? "PORCENTAJE DE ACCIONES : " + m_datosInfoPerResol.sPorcenAccio + "\r\n" : "") : "")
                                ;
                flagVacio = true;
            }

            //CCV RELACIÓN DE TRABAJO DESIGNADO
            if (m_cambcalmig.IdCalSolicitada == 228 || m_cambcalmig.IdCalSolicitada == 229 || m_cambcalmig.IdCalSolicitada == 230 || m_cambcalmig.IdCalSolicitada == 231
                || m_cambcalmig.IdCalSolicitada == 232 || m_cambcalmig.IdCalSolicitada == 233 || m_cambcalmig.IdCalSolicitada == 293 || m_cambcalmig.IdCalSolicitada == 296)
            {
                // Designated-work block, with no INTERPOL line. It holds the beneficiary's
                // address, email and profession or speciality, then the activity and place of
                // service and the contract date and term. After that come the Peruvian contracting
                // company's name, address, RUC and representative, and finally the foreign
                // company.
                datosTrabDesig = ((m_extranjero != null) ? (((m_extranjero.Domicilio != null) && (m_extranjero.Domicilio.Trim() != "")) ? "DOMICILIO : " + m_extranjero.Domicilio.Trim() + " " + ((Comun.Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].IdUbigeo != null) && (Comun.Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].IdUbigeo != "000000") ? Comun.Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].Nombre : "") + "\r\n" : "") : "")
                                + ((m_extranjero != null) ? ((m_extranjero.Email != null) && (m_extranjero.Email.Trim() != "") ? "CORREO ELECTRÓNICO DEL BENEFICIARIO : " + m_extranjero.Email + "\r\n" : "") : "")
                                + ((m_extranjero != null) ? ((m_extranjero.IdProfesion != null) && (m_extranjero.IdProfesion.Trim() != "") ? "PROFESIÓN / ESPECIALIDAD : " + FirstCharUpper((Comun.Globales.ProfesionMaestro[((m_extranjero.IdProfesion))].Descripcion.Trim())).Trim() + "\r\n" : "") : "")
                                + ((m_datosInfoPerResol != null) ? ((m_datosInfoPerResol.sTipActiLugServ != null) && (m_datosInfoPerResol.sTipActiLugServ.Trim() != "") ? "TIPO DE ACTIVIDAD Y LUGAR DE SERVICIO : " + m_datosInfoPerResol.sTipActiLugServ + "\r\n" : "") : "")
                                + ((m_datosInfoPerResol != null) ? ((m_datosInfoPerResol.sFechPlazVigCont != null) && (m_datosInfoPerResol.sFechPlazVigCont.Trim() != "") ? "FECHA Y PLAZO DE VIGENCIA DEL CONTRATO : " + m_datosInfoPerResol.sFechPlazVigCont + "\r\n" : "") : "")
                                + ((m_organizacion != null) ? ((m_organizacion.Nombre != null) && (m_organizacion.Nombre.Trim() != "") ? "EMPRESA PERUANA CONTRATANTE : " + m_organizacion.Nombre + "\r\n" : "") : "")
                                + ((m_organizacion != null) ? ((m_organizacion.Direccion != null) && (m_organizacion.Direccion.Trim() != "") ? "DIRECCIÓN DE LA EMPRESA PERUANA : " + m_organizacion.Direccion.Trim() + " " + ((Comun.Globales.UbigeoMaestro[m_organizacion.IdUbigeo].IdUbigeo != null) && (Comun.Globales.UbigeoMaestro[m_organizacion.IdUbigeo].IdUbigeo != "000000") ? Comun.Globales.UbigeoMaestro[m_organizacion.IdUbigeo].Nombre : "") + "\r\n" : "") : "")
                                + ((m_organizacion != null) ? ((m_organizacion.NumeroDoc != null) && (m_organizacion.NumeroDoc.Trim() != "") ? "RUC DE EMPRESA PERUANA CONTRATANTE : " + m_organizacion.NumeroDoc + "\r\n" : "") : "")
                                + ((m_datosInfoPerResol != null) ? ((m_datosInfoPerResol.sRepLegEmp != null) && (m_datosInfoPerResol.sRepLegEmp.Trim() != "") ? "NOMBRES Y APELLIDOS DEL REPRESENTANTE LEGAL DE EMPRESA PERUANA CONTRATANTE : " + m_datosInfoPerResol.sRepLegEmp + "\r\n" : "") : "")
                                + ((m_datosInfoPerResol != null) ? ((m_datosInfoPerResol.sEmpreExtr != null) && (m_datosInfoPerResol.sEmpreExtr.Trim() != "") ? "EMPRESA EXTRANJERA : " + m_datosInfoPerResol.sEmpreExtr + "\r\n" : "") : "")
                                ;
                // No other branch tests these requested codes and this one has no gate, so a
                // designated-work tramite never reaches the fallback.
                flagVacio = true;
            }

            //(Normatividad Antigua) De CCV Familiar Cónyuge a Prorroga de CCV Familiar Cónyuge
            if (m_cambcalmig.IdCalAnterior == 58 && m_cambcalmig.IdCalSolicitada == 209 || (m_cambcalmig.IdCalAnterior == 58 && m_cambcalmig.IdCalSolicitada == 313)
                || (m_cambcalmig.IdCalAnterior == 245 && m_cambcalmig.IdCalSolicitada == 209 || (m_cambcalmig.IdCalAnterior == 245 && m_cambcalmig.IdCalSolicitada == 313))
                || (m_cambcalmig.IdCalAnterior == 246 && m_cambcalmig.IdCalSolicitada == 209 || (m_cambcalmig.IdCalAnterior == 246 && m_cambcalmig.IdCalSolicitada == 313))
                || (m_cambcalmig.IdCalAnterior == 247 && m_cambcalmig.IdCalSolicitada == 209 || (m_cambcalmig.IdCalAnterior == 247 && m_cambcalmig.IdCalSolicitada == 313))
                || (m_cambcalmig.IdCalAnterior == 266 && m_cambcalmig.IdCalSolicitada == 209 || (m_cambcalmig.IdCalAnterior == 266 && m_cambcalmig.IdCalSolicitada == 313))
                || (m_cambcalmig.IdCalAnterior == 267 && m_cambcalmig.IdCalSolicitada == 209 || (m_cambcalmig.IdCalAnterior == 267 && m_cambcalmig.IdCalSolicitada == 313))
                || (m_cambcalmig.IdCalAnterior == 292 && m_cambcalmig.IdCalSolicitada == 209 || (m_cambcalmig.IdCalAnterior == 292 && m_cambcalmig.IdCalSolicitada == 313))
                || (m_cambcalmig.IdCalAnterior == 300 && m_cambcalmig.IdCalSolicitada == 209 || (m_cambcalmig.IdCalAnterior == 300 && m_cambcalmig.IdCalSolicitada == 313))
            )
            {
                // Spouse extension under the older rules: previous code 58, 245, 246, 247, 266,
                // 267, 292 or 300, requested 209 or 313. In the test above each && pair binds
                // before the ||, so every clause is one previous/requested pair. Without either
                // agreement flag on m_cambioCalidad this writes datosTrabInmig. With one set,
                // nothing is written here and the next branch may take over.
                if (!m_cambioCalidad.AcuerdoMercoSur && !m_cambioCalidad.ConvenioArgentina)
                {
                    // The lines are: address, INTERPOL note, email, the organization as the
                    // company the 10 UIT come from together with its RUC and address, and the
                    // beneficiary's post.
                    datosTrabInmig = ((m_extranjero != null) ? (((m_extranjero.Domicilio != null) && (m_extranjero.Domicilio.Trim() != "")) ? "DOMICILIO : " + m_extranjero.Domicilio.Trim() + " " + ((Comun.Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].IdUbigeo != null) && (Comun.Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].IdUbigeo != "000000") ? Comun.Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].Nombre : "") + "\r\n" : "") : "")
                    + ((m_tramiteInm.IdDocSalida == "OIN") ? "INTERPOL : " + m_tramiteInm.NroDocSalida + "  de  fecha  " + Convert.ToString(m_tramiteInm.FechaDocSalida.Value.Date.ToShortDateString()) + "\r\n" : "")
                    + ((m_extranjero != null) ? ((m_extranjero.Email != null) && (m_extranjero.Email.Trim() != "") ? "CORREO ELECTRÓNICO DEL BENEFICIARIO : " + m_extranjero.Email + "\r\n" : "") : "")
                    + ((m_organizacion != null) ? ((m_organizacion.Nombre != null) && (m_organizacion.Nombre.Trim() != "") ? "EMPRESA DE DONDE PROVIENE LAS 10 UIT : " + m_organizacion.Nombre + "\r\n" : "") : "")
                    + ((m_organizacion != null) ? ((m_organizacion.NumeroDoc != null) && (m_organizacion.NumeroDoc.Trim() != "") ? "RUC : " + m_organizacion.NumeroDoc + "\r\n" : "") : "")
                    + ((m_organizacion != null) ? ((m_organizacion.Direccion != null) && (m_organizacion.Direccion.Trim() != "") ? "DIRECCIÓN DEL CENTRO DE TRABAJO : " + m_organizacion.Direccion.Trim() + " " + ((Comun.Globales.UbigeoMaestro[m_organizacion.IdUbigeo].IdUbigeo != null) && (Comun.Globales.UbigeoMaestro[m_organizacion.IdUbigeo].IdUbigeo != "000000") ? Comun.Globales.UbigeoMaestro[m_organizacion.IdUbigeo].Nombre : "") + "\r\n" : "") : "")
                    + ((m_datosInfoPerResol != null) ? ((m_datosInfoPerResol.sCargoBenef != null) && (m_datosInfoPerResol.sCargoBenef.Trim() != "") ? "CARGO DEL BENEFICIARIO : " + m_datosInfoPerResol.sCargoBenef + "\r\n" : "") : "");
                    // Under an agreement, none of these pairs writes here. Only 58 or 300 to 209
                    // are then picked up by the next branch; pairs such as 245 to 209 fall through
                    // to the fallback unless another branch matched.
                    flagVacio = true;
                }
            }

            // Agreement counterpart for spouse codes 58 and 300. The pair to 209 matches on its
            // own, while the pairs to 314 or 315 also need ConvAcueVencIndef. Example: 58 to 314
            // with ConvAcueVencIndef false fails here, and 314 is not in the older-rules list
            // either, so neither branch writes datosTrabInmig.
            if (m_cambcalmig.IdCalAnterior == 58 && m_cambcalmig.IdCalSolicitada == 209 || (m_cambcalmig.IdCalAnterior == 58 && m_cambcalmig.IdCalSolicitada == 314 && m_cambcalmig.ConvAcueVencIndef)
                || (m_cambcalmig.IdCalAnterior == 58 && m_cambcalmig.IdCalSolicitada == 315 && m_cambcalmig.ConvAcueVencIndef)
                || (m_cambcalmig.IdCalAnterior == 300 && m_cambcalmig.IdCalSolicitada == 209 || (m_cambcalmig.IdCalAnterior == 300 && m_cambcalmig.IdCalSolicitada == 314 && m_cambcalmig.ConvAcueVencIndef)
                    || (m_cambcalmig.IdCalAnterior == 300 && m_cambcalmig.IdCalSolicitada == 315 && m_cambcalmig.ConvAcueVencIndef))
            )
            {
                // This runs only with an agreement flag set, the exact opposite of the gate in the
                // branch above. For 58 to 209 or 300 to 209, exactly one of the two branches
                // writes datosTrabInmig.
                if (m_cambioCalidad.AcuerdoMercoSur || m_cambioCalidad.ConvenioArgentina)
                {
                    // Agreement version: address, email and the lawful means of living, with no
                    // INTERPOL or workplace lines. sMedVidLic is tested for null and blank in two
                    // nested steps, which gives the same result as the single test used elsewhere.
                    datosTrabInmig = ((m_extranjero != null) ? (((m_extranjero.Domicilio != null) && (m_extranjero.Domicilio.Trim() != "")) ? "DOMICILIO : " + m_extranjero.Domicilio.Trim() + " " + ((Comun.Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].IdUbigeo != null) && (Comun.Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].IdUbigeo != "000000") ? Comun.Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].Nombre : "") + "\r\n" : "") : "")
                    + ((m_extranjero != null) ? ((m_extranjero.Email != null) && (m_extranjero.Email.Trim() != "") ? "CORREO ELECTRÓNICO DEL BENEFICIARIO : " + m_extranjero.Email + "\r\n" : "") : "")
                    + ((m_datosInfoPerResol != null) ? ((m_datosInfoPerResol.sMedVidLic != null) ? ((m_datosInfoPerResol.sMedVidLic.Trim() != "") ? "MEDIO DE VIDA LÍCITA : " + m_datosInfoPerResol.sMedVidLic + "\r\n" : "") : "") : "");
                    flagVacio = true;
                }
            }

            //CCV Profesional Independiente a IPA-EXT-10UIT (254 A 209) o IPA-EXT-SUEL MIN (254 A 313)
            if ((m_cambcalmig.IdCalAnterior == 254 && m_cambcalmig.IdCalSolicitada == 209) || (m_cambcalmig.IdCalAnterior == 254 && m_cambcalmig.IdCalSolicitada == 313))
            {
                // Independent professional (previous 254) moving to 209 or 313, with no agreement
                // gate. It uses the same lines as the professional block and writes them to
                // datosIpaPROFInmig. The COLEGIATURA segment again relies on the closing "\r\n"
                // for its line break.
                datosIpaPROFInmig = ((m_extranjero != null) ? (((m_extranjero.Domicilio != null) && (m_extranjero.Domicilio.Trim() != "")) ? "DOMICILIO : " + m_extranjero.Domicilio.Trim() + " " + ((Comun.Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].IdUbigeo != null) && (Comun.Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].IdUbigeo != "000000") ? Comun.Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].Nombre : "") + "\r\n" : "") : "")
                + ((m_tramiteInm.IdDocSalida == "OIN") ? "INTERPOL : " + m_tramiteInm.NroDocSalida + "  de  fecha  " + Convert.ToString(m_tramiteInm.FechaDocSalida.Value.Date.ToShortDateString()) + "\r\n" : "")
                + ((m_extranjero != null) ? ((m_extranjero.Email != null) && (m_extranjero.Email.Trim() != "") ? "CORREO ELECTRÓNICO DEL BENEFICIARIO : " + m_extranjero.Email + "\r\n" : "") : "")
                + ((m_extranjero != null) ? ((m_extranjero.IdProfesion != null) && (m_extranjero.IdProfesion.Trim() != "") ? "PROFESIÓN : " + FirstCharUpper((Comun.Globales.ProfesionMaestro[((m_extranjero.IdProfesion))].Descripcion.Trim())).Trim() + "\r\n" : "") : "")
                + ((m_datosInfoPerResol != null) ? ((m_datosInfoPerResol.sColegiatura != null) && (m_datosInfoPerResol.sColegiatura.Trim() != "") ? "COLEGIATURA : " + m_datosInfoPerResol.sColegiatura : "") : "")
                + "\r\n";
                // A tramite from 254 to 209 or 313 always sets the flag, because this branch has
                // no gate.
                flagVacio = true;
            }

            //(Normatividad Antigua) De CCV Familiar hijo a CCV Familiar hijo (209 o 313)
            if ((m_cambcalmig.IdCalAnterior == 196 || m_cambcalmig.IdCalAnterior == 197 || m_cambcalmig.IdCalAnterior == 198 || m_cambcalmig.IdCalAnterior == 199
                    || m_cambcalmig.IdCalAnterior == 204 || m_cambcalmig.IdCalAnterior == 205 || m_cambcalmig.IdCalAnterior == 206 || m_cambcalmig.IdCalAnterior == 207
                    || m_cambcalmig.IdCalAnterior == 304 || m_cambcalmig.IdCalAnterior == 305 || m_cambcalmig.IdCalAnterior == 306 || m_cambcalmig.IdCalAnterior == 307
                    || m_cambcalmig.IdCalAnterior == 308 || m_cambcalmig.IdCalAnterior == 309 || m_cambcalmig.IdCalAnterior == 310 || m_cambcalmig.IdCalAnterior == 311)
                && (m_cambcalmig.IdCalSolicitada == 209 || m_cambcalmig.IdCalSolicitada == 313))
            {
                // Older-rules child codes moving to 209 or 313: previous 196 to 199, 204 to 207,
                // or 304 to 311. The previous-code list is grouped in parentheses, so the
                // requested-code test applies to each of them. Without an agreement flag,
                // datosFRInmig gets the full guarantor block below.
                if (!m_cambioCalidad.AcuerdoMercoSur && !m_cambioCalidad.ConvenioArgentina)
                {
                    // The guarantor's document prints IdDocumento unchanged before the number.
                    // IdDocumento "PAS" with NumeroDoc "123" gives "DOCUMENTO DE IDENTIDAD DEL
                    // GARANTE : PAS: 123". The kinship segment has no break of its own and relies
                    // on the final "\r\n", so without kinship the block ends in an empty line.
                    datosFRInmig = ((m_extranjero != null) ? (((m_extranjero.Domicilio != null) && (m_extranjero.Domicilio.Trim() != "")) ? "DOMICILIO : " + m_extranjero.Domicilio.Trim() + " " + ((Comun.Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].IdUbigeo != null) && (Comun.Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].IdUbigeo != "000000") ? Comun.Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].Nombre : "") + "\r\n" : "") : "")
                                + ((m_tramiteInm.IdDocSalida == "OIN") ? "INTERPOL : " + m_tramiteInm.NroDocSalida + "  de  fecha  " + Convert.ToString(m_tramiteInm.FechaDocSalida.Value.Date.ToShortDateString()) + "\r\n" : "")
                                + ((m_extranjero != null) ? ((m_extranjero.Email != null) && (m_extranjero.Email.Trim() != "") ? "CORREO ELECTRÓNICO DEL BENEFICIARIO : " + m_extranjero.Email + "\r\n" : "") : "")
                                + ((m_garanteTramite != null) ? ((m_garanteTramite.NombreRazon != null) && (m_garanteTramite.NombreRazon.Trim() != "") ? "NOMBRES Y APELLIDOS DEL GARANTE : " + m_garanteTramite.NombreRazon + "\r\n" : "") : "")
                                + ((m_garanteTramite != null) ? ((m_garanteTramite.FechaNacimiento.HasValue) ? "FECHA DE NACIMIENTO DEL GARANTE : " + Convert.ToString(m_garanteTramite.FechaNacimiento.Value.Date.ToShortDateString()) + "\r\n" : "") : "")
                                + ((m_garanteTramite != null) ? ((m_garanteTramite.NumeroDoc != null) && (m_garanteTramite.NumeroDoc.Trim() != "") ? "DOCUMENTO DE IDENTIDAD DEL GARANTE : " + m_garanteTramite.IdDocumento + ": " + m_garanteTramite.NumeroDoc + "\r\n" : "") : "")
                                + ((m_garanteTramite != null) ? ((m_garanteTramite.Direccion != null) && (m_garanteTramite.Direccion.Trim() != "") ? "DOMICILIO DEL GARANTE : " + m_garanteTramite.Direccion.Trim() + " " + ((Comun.Globales.UbigeoMaestro[m_garanteTramite.IdUbigeo].IdUbigeo != null) && (Comun.Globales.UbigeoMaestro[m_garanteTramite.IdUbigeo].IdUbigeo != "000000") ? Comun.Globales.UbigeoMaestro[m_garanteTramite.IdUbigeo].Nombre : "") + "\r\n" : "") : "")
                                + ((m_datosInfoPerResol != null) ? ((m_datosInfoPerResol.sVincFamcGaran != null) && (m_datosInfoPerResol.sVincFamcGaran.Trim() != "") ? "VÍNCULO FAMILIAR CON EL GARANTE : " + m_datosInfoPerResol.sVincFamcGaran : "") : "")
                                + "\r\n";
                    // Previous codes 198, 204 to 207 and 310 appear only in this child branch.
                    // Under an agreement those tramites reach the fallback unless another branch
                    // matched.
                    flagVacio = true;
                }
            }

            //Datos para CE Acuerdo Marco: CCV Familiar hijo a 209, o a 314 / 315 con vencimiento indefinido
            if ((m_cambcalmig.IdCalAnterior == 196 || m_cambcalmig.IdCalAnterior == 197 || m_cambcalmig.IdCalAnterior == 199
                    || m_cambcalmig.IdCalAnterior == 304 || m_cambcalmig.IdCalAnterior == 309 || m_cambcalmig.IdCalAnterior == 306 || m_cambcalmig.IdCalAnterior == 307
                    || m_cambcalmig.IdCalAnterior == 308 || m_cambcalmig.IdCalAnterior == 305 || m_cambcalmig.IdCalAnterior == 311)
                && (m_cambcalmig.IdCalSolicitada == 209
                    || ((m_cambcalmig.IdCalSolicitada == 314 || m_cambcalmig.IdCalSolicitada == 315) && m_cambcalmig.ConvAcueVencIndef)))
            {
                // Agreement branch for child codes. Its previous-code list leaves out 198, 204 to
                // 207 and 310. The requested code must be 209, or 314 or 315 with
                // ConvAcueVencIndef set. Example: previous 304 to 313 under an agreement matches
                // neither this list (313 is absent) nor the older-rules branch (the flag is set),
                // so datosFRInmig is not written.
                if (m_cambioCalidad.AcuerdoMercoSur || m_cambioCalidad.ConvenioArgentina)
                {
                    // Same guarantor lines as the older-rules version, but with no INTERPOL note.
                    // Here the kinship line carries its own break, so there is no trailing blank
                    // line.
                    datosFRInmig = ((m_extranjero != null) ? (((m_extranjero.Domicilio != null) && (m_extranjero.Domicilio.Trim() != "")) ? "DOMICILIO : " + m_extranjero.Domicilio.Trim() + " " + ((Comun.Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].IdUbigeo != null) && (Comun.Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].IdUbigeo != "000000") ? Comun.Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].Nombre : "") + "\r\n" : "") : "")
                                + ((m_extranjero != null) ? ((m_extranjero.Email != null) && (m_extranjero.Email.Trim() != "") ? "CORREO ELECTRÓNICO DEL BENEFICIARIO : " + m_extranjero.Email + "\r\n" : "") : "")
                                + ((m_garanteTramite != null) ? ((m_garanteTramite.NombreRazon != null) && (m_garanteTramite.NombreRazon.Trim() != "") ? "NOMBRES Y APELLIDOS DEL GARANTE : " + m_garanteTramite.NombreRazon + "\r\n" : "") : "")
                                + ((m_garanteTramite != null) ? ((m_garanteTramite.FechaNacimiento.HasValue) ? "FECHA DE NACIMIENTO DEL GARANTE : " + Convert.ToString(m_garanteTramite.FechaNacimiento.Value.Date.ToShortDateString()) + "\r\n" : "") : "")
                                + ((m_garanteTramite != null) ? ((m_garanteTramite.NumeroDoc != null) && (m_garanteTramite.NumeroDoc.Trim() != "") ? "DOCUMENTO DE IDENTIDAD DEL GARANTE : " + m_garanteTramite.IdDocumento + ": " + m_garanteTramite.NumeroDoc + "\r\n" : "") : "")
                                + ((m_garanteTramite != null) ? ((m_garanteTramite.Direccion != null) && (m_garanteTramite.Direccion.Trim() != "") ? "DOMICILIO DEL GARANTE : " + m_garanteTramite.Direccion.Trim() + " " + ((Comun.Globales.UbigeoMaestro[m_garanteTramite.IdUbigeo].IdUbigeo != null) && (Comun.Globales.UbigeoMaestro[m_garanteTramite.IdUbigeo].IdUbigeo != "000000") ? Comun.Globales.UbigeoMaestro[m_garanteTramite.IdUbigeo].Nombre : "") + "\r\n" : "") : "")
                                + ((m_datosInfoPerResol != null) ? ((m_datosInfoPerResol.sVincFamcGaran != null) && (m_datosInfoPerResol.sVincFamcGaran.Trim() != "") ? "VÍNCULO FAMILIAR CON EL GARANTE : " + m_datosInfoPerResol.sVincFamcGaran + "\r\n" : "") : "");
                    flagVacio = true;
                }
            }

            //CCV Rentista Institución Armada / Fuerzas Policiales (239) o Familiar Hijo Mayor Católico (299) a 209 o 313
            if ((m_cambcalmig.IdCalAnterior == 239 && m_cambcalmig.IdCalSolicitada == 209)
                || (m_cambcalmig.IdCalAnterior == 239 && m_cambcalmig.IdCalSolicitada == 313)
                || (m_cambcalmig.IdCalAnterior == 299 && m_cambcalmig.IdCalSolicitada == 209)
                || (m_cambcalmig.IdCalAnterior == 299 && m_cambcalmig.IdCalSolicitada == 313))
            {
                // Previous 239 or 299 to 209 or 313, with no agreement gate. The organization is
                // printed under the plain labels NOMBRE and DIRECCIÓN, with the legal
                // representative between them, into datosRCAInmig.
                datosRCAInmig = ((m_tramiteInm.IdDocSalida == "OIN") ? "INTERPOL : " + m_tramiteInm.NroDocSalida + "  de  fecha  " + Convert.ToString(m_tramiteInm.FechaDocSalida.Value.Date.ToShortDateString()) + "\r\n" : "")
                + ((m_extranjero != null) ? ((m_extranjero.Email != null) && (m_extranjero.Email.Trim() != "") ? "CORREO ELECTRÓNICO DEL BENEFICIARIO : " + m_extranjero.Email + "\r\n" : "") : "")
                + ((m_organizacion != null) ? ((m_organizacion.Nombre != null) && (m_organizacion.Nombre.Trim() != "") ? "NOMBRE : " + m_organizacion.Nombre + "\r\n" : "") : "")
                 + ((m_datosInfoPerResol != null) ? ((m_datosInfoPerResol.sRepLegEmp != null) && (m_datosInfoPerResol.sRepLegEmp.Trim() != "") ? "REPRESENTANTE LEGAL : " + m_datosInfoPerResol.sRepLegEmp + "\r\n" : "") : "")
                + ((m_organizacion != null) ? ((m_organizacion.Direccion != null) && (m_organizacion.Direccion.Trim() != "") ? "DIRECCIÓN : " + m_organizacion.Direccion.Trim() + " " + ((Comun.Globales.UbigeoMaestro[m_organizacion.IdUbigeo].IdUbigeo != null) && (Comun.Globales.UbigeoMaestro[m_organizacion.IdUbigeo].IdUbigeo != "000000") ? Comun.Globales.UbigeoMaestro[m_organizacion.IdUbigeo].Nombre : "") + "\r\n" : "") : "");
                flagVacio = true;
            }

            //CCV Familiar Hijo Mayor De Edad Católico (242 / 299) a 209 o 313
            if ((m_cambcalmig.IdCalAnterior == 242 && m_cambcalmig.IdCalSolicitada == 209)
                || (m_cambcalmig.IdCalAnterior == 242 && m_cambcalmig.IdCalSolicitada == 313)
                || (m_cambcalmig.IdCalAnterior == 299 && m_cambcalmig.IdCalSolicitada == 209)
                || (m_cambcalmig.IdCalAnterior == 299 && m_cambcalmig.IdCalSolicitada == 313))
            {
                // Previous 242 or 299 to 209 or 313. Previous code 299 also passes the branch
                // above, so a 299 tramite fills both datosRCAInmig and datosRNAInmig. The two
                // differ only in the double space after REPRESENTANTE LEGAL here.
                datosRNAInmig = ((m_tramiteInm.IdDocSalida == "OIN") ? "INTERPOL : " + m_tramiteInm.NroDocSalida + "  de  fecha  " + Convert.ToString(m_tramiteInm.FechaDocSalida.Value.Date.ToShortDateString()) + "\r\n" : "")
                + ((m_extranjero != null) ? ((m_extranjero.Email != null) && (m_extranjero.Email.Trim() != "") ? "CORREO ELECTRÓNICO DEL BENEFICIARIO : " + m_extranjero.Email + "\r\n" : "") : "")
                + ((m_organizacion != null) ? ((m_organizacion.Nombre != null) && (m_organizacion.Nombre.Trim() != "") ? "NOMBRE : " + m_organizacion.Nombre + "\r\n" : "") : "")
                + ((m_datosInfoPerResol != null) ? ((m_datosInfoPerResol.sRepLegEmp != null) && (m_datosInfoPerResol.sRepLegEmp.Trim() != "") ? "REPRESENTANTE LEGAL  : " + m_datosInfoPerResol.sRepLegEmp + "\r\n" : "") : "")
                + ((m_organizacion != null) ? ((m_organizacion.Direccion != null) && (m_organizacion.Direccion.Trim() != "") ? "DIRECCIÓN : " + m_organizacion.Direccion.Trim() + " " + ((Comun.Globales.UbigeoMaestro[m_organizacion.IdUbigeo].IdUbigeo != null) && (Comun.Globales.UbigeoMaestro[m_organizacion.IdUbigeo].IdUbigeo != "000000") ? Comun.Globales.UbigeoMaestro[m_organizacion.IdUbigeo].Nombre : "") + "\r\n" : "") : "");
                flagVacio = true;
            }

            //CCV Inversionista Cónyuge (252 / 302) a CCV Inversionista Cónyuge Inmigrado
            if ((m_cambcalmig.IdCalAnterior == 252 && m_cambcalmig.IdCalSolicitada == 209)
                || (m_cambcalmig.IdCalAnterior == 252 && m_cambcalmig.IdCalSolicitada == 313)
                || (m_cambcalmig.IdCalAnterior == 302 && m_cambcalmig.IdCalSolicitada == 209)
                || (m_cambcalmig.IdCalAnterior == 302 && m_cambcalmig.IdCalSolicitada == 313))
            {
                // Investor spouse (previous 252 or 302) to 209 or 313, with no agreement gate:
                // address, INTERPOL note, email, company name and address, representative and
                // share percentage, into datosIIAInmig.
                datosIIAInmig = ((m_extranjero != null) ? (((m_extranjero.Domicilio != null) && (m_extranjero.Domicilio.Trim() != "")) ? "DOMICILIO : " + m_extranjero.Domicilio.Trim() + " " + ((Comun.Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].IdUbigeo != null) && (Comun.Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].IdUbigeo != "000000") ? Comun.Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].Nombre : "") + "\r\n" : "") : "")
                + ((m_tramiteInm.IdDocSalida == "OIN") ? "INTERPOL : " + m_tramiteInm.NroDocSalida + "  de  fecha  " + Convert.ToString(m_tramiteInm.FechaDocSalida.Value.Date.ToShortDateString()) + "\r\n" : "")
                + ((m_extranjero != null) ? ((m_extranjero.Email != null) && (m_extranjero.Email.Trim() != "") ? "CORREO ELECTRÓNICO DEL BENEFICIARIO : " + m_extranjero.Email + "\r\n" : "") : "")
                + ((m_organizacion != null) ? ((m_organizacion.Nombre != null) && (m_organizacion.Nombre.Trim() != "") ? "NOMBRE DE LA EMPRESA : " + m_organizacion.Nombre + "\r\n" : "") : "")
                + ((m_organizacion != null) ? ((m_organizacion.Direccion != null) && (m_organizacion.Direccion.Trim() != "") ? "DIRECCIÓN DE LA EMPRESA : " + m_organizacion.Direccion.Trim() + " " + ((Comun.Globales.UbigeoMaestro[m_organizacion.IdUbigeo].IdUbigeo != null) && (Comun.Globales.UbigeoMaestro[m_organizacion.IdUbigeo].IdUbigeo != "000000") ? Comun.Globales.UbigeoMaestro[m_organizacion.IdUbigeo].Nombre : "") + "\r\n" : "") : "")
                + ((m_datosInfoPerResol != null) ? ((m_datosInfoPerResol.sRepLegEmp != null) && (m_datosInfoPerResol.sRepLegEmp.Trim() != "") ? "REPRESENTANTE LEGAL DE LA EMPRESA : " + m_datosInfoPerResol.sRepLegEmp + "\r\n" : "") : "")
                + ((m_datosInfoPerResol != null) ? ((m_datosInfoPerResol.sPorcenAccio != null) && (m_datosInfoPerResol.sPorcenAccio.Trim() != "") ? "PORCENTAJE DE ACCIONES : " + m_datosInfoPerResol.sPorcenAccio + "\r\n" : "") : "");
                flagVacio = true;
            }

            //CCV familiar hijo mayor de edad
            if (m_cambcalmig.IdCalSolicitada == 197 || m_cambcalmig.IdCalSolicitada == 199 || m_cambcalmig.IdCalSolicitada == 205 || m_cambcalmig.IdCalSolicitada == 207
                || m_cambcalmig.IdCalSolicitada == 309 || m_cambcalmig.IdCalSolicitada == 306 || m_cambcalmig.IdCalSolicitada == 307 || m_cambcalmig.IdCalSolicitada == 308
                || m_cambcalmig.IdCalSolicitada == 305 || m_cambcalmig.IdCalSolicitada == 311)
            {
                // Adult-child requested codes with no agreement flag. datosEdad is read here but
                // not set by this method; it decides which extra email lines join the block.
                if (!m_cambioCalidad.AcuerdoMercoSur && !m_cambioCalidad.ConvenioArgentina)
                {
                    // Both extras start empty and at most one of them contributes. A minor with a
                    // guarantor adds the guarantor's email, an adult adds the beneficiary lines,
                    // and a minor without a guarantor adds neither.
                    string correoGarante = "";
                    string datosBeneficiario = "";
                    // Below 18, the guarantor's email goes at the very end of the block, and only
                    // when a guarantor record was found.
                    if ((datosEdad < 18) && (m_garanteTramite != null))
                    {
                        correoGarante = ((m_garanteTramite != null) ? ((m_garanteTramite.Email != null) && (m_garanteTramite.Email.Trim() != "") ? "CORREO ELECTRÓNICO DEL GARANTE : " + m_garanteTramite.Email + "\r\n" : "") : "");
                    }
                    // From 18 up, the INTERPOL note and the beneficiary's email follow the
                    // address, and the closing "\r\n" adds a blank line after them.
                    if (datosEdad >= 18)
                    {
                        datosBeneficiario = ((m_tramiteInm.IdDocSalida == "OIN") ? "INTERPOL : " + m_tramiteInm.NroDocSalida + "  de  fecha  " + Convert.ToString(m_tramiteInm.FechaDocSalida.Value.Date.ToShortDateString()) + "\r\n" : "")
                                + ((m_extranjero != null) ? ((m_extranjero.Email != null) && (m_extranjero.Email.Trim() != "") ? "CORREO ELECTRÓNICO DEL BENEFICIARIO : " + m_extranjero.Email + "\r\n" : "") : "")
                                + "\r\n";
                    }

                    // Order: address, beneficiary extras, guarantor name, birth date, document and
                    // address, kinship, then the guarantor email extra. Example: datosEdad 20 with
                    // no INTERPOL note and no email leaves datosBeneficiario as "\r\n", so a blank
                    // line follows the address.
                    datosFR1Inmig = ((m_extranjero != null) ? (((m_extranjero.Domicilio != null) && (m_extranjero.Domicilio.Trim() != "")) ? "DOMICILIO : " + m_extranjero.Domicilio.Trim() + " " + ((Comun.Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].IdUbigeo != null) && (Comun.Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].IdUbigeo != "000000") ? Comun.Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].Nombre : "") + "\r\n" : "") : "")
                                + datosBeneficiario //Correos electrónicos adicionales
                                + ((m_garanteTramite != null) ? ((m_garanteTramite.NombreRazon != null) && (m_garanteTramite.NombreRazon.Trim() != "") ? "NOMBRES Y APELLIDOS DEL GARANTE : " + m_garanteTramite.NombreRazon + "\r\n" : "") : "")
                                + ((m_garanteTramite != null) ? ((m_garanteTramite.FechaNacimiento.HasValue) ? "FECHA DE NACIMIENTO DEL GARANTE : " + Convert.ToString(m_garanteTramite.FechaNacimiento.Value.Date.ToShortDateString()) + "\r\n" : "") : "")
                                + ((m_garanteTramite != null) ? ((m_garanteTramite.NumeroDoc != null) && (m_garanteTramite.NumeroDoc.Trim() != "") ? "DOCUMENTO DE IDENTIDAD DEL GARANTE : " + m_garanteTramite.IdDocumento + ": " + m_garanteTramite.NumeroDoc + "\r\n" : "") : "")
                                + ((m_garanteTramite != null) ? ((m_garanteTramite.Direccion != null) && (m_garanteTramite.Direccion.Trim() != "") ? "DOMICILIO DEL GARANTE : " + m_garanteTramite.Direccion.Trim() + " " + ((Comun.Globales.UbigeoMaestro[m_garanteTramite.IdUbigeo].IdUbigeo != null) && (Comun.Globales.UbigeoMaestro[m_garanteTramite.IdUbigeo].IdUbigeo != "000000") ? Comun.Globales.UbigeoMaestro[m_garanteTramite.IdUbigeo].Nombre : "") + "\r\n" : "") : "")
                                + ((m_datosInfoPerResol != null) ? ((m_datosInfoPerResol.sVincFamcGaran != null) && (m_datosInfoPerResol.sVincFamcGaran.Trim() != "") ? "VÍNCULO FAMILIAR CON EL GARANTE : " + m_datosInfoPerResol.sVincFamcGaran + "\r\n" : "") : "")
                                + correoGarante //Correos electrónicos adicionales
                                ;
                    // datosFR1Inmig is written here for any age; only the two extras change with
                    // datosEdad.
                    flagVacio = true;
                }
            }

            //Datos para CE Acuerdo Marco (hijo mayor de edad)
            if (m_cambcalmig.IdCalSolicitada == 197 || m_cambcalmig.IdCalSolicitada == 199
                || m_cambcalmig.IdCalSolicitada == 309 && m_cambcalmig.FamResPeru == false
                || m_cambcalmig.IdCalSolicitada == 306 && m_cambcalmig.FamResPeru == false
                || m_cambcalmig.IdCalSolicitada == 307 && m_cambcalmig.FamResPeru == false
                || m_cambcalmig.IdCalSolicitada == 308 && m_cambcalmig.FamResPeru == false
                || m_cambcalmig.IdCalSolicitada == 305 && m_cambcalmig.FamResPeru == false
                || m_cambcalmig.IdCalSolicitada == 311 && m_cambcalmig.FamResPeru == false)
            {
                // Agreement version for adult children. In the test above && binds before ||, so
                // requested 197 and 199 match whatever FamResPeru is, while 305 to 309 and 311
                // need FamResPeru false; 205 and 207 are absent. Example: 309 with FamResPeru true
                // and an agreement flag set matches neither this branch nor the one above.
                if ((m_cambioCalidad.AcuerdoMercoSur || m_cambioCalidad.ConvenioArgentina))
                {
                    // Only guarantor and attorney lines, with no beneficiary address or email. The
                    // attorney's email is compared to "" without trimming, so a value of only
                    // spaces still prints its label; the other values here are trimmed before the
                    // blank test.
                    datosFR1Inmig = ((m_garanteTramite != null) ? ((m_garanteTramite.NombreRazon != null) && (m_garanteTramite.NombreRazon.Trim() != "") ? "NOMBRES Y APELLIDOS DEL GARANTE : " + m_garanteTramite.NombreRazon + "\r\n" : "") : "")
                    + ((m_garanteTramite != null) ? ((m_garanteTramite.FechaNacimiento.HasValue) ? "FECHA DE NACIMIENTO DEL GARANTE : " + Convert.ToString(m_garanteTramite.FechaNacimiento.Value.Date.ToShortDateString()) + "\r\n" : "") : "")
                    + ((m_garanteTramite != null) ? ((m_garanteTramite.NumeroDoc != null) && (m_garanteTramite.NumeroDoc.Trim() != "") ? "DOCUMENTO DE IDENTIDAD DEL GARANTE : " + m_garanteTramite.IdDocumento + ": " + m_garanteTramite.NumeroDoc + "\r\n" : "") : "")
                    + ((m_garanteTramite != null) ? ((m_garanteTramite.Direccion != null) && (m_garanteTramite.Direccion.Trim() != "") ? "DOMICILIO DEL GARANTE : " + m_garanteTramite.Direccion.Trim() + " " + ((Comun.Globales.UbigeoMaestro[m_garanteTramite.IdUbigeo].IdUbigeo != null) && (Comun.Globales.UbigeoMaestro[m_garanteTramite.IdUbigeo].IdUbigeo != "000000") ? Comun.Globales.UbigeoMaestro[m_garanteTramite.IdUbigeo].Nombre : "") + "\r\n" : "") : "")
                    + ((m_datosInfoPerResol != null) ? ((m_datosInfoPerResol.sVincFamcGaran != null) && (m_datosInfoPerResol.sVincFamcGaran.Trim() != "") ? "VÍNCULO CON EL GARANTE : " + m_datosInfoPerResol.sVincFamcGaran + "\r\n" : "") : "")
                    + ((m_datosInfoPerResol != null) ? ((m_datosInfoPerResol.sNombApellApod != null) && (m_datosInfoPerResol.sNombApellApod.Trim() != "") ? "NOMBRES Y APELLIDOS DEL APODERADO : " + m_datosInfoPerResol.sNombApellApod + "\r\n" : "") : "")
                    + ((m_datosInfoPerResol != null) ? ((m_datosInfoPerResol.sEmailApod != null) && (m_datosInfoPerResol.sEmailApod != "") ? "CORREO ELECTRÓNICO DEL APODERADO : " + m_datosInfoPerResol.sEmailApod + "\r\n" : "") : "");

                    // Set even when no guarantor or attorney value exists. In that case
                    // datosFR1Inmig is empty but the fallback is still skipped.
                    flagVacio = true;
                }
            }

            //CCV familiar hijo menor de edad
            if (m_cambcalmig.IdCalSolicitada == 196 || m_cambcalmig.IdCalSolicitada == 204 || m_cambcalmig.IdCalSolicitada == 206 || m_cambcalmig.IdCalSolicitada == 198
                || m_cambcalmig.IdCalSolicitada == 304 || m_cambcalmig.IdCalSolicitada == 310)
            {
                // Minor-child codes 196, 198, 204, 206, 304 and 310 with no agreement flag.
                // datosFR2Inmig gets the full block, including the INTERPOL note and the
                // beneficiary's email.
                if (!m_cambioCalidad.AcuerdoMercoSur && !m_cambioCalidad.ConvenioArgentina)
                {
                    datosFR2Inmig = ((m_extranjero != null) ? (((m_extranjero.Domicilio != null) && (m_extranjero.Domicilio.Trim() != "")) ? "DOMICILIO : " + m_extranjero.Domicilio.Trim() + " " + ((Comun.Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].IdUbigeo != null) && (Comun.Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].IdUbigeo != "000000") ? Comun.Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].Nombre : "") + "\r\n" : "") : "")
                                + ((m_tramiteInm.IdDocSalida == "OIN") ? "INTERPOL : " + m_tramiteInm.NroDocSalida + "  de  fecha  " + Convert.ToString(m_tramiteInm.FechaDocSalida.Value.Date.ToShortDateString()) + "\r\n" : "")
                                + ((m_extranjero != null) ? ((m_extranjero.Email != null) && (m_extranjero.Email.Trim() != "") ? "CORREO ELECTRÓNICO DEL BENEFICIARIO : " + m_extranjero.Email + "\r\n" : "") : "")
                                + ((m_garanteTramite != null) ? ((m_garanteTramite.NombreRazon != null) && (m_garanteTramite.NombreRazon.Trim() != "") ? "NOMBRES Y APELLIDOS DEL GARANTE : " + m_garanteTramite.NombreRazon + "\r\n" : "") : "")
                                + ((m_garanteTramite != null) ? ((m_garanteTramite.FechaNacimiento.HasValue) ? "FECHA DE NACIMIENTO DEL GARANTE : " + Convert.ToString(m_garanteTramite.FechaNacimiento.Value.Date.ToShortDateString()) + "\r\n" : "") : "")
                                + ((m_garanteTramite != null) ? ((m_garanteTramite.NumeroDoc != null) && (m_garanteTramite.NumeroDoc.Trim() != "") ? "DOCUMENTO DE IDENTIDAD DEL GARANTE : " + m_garanteTramite.IdDocumento + ": " + m_garanteTramite.NumeroDoc + "\r\n" : "") : "")
                                + ((m_garanteTramite != null) ? ((m_garanteTramite.Direccion != null) && (m_garanteTramite.Direccion.Trim() != "") ? "DOMICILIO DEL GARANTE : " + m_garanteTramite.Direccion.Trim() + " " + ((Comun.Globales.UbigeoMaestro[m_garanteTramite.IdUbigeo].IdUbigeo != null) && (Comun.Globales.UbigeoMaestro[m_garanteTramite.IdUbigeo].IdUbigeo != "000000") ? Comun.Globales.UbigeoMaestro[m_garanteTramite.IdUbigeo].Nombre : "") + "\r\n" : "") : "")
                                + ((m_datosInfoPerResol != null) ? ((m_datosInfoPerResol.sVincFamcGaran != null) && (m_datosInfoPerResol.sVincFamcGaran.Trim() != "") ? "VÍNCULO FAMILIAR CON EL GARANTE : " + m_datosInfoPerResol.sVincFamcGaran + "\r\n" : "") : "")
                        ;

                    flagVacio = true;
                }
            }

            //Datos para CE Acuerdo Marco (hijo menor de edad)
            if (m_cambcalmig.IdCalSolicitada == 196 || m_cambcalmig.IdCalSolicitada == 304 && m_cambcalmig.FamResPeru == false)
            {
                // In the test above && binds before ||, so requested 196 matches whatever
                // FamResPeru is, while 304 needs FamResPeru false; an agreement flag on
                // m_cambioCalidad is also needed. Codes 198, 204, 206 and 310 have no agreement
                // block, so under an agreement they reach the fallback unless another branch
                // matched.
                if (m_cambioCalidad.AcuerdoMercoSur || m_cambioCalidad.ConvenioArgentina)
                {
                    // Agreement version: address, email, guarantor lines and kinship, with no
                    // INTERPOL note. Its email and kinship segments leave out the inner
                    // parentheses, which gives the same result because ?: groups from the right.
                    datosFR2Inmig = ((m_extranjero != null) ? (((m_extranjero.Domicilio != null) && (m_extranjero.Domicilio.Trim() != "")) ? "DOMICILIO : " + m_extranjero.Domicilio.Trim() + " " + ((Comun.Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].IdUbigeo != null) && (Comun.Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].IdUbigeo != "000000") ? Comun.Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].Nombre : "") + "\r\n" : "") : "")
                    + ((m_extranjero != null) ? (m_extranjero.Email != null) && (m_extranjero.Email.Trim() != "") ? "CORREO ELECTRÓNICO DEL BENEFICIARIO : " + m_extranjero.Email + "\r\n" : "" : "")
                    + ((m_garanteTramite != null) ? ((m_garanteTramite.NombreRazon != null) && (m_garanteTramite.NombreRazon.Trim() != "") ? "NOMBRES Y APELLIDOS DEL GARANTE : " + m_garanteTramite.NombreRazon + "\r\n" : "") : "")
                    + ((m_garanteTramite != null) ? ((m_garanteTramite.FechaNacimiento.HasValue) ? "FECHA DE NACIMIENTO DEL GARANTE : " + Convert.ToString(m_garanteTramite.FechaNacimiento.Value.Date.ToShortDateString()) + "\r\n" : "") : "")
                    + ((m_garanteTramite != null) ? ((m_garanteTramite.NumeroDoc != null) && (m_garanteTramite.NumeroDoc.Trim() != "") ? "DOCUMENTO DE IDENTIDAD DEL GARANTE : " + m_garanteTramite.IdDocumento + ": " + m_garanteTramite.NumeroDoc + "\r\n" : "") : "")
                    + ((m_garanteTramite != null) ? ((m_garanteTramite.Direccion != null) && (m_garanteTramite.Direccion.Trim() != "") ? "DOMICILIO DEL GARANTE : " + m_garanteTramite.Direccion.Trim() + " " + ((Comun.Globales.UbigeoMaestro[m_garanteTramite.IdUbigeo].IdUbigeo != null) && (Comun.Globales.UbigeoMaestro[m_garanteTramite.IdUbigeo].IdUbigeo != "000000") ? Comun.Globales.UbigeoMaestro[m_garanteTramite.IdUbigeo].Nombre : "") + "\r\n" : "") : "")
                    + ((m_datosInfoPerResol != null) ? (m_datosInfoPerResol.sVincFamcGaran != null) && (m_datosInfoPerResol.sVincFamcGaran.Trim() != "") ? "VÍNCULO FAMILIAR CON EL GARANTE : " + m_datosInfoPerResol.sVincFamcGaran + "\r\n" : "" : "")
                    ;
                    flagVacio = true;
                }
            }

            //Datos de interrogados de policía o migraciones
            if (flagVacio == false)
            {
                // Fallback, reached only when no branch above set flagVacio. A tramite with
                // PermiTempPerma set gets data by tramite type 92 or 93. Any other tramite gets a
                // short address and email block chosen by the agreement flags of m_cambcalmig
                // itself.
                if (m_cambcalmig.PermiTempPerma == true)
                {
                    Agregado m_representanteLegalxx = new Agregado();

                    if (m_tramiteInm.IdRepresentante != null)
                    {
                        Guid idrepresentante;
                        idrepresentante = Guid.Empty;
                        idrepresentante = m_tramiteInm.IdRepresentante.Value;
                        m_representanteLegalxx = Globales.ServicioRemoto.AgregadoLeer(idrepresentante);
                    }
                    PermTempPermaResol m_PermTempPerma = new PermTempPermaResol();
                    // Permanent-residence record for the tramite. If it is null, no representative
                    // is loaded, and a type 92 adult gets the civil-status version.
                    m_PermTempPerma = Comun.Globales.ServicioRemoto.LeerPermTempPerma(m_tramiteInm.NumeroTramite);
                    // Starts non-null, so when no representative id is stored, the representative
                    // lines below test each field of this empty object instead of being skipped as
                    // a group.
                    Agregado m_representLegal = new Agregado();

                    if (m_PermTempPerma != null)
                    {
                        // Replaced by the stored legal representative only when the record exists
                        // and names one.
                        if (m_PermTempPerma.nIdRepresentLeg != null)
                        {
                            m_representLegal = Comun.Globales.ServicioRemoto.AgregadoLeer(m_PermTempPerma.nIdRepresentLeg);
                        }
                    }
                    // For type 92, the block depends on age; for adults it also depends on whether
                    // the record exists and on bInterdicto.
                    if (m_tramiteInm.IdTipoTramite == 92)
                    {
                        if (datosEdad >= 18)
                        {

                            // An adult with no permanent-residence record gets civil status, birth
                            // date and address.
                            if (m_PermTempPerma == null )
                            {
                                // Civil status codes S, C, V and D map to Soltero, Casado, Viudo
                                // and Divorciado; any other code, null included, prints No
                                // especifica. The cast to Persona reads IdEstadoCivil and
                                // FechaNacimiento through that type.
                                datosInterCorre = (((m_extranjero != null) ? "ESTADO CIVIL : " + (((Persona)m_extranjero).IdEstadoCivil == "S" ? "Soltero" : (((Persona)m_extranjero).IdEstadoCivil == "C" ? "Casado" : (((Persona)m_extranjero).IdEstadoCivil == "V" ? "Viudo" : (((Persona)m_extranjero).IdEstadoCivil == "D" ? "Divorciado" : "No especifica"))))
                                + "\r\nFECHA DE NACIMIENTO : " + Convert.ToString(((Persona)m_extranjero).FechaNacimiento.Date.ToShortDateString()) + "\r\n" : "")
                                + ((m_extranjero != null) ? (((m_extranjero.Domicilio != null) && (m_extranjero.Domicilio.Trim() != "")) ? "DOMICILIO : " + m_extranjero.Domicilio.Trim() + " " + ((Comun.Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].IdUbigeo != null) && (Comun.Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].IdUbigeo != "000000") ? Comun.Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].Nombre : "") + "\r\n" : "") : ""));
                            }
                            else if (m_PermTempPerma.bInterdicto == true)
                            {


                                // For an adult marked bInterdicto, the block shows the legal
                                // representative in place of civil status. The document label
                                // stays empty unless the representative has a NumeroDoc.
                                string representanteLegalString = "";
                                if (m_representLegal != null)
                                {
                                    if (m_representLegal.NumeroDoc != null)
                                    {
                                        // PAS is spelled out, and any other document type is
                                        // printed as stored, trimmed. Example: IdDocumento "PAS"
                                        // with NumeroDoc "X1" gives "PASAPORTE DEL REPRESENTANTE
                                        // LEGAL : X1".
                                        if (m_representLegal.IdDocumento.Trim() == "PAS")
                                        {
                                            representanteLegalString = "PASAPORTE";
                                        }
                                        else
                                        {
                                            representanteLegalString = m_representLegal.IdDocumento.Trim();
                                        }
                                    }
                                }
                                // Order: the beneficiary's birth date and address, then the
                                // representative's name, birth date, document and address, then
                                // the kinship stored on the permanent-residence record.
                                datosInterCorre = "FECHA DE NACIMIENTO : " + Convert.ToString(((Persona)m_extranjero).FechaNacimiento.Date.ToShortDateString()) + "\r\n"
                                    + ((m_extranjero != null) ? (((m_extranjero.Domicilio != null) && (m_extranjero.Domicilio.Trim() != "")) ? "DOMICILIO : " + m_extranjero.Domicilio.Trim() + " " + ((Comun.Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].IdUbigeo != null) && (Comun.Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].IdUbigeo != "000000") ? Comun.Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].Nombre : "") + "\r\n" : "") : "")
                                    + ((m_representLegal != null) ? (((m_representLegal.NombreRazon != null) && (m_representLegal.NombreRazon.Trim() != "")) ? "NOMBRES Y APELLIDOS REPRESENTANTE LEGAL : " + m_representLegal.NombreRazon + "\r\n" : "") : "")
                                    + ((m_representLegal != null) ? ((m_representLegal.FechaNacimiento.HasValue) ? "FECHA DE NACIMIENTO REPRESENTANTE LEGAL : " + Convert.ToString(m_representLegal.FechaNacimiento.Value.Date.ToShortDateString()) + "\r\n" : "") : "")
                                    + ((m_representLegal != null) ? ((m_representLegal.NumeroDoc != null) && (m_representLegal.NumeroDoc.Trim() != "") ? representanteLegalString + " DEL REPRESENTANTE LEGAL : " + m_representLegal.NumeroDoc + "\r\n" : "") : "")
                                    + ((m_representLegal != null) ? ((m_representLegal.Direccion != null) && (m_representLegal.Direccion.Trim() != "") ? "DOMICILIO DEL REPRESENTANTE LEGAL : " + m_representLegal.Direccion.Trim() + " " + ((Comun.Globales.UbigeoMaestro[m_representLegal.IdUbigeo].IdUbigeo != null) && (Comun.Globales.UbigeoMaestro[m_representLegal.IdUbigeo].IdUbigeo != "000000") ? Comun.Globales.UbigeoMaestro[m_representLegal.IdUbigeo].Nombre : "") + "\r\n" : "") : "")
                                    + ((m_PermTempPerma != null) ? (m_PermTempPerma.sVincFamiliar != null) && (m_PermTempPerma.sVincFamiliar.Trim() != "") ? "VÍNCULO FAMILIAR CON EL REPRESENTANTE LEGAL : " + m_PermTempPerma.sVincFamiliar + "\r\n" : "" : "")
                                    ;
                            }
                            else if (m_PermTempPerma.bInterdicto == false)
                            {
                                // An adult not marked bInterdicto gets the same lines as the
                                // no-record case. The null test on m_extranjero is left out, which
                                // matches the check made at the start.
                                datosInterCorre = "ESTADO CIVIL : " + (((Persona)m_extranjero).IdEstadoCivil == "S" ? "Soltero" : (((Persona)m_extranjero).IdEstadoCivil == "C" ? "Casado" : (((Persona)m_extranjero).IdEstadoCivil == "V" ? "Viudo" : (((Persona)m_extranjero).IdEstadoCivil == "D" ? "Divorciado" : "No especifica"))))
                                    + "\r\nFECHA DE NACIMIENTO : " + Convert.ToString(((Persona)m_extranjero).FechaNacimiento.Date.ToShortDateString()) + "\r\n" 
                                    + ((m_extranjero != null) ? (((m_extranjero.Domicilio != null) && (m_extranjero.Domicilio.Trim() != "")) ? "DOMICILIO : " + m_extranjero.Domicilio.Trim() + " " + ((Comun.Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].IdUbigeo != null) && (Comun.Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].IdUbigeo != "000000") ? Comun.Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].Nombre : "") + "\r\n" : "") : "")
                                    ;
                            }                       
                        }
                        // A type 92 minor gets the representative version whether or not a
                        // permanent-residence record exists; a missing record only drops the
                        // kinship line.
                        if (datosEdad < 18)
                        {
                            //Datos de: PNP hijo menor (92), PNP hijo Mayor (93)

                            String representanteLegalString = "";
                            // Same document-label rule as above: PASAPORTE for PAS, otherwise the
                            // trimmed IdDocumento, and empty when NumeroDoc is null.
                            if (m_representLegal != null)
                            {
                                if (m_representLegal.NumeroDoc != null)
                                {
                                    if (m_representLegal.IdDocumento.Trim() == "PAS")
                                    {
                                        representanteLegalString = "PASAPORTE";
                                    }
                                    else
                                    {
                                        representanteLegalString = m_representLegal.IdDocumento.Trim();
                                    }
                                }
                            }
                            datosInterCorre = "FECHA DE NACIMIENTO : " + Convert.ToString(((Persona)m_extranjero).FechaNacimiento.Date.ToShortDateString()) + "\r\n"
                                + ((m_extranjero != null) ? (((m_extranjero.Domicilio != null) && (m_extranjero.Domicilio.Trim() != "")) ? "DOMICILIO : " + m_extranjero.Domicilio.Trim() + " " + ((Comun.Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].IdUbigeo != null) && (Comun.Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].IdUbigeo != "000000") ? Comun.Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].Nombre : "") + "\r\n" : "") : "")
                                + ((m_representLegal != null) ? (((m_representLegal.NombreRazon != null) && (m_representLegal.NombreRazon.Trim() != "")) ? "NOMBRES Y APELLIDOS REPRESENTANTE LEGAL : " + m_representLegal.NombreRazon + "\r\n" : "") : "")
                                + ((m_representLegal != null) ? ((m_representLegal.FechaNacimiento.HasValue) ? "FECHA DE NACIMIENTO REPRESENTANTE LEGAL : " + Convert.ToString(m_representLegal.FechaNacimiento.Value.Date.ToShortDateString()) + "\r\n" : "") : "")
                                + ((m_representLegal != null) ? ((m_representLegal.NumeroDoc != null) && (m_representLegal.NumeroDoc.Trim() != "") ? representanteLegalString + " DEL REPRESENTANTE LEGAL : " + m_representLegal.NumeroDoc + "\r\n" : "") : "")
                                + ((m_representLegal != null) ? ((m_representLegal.Direccion != null) && (m_representLegal.Direccion.Trim() != "") ? "DOMICILIO DEL REPRESENTANTE LEGAL : " + m_representLegal.Direccion.Trim() + " " + ((Comun.Globales.UbigeoMaestro[m_representLegal.IdUbigeo].IdUbigeo != null) && (Comun.Globales.UbigeoMaestro[m_representLegal.IdUbigeo].IdUbigeo != "000000") ? Comun.Globales.UbigeoMaestro[m_representLegal.IdUbigeo].Nombre : "") + "\r\n" : "") : "")
                                + ((m_PermTempPerma != null) ? (m_PermTempPerma.sVincFamiliar != null) && (m_PermTempPerma.sVincFamiliar.Trim() != "") ? "VÍNCULO FAMILIAR CON EL REPRESENTANTE LEGAL : " + m_PermTempPerma.sVincFamiliar + "\r\n" : "" : "")
                                ;
                        }

                    }
                    //Datos de: PNP hijo menor (92), PNP hijo Mayor (93)
                    if (m_tramiteInm.IdTipoTramite == 93)
                    {
                        // Type 93 adults get civil status, birth date and address, with no test of
                        // the permanent-residence record or of bInterdicto.
                        if (datosEdad >= 18)
                        {
                            datosInterCorre = (((m_extranjero != null) ? "ESTADO CIVIL : " + (((Persona)m_extranjero).IdEstadoCivil == "S" ? "Soltero" : (((Persona)m_extranjero).IdEstadoCivil == "C" ? "Casado" : (((Persona)m_extranjero).IdEstadoCivil == "V" ? "Viudo" : (((Persona)m_extranjero).IdEstadoCivil == "D" ? "Divorciado" : "No especifica"))))
                                + "\r\nFECHA DE NACIMIENTO : " + Convert.ToString(((Persona)m_extranjero).FechaNacimiento.Date.ToShortDateString()) + "\r\n" : "")
                                + ((m_extranjero != null) ? (((m_extranjero.Domicilio != null) && (m_extranjero.Domicilio.Trim() != "")) ? "DOMICILIO : " + m_extranjero.Domicilio.Trim() + " " + ((Comun.Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].IdUbigeo != null) && (Comun.Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].IdUbigeo != "000000") ? Comun.Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].Nombre : "") + "\r\n" : "") : ""));
                        }
                        // Type 93 minors get the representative version. Here the document line
                        // comes before the representative's birth date, and its label has no space
                        // after the colon.
                        if (datosEdad < 18)
                        {
                            String representanteLegalString = "";
                            if (m_representLegal != null)
                            {
                                if (m_representLegal.NumeroDoc != null)
                                {
                                    if (m_representLegal.IdDocumento.Trim() == "PAS")
                                    {
                                        representanteLegalString = "PASAPORTE";
                                    }
                                    else
                                    {
                                        representanteLegalString = m_representLegal.IdDocumento.Trim();
                                    }
                                }
                            }
                            datosInterCorre = "FECHA DE NACIMIENTO : " + Convert.ToString(((Persona)m_extranjero).FechaNacimiento.Date.ToShortDateString()) + "\r\n"
                                + ((m_extranjero != null) ? (((m_extranjero.Domicilio != null) && (m_extranjero.Domicilio.Trim() != "")) ? "DOMICILIO : " + m_extranjero.Domicilio.Trim() + " " + ((Comun.Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].IdUbigeo != null) && (Comun.Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].IdUbigeo != "000000") ? Comun.Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].Nombre : "") + "\r\n" : "") : "")
                                + ((m_representLegal != null) ? (((m_representLegal.NombreRazon != null) && (m_representLegal.NombreRazon.Trim() != "")) ? "NOMBRES Y APELLIDOS REPRESENTANTE LEGAL : " + m_representLegal.NombreRazon + "\r\n" : "") : "")
                                + ((m_representLegal != null) ? ((m_representLegal.NumeroDoc != null) && (m_representLegal.NumeroDoc.Trim() != "") ? representanteLegalString + " DEL REPRESENTANTE LEGAL :" + m_representLegal.NumeroDoc + "\r\n" : "") : "")
                                + ((m_representLegal != null) ? ((m_representLegal.FechaNacimiento.HasValue) ? "FECHA DE NACIMIENTO REPRESENTANTE LEGAL : " + Convert.ToString(m_representLegal.FechaNacimiento.Value.Date.ToShortDateString()) + "\r\n" : "") : "")
                                + ((m_representLegal != null) ? ((m_representLegal.Direccion != null) && (m_representLegal.Direccion.Trim() != "") ? "DOMICILIO DEL REPRESENTANTE LEGAL : " + m_representLegal.Direccion.Trim() + " " + ((Comun.Globales.UbigeoMaestro[m_representLegal.IdUbigeo].IdUbigeo != null) && (Comun.Globales.UbigeoMaestro[m_representLegal.IdUbigeo].IdUbigeo != "000000") ? Comun.Globales.UbigeoMaestro[m_representLegal.IdUbigeo].Nombre : "") + "\r\n" : "") : "")
                                + ((m_PermTempPerma != null) ? (m_PermTempPerma.sVincFamiliar != null) && (m_PermTempPerma.sVincFamiliar.Trim() != "") ? "VÍNCULO FAMILIAR CON EL REPRESENTANTE LEGAL : " + m_PermTempPerma.sVincFamiliar + "\r\n" : "" : "")
                                ;
                            return; //No sigue imprimiendo
                        }
                    }

                }
                else
                {
                    //Datos para Interrogatorio Policial y Migratorio
                    if (!(m_cambcalmig.AcuerdoMercoSur) && !(m_cambcalmig.ConvenioArgentina) && datosEdad >= 18)
                    {
                        // Without PermiTempPerma, the agreement flags come from m_cambcalmig, not
                        // from m_cambioCalidad as in the branches above. An adult with no
                        // agreement gets address, INTERPOL note and email, followed by a blank
                        // line.
                        datosInterCorre = ((m_extranjero != null) ? (((m_extranjero.Domicilio != null) && (m_extranjero.Domicilio.Trim() != "")) ? "DOMICILIO : " + m_extranjero.Domicilio.Trim() + " " + ((Comun.Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].IdUbigeo != null) && (Comun.Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].IdUbigeo != "000000") ? Comun.Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].Nombre : "") + "\r\n" : "") : "")
                        + ((m_tramiteInm.IdDocSalida == "OIN") ? "INTERPOL : " + m_tramiteInm.NroDocSalida + "  de  fecha  " + Convert.ToString(m_tramiteInm.FechaDocSalida.Value.Date.ToShortDateString()) + "\r\n" : "")
                        + ((m_extranjero != null) ? (m_extranjero.Email != null) && (m_extranjero.Email.Trim() != "") ? "CORREO ELECTRÓNICO DEL BENEFICIARIO : " + m_extranjero.Email + "\r\n" : "" : "") + "\r\n"
                        ;
                    }
                    if (!(m_cambcalmig.AcuerdoMercoSur) && !(m_cambcalmig.ConvenioArgentina) && datosEdad < 18)
                    {
                        // A minor with no agreement gets the same lines minus the INTERPOL note,
                        // also ending in a blank line.
                        datosInterCorre = ((m_extranjero != null) ? (((m_extranjero.Domicilio != null) && (m_extranjero.Domicilio.Trim() != "")) ? "DOMICILIO : " + m_extranjero.Domicilio.Trim() + " " + ((Comun.Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].IdUbigeo != null) && (Comun.Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].IdUbigeo != "000000") ? Comun.Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].Nombre : "") + "\r\n" : "") : "")
                        + ((m_extranjero != null) ? (m_extranjero.Email != null) && (m_extranjero.Email.Trim() != "") ? "CORREO ELECTRÓNICO DEL BENEFICIARIO : " + m_extranjero.Email + "\r\n" : "" : "") + "\r\n"
                        ;
                    }
                    if (m_cambcalmig.AcuerdoMercoSur || m_cambcalmig.ConvenioArgentina)
                    {
                        // With either agreement flag, age is ignored and only address and email
                        // are written, with no trailing blank line. The two tests above both
                        // require no agreement, so at most one of the three writes
                        // datosInterCorre.
                        datosInterCorre = ((m_extranjero != null) ? (((m_extranjero.Domicilio != null) && (m_extranjero.Domicilio.Trim() != "")) ? "DOMICILIO : " + m_extranjero.Domicilio.Trim() + " " + ((Comun.Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].IdUbigeo != null) && (Comun.Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].IdUbigeo != "000000") ? Comun.Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].Nombre : "") + "\r\n" : "") : "")
                        + ((m_extranjero != null) ? (m_extranjero.Email != null) && (m_extranjero.Email.Trim() != "") ? "CORREO ELECTRÓNICO DEL BENEFICIARIO : " + m_extranjero.Email + "\r\n" : "" : "");
                    }
                }
            }
        }


        #endregion
    }
}
