/*
 * Private helpers of the print form that query Globales.ServicioRemoto for the data printed on the
 * card: the pending print record, the travel-document label, this station's printer, the residence
 * expiry, the latest earlier procedure and the entry date. There are also small string and date
 * helpers used to lay out the card text. Several methods read the form fields m_tramite and
 * m_persona rather than their arguments, so those fields must be loaded for the current procedure
 * and person before the methods are called. Most lookups pass errors to SimException.LanzarError
 * and then return null or "". RetornaFecIngreso is the exception: besides reading, it writes
 * movement ids back to procedures on the server.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Windows.Forms;
using Gma.QrCodeNet.Encoding;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using System.Web.Services;
using System.Web.Services.Protocols;

namespace Torbeto.Sim.Interfaz.Inm
{
    internal partial class FrmImpresionCE : System.Windows.Forms.Form
    {

        /// <summary>
        /// Obtenemos la impresión pendiente de acuerdo al tipo y trámite
        /// </summary>
        /// <param name="tramite">Trámite</param>
        /// <param name="tipo">Tipo de impresión</param>
        /// <returns>Impresión pendiente del trámite o null</returns>
        private ImpresionRce RetornaImpresion(TramiteInm tramite, string tipo)
        {
            try
            {
                List<ImpresionRce> lImpresiones = new List<ImpresionRce>();
                // Asks the service for records of this tipo with status "P" for the procedure
                // number. The loop below re-checks NumeroTramite and keeps only the first match,
                // so several pending records for one procedure yield the earliest in list order.
                lImpresiones = Globales.ServicioRemoto.ImpresionRceListar(tipo, "P", tramite.NumeroTramite);

                ImpresionRce impresion = new ImpresionRce();

                bool b = false;
                // A null list and a list without a matching record both end in null, so callers
                // must test for null before printing.
                if (lImpresiones != null)
                {
                    foreach (ImpresionRce i in lImpresiones)
                    {
                        if (i.NumeroTramite == tramite.NumeroTramite)
                        {
                            impresion = i;
                            b = true;
                            break;
                        }
                    }

                    if (b)
                    {
                        return impresion;
                    }
                    else
                    {
                        return null;
                    }
                }
                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                // Service errors go to SimException.LanzarError. If that call returns, the method
                // yields null, the same value as when nothing is pending.
                SimException.LanzarError(ex);
                return null;
            }
        }

        /// <summary>
        /// Retorna el número del documento de viaje de la persona
        /// </summary>
        /// <param name="persona"></param>
        /// <returns></returns>
        private string NumeroPasaporte(Persona persona)
        {
            // Builds the document label by trying sources in a fixed order and returning the first
            // that answers. The order is: the identity document after a data change,
            // UltimoPasaporte, the identity document by type, the first active passport record,
            // and finally the latest migration movement.
            try
            {
                string numeroPasaporte = "";
                Persona per = new Persona();
                // All three remote reads run before any branch, so every call costs three service
                // round trips even when the first source already answers.
                per = Globales.ServicioRemoto.PersonaLeer(persona.IdPersona);
                List<DocPersona> l_docPersonaPas = Globales.ServicioRemoto.DocumentoPersonaListarUltimoPas(persona.IdPersona);
                List<MovMigra> l_movMigra = Globales.ServicioRemoto.MovMigraListarPorPersonaTop(persona.IdPersona, 1);
                // This branch reads the form's m_tramite, not the persona argument. For these two
                // procedure types, when EsTramiteModificacionDatos and
                // VerificaModificacionDocumentoViaje both return true, the document code becomes
                // the prefix; e.g. IdDocIdentidad "PAS" with number "X123" gives "N° PAS: X123".
                if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.MODDAT_CONDOC_RCE || m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.RENOV_CE)
                {
                    if (EsTramiteModificacionDatos(m_tramite) && VerificaModificacionDocumentoViaje())
                    {
                        if (per.NumDocIdentidad != null && per.NumDocIdentidad != "")
                        {
                            numeroPasaporte = per.NumDocIdentidad;
                            return "N° " + per.IdDocIdentidad + ": " + numeroPasaporte;
                        }
                    }
                }

                if (per.UltimoPasaporte != null && per.UltimoPasaporte != "")
                {
                    numeroPasaporte = per.UltimoPasaporte;
                    return "Nº PAS: " + numeroPasaporte;
                }
                else if (per.IdDocIdentidad != null && per.IdDocIdentidad != "" && per.NumDocIdentidad != null && per.NumDocIdentidad != "")
                {
                    numeroPasaporte = per.NumDocIdentidad;
                    if (per.IdDocIdentidad == "PAS")
                    {
                        return "Nº PAS: " + numeroPasaporte;
                    }
                    else if (per.IdDocIdentidad == "PNA")
                    {
                        return "N° PNA: " + numeroPasaporte;
                    }
                    else if (per.IdDocIdentidad == "CIP")
                    {
                        return "Nº CIP: " + numeroPasaporte;
                    }
                    else if (per.IdDocIdentidad == "DNI")
                    {
                        return "Nº DNI: " + numeroPasaporte;
                    }
                }

                // Takes the first active entry in list order. The list is iterated without a null
                // test, so a null list raises an exception that the catch below turns into "".
                foreach (DocPersona doc in l_docPersonaPas)
                {
                    if (doc.Activo)
                    {
                        numeroPasaporte = doc.Numero;
                        return "Nº PAS: " + numeroPasaporte;
                    }
                }

                // Only the single most recent movement (top 1) is checked, and only its four known
                // document codes produce a label.
                if (l_movMigra != null && l_movMigra.Count != 0)
                {
                    if (l_movMigra[0].IdDocumento == "PAS")
                    {
                        numeroPasaporte = l_movMigra[0].NumeroDoc;
                        return "Nº PAS: " + numeroPasaporte;
                    }
                    else if (l_movMigra[0].IdDocumento == "PNA")
                    {
                        numeroPasaporte = l_movMigra[0].NumeroDoc;
                        return "N° PNA: " + numeroPasaporte;
                    }
                    else if (l_movMigra[0].IdDocumento == "CIP")
                    {
                        numeroPasaporte = l_movMigra[0].NumeroDoc;
                        return "Nº CIP: " + numeroPasaporte;
                    }
                    else if (l_movMigra[0].IdDocumento == "DNI")
                    {
                        numeroPasaporte = l_movMigra[0].NumeroDoc;
                        return "Nº DNI: " + numeroPasaporte;
                    }
                }
                // Reaching this line returns either "" or the bare identity number set by the
                // unknown-code case, with no prefix; e.g. IdDocIdentidad "XYZ", number "555" and
                // no other source gives "555".
                return numeroPasaporte;
            }
            catch (Exception ex)
            {
                // On any error the label is the empty string.
                SimException.LanzarError(ex);
                return "";
            }
        }

        /// <summary>
        /// Returns the first printer that has ImprimeInm and Activo set and whose IdEstacion equals
        /// Globales.EstacionActual.IdEstacion. It returns null when none qualifies or the service
        /// call fails.
        /// </summary>
        private Impresora ObtenerImpresora()
        {
            try
            {
                List<Impresora> l_impresora = Globales.ServicioRemoto.ImpresoraListarEstacionActual();
                // The station id is re-checked even though the list comes from
                // ImpresoraListarEstacionActual, so a listed printer of another station is
                // skipped.
                foreach (Impresora imp in l_impresora)
                {
                    if (imp.ImprimeInm)
                    {
                        if (imp.Activo && imp.IdEstacion == Globales.EstacionActual.IdEstacion)
                        {
                            return imp;
                        }
                    }
                }
                return null;
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
                return null;
            }
        }

        /// <summary>
        /// Returns true without consulting any printer data, so a caller that gates printing on it
        /// never blocks.
        /// </summary>
        private Boolean ValidaImpresora()
        {
            return true;
        }

        /// <summary>
        /// Applies the same three filters as ObtenerImpresora on a fresh service call and returns
        /// NombreImp of the first match, or "" when none matches or the call fails. Both filters
        /// must change together, or the name and the printer object can disagree.
        /// </summary>
        private string NombreImpresora()
        {
            try
            {
                string nombreImpresora = "";

                List<Impresora> l_impresora = Globales.ServicioRemoto.ImpresoraListarEstacionActual();

                foreach (Impresora imp in l_impresora)
                {
                    if (imp.ImprimeInm)
                    {
                        if (imp.Activo && imp.IdEstacion == Globales.EstacionActual.IdEstacion)
                        {
                            nombreImpresora = imp.NombreImp;
                            // break keeps the first match, the same printer ObtenerImpresora would
                            // return for an unchanged list.
                            break;
                        }
                    }
                }
                return nombreImpresora;
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
                return "";
            }
        }

        /// <summary>
        /// Fecha de expiración de la residencia
        /// </summary>
        /// <returns></returns>
        private DateTime FechaVencResidencia(TramiteInm tramiteInm)
        {
            DateTime fechaActual = Globales.ServicioRemoto.FechaActual();

            DateTime fechavenRes;

            InscripcionRce inscrip = new InscripcionRce();

            CarnetExtranjeria carne = new CarnetExtranjeria();


            List<CarnetExtranjeria> lCarnet = new List<CarnetExtranjeria>();
            lCarnet = Globales.ServicioRemoto.CarnetExtranListarporPerso(tramiteInm.IdPersona);
            foreach (CarnetExtranjeria r_carnet in lCarnet)
            {

            }
            // The inscription is read by procedure number. There is no try/catch in this method,
            // so a failing service call or a null inscription under INS_RCE throws to the caller.
            inscrip = Globales.ServicioRemoto.InscripcionRceLeer(tramiteInm.NumeroTramite, false);

            // For INS_RCE procedures the expiry comes from the inscription; for any other type the
            // person's current carnet is read instead.
            if (tramiteInm.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.INS_RCE)
            {
                // Convert.ToDateTime turns a null value into DateTime.MinValue, so a missing
                // expiry comes back as that minimum date rather than as an error.
                fechavenRes = Convert.ToDateTime(inscrip.FechaVencRes);
            }
            else
            {
                // Uses the form's m_persona rather than tramiteInm.IdPersona, so m_persona must
                // belong to the same person as the procedure passed in.
                CarnetExtranjeria carne10 = Globales.ServicioRemoto.CarnetExtranjeriaLeer(m_persona.IdPersona);
                fechavenRes = Convert.ToDateTime(carne10.FechaVencRes);
            }
            return fechavenRes;
        }

        /// <summary>
        /// Maps the month to a fixed three-letter Spanish abbreviation, independent of the machine
        /// culture. Month is always 1 to 12, so the default only handles December.
        /// </summary>
        private string RetornaMes(DateTime fecha)
        {
            switch (fecha.Month)
            {
                case 1:
                    return "Ene";
                case 2:
                    return "Feb";
                case 3:
                    return "Mar";
                case 4:
                    return "Abr";
                case 5:
                    return "May";
                case 6:
                    return "Jun";
                case 7:
                    return "Jul";
                case 8:
                    return "Ago";
                case 9:
                    return "Sep";
                case 10:
                    return "Oct";
                case 11:
                    return "Nov";
                default:
                    return "Dic";
            }
        }

        /// <summary>
        /// Pads days 1 to 9 with a leading zero. Days 10 to 31 already have two digits, so the
        /// result is always two characters, e.g. 7 gives "07" and 23 gives "23".
        /// </summary>
        private string RetornaDia(DateTime fecha)
        {
            switch (fecha.Day)
            {
                case 1:
                    return "01";
                case 2:
                    return "02";
                case 3:
                    return "03";
                case 4:
                    return "04";
                case 5:
                    return "05";
                case 6:
                    return "06";
                case 7:
                    return "07";
                case 8:
                    return "08";

                case 9:
                    return "09";

                default:
                    return fecha.Day.ToString();
            }
        }

        /// <summary>
        /// Reads the person's latest procedure of each of the types 55, 58 and 59 and returns the
        /// DescTipoTramite of the one with the latest FechaHora. The same selection is repeated in
        /// TramitePrevio, so both must change together.
        /// </summary>
        private string RetornaTramitePrevio(TramiteInm tramite)
        {
            try
            {

                TramiteInm l_tramiteInm = Globales.ServicioRemoto.TramiteInmLeerUltimo(tramite.IdPersona, 55);
                TramiteInm l_tramCambio = Globales.ServicioRemoto.TramiteInmLeerUltimo(tramite.IdPersona, 58);
                TramiteInm l_tramVeriExistencia = Globales.ServicioRemoto.TramiteInmLeerUltimo(tramite.IdPersona, 59);
                // B_Check only steers the three-way case. The assignments made just before each
                // return have no further effect.
                string B_Check = "";
                // With all three present, 55 and 58 are compared to pick a candidate (L or C), and
                // the candidate is then compared with 59. E.g. 55 at 10:00, 58 at 09:00 and 59 at
                // 11:00 gives L, then 59 wins and its description is returned.
                if (l_tramCambio != null && l_tramiteInm != null && l_tramVeriExistencia != null)
                {
                    // Comparisons are strict, so equal FechaHora values set no letter. With all
                    // three present, such a tie skips every later block, since each needs a null,
                    // and ends at the final return "".
                    if (l_tramiteInm.FechaHora > l_tramCambio.FechaHora)
                    {
                        B_Check = "L";
                    }
                    else if (l_tramiteInm.FechaHora < l_tramCambio.FechaHora)
                    {
                        B_Check = "C";
                    }

                    if (B_Check == "L")
                    {
                        if (l_tramiteInm.FechaHora > l_tramVeriExistencia.FechaHora)
                        {
                            B_Check = "L";
                            return l_tramiteInm.DescTipoTramite;
                        }
                        else if (l_tramiteInm.FechaHora < l_tramVeriExistencia.FechaHora)
                        {
                            B_Check = "V";
                            return l_tramVeriExistencia.DescTipoTramite;
                        }
                    }
                    else if (B_Check == "C")
                    {
                        if (l_tramCambio.FechaHora > l_tramVeriExistencia.FechaHora)
                        {
                            B_Check = "C";
                            return l_tramCambio.DescTipoTramite;
                        }
                        else if (l_tramCambio.FechaHora < l_tramVeriExistencia.FechaHora)
                        {
                            B_Check = "V";
                            return l_tramVeriExistencia.DescTipoTramite;
                        }
                    }
                }

                // The next three blocks cover exactly two procedures present. A tie between the
                // two returns nothing here and falls through to the last line.
                if (l_tramCambio != null && l_tramiteInm != null && l_tramVeriExistencia == null)
                {
                    if (l_tramiteInm.FechaHora > l_tramCambio.FechaHora)
                    {
                        B_Check = "L";
                        return l_tramiteInm.DescTipoTramite;
                    }
                    else if (l_tramiteInm.FechaHora < l_tramCambio.FechaHora)
                    {
                        B_Check = "C";
                        return l_tramCambio.DescTipoTramite;
                    }
                }
                if (l_tramCambio != null && l_tramiteInm == null && l_tramVeriExistencia != null)
                {
                    if (l_tramVeriExistencia.FechaHora > l_tramCambio.FechaHora)
                    {
                        B_Check = "V";
                        return l_tramVeriExistencia.DescTipoTramite;
                    }
                    else if (l_tramVeriExistencia.FechaHora < l_tramCambio.FechaHora)
                    {
                        B_Check = "C";
                        return l_tramCambio.DescTipoTramite;
                    }
                }

                if (l_tramCambio == null && l_tramiteInm != null && l_tramVeriExistencia != null)
                {
                    if (l_tramVeriExistencia.FechaHora > l_tramiteInm.FechaHora)
                    {
                        B_Check = "V";
                        return l_tramVeriExistencia.DescTipoTramite;
                    }
                    else if (l_tramVeriExistencia.FechaHora < l_tramiteInm.FechaHora)
                    {
                        B_Check = "L";
                        return l_tramiteInm.DescTipoTramite;
                    }
                }

                // Exactly one procedure present: it is returned with no date check.
                if (l_tramCambio == null && l_tramiteInm != null && l_tramVeriExistencia == null)
                {
                    B_Check = "L";
                    return l_tramiteInm.DescTipoTramite;
                }

                if (l_tramCambio != null && l_tramiteInm == null && l_tramVeriExistencia == null)
                {
                    B_Check = "C";
                    return l_tramCambio.DescTipoTramite;
                }

                if (l_tramCambio == null && l_tramiteInm == null && l_tramVeriExistencia != null)
                {
                    B_Check = "V";
                    return l_tramVeriExistencia.DescTipoTramite;
                }

                // With no earlier procedure of any of the three types the description is "".
                if (l_tramCambio == null && l_tramiteInm == null && l_tramVeriExistencia == null)
                {
                    B_Check = "";
                    l_tramVeriExistencia = null;
                    return "";
                }

                return "";
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
                return "";
            }
        }

        /// <summary>
        /// Same selection as RetornaTramitePrevio, but returns the TramiteInm itself. Ties, the
        /// all-absent case and errors give null, which RetornaFecIngreso treats as having no
        /// previous procedure.
        /// </summary>
        private TramiteInm TramitePrevio(TramiteInm tramite)
        {
            try
            {

                TramiteInm l_tramiteInm = Globales.ServicioRemoto.TramiteInmLeerUltimo(tramite.IdPersona, 55);
                TramiteInm l_tramCambio = Globales.ServicioRemoto.TramiteInmLeerUltimo(tramite.IdPersona, 58);
                TramiteInm l_tramVeriExistencia = Globales.ServicioRemoto.TramiteInmLeerUltimo(tramite.IdPersona, 59);
                string B_Check = "";
                if (l_tramCambio != null && l_tramiteInm != null && l_tramVeriExistencia != null)
                {
                    if (l_tramiteInm.FechaHora > l_tramCambio.FechaHora)
                    {
                        B_Check = "L";
                    }
                    else if (l_tramiteInm.FechaHora < l_tramCambio.FechaHora)
                    {
                        B_Check = "C";
                    }

                    if (B_Check == "L")
                    {
                        if (l_tramiteInm.FechaHora > l_tramVeriExistencia.FechaHora)
                        {
                            B_Check = "L";
                            return l_tramiteInm;
                        }
                        else if (l_tramiteInm.FechaHora < l_tramVeriExistencia.FechaHora)
                        {
                            B_Check = "V";
                            return l_tramVeriExistencia;
                        }
                    }
                    else if (B_Check == "C")
                    {
                        if (l_tramCambio.FechaHora > l_tramVeriExistencia.FechaHora)
                        {
                            B_Check = "C";
                            return l_tramCambio;
                        }
                        else if (l_tramCambio.FechaHora < l_tramVeriExistencia.FechaHora)
                        {
                            B_Check = "V";
                            return l_tramVeriExistencia;
                        }
                    }
                }

                if (l_tramCambio != null && l_tramiteInm != null && l_tramVeriExistencia == null)
                {
                    if (l_tramiteInm.FechaHora > l_tramCambio.FechaHora)
                    {
                        B_Check = "L";
                        return l_tramiteInm;
                    }
                    else if (l_tramiteInm.FechaHora < l_tramCambio.FechaHora)
                    {
                        B_Check = "C";
                        return l_tramCambio;
                    }
                }
                if (l_tramCambio != null && l_tramiteInm == null && l_tramVeriExistencia != null)
                {
                    if (l_tramVeriExistencia.FechaHora > l_tramCambio.FechaHora)
                    {
                        B_Check = "V";
                        return l_tramVeriExistencia;
                    }
                    else if (l_tramVeriExistencia.FechaHora < l_tramCambio.FechaHora)
                    {
                        B_Check = "C";
                        return l_tramCambio;
                    }
                }

                if (l_tramCambio == null && l_tramiteInm != null && l_tramVeriExistencia != null)
                {
                    if (l_tramVeriExistencia.FechaHora > l_tramiteInm.FechaHora)
                    {
                        B_Check = "V";
                        return l_tramVeriExistencia;
                    }
                    else if (l_tramVeriExistencia.FechaHora < l_tramiteInm.FechaHora)
                    {
                        B_Check = "L";
                        return l_tramiteInm;
                    }
                }

                if (l_tramCambio == null && l_tramiteInm != null && l_tramVeriExistencia == null)
                {
                    B_Check = "L";
                    return l_tramiteInm;
                }

                if (l_tramCambio != null && l_tramiteInm == null && l_tramVeriExistencia == null)
                {
                    B_Check = "C";
                    return l_tramCambio;
                }

                if (l_tramCambio == null && l_tramiteInm == null && l_tramVeriExistencia != null)
                {
                    B_Check = "V";
                    return l_tramVeriExistencia;
                }

                if (l_tramCambio == null && l_tramiteInm == null && l_tramVeriExistencia == null)
                {
                    B_Check = "";
                    l_tramVeriExistencia = null;
                    return l_tramVeriExistencia;
                }
                return null;
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
                return null;
            }
        }
        /// <summary>
        /// Runs for DUP_CE procedures, or when EsTramiteModificacionDatos holds for the form's
        /// m_tramite; the first test uses the argument instead. It returns the procedure behind the
        /// person's current carnet, and null in every other case.
        /// </summary>
        private TramiteInm RetornaTramiteCarnet(TramiteInm tramite)
        {

            if (tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.DUP_CE || EsTramiteModificacionDatos(m_tramite))
            {
                TramiteInm tramiteInmCarnet = new TramiteInm();
                int contador = 0;
                List<CarnetExtranjeria> l_carnets = Globales.ServicioRemoto.CarnetExtranjeriaListarPorPersona(tramite.IdPersona);
                if (l_carnets.Count != 0)
                {
                    foreach (CarnetExtranjeria carnet in l_carnets)
                    {
                        // Only carnets that are delivered, printed and not annulled are
                        // considered.
                        if (carnet.Entregado && !carnet.Anulado && carnet.Impreso)
                        {
                            // contador holds the IdCarnet of the previous qualifying carnet, not
                            // the largest seen, so the result depends on list order. With ids 5,
                            // 3, 4 it loads 5, skips 3, then loads 4 because 4 > 3; an ascending
                            // list ends on the highest id.
                            if (carnet.IdCarnet > contador)
                            {
                                // Each load is a service call that replaces tramite. If no carnet
                                // qualifies, the argument itself is returned unchanged.
                                tramiteInmCarnet = Globales.ServicioRemoto.TramiteInmLeer(carnet.NumeroTramite, true);
                                tramite = tramiteInmCarnet;

                            }

                            contador = carnet.IdCarnet;
                        }
                    }
                }
                return tramite;
            }
            return null;
        }


        /// <summary>
        /// Contar la cantidad de caracteres
        /// </summary>
        /// <param name="cadena"></param>
        /// <returns></returns>
        private int ContarCaracteres(string cadena)
        {
            // One count per character, so the result equals cadena.Length. A null string throws
            // NullReferenceException.
            int cont = 0;
            for (int i = 0; i < cadena.Length; i++)
            {
                cont = cont + 1;
            }

            return cont;
        }

        /// <summary>
        /// Returns the zero-based index of the ind-th space, with ind counting from 1; e.g. "ANA
        /// MARIA LUZ" with ind 2 finds spaces at 3 and 9 and returns 9. It returns 0 when there are
        /// fewer than ind spaces or ind is below 1.
        /// </summary>
        private int PosicionEspacios(string cadena, int ind)
        {
            int pos = 0;
            int j = 0;
            for (int i = 0; i < cadena.Length; i++)
            {
                if (cadena[i].Equals(' '))
                {
                    j = j + 1;
                    if (j == ind)
                    {
                        pos = i;
                        return pos;
                    }

                }
            }

            return pos;
        }

        /// <summary>
        /// Counts only the ' ' character, not tabs or other whitespace; e.g. "DE LA CRUZ" gives 2.
        /// </summary>
        private static int ContarEspacios(string cadena)
        {
            int conEspacios = 0;

            for (int i = 0; i < cadena.Length; i++)
            {
                if (cadena[i].Equals(' '))
                {
                    conEspacios = conEspacios + 1;
                }
            }

            return conEspacios;
        }

        /// <summary>
        /// Lugar de impresión
        /// </summary>
        /// <returns></returns>
        private int AnversoImprimirEn(string nombre, string apellido)
        {
            // A length of exactly 25 still fits. The result is 2 when both exceed 25, 0 for only
            // the name, 3 for only the surname and 1 when both fit. The combined test must come
            // first, or one of the single tests would catch it; e.g. a 30-character name with a
            // 10-character surname gives 0.
            if (ContarCaracteres(apellido) > 25 && ContarCaracteres(nombre) > 25)
            {
                return 2;
            }
            if (ContarCaracteres(nombre) > 25)
            {
                return 0;
            }
            if (ContarCaracteres(apellido) > 25)
            {
                return 3;
            }

            return 1;
        }

        /// <summary>
        /// Returns the inscription's NroCarnetAnterior, or "" when the inscription or that field is
        /// null. Service errors are not caught here.
        /// </summary>
        private string NumeroCEOld(TramiteInm tramite)
        {
            string numeroCE = "";
            InscripcionRce inscRCE = Globales.ServicioRemoto.InscripcionRceLeer(tramite.NumeroTramite, false);
            if (inscRCE != null)
                if (inscRCE.NroCarnetAnterior != null)
                    numeroCE = inscRCE.NroCarnetAnterior;
            return numeroCE;

        }
        /// <summary>
        /// Picks the entry date from different sources depending on ValidaRefugiadoAsilado, the
        /// chkFechIng box and the movement linked to the procedure. Several branches also link the
        /// found movement to procedures through TramiteInmModificaridMovMigr, so each call may
        /// update the server.
        /// </summary>
        private DateTime? RetornaFecIngreso(TramiteInm tramite)
        {
            if (!ValidaRefugiadoAsilado())
            {
                // A ticked box makes the typed date win. Convert.ToDateTime parses
                // ctlFechaIng.Text with the current culture and, with no catch here, throws on
                // text it cannot parse.
                if (chkFechIng.Checked)
                {
                    TramiteInm l_uTram = TramitePrevio(tramite);
                    if (l_uTram != null)
                    {
                        // IdMovMigra looks for the movement matching the typed date. A non-empty
                        // id is linked to both the previous procedure from TramitePrevio and the
                        // current one; an empty id leaves both unchanged.
                        string retUltMigra = IdMovMigra(tramite, Convert.ToDateTime(ctlFechaIng.Text));
                        if (retUltMigra != "")
                        {
                            Globales.ServicioRemoto.TramiteInmModificaridMovMigr(retUltMigra, l_uTram.NumeroTramite);
                            Globales.ServicioRemoto.TramiteInmModificaridMovMigr(retUltMigra, tramite.NumeroTramite);
                        }
                    }
                    return Convert.ToDateTime(ctlFechaIng.Text);
                }
                else if (tramite.IdMovMigratorio != null)
                {

                    // The procedure already has a movement: its FechaControl is returned, or null
                    // when the movement is not found.
                    DateTime? fechaControl = null;
                    MovMigra movMigra = Globales.ServicioRemoto.MovMigraLeer(tramite.IdMovMigratorio);
                    if (movMigra != null)
                    {
                        fechaControl = Convert.ToDateTime(movMigra.FechaControl);
                    }
                    return fechaControl;
                }
                else
                {
                    // With no linked movement, the three latest procedures are read and the letter
                    // from TramiteMotivo decides which one drives the date.
                    TramiteInm l_tramiteInm = Globales.ServicioRemoto.TramiteInmLeerUltimo(tramite.IdPersona, 55);
                    TramiteInm l_tramCambio = Globales.ServicioRemoto.TramiteInmLeerUltimo(tramite.IdPersona, 58);
                    TramiteInm l_tramVeriExistencia = Globales.ServicioRemoto.TramiteInmLeerUltimo(tramite.IdPersona, 59);

                    string k_chk = "";

                    k_chk = TramiteMotivo(tramite);

                    // For "L" the latest migration movement is used only when its Tipo is "E", and
                    // it is then linked to the current procedure and the latest type-55 one. Any
                    // other Tipo, or no movement at all, returns null.
                    if (k_chk == "L")
                    {
                        DateTime? fechaControl = null;

                        List<MovMigra> l_movMigra = Globales.ServicioRemoto.MovMigraListarPorPersonaTop(tramite.IdPersona, 1);
                        if (l_movMigra != null)
                        {
                            if (l_movMigra.Count != 0)
                            {
                                if (l_movMigra[0].Tipo == "E")
                                {
                                    fechaControl = l_movMigra[0].FechaControl;
                                    string retUltMigra = IdMovMigra(tramite, Convert.ToDateTime(fechaControl));
                                    if (retUltMigra != "")
                                    {
                                        Globales.ServicioRemoto.TramiteInmModificaridMovMigr(retUltMigra, tramite.NumeroTramite);
                                        Globales.ServicioRemoto.TramiteInmModificaridMovMigr(retUltMigra, l_tramiteInm.NumeroTramite);
                                    }
                                    return fechaControl;
                                }

                                return fechaControl;
                            }
                            return fechaControl;
                        }
                        return fechaControl;
                    }
                    else if (k_chk == "C")
                    {
                        // For "C" the date comes from the movement of the latest type-58 procedure
                        // and is linked back to it and to the current one. Without that procedure
                        // or movement the result is null.
                        DateTime? fechaControl = null;
                        if (l_tramCambio != null)
                        {
                            if (l_tramCambio.IdMovMigratorio != null)
                            {
                                MovMigra l_movMigra = Globales.ServicioRemoto.MovMigraLeer(l_tramCambio.IdMovMigratorio);
                                fechaControl = Convert.ToDateTime(l_movMigra.FechaControl);

                                string retUltMigra = IdMovMigra(tramite, Convert.ToDateTime(fechaControl));
                                if (retUltMigra != "")
                                {
                                    Globales.ServicioRemoto.TramiteInmModificaridMovMigr(retUltMigra, l_tramCambio.NumeroTramite);
                                    Globales.ServicioRemoto.TramiteInmModificaridMovMigr(retUltMigra, tramite.NumeroTramite);
                                }
                                return fechaControl;
                            }
                            return fechaControl;
                        }
                        return fechaControl;
                    }
                    else if (k_chk == "V")
                    {
                        // For "V" the same steps use the latest type-59 procedure.
                        DateTime? fechaControl = null;

                        if (l_tramVeriExistencia != null)
                        {
                            if (l_tramVeriExistencia.IdMovMigratorio != null)
                            {
                                MovMigra l_movMigra = Globales.ServicioRemoto.MovMigraLeer(l_tramVeriExistencia.IdMovMigratorio);
                                fechaControl = Convert.ToDateTime(l_movMigra.FechaControl);

                                string retUltMigra = IdMovMigra(tramite, Convert.ToDateTime(fechaControl));

                                if (retUltMigra != "")
                                {
                                    Globales.ServicioRemoto.TramiteInmModificaridMovMigr(retUltMigra, l_tramVeriExistencia.NumeroTramite);
                                    Globales.ServicioRemoto.TramiteInmModificaridMovMigr(retUltMigra, tramite.NumeroTramite);
                                }

                                return fechaControl;
                            }
                            return fechaControl;
                        }
                        return fechaControl;
                    }

                    // Any other letter, including "", falls back to the FechaInicial of
                    // m_persona's Extranjero record, which can itself be null.
                    DateTime? fechaEntrada = null;
                    Extranjero l_extranjero = Globales.ServicioRemoto.ExtranjeroLeer(m_persona.IdPersona);
                    if (l_extranjero != null)
                    {
                        fechaEntrada = l_extranjero.FechaInicial;
                    }
                    return fechaEntrada;
                }

            }
            else if (ValidaRefugiadoAsilado() && NumeroCarnetAnteriorRecarnet(tramite).Trim() == "")
            {
                // Refugee-like cases whose previous carnet number is blank after Trim take
                // FechaOficio from this procedure's inscription. The first test of this condition
                // is always true here, because the earlier branch failed.
                DateTime? fechaEntrada = null;
                InscripcionRce inscripcionRce = Globales.ServicioRemoto.InscripcionRceLeer(tramite.NumeroTramite, false);
                fechaEntrada = inscripcionRce.FechaOficio;
                return fechaEntrada;
            }
            else
            {
                // Refugee-like cases that have a previous carnet number use the Extranjero's
                // FechaInicial.
                DateTime? fechaEntrada = null;
                Extranjero extranjero = Globales.ServicioRemoto.ExtranjeroLeer(m_persona.IdPersona);
                if (extranjero != null)
                {
                    fechaEntrada = extranjero.FechaInicial;
                }
                return fechaEntrada;
            }

        }

        /// <summary>
        /// Returns true when the calidad that m_persona's IdCalidad selects in
        /// Globales.CalidadMigratoriaMaestro has one of the seven listed siglas. A null m_persona,
        /// or any other sigla, gives false.
        /// </summary>
        private bool ValidaRefugiadoAsilado()
        {
            bool validaRefugio = false;
            if (m_persona != null)
            {
                switch (Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Sigla)
                {
                    case "RFR":
                        validaRefugio = true;
                        break;
                    case "ALR":
                        validaRefugio = true;
                        break;
                    case "RFA":
                        validaRefugio = true;
                        break;
                    case "ALA":
                        validaRefugio = true;
                        break;
                    case "CIA":
                        validaRefugio = true;
                        break;
                    case "CIR":
                        validaRefugio = true;
                        break;
                    case "HUM":
                        validaRefugio = true;
                        break;
                    default:
                        validaRefugio = false;
                        break;
                }
            }
            else
                validaRefugio = false;
            return validaRefugio;
        }

        /// <summary>
        /// True when m_tramite has a stage whose IdEtapa equals the ID_ETAPA_IMPRESION parameter
        /// and whose Estado is "I". An empty list gives false.
        /// </summary>
        private bool ValidaEtapaImp()
        {
            bool validaEtapaImp = false;
            List<EtapaTramiteInm> l_EtapTramInm = Globales.ServicioRemoto.EtapaTramiteInmListarPorNroTramite(m_tramite.NumeroTramite);
            if (l_EtapTramInm.Count > 0)
            {
                foreach (EtapaTramiteInm etapTram in l_EtapTramInm)
                {
                    // The parameter is parsed with int.Parse on each iteration, so a non-numeric
                    // value throws FormatException at the first stage checked.
                    if (etapTram.IdEtapa == int.Parse(Globales.ParametroMaestro["ID_ETAPA_IMPRESION"]) && etapTram.Estado == "I")
                    {
                        validaEtapaImp = true;
                        return validaEtapaImp;
                    }
                }
                return validaEtapaImp;
            }
            return validaEtapaImp;
        }
        /// <summary>
        /// Compares only the latest type-55 and type-58 procedures. It returns "L" when 55 is
        /// strictly later and "C" otherwise, so a tie gives "C" here, unlike TramitePrevio. If only
        /// one exists it returns that one's letter, and "" when neither exists.
        /// </summary>
        private string TipoTramite(TramiteInm tramite)
        {

            // Here l_tramCambio holds type 55 and l_tramCambc holds type 58, whereas in the
            // methods above l_tramCambio holds type 58.
            TramiteInm l_tramCambio = Globales.ServicioRemoto.TramiteInmLeerUltimo(tramite.IdPersona, 55);
            TramiteInm l_tramCambc = Globales.ServicioRemoto.TramiteInmLeerUltimo(tramite.IdPersona, 58);
            string tipotra = "";
            if (l_tramCambc != null && l_tramCambio != null)
            {

                if (l_tramCambio.FechaHora > l_tramCambc.FechaHora)
                {
                    tipotra = "L";
                    return tipotra;
                }
                else
                {
                    tipotra = "C";
                    return tipotra;
                }
            }
            else if (l_tramCambc == null && l_tramCambio != null)
            {
                tipotra = "L";
                return tipotra;
            }
            else if (l_tramCambc != null && l_tramCambio == null)
            {
                tipotra = "C";
                return tipotra;
            }
            return tipotra;
        }
    }
}
