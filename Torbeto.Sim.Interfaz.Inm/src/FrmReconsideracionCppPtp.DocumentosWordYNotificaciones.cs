/*
 * Fills the marker tokens of two generated documents for a reconsideration appeal, a resolution
 * and a report, using the form's controls and records read through Globales.ServicioRemoto. It
 * also finds or creates the DocumentoRecurso records those documents hang on, and sends notices
 * about the appeal to the SINE web service. Both fills map tipoTramite to a short sigla and choose
 * sumilla and cédula numbering by office, each with its own copy of that logic. Each notify method
 * first asks the remote service for the notice text as a dictionary and then looks up the case
 * owner in SINE. Only when that lookup returns code "00" does it build and emit the notice,
 * returning true only when creation also answers "00".
 */
namespace Torbeto.Sim.Interfaz.Inm
{
    using Torbeto.Sim.Entidad;
    using Torbeto.Sim.Entidad.Sine.Entity;
    using Torbeto.Sim.Entidad.Sine.Service;
    using Notificacion = Torbeto.Sim.Entidad.Sine.Entity.Notificacion;
    using Torbeto.Sim.Interfaz.Comun;
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    public partial class FrmReconsideracionCppPtp : Form
    {
        //METODOS

        private bool resolucionWordCompleta;

        /// <summary>
        /// Writes the resolution markers into the document at destino. estado is compared with four
        /// state codes from Globales.ParametroMaestro to pick the #estado# word. A value matching
        /// none of them leaves #estado# untouched, and the fill carries on. The report date is
        /// taken from the first DocumentoRecurso listed under the INF_OPE_RECONS state, so a report
        /// record must already exist; generarDocumentoRecursoInforme creates one.
        /// resolucionWordCompleta is true at the end only when every replacement ran without an
        /// exception.
        /// </summary>
        public void mtdResolucionWord(string destino, int estado)
        {
            // Cleared before any work, because the catch below returns without touching it, so a
            // caller reading it after a failed run sees false.
            resolucionWordCompleta = false;
            try
            {
                // Each comparison parses its parameter with int.Parse. A missing key or a
                // non-numeric value throws, and the run ends in the catch with the close-Word
                // message.
                if (estado == int.Parse(Globales.ParametroMaestro["RE_SI_INFD_RECONS"]))
                {
                    mtd_cambiar_texto(destino, "#estado#", "INFUNDADO");
                }
                else if (estado == int.Parse(Globales.ParametroMaestro["RE_SI_FUND_RECONS"]))
                {
                    mtd_cambiar_texto(destino, "#estado#", "FUNDADO");
                }
                else if (estado == int.Parse(Globales.ParametroMaestro["RE_SI_IPRC_RECONS"]))
                {
                    mtd_cambiar_texto(destino, "#estado#", "IMPROCEDENTE");
                }
                else if (estado == int.Parse(Globales.ParametroMaestro["RE_SI_DEST_RECONS"]))
                {
                    mtd_cambiar_texto(destino, "#estado#", "DESESTIMADO");
                }

                //DATOS DIFERENTES DEL INFORME
                mtd_cambiar_texto(destino, "#tipo_recurso#", "reconsideración");
                // SelectedValue goes through ToString before the country lookup, so an empty
                // nationality selection throws here. The nationality is written in lower case,
                // while #nombre# is upper case in paternal, maternal, given order, e.g. "PATERNO
                // MATERNO NOMBRE".
                mtd_cambiar_texto(destino, "#nacionalidad#", Globales.ServicioRemoto.PaisLeer(cmb_Nacionalidad_impugnar.SelectedValue.ToString()).Nacionalidad.ToLower());
                mtd_cambiar_texto(destino, "#nombre#", txtPaternoIm.Text.ToUpper() + " " + txtMaternoIm.Text.ToUpper() + " " + txtNombreIm.Text.ToUpper());
                mtd_cambiar_texto(destino, "#escrito_recurso#", "recurso de reconsideración");

                // #fecha# takes the reception date picked on the form, and #fecha_recurso# the
                // emission date of documento_impugnar. Both go through mtd_datetime_texto.
                mtd_cambiar_texto(destino, "#fecha#", mtd_datetime_texto(dtpFechaRecepcion.Value));
                mtd_cambiar_texto(destino, "#fecha_recurso#", mtd_datetime_texto(documento_impugnar.FechaEmision));




                DocumentoRecurso docrec = new DocumentoRecurso();


                // Element [0] is taken without a count check. An empty list raises
                // ArgumentOutOfRangeException, which the catch turns into the message, leaving the
                // remaining markers unfilled and the flag false.
                docrec = Globales.ServicioRemoto.DocumentoRecursoListarPorRecursoEstado(recurso_reconsideracion.IdRecursoAdm, int.Parse(Globales.ParametroMaestro["INF_OPE_RECONS"]))[0];


                DocumentoOficial docinfVal = new DocumentoOficial();
                // Reads the official document linked to that report record, only to take its
                // FechaEmision for #fecha_informe#.
                docinfVal = Globales.ServicioRemoto.DocumentoOficialLeer(docrec.IdDocOficial);

                mtd_cambiar_texto(destino, "#fecha_informe#", mtd_datetime_texto(docinfVal.FechaEmision));


                // tipoTramite selects the sigla used in the numbering: 57 gives PRR, 58 CCM, 56
                // PRP, 113 CPP and 126 PTP. Any other value yields an empty sigla, so numbers end
                // in a bare hyphen, e.g. "N° MIGRACIONES-DIROP-JZ17CALLAO-".
                string siglaTipo = "";
                switch (tipoTramite)
                {
                    case 57:
                        siglaTipo = "PRR";
                        break;
                    case 58:
                        siglaTipo = "CCM";
                        break;
                    case 56:
                        siglaTipo = "PRP";
                        break;
                    case 113:
                    
                        siglaTipo = "CPP";
                        break;
                    case 126:
                    
                        siglaTipo = "PTP";
                        break;
                    default:
                        siglaTipo = "";
                        break;
                }

                // Every office branch writes the same #TIPO_RESOLUCION# text and the office Nombre
                // followed by a comma for #LUGAR_FECHA#; only the #SUMILLA# pattern differs.
                // IdDependencia is trimmed before each comparison, so codes padded with spaces
                // still match. Offices 27, 112 and 26 share a fixed CALLAO pattern with the sigla
                // at the end.
                if (dependencia_resolver.IdDependencia.Trim() == "27" || dependencia_resolver.IdDependencia.Trim() == "112" || dependencia_resolver.IdDependencia.Trim() == "26")
                {
                    mtd_cambiar_texto(destino, "#TIPO_RESOLUCION#", "RESOLUCION JEFATURAL");
                    mtd_cambiar_texto(destino, "#SUMILLA#", "N° MIGRACIONES-DIROP-JZ17CALLAO-" + siglaTipo);
                    mtd_cambiar_texto(destino, "#LUGAR_FECHA#", dependencia_resolver.Nombre + ", ");

                }
                else if (dependencia_resolver.IdDependencia.Trim() == "25")
                {
                    mtd_cambiar_texto(destino, "#TIPO_RESOLUCION#", "RESOLUCION JEFATURAL");
                    // Office 25 puts the sigla first, e.g. tipoTramite 58 gives "N°
                    // CCM-JZ16LIM/MIGRACIONES".
                    mtd_cambiar_texto(destino, "#SUMILLA#", "N° " + siglaTipo + "-JZ16LIM/MIGRACIONES");
                    mtd_cambiar_texto(destino, "#LUGAR_FECHA#", dependencia_resolver.Nombre + ", ");

                }
                else if (dependencia_resolver.IdDependencia.Trim() == "15" || dependencia_resolver.IdDependencia.Trim() == "MCC" ||
                    dependencia_resolver.IdDependencia.Trim() == "62" || dependencia_resolver.IdDependencia.Trim() == "ILO" ||
                    dependencia_resolver.IdDependencia.Trim() == "40" || dependencia_resolver.IdDependencia.Trim() == "MCH" ||
                    dependencia_resolver.IdDependencia.Trim() == "20" || dependencia_resolver.IdDependencia.Trim() == "MCT")
                {

                    mtd_cambiar_texto(destino, "#TIPO_RESOLUCION#", "RESOLUCION JEFATURAL");
                    // For these eight codes the middle part comes from the office's own Sumilla,
                    // trimmed. For example, sigla CPP with Sumilla "JZ9" gives "N°
                    // CPP-JZ9/MIGRACIONES".
                    mtd_cambiar_texto(destino, "#SUMILLA#", "N° " + siglaTipo.Trim() + "-" + dependencia_resolver.Sumilla.Trim() + "/MIGRACIONES");
                    mtd_cambiar_texto(destino, "#LUGAR_FECHA#", dependencia_resolver.Nombre + ", ");
                }
                else
                {

                    mtd_cambiar_texto(destino, "#TIPO_RESOLUCION#", "RESOLUCION JEFATURAL");
                    // Every office not matched above uses PrefijoTramite after "JZ", except 06,
                    // which has its own fixed JZ2PIU text.
                    if (dependencia_resolver.IdDependencia.Trim() == "06")
                    {
                        mtd_cambiar_texto(destino, "#SUMILLA#", "N° MIGRACIONES-DIROP-JZ2PIU-" + siglaTipo);
                    }
                    else
                    {
                        mtd_cambiar_texto(destino, "#SUMILLA#", "N° MIGRACIONES-DIROP-JZ" + dependencia_resolver.PrefijoTramite + "-" + siglaTipo);
                    }
                    mtd_cambiar_texto(destino, "#LUGAR_FECHA#", dependencia_resolver.Nombre + ", ");
                }

                // The cédula number is chosen by the office of the procedure itself (var_tramite),
                // not by the resolving office. For REG_MIGRA_EX it ends with the resolving
                // office's Sigla and no sigla suffix, e.g. NumeroDoc 15 and Ano 2020 give
                // "15-2020-MIGRACIONES-JZ" followed by Sigla. Other types end with the office
                // Sumilla, a hyphen and the sigla.
                if (var_tramite.IdDependencia.Trim() == "90" || var_tramite.IdDependencia.Trim() == "101"
                    || var_tramite.IdDependencia.Trim() == "102" || var_tramite.IdDependencia.Trim() == "25")
                {
                    if (var_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.REG_MIGRA_EX)
                    {
                        mtd_cambiar_texto(destino, "#cedula#", documento_impugnar.NumeroDoc + "-" + documento_impugnar.Ano + "-MIGRACIONES-JZ" + dependencia_resolver.Sigla.ToString());
                    }
                    else
                    {
                        mtd_cambiar_texto(destino, "#cedula#", documento_impugnar.NumeroDoc + "-" + documento_impugnar.Ano + "-MIGRACIONES-" + dependencia_resolver.Sumilla.ToString() + '-' + siglaTipo);
                    }
                }
                else if (var_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.REG_MIGRA_EX)
                {
                    mtd_cambiar_texto(destino, "#cedula#", documento_impugnar.NumeroDoc + "-" + documento_impugnar.Ano + "-MIGRACIONES-JZ" + dependencia_resolver.Sigla.ToString());
                }
                else
                {
                    mtd_cambiar_texto(destino, "#cedula#", documento_impugnar.NumeroDoc + "-" + documento_impugnar.Ano + "-MIGRACIONES-" + dependencia_resolver.Sumilla.ToString() + "-" + siglaTipo);
                }

                // #informe# takes the report number exactly as typed in the text box.
                mtd_cambiar_texto(destino, "#informe#", txtNroInforme.Text);
                // Set only after the final replacement, so true means every step above completed.
                resolucionWordCompleta = true;

            }
            catch (Exception)
            {
                // Every exception, whether from the remote service, parsing, list indexing or the
                // document itself, produces this same message about open Word files.
                MessageBox.Show("Cierre los archivos de word que tenga abiertos", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
        }

        /// <summary>
        /// Writes the report markers into the document at destino. The heading comes from the
        /// year-name record for the server's current year, and #fecha# is replaced with an empty
        /// string. The office tests used by the resolution fill pick the #sumilla# text here too,
        /// without the "N° " prefix. They also pick which position code, COD_PUESTO_JZ or
        /// COD_PUESTO_RECONS_CCM, is read for the addressee post. No completion flag is kept; a
        /// failure only shows a message.
        /// </summary>
        public void mtdInformeWord(string destino)
        {
            try
            {

                //TEXTO PARA EL ENCABEZADO
                mtd_cambiar_texto(destino, "#nombre_anio#", Globales.ServicioRemoto.EncabezadoAnoLeer(Globales.ServicioRemoto.FechaActual().Year.ToString()).Nombre);


                mtd_cambiar_texto(destino, "#lugar#", dependencia_resolver.Nombre);
                mtd_cambiar_texto(destino, "#fecha#", "");
                mtd_cambiar_texto(destino, "#anio#", Globales.ServicioRemoto.FechaActual().Year.ToString());
                // Assigned in each office branch below. Its operator, name and area then feed the
                // receptor, cargo and area markers.
                Puesto puesto_jefe_cppo = null;

                string siglaTipo = "";
                switch (tipoTramite)
                {
                    case 57:
                        siglaTipo = "PRR";
                        break;
                    case 58:
                        siglaTipo = "CCM";
                        break;
                    case 56:
                        siglaTipo = "PRP";
                        break;
                    case 113:

                        siglaTipo = "CPP";
                        break;
                    case 126:
                    
                        siglaTipo = "PTP";
                        break;
                    default:
                        siglaTipo = "";
                        break;
                }

                if (dependencia_resolver.IdDependencia.Trim() == "27" || dependencia_resolver.IdDependencia.Trim() == "112" || dependencia_resolver.IdDependencia.Trim() == "26")
                {
                    mtd_cambiar_texto(destino, "#sumilla#", "MIGRACIONES-DIROP-JZ17CALLAO-" + siglaTipo);
                    // Offices 27, 112 and 26, and the final catch-all branch, read the
                    // COD_PUESTO_JZ post. Office 25 and the eight listed codes read
                    // COD_PUESTO_RECONS_CCM. In every case the post belongs to the resolving
                    // office.
                    puesto_jefe_cppo = Globales.ServicioRemoto.PuestoLeer(Globales.ParametroMaestro["COD_PUESTO_JZ"].ToString(), dependencia_resolver.IdDependencia.Trim());
                }
                else if (dependencia_resolver.IdDependencia.Trim() == "25")
                {
                    mtd_cambiar_texto(destino, "#sumilla#", siglaTipo + "-JZ16LIM/MIGRACIONES");
                    puesto_jefe_cppo = Globales.ServicioRemoto.PuestoLeer(Globales.ParametroMaestro["COD_PUESTO_RECONS_CCM"].ToString(), dependencia_resolver.IdDependencia.Trim());

                }
                else if (dependencia_resolver.IdDependencia.Trim() == "15" || dependencia_resolver.IdDependencia.Trim() == "MCC" ||
                    dependencia_resolver.IdDependencia.Trim() == "62" || dependencia_resolver.IdDependencia.Trim() == "ILO" ||
                    dependencia_resolver.IdDependencia.Trim() == "40" || dependencia_resolver.IdDependencia.Trim() == "MCH" ||
                    dependencia_resolver.IdDependencia.Trim() == "20" || dependencia_resolver.IdDependencia.Trim() == "MCT")
                {

                    mtd_cambiar_texto(destino, "#sumilla#", siglaTipo + "-" + dependencia_resolver.Sumilla.Trim() + "/MIGRACIONES");
                    puesto_jefe_cppo = Globales.ServicioRemoto.PuestoLeer(Globales.ParametroMaestro["COD_PUESTO_RECONS_CCM"].ToString(), dependencia_resolver.IdDependencia.Trim());
                }
                else
                {
                    if (dependencia_resolver.IdDependencia.Trim() == "06")
                    {
                        mtd_cambiar_texto(destino, "#sumilla#", "MIGRACIONES-DIROP-JZ2PIU-" + siglaTipo);
                    }
                    else
                    {
                        mtd_cambiar_texto(destino, "#sumilla#", "MIGRACIONES-DIROP-JZ" + dependencia_resolver.PrefijoTramite + "-" + siglaTipo);
                    }
                    puesto_jefe_cppo = Globales.ServicioRemoto.PuestoLeer(Globales.ParametroMaestro["COD_PUESTO_JZ"].ToString(), dependencia_resolver.IdDependencia.Trim());
                }

                if (var_tramite.IdDependencia.Trim() == "90" || var_tramite.IdDependencia.Trim() == "101"
                    || var_tramite.IdDependencia.Trim() == "102" || var_tramite.IdDependencia.Trim() == "25")
                {
                    // This branch compares the numeric IdTipoTramite, as the resolution fill does.
                    if (var_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.REG_MIGRA_EX)
                    {
                        mtd_cambiar_texto(destino, "#nrocedula#", documento_impugnar.NumeroDoc + "-" + documento_impugnar.Ano + "-MIGRACIONES-JZ" + dependencia_resolver.Sigla.ToString());
                    }
                    else
                    {
                        // Outside type 113, procedures from offices 90, 101, 102 and 25 use the
                        // SM-IN form, for example 15-2020-MIGRACIONES-SM-IN-PRR.
                        mtd_cambiar_texto(destino, "#nrocedula#", documento_impugnar.NumeroDoc + "-" + documento_impugnar.Ano + "-MIGRACIONES-SM-IN-" + siglaTipo);
                    }
                }
                else if (var_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.REG_MIGRA_EX)
                {
                    // Outside the four procedure offices, REG_MIGRA_EX keeps the JZ-plus-Sigla
                    // ending of the resolution fill.
                    mtd_cambiar_texto(destino, "#nrocedula#", documento_impugnar.NumeroDoc + "-" + documento_impugnar.Ano + "-MIGRACIONES-JZ" + dependencia_resolver.Sigla.ToString());
                }
                else
                {
                    // Other types also use JZ plus Sigla here, followed by the sigla, e.g.
                    // "15-2020-MIGRACIONES-JZ" + Sigla + "-PRP". The resolution fill uses the
                    // office Sumilla at this point instead.
                    mtd_cambiar_texto(destino, "#nrocedula#", documento_impugnar.NumeroDoc + "-" + documento_impugnar.Ano + "-MIGRACIONES-JZ" + dependencia_resolver.Sigla + "-" + siglaTipo);
                }

                //NOMBRE COMPLETO DEL JEFE

                string vsexo_individual = "";

                // The receptor name comes from the security user behind the post's IdOperador. If
                // the post lookup returned nothing, dereferencing it throws, the catch shows its
                // message, and the later markers stay unfilled.
                mtd_cambiar_texto(destino, "#receptor#", Globales.ServicioRemoto.SeguridadLeerUsuario(puesto_jefe_cppo.IdOperador).Nombre.ToUpper());
                mtd_cambiar_texto(destino, "#cargo_receptor#", puesto_jefe_cppo.Nombre.ToUpper());
                mtd_cambiar_texto(destino, "#area_remitente#", puesto_jefe_cppo.NombreArea.ToUpper());
                // The sender is whoever is logged in on this station, in upper case.
                mtd_cambiar_texto(destino, "#remitente#", Globales.UsuarioActual.Nombre.ToUpper());

                // Any Sexo other than "M", including null or empty, yields the feminine form.
                vsexo_individual = var_persona.Sexo == "M" ? "EL CIUDADANO" : "LA CIUDADANA";

                // The nationality and names keep the case they were typed in, inside an otherwise
                // upper-case subject, unlike the resolution's #nombre#.
                mtd_cambiar_texto(destino, "#asunto#", "RECURSO DE RECONSIDERACION PRESENTADO POR " + vsexo_individual + " DE NACIONALIDAD " +
                                                        Globales.ServicioRemoto.PaisLeer(cmb_Nacionalidad_impugnar.SelectedValue.ToString()).Nacionalidad + " " + txtPaternoIm.Text + " " +
                                                        txtMaternoIm.Text + " " + txtNombreIm.Text);
                // The file number is the procedure's NumeroTramite as stored.
                mtd_cambiar_texto(destino, "#nroexpediente#", var_tramite.NumeroTramite);

            }
            catch (Exception)
            {
                // Handles errors the same way as the resolution fill, but without the caption or
                // icon.
                MessageBox.Show("Cierre los archivos de word que tenga abiertos");
                return;
            }
        }

        /// <summary>
        /// Returns the report record for the form's recurso_reconsideracion under the
        /// INF_OPE_RECONS state. When none exists, it creates one through generarDocumentoRecurso
        /// with a blank DocumentoOficial. The resolution fill depends on this record existing.
        /// </summary>
        public DocumentoRecurso generarDocumentoRecursoInforme(int idRecursoadm, int estado)
        {
            DocumentoRecurso docrec = new DocumentoRecurso();
            List<DocumentoRecurso> listdocrec = new List<DocumentoRecurso>();


            //primero verificamos en Base de datos que no exista
            listdocrec = Globales.ServicioRemoto.DocumentoRecursoListarPorRecursoEstado(recurso_reconsideracion.IdRecursoAdm, int.Parse(Globales.ParametroMaestro["INF_OPE_RECONS"]));//INFORME( ELaborado por el operador de reconsideracion)       

            // An empty list means no record yet. When several exist, the first is reused, so
            // repeated calls do not add more.
            if (listdocrec.Count == 0) //en caso que no existe en BD
            {
                docrec = generarDocumentoRecurso(recurso_reconsideracion.IdRecursoAdm, new DocumentoOficial(), int.Parse(Globales.ParametroMaestro["INF_OPE_RECONS"]));
            }
            else
            {
                docrec = listdocrec[0];
            }
            return docrec;
        }

        /// <summary>
        /// Same find-or-create pattern as the report record, keyed by the estado passed in, so each
        /// resolution state gets its own record on the form's recurso_reconsideracion.
        /// </summary>
        public DocumentoRecurso generarDocumentoRecursoResolucion(int idRecursoadm, int estado)
        {
            DocumentoRecurso docrec = new DocumentoRecurso();
            List<DocumentoRecurso> listdocrec = new List<DocumentoRecurso>();


            //primero verificamos en Base de datos que no exista
            listdocrec = Globales.ServicioRemoto.DocumentoRecursoListarPorRecursoEstado(recurso_reconsideracion.IdRecursoAdm, estado);

            if (listdocrec.Count == 0) //en caso que no existe en BD
            {
                docrec = generarDocumentoRecurso(recurso_reconsideracion.IdRecursoAdm, new DocumentoOficial(), estado);
            }
            else
            {
                docrec = listdocrec[0];
            }
            return docrec;
        }

        /// <summary>
        /// Marks any typed "&amp;" as handled, so that character never reaches the report text box.
        /// </summary>
        private void txtQue_informe_01_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar.ToString() == "&")
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Sends the SINE notice for a late appeal with no attachment. CDN_PLAZ_RECONS is passed
        /// both as the state and as the last argument, with true for the boolean flag. The returned
        /// dictionary supplies the HTML text, report body parts, header, date, number and year. A
        /// failed SINE user lookup returns false silently; a failed creation shows an error first.
        /// </summary>
        public bool mtd_notificar_out_date(string iddocumento)
        {
            Dictionary<string, object> diccionario_modificar = Globales.ServicioRemoto.NotificacionCedulaReconsideracion(var_tramite.NumeroTramite, "X",
                Globales.UsuarioActual.IdOperador, "Holi", Globales.ParametroMaestro["CDN_PLAZ_RECONS"].ToString(),
                iddocumento,
                this.id_tipo_reconsideracion.ToString(), true, Globales.ParametroMaestro["CDN_PLAZ_RECONS"].ToString());

            //ENVIAR OBSERVACION AL SISTEMA WEB SINE PARA QUE PUEDA COMUNICAR AL CIUDADANO DE LA NOTIFICACION QUE SE EMITE
            ExpedienteT01Out respuesta_ws = Globales.ServicioRemoto.ConsultarUsuarioSine(var_tramite.NumeroTramite, TipoTramiteNot.DRCM);
            // A null reply or a code other than "00" skips the notice and falls through to return
            // false. A reply whose resultado is null throws instead, and nothing here catches it.
            if (respuesta_ws != null && respuesta_ws.resultado.codigo.Equals("00"))
            {
                CrearNotificacionIn crear_notificacion_in = new CrearNotificacionIn();
                Notificacion notificacion_ws = new Notificacion();
                notificacion_ws.numeroExpediente = var_tramite.NumeroTramite;
                string asunto = "RECURSO DE RECONSIDERACIÓN DEL CAMBIO DE CALIDAD MIGRATORIA N° TRAMITE {0}";

                // Only tipoTramite 57 changes the subject; every other value keeps the
                // change-of-status wording.
                if (tipoTramite == 57)
                {//PRORROGA
                    asunto = "RECURSO DE RECONSIDERACIÓN DE PRÓRROGA DE RESIDENCIA N° TRAMITE {0}";
                }
                notificacion_ws.strAsunto = string.Format(asunto, var_tramite.NumeroTramite);
                // Each dictionary key read below must be present; a missing key throws
                // KeyNotFoundException out of this method.
                notificacion_ws.texto = diccionario_modificar["textohtml"].ToString();
                notificacion_ws.idUsuDestino = respuesta_ws.expedienteT01.nIdUsuario;
                notificacion_ws.nIdUsuario = respuesta_ws.expedienteT01.nIdUsuario;
                notificacion_ws.idUsuOrigen = respuesta_ws.expedienteT01.nIdUsrActual;
                notificacion_ws.idUsuCreacion = respuesta_ws.expedienteT01.nIdUsrActual;
                notificacion_ws.numIdProcesoArea = respuesta_ws.expedienteT01.nIdProcesoSine;
                notificacion_ws.nroIP = Globales.EstacionActual.NumeroIP;
                notificacion_ws.idEstadoNotificacion = 1;
                notificacion_ws.strSistema = "MIG-SIM";
                notificacion_ws.direccionDestino = "MANUAL";
                // The addressee is written as given names, a comma, then the paternal and maternal
                // surnames from the SINE record.
                notificacion_ws.strNomApeDestinoConExp = respuesta_ws.expedienteT01.sNombre + ", " + respuesta_ws.expedienteT01.sPaterno + " " + respuesta_ws.expedienteT01.sMaterno;
                // The report content joins the body, user and area parts, separated by blank
                // lines.
                notificacion_ws.strContenidoReporte = diccionario_modificar["cuerpo"].ToString() + "\n\n" + diccionario_modificar["usuario"].ToString() + "\n\n" + diccionario_modificar["gerencia"].ToString();
                notificacion_ws.strTituloReporte = diccionario_modificar["cabecera"].ToString();
                notificacion_ws.strFechaReporte = diccionario_modificar["fecha"].ToString();
                // numdoc and sano must hold numeric text, or int.Parse throws out of this method.
                notificacion_ws.numNotificacion = int.Parse(diccionario_modificar["numdoc"].ToString());
                notificacion_ws.anio = int.Parse(diccionario_modificar["sano"].ToString());
                crear_notificacion_in.notificacion = notificacion_ws;
                crear_notificacion_in.opcionGuardar = 2; //Guardar y emitir, 1 guardar como BORRADOR
                CrearNotificacionOut int_crear_notificacion = Globales.ServicioRemoto.CrearNotificacionSine(crear_notificacion_in, TipoTramiteNot.DRCM);
                if (int_crear_notificacion != null && int_crear_notificacion.resultado.codigo.Equals("00"))
                {
                    MessageBox.Show("Notificación enviada correctamente", "SINE", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return true;
                }
                else
                {
                    MessageBox.Show("La Notificación no se puede enviar", "SINE", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Same flow as mtd_notificar_out_date, but for a request to correct the appeal. It uses
        /// CDN_SUBS_RECONS for both state arguments, passes false as the flag, and sends the
        /// opinion typed in txtOpinion as the text argument. It returns true only when SINE
        /// creation answers "00".
        /// </summary>
        public bool mtd_notificar_subsanar(string iddocumento)
        {
            Dictionary<string, object> diccionario_modificar = Globales.ServicioRemoto.NotificacionCedulaReconsideracion(var_tramite.NumeroTramite, "X",
                Globales.UsuarioActual.IdOperador, txtOpinion.Text, Globales.ParametroMaestro["CDN_SUBS_RECONS"].ToString(),
                iddocumento,
                this.id_tipo_reconsideracion.ToString(), false, Globales.ParametroMaestro["CDN_SUBS_RECONS"].ToString());
            //ENVIAR OBSERVACION AL SISTEMA WEB SINE PARA QUE PUEDA COMUNICAR AL CIUDADANO DE LA NOTIFICACION QUE SE EMITE
            ExpedienteT01Out respuesta_ws = Globales.ServicioRemoto.ConsultarUsuarioSine(var_tramite.NumeroTramite, TipoTramiteNot.DRCM);
            if (respuesta_ws != null && respuesta_ws.resultado.codigo.Equals("00"))
            {
                CrearNotificacionIn crear_notificacion_in = new CrearNotificacionIn();
                Notificacion notificacion_ws = new Notificacion();
                notificacion_ws.numeroExpediente = var_tramite.NumeroTramite;
                string asunto = "RECURSO DE RECONSIDERACIÓN DEL CAMBIO DE CALIDAD MIGRATORIA N° TRAMITE {0}";

                // As in the late-appeal notice, only tipoTramite 57 gets the extension subject.
                if (tipoTramite == 57)
                {//PRORROGA
                    asunto = "RECURSO DE RECONSIDERACIÓN DE PRÓRROGA DE RESIDENCIA N° TRAMITE {0}";
                }
                notificacion_ws.strAsunto = string.Format(asunto, var_tramite.NumeroTramite);
                notificacion_ws.texto = diccionario_modificar["textohtml"].ToString();
                notificacion_ws.idUsuDestino = respuesta_ws.expedienteT01.nIdUsuario;
                notificacion_ws.nIdUsuario = respuesta_ws.expedienteT01.nIdUsuario;
                notificacion_ws.idUsuOrigen = respuesta_ws.expedienteT01.nIdUsrActual;
                notificacion_ws.idUsuCreacion = respuesta_ws.expedienteT01.nIdUsrActual;
                notificacion_ws.numIdProcesoArea = respuesta_ws.expedienteT01.nIdProcesoSine;
                notificacion_ws.nroIP = Globales.EstacionActual.NumeroIP;
                notificacion_ws.idEstadoNotificacion = 1;
                notificacion_ws.strSistema = "MIG-SIM";
                notificacion_ws.direccionDestino = "MANUAL";
                notificacion_ws.strNomApeDestinoConExp = respuesta_ws.expedienteT01.sNombre + ", " + respuesta_ws.expedienteT01.sPaterno + " " + respuesta_ws.expedienteT01.sMaterno;
                notificacion_ws.strContenidoReporte = diccionario_modificar["cuerpo"].ToString() + "\n\n" + diccionario_modificar["usuario"].ToString() + "\n\n" + diccionario_modificar["gerencia"].ToString();
                notificacion_ws.strTituloReporte = diccionario_modificar["cabecera"].ToString();
                notificacion_ws.strFechaReporte = diccionario_modificar["fecha"].ToString();
                // The notice number and year come from the dictionary as text and must parse as
                // integers.
                notificacion_ws.numNotificacion = int.Parse(diccionario_modificar["numdoc"].ToString());
                notificacion_ws.anio = int.Parse(diccionario_modificar["sano"].ToString());
                crear_notificacion_in.notificacion = notificacion_ws;
                crear_notificacion_in.opcionGuardar = 2; //Guardar y emitir, 1 guardar como BORRADOR
                CrearNotificacionOut int_crear_notificacion = Globales.ServicioRemoto.CrearNotificacionSine(crear_notificacion_in, TipoTramiteNot.DRCM);
                if (int_crear_notificacion != null && int_crear_notificacion.resultado.codigo.Equals("00"))
                {
                    MessageBox.Show("Notificación enviada correctamente", "SINE", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return true;
                }
                else
                {
                    MessageBox.Show("La Notificación no se puede enviar", "SINE", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Sends the resolution notice. estado and pEstado go to the dictionary call unchanged. The
        /// Imagen_Resolucion bytes are uploaded to SINE first and attached as a pdf named
        /// "Resolucion". tipoTramite 57, 113 and 126 each get their own subject; any other value
        /// keeps the change-of-status wording.
        /// </summary>
        public bool mtd_notificar_resolucion(string iddocumento, string estado, string pEstado)
        {
            Dictionary<string, object> diccionario_modificar = Globales.ServicioRemoto.NotificacionCedulaReconsideracion(var_tramite.NumeroTramite, "X",
                Globales.UsuarioActual.IdOperador, "Holi", estado,
                iddocumento,
                this.id_tipo_reconsideracion.ToString(), true, pEstado);

            //ENVIAR OBSERVACION AL SISTEMA WEB SINE PARA QUE PUEDA COMUNICAR AL CIUDADANO DE LA NOTIFICACION QUE SE EMITE
            ExpedienteT01Out respuesta_ws = Globales.ServicioRemoto.ConsultarUsuarioSine(var_tramite.NumeroTramite, TipoTramiteNot.DRCM);
            if (respuesta_ws != null && respuesta_ws.resultado.codigo.Equals("00"))
            {
                List<ArchivoAdjunto> archivos = new List<ArchivoAdjunto>();
                CrearNotificacionIn crear_notificacion_in = new CrearNotificacionIn();
                Notificacion notificacion_ws = new Notificacion();
                notificacion_ws.numeroExpediente = var_tramite.NumeroTramite;
                string asunto = "RECURSO DE RECONSIDERACIÓN DEL CAMBIO DE CALIDAD MIGRATORIA N° TRAMITE {0}";

                switch (tipoTramite)
                {
                    case 57://PRORROGA
                        asunto = "RECURSO DE RECONSIDERACIÓN DE PRÓRROGA DE RESIDENCIA N° TRAMITE {0}";
                        break;
                    case 113:
                        asunto = "RECURSO DE RECONSIDERACIÓN DE REGULARIZACION DE EXTRANJEROS N° TRAMITE {0}";
                        break;

                    case 126://PTP RECONSIDERACION
                        asunto = "RECURSO DE RECONSIDERACIÓN DE PERMISO TEMPORAL DE PERMANENCIA - RS109 N° TRAMITE {0}";
                        break;
                    default:
                        break;
                }

                notificacion_ws.strAsunto = string.Format(asunto, var_tramite.NumeroTramite);
                notificacion_ws.texto = diccionario_modificar["textohtml"].ToString();
                notificacion_ws.idUsuDestino = respuesta_ws.expedienteT01.nIdUsuario;
                notificacion_ws.nIdUsuario = respuesta_ws.expedienteT01.nIdUsuario;
                notificacion_ws.idUsuOrigen = respuesta_ws.expedienteT01.nIdUsrActual;
                notificacion_ws.idUsuCreacion = respuesta_ws.expedienteT01.nIdUsrActual;
                notificacion_ws.numIdProcesoArea = respuesta_ws.expedienteT01.nIdProcesoSine;
                notificacion_ws.nroIP = Globales.EstacionActual.NumeroIP;
                notificacion_ws.idEstadoNotificacion = 1;
                notificacion_ws.strSistema = "MIG-SIM";
                notificacion_ws.direccionDestino = "MANUAL";
                notificacion_ws.strNomApeDestinoConExp = respuesta_ws.expedienteT01.sNombre + ", " + respuesta_ws.expedienteT01.sPaterno + " " + respuesta_ws.expedienteT01.sMaterno;
                notificacion_ws.strContenidoReporte = diccionario_modificar["cuerpo"].ToString() + "\n\n" + diccionario_modificar["usuario"].ToString() + "\n\n" + diccionario_modificar["gerencia"].ToString();
                notificacion_ws.strTituloReporte = diccionario_modificar["cabecera"].ToString();
                notificacion_ws.strFechaReporte = diccionario_modificar["fecha"].ToString();
                notificacion_ws.numNotificacion = int.Parse(diccionario_modificar["numdoc"].ToString());
                notificacion_ws.anio = int.Parse(diccionario_modificar["sano"].ToString());
                DocumentoOficial doc = new DocumentoOficial();
                // The upload returns the uuid the attachment refers to. The three-second Sleep
                // then blocks the calling thread, which freezes the form when called from the UI,
                // before the notice is built.
                string uuidFile = Globales.ServicioRemoto.UploadFileSine(Imagen_Resolucion, TipoTramiteNot.DRCM);
                System.Threading.Thread.Sleep(3000);
                ArchivoAdjunto ar = new ArchivoAdjunto();
                ar.strUuidArchivo = uuidFile;
                // The size is the byte count as text, e.g. an array of 52480 bytes gives "52480".
                ar.numSizeBytes = Imagen_Resolucion.Length.ToString();
                ar.strNombre = "Resolucion";
                ar.strExtension = "pdf";
                archivos.Add(ar);
                notificacion_ws.archivoAdjunto = archivos;
                crear_notificacion_in.notificacion = notificacion_ws;
                crear_notificacion_in.opcionGuardar = 2; //Guardar y emitir, 1 guardar como BORRADOR
                // The notice is created with the attachment list holding only the uploaded
                // resolution.
                CrearNotificacionOut int_crear_notificacion = Globales.ServicioRemoto.CrearNotificacionSine(crear_notificacion_in, TipoTramiteNot.DRCM);
                if (int_crear_notificacion != null && int_crear_notificacion.resultado.codigo.Equals("00"))
                {
                    MessageBox.Show("Notificación enviada correctamente", "SINE", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return true;
                }
                else
                {
                    // Cancellation of the official document and its exit order runs only after a
                    // failed send, for a state other than "FUNDADO", and only when doc holds a
                    // non-empty IdDocOficial.
                    if (estado != "FUNDADO" && !string.IsNullOrEmpty(doc.IdDocOficial))
                    {
                        Globales.ServicioRemoto.DocumentoOficialAnular(doc.NumeroDoc, doc.IdDocOficial, var_tramite_inm.NumeroTramite);
                        Globales.ServicioRemoto.OrdenSalidaDenegatoriaAnular(doc.IdDocOficial);
                    }
                    MessageBox.Show("La Notificación no se puede enviar", "SINE", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    return false;
                }
            }
            // Reached when the SINE user lookup fails. Nothing is uploaded, and no message is
            // shown.
            return false;
        }
    }
}
