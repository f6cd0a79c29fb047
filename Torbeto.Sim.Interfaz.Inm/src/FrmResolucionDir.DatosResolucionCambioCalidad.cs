/*
 * Builds the free-text data sections of a status-change resolution in FrmResolucionDir. It reads
 * the foreigner, the status change, the guarantor, the extra resolution data and the organisation
 * through Globales.ServicioRemoto, and stops with a message if either of the first two is missing.
 * It then tests the requested status, or the pair of previous and requested status for extensions,
 * against fixed code lists. Each matching block writes one form field from "LABEL : value\r\n"
 * lines, taking location names from Globales.UbigeoMaestro. m_tramiteInm, m_cambioCalidad and
 * datosEdad must already be set, and a generic datosInterCorre text is built only when no block
 * wrote anything.
 */
namespace Torbeto.Sim.Interfaz.Inm
{
  using System;
  using System.Drawing.Imaging;
  using System.Runtime.InteropServices;
  using System.Windows.Forms;
  using CrystalDecisions.CrystalReports.Engine;
  using CrystalDecisions.Shared;
  using Torbeto.Sim.Entidad;
  using Torbeto.Sim.Interfaz.Comun;
  using NPOI.HSSF.Util;
  using NPOI.POIFS.FileSystem;
  using NPOI.SS.UserModel;
  using NPOI.SS.Util;

  public partial class FrmResolucionDir : Form
  {
    /// <summary>
    /// Carga datos del proceso para resolución
    /// </summary>
    private void CCM_CCV_DatosResolucion()
    {
      // Every remote read happens before any validation, so a missing foreigner or status record
      // still costs all five service calls before the method gives up.
      this.m_extranjero = Globales.ServicioRemoto.ExtranjeroLeer(this.m_tramiteInm.IdPersona);
      // The IdCalAnterior, IdCalSolicitada, FamResPeru, ConvAcueVencIndef, PermiTempPerma and
      // convention flags of the record read here decide which blocks below run, so the record
      // loaded now, not any copy held from before, chooses the text.
      this.m_cambcalmig = Globales.ServicioRemoto.CambioCalMigLeer(this.m_tramiteInm.NumeroTramite, true);
      // The guarantor is read by IdGarante. A null result is allowed: every guarantor line below
      // checks for null first and prints nothing when the guarantor is missing.
      Entidad.Agregado entidadAgregado3 = Globales.ServicioRemoto.AgregadoLeer(this.m_tramiteInm.IdGarante);
      // The extra resolution data may be null. Each line built from it then becomes an empty
      // string rather than failing.
      Entidad.InforPersResol m_infperresol = Globales.ServicioRemoto.LeerIndivInfPerRes(this.m_tramiteInm.NumeroTramite);
      // The organisation comes from the procedure's IdOrganizacion and is printed under a
      // different label in each block: study centre, work centre, company, contracting Peruvian
      // company, source of the 10 UIT, or plain "NOMBRE". A null result is accepted, because every
      // line that reads it tests for null first and then prints nothing.
      this.m_organizacion = Globales.ServicioRemoto.OrganizacionLeer(Convert.ToInt32(this.m_tramiteInm.IdOrganizacion));
      // This is set by every specific block that writes text. While it stays false, the generic
      // status-change text at the end of the method is built instead. The specific blocks do not
      // exclude each other, so more than one of them can run for the same status.
      bool EstaImpreso = false;

      // The foreigner and the status change are required. Most of the text below reads them
      // without further checks, so the method stops here with a message and leaves every detail
      // field untouched.
      if (this.m_extranjero == null)
      {
        MessageBox.Show("Registre nuevamente al extranjero", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Error);
        return;
      }

      // This is checked only after the foreigner, so when both records are missing only the
      // foreigner message appears.
      if (this.m_cambcalmig == null)
      {
        MessageBox.Show("Registre la calidad migratoria. Botón 'Grabar'", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Error);
        return;
      }

      // This block runs when the requested status is one of these codes. It builds the
      // study-centre text: stay period, address, Interpol document, e-mail, study centre, and the
      // guarantor's name, birth date, nationality, document and address, in that order.
      if (this.m_cambcalmig.IdCalSolicitada == 97 || this.m_cambcalmig.IdCalSolicitada == 243 || this.m_cambcalmig.IdCalSolicitada == 244 || this.m_cambcalmig.IdCalSolicitada == 263
        || this.m_cambcalmig.IdCalSolicitada == 264 || this.m_cambcalmig.IdCalSolicitada == 265 || this.m_cambcalmig.IdCalSolicitada == 290 || this.m_cambcalmig.IdCalSolicitada == 298)
      {
        // Each segment follows the same pattern. A value that is null or blank after trimming adds
        // nothing, and a value that is present adds its label, the value and "\r\n". The order of
        // the segments is the order of the printed lines.
        this.centrEstud = (m_infperresol != null ? m_infperresol.sTiempPerman != null && m_infperresol.sTiempPerman.Trim() != "" ? "TIEMPO DE PERMANENCIA : " + m_infperresol.sTiempPerman + "\r\n" : "" : "") +
             (this.m_extranjero != null ? this.m_extranjero.Domicilio != null && this.m_extranjero.Domicilio.Trim() != null && this.m_extranjero.Domicilio.Trim() != "" ? "DOMICILIO : " + this.m_extranjero.Domicilio.Trim() + " " + (Globales.UbigeoMaestro[this.m_extranjero.IdUbigeoDomicilio].IdUbigeo != null && Globales.UbigeoMaestro[this.m_extranjero.IdUbigeoDomicilio].IdUbigeo != "000000" ? Globales.UbigeoMaestro[this.m_extranjero.IdUbigeoDomicilio].Nombre : "") + "\r\n" : "" : "") +
                (this.m_tramiteInm.IdDocSalida == "OIN" ? "INTERPOL : " + this.m_tramiteInm.NroDocSalida + "  de  fecha  " + Convert.ToString(this.m_tramiteInm.FechaDocSalida.Value.Date.ToShortDateString()) + "\r\n" : "") +
                (this.m_extranjero != null ? this.m_extranjero.Email != null && this.m_extranjero.Email.Trim() != "" ? "CORREO ELECTRÓNICO DEL BENEFICIARIO : " + this.m_extranjero.Email + "\r\n" : "" : "") +
                (this.m_organizacion != null ? this.m_organizacion.Nombre != null && this.m_organizacion.Nombre.Trim() != "" ? "CENTRO DE ESTUDIOS : " + this.m_organizacion.Nombre + "\r\n" : "" : "") +
                (entidadAgregado3 != null ? entidadAgregado3.NombreRazon != null && entidadAgregado3.NombreRazon.Trim() != "" ? "NOMBRES Y APELLIDOS DEL GARANTE : " + entidadAgregado3.NombreRazon + "\r\n" : "" : "") +
                (entidadAgregado3 != null ? entidadAgregado3.FechaNacimiento != null ? "FECHA DE NACIMIENTO DEL GARANTE : " + Convert.ToString(entidadAgregado3.FechaNacimiento.Value.Date.ToShortDateString()) + "\r\n" : "" : "") +
                (entidadAgregado3 != null ? entidadAgregado3.IdNacionalidad != null && entidadAgregado3.IdNacionalidad.Trim() != "" ? "NACIONALIDAD DEL GARANTE : " + Globales.PaisMaestro[entidadAgregado3.IdNacionalidad].Nacionalidad.Trim().Trim() + "\r\n" : "" : "") +
                (entidadAgregado3 != null ? entidadAgregado3.NumeroDoc != null && entidadAgregado3.NumeroDoc.Trim() != "" ? "DOCUMENTO DE IDENTIDAD DEL GARANTE : " + entidadAgregado3.IdDocumento + ": " + entidadAgregado3.NumeroDoc + "\r\n" : "" : "") +
                (entidadAgregado3 != null ? entidadAgregado3.Direccion != null && entidadAgregado3.Direccion.Trim() != "" ? "DOMICILIO DEL GARANTE : " + entidadAgregado3.Direccion.Trim() + " " + (Globales.UbigeoMaestro[entidadAgregado3.IdUbigeo].IdUbigeo != null && Globales.UbigeoMaestro[entidadAgregado3.IdUbigeo].IdUbigeo != "000000" ? Globales.UbigeoMaestro[entidadAgregado3.IdUbigeo].Nombre : "") + "\r\n" : "" : "");
        // The guarantor's document line joins type and number with a colon. For example,
        // IdDocumento "PAS" and NumeroDoc "X1" print "DOCUMENTO DE IDENTIDAD DEL GARANTE : PAS:
        // X1". The line appears whenever the number is non-blank. This is the only text in the
        // method that prints the guarantor's nationality, looked up through PaisMaestro by
        // IdNacionalidad. The code lists of the single-status blocks share no value, so only one
        // of them can match a requested status. Overlaps happen only among the extension blocks,
        // which also test the previous status.
        EstaImpreso = true;
      }

      /*Permisos temporales*/
      if (this.m_cambcalmig.IdCalSolicitada == 58 || this.m_cambcalmig.IdCalSolicitada == 245 || this.m_cambcalmig.IdCalSolicitada == 246 ||
        this.m_cambcalmig.IdCalSolicitada == 247 || this.m_cambcalmig.IdCalSolicitada == 266 || this.m_cambcalmig.IdCalSolicitada == 267 || this.m_cambcalmig.IdCalSolicitada == 292 || this.m_cambcalmig.IdCalSolicitada == 300)
      {
        // Temporary-permit text is built only when neither the Mercosur agreement nor the
        // Argentina convention applies. When either flag is set, centrTrabajo is left as it was
        // and EstaImpreso is not set by this block.
        if (this.m_cambioCalidad.AcuerdoMercoSur == false && this.m_cambioCalidad.ConvenioArgentina == false)
        {
          // The labels here speak of a work centre and RUC, but they read the same organisation
          // record that the study-centre block labels as a study centre.
          centrTrabajo = (this.m_extranjero != null ? this.m_extranjero.Domicilio != null && this.m_extranjero.Domicilio.Trim() != null && this.m_extranjero.Domicilio.Trim() != "" ? "DOMICILIO : " + this.m_extranjero.Domicilio.Trim() + " " + (Globales.UbigeoMaestro[this.m_extranjero.IdUbigeoDomicilio].IdUbigeo != null && Globales.UbigeoMaestro[this.m_extranjero.IdUbigeoDomicilio].IdUbigeo != "000000" ? Globales.UbigeoMaestro[this.m_extranjero.IdUbigeoDomicilio].Nombre : "") + "\r\n" : "" : "") +
                       (this.m_tramiteInm.IdDocSalida == "OIN" ? "INTERPOL : " + this.m_tramiteInm.NroDocSalida + "  de  fecha  " + Convert.ToString(this.m_tramiteInm.FechaDocSalida.Value.Date.ToShortDateString()) + "\r\n" : "") +
                       (this.m_extranjero != null ? this.m_extranjero.Email != null && this.m_extranjero.Email.Trim() != "" ? "CORREO ELECTRÓNICO DEL BENEFICIARIO : " + this.m_extranjero.Email + "\r\n" : "" : "") +
                       (this.m_organizacion != null ? this.m_organizacion.Nombre != null && this.m_organizacion.Nombre.Trim() != "" ? "CENTRO DE TRABAJO : " + this.m_organizacion.Nombre + "\r\n" : "" : "") +
                       (this.m_organizacion != null ? this.m_organizacion.NumeroDoc != null && this.m_organizacion.NumeroDoc.Trim() != "" ? "RUC : " + this.m_organizacion.NumeroDoc + "\r\n" : "" : "") +
                       (this.m_organizacion != null ? this.m_organizacion.Direccion != null && this.m_organizacion.Direccion.Trim() != "" ? "DIRECCIÓN DEL CENTRO DE TRABAJO : " + this.m_organizacion.Direccion.Trim() + " " + (Globales.UbigeoMaestro[this.m_organizacion.IdUbigeo].IdUbigeo != null && Globales.UbigeoMaestro[this.m_organizacion.IdUbigeo].IdUbigeo != "000000" ? Globales.UbigeoMaestro[this.m_organizacion.IdUbigeo].Nombre : "") + "\r\n" : "" : "") +
                       (m_infperresol != null ? m_infperresol.sRepLegEmp != null && m_infperresol.sRepLegEmp.Trim() != "" ? "REPRESENTANTE LEGAL DE LA EMPRESA : " + m_infperresol.sRepLegEmp + "\r\n" : "" : "") +
                       (m_infperresol != null ? m_infperresol.sCargoBenef != null && m_infperresol.sCargoBenef.Trim() != "" ? "CARGO DEL BENEFICIARIO : " + m_infperresol.sCargoBenef + "\r\n" : "" : "") +
                       (m_infperresol != null ? m_infperresol.sPlazContrTrab != null && m_infperresol.sPlazContrTrab.Trim() != "" ? "PLAZO DEL CONTRATO DE TRABAJO : " + m_infperresol.sPlazContrTrab + "\r\n" : "" : "");
          // For these codes, only this branch sets the flag. With a convention flag set in
          // m_cambioCalidad, the method falls through to the generic text, and that text tests the
          // convention flags of m_cambcalmig instead. Example: requested status 58 with
          // m_cambioCalidad.AcuerdoMercoSur true matches no other list, so it writes no specific
          // text and the final EstaImpreso test takes over.
          EstaImpreso = true;
        }
      }

      // This block handles religious statuses. It needs a registered national congregation with an
      // address so that it can print the congregation's location.
      if (this.m_cambcalmig.IdCalSolicitada == 256 || this.m_cambcalmig.IdCalSolicitada == 257 || this.m_cambcalmig.IdCalSolicitada == 258
        || this.m_cambcalmig.IdCalSolicitada == 259 || this.m_cambcalmig.IdCalSolicitada == 260 || this.m_cambcalmig.IdCalSolicitada == 261
        || this.m_cambcalmig.IdCalSolicitada == 262 || this.m_cambcalmig.IdCalSolicitada == 238 || this.m_cambcalmig.IdCalSolicitada == 239
        || this.m_cambcalmig.IdCalSolicitada == 240 || this.m_cambcalmig.IdCalSolicitada == 241 || this.m_cambcalmig.IdCalSolicitada == 242
        || this.m_cambcalmig.IdCalSolicitada == 299)
      {
        // The block starts with an empty organisation, so its address is null until a congregation
        // is actually read.
        Entidad.Organizacion organizaAson = new Entidad.Organizacion();

        // The check only runs when extra resolution data exists. With no such data, the text is
        // still built, and the address line is simply left out.
        if (m_infperresol != null)
        {
          // The congregation is read only when a national congregation name is recorded. The ID
          // comes from nIdCongAsoNac, not from the sponsoring organisation of the procedure.
          if (m_infperresol.sCongAsoNac != null && m_infperresol.sCongAsoNac != "")
          {
            organizaAson = Globales.ServicioRemoto.OrganizacionLeer(Convert.ToInt32(m_infperresol.nIdCongAsoNac));
          }
          
          // Without a readable congregation address the method returns at this point. Fields
          // already written by earlier blocks in this call keep their new values, and every later
          // block is skipped, including the generic text.
          if (organizaAson == null || organizaAson.Direccion == null || organizaAson.Direccion.Trim() == "")
          {
            // A recorded name whose organisation has no address stops the method here. So does a
            // missing name, because without a name the empty organisation created above is the one
            // that gets checked. centrReligion is not written before this return, so it keeps the
            // value it had before the call.
            MessageBox.Show("Debe ingresar los datos de la congregación. Botón 'Inf. Resol'.", "Verifique..", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return;
          }
        }

        // The Interpol line comes first here, unlike most blocks, and the foreigner's own address
        // is never printed. The only address line is the congregation's.
        this.centrReligion = (this.m_tramiteInm.IdDocSalida == "OIN" ? "INTERPOL : " + this.m_tramiteInm.NroDocSalida + "  de  fecha  " + Convert.ToString(this.m_tramiteInm.FechaDocSalida.Value.Date.ToShortDateString()) + "\r\n" : "") +
                   (m_infperresol != null ? m_infperresol.sTiempPerman != null && m_infperresol.sTiempPerman.Trim() != "" ? "TIEMPO DE PERMANENCIA : " + m_infperresol.sTiempPerman + "\r\n" : "" : "") +
                   (this.m_extranjero != null ? this.m_extranjero.Email != null && this.m_extranjero.Email.Trim() != "" ? "CORREO ELECTRÓNICO DEL BENEFICIARIO : " + this.m_extranjero.Email + "\r\n" : "" : "") +
                   (m_infperresol != null ? m_infperresol.sCongAsoExt != null && m_infperresol.sCongAsoExt.Trim() != "" ? "CONGREGACIÓN O ASOCIACIÓN EXTRANJERA : " + m_infperresol.sCongAsoExt + "\r\n" : "" : "") +
                   (m_infperresol != null ? m_infperresol.sCongAsoNac != null && m_infperresol.sCongAsoNac.Trim() != "" ? "CONGREGACIÓN O AUT. ECLESIÁSTICA O ASOC. RELIGIOSA NACIONAL : " + m_infperresol.sCongAsoNac + "\r\n" : "" : "") +
                   (m_infperresol != null ? m_infperresol.sRepLegEmp != null && m_infperresol.sRepLegEmp.Trim() != "" ? "REPRESENTANTE LEGAL : " + m_infperresol.sRepLegEmp + "\r\n" : "" : "") +
                   (organizaAson != null ? organizaAson.Direccion != null && organizaAson.Direccion.Trim() != "" ? "DIRECCIÓN : " + organizaAson.Direccion.Trim() + " " + (Globales.UbigeoMaestro[organizaAson.IdUbigeo].IdUbigeo != null && Globales.UbigeoMaestro[organizaAson.IdUbigeo].IdUbigeo != "000000" ? Globales.UbigeoMaestro[organizaAson.IdUbigeo].Nombre : "") + "\r\n" : "" : "");
        // When m_infperresol is null, organizaAson stays the empty organisation. The address line
        // is then left out, and so is every line taken from the extra data, so the text can hold
        // at most the Interpol and e-mail lines.
        EstaImpreso = true;
      }

      // This block builds the professional-status text. The profession description goes through
      // FirstCharUpper before it is trimmed and printed.
      if (this.m_cambcalmig.IdCalSolicitada == 253 || this.m_cambcalmig.IdCalSolicitada == 254 || this.m_cambcalmig.IdCalSolicitada == 269 ||
        this.m_cambcalmig.IdCalSolicitada == 270 || this.m_cambcalmig.IdCalSolicitada == 271 || this.m_cambcalmig.IdCalSolicitada == 272)
      {
        // The colegiatura segment adds no "\r\n" of its own. The trailing "\r\n" is added outside
        // the conditional, so the text always ends in a line break, even when there is no
        // colegiatura.
        this.datosProfesional = (this.m_extranjero != null ? this.m_extranjero.Domicilio != null && this.m_extranjero.Domicilio.Trim() != "" ? "DOMICILIO : " + this.m_extranjero.Domicilio.Trim() + " " + (Globales.UbigeoMaestro[this.m_extranjero.IdUbigeoDomicilio].IdUbigeo != null && Globales.UbigeoMaestro[this.m_extranjero.IdUbigeoDomicilio].IdUbigeo != "000000" ? Globales.UbigeoMaestro[this.m_extranjero.IdUbigeoDomicilio].Nombre : "") + "\r\n" : "" : "") +
               (this.m_tramiteInm.IdDocSalida == "OIN" ? "INTERPOL : " + this.m_tramiteInm.NroDocSalida + "  de  fecha  " + Convert.ToString(this.m_tramiteInm.FechaDocSalida.Value.Date.ToShortDateString()) + "\r\n" : "") +
               (this.m_extranjero != null ? this.m_extranjero.Email != null && this.m_extranjero.Email.Trim() != "" ? "CORREO ELECTRÓNICO DEL BENEFICIARIO : " + this.m_extranjero.Email + "\r\n" : "" : "") +
               (this.m_extranjero != null ? this.m_extranjero.IdProfesion != null && this.m_extranjero.IdProfesion.Trim() != "" ? "PROFESIÓN : " + FirstCharUpper(Globales.ProfesionMaestro[this.m_extranjero.IdProfesion].Descripcion.Trim()).Trim() + "\r\n" : "" : "") +
               (m_infperresol != null ? m_infperresol.sColegiatura != null && m_infperresol.sColegiatura.Trim() != "" ? "COLEGIATURA : " + m_infperresol.sColegiatura : "" : "") + "\r\n";
        // This text has no employer or guarantor data, and the colegiatura is its only line from
        // the extra data. ProfesionMaestro is indexed by IdProfesion only when that code is
        // non-blank.
        EstaImpreso = true;
      }

      // This block handles the rentier statuses. The last line names the country the permanent
      // income comes from.
      if (this.m_cambcalmig.IdCalSolicitada == 216 || this.m_cambcalmig.IdCalSolicitada == 217 || this.m_cambcalmig.IdCalSolicitada == 218 ||
        this.m_cambcalmig.IdCalSolicitada == 219 || this.m_cambcalmig.IdCalSolicitada == 220 || this.m_cambcalmig.IdCalSolicitada == 221 ||
        this.m_cambcalmig.IdCalSolicitada == 222 || this.m_cambcalmig.IdCalSolicitada == 223 || this.m_cambcalmig.IdCalSolicitada == 224 ||
        this.m_cambcalmig.IdCalSolicitada == 225 || this.m_cambcalmig.IdCalSolicitada == 312)
      {
        // As everywhere in this method, the Interpol line is printed only when IdDocSalida is
        // exactly "OIN", and it then reads FechaDocSalida.Value, so an OIN exit document is
        // expected to carry a date. The number is printed as stored, followed by "  de  fecha  "
        // with two spaces around each word and then the short date. For example, number 12 gives
        // "INTERPOL : 12  de  fecha  " plus the date.
        this.datosRentista = (this.m_extranjero != null ? this.m_extranjero.Domicilio != null && this.m_extranjero.Domicilio.Trim() != "" ? "DOMICILIO : " + this.m_extranjero.Domicilio.Trim() + " " + (Globales.UbigeoMaestro[this.m_extranjero.IdUbigeoDomicilio].IdUbigeo != null && Globales.UbigeoMaestro[this.m_extranjero.IdUbigeoDomicilio].IdUbigeo != "000000" ? Globales.UbigeoMaestro[this.m_extranjero.IdUbigeoDomicilio].Nombre : "") + "\r\n" : "" : "") +
               (this.m_tramiteInm.IdDocSalida == "OIN" ? "INTERPOL : " + this.m_tramiteInm.NroDocSalida + "  de  fecha  " + Convert.ToString(this.m_tramiteInm.FechaDocSalida.Value.Date.ToShortDateString()) + "\r\n" : "") +
               (this.m_extranjero != null ? this.m_extranjero.Email != null && this.m_extranjero.Email.Trim() != "" ? "CORREO ELECTRÓNICO DEL BENEFICIARIO : " + this.m_extranjero.Email + "\r\n" : "" : "") +
               (m_infperresol != null ? m_infperresol.sIdRentaPerProv != null && m_infperresol.sIdRentaPerProv.Trim() != "" ? ("RENTA PERMANENTE PROVENIENTE DE : " + Globales.PaisMaestro[m_infperresol.sIdRentaPerProv].Nacionalidad.Trim()).Trim() + "\r\n" : "" : "");
        // A blank sIdRentaPerProv leaves the country line out. Otherwise PaisMaestro is indexed by
        // that code, and its trimmed Nacionalidad value is what follows "PROVENIENTE DE : ".
        EstaImpreso = true;
      }

      // This block handles investor statuses: company name and address, the legal representative,
      // and the share percentage.
      if (this.m_cambcalmig.IdCalSolicitada == 268 || this.m_cambcalmig.IdCalSolicitada == 248 || this.m_cambcalmig.IdCalSolicitada == 249 || this.m_cambcalmig.IdCalSolicitada == 250 || this.m_cambcalmig.IdCalSolicitada == 251 || this.m_cambcalmig.IdCalSolicitada == 252 || this.m_cambcalmig.IdCalSolicitada == 302)
      {
        // Every address line has the same shape: the trimmed address, one space, and then the
        // location name, unless the looked-up location has a null IdUbigeo or "000000". For
        // example, Domicilio " D " with a location named N prints "DOMICILIO : D N\r\n". With a
        // "000000" location it prints "DOMICILIO : D \r\n", which keeps the trailing space. This
        // is also the only block that trims the Interpol number, so it reads NroDocSalida.Trim()
        // whenever the exit document is OIN.
        this.datosInversionista = (m_extranjero != null ? m_extranjero.Domicilio != null && m_extranjero.Domicilio.Trim() != null && m_extranjero.Domicilio.Trim() != "" ? "DOMICILIO : " + m_extranjero.Domicilio.Trim() + " " + (Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].IdUbigeo != null && Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].IdUbigeo != "000000" ? Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].Nombre : "") + "\r\n" : "" : "") +
                                      (m_tramiteInm.IdDocSalida == "OIN" ? "INTERPOL : " + m_tramiteInm.NroDocSalida.Trim() + "  de  fecha  " + Convert.ToString(m_tramiteInm.FechaDocSalida.Value.Date.ToShortDateString()) + "\r\n" : "") +
                                      (m_extranjero != null ? m_extranjero.Email != null && m_extranjero.Email.Trim() != "" ? "CORREO ELECTRÓNICO DEL BENEFICIARIO : " + m_extranjero.Email + "\r\n" : "" : "") +
                                      (m_organizacion != null ? m_organizacion.Nombre != null && m_organizacion.Nombre.Trim() != "" ? "EMPRESA : " + m_organizacion.Nombre + "\r\n" : "" : "") +
                                      (m_organizacion != null ? m_organizacion.Direccion != null && m_organizacion.Direccion.Trim() != "" ? "DIRECCIÓN DE LA EMPRESA : " + m_organizacion.Direccion.Trim() + " " + (Globales.UbigeoMaestro[m_organizacion.IdUbigeo].IdUbigeo != null && Globales.UbigeoMaestro[m_organizacion.IdUbigeo].IdUbigeo != "000000" ? Globales.UbigeoMaestro[m_organizacion.IdUbigeo].Nombre : "") + "\r\n" : "" : "") +
                                      (m_infperresol != null ? m_infperresol.sRepLegEmp != null && m_infperresol.sRepLegEmp.Trim() != "" ? "REPRESENTANTE LEGAL DE LA EMPRESA : " + m_infperresol.sRepLegEmp + "\r\n" : "" : "") +
                                      (m_infperresol != null ? m_infperresol.sPorcenAccio != null && m_infperresol.sPorcenAccio.Trim() != "" ? "PORCENTAJE DE ACCIONES : " + m_infperresol.sPorcenAccio + "\r\n" : "" : "");
        // The same company, representative and share-percentage lines appear again in the investor
        // extension block below. That block writes datosIIAInmig, not datosInversionista, so the
        // two fields are kept apart.
        EstaImpreso = true;
      }
      /*Trabajadores Designados o Trabajador Designado en Extinción*/
      if (this.m_cambcalmig.IdCalSolicitada == 228 || this.m_cambcalmig.IdCalSolicitada == 229 || this.m_cambcalmig.IdCalSolicitada == 230 ||
        this.m_cambcalmig.IdCalSolicitada == 231 || this.m_cambcalmig.IdCalSolicitada == 232 || this.m_cambcalmig.IdCalSolicitada == 233 ||
        this.m_cambcalmig.IdCalSolicitada == 293 || this.m_cambcalmig.IdCalSolicitada == 296)
      {
        // This block prints no Interpol line. The profession goes through FirstCharUpper, as in
        // the professional block, and the organisation is printed as the contracting Peruvian
        // company with its address and RUC. The foreign company comes only from the extra data.
        this.datosTrabDesig = (m_extranjero != null ? m_extranjero.Domicilio != null && m_extranjero.Domicilio.Trim() != null && m_extranjero.Domicilio.Trim() != "" ? "DOMICILIO : " + m_extranjero.Domicilio.Trim() + " " + (Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].IdUbigeo != null && Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].IdUbigeo != "000000" ? Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].Nombre : "") + "\r\n" : "" : "") +
                              (m_extranjero != null ? m_extranjero.Email != null && m_extranjero.Email.Trim() != "" ? "CORREO ELECTRÓNICO DEL BENEFICIARIO : " + m_extranjero.Email + "\r\n" : "" : "") +
                              (m_extranjero != null ? m_extranjero.IdProfesion != null && m_extranjero.IdProfesion.Trim() != "" ? "PROFESIÓN / ESPECIALIDAD : " + FirstCharUpper(Globales.ProfesionMaestro[m_extranjero.IdProfesion].Descripcion.Trim()).Trim() + "\r\n" : "" : "") +
                              (m_infperresol != null ? m_infperresol.sTipActiLugServ != null && m_infperresol.sTipActiLugServ.Trim() != "" ? "TIPO DE ACTIVIDAD Y LUGAR DE SERVICIO : " + m_infperresol.sTipActiLugServ + "\r\n" : "" : "") +
                              (m_infperresol != null ? m_infperresol.sFechPlazVigCont != null && m_infperresol.sFechPlazVigCont.Trim() != "" ? "FECHA Y PLAZO DE VIGENCIA DEL CONTRATO : " + m_infperresol.sFechPlazVigCont + "\r\n" : "" : "") +
                              (m_organizacion != null ? m_organizacion.Nombre != null && m_organizacion.Nombre.Trim() != "" ? "EMPRESA PERUANA CONTRATANTE : " + m_organizacion.Nombre + "\r\n" : "" : "") +
                              (m_organizacion != null ? m_organizacion.Direccion != null && m_organizacion.Direccion.Trim() != "" ? "DIRECCIÓN DE LA EMPRESA PERUANA : " + m_organizacion.Direccion.Trim() + " " + (Globales.UbigeoMaestro[m_organizacion.IdUbigeo].IdUbigeo != null && Globales.UbigeoMaestro[m_organizacion.IdUbigeo].IdUbigeo != "000000" ? Globales.UbigeoMaestro[m_organizacion.IdUbigeo].Nombre : "") + "\r\n" : "" : "") +
                              (m_organizacion != null ? m_organizacion.NumeroDoc != null && m_organizacion.NumeroDoc.Trim() != "" ? "RUC DE EMPRESA PERUANA CONTRATANTE : " + m_organizacion.NumeroDoc + "\r\n" : "" : "") +
                              (m_infperresol != null ? m_infperresol.sRepLegEmp != null && m_infperresol.sRepLegEmp.Trim() != "" ? "NOMBRES Y APELLIDOS DEL REPRESENTANTE LEGAL DE EMPRESA PERUANA CONTRATANTE : " + m_infperresol.sRepLegEmp + "\r\n" : "" : "") +
                              (m_infperresol != null ? m_infperresol.sEmpreExtr != null && m_infperresol.sEmpreExtr.Trim() != "" ? "EMPRESA EXTRANJERA : " + m_infperresol.sEmpreExtr + "\r\n" : "" : "");
        // Across the method, values such as e-mails, names, RUC numbers and free-text fields from
        // the extra data are printed as stored, untrimmed. Only addresses, looked-up nationality
        // and profession names, and the investor block's Interpol number are trimmed before
        // printing. Codes 293 and 296 join 228 to 233 here and appear in no other list, so
        // datosTrabDesig is the only field these requests write.
        EstaImpreso = true;
      }

      /*Prórroga permiso temporal*/
      if (this.m_cambcalmig.IdCalAnterior == 58 && this.m_cambcalmig.IdCalSolicitada == 209 ||
        this.m_cambcalmig.IdCalAnterior == 245 && this.m_cambcalmig.IdCalSolicitada == 209 ||
        this.m_cambcalmig.IdCalAnterior == 246 && this.m_cambcalmig.IdCalSolicitada == 209 ||
        this.m_cambcalmig.IdCalAnterior == 247 && this.m_cambcalmig.IdCalSolicitada == 209 ||
        this.m_cambcalmig.IdCalAnterior == 266 && this.m_cambcalmig.IdCalSolicitada == 209 ||
        this.m_cambcalmig.IdCalAnterior == 267 && this.m_cambcalmig.IdCalSolicitada == 209 ||
        this.m_cambcalmig.IdCalAnterior == 292 && this.m_cambcalmig.IdCalSolicitada == 209 ||
        this.m_cambcalmig.IdCalAnterior == 300 && this.m_cambcalmig.IdCalSolicitada == 209 ||
        this.m_cambcalmig.IdCalAnterior == 58 && this.m_cambcalmig.IdCalSolicitada == 313 ||
        this.m_cambcalmig.IdCalAnterior == 245 && this.m_cambcalmig.IdCalSolicitada == 313 ||
        this.m_cambcalmig.IdCalAnterior == 246 && this.m_cambcalmig.IdCalSolicitada == 313 ||
        this.m_cambcalmig.IdCalAnterior == 247 && this.m_cambcalmig.IdCalSolicitada == 313 ||
        this.m_cambcalmig.IdCalAnterior == 266 && this.m_cambcalmig.IdCalSolicitada == 313 ||
        this.m_cambcalmig.IdCalAnterior == 267 && this.m_cambcalmig.IdCalSolicitada == 313 ||
        this.m_cambcalmig.IdCalAnterior == 292 && this.m_cambcalmig.IdCalSolicitada == 313 ||
        this.m_cambcalmig.IdCalAnterior == 300 && this.m_cambcalmig.IdCalSolicitada == 313)
      {
        // Only when neither convention flag is set. The Mercosur or Argentina case for some of
        // these same pairs is handled by the next block.
        if (this.m_cambioCalidad.AcuerdoMercoSur == false && this.m_cambioCalidad.ConvenioArgentina == false)
        {
          // The line about the company that the 10 UIT come from is printed from the sponsoring
          // organisation, along with its RUC and address.
          this.datosTrabInmig = (m_extranjero != null ? m_extranjero.Domicilio != null && m_extranjero.Domicilio.Trim() != null && m_extranjero.Domicilio.Trim() != "" ? "DOMICILIO : " + m_extranjero.Domicilio.Trim() + " " + (Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].IdUbigeo != null && Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].IdUbigeo != "000000" ? Globales.UbigeoMaestro[m_extranjero.IdUbigeoDomicilio].Nombre : "") + "\r\n" : "" : "") +
                                (m_tramiteInm.IdDocSalida == "OIN" ? "INTERPOL : " + m_tramiteInm.NroDocSalida + "  de  fecha  " + Convert.ToString(m_tramiteInm.FechaDocSalida.Value.Date.ToShortDateString()) + "\r\n" : "") +
                                (m_extranjero != null ? m_extranjero.Email != null && m_extranjero.Email.Trim() != "" ? "CORREO ELECTRÓNICO DEL BENEFICIARIO : " + m_extranjero.Email + "\r\n" : "" : "") +
                                (m_organizacion != null ? m_organizacion.Nombre != null && m_organizacion.Nombre.Trim() != "" ? "EMPRESA DE DONDE PROVIENE LAS 10 UIT : " + m_organizacion.Nombre + "\r\n" : "" : "") +
                                (m_organizacion != null ? m_organizacion.NumeroDoc != null && m_organizacion.NumeroDoc.Trim() != "" ? "RUC : " + m_organizacion.NumeroDoc + "\r\n" : "" : "") +
                                (m_organizacion != null ? m_organizacion.Direccion != null && m_organizacion.Direccion.Trim() != "" ? "DIRECCIÓN DEL CENTRO DE TRABAJO : " + m_organizacion.Direccion.Trim() + " " + (Globales.UbigeoMaestro[m_organizacion.IdUbigeo].IdUbigeo != null && Globales.UbigeoMaestro[m_organizacion.IdUbigeo].IdUbigeo != "000000" ? Globales.UbigeoMaestro[m_organizacion.IdUbigeo].Nombre : "") + "\r\n" : "" : "") +
                                (m_infperresol != null ? m_infperresol.sCargoBenef != null && m_infperresol.sCargoBenef.Trim() != "" ? "CARGO DEL BENEFICIARIO : " + m_infperresol.sCargoBenef + "\r\n" : "" : "");
          // For the pairs 58 to 209 and 300 to 209, this block and the next test the same pair
          // with opposite convention flags, so exactly one of them writes datosTrabInmig. For a
          // pair with 313, or with a previous status from 245 to 292, a convention flag means
          // neither block writes the field, and EstaImpreso stays false unless a later block
          // matches.
          EstaImpreso = true;
        }
      }

      /*Prorroga IPA PROF*/
      if (this.m_cambcalmig.IdCalAnterior == 58 && this.m_cambcalmig.IdCalSolicitada == 209 ||
          (this.m_cambcalmig.IdCalAnterior == 58 && this.m_cambcalmig.IdCalSolicitada == 314 && this.m_cambcalmig.ConvAcueVencIndef == true) ||
          (this.m_cambcalmig.IdCalAnterior == 58 && this.m_cambcalmig.IdCalSolicitada == 315 && this.m_cambcalmig.ConvAcueVencIndef == true) ||
          (this.m_cambcalmig.IdCalAnterior == 300 && this.m_cambcalmig.IdCalSolicitada == 209) ||
          (this.m_cambcalmig.IdCalAnterior == 300 && this.m_cambcalmig.IdCalSolicitada == 314 && this.m_cambcalmig.ConvAcueVencIndef == true) ||
          (this.m_cambcalmig.IdCalAnterior == 300 && this.m_cambcalmig.IdCalSolicitada == 315 && this.m_cambcalmig.ConvAcueVencIndef == true)
      )
      {
        // With a convention flag set, a much shorter text is built: address, e-mail and lawful
        // means of living. There is no Interpol line and no employer data.
        if (this.m_cambioCalidad.AcuerdoMercoSur == true || this.m_cambioCalidad.ConvenioArgentina == true)
        {
          this.datosTrabInmig = (this.m_extranjero != null ? this.m_extranjero.Domicilio != null && this.m_extranjero.Domicilio.Trim() != null && this.m_extranjero.Domicilio.Trim() != "" ? "DOMICILIO : " + this.m_extranjero.Domicilio.Trim() + " " + (Globales.UbigeoMaestro[this.m_extranjero.IdUbigeoDomicilio].IdUbigeo != null && Globales.UbigeoMaestro[this.m_extranjero.IdUbigeoDomicilio].IdUbigeo != "000000" ? Globales.UbigeoMaestro[this.m_extranjero.IdUbigeoDomicilio].Nombre : "") + "\r\n" : "" : "") +
                (this.m_extranjero != null ? this.m_extranjero.Email != null && this.m_extranjero.Email.Trim() != "" ? "CORREO ELECTRÓNICO DEL BENEFICIARIO : " + this.m_extranjero.Email + "\r\n" : "" : "") +
                (m_infperresol != null ? m_infperresol.sMedVidLic != null ? m_infperresol.sMedVidLic.Trim() != "" ? "MEDIO DE VIDA LÍCITA : " + m_infperresol.sMedVidLic + "\r\n" : "" : "" : "");
          // Pairs with 314 or 315 arrive here only when ConvAcueVencIndef is true, and those two
          // requested statuses appear in no non-convention extension block. So previous 58 or 300
          // to 314 without a convention flag writes nothing in either block.
          EstaImpreso = true;
        }
      }

      /*Prorroga IPA IPA RENGIOSO*/
      if (this.m_cambcalmig.IdCalAnterior == 254 && this.m_cambcalmig.IdCalSolicitada == 209 ||
          (this.m_cambcalmig.IdCalAnterior == 254 && this.m_cambcalmig.IdCalSolicitada == 313))
      {
        // This block is written for previous status 254 only, and it ignores the convention flags.
        // Its layout is the professional text with an Interpol line after the address: address,
        // Interpol, e-mail, profession and colegiatura.
        this.datosIpaPROFInmig = (this.m_extranjero != null ? this.m_extranjero.Domicilio != null && this.m_extranjero.Domicilio.Trim() != null && this.m_extranjero.Domicilio.Trim() != "" ? "DOMICILIO : " + this.m_extranjero.Domicilio.Trim() + " " + (Globales.UbigeoMaestro[this.m_extranjero.IdUbigeoDomicilio].IdUbigeo != null && Globales.UbigeoMaestro[this.m_extranjero.IdUbigeoDomicilio].IdUbigeo != "000000" ? Globales.UbigeoMaestro[this.m_extranjero.IdUbigeoDomicilio].Nombre : "") + "\r\n" : "" : "") +
               (this.m_tramiteInm.IdDocSalida == "OIN" ? "INTERPOL : " + this.m_tramiteInm.NroDocSalida + "  de  fecha  " + Convert.ToString(this.m_tramiteInm.FechaDocSalida.Value.Date.ToShortDateString()) + "\r\n" : "") +
               (this.m_extranjero != null ? this.m_extranjero.Email != null && this.m_extranjero.Email.Trim() != "" ? "CORREO ELECTRÓNICO DEL BENEFICIARIO : " + this.m_extranjero.Email + "\r\n" : "" : "") +
               (this.m_extranjero != null ? this.m_extranjero.IdProfesion != null && this.m_extranjero.IdProfesion.Trim() != "" ? "PROFESIÓN : " + FirstCharUpper(Globales.ProfesionMaestro[this.m_extranjero.IdProfesion].Descripcion.Trim()).Trim() + "\r\n" : "" : "") +
               (m_infperresol != null ? m_infperresol.sColegiatura != null && m_infperresol.sColegiatura.Trim() != "" ? "COLEGIATURA : " + m_infperresol.sColegiatura : "" : "") + "\r\n";
        // 254 as a previous status appears in no other extension test, so for these pairs
        // datosIpaPROFInmig is the only field written.
        EstaImpreso = true;
      }

      /*Prórroga de permiso de residente*/
      if (this.m_cambcalmig.IdCalAnterior == 196 && this.m_cambcalmig.IdCalSolicitada == 209 ||
          this.m_cambcalmig.IdCalAnterior == 197 && this.m_cambcalmig.IdCalSolicitada == 209 ||
          this.m_cambcalmig.IdCalAnterior == 198 && this.m_cambcalmig.IdCalSolicitada == 209 ||
          this.m_cambcalmig.IdCalAnterior == 199 && this.m_cambcalmig.IdCalSolicitada == 209 ||
          this.m_cambcalmig.IdCalAnterior == 204 && this.m_cambcalmig.IdCalSolicitada == 209 ||
          this.m_cambcalmig.IdCalAnterior == 205 && this.m_cambcalmig.IdCalSolicitada == 209 ||
          this.m_cambcalmig.IdCalAnterior == 206 && this.m_cambcalmig.IdCalSolicitada == 209 ||
          this.m_cambcalmig.IdCalAnterior == 207 && this.m_cambcalmig.IdCalSolicitada == 209 ||
          this.m_cambcalmig.IdCalAnterior == 196 && this.m_cambcalmig.IdCalSolicitada == 313 ||
          this.m_cambcalmig.IdCalAnterior == 197 && this.m_cambcalmig.IdCalSolicitada == 313 ||
          this.m_cambcalmig.IdCalAnterior == 198 && this.m_cambcalmig.IdCalSolicitada == 313 ||
          this.m_cambcalmig.IdCalAnterior == 199 && this.m_cambcalmig.IdCalSolicitada == 313 ||
          this.m_cambcalmig.IdCalAnterior == 204 && this.m_cambcalmig.IdCalSolicitada == 313 ||
          this.m_cambcalmig.IdCalAnterior == 205 && this.m_cambcalmig.IdCalSolicitada == 313 ||
          this.m_cambcalmig.IdCalAnterior == 206 && this.m_cambcalmig.IdCalSolicitada == 313 ||
          this.m_cambcalmig.IdCalAnterior == 207 && this.m_cambcalmig.IdCalSolicitada == 313 ||
          this.m_cambcalmig.IdCalAnterior == 304 && this.m_cambcalmig.IdCalSolicitada == 209 ||
          this.m_cambcalmig.IdCalAnterior == 305 && this.m_cambcalmig.IdCalSolicitada == 209 ||
          this.m_cambcalmig.IdCalAnterior == 306 && this.m_cambcalmig.IdCalSolicitada == 209 ||
          this.m_cambcalmig.IdCalAnterior == 307 && this.m_cambcalmig.IdCalSolicitada == 209 ||
          this.m_cambcalmig.IdCalAnterior == 308 && this.m_cambcalmig.IdCalSolicitada == 209 ||
          this.m_cambcalmig.IdCalAnterior == 309 && this.m_cambcalmig.IdCalSolicitada == 209 ||
          this.m_cambcalmig.IdCalAnterior == 310 && this.m_cambcalmig.IdCalSolicitada == 209 ||
          this.m_cambcalmig.IdCalAnterior == 311 && this.m_cambcalmig.IdCalSolicitada == 209 ||
          this.m_cambcalmig.IdCalAnterior == 304 && this.m_cambcalmig.IdCalSolicitada == 313 ||
          this.m_cambcalmig.IdCalAnterior == 305 && this.m_cambcalmig.IdCalSolicitada == 313 ||
          this.m_cambcalmig.IdCalAnterior == 306 && this.m_cambcalmig.IdCalSolicitada == 313 ||
          this.m_cambcalmig.IdCalAnterior == 307 && this.m_cambcalmig.IdCalSolicitada == 313 ||
          this.m_cambcalmig.IdCalAnterior == 308 && this.m_cambcalmig.IdCalSolicitada == 313 ||
          this.m_cambcalmig.IdCalAnterior == 309 && this.m_cambcalmig.IdCalSolicitada == 313 ||
          this.m_cambcalmig.IdCalAnterior == 310 && this.m_cambcalmig.IdCalSolicitada == 313 ||
          this.m_cambcalmig.IdCalAnterior == 311 && this.m_cambcalmig.IdCalSolicitada == 313)
      {
        // Guarantor text for the non-convention case. The block at the next condition covers part
        // of the same pairs, but only with a convention flag, so the two never both write
        // datosFRInmig in one call.
        if (this.m_cambioCalidad.AcuerdoMercoSur == false && this.m_cambioCalidad.ConvenioArgentina == false)
        {
          this.datosFRInmig = (this.m_extranjero != null ? this.m_extranjero.Domicilio != null && this.m_extranjero.Domicilio.Trim() != null && this.m_extranjero.Domicilio.Trim() != "" ? "DOMICILIO : " + this.m_extranjero.Domicilio.Trim() + " " + (Globales.UbigeoMaestro[this.m_extranjero.IdUbigeoDomicilio].IdUbigeo != null && Globales.UbigeoMaestro[this.m_extranjero.IdUbigeoDomicilio].IdUbigeo != "000000" ? Globales.UbigeoMaestro[this.m_extranjero.IdUbigeoDomicilio].Nombre : "") + "\r\n" : "" : "") +
                (m_tramiteInm.IdDocSalida == "OIN" ? "INTERPOL : " + this.m_tramiteInm.NroDocSalida + "  de  fecha  " + Convert.ToString(this.m_tramiteInm.FechaDocSalida.Value.Date.ToShortDateString()) + "\r\n" : "") +
                (this.m_extranjero != null ? this.m_extranjero.Email != null && this.m_extranjero.Email.Trim() != "" ? "CORREO ELECTRÓNICO DEL BENEFICIARIO : " + this.m_extranjero.Email + "\r\n" : "" : "") +
                (entidadAgregado3 != null ? entidadAgregado3.NombreRazon != null && entidadAgregado3.NombreRazon.Trim() != "" ? "NOMBRES Y APELLIDOS DEL GARANTE : " + entidadAgregado3.NombreRazon + "\r\n" : "" : "") +
                (entidadAgregado3 != null ? entidadAgregado3.FechaNacimiento != null ? "FECHA DE NACIMIENTO DEL GARANTE : " + Convert.ToString(entidadAgregado3.FechaNacimiento.Value.Date.ToShortDateString()) + "\r\n" : "" : "") +
                (entidadAgregado3 != null ? entidadAgregado3.NumeroDoc != null && entidadAgregado3.NumeroDoc.Trim() != "" ? "DOCUMENTO DE IDENTIDAD DEL GARANTE : " + entidadAgregado3.IdDocumento + ": " + entidadAgregado3.NumeroDoc + "\r\n" : "" : "") +
                (entidadAgregado3 != null ? entidadAgregado3.Direccion != null && entidadAgregado3.Direccion.Trim() != "" ? "DOMICILIO DEL GARANTE : " + entidadAgregado3.Direccion.Trim() + " " + (Globales.UbigeoMaestro[entidadAgregado3.IdUbigeo].IdUbigeo != null && Globales.UbigeoMaestro[entidadAgregado3.IdUbigeo].IdUbigeo != "000000" ? Globales.UbigeoMaestro[entidadAgregado3.IdUbigeo].Nombre : "") + "\r\n" : "" : "") +
                (m_infperresol != null ? m_infperresol.sVincFamcGaran != null && m_infperresol.sVincFamcGaran.Trim() != "" ? "VÍNCULO FAMILIAR CON EL GARANTE : " + m_infperresol.sVincFamcGaran : "" : "") + "\r\n";
          // The family-link segment has no line break of its own, and the "\r\n" is added outside
          // the condition. With a recorded link, the text ends right after the link line. Without
          // one, the guarantor's address line is followed by an empty line. The convention version
          // below puts the break inside the condition, so it never ends in an empty line. Neither
          // residence text prints the guarantor's nationality.
          EstaImpreso = true;
        }
      }

      // This list is narrower than the previous one. It leaves out 198, 204, 205, 206, 207 and 310
      // as previous statuses, and it does not accept 313. It accepts 314 and 315 only with
      // ConvAcueVencIndef set.
      if (this.m_cambcalmig.IdCalAnterior == 196 && this.m_cambcalmig.IdCalSolicitada == 209 ||
          this.m_cambcalmig.IdCalAnterior == 197 && this.m_cambcalmig.IdCalSolicitada == 209 ||
          this.m_cambcalmig.IdCalAnterior == 199 && this.m_cambcalmig.IdCalSolicitada == 209 ||
          this.m_cambcalmig.IdCalAnterior == 196 && this.m_cambcalmig.IdCalSolicitada == 314 && this.m_cambcalmig.ConvAcueVencIndef == true ||
          this.m_cambcalmig.IdCalAnterior == 197 && this.m_cambcalmig.IdCalSolicitada == 314 && this.m_cambcalmig.ConvAcueVencIndef == true ||
          this.m_cambcalmig.IdCalAnterior == 199 && this.m_cambcalmig.IdCalSolicitada == 314 && this.m_cambcalmig.ConvAcueVencIndef == true ||
          this.m_cambcalmig.IdCalAnterior == 196 && this.m_cambcalmig.IdCalSolicitada == 315 && this.m_cambcalmig.ConvAcueVencIndef == true ||
          this.m_cambcalmig.IdCalAnterior == 197 && this.m_cambcalmig.IdCalSolicitada == 315 && this.m_cambcalmig.ConvAcueVencIndef == true ||
          this.m_cambcalmig.IdCalAnterior == 199 && this.m_cambcalmig.IdCalSolicitada == 315 && this.m_cambcalmig.ConvAcueVencIndef == true ||
          this.m_cambcalmig.IdCalAnterior == 304 && this.m_cambcalmig.IdCalSolicitada == 209 ||
          this.m_cambcalmig.IdCalAnterior == 309 && this.m_cambcalmig.IdCalSolicitada == 209 ||
          this.m_cambcalmig.IdCalAnterior == 306 && this.m_cambcalmig.IdCalSolicitada == 209 ||
          this.m_cambcalmig.IdCalAnterior == 307 && this.m_cambcalmig.IdCalSolicitada == 209 ||
          this.m_cambcalmig.IdCalAnterior == 308 && this.m_cambcalmig.IdCalSolicitada == 209 ||
          this.m_cambcalmig.IdCalAnterior == 305 && this.m_cambcalmig.IdCalSolicitada == 209 ||
          this.m_cambcalmig.IdCalAnterior == 311 && this.m_cambcalmig.IdCalSolicitada == 209 ||
          this.m_cambcalmig.IdCalAnterior == 304 && this.m_cambcalmig.IdCalSolicitada == 314 && this.m_cambcalmig.ConvAcueVencIndef == true ||
          this.m_cambcalmig.IdCalAnterior == 309 && this.m_cambcalmig.IdCalSolicitada == 314 && this.m_cambcalmig.ConvAcueVencIndef == true ||
          this.m_cambcalmig.IdCalAnterior == 306 && this.m_cambcalmig.IdCalSolicitada == 314 && this.m_cambcalmig.ConvAcueVencIndef == true ||
          this.m_cambcalmig.IdCalAnterior == 307 && this.m_cambcalmig.IdCalSolicitada == 314 && this.m_cambcalmig.ConvAcueVencIndef == true ||
          this.m_cambcalmig.IdCalAnterior == 308 && this.m_cambcalmig.IdCalSolicitada == 314 && this.m_cambcalmig.ConvAcueVencIndef == true ||
          this.m_cambcalmig.IdCalAnterior == 305 && this.m_cambcalmig.IdCalSolicitada == 314 && this.m_cambcalmig.ConvAcueVencIndef == true ||
          this.m_cambcalmig.IdCalAnterior == 311 && this.m_cambcalmig.IdCalSolicitada == 314 && this.m_cambcalmig.ConvAcueVencIndef == true ||
          this.m_cambcalmig.IdCalAnterior == 304 && this.m_cambcalmig.IdCalSolicitada == 315 && this.m_cambcalmig.ConvAcueVencIndef == true ||
          this.m_cambcalmig.IdCalAnterior == 309 && this.m_cambcalmig.IdCalSolicitada == 315 && this.m_cambcalmig.ConvAcueVencIndef == true ||
          this.m_cambcalmig.IdCalAnterior == 306 && this.m_cambcalmig.IdCalSolicitada == 315 && this.m_cambcalmig.ConvAcueVencIndef == true ||
          this.m_cambcalmig.IdCalAnterior == 307 && this.m_cambcalmig.IdCalSolicitada == 315 && this.m_cambcalmig.ConvAcueVencIndef == true ||
          this.m_cambcalmig.IdCalAnterior == 308 && this.m_cambcalmig.IdCalSolicitada == 315 && this.m_cambcalmig.ConvAcueVencIndef == true ||
          this.m_cambcalmig.IdCalAnterior == 305 && this.m_cambcalmig.IdCalSolicitada == 315 && this.m_cambcalmig.ConvAcueVencIndef == true ||
          this.m_cambcalmig.IdCalAnterior == 311 && this.m_cambcalmig.IdCalSolicitada == 315 && this.m_cambcalmig.ConvAcueVencIndef == true)
      {
        // Example: previous 204 to 209 with AcuerdoMercoSur set matches the list above but not
        // this one, so neither block writes datosFRInmig. No later block tests that pair, so
        // EstaImpreso stays false and the generic branch builds datosInterCorre.
        if (this.m_cambioCalidad.AcuerdoMercoSur == true || this.m_cambioCalidad.ConvenioArgentina == true)
        {
          // The convention version drops the Interpol line. The guarantor data is printed in the
          // same order as in the non-convention text.
          this.datosFRInmig = (this.m_extranjero != null ? this.m_extranjero.Domicilio != null && this.m_extranjero.Domicilio.Trim() != null && this.m_extranjero.Domicilio.Trim() != "" ? "DOMICILIO : " + this.m_extranjero.Domicilio.Trim() + " " + (Globales.UbigeoMaestro[this.m_extranjero.IdUbigeoDomicilio].IdUbigeo != null && Globales.UbigeoMaestro[this.m_extranjero.IdUbigeoDomicilio].IdUbigeo != "000000" ? Globales.UbigeoMaestro[this.m_extranjero.IdUbigeoDomicilio].Nombre : "") + "\r\n" : "" : "") +
                               (this.m_extranjero != null ? this.m_extranjero.Email != null && this.m_extranjero.Email.Trim() != "" ? "CORREO ELECTRÓNICO DEL BENEFICIARIO : " + this.m_extranjero.Email + "\r\n" : "" : "") +
                               (entidadAgregado3 != null ? entidadAgregado3.NombreRazon != null && entidadAgregado3.NombreRazon.Trim() != "" ? "NOMBRES Y APELLIDOS DEL GARANTE : " + entidadAgregado3.NombreRazon + "\r\n" : "" : "") +
                               (entidadAgregado3 != null ? entidadAgregado3.FechaNacimiento != null ? "FECHA DE NACIMIENTO DEL GARANTE : " + Convert.ToString(entidadAgregado3.FechaNacimiento.Value.Date.ToShortDateString()) + "\r\n" : "" : "") +
                               (entidadAgregado3 != null ? entidadAgregado3.NumeroDoc != null && entidadAgregado3.NumeroDoc.Trim() != "" ? "DOCUMENTO DE IDENTIDAD DEL GARANTE : " + entidadAgregado3.IdDocumento + ": " + entidadAgregado3.NumeroDoc + "\r\n" : "" : "") +
                               (entidadAgregado3 != null ? entidadAgregado3.Direccion != null && entidadAgregado3.Direccion.Trim() != "" ? "DOMICILIO DEL GARANTE : " + entidadAgregado3.Direccion.Trim() + " " + (Globales.UbigeoMaestro[entidadAgregado3.IdUbigeo].IdUbigeo != null && Globales.UbigeoMaestro[entidadAgregado3.IdUbigeo].IdUbigeo != "000000" ? Globales.UbigeoMaestro[entidadAgregado3.IdUbigeo].Nombre : "") + "\r\n" : "" : "") +
                               (m_infperresol != null ? m_infperresol.sVincFamcGaran != null && m_infperresol.sVincFamcGaran.Trim() != "" ? "VÍNCULO FAMILIAR CON EL GARANTE : " + m_infperresol.sVincFamcGaran + "\r\n" : "" : "");
          EstaImpreso = true;
        }
      }

      /*prorroga res.firmeza*/
      if (this.m_cambcalmig.IdCalAnterior == 239 && this.m_cambcalmig.IdCalSolicitada == 209 || (this.m_cambcalmig.IdCalAnterior == 239 && this.m_cambcalmig.IdCalSolicitada == 313) || (this.m_cambcalmig.IdCalAnterior == 299 && this.m_cambcalmig.IdCalSolicitada == 209 || (this.m_cambcalmig.IdCalAnterior == 299 && this.m_cambcalmig.IdCalSolicitada == 313)))
      {
        // The organisation is labelled only "NOMBRE" and "DIRECCIÓN" here, and the foreigner's
        // address is not printed.
        this.datosRCAInmig = (this.m_tramiteInm.IdDocSalida == "OIN" ? "INTERPOL : " + this.m_tramiteInm.NroDocSalida + "  de  fecha  " + Convert.ToString(this.m_tramiteInm.FechaDocSalida.Value.Date.ToShortDateString()) + "\r\n" : "") +
              (this.m_extranjero != null ? this.m_extranjero.Email != null && this.m_extranjero.Email.Trim() != "" ? "CORREO ELECTRÓNICO DEL BENEFICIARIO : " + this.m_extranjero.Email + "\r\n" : "" : "") +
              (this.m_organizacion != null ? this.m_organizacion.Nombre != null && this.m_organizacion.Nombre.Trim() != "" ? "NOMBRE : " + this.m_organizacion.Nombre + "\r\n" : "" : "") +
              (m_infperresol != null ? m_infperresol.sRepLegEmp != null && m_infperresol.sRepLegEmp.Trim() != "" ? "REPRESENTANTE LEGAL : " + m_infperresol.sRepLegEmp + "\r\n" : "" : "") +
              (this.m_organizacion != null ? this.m_organizacion.Direccion != null && this.m_organizacion.Direccion.Trim() != "" ? "DIRECCIÓN : " + this.m_organizacion.Direccion.Trim() + " " + (Globales.UbigeoMaestro[this.m_organizacion.IdUbigeo].IdUbigeo != null && Globales.UbigeoMaestro[this.m_organizacion.IdUbigeo].IdUbigeo != "000000" ? Globales.UbigeoMaestro[this.m_organizacion.IdUbigeo].Nombre : "") + "\r\n" : "" : "");
        // Previous status 299 also matches the next block, so a 299 to 209 or 313 extension writes
        // both datosRCAInmig and datosRNAInmig with the same lines. Only the spacing of the
        // representative label differs, with two spaces before the colon in the second. Previous
        // status 239 is matched only here.
        EstaImpreso = true;
      }

      /*Prórroga Firmeza por Estudios*/
      if (this.m_cambcalmig.IdCalAnterior == 242 && this.m_cambcalmig.IdCalSolicitada == 209 || (this.m_cambcalmig.IdCalAnterior == 242 && this.m_cambcalmig.IdCalSolicitada == 313) || (this.m_cambcalmig.IdCalAnterior == 299 && this.m_cambcalmig.IdCalSolicitada == 209 || (this.m_cambcalmig.IdCalAnterior == 299 && this.m_cambcalmig.IdCalSolicitada == 313)))
      {
        // The layout is the same as datosRCAInmig: the foreigner's address is left out, and the
        // organisation is printed only as "NOMBRE" and "DIRECCIÓN". Previous status 242 is matched
        // only here among the extension tests.
        this.datosRNAInmig = (this.m_tramiteInm.IdDocSalida == "OIN" ? "INTERPOL : " + this.m_tramiteInm.NroDocSalida + "  de  fecha  " + Convert.ToString(this.m_tramiteInm.FechaDocSalida.Value.Date.ToShortDateString()) + "\r\n" : "") +
              (this.m_extranjero != null ? this.m_extranjero.Email != null && this.m_extranjero.Email.Trim() != "" ? "CORREO ELECTRÓNICO DEL BENEFICIARIO : " + this.m_extranjero.Email + "\r\n" : "" : "") +
              (this.m_organizacion != null ? this.m_organizacion.Nombre != null && this.m_organizacion.Nombre.Trim() != "" ? "NOMBRE : " + this.m_organizacion.Nombre + "\r\n" : "" : "") +
              (m_infperresol != null ? m_infperresol.sRepLegEmp != null && m_infperresol.sRepLegEmp.Trim() != "" ? "REPRESENTANTE LEGAL  : " + m_infperresol.sRepLegEmp + "\r\n" : "" : "") +
              (this.m_organizacion != null ? this.m_organizacion.Direccion != null && this.m_organizacion.Direccion.Trim() != "" ? "DIRECCIÓN : " + this.m_organizacion.Direccion.Trim() + " " + (Globales.UbigeoMaestro[this.m_organizacion.IdUbigeo].IdUbigeo != null && Globales.UbigeoMaestro[this.m_organizacion.IdUbigeo].IdUbigeo != "000000" ? Globales.UbigeoMaestro[this.m_organizacion.IdUbigeo].Nombre : "") + "\r\n" : "" : "");
        EstaImpreso = true;
      }

      /*Prórroga Inversionista*/
      if (this.m_cambcalmig.IdCalAnterior == 252 && this.m_cambcalmig.IdCalSolicitada == 209 || (this.m_cambcalmig.IdCalAnterior == 252 && this.m_cambcalmig.IdCalSolicitada == 313) || (this.m_cambcalmig.IdCalAnterior == 302 && this.m_cambcalmig.IdCalSolicitada == 209 || (this.m_cambcalmig.IdCalAnterior == 302 && this.m_cambcalmig.IdCalSolicitada == 313)))
      {
        // The content matches the investor block above, except that the company is labelled
        // "NOMBRE DE LA EMPRESA" and the Interpol number is printed untrimmed.
        this.datosIIAInmig = (this.m_extranjero != null ? this.m_extranjero.Domicilio != null && this.m_extranjero.Domicilio.Trim() != null && this.m_extranjero.Domicilio.Trim() != "" ? "DOMICILIO : " + this.m_extranjero.Domicilio.Trim() + " " + (Globales.UbigeoMaestro[this.m_extranjero.IdUbigeoDomicilio].IdUbigeo != null && Globales.UbigeoMaestro[this.m_extranjero.IdUbigeoDomicilio].IdUbigeo != "000000" ? Globales.UbigeoMaestro[this.m_extranjero.IdUbigeoDomicilio].Nombre : "") + "\r\n" : "" : "") +
                              (this.m_tramiteInm.IdDocSalida == "OIN" ? "INTERPOL : " + this.m_tramiteInm.NroDocSalida + "  de  fecha  " + Convert.ToString(this.m_tramiteInm.FechaDocSalida.Value.Date.ToShortDateString()) + "\r\n" : "") +
                              (this.m_extranjero != null ? this.m_extranjero.Email != null && this.m_extranjero.Email.Trim() != "" ? "CORREO ELECTRÓNICO DEL BENEFICIARIO : " + this.m_extranjero.Email + "\r\n" : "" : "") +
                              (this.m_organizacion != null ? this.m_organizacion.Nombre != null && this.m_organizacion.Nombre.Trim() != "" ? "NOMBRE DE LA EMPRESA : " + this.m_organizacion.Nombre + "\r\n" : "" : "") +
                              (this.m_organizacion != null ? this.m_organizacion.Direccion != null && this.m_organizacion.Direccion.Trim() != "" ? "DIRECCIÓN DE LA EMPRESA : " + this.m_organizacion.Direccion.Trim() + " " + (Globales.UbigeoMaestro[this.m_organizacion.IdUbigeo].IdUbigeo != null && Globales.UbigeoMaestro[this.m_organizacion.IdUbigeo].IdUbigeo != "000000" ? Globales.UbigeoMaestro[this.m_organizacion.IdUbigeo].Nombre : "") + "\r\n" : "" : "") +
                              (m_infperresol != null ? m_infperresol.sRepLegEmp != null && m_infperresol.sRepLegEmp.Trim() != "" ? "REPRESENTANTE LEGAL DE LA EMPRESA : " + m_infperresol.sRepLegEmp + "\r\n" : "" : "") +
                              (m_infperresol != null ? m_infperresol.sPorcenAccio != null && m_infperresol.sPorcenAccio.Trim() != "" ? "PORCENTAJE DE ACCIONES : " + m_infperresol.sPorcenAccio + "\r\n" : "" : "");
        // For 252 or 302 to 209 or 313, this is the only block that writes, and it ignores both
        // convention flags.
        EstaImpreso = true;
      }

      /*Enviar datos al exterior para firmeza solicitud residente*/
      if (this.m_cambcalmig.IdCalSolicitada == 197 || this.m_cambcalmig.IdCalSolicitada == 199 || this.m_cambcalmig.IdCalSolicitada == 205 ||
          this.m_cambcalmig.IdCalSolicitada == 207 || this.m_cambcalmig.IdCalSolicitada == 309 || this.m_cambcalmig.IdCalSolicitada == 306 ||
          this.m_cambcalmig.IdCalSolicitada == 307 || this.m_cambcalmig.IdCalSolicitada == 308 || this.m_cambcalmig.IdCalSolicitada == 305 || this.m_cambcalmig.IdCalSolicitada == 311)
      {
        if (this.m_cambioCalidad.AcuerdoMercoSur == false && this.m_cambioCalidad.ConvenioArgentina == false)
        {
          // The field is reset first because its current value is appended at the end of the new
          // text, at line 390. Without the reset, text from an earlier call would be concatenated
          // again.
          this.datosFR1Inmig = string.Empty;
          string mensajeAux = string.Empty;
          // For a minor, the guarantor's e-mail is kept in datosFR1Inmig so that it ends up after
          // the guarantor's family link. For an adult, it stays empty.
          if (this.datosEdad < 18)
          {
            if (entidadAgregado3 != null)
            {
              // Example: a minor whose guarantor has e-mail Y and whose family link is X gets a
              // text ending "VÍNCULO FAMILIAR CON EL GARANTE : X\r\nCORREO ELECTRÓNICO DEL GARANTE
              // : Y\r\n", because this value is read last in the concatenation below.
              this.datosFR1Inmig = entidadAgregado3 != null ? entidadAgregado3.Email != null && entidadAgregado3.Email.Trim() != "" ? "CORREO ELECTRÓNICO DEL GARANTE : " + entidadAgregado3.Email + "\r\n" : "" : "";
            }
          }

          // For an adult, the Interpol line and the beneficiary's e-mail go right after the
          // address, followed by one extra blank line. For a minor, mensajeAux stays empty, so
          // neither line is printed.
          if (this.datosEdad >= 18)
          {
            mensajeAux = this.m_tramiteInm.IdDocSalida == "OIN" ? "INTERPOL : " + this.m_tramiteInm.NroDocSalida + "  de  fecha  " + Convert.ToString(this.m_tramiteInm.FechaDocSalida.Value.Date.ToShortDateString()) + "\r\n" : "";
            // The trailing "\r\n" is added even when both parts are empty, so an adult with no OIN
            // document and no e-mail still gets an empty line after the address. Example: no OIN
            // and e-mail E give "CORREO ELECTRÓNICO DEL BENEFICIARIO : E\r\n\r\n" before the
            // guarantor lines.
            mensajeAux = mensajeAux + (this.m_extranjero != null ? this.m_extranjero.Email != null && this.m_extranjero.Email.Trim() != "" ? "CORREO ELECTRÓNICO DEL BENEFICIARIO : " + this.m_extranjero.Email + "\r\n" : "" : "") + "\r\n";
          }

          // The final order is: address, the adult-only lines, guarantor data, family link, and
          // then the minor-only guarantor e-mail.
          this.datosFR1Inmig = (this.m_extranjero != null ? this.m_extranjero.Domicilio != null && this.m_extranjero.Domicilio.Trim() != null && this.m_extranjero.Domicilio.Trim() != "" ? "DOMICILIO : " + this.m_extranjero.Domicilio.Trim() + " " + (Globales.UbigeoMaestro[this.m_extranjero.IdUbigeoDomicilio].IdUbigeo != null && Globales.UbigeoMaestro[this.m_extranjero.IdUbigeoDomicilio].IdUbigeo != "000000" ? Globales.UbigeoMaestro[this.m_extranjero.IdUbigeoDomicilio].Nombre : "") + "\r\n" : "" : "") +
                              mensajeAux +
                              (entidadAgregado3 != null ? entidadAgregado3.NombreRazon != null && entidadAgregado3.NombreRazon.Trim() != "" ? "NOMBRES Y APELLIDOS DEL GARANTE : " + entidadAgregado3.NombreRazon + "\r\n" : "" : "") +
                              (entidadAgregado3 != null ? entidadAgregado3.FechaNacimiento != null ? "FECHA DE NACIMIENTO DEL GARANTE : " + Convert.ToString(entidadAgregado3.FechaNacimiento.Value.Date.ToShortDateString()) + "\r\n" : "" : "") +
                              (entidadAgregado3 != null ? entidadAgregado3.NumeroDoc != null && entidadAgregado3.NumeroDoc.Trim() != "" ? "DOCUMENTO DE IDENTIDAD DEL GARANTE : " + entidadAgregado3.IdDocumento + ": " + entidadAgregado3.NumeroDoc + "\r\n" : "" : "") +
                              (entidadAgregado3 != null ? entidadAgregado3.Direccion != null && entidadAgregado3.Direccion.Trim() != "" ? "DOMICILIO DEL GARANTE : " + entidadAgregado3.Direccion.Trim() + " " + (Globales.UbigeoMaestro[entidadAgregado3.IdUbigeo].IdUbigeo != null && Globales.UbigeoMaestro[entidadAgregado3.IdUbigeo].IdUbigeo != "000000" ? Globales.UbigeoMaestro[entidadAgregado3.IdUbigeo].Nombre : "") + "\r\n" : "" : "") +
                              (m_infperresol != null ? m_infperresol.sVincFamcGaran != null && m_infperresol.sVincFamcGaran.Trim() != "" ? "VÍNCULO FAMILIAR CON EL GARANTE : " + m_infperresol.sVincFamcGaran + "\r\n" : "" : "") +
                              this.datosFR1Inmig;
          // Without a convention flag, this is the only block that writes datosFR1Inmig for these
          // codes, because the next block requires a flag. All dates in the method go through
          // ToShortDateString, so their format follows the current culture of the process.
          EstaImpreso = true;
        }
      }

      /*Enviar datos al exterior datos apoderado para firmeza solicitud residente*/
      if (this.m_cambcalmig.IdCalSolicitada == 197 || this.m_cambcalmig.IdCalSolicitada == 199 ||
          (this.m_cambcalmig.IdCalSolicitada == 309 && this.m_cambcalmig.FamResPeru == false) ||
          (this.m_cambcalmig.IdCalSolicitada == 306 && this.m_cambcalmig.FamResPeru == false) ||
          (this.m_cambcalmig.IdCalSolicitada == 307 && this.m_cambcalmig.FamResPeru == false) ||
          (this.m_cambcalmig.IdCalSolicitada == 308 && this.m_cambcalmig.FamResPeru == false) ||
          (this.m_cambcalmig.IdCalSolicitada == 305 && this.m_cambcalmig.FamResPeru == false) ||
          (this.m_cambcalmig.IdCalSolicitada == 311 && this.m_cambcalmig.FamResPeru == false)
          )
      {
        // FamResPeru narrows only 305 to 309 and 311. 197 and 199 qualify with any FamResPeru
        // value. Codes 205 and 207 are not listed, so with a convention flag they leave
        // datosFR1Inmig unwritten, and unless another block matches, EstaImpreso stays false.
        if (this.m_cambioCalidad.AcuerdoMercoSur == true || this.m_cambioCalidad.ConvenioArgentina == true)
        {
          // This text leaves out the beneficiary's address and e-mail, and it adds the
          // attorney-in-fact's name and e-mail after the guarantor data.
          this.datosFR1Inmig = (entidadAgregado3 != null ? entidadAgregado3.NombreRazon != null && entidadAgregado3.NombreRazon.Trim() != "" ? "NOMBRES Y APELLIDOS DEL GARANTE : " + entidadAgregado3.NombreRazon + "\r\n" : "" : "") +
                              (entidadAgregado3 != null ? entidadAgregado3.FechaNacimiento != null ? "FECHA DE NACIMIENTO DEL GARANTE : " + Convert.ToString(entidadAgregado3.FechaNacimiento.Value.Date.ToShortDateString()) + "\r\n" : "" : "") +
                              (entidadAgregado3 != null ? entidadAgregado3.NumeroDoc != null && entidadAgregado3.NumeroDoc.Trim() != "" ? "DOCUMENTO DE IDENTIDAD DEL GARANTE : " + entidadAgregado3.IdDocumento + ": " + entidadAgregado3.NumeroDoc + "\r\n" : "" : "") +
                              (entidadAgregado3 != null ? entidadAgregado3.Direccion != null && entidadAgregado3.Direccion.Trim() != "" ? "DOMICILIO DEL GARANTE : " + entidadAgregado3.Direccion.Trim() + " " + (Globales.UbigeoMaestro[entidadAgregado3.IdUbigeo].IdUbigeo != null && Globales.UbigeoMaestro[entidadAgregado3.IdUbigeo].IdUbigeo != "000000" ? Globales.UbigeoMaestro[entidadAgregado3.IdUbigeo].Nombre : "") + "\r\n" : "" : "") +
                              (m_infperresol != null ? m_infperresol.sVincFamcGaran != null && m_infperresol.sVincFamcGaran.Trim() != null & m_infperresol.sVincFamcGaran.Trim() != "" ? "VÍNCULO CON EL GARANTE : " + m_infperresol.sVincFamcGaran + "\r\n" : "" : "") +
                              (m_infperresol != null ? m_infperresol.sNombApellApod != null && m_infperresol.sNombApellApod.Trim() != "" ? "NOMBRES Y APELLIDOS DEL APODERADO : " + m_infperresol.sNombApellApod + "\r\n" : "" : "") +
                              (m_infperresol != null ? m_infperresol.sEmailApod != null && m_infperresol.sEmailApod != "" ? "CORREO ELECTRÓNICO DEL APODERADO : " + m_infperresol.sEmailApod + "\r\n" : "" : "");

          // Example: requested 309 with FamResPeru true and AcuerdoMercoSur set in m_cambioCalidad
          // matches neither datosFR1Inmig block, so the generic branch writes datosInterCorre,
          // tested against the flags of m_cambcalmig.
          EstaImpreso = true;
        }
      }

      // These are the residence requests that do not go through the overseas-data block: 196, 204,
      // 206, 198, 304 and 310. This block is for the non-convention case.
      if (this.m_cambcalmig.IdCalSolicitada == 196 || this.m_cambcalmig.IdCalSolicitada == 204 ||
          this.m_cambcalmig.IdCalSolicitada == 206 || this.m_cambcalmig.IdCalSolicitada == 198 ||
          this.m_cambcalmig.IdCalSolicitada == 304 || this.m_cambcalmig.IdCalSolicitada == 310)
      {
        // 304 is included here whatever FamResPeru holds, because FamResPeru is tested only in the
        // convention block below.
        if (this.m_cambioCalidad.AcuerdoMercoSur == false && this.m_cambioCalidad.ConvenioArgentina == false)
        {
          // These are the same lines as the adult datosFR1Inmig text, except that there is no
          // empty line after the e-mail and no guarantor e-mail. The age is not consulted here, so
          // a minor also gets the Interpol line.
          this.datosFR2Inmig = (this.m_extranjero != null ? this.m_extranjero.Domicilio != null && this.m_extranjero.Domicilio.Trim() != null && this.m_extranjero.Domicilio.Trim() != "" ? "DOMICILIO : " + this.m_extranjero.Domicilio.Trim() + " " + (Globales.UbigeoMaestro[this.m_extranjero.IdUbigeoDomicilio].IdUbigeo != null && Globales.UbigeoMaestro[this.m_extranjero.IdUbigeoDomicilio].IdUbigeo != "000000" ? Globales.UbigeoMaestro[this.m_extranjero.IdUbigeoDomicilio].Nombre : "") + "\r\n" : "" : "") +
                               (this.m_tramiteInm.IdDocSalida == "OIN" ? "INTERPOL : " + this.m_tramiteInm.NroDocSalida + "  de  fecha  " + Convert.ToString(this.m_tramiteInm.FechaDocSalida.Value.Date.ToShortDateString()) + "\r\n" : "") +
                               (this.m_extranjero != null ? this.m_extranjero.Email != null && this.m_extranjero.Email.Trim() != "" ? "CORREO ELECTRÓNICO DEL BENEFICIARIO : " + this.m_extranjero.Email + "\r\n" : "" : "") +
                               (entidadAgregado3 != null ? entidadAgregado3.NombreRazon != null && entidadAgregado3.NombreRazon.Trim() != "" ? "NOMBRES Y APELLIDOS DEL GARANTE : " + entidadAgregado3.NombreRazon + "\r\n" : "" : "") +
                               (entidadAgregado3 != null ? entidadAgregado3.FechaNacimiento != null ? "FECHA DE NACIMIENTO DEL GARANTE : " + Convert.ToString(entidadAgregado3.FechaNacimiento.Value.Date.ToShortDateString()) + "\r\n" : "" : "") +
                               (entidadAgregado3 != null ? entidadAgregado3.NumeroDoc != null && entidadAgregado3.NumeroDoc.Trim() != "" ? "DOCUMENTO DE IDENTIDAD DEL GARANTE : " + entidadAgregado3.IdDocumento + ": " + entidadAgregado3.NumeroDoc + "\r\n" : "" : "") +
                               (entidadAgregado3 != null ? entidadAgregado3.Direccion != null && entidadAgregado3.Direccion.Trim() != "" ? "DOMICILIO DEL GARANTE : " + entidadAgregado3.Direccion.Trim() + " " + (Globales.UbigeoMaestro[entidadAgregado3.IdUbigeo].IdUbigeo != null && Globales.UbigeoMaestro[entidadAgregado3.IdUbigeo].IdUbigeo != "000000" ? Globales.UbigeoMaestro[entidadAgregado3.IdUbigeo].Nombre : "") + "\r\n" : "" : "") +
                               (m_infperresol != null ? m_infperresol.sVincFamcGaran != null && m_infperresol.sVincFamcGaran.Trim() != null & m_infperresol.sVincFamcGaran.Trim() != "" ? "VÍNCULO FAMILIAR CON EL GARANTE : " + m_infperresol.sVincFamcGaran + "\r\n" : "" : "");
          // Codes 198, 204, 206 and 310 have no convention counterpart, so under a convention flag
          // they leave datosFR2Inmig unwritten and reach the generic text.
          EstaImpreso = true;
        }
      }

      // This is the convention counterpart for 196, and for 304 only when FamResPeru is false. It
      // overwrites datosFR2Inmig with the same text as the previous block, minus the Interpol
      // line.
      if (this.m_cambcalmig.IdCalSolicitada == 196 || (this.m_cambcalmig.IdCalSolicitada == 304 && this.m_cambcalmig.FamResPeru == false))
      {
        // Example: requested 304 with FamResPeru true and ConvenioArgentina set in
        // m_cambioCalidad. The block above is skipped because of the flag and this one because of
        // FamResPeru, and 304 appears in no other list, so EstaImpreso stays false and the
        // fallback builds the text.
        if (this.m_cambioCalidad.AcuerdoMercoSur == true || this.m_cambioCalidad.ConvenioArgentina == true)
        {
          this.datosFR2Inmig = (this.m_extranjero != null ? this.m_extranjero.Domicilio != null && this.m_extranjero.Domicilio.Trim() != null && this.m_extranjero.Domicilio.Trim() != "" ? "DOMICILIO : " + this.m_extranjero.Domicilio.Trim() + " " + (Globales.UbigeoMaestro[this.m_extranjero.IdUbigeoDomicilio].IdUbigeo != null && Globales.UbigeoMaestro[this.m_extranjero.IdUbigeoDomicilio].IdUbigeo != "000000" ? Globales.UbigeoMaestro[this.m_extranjero.IdUbigeoDomicilio].Nombre : "") + "\r\n" : "" : "") +
                               (this.m_extranjero != null ? this.m_extranjero.Email != null && this.m_extranjero.Email.Trim() != "" ? "CORREO ELECTRÓNICO DEL BENEFICIARIO : " + this.m_extranjero.Email + "\r\n" : "" : "") +
                               (entidadAgregado3 != null ? entidadAgregado3.NombreRazon != null && entidadAgregado3.NombreRazon.Trim() != "" ? "NOMBRES Y APELLIDOS DEL GARANTE : " + entidadAgregado3.NombreRazon + "\r\n" : "" : "") +
                               (entidadAgregado3 != null ? entidadAgregado3.FechaNacimiento != null ? "FECHA DE NACIMIENTO DEL GARANTE : " + Convert.ToString(entidadAgregado3.FechaNacimiento.Value.Date.ToShortDateString()) + "\r\n" : "" : "") +
                               (entidadAgregado3 != null ? entidadAgregado3.NumeroDoc != null && entidadAgregado3.NumeroDoc.Trim() != "" ? "DOCUMENTO DE IDENTIDAD DEL GARANTE : " + entidadAgregado3.IdDocumento + ": " + entidadAgregado3.NumeroDoc + "\r\n" : "" : "") +
                               (entidadAgregado3 != null ? entidadAgregado3.Direccion != null && entidadAgregado3.Direccion.Trim() != "" ? "DOMICILIO DEL GARANTE : " + entidadAgregado3.Direccion.Trim() + " " + (Globales.UbigeoMaestro[entidadAgregado3.IdUbigeo].IdUbigeo != null && Globales.UbigeoMaestro[entidadAgregado3.IdUbigeo].IdUbigeo != "000000" ? Globales.UbigeoMaestro[entidadAgregado3.IdUbigeo].Nombre : "") + "\r\n" : "" : "") +
                               (m_infperresol != null ? m_infperresol.sVincFamcGaran != null && m_infperresol.sVincFamcGaran.Trim() != null & m_infperresol.sVincFamcGaran.Trim() != "" ? "VÍNCULO FAMILIAR CON EL GARANTE : " + m_infperresol.sVincFamcGaran + "\r\n" : "" : "");
          EstaImpreso = true;
        }
      }

      /*Cambios de calidad migratoria*/

      if (EstaImpreso == false)
      {
        // This fallback is reached only when no specific block produced text. Its first split is
        // on whether the status change is from a temporary permit to a permanent one.
        if (this.m_cambcalmig.PermiTempPerma)
        {
          // The representative is read here only when IdRepresentante has a value. The legal
          // representative that is printed comes from nIdRepresentLeg below.
          if (this.m_tramiteInm.IdRepresentante.HasValue)
          {
            System.Guid guid = System.Guid.Empty;
            guid = this.m_tramiteInm.IdRepresentante.Value;
            Globales.ServicioRemoto.AgregadoLeer(guid);
          }

          // In this branch, only procedure types 92 and 93 write datosInterCorre. With any other
          // IdTipoTramite, the method ends without writing any text field, because EstaImpreso
          // being false means no earlier block wrote one.
          Entidad.PermTempPermaResol permisoTempPerma = new Entidad.PermTempPermaResol();
          // The temporary-to-permanent data may be null. In that case the representative stays an
          // empty Agregado, so every one of its lines prints nothing.
          permisoTempPerma = Globales.ServicioRemoto.LeerPermTempPerma(this.m_tramiteInm.NumeroTramite);

          Entidad.Agregado representanteLegal = new Entidad.Agregado();
          if (permisoTempPerma != null)
          {
            // A record whose nIdRepresentLeg has no value also keeps the empty Agregado. When it
            // has a value, AgregadoLeer may still return null, and every representative line tests
            // for that before printing.
            if (permisoTempPerma.nIdRepresentLeg.HasValue)
            {
              // The nullable id itself is passed, and only after HasValue has been confirmed.
              representanteLegal = Globales.ServicioRemoto.AgregadoLeer(permisoTempPerma.nIdRepresentLeg);
            }
          }

          /*otorgamiento de permiso temporal a trabajador de receso laboral*/
          if (this.m_tramiteInm.IdTipoTramite == 92)
          {
            // For an adult, the text depends on the temporary-to-permanent record. No record, or
            // bInterdicto false, gives civil status, birth date and address. bInterdicto true
            // gives birth date, address, and the legal representative's name, birth date,
            // document, address and family link.
            if (this.datosEdad >= 18)
            {
              // When there is no temporary-to-permanent record, an adult gets the plain personal
              // text: civil status, birth date and address.
              if (permisoTempPerma == null)
              {
                // The civil status codes S, C, V and D map to words. Any other code, including
                // null, prints "No especifica".
                this.datosInterCorre = "ESTADO CIVIL : " + (this.m_extranjero.IdEstadoCivil == "S" ? "Soltero" : (this.m_extranjero.IdEstadoCivil == "C" ? "Casado" : (this.m_extranjero.IdEstadoCivil == "V" ? "Viudo" : (this.m_extranjero.IdEstadoCivil == "D" ? "Divorciado" : "No especifica")))) + "\r\nFECHA DE NACIMIENTO : " + Convert.ToString(this.m_extranjero.FechaNacimiento.Date.ToShortDateString()) + "\r\n" + (this.m_extranjero != null ? this.m_extranjero.Domicilio != null && this.m_extranjero.Domicilio.Trim() != "" ? "DOMICILIO : " + this.m_extranjero.Domicilio.Trim() + " " + (Globales.UbigeoMaestro[this.m_extranjero.IdUbigeoDomicilio].IdUbigeo != null && Globales.UbigeoMaestro[this.m_extranjero.IdUbigeoDomicilio].IdUbigeo != "000000" ? Globales.UbigeoMaestro[this.m_extranjero.IdUbigeoDomicilio].Nombre : "") + "\r\n" : "" : "");
              }
              else if (permisoTempPerma.bInterdicto == true)
              {
                // A representative with a document number must also carry IdDocumento, because it
                // is trimmed without a null test. A number made only of spaces still sets the
                // label, but the document line below is left out because it tests the trimmed
                // number.
                string sTipDocRepresLegal = "";
                // The document type is taken only when the representative has a document number.
                // Without a number, the label stays empty, and the document line is left out
                // anyway.
                if (representanteLegal != null && representanteLegal.NumeroDoc != null)
                {
                  // The passport code "PAS" is printed in full. Any other document code is printed
                  // as its own label, for example "DNI DEL REPRESENTANTE LEGAL".
                  if (representanteLegal.IdDocumento.Trim() == "PAS")
                  {
                    sTipDocRepresLegal = "PASAPORTE";
                  }
                  else
                  {
                    sTipDocRepresLegal = representanteLegal.IdDocumento.Trim();
                  }
                }

                // The foreigner's birth date is read directly, not through .Value, and relies on
                // the null check at the start of the method. The guarantor's and representative's
                // birth dates are tested for null first. This text has no civil status line.
                this.datosInterCorre = "FECHA DE NACIMIENTO : " + Convert.ToString(this.m_extranjero.FechaNacimiento.Date.ToShortDateString()) + "\r\n" + (this.m_extranjero != null ? this.m_extranjero.Domicilio != null && this.m_extranjero.Domicilio.Trim() != "" ? "DOMICILIO : " + this.m_extranjero.Domicilio.Trim() + " " + (Globales.UbigeoMaestro[this.m_extranjero.IdUbigeoDomicilio].IdUbigeo != null && Globales.UbigeoMaestro[this.m_extranjero.IdUbigeoDomicilio].IdUbigeo != "000000" ? Globales.UbigeoMaestro[this.m_extranjero.IdUbigeoDomicilio].Nombre : "") + "\r\n" : "" : "") +
                    (representanteLegal != null ? representanteLegal.NombreRazon != null && representanteLegal.NombreRazon.Trim() != "" ? "NOMBRES Y APELLIDOS REPRESENTANTE LEGAL : " + representanteLegal.NombreRazon + "\r\n" : "" : "") +
                    (representanteLegal != null ? representanteLegal.FechaNacimiento != null ? "FECHA DE NACIMIENTO REPRESENTANTE LEGAL : " + Convert.ToString(representanteLegal.FechaNacimiento.Value.Date.ToShortDateString()) + "\r\n" : "" : "") +
                    (representanteLegal != null ? representanteLegal.NumeroDoc != null && representanteLegal.NumeroDoc.Trim() != "" ? sTipDocRepresLegal + " DEL REPRESENTANTE LEGAL : " + representanteLegal.NumeroDoc + "\r\n" : "" : "") +
                    (representanteLegal != null ? representanteLegal.Direccion != null && representanteLegal.Direccion.Trim() != "" ? "DOMICILIO DEL REPRESENTANTE LEGAL : " + representanteLegal.Direccion.Trim() + " " + (Globales.UbigeoMaestro[representanteLegal.IdUbigeo].IdUbigeo != null && Globales.UbigeoMaestro[representanteLegal.IdUbigeo].IdUbigeo != "000000" ? Globales.UbigeoMaestro[representanteLegal.IdUbigeo].Nombre : "") + "\r\n" : "" : "") +
                    (permisoTempPerma != null ? permisoTempPerma.sVincFamiliar != null && permisoTempPerma.sVincFamiliar.Trim() != "" ? "VÍNCULO FAMILIAR CON EL REPRESENTANTE LEGAL : " + permisoTempPerma.sVincFamiliar + "\r\n" : "" : "");
              }
              else if (permisoTempPerma.bInterdicto == false)
              {
                // This text is identical to the one built when no temporary-to-permanent record
                // exists, so an adult without interdiction gets the same lines either way.
                this.datosInterCorre = "ESTADO CIVIL : " + (this.m_extranjero.IdEstadoCivil == "S" ? "Soltero" : (this.m_extranjero.IdEstadoCivil == "C" ? "Casado" : (this.m_extranjero.IdEstadoCivil == "V" ? "Viudo" : (this.m_extranjero.IdEstadoCivil == "D" ? "Divorciado" : "No especifica")))) + "\r\nFECHA DE NACIMIENTO : " + Convert.ToString(this.m_extranjero.FechaNacimiento.Date.ToShortDateString()) + "\r\n" + (this.m_extranjero != null ? this.m_extranjero.Domicilio != null && this.m_extranjero.Domicilio.Trim() != "" ? "DOMICILIO : " + this.m_extranjero.Domicilio.Trim() + " " + (Globales.UbigeoMaestro[this.m_extranjero.IdUbigeoDomicilio].IdUbigeo != null && Globales.UbigeoMaestro[this.m_extranjero.IdUbigeoDomicilio].IdUbigeo != "000000" ? Globales.UbigeoMaestro[this.m_extranjero.IdUbigeoDomicilio].Nombre : "") + "\r\n" : "" : "");
              }
            }

            // Minors always get the representative's text, whether or not a record or an
            // interdiction flag exists.
            if (this.datosEdad < 18)
            {
              // The minor branch repeats the interdicted-adult text exactly. It requires datosEdad
              // below 18, so it never replaces text written by the adult branch in the same call.
              string sTipDocRepresLegal = "";
              if (representanteLegal != null && representanteLegal.NumeroDoc != null)
              {
                if (representanteLegal.IdDocumento.Trim() == "PAS")
                {
                  sTipDocRepresLegal = "PASAPORTE";
                }
                else
                {
                  sTipDocRepresLegal = representanteLegal.IdDocumento.Trim();
                }
              }

              this.datosInterCorre = "FECHA DE NACIMIENTO : " + Convert.ToString(this.m_extranjero.FechaNacimiento.Date.ToShortDateString()) + "\r\n" + (this.m_extranjero != null ? this.m_extranjero.Domicilio != null && this.m_extranjero.Domicilio.Trim() != "" ? "DOMICILIO : " + this.m_extranjero.Domicilio.Trim() + " " + (Globales.UbigeoMaestro[this.m_extranjero.IdUbigeoDomicilio].IdUbigeo != null && Globales.UbigeoMaestro[this.m_extranjero.IdUbigeoDomicilio].IdUbigeo != "000000" ? Globales.UbigeoMaestro[this.m_extranjero.IdUbigeoDomicilio].Nombre : "") + "\r\n" : "" : "") +
                    (representanteLegal != null ? representanteLegal.NombreRazon != null && representanteLegal.NombreRazon.Trim() != "" ? "NOMBRES Y APELLIDOS REPRESENTANTE LEGAL : " + representanteLegal.NombreRazon + "\r\n" : "" : "") +
                    (representanteLegal != null ? representanteLegal.FechaNacimiento != null ? "FECHA DE NACIMIENTO REPRESENTANTE LEGAL : " + Convert.ToString(representanteLegal.FechaNacimiento.Value.Date.ToShortDateString()) + "\r\n" : "" : "") +
                    (representanteLegal != null ? representanteLegal.NumeroDoc != null && representanteLegal.NumeroDoc.Trim() != "" ? sTipDocRepresLegal + " DEL REPRESENTANTE LEGAL : " + representanteLegal.NumeroDoc + "\r\n" : "" : "") +
                    (representanteLegal != null ? representanteLegal.Direccion != null && representanteLegal.Direccion.Trim() != "" ? "DOMICILIO DEL REPRESENTANTE LEGAL : " + representanteLegal.Direccion.Trim() + " " + (Globales.UbigeoMaestro[representanteLegal.IdUbigeo].IdUbigeo != null && Globales.UbigeoMaestro[representanteLegal.IdUbigeo].IdUbigeo != "000000" ? Globales.UbigeoMaestro[representanteLegal.IdUbigeo].Nombre : "") + "\r\n" : "" : "") +
                    (permisoTempPerma != null ? permisoTempPerma.sVincFamiliar != null && permisoTempPerma.sVincFamiliar.Trim() != "" ? "VÍNCULO FAMILIAR CON EL REPRESENTANTE LEGAL : " + permisoTempPerma.sVincFamiliar + "\r\n" : "" : "");
            }
          }

          /*otorgamiento de residencia a trabajador de receso laboral*/
          if (this.m_tramiteInm.IdTipoTramite == 93)
          {
            // Type 93 does not consult permisoTempPerma for adults: civil status, birth date and
            // address are printed even when a record with bInterdicto true exists.
            if (this.datosEdad >= 18)
            {
              this.datosInterCorre = "ESTADO CIVIL : " + (this.m_extranjero.IdEstadoCivil == "S" ? "Soltero" : (this.m_extranjero.IdEstadoCivil == "C" ? "Casado" : (this.m_extranjero.IdEstadoCivil == "V" ? "Viudo" : (this.m_extranjero.IdEstadoCivil == "D" ? "Divorciado" : "No especifica")))) + "\r\nFECHA DE NACIMIENTO : " + Convert.ToString(this.m_extranjero.FechaNacimiento.Date.ToShortDateString()) + "\r\n" + (this.m_extranjero != null ? this.m_extranjero.Domicilio != null && this.m_extranjero.Domicilio.Trim() != "" ? "DOMICILIO : " + this.m_extranjero.Domicilio.Trim() + " " + (Globales.UbigeoMaestro[this.m_extranjero.IdUbigeoDomicilio].IdUbigeo != null && Globales.UbigeoMaestro[this.m_extranjero.IdUbigeoDomicilio].IdUbigeo != "000000" ? Globales.UbigeoMaestro[this.m_extranjero.IdUbigeoDomicilio].Nombre : "") + "\r\n" : "" : "");
            }

            if (this.datosEdad < 18)
            {
              string sTipDocRepresLegal = "";
              if (representanteLegal != null && representanteLegal.NumeroDoc != null)
              {
                if (representanteLegal.IdDocumento.Trim() == "PAS")
                {
                  sTipDocRepresLegal = "PASAPORTE";
                }
                else
                {
                  sTipDocRepresLegal = representanteLegal.IdDocumento.Trim();
                }
              }

              // In this text the representative's document line comes before the representative's
              // birth date, the reverse of the type 92 text. Its label has no space after the
              // colon, as in "PASAPORTE DEL REPRESENTANTE LEGAL :N".
              this.datosInterCorre = "FECHA DE NACIMIENTO : " + Convert.ToString(this.m_extranjero.FechaNacimiento.Date.ToShortDateString()) + "\r\n" + (this.m_extranjero != null ? this.m_extranjero.Domicilio != null && this.m_extranjero.Domicilio.Trim() != "" ? "DOMICILIO : " + this.m_extranjero.Domicilio.Trim() + " " + (Globales.UbigeoMaestro[this.m_extranjero.IdUbigeoDomicilio].IdUbigeo != null && Globales.UbigeoMaestro[this.m_extranjero.IdUbigeoDomicilio].IdUbigeo != "000000" ? Globales.UbigeoMaestro[this.m_extranjero.IdUbigeoDomicilio].Nombre : "") + "\r\n" : "" : "") +
                    (representanteLegal != null ? representanteLegal.NombreRazon != null && representanteLegal.NombreRazon.Trim() != "" ? "NOMBRES Y APELLIDOS REPRESENTANTE LEGAL : " + representanteLegal.NombreRazon + "\r\n" : "" : "") +
                    (representanteLegal != null ? representanteLegal.NumeroDoc != null && representanteLegal.NumeroDoc.Trim() != "" ? sTipDocRepresLegal + " DEL REPRESENTANTE LEGAL :" + representanteLegal.NumeroDoc + "\r\n" : "" : "") +
                    (representanteLegal != null ? representanteLegal.FechaNacimiento != null ? "FECHA DE NACIMIENTO REPRESENTANTE LEGAL : " + Convert.ToString(representanteLegal.FechaNacimiento.Value.Date.ToShortDateString()) + "\r\n" : "" : "") +
                    (representanteLegal != null ? representanteLegal.Direccion != null && representanteLegal.Direccion.Trim() != "" ? "DOMICILIO DEL REPRESENTANTE LEGAL : " + representanteLegal.Direccion.Trim() + " " + (Globales.UbigeoMaestro[representanteLegal.IdUbigeo].IdUbigeo != null && Globales.UbigeoMaestro[representanteLegal.IdUbigeo].IdUbigeo != "000000" ? Globales.UbigeoMaestro[representanteLegal.IdUbigeo].Nombre : "") + "\r\n" : "" : "") +
                    (permisoTempPerma != null ? permisoTempPerma.sVincFamiliar != null && permisoTempPerma.sVincFamiliar.Trim() != "" ? "VÍNCULO FAMILIAR CON EL REPRESENTANTE LEGAL : " + permisoTempPerma.sVincFamiliar + "\r\n" : "" : "");
              return;
            }
          }
        }
        else
        {
          // For any other status change, the convention flags are read from m_cambcalmig, not from
          // m_cambioCalidad as in the blocks above.
          if (!this.m_cambcalmig.AcuerdoMercoSur && !this.m_cambcalmig.ConvenioArgentina)
          {
            // Example: an adult with domicile D in a location named N, no OIN document and e-mail
            // E gets "DOMICILIO : D N\r\nCORREO ELECTRÓNICO DEL BENEFICIARIO : E\r\n\r\n". A minor
            // gets exactly the same text in that case.
            if (this.datosEdad >= 18)
            {
              // An adult outside the conventions gets address, Interpol and e-mail. A minor gets
              // the same text without Interpol. Both end with an extra blank line.
              this.datosInterCorre = ((this.m_extranjero != null ? this.m_extranjero.Domicilio != null && this.m_extranjero.Domicilio.Trim() != null && this.m_extranjero.Domicilio.Trim() != "" ? "DOMICILIO : " + this.m_extranjero.Domicilio.Trim() + " " + (Globales.UbigeoMaestro[this.m_extranjero.IdUbigeoDomicilio].IdUbigeo != null && Globales.UbigeoMaestro[this.m_extranjero.IdUbigeoDomicilio].IdUbigeo != "000000" ? Globales.UbigeoMaestro[this.m_extranjero.IdUbigeoDomicilio].Nombre : "") + "\r\n" : "" : "") + (this.m_tramiteInm.IdDocSalida == "OIN" ? "INTERPOL : " + this.m_tramiteInm.NroDocSalida + "  de  fecha  " + Convert.ToString(this.m_tramiteInm.FechaDocSalida.Value.Date.ToShortDateString()) + "\r\n" : "")) + (this.m_extranjero != null ? this.m_extranjero.Email != null && this.m_extranjero.Email.Trim() != "" ? "CORREO ELECTRÓNICO DEL BENEFICIARIO : " + this.m_extranjero.Email + "\r\n" : "" : "") + "\r\n";
            }

            if (this.datosEdad < 18)
            {
              this.datosInterCorre = (this.m_extranjero != null ? this.m_extranjero.Domicilio != null && this.m_extranjero.Domicilio.Trim() != null && this.m_extranjero.Domicilio.Trim() != "" ? "DOMICILIO : " + this.m_extranjero.Domicilio.Trim() + " " + (Globales.UbigeoMaestro[this.m_extranjero.IdUbigeoDomicilio].IdUbigeo != null && Globales.UbigeoMaestro[this.m_extranjero.IdUbigeoDomicilio].IdUbigeo != "000000" ? Globales.UbigeoMaestro[this.m_extranjero.IdUbigeoDomicilio].Nombre : "") + "\r\n" : "" : "") + (this.m_extranjero != null ? this.m_extranjero.Email != null && this.m_extranjero.Email.Trim() != "" ? "CORREO ELECTRÓNICO DEL BENEFICIARIO : " + this.m_extranjero.Email + "\r\n" : "" : "") + "\r\n";
            }
          }

          // When a convention applies, this replaces any text set just above it with address and
          // e-mail only, and the age does not matter.
          if (this.m_cambcalmig.AcuerdoMercoSur || this.m_cambcalmig.ConvenioArgentina)
          {
            // This test has the opposite condition of the one above, so exactly one of the two
            // writes datosInterCorre whenever PermiTempPerma is false. The convention text ends
            // with no empty line.
            this.datosInterCorre = (this.m_extranjero != null ? this.m_extranjero.Domicilio != null && this.m_extranjero.Domicilio.Trim() != null && this.m_extranjero.Domicilio.Trim() != "" ? "DOMICILIO : " + this.m_extranjero.Domicilio.Trim() + " " + (Globales.UbigeoMaestro[this.m_extranjero.IdUbigeoDomicilio].IdUbigeo != null && Globales.UbigeoMaestro[this.m_extranjero.IdUbigeoDomicilio].IdUbigeo != "000000" ? Globales.UbigeoMaestro[this.m_extranjero.IdUbigeoDomicilio].Nombre : "") + "\r\n" : "" : "") +
              (this.m_extranjero != null ? this.m_extranjero.Email != null && this.m_extranjero.Email.Trim() != "" ? "CORREO ELECTRÓNICO DEL BENEFICIARIO : " + this.m_extranjero.Email + "\r\n" : "" : "");
          }
        }
      }
    }
  }
}
