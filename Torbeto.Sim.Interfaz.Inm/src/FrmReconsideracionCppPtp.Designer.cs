using System;
using System.Collections.Generic;
using Torbeto.Sim.Interfaz.Comun;

namespace Torbeto.Sim.Interfaz.Inm
{
    partial class FrmReconsideracionCppPtp
    {
        public void mtd_cargar_recurso_reconsideracion()
        {
            List<Torbeto.Sim.Entidad.RecursoAdm> lista_recurso = Globales.ServicioRemoto.RecursoAdmLeerporTipoRecurso(var_tramite.NumeroTramite, id_tipo_reconsideracion);
            if (lista_recurso.Count == 1)
            {
                mtd_actualizar_dependencia();
                //PERSONA
                recurso_reconsideracion = lista_recurso[0];
                mtd_cargar_list();
                car_datos_persona(var_persona);
                mtd_doc_impugnar();
                //DATOS DEL RECURSO
                mtd_cargar_datos_recurso(recurso_reconsideracion);

                //Valido si recurso es fuera de plazo:==========================================================
                List<Torbeto.Sim.Entidad.DocumentoRecurso> lista_documento = new List<Entidad.DocumentoRecurso>();
                int cod_estado = 0;
                Imagen_Cedula_Fuera_Plazo = null;
                Imagen_Cedula_Subsanar = null;
                Imagen_Cedula_Resolucion = null;
                Imagen_Informe = null;
                Imagen_Resolucion = null;
                cod_estado = int.Parse(Globales.ParametroMaestro["CDN_PLAZ_RECONS"]);
                lista_documento = Globales.ServicioRemoto.DocumentoRecursoListarPorRecursoEstado(lista_recurso[0].IdRecursoAdm, cod_estado);
                if (lista_documento.Count == 1)
                {
                    btnNotificacion.Enabled = true;
                    Imagen_Cedula_Fuera_Plazo = lista_documento[0].ImagenDocumento;
                    Imagen_Cedula_Subsanar = null;
                    //bloqueo inform resoluci
                    mtd_bloquearInforme(false); 
                    mtd_bloquearResolucion(false);
                    btnNotificacion.Enabled = true;
                    btnNotificacion.Text = "Ver Notificac.";
                    
                    lblError.Text = "Recurso resuelto como fuera de plazo.";
                    return;
                }
                //Valido si recurso es Subsanable:-----------------------------------------------------------------------------------
                Imagen_Cedula_Fuera_Plazo = null;
                cod_estado = int.Parse(Globales.ParametroMaestro["CDN_SUBS_RECONS"]);
                lista_documento = Globales.ServicioRemoto.DocumentoRecursoListarPorRecursoEstado(lista_recurso[0].IdRecursoAdm, cod_estado);
                if (lista_documento.Count == 1)
                {
                    //bloqueo
                    mtd_bloquearInforme(false);    
                    mtd_bloquearResolucion(false);
                    Imagen_Cedula_Subsanar = lista_documento[0].ImagenDocumento;
                    btnNotificacion.Enabled = true;
                    btnNotificacion.Text = "Ver Notificac.";
                    lblError.Text = "Recurso a subsanar.";

                    return;
                }
                Imagen_Cedula_Subsanar = null;
                Imagen_Cedula_Fuera_Plazo = null;
                //---------------------------Resuelve el Operador -------------------------------------------
                //ADMITIDO--------------------------------------------------------------------------------------
                if (recurso_reconsideracion.Admitido)
                {
                    mtd_bloquearInforme(true); 
                    mtd_bloquearResolucion(true);
                   
                    lblError.Text = "Recurso de reconsideración.";
                }
                //INFORME-----------------------------------------------------------------------------------------
                cod_estado = int.Parse(Globales.ParametroMaestro["INF_OPE_RECONS"]);
                lista_documento = Globales.ServicioRemoto.DocumentoRecursoListarPorRecursoEstado(lista_recurso[0].IdRecursoAdm, cod_estado);
                string cod_tipo_tramite = "";
                switch (tipoTramite)
                {
                    case 57:
                        cod_tipo_tramite = "PRR";
                        break;
                    case 58:
                        cod_tipo_tramite = "CCM";
                        break;
                    case 56:
                        cod_tipo_tramite = "PRP";
                        break;
                    case 113:
                        cod_tipo_tramite = "CPP";
                        break;
                    case 126:
                        cod_tipo_tramite = "PTP";
                        break;
                    default:
                        cod_tipo_tramite = "";
                        break;
                }
                String pref_operador = "";
                String id_dependencia_inform = "";
                String id_dependencia__a_pref_inform = "";

                #region dependencia_operador
                if (lista_documento.Count == 1)
                {
                    id_dependencia_inform = lista_documento[0].IdDependencia.Trim();
                    switch (id_dependencia_inform)
                    {
                        case "112":
                            id_dependencia__a_pref_inform = "MIGRACIONES-DIROP-JZ17CALLAO-" + cod_tipo_tramite;
                            break;
                        case "26":
                            id_dependencia__a_pref_inform = "MIGRACIONES-DIROP-JZ17CALLAO-" + cod_tipo_tramite;
                            break;
                        case "27":
                            id_dependencia__a_pref_inform = "MIGRACIONES-DIROP-JZ17CALLAO-" + cod_tipo_tramite;
                            break;
                        case "15":
                            id_dependencia__a_pref_inform = cod_tipo_tramite + "-JZ3CHY/MIGRACIONES";
                            break;
                        case "MCC":
                            id_dependencia__a_pref_inform = cod_tipo_tramite + "-JZ3CHY/MIGRACIONES";
                            break;
                        case "62":
                            id_dependencia__a_pref_inform = cod_tipo_tramite + "-JZ14ILO/MIGRACIONES";
                            break;
                        case "ILO":
                            id_dependencia__a_pref_inform = cod_tipo_tramite + "-JZ14ILO/MIGRACIONES";
                            break;
                        case "40":
                            id_dependencia__a_pref_inform = cod_tipo_tramite + "-JZ8PUC/MIGRACIONES";
                            break;
                        case "MCH":
                            id_dependencia__a_pref_inform = cod_tipo_tramite + "-JZ8PUC/MIGRACIONES";
                            break;
                        case "20":
                            id_dependencia__a_pref_inform = cod_tipo_tramite + "-JZ4TRU/MIGRACIONES";
                            break;
                        case "MCT":
                            id_dependencia__a_pref_inform = cod_tipo_tramite + "-JZ4TRU/MIGRACIONES";
                            break;
                        default:
                            break;
                    }
                }

                #endregion
                if (lista_documento.Count == 1)
                {
                    if (id_dependencia__a_pref_inform == "")
                    {
                        if (lista_documento[0].IdDependencia.Trim() == "25")
                        {
                            pref_operador = lista_documento[0].Ano + "-" + cod_tipo_tramite + "-JZ16LIM/MIGRACIONES";
                        }
                        else if (lista_documento[0].IdDependencia.Trim() == "06")
                        {
                            pref_operador = lista_documento[0].Ano + "-MIGRACIONES-DIROP-JZ2PIU-" + cod_tipo_tramite;
                        }
                        else
                        {
                            pref_operador = lista_documento[0].Ano + "-MIGRACIONES-DIROP-JZ"+ Globales.ServicioRemoto.DependenciaLeer(lista_documento[0].IdDependencia).PrefijoTramite +"-" + cod_tipo_tramite;
                        }
                    }
                    else
                    {
                        pref_operador = lista_documento[0].Ano + "-" + id_dependencia__a_pref_inform;
                    }
                    txtNroInforme.Text = ((lista_documento[0].NumeroDoc == null || lista_documento[0].NumeroDoc == 0) ? "" : lista_documento[0].NumeroDoc.ToString()) + "-" + pref_operador;                    
                    txtNumeroTramite_Informe.Text = txtNroTramite.Text;
                    txtFechaEmisionInforme.Text = (lista_documento[0].FechaEmision == null ? "" : lista_documento[0].FechaEmision.Value.ToShortDateString());
                    txtOperador.Text = lista_documento[0].Emisor;
                    txtDestinatario.Text = lista_documento[0].Destinatario;
                    Imagen_Informe = lista_documento[0].ImagenDocumento;
                    txtasunto.Text = "RECURSO DE RECONSIDERACION PRESENTADO POR EL CIUDADANO" + " " + txtNombreIm.Text + " " + txtPaternoIm.Text + " " + txtMaternoIm.Text;
                    //bloquear
                    mtd_bloquearInforme(false);
                    btnVisualizar_Informe.Enabled = true;
                    mtd_bloquearResolucion(true);
                    //habilitar botones. y proyectar emision.
                    if (txtFechaEmisionInforme.Text == "")
                    {
                        btnGenerar_Informe.Enabled = true;
                        btnProyectar_Informe.Enabled = true;
                        mtd_bloquearResolucion(false);
                        return;
                    }
                }
                else
                {
                    txtNroInforme.Text = "";
                    txtNumeroTramite_Informe.Text = txtNroTramite.Text;
                    txtFechaEmisionInforme.Text = "";
                    txtOperador.Text = "";
                    txtDestinatario.Text = "";
                    mtd_bloquearInforme(true);
                    btnGenerar_Informe.Enabled = false;
                    btnVisualizar_Informe.Enabled = false;
                    mtd_bloquearResolucion(false);
                    return;
                }
                //RESOLUCION-------------[FUNDADO]--------------------------------------------------------------------
                if (lista_documento[0].IdDocOficial != "")
                {
                    cod_estado = int.Parse(Globales.ParametroMaestro["RE_SI_FUND_RECONS"]);
                    lista_documento = Globales.ServicioRemoto.DocumentoRecursoListarPorRecursoEstado(lista_recurso[0].IdRecursoAdm, cod_estado);
                    if (lista_documento.Count == 1)
                    {
                        pref_operador = "";

                        if (lista_documento[0].IdDependencia.Trim() == "27" || lista_documento[0].IdDependencia.Trim() == "112" || lista_documento[0].IdDependencia.Trim() == "26")
                        {
                            pref_operador = lista_documento[0].Ano + "-MIGRACIONES-DIROP-JZ17CALLAO-" + cod_tipo_tramite;
                        }
                        else if (lista_documento[0].IdDependencia.Trim() == "25")
                        {
                            pref_operador = lista_documento[0].Ano + "-" + cod_tipo_tramite + "-JZ16LIM/MIGRACIONES";
                        }
                        else if (lista_documento[0].IdDependencia.Trim() == "06")
                        {
                            pref_operador = lista_documento[0].Ano + "-MIGRACIONES-DIROP-JZ2PIU-" + cod_tipo_tramite;
                        }
                        else if (dependencia_resolver.IdDependencia.Trim() == "15" ||
                               dependencia_resolver.IdDependencia.Trim() == "MCC" ||
                               dependencia_resolver.IdDependencia.Trim() == "62" ||
                               dependencia_resolver.IdDependencia.Trim() == "ILO" ||
                               dependencia_resolver.IdDependencia.Trim() == "40" ||
                               dependencia_resolver.IdDependencia.Trim() == "MCH" ||
                               dependencia_resolver.IdDependencia.Trim() == "20" ||
                               dependencia_resolver.IdDependencia.Trim() == "MCT")
                        {
                            pref_operador = lista_documento[0].Ano + "-" + id_dependencia__a_pref_inform;
                        }
                        else
                        {
                            pref_operador = lista_documento[0].Ano + "-MIGRACIONES-DIROP-JZ"+ Globales.ServicioRemoto.DependenciaLeer(lista_documento[0].IdDependencia).PrefijoTramite +"-" + cod_tipo_tramite;
                        }

                        txtNumTramite.Text = var_tramite.NumeroTramite;
                        txtNroResolucion.Text = lista_documento[0].NumeroDoc.ToString() + "-" + pref_operador;
                        mtbFechaResolucion.Text = (lista_documento[0].FechaEmision == null ? "" : lista_documento[0].FechaEmision.Value.ToShortDateString());
                        rdb_Fundado.Checked = true;
                        Imagen_Resolucion = lista_documento[0].ImagenDocumento;
                        //bloquear
                        mtd_bloquearResolucion(false);
                        btn_visualizar_resolucion.Enabled = true;

                        if (lista_documento[0].IdDocOficial == null)
                        {
                            rdb_Fundado.Enabled = true;
                            rdb_infundado.Enabled = true;
                            rdb_improcedente.Enabled = true;
                            rdbdesistimado.Enabled = true;
                            btnProyectar_Resolucion.Enabled = true;
                            btnAprobar_Resolucion.Enabled = true;
                            btnCedulaResolucion.Enabled = true;

                        }
                        else
                        {
                            string pref_doc_r = "";

                            if (lista_documento[0].IdDependencia.Trim() == "27" || lista_documento[0].IdDependencia.Trim() == "112" || lista_documento[0].IdDependencia.Trim() == "26")
                            {
                                pref_doc_r = lista_documento[0].Ano + "-MIGRACIONES-DIROP-JZ17CALLAO-" + cod_tipo_tramite;
                            }
                            else if (lista_documento[0].IdDependencia.Trim() == "25")
                            {
                                pref_doc_r = lista_documento[0].Ano + "-" + cod_tipo_tramite + "-JZ16LIM/MIGRACIONES";
                            }
                            else if (lista_documento[0].IdDependencia.Trim() == "06")
                            {
                                pref_doc_r = lista_documento[0].Ano + "-MIGRACIONES-DIROP-JZ2PIU-" + cod_tipo_tramite;
                            }
                            else if (dependencia_resolver.IdDependencia.Trim() == "15" ||
                                   dependencia_resolver.IdDependencia.Trim() == "MCC" ||
                                   dependencia_resolver.IdDependencia.Trim() == "62" ||
                                   dependencia_resolver.IdDependencia.Trim() == "ILO" ||
                                   dependencia_resolver.IdDependencia.Trim() == "40" ||
                                   dependencia_resolver.IdDependencia.Trim() == "MCH" ||
                                   dependencia_resolver.IdDependencia.Trim() == "20" ||
                                   dependencia_resolver.IdDependencia.Trim() == "MCT")
                            {
                                pref_doc_r = lista_documento[0].Ano + "-" + id_dependencia__a_pref_inform;
                            }
                            else
                            {
                                pref_doc_r = lista_documento[0].Ano + "-MIGRACIONES-DIROP-JZ"+ Globales.ServicioRemoto.DependenciaLeer(lista_documento[0].IdDependencia).PrefijoTramite +"-" + cod_tipo_tramite;
                            }
                            txtNroResolucion.Text = lista_documento[0].NumeroDoc.ToString() + "-" + pref_doc_r;
                            mtd_bloquearResolucion(false);
                            btn_visualizar_resolucion.Enabled = true;
                            if (lista_documento[0].Firmado)
                            {

                                int cod_estado_e = int.Parse(Globales.ParametroMaestro["CDN_FUND_RECONS"]);
                                List<Torbeto.Sim.Entidad.DocumentoRecurso> lista_documento_r = Globales.ServicioRemoto.DocumentoRecursoListarPorRecursoEstado(lista_recurso[0].IdRecursoAdm, cod_estado_e);
                                if (lista_documento_r.Count == 1)
                                {
                                    btnAprobar_Resolucion.Enabled = false; btnCedulaResolucion.Enabled = true;
                                    btnCedulaResolucion.Text = "Ver Cédula \nnotificada.";
                                    btn_visualizar_resolucion.Text = "Ver Resoluc \nfirmada.";

                                    Imagen_Cedula_Resolucion = lista_documento_r[0].ImagenDocumento;
                                }
                                if (lista_documento_r.Count == 0)
                                {
                                    btnAprobar_Resolucion.Enabled = true;
                                }
                            }
                            else //Si no esta firmado habilito aprobar desde aqui
                            {
                                mtd_bloquearResolucion(false);
                                btnAprobar_Resolucion.Enabled = true;
                                btnHabilitar_Reconsid.Visible = false;                                                               

                            }
                        }
                        DateTime fecha_verificar = Convert.ToDateTime("09/07/2021");

                        if (var_tramite_inm.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.CAM_CALMIG)
                        {
                            if (var_tramite_inm.FechaHora.Date >= fecha_verificar && var_tramite_inm.EstadoActual == "A")
                            {
                                //var_tramite_inm es con el que uso para asignar
                                List<Torbeto.Sim.Entidad.DocumentoRecurso> lista_documento_h_r_doc_put = new List<Entidad.DocumentoRecurso>();

                                int cod_rs_fund_r_hrdoc = int.Parse(Globales.ParametroMaestro["RE_SI_FUND_RECONS"]);
                                int N_Hdconse = 1;

                                lista_documento_h_r_doc_put = Globales.ServicioRemoto.DocumentoRecursoListarPorRecurso_H_R(var_tramite_inm.NumeroTramite, id_tipo_reconsideracion, cod_rs_fund_r_hrdoc, N_Hdconse);
                                if (lista_documento_h_r_doc_put.Count == 1)
                                {
                                    if (lista_documento_h_r_doc_put[0].IdDocumentoRecurso_H_R == 1)
                                    {
                                        btnHabilitar_Reconsid.Visible = true;
                                    }
                                    else
                                    {
                                        btnHabilitar_Reconsid.Visible = false;
                                    }

                                }
                                else
                                {
                                    btnHabilitar_Reconsid.Visible = false;
                                }
                            }
                        }
                        //Valido para habilitar reconsideracion de Proreso procedido y fundado luego desasignarlo-------------------------
                        if (var_tramite_inm.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.PRO_RES)
                        {
                            if (var_tramite_inm.FechaHora.Date >= fecha_verificar && var_tramite_inm.EstadoActual == "P")
                            {
                                //var_tramite_inm es con el que uso para asignar
                                int id_recurso_pr = 0;
                                id_recurso_pr = Globales.ServicioRemoto.RecursoAdmLeerporTipoRecurso(var_tramite_inm.NumeroTramite, id_tipo_reconsideracion)[0].IdRecursoAdm;
                                List<Torbeto.Sim.Entidad.DocumentoRecurso> lista_documento_rec_pr = new List<Entidad.DocumentoRecurso>();
                                lista_documento_rec_pr = Globales.ServicioRemoto.DocumentoRecursoListarPorRecursoEstado(id_recurso_pr, int.Parse(Globales.ParametroMaestro["CDN_FUND_RECONS"]));
                                List<Torbeto.Sim.Entidad.DocumentoRecurso> lista_documento_rsold_pr = new List<Entidad.DocumentoRecurso>();
                                lista_documento_rsold_pr = Globales.ServicioRemoto.DocumentoRecursoListarPorRecursoEstado(id_recurso_pr, int.Parse(Globales.ParametroMaestro["RE_SI_FUND_RECONS"]));
                                bool tieneProrroga = false;
                                //Valido que se emitio prorroga
                                tieneProrroga = (var_tramite_inm.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.PRO_RES && var_tramite_inm.FechaHora.Date >= fecha_verificar && var_tramite_inm.EstadoActual == "P" && lista_documento_rsold_pr.Count > 0) ? true : false;
                                //Luego valido por vuelto a plazo o improcedente                                
                                bool denegadosPreanteriores = false;
                                List<Torbeto.Sim.Entidad.DocumentoOficial> lista_documento_devuelpa = new List<Entidad.DocumentoOficial>();
                                lista_documento_devuelpa = Globales.ServicioRemoto.DocumentoOficialInactivoLeerListaPorTramiteTipoDoc(var_tramite.NumeroTramite, "CDN");
                                List<Torbeto.Sim.Entidad.DocumentoOficial> listaDocumentos_impro = new List<Entidad.DocumentoOficial>();
                                listaDocumentos_impro = Globales.ServicioRemoto.DocumentoOficialInactivoLeerListaPorTramiteTipoDoc(var_tramite.NumeroTramite, "RSI");
                                denegadosPreanteriores = (lista_documento_devuelpa.Count > 0 && listaDocumentos_impro.Count > 0) ? true : false;

                                if (tieneProrroga || denegadosPreanteriores)
                                {
                                    btnHabilitar_Reconsid.Visible = true;
                                }
                                else
                                {
                                    btnHabilitar_Reconsid.Visible = false;
                                }


                            }
                        }
                        return;
                    }
                    else
                    {
                        txtNroResolucion.Text = "";
                        mtbFechaResolucion.Text = "";
                        rdbdesistimado.Checked = true;
                        mtd_bloquearResolucion(true);
                        btnAprobar_Resolucion.Enabled = false;
                        btn_visualizar_resolucion.Enabled = false;
                    }
                    //RESOLUCION--------------[INFUNDADO]------------------------------------------------------
                    cod_estado = int.Parse(Globales.ParametroMaestro["RE_SI_INFD_RECONS"]);
                    lista_documento = Globales.ServicioRemoto.DocumentoRecursoListarPorRecursoEstado(lista_recurso[0].IdRecursoAdm, cod_estado);
                    if (lista_documento.Count == 1)
                    {
                        txtNumTramite.Text = var_tramite.NumeroTramite;
                        mtbFechaResolucion.Text = (lista_documento[0].FechaEmision == null ? "" : lista_documento[0].FechaEmision.Value.ToShortDateString());
                        rdb_infundado.Checked = true;
                        Imagen_Resolucion = lista_documento[0].ImagenDocumento;
                        //bloquear
                        mtd_bloquearResolucion(false);
                        btn_visualizar_resolucion.Enabled = true;
                        if (lista_documento[0].IdDocOficial == null)
                        {
                            rdb_Fundado.Enabled = true;
                            rdb_infundado.Enabled = true;
                            rdb_improcedente.Enabled = true;
                            rdbdesistimado.Enabled = true;
                            btnProyectar_Resolucion.Enabled = true;
                            btnAprobar_Resolucion.Enabled = true;
                            btnCedulaResolucion.Enabled = true;

                        }
                        else
                        {
                            string pref_doc_r = "";
                            if (lista_documento[0].IdDependencia.Trim() == "27" || lista_documento[0].IdDependencia.Trim() == "112" || lista_documento[0].IdDependencia.Trim() == "26")
                            {
                                pref_doc_r = lista_documento[0].Ano + "-MIGRACIONES-DIROP-JZ17CALLAO-" + cod_tipo_tramite;
                            }
                            else if (lista_documento[0].IdDependencia.Trim() == "25")
                            {
                                pref_doc_r = lista_documento[0].Ano + "-" + cod_tipo_tramite + "-JZ16LIM/MIGRACIONES";
                            }
                            else if (lista_documento[0].IdDependencia.Trim() == "06")
                            {
                                pref_doc_r = lista_documento[0].Ano + "-MIGRACIONES-DIROP-JZ2PIU-" + cod_tipo_tramite;
                            }
                            else if (dependencia_resolver.IdDependencia.Trim() == "15" ||
                                   dependencia_resolver.IdDependencia.Trim() == "MCC" ||
                                   dependencia_resolver.IdDependencia.Trim() == "62" ||
                                   dependencia_resolver.IdDependencia.Trim() == "ILO" ||
                                   dependencia_resolver.IdDependencia.Trim() == "40" ||
                                   dependencia_resolver.IdDependencia.Trim() == "MCH" ||
                                   dependencia_resolver.IdDependencia.Trim() == "20" ||
                                   dependencia_resolver.IdDependencia.Trim() == "MCT")
                            {
                                pref_doc_r = lista_documento[0].Ano + "-" + id_dependencia__a_pref_inform;
                            }
                            else
                            {
                                pref_doc_r = lista_documento[0].Ano + "-MIGRACIONES-DIROP-JZ"+ Globales.ServicioRemoto.DependenciaLeer(lista_documento[0].IdDependencia).PrefijoTramite +"-" + cod_tipo_tramite;
                            }
                            txtNroResolucion.Text = lista_documento[0].NumeroDoc.ToString() + "-" + pref_doc_r;

                            mtd_bloquearResolucion(false);
                            btn_visualizar_resolucion.Enabled = true;
                            if (lista_documento[0].Firmado)
                            {
                                int cod_est_e = int.Parse(Globales.ParametroMaestro["CDN_INFD_RECONS"]);
                                List<Torbeto.Sim.Entidad.DocumentoRecurso> lista_documento_r = Globales.ServicioRemoto.DocumentoRecursoListarPorRecursoEstado(lista_recurso[0].IdRecursoAdm, cod_est_e);
                                if (lista_documento_r.Count == 1)
                                {
                                    btnAprobar_Resolucion.Enabled = false;
                                    btnCedulaResolucion.Enabled = true;
                                    Imagen_Cedula_Resolucion = lista_documento_r[0].ImagenDocumento;
                                    btnCedulaResolucion.Text = "Ver Cédula \nnotificada.";
                                    btn_visualizar_resolucion.Text = "Ver Resoluc \nfirmada.";
                                }
                                if (lista_documento_r.Count == 0)
                                {
                                    btnAprobar_Resolucion.Enabled = true;
                                }
                            }
                            else //Si no esta firmado habilito aprobar desde aqui
                            {
                                mtd_bloquearResolucion(false);
                                btnAprobar_Resolucion.Enabled = true;
                            }
                        }
                        return;
                    }
                    else
                    {
                        txtNroResolucion.Text = "";
                        mtbFechaResolucion.Text = "";
                        rdbdesistimado.Checked = true;
                        mtd_bloquearResolucion(true);
                        btnAprobar_Resolucion.Enabled = false;
                        btn_visualizar_resolucion.Enabled = false;
                    }
                    //RESOLUCION--------------[IMPROCEDENTE]------------------------------------------------------
                    cod_estado = int.Parse(Globales.ParametroMaestro["RE_SI_IPRC_RECONS"]);
                    lista_documento = Globales.ServicioRemoto.DocumentoRecursoListarPorRecursoEstado(lista_recurso[0].IdRecursoAdm, cod_estado);
                    if (lista_documento.Count == 1)
                    {
                        txtNumTramite.Text = var_tramite.NumeroTramite;
                        mtbFechaResolucion.Text = (lista_documento[0].FechaEmision == null ? "" : lista_documento[0].FechaEmision.Value.ToShortDateString());
                        rdb_improcedente.Checked = true;
                        Imagen_Resolucion = lista_documento[0].ImagenDocumento;
                        //bloquear
                        mtd_bloquearResolucion(false);
                        btn_visualizar_resolucion.Enabled = true;
                        if (lista_documento[0].IdDocOficial == null)
                        {
                            rdb_Fundado.Enabled = true;
                            rdb_infundado.Enabled = true;
                            rdb_improcedente.Enabled = true;
                            rdbdesistimado.Enabled = true;
                            btnProyectar_Resolucion.Enabled = true;
                            btnAprobar_Resolucion.Enabled = true;
                            btnCedulaResolucion.Enabled = true;
                        }
                        else
                        {
                            string pref_doc_r = "";

                            if (lista_documento[0].IdDependencia.Trim() == "27" || lista_documento[0].IdDependencia.Trim() == "112" || lista_documento[0].IdDependencia.Trim() == "26")
                            {
                                pref_doc_r = lista_documento[0].Ano + "-MIGRACIONES-DIROP-JZ17CALLAO-" + cod_tipo_tramite;
                            }
                            else if (lista_documento[0].IdDependencia.Trim() == "25")
                            {
                                pref_doc_r = lista_documento[0].Ano + "-" + cod_tipo_tramite + "-JZ16LIM/MIGRACIONES";
                            }
                            else if (lista_documento[0].IdDependencia.Trim() == "06")
                            {
                                pref_doc_r = lista_documento[0].Ano + "-MIGRACIONES-DIROP-JZ2PIU-" + cod_tipo_tramite;
                            }
                            else if (dependencia_resolver.IdDependencia.Trim() == "15" ||
                                   dependencia_resolver.IdDependencia.Trim() == "MCC" ||
                                   dependencia_resolver.IdDependencia.Trim() == "62" ||
                                   dependencia_resolver.IdDependencia.Trim() == "ILO" ||
                                   dependencia_resolver.IdDependencia.Trim() == "40" ||
                                   dependencia_resolver.IdDependencia.Trim() == "MCH" ||
                                   dependencia_resolver.IdDependencia.Trim() == "20" ||
                                   dependencia_resolver.IdDependencia.Trim() == "MCT")
                            {
                                pref_doc_r = lista_documento[0].Ano + "-" + id_dependencia__a_pref_inform;
                            }
                            else
                            {
                                pref_doc_r = lista_documento[0].Ano + "-MIGRACIONES-DIROP-JZ"+ Globales.ServicioRemoto.DependenciaLeer(lista_documento[0].IdDependencia).PrefijoTramite +"-" + cod_tipo_tramite;
                            }

                            txtNroResolucion.Text = lista_documento[0].NumeroDoc.ToString() + "-" + pref_doc_r;
                            mtd_bloquearResolucion(false);
                            btn_visualizar_resolucion.Enabled = true;
                            if (lista_documento[0].Firmado)
                            {
                                int cod_est_d = int.Parse(Globales.ParametroMaestro["CDN_IPRC_RECONS"]);
                                List<Torbeto.Sim.Entidad.DocumentoRecurso> lista_documento_r = Globales.ServicioRemoto.DocumentoRecursoListarPorRecursoEstado(lista_recurso[0].IdRecursoAdm, cod_est_d);
                                if (lista_documento_r.Count == 1)
                                {
                                    btnAprobar_Resolucion.Enabled = false;
                                    btnCedulaResolucion.Enabled = true;
                                    Imagen_Cedula_Resolucion = lista_documento_r[0].ImagenDocumento;
                                    btnCedulaResolucion.Text = "Ver Cédula \nnotificada.";
                                    btn_visualizar_resolucion.Text = "Ver Resoluc \nfirmada.";
                                }
                                if (lista_documento_r.Count == 0)
                                {
                                    btnAprobar_Resolucion.Enabled = true;
                                }
                            }
                            else //Si no esta firmado habilito aprobar desde aqui
                            {
                                mtd_bloquearResolucion(false);
                                btnAprobar_Resolucion.Enabled = true;
                            }
                        }
                        return;
                    }
                    else
                    {
                        txtNroResolucion.Text = "";
                        mtbFechaResolucion.Text = "";
                        rdbdesistimado.Checked = true;
                        mtd_bloquearResolucion(true);
                        btnAprobar_Resolucion.Enabled = false;
                        btn_visualizar_resolucion.Enabled = false;
                    }
                    //RESOLUCION--------------[DESESTIMADO]-----------------------------------------------------
                    cod_estado = int.Parse(Globales.ParametroMaestro["RE_SI_DEST_RECONS"]);
                    lista_documento = Globales.ServicioRemoto.DocumentoRecursoListarPorRecursoEstado(lista_recurso[0].IdRecursoAdm, cod_estado);
                    if (lista_documento.Count == 1)
                    {
                        txtNumTramite.Text = var_tramite.NumeroTramite;
                        mtbFechaResolucion.Text = (lista_documento[0].FechaEmision == null ? "" : lista_documento[0].FechaEmision.Value.ToShortDateString());
                        rdbdesistimado.Checked = true;
                        Imagen_Resolucion = lista_documento[0].ImagenDocumento;
                        //bloquear
                        mtd_bloquearResolucion(false);
                        mtd_bloquear_desestimar(true);
                        btn_visualizar_resolucion.Enabled = true;
                        if (lista_documento[0].IdDocOficial == null)
                        {
                            rdb_Fundado.Enabled = true;
                            rdb_infundado.Enabled = true;
                            rdb_improcedente.Enabled = true;
                            rdbdesistimado.Enabled = true;
                            btnProyectar_Resolucion.Enabled = true;
                            btnAprobar_Resolucion.Enabled = true;
                            mtd_bloquear_desestimar(true);
                            btnCedulaResolucion.Enabled = true;
                        }
                        else
                        {
                            string pref_doc_r = "";
                            if (lista_documento[0].IdDependencia.Trim() == "27" || lista_documento[0].IdDependencia.Trim() == "112" || lista_documento[0].IdDependencia.Trim() == "26")
                            {
                                pref_doc_r = lista_documento[0].Ano + "-MIGRACIONES-DIROP-JZ17CALLAO-" + cod_tipo_tramite;
                            }
                            else if (lista_documento[0].IdDependencia.Trim() == "25")
                            {
                                pref_doc_r = lista_documento[0].Ano + "-" + cod_tipo_tramite + "-JZ16LIM/MIGRACIONES";
                            }
                            else if (lista_documento[0].IdDependencia.Trim() == "06")
                            {
                                pref_doc_r = lista_documento[0].Ano + "-MIGRACIONES-DIROP-JZ2PIU-" + cod_tipo_tramite;
                            }
                            else if (dependencia_resolver.IdDependencia.Trim() == "15" ||
                                   dependencia_resolver.IdDependencia.Trim() == "MCC" ||
                                   dependencia_resolver.IdDependencia.Trim() == "62" ||
                                   dependencia_resolver.IdDependencia.Trim() == "ILO" ||
                                   dependencia_resolver.IdDependencia.Trim() == "40" ||
                                   dependencia_resolver.IdDependencia.Trim() == "MCH" ||
                                   dependencia_resolver.IdDependencia.Trim() == "20" ||
                                   dependencia_resolver.IdDependencia.Trim() == "MCT")
                            {
                                pref_doc_r = lista_documento[0].Ano + "-" + id_dependencia__a_pref_inform;
                            }
                            else
                            {
                                pref_doc_r = lista_documento[0].Ano + "-MIGRACIONES-DIROP-JZ"+ Globales.ServicioRemoto.DependenciaLeer(lista_documento[0].IdDependencia).PrefijoTramite +"-" + cod_tipo_tramite;
                            }
                            txtNroResolucion.Text = lista_documento[0].NumeroDoc.ToString() + "-" + pref_doc_r;

                            mtd_bloquearResolucion(false);
                            btn_visualizar_resolucion.Enabled = true;
                            if (lista_documento[0].Firmado)
                            {
                                int cod_est_e = int.Parse(Globales.ParametroMaestro["CDN_DEST_RECONS"]);
                                List<Torbeto.Sim.Entidad.DocumentoRecurso> lista_documento_r = Globales.ServicioRemoto.DocumentoRecursoListarPorRecursoEstado(lista_recurso[0].IdRecursoAdm, cod_est_e);
                                if (lista_documento_r.Count == 1)
                                {
                                    btnAprobar_Resolucion.Enabled = false;
                                    btnCedulaResolucion.Enabled = true;
                                    Imagen_Cedula_Resolucion = lista_documento_r[0].ImagenDocumento;
                                    btnCedulaResolucion.Text = "Ver Cédula \nnotificada.";
                                    btn_visualizar_resolucion.Text = "Ver Resoluc \nfirmada.";
                                }
                                if (lista_documento_r.Count == 0)
                                {
                                    btnAprobar_Resolucion.Enabled = true;
                                }
                            }
                            else //Si no esta firmado habilito aprobar desde aqui
                            {
                                mtd_bloquearResolucion(false);
                                btnAprobar_Resolucion.Enabled = true;
                            }
                        }
                        //Mostrar desestimador
                        if (!recurso_reconsideracion.TitularDes)
                        {
                            nombre_desestimado.Text = recurso_reconsideracion.NombreDesestimador;
                            materno_desestimado.Text = recurso_reconsideracion.MaternoDesestimador;
                            paterno_desestimado.Text = recurso_reconsideracion.PaternoDesestimador;
                            cmbpais_desestimado.SelectedValue = (recurso_reconsideracion.IdPaisDesestimador == null ? var_persona.IdPaisNacionalidad.ToString() : recurso_reconsideracion.IdPaisDesestimador);
                            cmbdocidentif_deses.Text = recurso_reconsideracion.IdDocDesestimador;
                            nroidentif_desestimado.Text = recurso_reconsideracion.NumDocDesestimador;
                            txt_sexodesestimador.Text = recurso_reconsideracion.SexoDesestimador;
                        }

                        if (recurso_reconsideracion.IdDocRecursoDes != null)
                        {
                            chbtitular_desestimado.Checked = recurso_reconsideracion.TitularDes;
                            if (recurso_reconsideracion.TitularDes)
                            {
                                nombre_desestimado.Enabled = false;
                                cmbdocidentif_deses.Enabled = false;
                                paterno_desestimado.Enabled = false;
                                nroidentif_desestimado.Enabled = false;
                                materno_desestimado.Enabled = false;
                                txt_sexodesestimador.Enabled = false;
                                cmbpais_desestimado.Enabled = false;
                            }

                            cmbdocpresenta_desemtimado.Text = recurso_reconsideracion.IdDocRecursoDes;
                            nrodocumento_desestimado.Text = recurso_reconsideracion.NumDocRecursoDes;
                            dtprecepciondesestimado.Value = new DateTime(recurso_reconsideracion.FecRecepRecursoDes.Value.Year, recurso_reconsideracion.FecRecepRecursoDes.Value.Month, recurso_reconsideracion.FecRecepRecursoDes.Value.Day);

                        }
                    }
                    else
                    {
                        txtNroResolucion.Text = "";
                        mtbFechaResolucion.Text = "";
                        rdbdesistimado.Checked = true;
                        mtd_bloquearResolucion(true);
                        btnAprobar_Resolucion.Enabled = false;
                        btn_visualizar_resolucion.Enabled = false;
                    }
                }
            }
            else
            {
                lblError.Text = "No presenta recurso de reconsideración.";
            }
        }
    }
}
