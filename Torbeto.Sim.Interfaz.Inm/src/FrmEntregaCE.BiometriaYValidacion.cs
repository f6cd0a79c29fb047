/*
 * Checks whether an immigration procedure can be delivered to its holder and shows the holder's
 * photo and signature. validarBusquedaTramite loads the procedure typed in ctlNroTramite into
 * m_tramiteInm and checks its type, state, stages and, for one type, its payments. ValidarEntrega
 * then reads m_tramiteInm, m_persona and m_Representante, so the search validation must run first.
 * ObtenerDetalleRepresentante fills m_Representante by following procedure, representative id,
 * Agregado and Persona through the remote service. The finger helpers translate two-letter finger
 * ids to a label, to a code from 1 to 10, and back.
 */
#region Uso
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using acquisition_commons;
using acquisition_manager;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Comun;
#endregion

namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmEntregaCE : Form
    {
        /// <summary>
        /// Photo images have Tipo "F" and signature images have Tipo "M"; SingleOrDefault throws if
        /// the list holds two images of the same type. A missing image shows the "not available"
        /// resource. When the list itself is null, both controls keep whatever they showed before.
        /// </summary>
        private void MostrarFotoFirma()
        {
            if (m_ListaImagenExtrajero != null)
            {
                ImagenExtranjero imgFoto = m_ListaImagenExtrajero.Where(x => x.Tipo == "F").SingleOrDefault();
                ImagenExtranjero imgFirma = m_ListaImagenExtrajero.Where(x => x.Tipo == "M").SingleOrDefault();

                if (imgFoto != null)
                {
                    // The stored bytes are written into a memory stream because Image.FromStream
                    // decodes from a stream, not from a byte array.
                    using (var ms = new MemoryStream())
                    {
                        ms.Write(imgFoto.Imagen, 0, imgFoto.Imagen.Length);
                        ctlFoto.Image = Image.FromStream(ms);
                    }
                }
                else
                {
                    ctlFoto.Image = Properties.Resources.ImagenNodisponible;
                }

                if (imgFirma != null)
                {
                    using (var ms = new MemoryStream())
                    {
                        ms.Write(imgFirma.Imagen, 0, imgFirma.Imagen.Length);
                        ctlFirma.Image = Image.FromStream(ms);
                    }
                }
                else
                {
                    ctlFirma.Image = Properties.Resources.ImagenNodisponible;
                }
            }
        }

        private string ObtenerDescripcionDedo(string idDedo)
        {
            string descripcion = "";

            switch (idDedo)
            {
                case "PD":
                    descripcion = "Pulgar Der";
                    break;
                case "ID":
                    descripcion = "Indice Der";
                    break;
                case "MD":
                    descripcion = "Medio Der";
                    break;
                case "AD":
                    descripcion = "Anular Der";
                    break;
                case "QD":
                    descripcion = "Meñique Der";
                    break;
                case "PI":
                    descripcion = "Pulgar Izq";
                    break;
                case "II":
                    descripcion = "Indice Izq";
                    break;
                case "MI":
                    descripcion = "Medio Izq";
                    break;
                case "AI":
                    descripcion = "Anular Izq";
                    break;
                case "QI":
                    descripcion = "Meñique Izq";
                    break;
                default:
                    descripcion = "No disponible";
                    break;
            }

            return descripcion;
        }

        /// <summary>
        /// When no representative id is found, or the Agregado read returns null, m_Representante
        /// is left as it was, so it can still hold an earlier value.
        /// </summary>
        private void ObtenerDetalleRepresentante(string numero)
        {
            Guid idRepresentante = ObtenerRepresentantePorNumeroTramite(numero);
            if (!idRepresentante.Equals(Guid.Empty))
            {
                Agregado ag = Globales.ServicioRemoto.AgregadoLeer(idRepresentante);

                if (ag != null)
                {
                    ObtenerPersonaPorAgregado(ag);
                }
            }
        }

        /// <summary>
        /// Returns Guid.Empty when no representative is found. A representative set on the
        /// TramiteInm record wins over any stage. Otherwise only the stage with the highest
        /// IdEtapaTramite is consulted. For example, with stages 3 and 7 where only stage 3 has a
        /// representative, the result is still Guid.Empty.
        /// </summary>
        private Guid ObtenerRepresentantePorNumeroTramite(string numero)
        {
            Guid idRepresentante = Guid.Empty;

            Tramite t = Globales.ServicioRemoto.TramiteLeer(numero);

            string numeroAtencion = "";

            // Procedures from dependency "100" are looked up by their origin procedure number
            // instead of their own; t is used without a null check.
            if (t.IdDependencia.Equals("100"))
            {
                numeroAtencion = t.NumeroTramiteOrigen;
            }
            else
            {
                numeroAtencion = t.NumeroTramite;
            }

            if (!string.IsNullOrEmpty(numeroAtencion))
            {
                TramiteInm tInm = Globales.ServicioRemoto.TramiteInmLeer(numeroAtencion,false);
                if (tInm.IdRepresentante != null)
                {
                    idRepresentante = tInm.IdRepresentante.Value;
                }
                else
                {
                    List<EtapaTramiteInm> listaEtapas = Globales.ServicioRemoto.EtapaTramiteInmListarPorNroTramite(numeroAtencion);
                    EtapaTramiteInm etapaParaConsulta = listaEtapas.OrderByDescending(x => x.IdEtapaTramite).FirstOrDefault();
                    if (etapaParaConsulta != null)
                    {
                        if (etapaParaConsulta.IdRepresentante != null)
                        {
                            idRepresentante = etapaParaConsulta.IdRepresentante.Value;
                        }
                    }
                }
            }

            return idRepresentante;
        }

        /// <summary>
        /// Each check shows its own message and returns false at the first failure, in this order:
        /// procedure loaded, migration movements, restrictive alert, and a representative for
        /// minors.
        /// </summary>
        private bool ValidarEntrega()
        {
            if (m_tramiteInm == null)
            {
                MostrarMensajeErrorValidacion("Primero debe buscar un trámite");
                return false;
            }

            List<MovMigra> listaMovMigra = Globales.ServicioRemoto.MovMigraListarPorPersona(m_tramiteInm.IdPersona);
            
            if (listaMovMigra == null || listaMovMigra.Count == 0)
            {
                MostrarMensajeErrorValidacion("El ciudadano no tiene movimientos migratorios");
                return false;
            }

            // Only the movement with the latest FechaControl counts, and it must be of type "E".
            // An older "E" followed by any other type fails.
            MovMigra movMigra = listaMovMigra.OrderByDescending(m => m.FechaControl).FirstOrDefault();

            if (!movMigra.Tipo.Equals("E"))
            {
                MostrarMensajeErrorValidacion("Regularizar sus movimientos migratorios");
                return false;
            }

            List<PersonaNoAutorizada> lista = Globales.ServicioRemoto.validarNombresPersonaNoAutorizadaActivo(m_persona.ApellidoPaterno, m_persona.ApellidoMaterno, m_persona.Nombre, m_persona.FechaNacimiento, TipoSIMPersonaNoAutoriza.INM);
            if (lista != null && lista.Count > 0)
            {
                // Any one entry with alert "A2" blocks delivery; other alert codes in the list do
                // not.
                if (lista.Where(m => m.IdAlertaInv.Equals("A2")).Count() > 0)
                {
                    MostrarMensajeErrorValidacion("Ciudadano cuenta con alerta restrictiva, no es posible realizar la entrega");
                    return false;
                }
            }

            // A representative is required only when the computed age is below MAYOR_EDAD; adults
            // pass even with m_Representante null.
            if (Funciones.CalcularEdad(m_persona.FechaNacimiento, DateTime.Now) < MAYOR_EDAD)
            {
                if (m_Representante == null)
                {
                    MostrarMensajeErrorValidacion("Se requiere verificar los datos del apoderado");
                    return false;
                }
            }
            return true;
        }

        private void MostrarMensajeErrorValidacion(string mensaje)
        {
            MessageBox.Show(mensaje, "Verificar:", MessageBoxButtons.OK,MessageBoxIcon.Error);
        }

        /// <summary>
        /// Static and independent of form state: it builds a configuration requesting 512 by 512
        /// images and returns whatever the resolver gives as the last connected monodactilar
        /// scanner.
        /// </summary>
        internal static MonodactilarScannerManager ObtenerMonodactilarScanner()
        {
            // configuration
            MonodactilarScannerConfiguration configuration = new MonodactilarScannerConfiguration {
                ImageSize = new Size(512, 512)
            };

            // manager
            return (MonodactilarScannerManagerResolver.LastConected(configuration));
        }

        /// <summary>
        /// ObtenerIdDedoPorCodigo is the inverse mapping, so the ten ids round-trip. An unknown id
        /// gives 0, which maps back to an empty string.
        /// </summary>
        internal static int ObtenerCodigoEstandarDedo(string idDedo)
        {
            //SIMI
            //PD Pulgar Derecho  1  
            //ID Indice Derecho  2
            //MD Medio Derecho   3
            //AD Anular Derecho  4
            //QD Meñique Derecho 5

            //PI Pulgar Izquierdo  6
            //II Indice Izquierdo  7
            //MI Medio Izquierdo   8 
            //AI Anular Izquierdo  9
            //QI Meñique Izquierdo 10

            int codigoEstandarDedo = 0;
            switch (idDedo)
            {
                case "PD":
                    codigoEstandarDedo = 1;
                    break;
                case "ID":
                    codigoEstandarDedo = 2;
                    break;
                case "MD":
                    codigoEstandarDedo = 3;
                    break;
                case "AD":
                    codigoEstandarDedo = 4;
                    break;
                case "QD":
                    codigoEstandarDedo = 5;
                    break;
                case "PI":
                    codigoEstandarDedo = 6;
                    break;
                case "II":
                    codigoEstandarDedo = 7;
                    break;
                case "MI":
                    codigoEstandarDedo = 8;
                    break;
                case "AI":
                    codigoEstandarDedo = 9;
                    break;
                case "QI":
                    codigoEstandarDedo = 10;
                    break;
                default:
                    codigoEstandarDedo = 0;
                    break;
            }

            return codigoEstandarDedo;
        }

        /// <summary>
        /// Codes outside 1 to 10 give an empty string rather than an error.
        /// </summary>
        private string ObtenerIdDedoPorCodigo(int codigo)
        {
            string idDedo = "";
            switch (codigo)
            {
                case 1:
                    idDedo = "PD";
                    break;
                case 2:
                    idDedo = "ID";
                    break;
                case 3:
                    idDedo = "MD";
                    break;
                case 4:
                    idDedo = "AD";
                    break;
                case 5:
                    idDedo = "QD";
                    break;
                case 6:
                    idDedo = "PI";
                    break;
                case 7:
                    idDedo = "II";
                    break;
                case 8:
                    idDedo = "MI";
                    break;
                case 9:
                    idDedo = "AI";
                    break;
                case 10:
                    idDedo = "QI";
                    break;
                default:
                    idDedo = "";
                    break;
            }

            return idDedo;
        }

        /// <summary>
        /// The search matches document type, number, birth date, nationality, sex and name. The
        /// full record of the first match is then read into m_Representante. FechaNacimiento.Value
        /// throws if the Agregado has no birth date.
        /// </summary>
        private void ObtenerPersonaPorAgregado(Agregado agregado)
        {
            List<Persona> lista = Globales.ServicioRemoto.PersonaListarPorAgregado(agregado.IdDocumento, agregado.NumeroDoc, agregado.FechaNacimiento.Value,agregado.IdNacionalidad,agregado.Sexo,agregado.NombreRazon);
            if (lista != null && lista.Count > 0)
            {
                m_Representante = Globales.ServicioRemoto.PersonaLeer(lista[0].IdPersona);
            }
            else
            {
                // With no match for document type "CE", the search is retried as "CEE". The passed
                // Agregado's IdDocumento is changed in place. If the retry also finds nothing,
                // m_Representante is left unchanged.
                if (agregado.IdDocumento.Trim().Equals("CE"))
                {
                    agregado.IdDocumento = "CEE";
                    lista = Globales.ServicioRemoto.PersonaListarPorAgregado(agregado.IdDocumento, agregado.NumeroDoc, agregado.FechaNacimiento.Value, agregado.IdNacionalidad, agregado.Sexo, agregado.NombreRazon);
                    if (lista != null && lista.Count > 0)
                    {
                        m_Representante = Globales.ServicioRemoto.PersonaLeer(lista[0].IdPersona);
                    }
                }
            }
        }

        /// <summary>
        /// m_tramiteInm is assigned before the type, state and stage checks. After a false return
        /// it may therefore still hold the procedure that failed.
        /// </summary>
        private bool validarBusquedaTramite()
        {
            if (string.IsNullOrEmpty(ctlNroTramite.Text))
            {
                MostrarMensajeErrorValidacion("Ingrese el número de trámite");
                return false;
            }
            else
            {
                m_tramiteInm = Globales.ServicioRemoto.TramiteInmLeer(ctlNroTramite.Text,false);
                if (m_tramiteInm == null)
                {
                    MostrarMensajeErrorValidacion("Trámite no es encontrado");
                    return false;
                }
                else
                {
                    // Only the three procedure types held in m_tipoTramiteCE, m_tipoTramiteDUPCE
                    // and m_tipoTramiteCCM are accepted.
                    if (m_tramiteInm.IdTipoTramite != m_tipoTramiteCE && m_tramiteInm.IdTipoTramite != m_tipoTramiteDUPCE && m_tramiteInm.IdTipoTramite != m_tipoTramiteCCM)
                    {
                        MostrarMensajeErrorValidacion("El tipo de trámite no es válido");
                        return false;
                    }
                    // Only procedures whose current state is "P" continue.
                    if (!m_tramiteInm.EstadoActual.Equals("P"))
                    {
                        MostrarMensajeErrorValidacion("El trámite no se encuentra en estado pendiente");
                        return false;
                    }

                    List<EtapaTramiteInm> listaEtapa = Globales.ServicioRemoto.EtapaTramiteInmListarPorNroTramite(m_tramiteInm.NumeroTramite);

                    // Each accepted type needs a specific stage recorded with state "F": stage 16
                    // for the CE and CCM types and stage 22 for the DUPCE type. Its presence
                    // anywhere in the stage list is enough.
                    if (m_tramiteInm.IdTipoTramite == m_tipoTramiteCE || m_tramiteInm.IdTipoTramite == m_tipoTramiteCCM)
                    {
                        if (listaEtapa.Where(m => m.IdEtapa == 16 && m.Estado.Equals("F")).Count() == 0)
                        {
                            MostrarMensajeErrorValidacion("El trámite DEBE estar en etapa de FIRMA SELLO DIR. INMIGRACION - FINALIZADO");
                            return false;
                        }
                    }
                    else
                    {
                        if (m_tramiteInm.IdTipoTramite == m_tipoTramiteDUPCE)
                        {
                            if (listaEtapa.Where(m => m.IdEtapa == 22 && m.Estado.Equals("F")).Count() == 0)
                            {
                                MostrarMensajeErrorValidacion("El trámite DEBE estar en etapa de  CONFORMIDAD SUB-DIREC.INMGRA. - FINALIZADO");
                                return false;
                            }
                        }
                    }

                    // The most recent stage is the one with the highest IdEtapaTramite. The
                    // procedure is rejected when that stage is 17 and not in state "I". If the
                    // list is empty, etapaParaConsulta is null and the property access throws.
                    EtapaTramiteInm etapaParaConsulta = listaEtapa.OrderByDescending(m => m.IdEtapaTramite).FirstOrDefault();
                    if (etapaParaConsulta.IdEtapa == 17 && !etapaParaConsulta.Estado.Equals("I"))
                    {
                        MostrarMensajeErrorValidacion("El trámite se encuentra FINALIZADO");
                        return false;
                    }

                    // Only CAM_CALMIG procedures get a payment check. The expected fee template is
                    // chosen by procedure type, registration date and the revisor's nIdCalidad.
                    // Only the first template returned is used, and Pago[0] throws if none comes
                    // back.
                    if (m_tramiteInm.IdTipoTramite == (int)TipoTramiteIMN.CAM_CALMIG)
                    {
                        ExpedienteRevisor revis = new ExpedienteRevisor();
                        revis = Globales.ServicioRemoto.ExpedienteListarRevisorLeer(m_tramiteInm.NumeroTramite);

                        List<PagoTramitePlantilla> Pago = new List<PagoTramitePlantilla>();
                        Pago = Globales.ServicioRemoto.PagoTramitePlantillaBuscarPorTipoTramiteFechaCalidad(m_tramiteInm.IdTipoTramite, m_tramiteInm.FechaHoraReg, revis.nIdCalidad);
                        Pagos pagoTramite = Globales.ServicioRemoto.PagosLeer(m_tramiteInm.NumeroTramite, Pago[0].IdTipoPago);

                        // A recorded payment of the template's payment type passes the check
                        // outright. Without one, the sum of all payments for the procedure must
                        // equal the template amount exactly. For example, with an amount of 100,
                        // payments of 60 and 40 pass. A single payment of 60 shows a warning with
                        // 60 paid and 100 due.
                        if (pagoTramite == null)
                        {
                            List<Pagos> PagoTramites = Globales.ServicioRemoto.PagosBuscarPorTramite(m_tramiteInm.NumeroTramite);
                            decimal ImportePago = new decimal(0);
                            if (PagoTramites.Count > 0)
                            {
                                foreach (Pagos oPagos in PagoTramites)
                                {
                                    ImportePago += oPagos.Importe;
                                }
                                if (ImportePago == Pago[0].Importe)
                                {
                                    // Returning here has the same effect as falling through to the
                                    // final return true.
                                    return true;
                                }
                                else
                                {
                                    MessageBox.Show("El importe pagado S/." + ImportePago + " no corresponde. Debe completarse los S/." + Pago[0].Importe + "", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    return false;
                                }
                            }
                            else
                            {
                                MessageBox.Show("No Registra pagos.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return false;
                            }
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Focus returns to the procedure number box every time the form is activated, so the next
        /// search can be typed at once.
        /// </summary>
        private void FrmEntregaCE_Activated(object sender, EventArgs e)
        {
            ctlNroTramite.Focus();
        }

        /// <summary>
        /// etapaActual becomes the first stage whose Estado is "I", or else the last stage in
        /// service order. For example, states F, I, F give the second stage, and F, F give the
        /// second. An empty list leaves etapaActual unchanged.
        /// </summary>
        private void CargarEtapaActual()
        {
            m_listaEtapaTramite = new List<EtapaTramiteInm>();
            m_listaEtapaTramite = Globales.ServicioRemoto.EtapaTramiteInmListarPorNroTramite(m_tramiteInm.NumeroTramite);

            if (m_listaEtapaTramite.Count > 0)
            {
                foreach (EtapaTramiteInm etapa in m_listaEtapaTramite)
                {
                    if (etapa.Estado == "I")
                    {
                        etapaActual = etapa;
                        break;
                    }
                    else
                    {
                        etapaActual = m_listaEtapaTramite[m_listaEtapaTramite.Count - 1];
                    }
                }
            }
        }
        
    }
}
