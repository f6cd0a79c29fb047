using System;
using System.Windows.Forms;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Entidad;
using CrystalDecisions.CrystalReports.Engine;
using Torbeto.Sim.Comun;

namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmPermTempPermVen : Form
    {
        private void cmdResolucion_Click(object sender, EventArgs e)
        {
            if (tramiteInmActual == null)
            {
                MessageBox.Show("No existe ningun tramite seleccionado, No puede realizar ninguna Resolución de Gerencia", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            if (m_persona.IdPaisNacionalidad != "ARN" && chkCArg.Checked)
            {
                MessageBox.Show("El Beneficiario no es de nacionalidad Argentina", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            if (m_persona.IdPaisNacionalidad == "ARN" && ctlCalMigNueva.Text.Trim() != "TRABAJADOR" && ctlCalMigNueva.Text.Trim() != "INMIGRANTE" && ctlCalMigNueva.Text.Trim() != "FAMILIAR DE RESIDENTE" && chkCArg.Checked)
            {
                MessageBox.Show("La calidad migratoria con el convenio con Argentina es sólo de Trabajador, Inmigrante y Familiar de Residente", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            if (ValidaPersonaMSUR(m_persona) && ctlCalMigNueva.Text.Trim() != "TRABAJADOR" && ctlCalMigNueva.Text.Trim() != "INMIGRANTE" && ctlCalMigNueva.Text.Trim() != "FAMILIAR DE RESIDENTE" && chkAMSur.Checked)
            {
                MessageBox.Show("La calidades migratorias con el acuerdo MERCOSUR es sólo de Trabajador, Inmigrante y Familiar de Residente", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            TramiteInm tramiteInmPru = Globales.ServicioRemoto.TramiteInmLeer(tramiteInmActual.NumeroTramite, true);
            int edad = Funciones.CalcularEdad(m_persona.FechaNacimiento, Globales.ServicioRemoto.FechaActual());
            if (edad >= 18)
            {
                if (tramiteInmPru.Imagenes != null)
                {
                    bool existeFirma = false;
                    for (int i = 0; i < tramiteInmPru.Imagenes.Count; i++)
                    {
                        if (tramiteInmPru.Imagenes[i].Tipo == "M")
                        {
                            existeFirma = true;
                            break;
                        }
                    }
                    if (!existeFirma)
                    {
                        MessageBox.Show("Falta registrar la Firma del ciudadano Extranjero.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                }
                else
                {
                    MessageBox.Show("El ciudadano Extranjero NO tiene Imágenes Registradas, Se le debe tomar todos sus datos biométricos", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
            }
            m_DocumentoResolucion = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramiteInmActual.NumeroTramite, Globales.ParametroMaestro["ID_DOC_RESOLDIREC"]);
            if (m_DocumentoResolucion == null)
            {
                m_DocumentoResolucion = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramiteInmActual.NumeroTramite, Globales.ParametroMaestro["ID_DOC_RESOLDIREC_IN"]);
            }
            if (m_DocumentoResolucion == null)
            {
                m_DocumentoResolucion = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramiteInmActual.NumeroTramite, Globales.ParametroMaestro["ID_DOC_RESOLGERENC"]);
            }
            if (m_DocumentoResolucion == null)
            {
                m_DocumentoResolucion = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramiteInmActual.NumeroTramite, Globales.ParametroMaestro["ID_DOC_RESOLGERENC_PTP"]);
            }
            if (m_DocumentoResolucion == null)
            {
                m_DocumentoResolucion = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramiteInmActual.NumeroTramite, Globales.ParametroMaestro["ID_DOC_RESOLTEMPO_PTP"]);
            }

            if (m_DocumentoResolucion == null)
            {
                m_DocumentoResolucion = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramiteInmActual.NumeroTramite, Globales.ParametroMaestro["ID_DOC_RESOLTEMPO_PTP_GEN"]);
            }

            if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_CONFOR_SUB_DINM"]) && m_etapaActual.Estado == "I")
            {
                if (m_DocumentoResolucion == null)
                {
                    MessageBox.Show("Se debe registrar primero los datos de la Resolución de Gerencia, para su visualización", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
                FrmResolucionDir f2 = new FrmResolucionDir(tramiteInmActual, m_CCM, m_DocumentoResolucion, "N", "1", "V", "APROBADO", false);
                f2.ShowDialog();
                return;
            }
            if ((m_DocumentoResolucion == null && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "EDITAR_RD_CCM", true, true)) || (m_DocumentoResolucion != null && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "IMPRIMIR_RD_CCM", true, true)))
            {
                try
                {
        
                    if (m_CCM == null)
                    {
                        MessageBox.Show("Debe registrar Datos de CCM. No puede ver la Resolución de Gerencia", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }  
               
                    if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_CONFOR_DINM"]) && m_etapaActual.Estado == "I")
                    {

                        UsuarioTemporalPPT operadorPPT = new UsuarioTemporalPPT();
                        DateTime fechaMaxRES = DateTime.Now;
                        DateTime fechaMinRES = DateTime.Now;
                        operadorPPT = Globales.ServicioRemoto.BuscarOperadorPorCodigo(Globales.UsuarioActual.IdOperador);
                        fechaMaxRES = Convert.ToDateTime(Globales.ParametroMaestro["FECHA_MAX_RESOLTEMPO_PTP"]);
                        fechaMinRES = Convert.ToDateTime(Globales.ParametroMaestro["FECHA_MIN_RESOLTEMPO_PTP"]);

                        if (m_DocumentoResolucion == null)
                        {
                            if (Convert.ToDateTime(Globales.ServicioRemoto.FechaActual()).Date >= fechaMinRES.Date)
                            {
                                if (Convert.ToDateTime(Globales.ServicioRemoto.FechaActual()).Date <= fechaMaxRES.Date && tramiteInmActual.IdDependencia.Trim() == Convert.ToString(25) && tramiteInmActual.IdTipoTramite == (int)TipoTramiteIMN.PER_TEM_PER_VEN)
                                {
                                  
                                    if (operadorPPT!=null)
                                    {
                                        FrmResolucionDir f1 = new FrmResolucionDir(tramiteInmActual, m_CCM, "N", "0", "D", "APROBADO", false);
                                        f1.ShowDialog();
                                    }
                                    else
                                    {
                                        MessageBox.Show("Usted, NO está Autorizado para Realizar este Tipo de Trámite  ", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                        return;
                                    }
                                }
                                else
                                {
                                    FrmResolucionDir f1 = new FrmResolucionDir(tramiteInmActual, m_CCM, "N", "0", "D", "APROBADO", false);
                                    f1.ShowDialog();
                                }
                            }
                            else
                            {
                                FrmResolucionDir f1 = new FrmResolucionDir(tramiteInmActual, m_CCM, "N", "0", "D", "APROBADO", false);
                                f1.ShowDialog();
                            }
                            CargarResolucion(tramiteInmActual.NumeroTramite);
                            if (m_DocumentoResolucion == null)
                            {
                                this.ctlRD.Text = "";
                                ctlFechaNumResDir.Text = "";
                                ctlFechaApro.Text = "";
                                ctlFechaVenci.Text = "";
                            }
                            else
                            {
                                this.ctlRD.Text = m_DocumentoResolucion.NumeroDoc;
                                if (m_DocumentoResolucion.FechaEnvio != null)
                                {
                                    this.ctlFechaNumResDir.Text = Convert.ToString(m_DocumentoResolucion.FechaEnvio);
                                }
                                else
                                {
                                    this.ctlFechaNumResDir.Text = "";
                                }
                                if (m_DocumentoResolucion.FechaEnvio != null)
                                {
                                    ctlFechaApro.Text = Convert.ToString(m_DocumentoResolucion.FechaEnvio);
                                }
                                else
                                {
                                    ctlFechaApro.Text = "";
                                }
                                if (ctlCalMigNueva.Text.Trim() != "RENTISTA" && ctlCalMigNueva.Text.Trim() != "INMIGRANTE")
                                {
                                    ctlFechaVenci.Text = this.ObtenerFechaVencVisa(this.label3.Text.Substring(0, 1));
                                }
                                else if (m_DocumentoResolucion.FechaEnvio != null)
                                {
                                    ctlFechaVenci.Text = Convert.ToString(m_DocumentoResolucion.FechaEnvio);
                                }
                                else
                                {
                                    ctlFechaVenci.Text = "";
                                }
                            }
                        }
                        else
                        {
                            string d_3Estado = "";
                            if (m_DocumentoResolucion.NumeroDoc == "")
                            {
                                d_3Estado = "2";
                            }
                            else
                            {
                                d_3Estado = "4";
                            }

                            if (Convert.ToDateTime(Globales.ServicioRemoto.FechaActual()).Date >= fechaMinRES.Date)
                            {
                                if (Convert.ToDateTime(Globales.ServicioRemoto.FechaActual()).Date <= fechaMaxRES.Date && tramiteInmActual.IdDependencia.Trim() == Convert.ToString(25) && tramiteInmActual.IdTipoTramite == (int)TipoTramiteIMN.PER_TEM_PER_VEN)
                                {
                                    int idtraite= tramiteInmActual.IdTipoTramite;
                                    if (operadorPPT!=null && idtraite == 92)
                                    {
                                        FrmResolucionDir f1 = new FrmResolucionDir(tramiteInmActual, m_CCM, m_DocumentoResolucion, "N", d_3Estado, "D", "APROBADO", false,"");
                                        f1.ShowDialog();
                                    }
                                    else
                                    {
                                        MessageBox.Show("Usted, NO está Autorizado para Realizar este Tipo de Trámite  ", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                        return;
                                    }
                                }
                                else
                                {
                                    FrmResolucionDir f1 = new FrmResolucionDir(tramiteInmActual, m_CCM, m_DocumentoResolucion, "N", d_3Estado, "D", "APROBADO", false,"");
                                    f1.ShowDialog();
                                }
                            }
                            else
                            {
                                FrmResolucionDir f1 = new FrmResolucionDir(tramiteInmActual, m_CCM, m_DocumentoResolucion, "N", d_3Estado, "D", "APROBADO", false,"");
                                f1.ShowDialog();
                            }
                            CargarResolucion(tramiteInmActual.NumeroTramite);
                            if (m_DocumentoResolucion == null)
                            {
                                this.ctlRD.Text = "";
                                ctlFechaNumResDir.Text = "";
                                ctlFechaApro.Text = "";
                                ctlFechaVenci.Text = "";
                            }
                            else
                            {
                                this.ctlRD.Text = m_DocumentoResolucion.NumeroDoc;
                                if (m_DocumentoResolucion.FechaEnvio != null)
                                {
                                    this.ctlFechaNumResDir.Text = Convert.ToString(m_DocumentoResolucion.FechaEnvio);
                                }
                                else
                                {
                                    this.ctlFechaNumResDir.Text = "";
                                }
                                if (m_DocumentoResolucion.FechaEnvio != null)
                                {
                                    ctlFechaApro.Text = Convert.ToString(m_DocumentoResolucion.FechaEnvio);
                                }
                                else
                                {
                                    ctlFechaApro.Text = "";
                                }
                                if (ctlCalMigNueva.Text.Trim() != "RENTISTA" && ctlCalMigNueva.Text.Trim() != "INMIGRANTE")
                                {
                                    ctlFechaVenci.Text = this.ObtenerFechaVencVisa(this.label3.Text.Substring(0, 1));
                                }
                                else if (m_DocumentoResolucion.FechaEnvio != null)
                                {
                                    ctlFechaVenci.Text = Convert.ToString(m_DocumentoResolucion.FechaEnvio);
                                }
                                else
                                {
                                    ctlFechaVenci.Text = "";
                                }
                            }
                        }
                    }

                    if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_INTERPOL"]) && m_etapaActual.Estado == "I")
                    {
                        if (m_DocumentoResolucion == null)
                        {
                            FrmResolucionDir f1 = new FrmResolucionDir(tramiteInmActual, m_CCM,"N","3", "E");
                            f1.ShowDialog();
                            CargarResolucion(tramiteInmActual.NumeroTramite);
                            if (m_DocumentoResolucion == null)
                            {
                                this.ctlRD.Text = "";
                                ctlFechaNumResDir.Text = "";
                                ctlFechaApro.Text = "";
                                ctlFechaVenci.Text = "";
                            }
                            else
                            {
                                this.ctlRD.Text = m_DocumentoResolucion.NumeroDoc;
                                if (m_DocumentoResolucion.FechaEnvio != null)
                                {
                                    ctlFechaNumResDir.Text = Convert.ToString(m_DocumentoResolucion.FechaEnvio);
                                }
                                else
                                {
                                    this.ctlFechaNumResDir.Text = "";
                                }
                                if (m_DocumentoResolucion.FechaEnvio != null)
                                {
                                    ctlFechaApro.Text = Convert.ToString(m_DocumentoResolucion.FechaEnvio);
                                }
                                else
                                {
                                    ctlFechaApro.Text = "";
                                }
                                if (ctlCalMigNueva.Text.Trim() != "RENTISTA" && ctlCalMigNueva.Text.Trim() != "INMIGRANTE")
                                {
                                    ctlFechaVenci.Text = this.ObtenerFechaVencVisa(this.label3.Text.Substring(0, 1));
                                }
                                else if (m_DocumentoResolucion.FechaEnvio != null)
                                {
                                    ctlFechaVenci.Text = Convert.ToString(m_DocumentoResolucion.FechaEnvio);
                                }
                                else
                                {
                                    ctlFechaVenci.Text = "";
                                }

                            }
                        }
                        else
                        {
                            FrmResolucionDir f1 = new FrmResolucionDir(tramiteInmActual, m_CCM, m_DocumentoResolucion,"N", "4","E");
                            f1.ShowDialog();
                            CargarResolucion(tramiteInmActual.NumeroTramite);
                            if (m_DocumentoResolucion == null)
                            {
                                this.ctlRD.Text = "";
                                ctlFechaNumResDir.Text = "";
                                ctlFechaApro.Text = "";
                                ctlFechaVenci.Text = "";
                            }
                            else
                            {
                                this.ctlRD.Text = m_DocumentoResolucion.NumeroDoc;
                                if (m_DocumentoResolucion.FechaEnvio != null)
                                {
                                    this.ctlFechaNumResDir.Text = Convert.ToString(m_DocumentoResolucion.FechaEnvio);
                                }
                                else
                                {
                                    this.ctlFechaNumResDir.Text = "";
                                }
                                if (m_DocumentoResolucion.FechaEnvio != null)
                                {
                                    ctlFechaApro.Text = Convert.ToString(m_DocumentoResolucion.FechaEnvio);
                                }
                                else
                                {
                                    ctlFechaApro.Text = "";
                                }
                                if (ctlCalMigNueva.Text.Trim() != "RENTISTA" && ctlCalMigNueva.Text.Trim() != "INMIGRANTE")
                                {
                                    ctlFechaVenci.Text = this.ObtenerFechaVencVisa(this.label3.Text.Substring(0, 1));
                                }
                                else if (m_DocumentoResolucion.FechaEnvio != null)
                                {
                                    ctlFechaVenci.Text = Convert.ToString(m_DocumentoResolucion.FechaEnvio);
                                }
                                else
                                {
                                    ctlFechaVenci.Text = "";
                                }
                            }
                        }
                    }
             
                    this.CmdGrabar_Click(this.CmdGrabar, new EventArgs());
                    this.ctlNotificar.Focus();
                    if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_PAGO_FECHA_RD"]) && m_etapaActual.Estado == "I")
                    {
                        this.userTramite1.Focus();
                    }
                }
                catch (Exception ex)
                {
                    SimException.LanzarError(ex);
                }
            }
        }
        private void ctlNotificar_Click(object sender, EventArgs e)
        {
            if (tramiteInmActual == null)
            {
                return;
            }
            if (tramiteInmActual.NumeroTramite != null)
            {
                this.ActualizarTramite();
                if ((m_notificacion == null && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "EDITAR_NOTIFICACION", true, true)) || (m_notificacion != null && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "IMPRIMIR_NOTIFICACION", true, true)))
                {
                    try
                    {
                        if (ctlNroNotif.Text == "")
                        {
                            FrmNotificacion f = new FrmNotificacion(tramiteInmActual, "N");
                            f.ShowDialog();
                            if (f.notificacion != null)
                            {
                                ctlNroNotif.Text = Convert.ToString(f.notificacion.NumeroNot);
                                ctlFechaNotif.Text = f.notificacion.FechaHoraEmision.ToShortDateString();
                            }
                        }
                        else
                        {
                            FrmNotificacion f = new FrmNotificacion(m_notificacion, m_notificacion.Estado);
                            f.ShowDialog();
                            if (f.notificacion != null)
                            {
                                ctlNroNotif.Text = Convert.ToString(f.notificacion.NumeroNot);
                                ctlFechaNotif.Text = f.notificacion.FechaHoraEmision.ToShortDateString();
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        SimException.LanzarError(ex);
                    }
                }
            }
        }
    }
}
