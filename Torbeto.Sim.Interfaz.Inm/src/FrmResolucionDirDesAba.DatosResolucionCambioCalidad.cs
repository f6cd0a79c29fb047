/*
 * Fills the form's string fields with the data lines that an unfavourable change-of-status
 * resolution prints for the case. It re-reads five records through Globales.ServicioRemoto, then
 * tests the requested status against fixed code lists. For the immigrant cases it tests the pair
 * of previous and requested statuses, often together with the agreement flags. The tests are
 * independent ifs, not an else chain, so one call can fill several fields. datosInterCorre is
 * built only when none of them matched. Nothing is returned. At three points the method shows a
 * message and stops, leaving part of the fields as they were.
 */
using System;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;

namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmResolucionDirDesAba : Form
    {
        /// <summary>
        /// Refreshes the applicant, the status change, the sponsor, the extra resolution data and
        /// the organization, then fills each text block that the requested status calls for. Most
        /// blocks are built from guarded parts that add a "LABEL : value\r\n" line only when the
        /// value is present. Blocks that are not rebuilt keep whatever they held before.
        /// </summary>
        private void CCM_CCV_DatosResolucion()
        {
            //REFRESCO
            m_extranjero = Globales.ServicioRemoto.ExtranjeroLeer(m_tramiteInm.IdPersona);
            // Reading these again on every call makes the blocks reflect the latest saved data
            // rather than what the form loaded at start.
            m_cambcalmig = Globales.ServicioRemoto.CambioCalMigLeer(m_tramiteInm.NumeroTramite, true);
            
            // The sponsor, the extra resolution data and the organization may each come back null.
            // Every part that uses them checks for null first, so a missing record only drops its
            // lines.
            Agregado m_garante = Globales.ServicioRemoto.AgregadoLeer(m_tramiteInm.IdGarante);
            // Read by case number, this record holds the free-text fields, such as colegiatura,
            // legal representative and kinship, that many blocks use, so each of those parts tests
            // it for null.
            InforPersResol m_inforPer = Globales.ServicioRemoto.LeerIndivInfPerRes(m_tramiteInm.NumeroTramite);
            // Convert.ToInt32 turns a null id into 0, so the lookup is still made. The result
            // replaces the form's m_organizacion, so other code on the form sees the refreshed
            // organization too.
            m_organizacion = Globales.ServicioRemoto.OrganizacionLeer(Convert.ToInt32(m_tramiteInm.IdOrganizacion));

            // Set by every branch that fills a block. It stays false only when no branch applies,
            // and then the generic block at the end is built instead.
            bool bNoMuestra = false;

            // Returning here leaves every block untouched. Nothing below would make sense without
            // the applicant record.
            if (m_extranjero == null)
            {
                // The method returns void, so a caller cannot tell that it stopped here; only this
                // message shows it. The field already holds the null that was just read.
                MessageBox.Show("Registre nuevamente al extranjero", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Every branch below decides on the previous and requested status, so there is nothing
            // to build without this record.
            if (m_cambcalmig == null)
            {
                // By now the field already holds the null read above, so the earlier status-change
                // record is gone for the rest of the form as well. The message points the user to
                // the Grabar button.
                MessageBox.Show("Registre la calidad migratoria. Botón 'Grabar'", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            //Neotaxis
            if (m_cambcalmig.IdCalSolicitada == 97 ||
                m_cambcalmig.IdCalSolicitada == 243 ||
                m_cambcalmig.IdCalSolicitada == 244 ||
                m_cambcalmig.IdCalSolicitada == 263 ||
                m_cambcalmig.IdCalSolicitada == 264 ||
                m_cambcalmig.IdCalSolicitada == 265 ||
                m_cambcalmig.IdCalSolicitada == 290 ||
                m_cambcalmig.IdCalSolicitada == 298
                )
            {
                // The Interpol line runs only when the exit document type is "OIN". It then reads
                // FechaDocSalida.Value, so such a record must carry a date. The district name
                // after an address is added only when the master entry's IdUbigeo is non-null and
                // not "000000". Otherwise the bare address is shown.
                centrEstud = ((m_inforPer != null) ? ((m_inforPer.sTiempPerman != null && m_inforPer.sTiempPerman.Trim() != "") ? "TIEMPO DE PERMANENCIA : " + m_inforPer.sTiempPerman + "\r\n" : "") : "") +
                            ((m_extranjero != null) ? ((m_extranjero.Domicilio != null && m_extranjero.Domicilio.Trim() != "") ? "DOMICILIO : " + m_extranjero.Domicilio.Trim() + " " + ((Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].IdUbigeo != null && Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].IdUbigeo != "000000") ? Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].Nombre : "") + "\r\n" : "") : "") +
                            (m_tramiteInm.IdDocSalida == "OIN" ? "INTERPOL : " + m_tramiteInm.NroDocSalida + "  de  fecha  " + Convert.ToString(m_tramiteInm.FechaDocSalida.Value.Date.ToShortDateString()) + "\r\n" : "") +
                            ((m_extranjero != null) ? ((m_extranjero.Email != null && m_extranjero.Email.Trim() != "") ? "CORREO ELECTRÓNICO DEL BENEFICIARIO : " + m_extranjero.Email + "\r\n" : "") : "") +
                            ((m_organizacion != null) ? ((m_organizacion.Nombre != null && m_organizacion.Nombre.Trim() != "") ? "CENTRO DE ESTUDIOS : " + m_organizacion.Nombre + "\r\n" : "") : "") +
                            ((m_garante != null) ? ((m_garante.NombreRazon != null && m_garante.NombreRazon.Trim() != "") ? "NOMBRES Y APELLIDOS DEL GARANTE : " + m_garante.NombreRazon + "\r\n" : "") : "") +
                            ((m_garante != null) ? ((m_garante.FechaNacimiento != null) ? "FECHA DE NACIMIENTO DEL GARANTE : " + Convert.ToString(m_garante.FechaNacimiento.Value.Date.ToShortDateString()) + "\r\n" : "") : "") +
                            ((m_garante != null) ? ((m_garante.IdNacionalidad != null && m_garante.IdNacionalidad.Trim() != "") ? "NACIONALIDAD DEL GARANTE : " + Globales.PaisMaestro[m_garante.IdNacionalidad].Nacionalidad.Trim().Trim() + "\r\n" : "") : "") +
                            ((m_garante != null) ? ((m_garante.NumeroDoc != null && m_garante.NumeroDoc.Trim() != "") ? "DOCUMENTO DE IDENTIDAD DEL GARANTE : " + m_garante.IdDocumento + ": " + m_garante.NumeroDoc + "\r\n" : "") : "") +
                            ((m_garante != null) ? ((m_garante.Direccion != null && m_garante.Direccion.Trim() != "") ? "DOMICILIO DEL GARANTE : " + m_garante.Direccion.Trim() + " " + ((Globales.UbigeoMaestro[m_garante.IdUbigeo].IdUbigeo != null && Globales.UbigeoMaestro[m_garante.IdUbigeo].IdUbigeo != "000000") ? Globales.UbigeoMaestro[m_garante.IdUbigeo].Nombre : "") + "\r\n" : "") : "");
                // The flag is set whether or not any guarded part produced a line. A centrEstud
                // that came out empty still keeps the generic block from being built, and every
                // later branch works the same way.
                bNoMuestra = true;
            }

            //CCM
            if (m_cambcalmig.IdCalSolicitada == 58 ||
                m_cambcalmig.IdCalSolicitada == 245 ||
                m_cambcalmig.IdCalSolicitada == 246 ||
                m_cambcalmig.IdCalSolicitada == 247 ||
                m_cambcalmig.IdCalSolicitada == 266 ||
                m_cambcalmig.IdCalSolicitada == 267 ||
                m_cambcalmig.IdCalSolicitada == 292 ||
                m_cambcalmig.IdCalSolicitada == 300
                )
            {
                // Applicants covered by either agreement get no block from this branch. If nothing
                // else applies to them, they fall through to the generic block.
                if (m_cambioCalidad.AcuerdoMercoSur == false && m_cambioCalidad.ConvenioArgentina == false)
                {
                    // Work-centre block, built from m_organizacion. Each address part adds the
                    // district name after a space. When the master entry is "000000", an address
                    // of "Q" therefore comes out as "DOMICILIO : Q " with a trailing space before
                    // the break. With an agreement this is skipped and centrTrabajo keeps its old
                    // text.
                    centrTrabajo = ((m_extranjero != null) ? ((m_extranjero.Domicilio != null && m_extranjero.Domicilio.Trim() != "") ? "DOMICILIO : " + m_extranjero.Domicilio.Trim() + " " + ((Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].IdUbigeo != null && Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].IdUbigeo != "000000") ? Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].Nombre : "") + "\r\n" : "") : "") +
                                    (m_tramiteInm.IdDocSalida == "OIN" ? "INTERPOL : " + m_tramiteInm.NroDocSalida + "  de  fecha  " + Convert.ToString(m_tramiteInm.FechaDocSalida.Value.Date.ToShortDateString()) + "\r\n" : "") +
                                    ((m_extranjero != null) ? ((m_extranjero.Email != null && m_extranjero.Email.Trim() != "") ? "CORREO ELECTRÓNICO DEL BENEFICIARIO : " + m_extranjero.Email + "\r\n" : "") : "") +
                                    ((m_organizacion != null) ? ((m_organizacion.Nombre != null && m_organizacion.Nombre.Trim() != "") ? "CENTRO DE TRABAJO : " + m_organizacion.Nombre + "\r\n" : "") : "") +
                                    ((m_organizacion != null) ? ((m_organizacion.NumeroDoc != null && m_organizacion.NumeroDoc.Trim() != "") ? "RUC : " + m_organizacion.NumeroDoc + "\r\n" : "") : "") +
                                    ((m_organizacion != null) ? ((m_organizacion.Direccion != null && m_organizacion.Direccion.Trim() != "") ? "DIRECCIÓN DEL CENTRO DE TRABAJO : " + m_organizacion.Direccion.Trim() + " " + ((Globales.UbigeoMaestro[m_organizacion.IdUbigeo].IdUbigeo != null && Globales.UbigeoMaestro[m_organizacion.IdUbigeo].IdUbigeo != "000000") ? Globales.UbigeoMaestro[m_organizacion.IdUbigeo].Nombre : "") + "\r\n" : "") : "") +
                                    ((m_inforPer != null) ? ((m_inforPer.sRepLegEmp != null && m_inforPer.sRepLegEmp.Trim() != "") ? "REPRESENTANTE LEGAL DE LA EMPRESA : " + m_inforPer.sRepLegEmp + "\r\n" : "") : "") +
                                    ((m_inforPer != null) ? ((m_inforPer.sCargoBenef != null && m_inforPer.sCargoBenef.Trim() != "") ? "CARGO DEL BENEFICIARIO : " + m_inforPer.sCargoBenef + "\r\n" : "") : "") +
                                    ((m_inforPer != null) ? ((m_inforPer.sPlazContrTrab != null && m_inforPer.sPlazContrTrab.Trim() != "") ? "PLAZO DEL CONTRATO DE TRABAJO : " + m_inforPer.sPlazContrTrab + "\r\n" : "") : "");
                    // The flag is set only inside the agreement test. An agreement applicant
                    // requesting one of these statuses therefore leaves it false, and since no
                    // other branch matches these requested codes, that applicant gets the generic
                    // block.
                    bNoMuestra = true;
                }
            }

            //CCM - MC
            if (m_cambcalmig.IdCalSolicitada == 256 ||
                m_cambcalmig.IdCalSolicitada == 257 ||
                m_cambcalmig.IdCalSolicitada == 258 ||
                m_cambcalmig.IdCalSolicitada == 259 ||
                m_cambcalmig.IdCalSolicitada == 260 ||
                m_cambcalmig.IdCalSolicitada == 261 ||
                m_cambcalmig.IdCalSolicitada == 262 ||

                m_cambcalmig.IdCalSolicitada == 238 ||
                m_cambcalmig.IdCalSolicitada == 239 ||
                m_cambcalmig.IdCalSolicitada == 240 ||
                m_cambcalmig.IdCalSolicitada == 241 ||
                m_cambcalmig.IdCalSolicitada == 242 ||
                m_cambcalmig.IdCalSolicitada == 299)
            {
                // This starts as an empty instance, so the address check below works even when no
                // organization is read.
                Organizacion org_asoc_rel_nac = new Organizacion();
                if (m_inforPer != null)
                {
                    // The national congregation's organization is looked up only when its name has
                    // been entered. If the name is blank, the instance stays empty, its address is
                    // null, and the check below stops the whole method.
                    if (!((m_inforPer.sCongAsoNac == null || m_inforPer.sCongAsoNac == ""))) {
                        // The name field gates the lookup, but the id read is nIdCongAsoNac,
                        // converted with Convert.ToInt32. A null result from the lookup is caught
                        // by the test below, as is an organization with a blank address.
                        org_asoc_rel_nac = Globales.ServicioRemoto.OrganizacionLeer(Convert.ToInt32(m_inforPer.nIdCongAsoNac));
                    }
                    // This return exits the entire method, not just this branch. Every later block
                    // is skipped, and so is the generic block. When m_inforPer is null the check
                    // is skipped, and the address line is left out of the text.
                    if (org_asoc_rel_nac == null || org_asoc_rel_nac.Direccion == null || org_asoc_rel_nac.Direccion.Trim() == "")
                    {
                        // The message sends the user to the Inf. Resol button to enter the
                        // congregation data, which this branch needs before centrReligion can be
                        // built.
                        MessageBox.Show("Debe ingresar los datos de la congregación. Botón 'Inf. Resol'.", "Verifique..", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // No other branch in this method matches these requested codes. In
                        // practice, stopping here only leaves centrReligion with its previous text
                        // and skips the generic block.
                        return;
                    }
                }
                // The address line comes from the organization looked up for the national
                // congregation, not from m_organizacion.
                centrReligion = ((m_tramiteInm.IdDocSalida == "OIN" ? "INTERPOL : " + m_tramiteInm.NroDocSalida + "  de  fecha  " + Convert.ToString(m_tramiteInm.FechaDocSalida.Value.Date.ToShortDateString()) + "\r\n" : "")) +
                    ((m_inforPer != null) ? ((m_inforPer.sTiempPerman != null && m_inforPer.sTiempPerman.Trim() != "") ? "TIEMPO DE PERMANENCIA : " + m_inforPer.sTiempPerman + "\r\n" : "") : "") +
                    ((m_extranjero != null) ? ((m_extranjero.Email != null && m_extranjero.Email.Trim() != "") ? "CORREO ELECTRÓNICO DEL BENEFICIARIO : " + m_extranjero.Email + "\r\n" : "") : "") +
                    ((m_inforPer != null) ? ((m_inforPer.sCongAsoExt != null && m_inforPer.sCongAsoExt.Trim() != "") ? "CONGREGACIÓN O ASOCIACIÓN EXTRANJERA : " + m_inforPer.sCongAsoExt + "\r\n" : "") : "") +
                    ((m_inforPer != null) ? ((m_inforPer.sCongAsoNac != null && m_inforPer.sCongAsoNac.Trim() != "") ? "CONGREGACIÓN O AUT. ECLESIÁSTICA O ASOC. RELIGIOSA NACIONAL : " + m_inforPer.sCongAsoNac + "\r\n" : "") : "") +
                    ((m_inforPer != null) ? ((m_inforPer.sRepLegEmp != null && m_inforPer.sRepLegEmp.Trim() != "") ? "REPRESENTANTE LEGAL : " + m_inforPer.sRepLegEmp + "\r\n" : "") : "") +
                    ((org_asoc_rel_nac != null) ? ((org_asoc_rel_nac.Direccion != null && org_asoc_rel_nac.Direccion.Trim() != "") ? "DIRECCIÓN : " + org_asoc_rel_nac.Direccion.Trim() + " " + ((Globales.UbigeoMaestro[org_asoc_rel_nac.IdUbigeo].IdUbigeo != null && Globales.UbigeoMaestro[org_asoc_rel_nac.IdUbigeo].IdUbigeo != "000000") ? Globales.UbigeoMaestro[org_asoc_rel_nac.IdUbigeo].Nombre : "") + "\r\n" : "") : "");
                // centrReligion has no applicant address line. The only address printed is the
                // congregation's, and here the Interpol line comes first, ahead of the permanence
                // time.
                bNoMuestra = true;
            }

            //ASISU/AT TRABAJODOR DESIGNADO
            if (m_cambcalmig.IdCalSolicitada == 253 ||
                m_cambcalmig.IdCalSolicitada == 254 ||
                m_cambcalmig.IdCalSolicitada == 269 ||
                m_cambcalmig.IdCalSolicitada == 270 ||
                m_cambcalmig.IdCalSolicitada == 271 ||
                m_cambcalmig.IdCalSolicitada == 272)
            {
                // Professional block. The profession text comes from ProfesionMaestro, goes
                // through FirstCharUpper and is trimmed. The final "\r\n" is added in every case,
                // so the block is never empty: with no data at all it is just "\r\n". With a
                // colegiatura of "123", its last line reads "COLEGIATURA : 123" followed by that
                // break.
                datosProfesional = ((m_extranjero != null) ? ((m_extranjero.Domicilio != null && m_extranjero.Domicilio.Trim() != "") ? "DOMICILIO : " + m_extranjero.Domicilio.Trim() + " " + ((Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].IdUbigeo != null && Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].IdUbigeo != "000000") ? Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].Nombre : "") + "\r\n" : "") : "") +
                                    (m_tramiteInm.IdDocSalida == "OIN" ? "INTERPOL : " + m_tramiteInm.NroDocSalida + "  de  fecha  " + Convert.ToString(m_tramiteInm.FechaDocSalida.Value.Date.ToShortDateString()) + "\r\n" : "") +
                                    ((m_extranjero != null) ? ((m_extranjero.Email != null && m_extranjero.Email.Trim() != "") ? "CORREO ELECTRÓNICO DEL BENEFICIARIO : " + m_extranjero.Email + "\r\n" : "") : "") +
                                    ((m_extranjero != null) ? ((m_extranjero.IdProfesion != null && m_extranjero.IdProfesion.Trim() != "") ? "PROFESIÓN : " + FirstCharUpper(Globales.ProfesionMaestro[m_extranjero.IdProfesion].Descripcion.Trim()).Trim() + "\r\n" : "") : "") +
                                    ((m_inforPer != null) ? ((m_inforPer.sColegiatura != null && m_inforPer.sColegiatura.Trim() != "") ? "COLEGIATURA : " + m_inforPer.sColegiatura : "") : "") +
                                    "\r\n";

                // A later branch builds the same lines into datosIpaPROFInmig when 254 is the
                // previous status rather than the requested one.
                bNoMuestra = true;
            }

            //RENTISTA - INVERSIONISTA
            if (m_cambcalmig.IdCalSolicitada == 216 ||
                m_cambcalmig.IdCalSolicitada == 217 ||
                m_cambcalmig.IdCalSolicitada == 218 ||
                m_cambcalmig.IdCalSolicitada == 219 ||
                m_cambcalmig.IdCalSolicitada == 220 ||
                m_cambcalmig.IdCalSolicitada == 221 ||
                m_cambcalmig.IdCalSolicitada == 222 ||
                m_cambcalmig.IdCalSolicitada == 223 ||
                m_cambcalmig.IdCalSolicitada == 224 ||
                m_cambcalmig.IdCalSolicitada == 225 ||
                m_cambcalmig.IdCalSolicitada == 312
                )
            {
                //RENTISTA
                datosRentista = ((m_extranjero != null) ? ((m_extranjero.Domicilio != null && m_extranjero.Domicilio.Trim() != "") ? "DOMICILIO : " + m_extranjero.Domicilio.Trim() + " " + ((Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].IdUbigeo != null && Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].IdUbigeo != "000000") ? Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].Nombre : "") + "\r\n" : "") : "") +
                                 (m_tramiteInm.IdDocSalida == "OIN" ? "INTERPOL : " + m_tramiteInm.NroDocSalida + "  de  fecha  " + Convert.ToString(m_tramiteInm.FechaDocSalida.Value.Date.ToShortDateString()) + "\r\n" : "") +
                                 ((m_extranjero != null) ? ((m_extranjero.Email != null && m_extranjero.Email.Trim() != "") ? "CORREO ELECTRÓNICO DEL BENEFICIARIO : " + m_extranjero.Email + "\r\n" : "") : "") +
                                 ((m_inforPer != null) ? ((m_inforPer.sIdRentaPerProv != null && m_inforPer.sIdRentaPerProv.Trim() != "") ? ("RENTA PERMANENTE PROVENIENTE DE : " + Globales.PaisMaestro[m_inforPer.sIdRentaPerProv].Nacionalidad.Trim()).Trim() + "\r\n" : "") : "");
                // datosRentista ends with the rent-source line. Its country name is PaisMaestro's
                // Nacionalidad for the code in sIdRentaPerProv, and the label and value are
                // trimmed together before the break. None of these requested codes is in the
                // investor list below, so only one of the two blocks is filled.
                bNoMuestra = true;
            }

            //INVERSIONISTA
            if (m_cambcalmig.IdCalSolicitada == 268 ||
                m_cambcalmig.IdCalSolicitada == 248 ||
                m_cambcalmig.IdCalSolicitada == 249 ||
                m_cambcalmig.IdCalSolicitada == 250 ||
                m_cambcalmig.IdCalSolicitada == 251 ||
                m_cambcalmig.IdCalSolicitada == 252 ||
                m_cambcalmig.IdCalSolicitada == 302
                )
            {
                // Investor block. This is the only block in which the Interpol number is trimmed.
                // The organization is printed as the company, followed by its address, the legal
                // representative and the share percentage.
                datosInversionista = ((m_extranjero != null) ? ((m_extranjero.Domicilio != null && m_extranjero.Domicilio.Trim() != "") ? "DOMICILIO : " + m_extranjero.Domicilio.Trim() + " " + ((Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].IdUbigeo != null && Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].IdUbigeo != "000000") ? Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].Nombre : "") + "\r\n" : "") : "") +
                                     (m_tramiteInm.IdDocSalida == "OIN" ? "INTERPOL : " + m_tramiteInm.NroDocSalida.Trim() + "  de  fecha  " + Convert.ToString(m_tramiteInm.FechaDocSalida.Value.Date.ToShortDateString()) + "\r\n" : "") +
                                     ((m_extranjero != null) ? ((m_extranjero.Email != null && m_extranjero.Email.Trim() != "") ? "CORREO ELECTRÓNICO DEL BENEFICIARIO : " + m_extranjero.Email + "\r\n" : "") : "") +
                                     ((m_organizacion != null) ? ((m_organizacion.Nombre != null && m_organizacion.Nombre.Trim() != "") ? "EMPRESA : " + m_organizacion.Nombre + "\r\n" : "") : "") +
                                     ((m_organizacion != null) ? ((m_organizacion.Direccion != null && m_organizacion.Direccion.Trim() != "") ? "DIRECCIÓN DE LA EMPRESA : " + m_organizacion.Direccion.Trim() + " " + ((Globales.UbigeoMaestro[m_organizacion.IdUbigeo].IdUbigeo != null && Globales.UbigeoMaestro[m_organizacion.IdUbigeo].IdUbigeo != "000000") ? Globales.UbigeoMaestro[m_organizacion.IdUbigeo].Nombre : "") + "\r\n" : "") : "") +
                                     ((m_inforPer != null) ? ((m_inforPer.sRepLegEmp != null && m_inforPer.sRepLegEmp.Trim() != "") ? "REPRESENTANTE LEGAL DE LA EMPRESA : " + m_inforPer.sRepLegEmp + "\r\n" : "") : "") +
                                     ((m_inforPer != null) ? ((m_inforPer.sPorcenAccio != null && m_inforPer.sPorcenAccio.Trim() != "") ? "PORCENTAJE DE ACCIONES : " + m_inforPer.sPorcenAccio + "\r\n" : "") : "");
                // Codes 252 and 302 from this list come back in the datosIIAInmig branch below,
                // which builds the same lines when they are the status being changed from.
                bNoMuestra = true;
            }

            //MAESTROS
            if (m_cambcalmig.IdCalSolicitada == 228 ||
                m_cambcalmig.IdCalSolicitada == 229 ||
                m_cambcalmig.IdCalSolicitada == 230 ||
                m_cambcalmig.IdCalSolicitada == 231 ||
                m_cambcalmig.IdCalSolicitada == 232 ||
                m_cambcalmig.IdCalSolicitada == 233 ||
                m_cambcalmig.IdCalSolicitada == 293 ||
                m_cambcalmig.IdCalSolicitada == 296
                )
            {
                // Block stored in datosTrabDesig. It has no Interpol line. It lists the
                // contracting company taken from m_organizacion (name, address, RUC and
                // representative), then the foreign company typed into sEmpreExtr.
                datosTrabDesig = ((m_extranjero != null) ? ((m_extranjero.Domicilio != null && m_extranjero.Domicilio.Trim() != "") ? "DOMICILIO : " + m_extranjero.Domicilio.Trim() + " " + ((Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].IdUbigeo != null && Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].IdUbigeo != "000000") ? Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].Nombre : "") + "\r\n" : "") : "") +
                                 ((m_extranjero != null) ? ((m_extranjero.Email != null && m_extranjero.Email.Trim() != "") ? "CORREO ELECTRÓNICO DEL BENEFICIARIO : " + m_extranjero.Email + "\r\n" : "") : "") +
                                 ((m_extranjero != null) ? ((m_extranjero.IdProfesion != null && m_extranjero.IdProfesion.Trim() != "") ? "PROFESIÓN / ESPECIALIDAD : " + FirstCharUpper(Globales.ProfesionMaestro[m_extranjero.IdProfesion].Descripcion.Trim()).Trim() + "\r\n" : "") : "") +
                                 ((m_inforPer != null) ? ((m_inforPer.sTipActiLugServ != null && m_inforPer.sTipActiLugServ.Trim() != "") ? "TIPO DE ACTIVIDAD Y LUGAR DE SERVICIO : " + m_inforPer.sTipActiLugServ + "\r\n" : "") : "") +
                                 ((m_inforPer != null) ? ((m_inforPer.sFechPlazVigCont != null && m_inforPer.sFechPlazVigCont.Trim() != "") ? "FECHA Y PLAZO DE VIGENCIA DEL CONTRATO : " + m_inforPer.sFechPlazVigCont + "\r\n" : "") : "") +
                                 ((m_organizacion != null) ? ((m_organizacion.Nombre != null && m_organizacion.Nombre.Trim() != "") ? "EMPRESA PERUANA CONTRATANTE : " + m_organizacion.Nombre + "\r\n" : "") : "") +
                                 ((m_organizacion != null) ? ((m_organizacion.Direccion != null && m_organizacion.Direccion.Trim() != "") ? "DIRECCIÓN DE LA EMPRESA PERUANA : " + m_organizacion.Direccion.Trim() + " " + ((Globales.UbigeoMaestro[m_organizacion.IdUbigeo].IdUbigeo != null && Globales.UbigeoMaestro[m_organizacion.IdUbigeo].IdUbigeo != "000000") ? Globales.UbigeoMaestro[m_organizacion.IdUbigeo].Nombre : "") + "\r\n" : "") : "") +
                                 ((m_organizacion != null) ? ((m_organizacion.NumeroDoc != null && m_organizacion.NumeroDoc.Trim() != "") ? "RUC DE EMPRESA PERUANA CONTRATANTE : " + m_organizacion.NumeroDoc + "\r\n" : "") : "") +
                                 ((m_inforPer != null) ? ((m_inforPer.sRepLegEmp != null && m_inforPer.sRepLegEmp.Trim() != "") ? "NOMBRES Y APELLIDOS DEL REPRESENTANTE LEGAL DE EMPRESA PERUANA CONTRATANTE : " + m_inforPer.sRepLegEmp + "\r\n" : "") : "") +
                                 ((m_inforPer != null) ? ((m_inforPer.sEmpreExtr != null && m_inforPer.sEmpreExtr.Trim() != "") ? "EMPRESA EXTRANJERA : " + m_inforPer.sEmpreExtr + "\r\n" : "") : "");
                bNoMuestra = true;
            }

            // Operator precedence groups each "&&" pair before the "||" chain. Each line is one
            // previous-to-requested pair.
            if (m_cambcalmig.IdCalAnterior == 58 && m_cambcalmig.IdCalSolicitada == 209 ||
                m_cambcalmig.IdCalAnterior == 245 && m_cambcalmig.IdCalSolicitada == 209 ||
                m_cambcalmig.IdCalAnterior == 246 && m_cambcalmig.IdCalSolicitada == 209 ||
                m_cambcalmig.IdCalAnterior == 247 && m_cambcalmig.IdCalSolicitada == 209 ||
                m_cambcalmig.IdCalAnterior == 266 && m_cambcalmig.IdCalSolicitada == 209 ||
                m_cambcalmig.IdCalAnterior == 267 && m_cambcalmig.IdCalSolicitada == 209 ||
                m_cambcalmig.IdCalAnterior == 292 && m_cambcalmig.IdCalSolicitada == 209 ||
                m_cambcalmig.IdCalAnterior == 300 && m_cambcalmig.IdCalSolicitada == 209 ||
                
                m_cambcalmig.IdCalAnterior == 58 && m_cambcalmig.IdCalSolicitada == 313 ||
                m_cambcalmig.IdCalAnterior == 245 && m_cambcalmig.IdCalSolicitada == 313 ||
                m_cambcalmig.IdCalAnterior == 246 && m_cambcalmig.IdCalSolicitada == 313 ||
                m_cambcalmig.IdCalAnterior == 247 && m_cambcalmig.IdCalSolicitada == 313 ||
                m_cambcalmig.IdCalAnterior == 266 && m_cambcalmig.IdCalSolicitada == 313 ||
                m_cambcalmig.IdCalAnterior == 267 && m_cambcalmig.IdCalSolicitada == 313 ||
                m_cambcalmig.IdCalAnterior == 292 && m_cambcalmig.IdCalSolicitada == 313 ||
                m_cambcalmig.IdCalAnterior == 300 && m_cambcalmig.IdCalSolicitada == 313
                )
            {
                // This branch writes datosTrabInmig only without an agreement. The branch further
                // down writes the same field only with one, so for a pair that matches both (such
                // as 58 to 209) exactly one of them wins.
                if (m_cambioCalidad.AcuerdoMercoSur == false && m_cambioCalidad.ConvenioArgentina == false)
                {
                    // Block without an agreement. m_organizacion is printed under the "EMPRESA DE
                    // DONDE PROVIENE LAS 10 UIT" label, then its RUC and address, and last the
                    // beneficiary's position.
                    datosTrabInmig = ((m_extranjero != null) ? ((m_extranjero.Domicilio != null && m_extranjero.Domicilio.Trim() != "") ? "DOMICILIO : " + m_extranjero.Domicilio.Trim() + " " + ((Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].IdUbigeo != null && Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].IdUbigeo != "000000") ? Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].Nombre : "") + "\r\n" : "") : "") +
                                     (m_tramiteInm.IdDocSalida == "OIN" ? "INTERPOL : " + m_tramiteInm.NroDocSalida + "  de  fecha  " + Convert.ToString(m_tramiteInm.FechaDocSalida.Value.Date.ToShortDateString()) + "\r\n" : "") +
                                     ((m_extranjero != null) ? ((m_extranjero.Email != null && m_extranjero.Email.Trim() != "") ? "CORREO ELECTRÓNICO DEL BENEFICIARIO : " + m_extranjero.Email + "\r\n" : "") : "") +
                                     ((m_organizacion != null) ? ((m_organizacion.Nombre != null && m_organizacion.Nombre.Trim() != "") ? "EMPRESA DE DONDE PROVIENE LAS 10 UIT : " + m_organizacion.Nombre + "\r\n" : "") : "") +
                                     ((m_organizacion != null) ? ((m_organizacion.NumeroDoc != null && m_organizacion.NumeroDoc.Trim() != "") ? "RUC : " + m_organizacion.NumeroDoc + "\r\n" : "") : "") +
                                     ((m_organizacion != null) ? ((m_organizacion.Direccion != null && m_organizacion.Direccion.Trim() != "") ? "DIRECCIÓN DEL CENTRO DE TRABAJO : " + m_organizacion.Direccion.Trim() + " " + ((Globales.UbigeoMaestro[m_organizacion.IdUbigeo].IdUbigeo != null && Globales.UbigeoMaestro[m_organizacion.IdUbigeo].IdUbigeo != "000000") ? Globales.UbigeoMaestro[m_organizacion.IdUbigeo].Nombre : "") + "\r\n" : "") : "") +
                                     ((m_inforPer != null) ? ((m_inforPer.sCargoBenef != null && m_inforPer.sCargoBenef.Trim() != "") ? "CARGO DEL BENEFICIARIO : " + m_inforPer.sCargoBenef + "\r\n" : "") : "");
                    // For a case such as 58 to 209 without an agreement, this is the only block
                    // built, because 209 and 313 are in none of the requested-status lists above.
                    bNoMuestra = true;
                }
            }

            // Requests for 314 and 315 count here only when ConvAcueVencIndef is true. Requests
            // for 209 count regardless of that flag.
            if (m_cambcalmig.IdCalAnterior == 58 && m_cambcalmig.IdCalSolicitada == 209 ||
                m_cambcalmig.IdCalAnterior == 58 && m_cambcalmig.IdCalSolicitada == 314 && m_cambcalmig.ConvAcueVencIndef == true ||
                m_cambcalmig.IdCalAnterior == 58 && m_cambcalmig.IdCalSolicitada == 315 && m_cambcalmig.ConvAcueVencIndef == true ||
                
                m_cambcalmig.IdCalAnterior == 300 && m_cambcalmig.IdCalSolicitada == 209 ||
                m_cambcalmig.IdCalAnterior == 300 && m_cambcalmig.IdCalSolicitada == 314 && m_cambcalmig.ConvAcueVencIndef == true ||
                m_cambcalmig.IdCalAnterior == 300 && m_cambcalmig.IdCalSolicitada == 315 && m_cambcalmig.ConvAcueVencIndef == true
                )
            {
                // This is the agreement counterpart of the block above. It leaves out Interpol and
                // organization data and adds the lawful means of living.
                if (m_cambioCalidad.AcuerdoMercoSur == true || m_cambioCalidad.ConvenioArgentina == true)
                {
                    // The agreement list names only previous statuses 58 and 300. A pair such as
                    // 245 to 209 with an agreement matches the branch above but fails its flag
                    // test, and it matches nothing here, so datosTrabInmig keeps its old text and
                    // neither branch sets the flag.
                    datosTrabInmig = ((m_extranjero != null) ? ((m_extranjero.Domicilio != null && m_extranjero.Domicilio.Trim() != "") ? "DOMICILIO : " + m_extranjero.Domicilio.Trim() + " " + ((Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].IdUbigeo != null && Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].IdUbigeo != "000000") ? Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].Nombre : "") + "\r\n" : "") : "") +
                                     ((m_extranjero != null) ? ((m_extranjero.Email != null && m_extranjero.Email.Trim() != "") ? "CORREO ELECTRÓNICO DEL BENEFICIARIO : " + m_extranjero.Email + "\r\n" : "") : "") +
                                    ((m_inforPer != null) ? ((m_inforPer.sMedVidLic != null) ? ((m_inforPer.sMedVidLic.Trim() != "") ? "MEDIO DE VIDA LÍCITA : " + m_inforPer.sMedVidLic + "\r\n" : "") : "") : "");
                    // A 300 to 314 case reaches this point only with ConvAcueVencIndef set and an
                    // agreement flag true. With ConvAcueVencIndef false, the same case matches
                    // neither datosTrabInmig branch.
                    bNoMuestra = true;
                }
            }

            // There is no agreement test here. Every 254 to 209 or 254 to 313 case builds
            // datosIpaPROFInmig with the same lines, in the same order, as datosProfesional.
            if (m_cambcalmig.IdCalAnterior == 254 && m_cambcalmig.IdCalSolicitada == 209 ||
                m_cambcalmig.IdCalAnterior == 254 && m_cambcalmig.IdCalSolicitada == 313
                )
            {
                // The colegiatura line has no break of its own. The trailing "\r\n" closes the
                // block in every case.
                datosIpaPROFInmig =
                    ((m_extranjero != null) ? ((m_extranjero.Domicilio != null && m_extranjero.Domicilio.Trim() != "") ? "DOMICILIO : " + m_extranjero.Domicilio.Trim() + " " + ((Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].IdUbigeo != null && Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].IdUbigeo != "000000") ? Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].Nombre : "") + "\r\n" : "") : "") +
                    (m_tramiteInm.IdDocSalida == "OIN" ? "INTERPOL : " + m_tramiteInm.NroDocSalida + "  de  fecha  " + Convert.ToString(m_tramiteInm.FechaDocSalida.Value.Date.ToShortDateString()) + "\r\n" : "") +
                    ((m_extranjero != null) ? ((m_extranjero.Email != null && m_extranjero.Email.Trim() != "") ? "CORREO ELECTRÓNICO DEL BENEFICIARIO : " + m_extranjero.Email + "\r\n" : "") : "") +
                    ((m_extranjero != null) ? ((m_extranjero.IdProfesion != null && m_extranjero.IdProfesion.Trim() != "") ? "PROFESIÓN : " + FirstCharUpper(Globales.ProfesionMaestro[m_extranjero.IdProfesion].Descripcion.Trim()).Trim() + "\r\n" : "") : "") +
                    ((m_inforPer != null) ? ((m_inforPer.sColegiatura != null && m_inforPer.sColegiatura.Trim() != "") ? "COLEGIATURA : " + m_inforPer.sColegiatura : "") : "") + "\r\n";

                bNoMuestra = true;
            }

            //FAMILIAR -> INMIGRANTE
            if (m_cambcalmig.IdCalAnterior == 196 && m_cambcalmig.IdCalSolicitada == 209 ||
                m_cambcalmig.IdCalAnterior == 197 && m_cambcalmig.IdCalSolicitada == 209 ||
                m_cambcalmig.IdCalAnterior == 198 && m_cambcalmig.IdCalSolicitada == 209 ||
                m_cambcalmig.IdCalAnterior == 199 && m_cambcalmig.IdCalSolicitada == 209 ||
                m_cambcalmig.IdCalAnterior == 204 && m_cambcalmig.IdCalSolicitada == 209 ||
                m_cambcalmig.IdCalAnterior == 205 && m_cambcalmig.IdCalSolicitada == 209 ||
                m_cambcalmig.IdCalAnterior == 206 && m_cambcalmig.IdCalSolicitada == 209 ||
                m_cambcalmig.IdCalAnterior == 207 && m_cambcalmig.IdCalSolicitada == 209 ||

                m_cambcalmig.IdCalAnterior == 196 && m_cambcalmig.IdCalSolicitada == 313 ||
                m_cambcalmig.IdCalAnterior == 197 && m_cambcalmig.IdCalSolicitada == 313 ||
                m_cambcalmig.IdCalAnterior == 198 && m_cambcalmig.IdCalSolicitada == 313 ||
                m_cambcalmig.IdCalAnterior == 199 && m_cambcalmig.IdCalSolicitada == 313 ||
                m_cambcalmig.IdCalAnterior == 204 && m_cambcalmig.IdCalSolicitada == 313 ||
                m_cambcalmig.IdCalAnterior == 205 && m_cambcalmig.IdCalSolicitada == 313 ||
                m_cambcalmig.IdCalAnterior == 206 && m_cambcalmig.IdCalSolicitada == 313 ||
                m_cambcalmig.IdCalAnterior == 207 && m_cambcalmig.IdCalSolicitada == 313 ||

                m_cambcalmig.IdCalAnterior == 304 && m_cambcalmig.IdCalSolicitada == 209 ||
                m_cambcalmig.IdCalAnterior == 305 && m_cambcalmig.IdCalSolicitada == 209 ||
                m_cambcalmig.IdCalAnterior == 306 && m_cambcalmig.IdCalSolicitada == 209 ||
                m_cambcalmig.IdCalAnterior == 307 && m_cambcalmig.IdCalSolicitada == 209 ||
                m_cambcalmig.IdCalAnterior == 308 && m_cambcalmig.IdCalSolicitada == 209 ||
                m_cambcalmig.IdCalAnterior == 309 && m_cambcalmig.IdCalSolicitada == 209 ||
                m_cambcalmig.IdCalAnterior == 310 && m_cambcalmig.IdCalSolicitada == 209 ||
                m_cambcalmig.IdCalAnterior == 311 && m_cambcalmig.IdCalSolicitada == 209 ||

                m_cambcalmig.IdCalAnterior == 304 && m_cambcalmig.IdCalSolicitada == 313 ||
                m_cambcalmig.IdCalAnterior == 305 && m_cambcalmig.IdCalSolicitada == 313 ||
                m_cambcalmig.IdCalAnterior == 306 && m_cambcalmig.IdCalSolicitada == 313 ||
                m_cambcalmig.IdCalAnterior == 307 && m_cambcalmig.IdCalSolicitada == 313 ||
                m_cambcalmig.IdCalAnterior == 308 && m_cambcalmig.IdCalSolicitada == 313 ||
                m_cambcalmig.IdCalAnterior == 309 && m_cambcalmig.IdCalSolicitada == 313 ||
                m_cambcalmig.IdCalAnterior == 310 && m_cambcalmig.IdCalSolicitada == 313 ||
                m_cambcalmig.IdCalAnterior == 311 && m_cambcalmig.IdCalSolicitada == 313
                )
            {
                // This is the non-agreement half of datosFRInmig. The agreement half below covers
                // fewer previous statuses, so some pairs with an agreement get no family block.
                if (m_cambioCalidad.AcuerdoMercoSur == false && m_cambioCalidad.ConvenioArgentina == false)
                {
                    // Family-to-immigrant block without an agreement. The sponsor's document
                    // prints as the code, a colon and the number, so IdDocumento "X" with
                    // NumeroDoc "1" gives "DOCUMENTO DE IDENTIDAD DEL GARANTE : X: 1". With no
                    // data at all the block is "\r\n".
                    datosFRInmig = ((m_extranjero != null) ? ((m_extranjero.Domicilio != null && m_extranjero.Domicilio.Trim() != "") ? "DOMICILIO : " + m_extranjero.Domicilio.Trim() + " " + ((Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].IdUbigeo != null && Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].IdUbigeo != "000000") ? Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].Nombre : "") + "\r\n" : "") : "") +
                                   (m_tramiteInm.IdDocSalida == "OIN" ? "INTERPOL : " + m_tramiteInm.NroDocSalida + "  de  fecha  " + Convert.ToString(m_tramiteInm.FechaDocSalida.Value.Date.ToShortDateString()) + "\r\n" : "") +
                                   ((m_extranjero != null) ? ((m_extranjero.Email != null && m_extranjero.Email.Trim() != "") ? "CORREO ELECTRÓNICO DEL BENEFICIARIO : " + m_extranjero.Email + "\r\n" : "") : "") +
                                   ((m_garante != null) ? ((m_garante.NombreRazon != null && m_garante.NombreRazon.Trim() != "") ? "NOMBRES Y APELLIDOS DEL GARANTE : " + m_garante.NombreRazon + "\r\n" : "") : "") +
                                   ((m_garante != null) ? ((m_garante.FechaNacimiento != null) ? "FECHA DE NACIMIENTO DEL GARANTE : " + Convert.ToString(m_garante.FechaNacimiento.Value.Date.ToShortDateString()) + "\r\n" : "") : "") +
                                   ((m_garante != null) ? ((m_garante.NumeroDoc != null && m_garante.NumeroDoc.Trim() != "") ? "DOCUMENTO DE IDENTIDAD DEL GARANTE : " + m_garante.IdDocumento + ": " + m_garante.NumeroDoc + "\r\n" : "") : "") +
                                   ((m_garante != null) ? ((m_garante.Direccion != null && m_garante.Direccion.Trim() != "") ? "DOMICILIO DEL GARANTE : " + m_garante.Direccion.Trim() + " " + ((Globales.UbigeoMaestro[m_garante.IdUbigeo].IdUbigeo != null && Globales.UbigeoMaestro[m_garante.IdUbigeo].IdUbigeo != "000000") ? Globales.UbigeoMaestro[m_garante.IdUbigeo].Nombre : "") + "\r\n" : "") : "") +
                                   ((m_inforPer != null) ? ((m_inforPer.sVincFamcGaran != null && m_inforPer.sVincFamcGaran.Trim() != "") ? "VÍNCULO FAMILIAR CON EL GARANTE : " + m_inforPer.sVincFamcGaran : "") : "") +
                                   "\r\n";
                    // None of these previous statuses appears in the other pair lists, and 209 and
                    // 313 are in no requested-status list, so datosFRInmig is the only block these
                    // pairs can fill.
                    bNoMuestra = true;
                }
            }

            // Compared with the list above, this one leaves out previous statuses 198, 204 to 207
            // and 310, so 198 to 209 with an agreement builds no datosFRInmig. It adds requested
            // 314 and 315, which count only when ConvAcueVencIndef is set.
            if (m_cambcalmig.IdCalAnterior == 196 && m_cambcalmig.IdCalSolicitada == 209 ||
                m_cambcalmig.IdCalAnterior == 197 && m_cambcalmig.IdCalSolicitada == 209 ||
                m_cambcalmig.IdCalAnterior == 199 && m_cambcalmig.IdCalSolicitada == 209 ||
                m_cambcalmig.IdCalAnterior == 196 && m_cambcalmig.IdCalSolicitada == 314 && m_cambcalmig.ConvAcueVencIndef == true ||
                m_cambcalmig.IdCalAnterior == 197 && m_cambcalmig.IdCalSolicitada == 314 && m_cambcalmig.ConvAcueVencIndef == true ||
                m_cambcalmig.IdCalAnterior == 199 && m_cambcalmig.IdCalSolicitada == 314 && m_cambcalmig.ConvAcueVencIndef == true ||
                m_cambcalmig.IdCalAnterior == 196 && m_cambcalmig.IdCalSolicitada == 315 && m_cambcalmig.ConvAcueVencIndef == true ||
                m_cambcalmig.IdCalAnterior == 197 && m_cambcalmig.IdCalSolicitada == 315 && m_cambcalmig.ConvAcueVencIndef == true ||
                m_cambcalmig.IdCalAnterior == 199 && m_cambcalmig.IdCalSolicitada == 315 && m_cambcalmig.ConvAcueVencIndef == true ||

                m_cambcalmig.IdCalAnterior == 304 && m_cambcalmig.IdCalSolicitada == 209 ||
                m_cambcalmig.IdCalAnterior == 309 && m_cambcalmig.IdCalSolicitada == 209 ||
                m_cambcalmig.IdCalAnterior == 306 && m_cambcalmig.IdCalSolicitada == 209 ||
                m_cambcalmig.IdCalAnterior == 307 && m_cambcalmig.IdCalSolicitada == 209 ||
                m_cambcalmig.IdCalAnterior == 308 && m_cambcalmig.IdCalSolicitada == 209 ||
                m_cambcalmig.IdCalAnterior == 305 && m_cambcalmig.IdCalSolicitada == 209 ||
                m_cambcalmig.IdCalAnterior == 311 && m_cambcalmig.IdCalSolicitada == 209 ||

                m_cambcalmig.IdCalAnterior == 304 && m_cambcalmig.IdCalSolicitada == 314 && m_cambcalmig.ConvAcueVencIndef == true ||
                m_cambcalmig.IdCalAnterior == 309 && m_cambcalmig.IdCalSolicitada == 314 && m_cambcalmig.ConvAcueVencIndef == true ||
                m_cambcalmig.IdCalAnterior == 306 && m_cambcalmig.IdCalSolicitada == 314 && m_cambcalmig.ConvAcueVencIndef == true ||
                m_cambcalmig.IdCalAnterior == 307 && m_cambcalmig.IdCalSolicitada == 314 && m_cambcalmig.ConvAcueVencIndef == true ||
                m_cambcalmig.IdCalAnterior == 308 && m_cambcalmig.IdCalSolicitada == 314 && m_cambcalmig.ConvAcueVencIndef == true ||
                m_cambcalmig.IdCalAnterior == 305 && m_cambcalmig.IdCalSolicitada == 314 && m_cambcalmig.ConvAcueVencIndef == true ||
                m_cambcalmig.IdCalAnterior == 311 && m_cambcalmig.IdCalSolicitada == 314 && m_cambcalmig.ConvAcueVencIndef == true ||

                m_cambcalmig.IdCalAnterior == 304 && m_cambcalmig.IdCalSolicitada == 315 && m_cambcalmig.ConvAcueVencIndef == true ||
                m_cambcalmig.IdCalAnterior == 309 && m_cambcalmig.IdCalSolicitada == 315 && m_cambcalmig.ConvAcueVencIndef == true ||
                m_cambcalmig.IdCalAnterior == 306 && m_cambcalmig.IdCalSolicitada == 315 && m_cambcalmig.ConvAcueVencIndef == true ||
                m_cambcalmig.IdCalAnterior == 307 && m_cambcalmig.IdCalSolicitada == 315 && m_cambcalmig.ConvAcueVencIndef == true ||
                m_cambcalmig.IdCalAnterior == 308 && m_cambcalmig.IdCalSolicitada == 315 && m_cambcalmig.ConvAcueVencIndef == true ||
                m_cambcalmig.IdCalAnterior == 305 && m_cambcalmig.IdCalSolicitada == 315 && m_cambcalmig.ConvAcueVencIndef == true ||
                m_cambcalmig.IdCalAnterior == 311 && m_cambcalmig.IdCalSolicitada == 315 && m_cambcalmig.ConvAcueVencIndef == true
                )
            {
                // Only one of this and the non-agreement branch can write datosFRInmig, since the
                // agreement flags split them.
                if (m_cambioCalidad.AcuerdoMercoSur == true || m_cambioCalidad.ConvenioArgentina == true)
                {
                    // The agreement version has no Interpol line. Its kinship line carries its own
                    // break and no closing blank line is added, so with no data the block is an
                    // empty string.
                    datosFRInmig = ((m_extranjero != null) ? ((m_extranjero.Domicilio != null && m_extranjero.Domicilio.Trim() != "") ? "DOMICILIO : " + m_extranjero.Domicilio.Trim() + " " + ((Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].IdUbigeo != null && Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].IdUbigeo != "000000") ? Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].Nombre : "") + "\r\n" : "") : "") +
                                   ((m_extranjero != null) ? ((m_extranjero.Email != null && m_extranjero.Email.Trim() != "") ? "CORREO ELECTRÓNICO DEL BENEFICIARIO : " + m_extranjero.Email + "\r\n" : "") : "") +
                                   ((m_garante != null) ? ((m_garante.NombreRazon != null && m_garante.NombreRazon.Trim() != "") ? "NOMBRES Y APELLIDOS DEL GARANTE : " + m_garante.NombreRazon + "\r\n" : "") : "") +
                                   ((m_garante != null) ? ((m_garante.FechaNacimiento != null) ? "FECHA DE NACIMIENTO DEL GARANTE : " + Convert.ToString(m_garante.FechaNacimiento.Value.Date.ToShortDateString()) + "\r\n" : "") : "") +
                                   ((m_garante != null) ? ((m_garante.NumeroDoc != null && m_garante.NumeroDoc.Trim() != "") ? "DOCUMENTO DE IDENTIDAD DEL GARANTE : " + m_garante.IdDocumento + ": " + m_garante.NumeroDoc + "\r\n" : "") : "") +
                                   ((m_garante != null) ? ((m_garante.Direccion != null && m_garante.Direccion.Trim() != "") ? "DOMICILIO DEL GARANTE : " + m_garante.Direccion.Trim() + " " + ((Globales.UbigeoMaestro[m_garante.IdUbigeo].IdUbigeo != null && Globales.UbigeoMaestro[m_garante.IdUbigeo].IdUbigeo != "000000") ? Globales.UbigeoMaestro[m_garante.IdUbigeo].Nombre : "") + "\r\n" : "") : "") +
                                   ((m_inforPer != null) ? ((m_inforPer.sVincFamcGaran != null && m_inforPer.sVincFamcGaran.Trim() != "") ? "VÍNCULO FAMILIAR CON EL GARANTE : " + m_inforPer.sVincFamcGaran + "\r\n" : "") : "");
                    bNoMuestra = true;
                }
            }

            // Previous status 299 also matches the next condition. For 299 both datosRCAInmig and
            // datosRNAInmig are filled with the same content.
            if (m_cambcalmig.IdCalAnterior == 239 && m_cambcalmig.IdCalSolicitada == 209 ||
                m_cambcalmig.IdCalAnterior == 239 && m_cambcalmig.IdCalSolicitada == 313 ||
                m_cambcalmig.IdCalAnterior == 299 && m_cambcalmig.IdCalSolicitada == 209 ||
                m_cambcalmig.IdCalAnterior == 299 && m_cambcalmig.IdCalSolicitada == 313)
            {
                // datosRCAInmig starts with the Interpol line and has no applicant address. It
                // prints m_organizacion under "NOMBRE", then the legal representative, and the
                // organization's address last.
                datosRCAInmig = ((m_tramiteInm.IdDocSalida == "OIN" ? "INTERPOL : " + m_tramiteInm.NroDocSalida + "  de  fecha  " + Convert.ToString(m_tramiteInm.FechaDocSalida.Value.Date.ToShortDateString()) + "\r\n" : "")) +
                                ((m_extranjero != null) ? ((m_extranjero.Email != null && m_extranjero.Email.Trim() != "") ? "CORREO ELECTRÓNICO DEL BENEFICIARIO : " + m_extranjero.Email + "\r\n" : "") : "") +
                                ((m_organizacion != null) ? ((m_organizacion.Nombre != null && m_organizacion.Nombre.Trim() != "") ? "NOMBRE : " + m_organizacion.Nombre + "\r\n" : "") : "") +
                                ((m_inforPer != null) ? ((m_inforPer.sRepLegEmp != null && m_inforPer.sRepLegEmp.Trim() != "") ? "REPRESENTANTE LEGAL : " + m_inforPer.sRepLegEmp + "\r\n" : "") : "") +
                                ((m_organizacion != null) ? ((m_organizacion.Direccion != null && m_organizacion.Direccion.Trim() != "") ? "DIRECCIÓN : " + m_organizacion.Direccion.Trim() + " " + ((Globales.UbigeoMaestro[m_organizacion.IdUbigeo].IdUbigeo != null && Globales.UbigeoMaestro[m_organizacion.IdUbigeo].IdUbigeo != "000000") ? Globales.UbigeoMaestro[m_organizacion.IdUbigeo].Nombre : "") + "\r\n" : "") : "");
                bNoMuestra = true;
            }

            if (m_cambcalmig.IdCalAnterior == 242 && m_cambcalmig.IdCalSolicitada == 209 ||
                m_cambcalmig.IdCalAnterior == 242 && m_cambcalmig.IdCalSolicitada == 313 ||
                m_cambcalmig.IdCalAnterior == 299 && m_cambcalmig.IdCalSolicitada == 209 ||
                m_cambcalmig.IdCalAnterior == 299 && m_cambcalmig.IdCalSolicitada == 313)
            {
                // datosRNAInmig has the same lines as datosRCAInmig, for previous status 242 or
                // 299. The final empty string adds nothing.
                datosRNAInmig = ((m_tramiteInm.IdDocSalida == "OIN" ? "INTERPOL : " + m_tramiteInm.NroDocSalida + "  de  fecha  " + Convert.ToString(m_tramiteInm.FechaDocSalida.Value.Date.ToShortDateString()) + "\r\n" : "")) +
                                ((m_extranjero != null) ? ((m_extranjero.Email != null && m_extranjero.Email.Trim() != "") ? "CORREO ELECTRÓNICO DEL BENEFICIARIO : " + m_extranjero.Email + "\r\n" : "") : "") +
                                ((m_organizacion != null) ? ((m_organizacion.Nombre != null && m_organizacion.Nombre.Trim() != "") ? "NOMBRE : " + m_organizacion.Nombre + "\r\n" : "") : "") +
                                ((m_inforPer != null) ? ((m_inforPer.sRepLegEmp != null && m_inforPer.sRepLegEmp.Trim() != "") ? "REPRESENTANTE LEGAL  : " + m_inforPer.sRepLegEmp + "\r\n" : "") : "") +
                                ((m_organizacion != null) ? ((m_organizacion.Direccion != null && m_organizacion.Direccion.Trim() != "") ? "DIRECCIÓN : " + m_organizacion.Direccion.Trim() + " " + ((Globales.UbigeoMaestro[m_organizacion.IdUbigeo].IdUbigeo != null && Globales.UbigeoMaestro[m_organizacion.IdUbigeo].IdUbigeo != "000000") ? Globales.UbigeoMaestro[m_organizacion.IdUbigeo].Nombre : "") + "\r\n" : "") : "") +
                                "";
                bNoMuestra = true;
            }

            // The content here matches the investor block above, but it is keyed on the previous
            // status and stored in its own field.
            if (m_cambcalmig.IdCalAnterior == 252 && m_cambcalmig.IdCalSolicitada == 209 ||
                m_cambcalmig.IdCalAnterior == 252 && m_cambcalmig.IdCalSolicitada == 313 ||
                m_cambcalmig.IdCalAnterior == 302 && m_cambcalmig.IdCalSolicitada == 209 ||
                m_cambcalmig.IdCalAnterior == 302 && m_cambcalmig.IdCalSolicitada == 313
                ) {
                // There is no agreement test here. Every 252 or 302 case going to 209 or 313 fills
                // datosIIAInmig.
                datosIIAInmig = ((m_extranjero != null) ? ((m_extranjero.Domicilio != null && m_extranjero.Domicilio.Trim() != "") ? "DOMICILIO : " + m_extranjero.Domicilio.Trim() + " " + ((Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].IdUbigeo != null && Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].IdUbigeo != "000000") ? Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].Nombre : "") + "\r\n" : "") : "") +
                                (m_tramiteInm.IdDocSalida == "OIN" ? "INTERPOL : " + m_tramiteInm.NroDocSalida + "  de  fecha  " + Convert.ToString(m_tramiteInm.FechaDocSalida.Value.Date.ToShortDateString()) + "\r\n" : "") +
                                ((m_extranjero != null) ? ((m_extranjero.Email != null && m_extranjero.Email.Trim() != "") ? "CORREO ELECTRÓNICO DEL BENEFICIARIO : " + m_extranjero.Email + "\r\n" : "") : "") +
                                ((m_organizacion != null) ? ((m_organizacion.Nombre != null && m_organizacion.Nombre.Trim() != "") ? "NOMBRE DE LA EMPRESA : " + m_organizacion.Nombre + "\r\n" : "") : "") +
                                ((m_organizacion != null) ? ((m_organizacion.Direccion != null && m_organizacion.Direccion.Trim() != "") ? "DIRECCIÓN DE LA EMPRESA : " + m_organizacion.Direccion.Trim() + " " + ((Globales.UbigeoMaestro[m_organizacion.IdUbigeo].IdUbigeo != null && Globales.UbigeoMaestro[m_organizacion.IdUbigeo].IdUbigeo != "000000") ? Globales.UbigeoMaestro[m_organizacion.IdUbigeo].Nombre : "") + "\r\n" : "") : "") +
                                ((m_inforPer != null) ? ((m_inforPer.sRepLegEmp != null && m_inforPer.sRepLegEmp.Trim() != "") ? "REPRESENTANTE LEGAL DE LA EMPRESA : " + m_inforPer.sRepLegEmp + "\r\n" : "") : "") +
                                ((m_inforPer != null) ? ((m_inforPer.sPorcenAccio != null && m_inforPer.sPorcenAccio.Trim() != "") ? "PORCENTAJE DE ACCIONES : " + m_inforPer.sPorcenAccio + "\r\n" : "") : "");
                bNoMuestra = true;
            }

            //FAMILIAR 9(1)
            if (m_cambcalmig.IdCalSolicitada == 197 ||
                m_cambcalmig.IdCalSolicitada == 199 ||
                m_cambcalmig.IdCalSolicitada == 205 ||
                m_cambcalmig.IdCalSolicitada == 207 ||
                m_cambcalmig.IdCalSolicitada == 309 ||
                m_cambcalmig.IdCalSolicitada == 306 ||
                m_cambcalmig.IdCalSolicitada == 307 ||
                m_cambcalmig.IdCalSolicitada == 308 ||
                m_cambcalmig.IdCalSolicitada == 305 ||
                m_cambcalmig.IdCalSolicitada == 311
                )
            {
                // datosEdad is computed outside this method. The blocks for minors and for adults
                // differ only in the lines selected below.
                if (m_cambioCalidad.AcuerdoMercoSur == false && m_cambioCalidad.ConvenioArgentina == false)
                {
                    // Both parts start empty, so the block below simply lacks them when their
                    // conditions fail.
                    string correoGarante = "";
                    string datosBeneficiario = "";

                    // The sponsor's e-mail is added only for minors who have a sponsor. It is
                    // placed at the end of the block.
                    if (datosEdad < 18 && m_garante != null)
                    {
                        // The sponsor's e-mail is printed as stored, untrimmed. A blank one adds
                        // no line.
                        correoGarante = ((m_garante != null) ? ((m_garante.Email != null && m_garante.Email.Trim() != "") ? "CORREO ELECTRÓNICO DEL GARANTE : " + m_garante.Email + "\r\n" : "") : "");
                    }

                    // Adults get the Interpol and beneficiary e-mail lines, followed by a blank
                    // line. Minors get neither.
                    if (datosEdad >= 18)
                    {
                        // For an adult with IdDocSalida "OIN", this gives the Interpol line, with
                        // the date in the current culture's short format, then the e-mail line and
                        // an empty line that separates the beneficiary's data from the sponsor's.
                        // An adult with neither still gets the lone "\r\n".
                        datosBeneficiario = (m_tramiteInm.IdDocSalida == "OIN" ? "INTERPOL : " + m_tramiteInm.NroDocSalida + "  de  fecha  " + Convert.ToString(m_tramiteInm.FechaDocSalida.Value.Date.ToShortDateString()) + "\r\n" : "") +
                                            ((m_extranjero != null) ? ((m_extranjero.Email != null && m_extranjero.Email.Trim() != "") ? "CORREO ELECTRÓNICO DEL BENEFICIARIO : " + m_extranjero.Email + "\r\n" : "") : "") +
                                            "\r\n";
                    }

                    // The order is the applicant's address, the adult-only lines, the sponsor's
                    // name, birth date, document, address and kinship, and last the minor-only
                    // sponsor e-mail. Requested codes 205 and 207 appear only in this list, not in
                    // the agreement list that follows.
                    datosFR1Inmig = ((m_extranjero != null) ? ((m_extranjero.Domicilio != null && m_extranjero.Domicilio.Trim() != "") ? "DOMICILIO : " + m_extranjero.Domicilio.Trim() + " " + ((Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].IdUbigeo != null && Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].IdUbigeo != "000000") ? Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].Nombre : "") + "\r\n" : "") : "") +
                                    datosBeneficiario +
                                    ((m_garante != null) ? ((m_garante.NombreRazon != null && m_garante.NombreRazon.Trim() != "") ? "NOMBRES Y APELLIDOS DEL GARANTE : " + m_garante.NombreRazon + "\r\n" : "") : "") +
                                    ((m_garante != null) ? ((m_garante.FechaNacimiento != null) ? "FECHA DE NACIMIENTO DEL GARANTE : " + Convert.ToString(m_garante.FechaNacimiento.Value.Date.ToShortDateString()) + "\r\n" : "") : "") +
                                    ((m_garante != null) ? ((m_garante.NumeroDoc != null && m_garante.NumeroDoc.Trim() != "") ? "DOCUMENTO DE IDENTIDAD DEL GARANTE : " + m_garante.IdDocumento + ": " + m_garante.NumeroDoc + "\r\n" : "") : "") +
                                    ((m_garante != null) ? ((m_garante.Direccion != null && m_garante.Direccion.Trim() != "") ? "DOMICILIO DEL GARANTE : " + m_garante.Direccion.Trim() + " " + ((Globales.UbigeoMaestro[m_garante.IdUbigeo].IdUbigeo != null && Globales.UbigeoMaestro[m_garante.IdUbigeo].IdUbigeo != "000000") ? Globales.UbigeoMaestro[m_garante.IdUbigeo].Nombre : "") + "\r\n" : "") : "") +
                                    ((m_inforPer != null) ? ((m_inforPer.sVincFamcGaran != null && m_inforPer.sVincFamcGaran.Trim() != "") ? "VÍNCULO FAMILIAR CON EL GARANTE : " + m_inforPer.sVincFamcGaran + "\r\n" : "") : "") +
                                    correoGarante;
                    bNoMuestra = true;
                }
            }


            //FAMILIAR 9(2)
            if (m_cambcalmig.IdCalSolicitada == 197 ||
                m_cambcalmig.IdCalSolicitada == 199 ||
                (m_cambcalmig.IdCalSolicitada == 309 && m_cambcalmig.FamResPeru == false) ||
                (m_cambcalmig.IdCalSolicitada == 306 && m_cambcalmig.FamResPeru == false) ||
                (m_cambcalmig.IdCalSolicitada == 307 && m_cambcalmig.FamResPeru == false) ||
                (m_cambcalmig.IdCalSolicitada == 308 && m_cambcalmig.FamResPeru == false) ||
                (m_cambcalmig.IdCalSolicitada == 305 && m_cambcalmig.FamResPeru == false) ||
                (m_cambcalmig.IdCalSolicitada == 311 && m_cambcalmig.FamResPeru == false)
                )
            {
                // With an agreement, this overwrites datosFR1Inmig with sponsor and proxy data
                // only. The non-agreement branch above cannot also have run, since the flags
                // exclude each other.
                if (m_cambioCalidad.AcuerdoMercoSur == true || m_cambioCalidad.ConvenioArgentina == true)
                {
                    // With an agreement the block holds only sponsor and proxy lines, with no
                    // applicant address, e-mail or Interpol. Requests 197 and 199 qualify whatever
                    // FamResPeru says, and the others need it false. So 306 with FamResPeru true
                    // and an agreement gets no datosFR1Inmig and falls through to the generic
                    // block. The proxy e-mail test compares with "" without trimming.
                    datosFR1Inmig = ((m_garante != null) ? ((m_garante.NombreRazon != null && m_garante.NombreRazon.Trim() != "") ? "NOMBRES Y APELLIDOS DEL GARANTE : " + m_garante.NombreRazon + "\r\n" : "") : "") +
                                    ((m_garante != null) ? ((m_garante.FechaNacimiento != null) ? "FECHA DE NACIMIENTO DEL GARANTE : " + Convert.ToString(m_garante.FechaNacimiento.Value.Date.ToShortDateString()) + "\r\n" : "") : "") +
                                    ((m_garante != null) ? ((m_garante.NumeroDoc != null && m_garante.NumeroDoc.Trim() != "") ? "DOCUMENTO DE IDENTIDAD DEL GARANTE : " + m_garante.IdDocumento + ": " + m_garante.NumeroDoc + "\r\n" : "") : "") +
                                    ((m_garante != null) ? ((m_garante.Direccion != null && m_garante.Direccion.Trim() != "") ? "DOMICILIO DEL GARANTE : " + m_garante.Direccion.Trim() + " " + ((Globales.UbigeoMaestro[m_garante.IdUbigeo].IdUbigeo != null && Globales.UbigeoMaestro[m_garante.IdUbigeo].IdUbigeo != "000000") ? Globales.UbigeoMaestro[m_garante.IdUbigeo].Nombre : "") + "\r\n" : "") : "") +
                                    ((m_inforPer != null) ? ((m_inforPer.sVincFamcGaran != null && m_inforPer.sVincFamcGaran.Trim() != "") ? "VÍNCULO CON EL GARANTE : " + m_inforPer.sVincFamcGaran + "\r\n" : "") : "") +
                                    ((m_inforPer != null) ? ((m_inforPer.sNombApellApod != null && m_inforPer.sNombApellApod.Trim() != "") ? "NOMBRES Y APELLIDOS DEL APODERADO : " + m_inforPer.sNombApellApod + "\r\n" : "") : "") +
                                    ((m_inforPer != null) ? ((m_inforPer.sEmailApod != null && m_inforPer.sEmailApod != "") ? "CORREO ELECTRÓNICO DEL APODERADO : " + m_inforPer.sEmailApod + "\r\n" : "") : "");
                                bNoMuestra = true;
                }
            }


            //FAMILIAR 9(3) MAYOR
            if (m_cambcalmig.IdCalSolicitada == 196 || 
                m_cambcalmig.IdCalSolicitada == 204 ||
                m_cambcalmig.IdCalSolicitada == 206 ||
                m_cambcalmig.IdCalSolicitada == 198 ||
                m_cambcalmig.IdCalSolicitada == 304 ||
                m_cambcalmig.IdCalSolicitada == 310
				)
            {
                // This is the non-agreement half of datosFR2Inmig. The agreement half follows and
                // covers fewer statuses.
                if (m_cambioCalidad.AcuerdoMercoSur == false && m_cambioCalidad.ConvenioArgentina == false)
                {
                    // Family block without an agreement. Its lines match the non-agreement
                    // datosFRInmig block, except that the kinship line ends with its own break and
                    // no closing blank line is added.
                    datosFR2Inmig = ((m_extranjero != null) ? ((m_extranjero.Domicilio != null && m_extranjero.Domicilio.Trim() != "") ? "DOMICILIO : " + m_extranjero.Domicilio.Trim() + " " + ((Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].IdUbigeo != null && Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].IdUbigeo != "000000") ? Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].Nombre : "") + "\r\n" : "") : "") +
                                    (m_tramiteInm.IdDocSalida == "OIN" ? "INTERPOL : " + m_tramiteInm.NroDocSalida + "  de  fecha  " + Convert.ToString(m_tramiteInm.FechaDocSalida.Value.Date.ToShortDateString()) + "\r\n" : "") +
                                    ((m_extranjero != null) ? ((m_extranjero.Email != null && m_extranjero.Email.Trim() != "") ? "CORREO ELECTRÓNICO DEL BENEFICIARIO : " + m_extranjero.Email + "\r\n" : "") : "") +
                                    ((m_garante != null) ? ((m_garante.NombreRazon != null && m_garante.NombreRazon.Trim() != "") ? "NOMBRES Y APELLIDOS DEL GARANTE : " + m_garante.NombreRazon + "\r\n" : "") : "") +
                                    ((m_garante != null) ? ((m_garante.FechaNacimiento != null) ? "FECHA DE NACIMIENTO DEL GARANTE : " + Convert.ToString(m_garante.FechaNacimiento.Value.Date.ToShortDateString()) + "\r\n" : "") : "") +
                                    ((m_garante != null) ? ((m_garante.NumeroDoc != null && m_garante.NumeroDoc.Trim() != "") ? "DOCUMENTO DE IDENTIDAD DEL GARANTE : " + m_garante.IdDocumento + ": " + m_garante.NumeroDoc + "\r\n" : "") : "") +
                                    ((m_garante != null) ? ((m_garante.Direccion != null && m_garante.Direccion.Trim() != "") ? "DOMICILIO DEL GARANTE : " + m_garante.Direccion.Trim() + " " + ((Globales.UbigeoMaestro[m_garante.IdUbigeo].IdUbigeo != null && Globales.UbigeoMaestro[m_garante.IdUbigeo].IdUbigeo != "000000") ? Globales.UbigeoMaestro[m_garante.IdUbigeo].Nombre : "") + "\r\n" : "") : "") +
                                    ((m_inforPer != null) ? ((m_inforPer.sVincFamcGaran != null && m_inforPer.sVincFamcGaran.Trim() != "") ? "VÍNCULO FAMILIAR CON EL GARANTE : " + m_inforPer.sVincFamcGaran + "\r\n" : "") : "");
                    bNoMuestra = true;
                }
            }

            // Because "&&" binds tighter than "||", 196 qualifies regardless of FamResPeru, while
            // 304 needs FamResPeru to be false.
            if ((m_cambcalmig.IdCalSolicitada == 196 || m_cambcalmig.IdCalSolicitada == 304 && m_cambcalmig.FamResPeru == false) &&
                (m_cambioCalidad.AcuerdoMercoSur == true || m_cambioCalidad.ConvenioArgentina == true))
            {
                // The agreement version drops the Interpol line. Because only 196 and 304 qualify,
                // requests for 198, 204, 206 or 310 with an agreement leave datosFR2Inmig
                // unchanged and reach the generic block.
                datosFR2Inmig = ((m_extranjero != null) ? ((m_extranjero.Domicilio != null && m_extranjero.Domicilio.Trim() != "") ? "DOMICILIO : " + m_extranjero.Domicilio.Trim() + " " + ((Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].IdUbigeo != null && Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].IdUbigeo != "000000") ? Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].Nombre : "") + "\r\n" : "") : "") +
                                ((m_extranjero != null) ? ((m_extranjero.Email != null && m_extranjero.Email.Trim() != "") ? "CORREO ELECTRÓNICO DEL BENEFICIARIO : " + m_extranjero.Email + "\r\n" : "") : "") +
                                ((m_garante != null) ? ((m_garante.NombreRazon != null && m_garante.NombreRazon.Trim() != "") ? "NOMBRES Y APELLIDOS DEL GARANTE : " + m_garante.NombreRazon + "\r\n" : "") : "") +
                                ((m_garante != null) ? ((m_garante.FechaNacimiento != null) ? "FECHA DE NACIMIENTO DEL GARANTE : " + Convert.ToString(m_garante.FechaNacimiento.Value.Date.ToShortDateString()) + "\r\n" : "") : "") +
                                ((m_garante != null) ? ((m_garante.NumeroDoc != null && m_garante.NumeroDoc.Trim() != "") ? "DOCUMENTO DE IDENTIDAD DEL GARANTE : " + m_garante.IdDocumento + ": " + m_garante.NumeroDoc + "\r\n" : "") : "") +
                                ((m_garante != null) ? ((m_garante.Direccion != null && m_garante.Direccion.Trim() != "") ? "DOMICILIO DEL GARANTE : " + m_garante.Direccion.Trim() + " " + ((Globales.UbigeoMaestro[m_garante.IdUbigeo].IdUbigeo != null && Globales.UbigeoMaestro[m_garante.IdUbigeo].IdUbigeo != "000000") ? Globales.UbigeoMaestro[m_garante.IdUbigeo].Nombre : "") + "\r\n" : "") : "") +
                                ((m_inforPer != null) ? ((m_inforPer.sVincFamcGaran != null && m_inforPer.sVincFamcGaran.Trim() != "") ? "VÍNCULO FAMILIAR CON EL GARANTE : " + m_inforPer.sVincFamcGaran + "\r\n" : "") : "");
                bNoMuestra = true;
            }


            // This runs only when no branch above built a block, which includes applicants
            // excluded by the agreement checks.
            if (bNoMuestra == false)
            {           
                // Cases with PermiTempPerma build datosInterCorre from the procedure type and age.
                // All other cases build it from the agreement flags.
                if (m_cambcalmig.PermiTempPerma == true)
                {
                    Torbeto.Sim.Entidad.Agregado agreRepresentLeg = new Torbeto.Sim.Entidad.Agregado();
                    // IdRepresentante is nullable, and the lookup runs only when it holds a value.
                    if (m_tramiteInm.IdRepresentante != null)
                    {
                        Guid guiRepre = Guid.Empty;
                        guiRepre = m_tramiteInm.IdRepresentante.Value;
                        agreRepresentLeg = Globales.ServicioRemoto.AgregadoLeer(guiRepre);
                    }

                    PermTempPermaResol m_permTempPerma = new PermTempPermaResol();
                    // This replaces the instance created on the line above and may be null. Every
                    // later use checks for that.
                    m_permTempPerma = Globales.ServicioRemoto.LeerPermTempPerma(m_tramiteInm.NumeroTramite);
                    // This stays an empty instance when there is no permit record or no legal
                    // representative id. The guarded parts then add no representative lines.
                    Torbeto.Sim.Entidad.Agregado m_repLegalOrg = new Torbeto.Sim.Entidad.Agregado();

                    // The legal representative is read only when the permit record exists and
                    // names one. Each part that uses m_repLegalOrg still tests it for null.
                    if (m_permTempPerma != null)
                    {
                        if (m_permTempPerma.nIdRepresentLeg != null)
                        {
                            m_repLegalOrg = Globales.ServicioRemoto.AgregadoLeer(m_permTempPerma.nIdRepresentLeg);
                        }
                    }
                    // Only procedure types 92 and 93 fill datosInterCorre here. Any other type
                    // leaves it unchanged.
                    if (m_tramiteInm.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.PER_TEM_PER_VEN)
                    {
                        // For adults of type PER_TEM_PER_VEN, the three branches below depend on
                        // the permit record: none, interdicted, or not interdicted. The first and
                        // third build the same text.
                        if (datosEdad >= 18) 
                        {
                            // With no permit record, an adult gets civil status, birth date and
                            // address, with no representative data.
                            if (m_permTempPerma == null)
                            {
                                // The civil status codes S, C, V and D map to words. Any other
                                // code, including null, shows "No especifica".
                                datosInterCorre = "ESTADO CIVIL : " + ((m_extranjero.IdEstadoCivil == "S") ? "Soltero" : (m_extranjero.IdEstadoCivil == "C" ? "Casado" : (m_extranjero.IdEstadoCivil == "V" ? "Viudo" : (m_extranjero.IdEstadoCivil == "D" ? "Divorciado" : "No especifica"))))
                                                + "\r\nFECHA DE NACIMIENTO : " + Convert.ToString(m_extranjero.FechaNacimiento.Date.ToShortDateString()) + "\r\n"
                                                + ((m_extranjero != null) ? ((m_extranjero.Domicilio != null && m_extranjero.Domicilio.Trim() != "") ? "DOMICILIO : " + m_extranjero.Domicilio.Trim() + " " + ((Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].IdUbigeo != null && Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].IdUbigeo != "000000") ? Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].Nombre : "") + "\r\n" : "") : "") + "";
                            }
                            else if (m_permTempPerma.bInterdicto == true)
                            {
                                // "PAS" is shown as PASAPORTE and other codes are shown as stored.
                                // The code stays empty when the representative has no document
                                // number, and in that case the document line is also omitted.
                                var tipoDoc = "";
                                if (m_repLegalOrg != null && m_repLegalOrg.NumeroDoc != null)
                                {
                                    // Worked example: a representative with IdDocumento "PAS " and
                                    // NumeroDoc "123" gets "PASAPORTE DEL REPRESENTANTE LEGAL :
                                    // 123". A NumeroDoc of only spaces still sets tipoDoc, but the
                                    // document line is dropped, because that guard tests the
                                    // trimmed number.
                                    if (m_repLegalOrg.IdDocumento.Trim() == "PAS")
                                    {
                                        tipoDoc = "PASAPORTE";
                                    }
                                    else
                                    {
                                        tipoDoc = m_repLegalOrg.IdDocumento.Trim();
                                    }
                                }

                                // An adult marked as interdicted is described like a minor: no
                                // civil status, plus the legal representative's data and kinship.
                                datosInterCorre = "FECHA DE NACIMIENTO : " + Convert.ToString(m_extranjero.FechaNacimiento.Date.ToShortDateString()) + "\r\n"
                                                                         + ((m_extranjero != null) ? ((m_extranjero.Domicilio != null && m_extranjero.Domicilio.Trim() != "") ? "DOMICILIO : " + m_extranjero.Domicilio.Trim() + " " + ((Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].IdUbigeo != null && Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].IdUbigeo != "000000") ? Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].Nombre : "") + "\r\n" : "") : "") +
                                                                         "" + ((m_repLegalOrg != null) ? ((m_repLegalOrg.NombreRazon != null && m_repLegalOrg.NombreRazon.Trim() != "") ? "NOMBRES Y APELLIDOS REPRESENTANTE LEGAL : " + m_repLegalOrg.NombreRazon + "\r\n" : "") : "") +
                                                                         "" + ((m_repLegalOrg != null) ? ((m_repLegalOrg.FechaNacimiento != null) ? "FECHA DE NACIMIENTO REPRESENTANTE LEGAL : " + Convert.ToString(m_repLegalOrg.FechaNacimiento.Value.Date.ToShortDateString()) + "\r\n" : "") : "") +
                                                                         "" + ((m_repLegalOrg != null) ? ((m_repLegalOrg.NumeroDoc != null && m_repLegalOrg.NumeroDoc.Trim() != "") ? tipoDoc + " DEL REPRESENTANTE LEGAL : " + m_repLegalOrg.NumeroDoc + "\r\n" : "") : "") +
                                                                         "" + ((m_repLegalOrg != null) ? ((m_repLegalOrg.Direccion != null && m_repLegalOrg.Direccion.Trim() != "") ? "DOMICILIO DEL REPRESENTANTE LEGAL : " + m_repLegalOrg.Direccion.Trim() + " " + ((Globales.UbigeoMaestro[m_repLegalOrg.IdUbigeo].IdUbigeo != null && Globales.UbigeoMaestro[m_repLegalOrg.IdUbigeo].IdUbigeo != "000000") ? Globales.UbigeoMaestro[m_repLegalOrg.IdUbigeo].Nombre : "") + "\r\n" : "") : "") +
                                                                         "" + ((m_permTempPerma != null) ? ((m_permTempPerma.sVincFamiliar != null && m_permTempPerma.sVincFamiliar.Trim() != "") ? "VÍNCULO FAMILIAR CON EL REPRESENTANTE LEGAL : " + m_permTempPerma.sVincFamiliar + "\r\n" : "") : "") + "";
                            }
                            else if (m_permTempPerma.bInterdicto == false)
                            {
                                // A non-interdicted adult gets no representative lines, even when
                                // the permit record names a representative.
                                datosInterCorre = "ESTADO CIVIL : " + ((m_extranjero.IdEstadoCivil == "S") ? "Soltero" : (m_extranjero.IdEstadoCivil == "C" ? "Casado" : (m_extranjero.IdEstadoCivil == "V" ? "Viudo" : (m_extranjero.IdEstadoCivil == "D" ? "Divorciado" : "No especifica"))))
                                                + "\r\nFECHA DE NACIMIENTO : " + Convert.ToString(m_extranjero.FechaNacimiento.Date.ToShortDateString()) + "\r\n"
                                                + ((m_extranjero != null) ? ((m_extranjero.Domicilio != null && m_extranjero.Domicilio.Trim() != "") ? "DOMICILIO : " + m_extranjero.Domicilio.Trim() + " " + ((Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].IdUbigeo != null && Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].IdUbigeo != "000000") ? Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].Nombre : "") + "\r\n" : "") : "");
                            }
                        }

                        // Any age under 18, including the field's initial 0, takes this branch,
                        // whether or not a permit record exists.
                        if (datosEdad < 18)
                        {
                            var tipoDoc = "";
                            // The document-type rule is the same as in the interdicted-adult case,
                            // and tipoDoc again prefixes the representative's document line.
                            if (m_repLegalOrg != null && m_repLegalOrg.NumeroDoc != null)
                            {
                                if (m_repLegalOrg.IdDocumento.Trim() == "PAS")
                                {
                                    tipoDoc = "PASAPORTE";
                                }
                                else
                                {
                                    tipoDoc = m_repLegalOrg.IdDocumento.Trim();
                                }
                            }
                            // Minors always get the representative lines. These lines depend on
                            // the permit record and are simply absent if it is missing.
                            datosInterCorre = "FECHA DE NACIMIENTO : " + Convert.ToString(m_extranjero.FechaNacimiento.Date.ToShortDateString()) + "\r\n"
                                                             + ((m_extranjero != null) ? ((m_extranjero.Domicilio != null && m_extranjero.Domicilio.Trim() != "") ? "DOMICILIO : " + m_extranjero.Domicilio.Trim() + " " + ((Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].IdUbigeo != null && Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].IdUbigeo != "000000") ? Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].Nombre : "") + "\r\n" : "") : "") +
                                                             "" + ((m_repLegalOrg != null) ? ((m_repLegalOrg.NombreRazon != null && m_repLegalOrg.NombreRazon.Trim() != "") ? "NOMBRES Y APELLIDOS REPRESENTANTE LEGAL : " + m_repLegalOrg.NombreRazon + "\r\n" : "") : "") +
                                                             "" + ((m_repLegalOrg != null) ? ((m_repLegalOrg.FechaNacimiento != null) ? "FECHA DE NACIMIENTO REPRESENTANTE LEGAL : " + Convert.ToString(m_repLegalOrg.FechaNacimiento.Value.Date.ToShortDateString()) + "\r\n" : "") : "") +
                                                             "" + ((m_repLegalOrg != null) ? ((m_repLegalOrg.NumeroDoc != null && m_repLegalOrg.NumeroDoc.Trim() != "") ? tipoDoc + " DEL REPRESENTANTE LEGAL : " + m_repLegalOrg.NumeroDoc + "\r\n" : "") : "") +
                                                             "" + ((m_repLegalOrg != null) ? ((m_repLegalOrg.Direccion != null && m_repLegalOrg.Direccion.Trim() != "") ? "DOMICILIO DEL REPRESENTANTE LEGAL : " + m_repLegalOrg.Direccion.Trim() + " " + ((Globales.UbigeoMaestro[m_repLegalOrg.IdUbigeo].IdUbigeo != null && Globales.UbigeoMaestro[m_repLegalOrg.IdUbigeo].IdUbigeo != "000000") ? Globales.UbigeoMaestro[m_repLegalOrg.IdUbigeo].Nombre : "") + "\r\n" : "") : "") +
                                                             "" + ((m_permTempPerma != null) ? ((m_permTempPerma.sVincFamiliar != null && m_permTempPerma.sVincFamiliar.Trim() != "") ? "VÍNCULO FAMILIAR CON EL REPRESENTANTE LEGAL : " + m_permTempPerma.sVincFamiliar + "\r\n" : "") : "");
                        }
                    }

                    if (m_tramiteInm.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.PER_TEM_PER_EHP)
                    {
                        // Unlike type PER_TEM_PER_VEN, this type does not consult the permit
                        // record for adults, so bInterdicto has no effect here.
                        if (datosEdad >= 18)
                        {
                            // The civil status comes first on its own line, for example "ESTADO
                            // CIVIL : Casado", then the birth date in the current culture's short
                            // format, then the address when present.
                            datosInterCorre = "ESTADO CIVIL : " + ((m_extranjero.IdEstadoCivil == "S") ? "Soltero" : (m_extranjero.IdEstadoCivil == "C" ? "Casado" : (m_extranjero.IdEstadoCivil == "V" ? "Viudo" : (m_extranjero.IdEstadoCivil == "D" ? "Divorciado" : "No especifica"))))
                                            + "\r\nFECHA DE NACIMIENTO : " + Convert.ToString(m_extranjero.FechaNacimiento.Date.ToShortDateString()) + "\r\n"
                                            + ((m_extranjero != null) ? ((m_extranjero.Domicilio != null && m_extranjero.Domicilio.Trim() != "") ? "DOMICILIO : " + m_extranjero.Domicilio.Trim() + " " + ((Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].IdUbigeo != null && Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].IdUbigeo != "000000") ? Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].Nombre : "") + "\r\n" : "") : "") + "";
                        }
                        // Las persona menores de edad (F-11) 
                        if (datosEdad < 18)
                        {
                            var tipoDoc = "";
                            // The document type is derived as for type PER_TEM_PER_VEN. In this
                            // block the document line joins the number straight to "LEGAL :", with
                            // no space after the colon.
                            if (m_repLegalOrg != null && m_repLegalOrg.NumeroDoc != null)
                            {
                                if (m_repLegalOrg.IdDocumento.Trim() == "PAS")
                                {
                                    tipoDoc = "PASAPORTE";
                                }
                                else
                                {
                                    tipoDoc = m_repLegalOrg.IdDocumento.Trim();
                                }
                            }
                            // In this block the representative's document comes before their birth
                            // date, which is the reverse of the order used for type 92.
                            datosInterCorre = "FECHA DE NACIMIENTO : " + Convert.ToString(m_extranjero.FechaNacimiento.Date.ToShortDateString()) + "\r\n"
                                                             + ((m_extranjero != null) ? ((m_extranjero.Domicilio != null && m_extranjero.Domicilio.Trim() != "") ? "DOMICILIO : " + m_extranjero.Domicilio.Trim() + " " + ((Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].IdUbigeo != null && Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].IdUbigeo != "000000") ? Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].Nombre : "") + "\r\n" : "") : "") +
                                                             "" + ((m_repLegalOrg != null) ? ((m_repLegalOrg.NombreRazon != null && m_repLegalOrg.NombreRazon.Trim() != "") ? "NOMBRES Y APELLIDOS REPRESENTANTE LEGAL : " + m_repLegalOrg.NombreRazon + "\r\n" : "") : "") +
                                                             "" + ((m_repLegalOrg != null) ? ((m_repLegalOrg.NumeroDoc != null && m_repLegalOrg.NumeroDoc.Trim() != "") ? tipoDoc + " DEL REPRESENTANTE LEGAL :" + m_repLegalOrg.NumeroDoc + "\r\n" : "") : "") +
                                                             "" + ((m_repLegalOrg != null) ? ((m_repLegalOrg.FechaNacimiento != null) ? "FECHA DE NACIMIENTO REPRESENTANTE LEGAL : " + Convert.ToString(m_repLegalOrg.FechaNacimiento.Value.Date.ToShortDateString()) + "\r\n" : "") : "") +
                                                             "" + ((m_repLegalOrg != null) ? ((m_repLegalOrg.Direccion != null && m_repLegalOrg.Direccion.Trim() != "") ? "DOMICILIO DEL REPRESENTANTE LEGAL : " + m_repLegalOrg.Direccion.Trim() + " " + ((Globales.UbigeoMaestro[m_repLegalOrg.IdUbigeo].IdUbigeo != null && Globales.UbigeoMaestro[m_repLegalOrg.IdUbigeo].IdUbigeo != "000000") ? Globales.UbigeoMaestro[m_repLegalOrg.IdUbigeo].Nombre : "") + "\r\n" : "") : "") +
                                                             "" + ((m_permTempPerma != null) ? ((m_permTempPerma.sVincFamiliar != null && m_permTempPerma.sVincFamiliar.Trim() != "") ? "VÍNCULO FAMILIAR CON EL REPRESENTANTE LEGAL : " + m_permTempPerma.sVincFamiliar + "\r\n" : "") : "");
                            return;
                        }
                    }
                }
                else
                {
                    // This branch reads the agreement flags from m_cambcalmig, the record
                    // refreshed at the top, not from m_cambioCalidad as the branches above do.
                    if (m_cambcalmig.AcuerdoMercoSur == false && m_cambcalmig.ConvenioArgentina == false)
                    {
                        // Las personas mayores de edad (F-12 y F-13) 
                        if (datosEdad >= 18)
                        {
                            // Adults get an Interpol line and a closing blank line, which minors
                            // do not.
                            datosInterCorre = ((m_extranjero != null) ? ((m_extranjero.Domicilio != null && m_extranjero.Domicilio.Trim() != "") ? "DOMICILIO : " + m_extranjero.Domicilio.Trim() + " " + ((Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].IdUbigeo != null && Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].IdUbigeo != "000000") ? Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].Nombre : "") + "\r\n" : "") : "") +
                                ((m_tramiteInm.IdDocSalida == "OIN" ? "INTERPOL : " + m_tramiteInm.NroDocSalida + "  de  fecha  " + Convert.ToString(m_tramiteInm.FechaDocSalida.Value.Date.ToShortDateString()) + "\r\n" : "")) +
                                ((m_extranjero != null) ? ((m_extranjero.Email != null && m_extranjero.Email.Trim() != "") ? "CORREO ELECTRÓNICO DEL BENEFICIARIO : " + m_extranjero.Email + "\r\n" : "") : "") +
                                "\r\n";
                        }

                        // Las personas menores de edad (F-11) 
                        if (datosEdad < 18)
                        {
                            // A minor without an agreement gets only the address and e-mail lines,
                            // still closed by a blank line, so with no data the block is "\r\n".
                            datosInterCorre = ((m_extranjero != null) ? ((m_extranjero.Domicilio != null && m_extranjero.Domicilio.Trim() != "") ? "DOMICILIO : " + m_extranjero.Domicilio.Trim() + " " + ((Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].IdUbigeo != null && Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].IdUbigeo != "000000") ? Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].Nombre : "") + "\r\n" : "") : "") +
                                ((m_extranjero != null) ? ((m_extranjero.Email != null && m_extranjero.Email.Trim() != "") ? "CORREO ELECTRÓNICO DEL BENEFICIARIO : " + m_extranjero.Email + "\r\n" : "") : "") +
                                "\r\n";
                        }
                    }

                    // This test is the complement of the one above, so exactly one of the two
                    // writes datosInterCorre. The agreement text has no closing blank line and is
                    // empty when the applicant has no address or e-mail.
                    if (m_cambcalmig.AcuerdoMercoSur == true || m_cambcalmig.ConvenioArgentina == true)
                    {
                        // With an agreement, age makes no difference. Only the address and e-mail
                        // are shown.
                        datosInterCorre = ((m_extranjero != null) ? ((m_extranjero.Domicilio != null && m_extranjero.Domicilio.Trim() != "") ? "DOMICILIO : " + m_extranjero.Domicilio.Trim() + " " + ((Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].IdUbigeo != null && Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].IdUbigeo != "000000") ? Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].Nombre : "") + "\r\n" : "") : "") +
                            ((m_extranjero != null) ? ((m_extranjero.Email != null && m_extranjero.Email.Trim() != "") ? "CORREO ELECTRÓNICO DEL BENEFICIARIO : " + m_extranjero.Email + "\r\n" : "") : "");
                    }
                }
            }
        }
    }
}
