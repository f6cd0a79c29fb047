/*
 * Saves the pre-print record of a foreigner-card inscription and runs the person checks behind it,
 * all as members of the inscription form. GrabarPreImpresionCE merges the stored inscription and
 * the current procedure into a new InscripcionRce, sets its expiry date from the person's calidad
 * and age, and sends it to the remote service. The validators read shared form state such as
 * Beneficiario, tramiteInmActual, v_TramPrevio, m_motivoTramite, ccm2 and the Interpol controls.
 * On the first failing rule they show a MessageBox, sometimes move focus or open a data-entry
 * form, and return false. Most checks go through Globales.ServicioRemoto.
 */
using System;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Negocio.Comun;
using Torbeto.Sim.Comun;
using System.Collections.Generic;
using Gma.QrCodeNet.Encoding;
using Gma.QrCodeNet.Encoding.Windows.Render;
using DateInterval = Microsoft.VisualBasic.DateInterval;

namespace Torbeto.Sim.Interfaz.Inm
{
    /// <summary>
    /// Form Inscripcion para el Registro de Carneth de Extranjeria
    /// </summary>
    internal partial class FrmIRCE : Form
    {
        /// <summary>
        /// Creando Metodos para Grabar PreImpresion de Carnet de Extranjeria
        /// </summary>
        bool GrabarPreImpresionCE()
        {
            // Any exception from the remote calls or the copying goes to SimException.LanzarError.
            // If that call returns, the method reports false instead of true.
            try
            {
                // The empty object is replaced at once by the remote read. Only the migratory
                // fields copied below are taken from the stored inscription. If the read yields
                // null, the first property access throws and ends in the catch.
                InscripcionRce tramBase = new InscripcionRce();
                //llenar el tram base con informacion del tramite de inscripcion 
                tramBase = Globales.ServicioRemoto.InscripcionRceLeer(tramiteInmActual.NumeroTramite, false);
                // tram is a new object filled from two sources: inscription fields from tramBase
                // and procedure fields from tramiteInmActual. Any field not assigned here keeps
                // its default value.
                InscripcionRce tram = new InscripcionRce();
                //Datos MigratorioRCE
                tram.Anulado          = tramBase.Anulado;
                tram.FechaInicio      = tramBase.FechaInicio;
                tram.FechaVencRes     = tramBase.FechaVencRes;
                tram.IdInscripcion    = tramBase.IdInscripcion;
                tram.TipoInicio       = tramBase.TipoInicio;
                tram.NroCarnetAnterior= tramBase.NroCarnetAnterior;


                //Datos para Grabar PreImpresion
                int idCal = Beneficiario.IdCalidad;
                // Calidad 313 gets 5 years for an adult and 3 for a minor, and every other calidad
                // gets 4, all counted from m_fechaActual. For example, under calidad 313 a person
                // aged 17 gets m_fechaActual plus 3 years, and once CalcularEdad returns 18 it
                // becomes plus 5.
                if (idCal == 313)
                {
                    int edad = 0;
                    // Both dates are cut to their date part, so the time of day cannot move the
                    // age across a birthday.
                    edad = Funciones.CalcularEdad(Beneficiario.FechaNacimiento.Date, m_fechaActual.Date);
                    if (edad >= 18)
                    {
                        // AddYears keeps the time component of m_fechaActual. A 29 February start
                        // lands on 28 February when the target year is not a leap year.
                        tram.FechaCaducidad = m_fechaActual.AddYears(5);
                    }
                    else
                    {
                        tram.FechaCaducidad = m_fechaActual.AddYears(3);
                    }

                }
                else
                {
                    // The 4-year term applies to every calidad other than 313, whatever the age.
                    tram.FechaCaducidad = m_fechaActual.AddYears(4);
                }
                //Datos comunes a varios Tipos de Tramite o Calidades
                tram.Automatico       = tramiteInmActual.Automatico;
                tram.Cancelado        = tramiteInmActual.Cancelado;
                tram.Completo         = tramiteInmActual.Completo;
                tram.Culminado        = tramiteInmActual.Culminado;
                tram.Torbeto          = tramiteInmActual.Torbeto;
                tram.Errado           = tramiteInmActual.Errado;
                tram.EstadoActual     = tramiteInmActual.EstadoActual;
                tram.EtapaTramite     = tramiteInmActual.EtapaTramite;
                tram.FechaDocSalida   = tramiteInmActual.FechaDocSalida;
                tram.FechaFin         = tramiteInmActual.FechaFin;
                tram.FechaHora        = tramiteInmActual.FechaHora;
                tram.FechaHoraReg     = tramiteInmActual.FechaHoraReg;
                tram.Gratuito         = tramiteInmActual.Gratuito;
                tram.IdAreaActual     = tramiteInmActual.IdAreaActual;
                tram.IdDepActual      = tramiteInmActual.IdDepActual;
                tram.IdDependencia    = tramiteInmActual.IdDependencia;
                tram.IdDepOrigen      = tramiteInmActual.IdDepOrigen;
                tram.IdDocGarante     = tramiteInmActual.IdDocGarante;
                tram.IdDocRepresentante = tramiteInmActual.IdDocRepresentante;
                tram.IdDocSalida      = tramiteInmActual.IdDocSalida;
                tram.IdEtapaActual    = tramiteInmActual.IdEtapaActual;
                tram.IdGarante        = tramiteInmActual.IdGarante;
                tram.IdMotivoCancelacion = tramiteInmActual.IdMotivoCancelacion;
                tram.IdMotivoTramite  = tramiteInmActual.IdMotivoTramite;
                tram.IdMovMigratorio  = tramiteInmActual.IdMovMigratorio;
                tram.IdOrganizacion   = tramiteInmActual.IdOrganizacion;
                tram.IdPersona        = tramiteInmActual.IdPersona;
                tram.IdRepresentante  = tramiteInmActual.IdRepresentante;
                tram.IdTipoTramite    = tramiteInmActual.IdTipoTramite;
                tram.IdTramiteActual  = tramiteInmActual.IdTramiteActual;
                tram.IdUltimaEtapa    = tramiteInmActual.IdUltimaEtapa;
                tram.IdUltimoEvento   = tramiteInmActual.IdUltimoEvento;
                tram.IdUltTipoEvento  = tramiteInmActual.IdUltTipoEvento;
                tram.IdUsrActual      = tramiteInmActual.IdUsrActual;
                tram.IdUsrDigita      = tramiteInmActual.IdUsrDigita;
                tram.Imagenes         = tramiteInmActual.Imagenes;
                tram.ImportadoProv    = tramiteInmActual.ImportadoProv;
                tram.NroDocGarante    = tramiteInmActual.NroDocGarante;
                tram.NroDocRepresentante = tramiteInmActual.NroDocRepresentante;
                tram.NroDocSalida     = tramiteInmActual.NroDocSalida;
                tram.NumeroTramite    = tramiteInmActual.NumeroTramite;
                tram.NumeroTramiteOrigen = tramiteInmActual.NumeroTramiteOrigen;
                tram.Observaciones    = tramiteInmActual.Observaciones;
                tram.Pagos            = tramiteInmActual.Pagos;
                tram.Retenido         = tramiteInmActual.Retenido;
                //Grabar PreImpresion a TramiteInm
                Globales.ServicioRemoto.TramiteInmPreImpresionCE(tram, Globales.DependenciaConfigurada);
                return true;
            }
            catch (Exception e)
            {
                SimException.LanzarError(e);
                return false;
            }
        }
        /// <summary>
        /// Runs the person checks in a fixed sequence and stops at the first failure with a message
        /// and false. If Beneficiario is null, every check is skipped and the result is true.
        /// Refugee or asylee status, chosen through ValidaRefugiadoAsilado, decides which of the
        /// two large blocks applies.
        /// </summary>
        bool ValidarPersona()
        {
            //Validaciones por calidad temporal y CTI
            if (Beneficiario != null)
            {

                // The calidad master is indexed by the person's IdCalidad. Calidad types "T" and
                // "N" are rejected before any remote call is made.
                if (Globales.CalidadMigratoriaMaestro[Beneficiario.IdCalidad].Tipo == "T" ||
                    Globales.CalidadMigratoriaMaestro[Beneficiario.IdCalidad].Tipo == "N")
                {
                    MessageBox.Show("La Persona con calidad migratoria " +
                        Globales.CalidadMigratoriaMaestro[Beneficiario.IdCalidad].DescripcionTipo +
                        " no puede realizar el trámite.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
                // This whole block applies only to people who are not refugees or asylees.
                if (ValidaRefugiadoAsilado() != true)
                {
                    MovMigra m;
                    // Only the most recent migratory movement is requested, so the later checks
                    // look at one record at most.
                    List<MovMigra> movMigrasRecientes = Globales.ServicioRemoto.MovMigraListarPorPersonaTop(Beneficiario.IdPersona, 1);
                    List<CarnetExtranjeria> lcre;
                        
                    if (movMigrasRecientes.Count != 0)
                    {
                        // Outside recarnetization, a person whose latest movement is of type "S"
                        // is rejected and must be regularised first.
                        if (ValidaReCarneTizacion() != true)
                        {
                            if (movMigrasRecientes.Count != 0)
                            {
                                m = movMigrasRecientes[0];//Obteniendo Ultimo Movimiento

                                if (m.Tipo == "S")
                                {
                                    MessageBox.Show("El último movimiento migratorio de la persona fue de salida, regularizar antes de continuar", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    return false;
                                }
                            }//Fin de if (movMigrasRecientes.Count != 0)
                        }
                        else//Si es Recarnetizacion y ya tiene MovMigra
                        {
                            if (ValidaReCarneTizacion() != true)
                            {
                                lcre = Globales.ServicioRemoto.CarnetExtranjeriaListarPorPersona(Beneficiario.IdPersona);
                            } 
                        }
                    }
                    else if (movMigrasRecientes.Count == 0)
                    {
                        if (ValidaReCarneTizacion() != true)
                        {
                            lcre = Globales.ServicioRemoto.CarnetExtranjeriaListarPorPersona(Beneficiario.IdPersona);
                            if (lcre.Count == 0)
                            {
                                if (Beneficiario.IdPaisNacionalidad == "ARN")
                                {
                                    // The constancia is looked up by the current procedure number.
                                    // The prompt appears only when none exists yet.
                                    ConstanciaMovMigra cmig = Globales.ServicioRemoto.ConstanciaMovMigraLeer(tramiteInmActual.NumeroTramite);
                                    if (cmig == null)
                                    {

                                     
                                        DialogResult result = MessageBox.Show("La Persona no registra movimientos Migratorios.\n¿Desea registrar los datos de la constancia del Archivo de la Nación ?", "Mensaje",
                                                MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                        // The DialogResult is compared through its name, so "Yes"
                                        // matches DialogResult.Yes.
                                        if (Convert.ToString(result) == "Yes")
                                        {
                                            FrmConstanciaMovMig frmConsMig = new FrmConstanciaMovMig(tramiteInmActual, rd);
                                            frmConsMig.ShowDialog();
                                        }

                                    }
                                }
                            }//if (lcre.Count ==0)
                        }//if(ValidaReCarneTizacion() != true)
                    }//else (movMigrasRecientes.Count == 0)
                    // This if has no braces. Its body is the whole if / else-if chain that
                    // follows, which runs only for non-refugees.
                    if (ValidaRefugiadoAsilado() != true)//Validar que no sea Asilado o Refugiado

                        if (ValidaReCarneTizacion() != true)//Validar que halla seleccionado ReCarnetizacion
                        {
                            // Outside recarnetization a previous procedure is mandatory, and it
                            // may not be in state "P".
                            if (v_TramPrevio == null)
                            {
                                MessageBox.Show("La persona no tiene un Trámite Previo Valido para Realizar la Inscripción", "Mensaje",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return false;
                            }
                            if (v_TramPrevio.EstadoActual == "P")
                            {
                                MessageBox.Show("El Trámite Previo Valido para realizar la Inscripción se encuentra Pendiente", "Mensaje",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return false;
                            }
                            CambioCalMig ccms;
                            int calAnt; //La calidad solicitada en el Cambio de Calidad previo
                            int calSol; //La calidad actual de la persona
                            long dPaso;	// Número de dias que median entre las fechas comparadas
                            // When the previous procedure was a calidad change, the calidad it
                            // requested (calAnt) is compared against the person's current calidad
                            // (calSol).
                            if (v_TramPrevio.IdTipoTramite == Convert.ToInt32(TipoTramiteIMN.CAM_CALMIG))
                            {

                                ccms = Globales.ServicioRemoto.CambioCalMigLeer(v_TramPrevio.NumeroTramite, false);
                                calAnt = ccms.IdCalSolicitada;

                                calSol = Beneficiario.IdCalidad;


                                // Because && binds tighter than ||, this reads as ((calAnt is 209
                                // or 69) and calSol is not 209) or (calAnt is 313 and calSol is
                                // not 313). For example, calAnt 69 with calSol 209 passes, while
                                // calAnt 69 with calSol 313 is rejected.
                                if ((calAnt == 209 || calAnt == 69) && calSol != 209 || calAnt == 313 && calSol != 313)
                                {
                                    MessageBox.Show("Verifique la calidad migratoria de la persona.","Mensaje"
                                    , MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return false;
                                    
                                }
                                else if (calSol == 209 && Globales.CalidadMigratoriaMaestro[calAnt].Tipo.ToString() != "I")
                                {
                                    MessageBox.Show("Verifique la calidad migratoria de la persona.", "Mensaje",
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return false;
                                }
                             }//if sobre Cambio de Calidad
                            // A previous visa request gets the same pair test, using the calidad
                            // requested in the visa.
                            if (v_TramPrevio.IdTipoTramite == Convert.ToInt32(TipoTramiteIMN.SOL_VISA))
                            {
                                Visa v;
                                v = Globales.ServicioRemoto.VisaLeer(v_TramPrevio.NumeroTramite, false);
                                int calS = v.IdCalSolicitada;
                                int calA = Beneficiario.IdCalidad;


                                if ((calS == 209 || calS == 69) && calA != 209 || calS == 313 && calA != 313)
                                {
                                    MessageBox.Show("Verifique la calidad migratoria de la persona.", "Mensaje", 
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return false;
                                }
                            }

                            #region
                            // The latest movement is fetched again. Day counts are taken only when
                            // it is an entry ("E"), and the way they are counted depends on the
                            // procedure motive.
                            List<MovMigra> movMigra = Globales.ServicioRemoto.MovMigraListarPorPersonaTop(Beneficiario.IdPersona, 1);
                            if (movMigra.Count > 0)
                            {
                                if (movMigra[0].Tipo == "E")
                                {
                                    DateTime fechaControlUltMov = movMigra[0].FechaControl;
                                    // For motive "L", counting starts from whichever is later, the
                                    // previous procedure's FechaFin or the control date of the
                                    // entry. When the two are equal, neither branch assigns dPaso.
                                    if (m_motivoTramite == "L")
                                    {
                                        if (Convert.ToDateTime(v_TramPrevio.FechaFin) < fechaControlUltMov)
                                        {
                                            // DateDiff by days is negative when the first date is
                                            // after the second, so the sign flip keeps the
                                            // magnitude. A start 10 days before the server date
                                            // gives 10, and one 10 days after gives -10, which
                                            // becomes 10.
                                            dPaso = DateAndTime.DateDiff(DateInterval.Day, fechaControlUltMov, Globales.ServicioRemoto.FechaActual());
                                            if (dPaso < 0)
                                            {
                                                dPaso *= -1;
                                            }
                                        }
                                        else if (Convert.ToDateTime(v_TramPrevio.FechaFin) > fechaControlUltMov)
                                            // la fecha de control de ultimo movimiento sea menor que la fecha fin
                                            // de caducidad del RD o CASO
                                        {
                                            dPaso = DateAndTime.DateDiff(DateInterval.Day, Convert.ToDateTime(v_TramPrevio.FechaFin), Globales.ServicioRemoto.FechaActual());
                                            if (dPaso < 0)
                                            {
                                                dPaso *= -1;
                                            }
                                        }
                                    }
                                    else if (m_motivoTramite == "C")
                                    {
                                        // For motive "C", counting starts from the approval date
                                        // that FechaAproRD returns for the previous procedure.
                                        dPaso = DateAndTime.DateDiff(DateInterval.Day, Convert.ToDateTime(FechaAproRD(v_TramPrevio)), Globales.ServicioRemoto.FechaActual());
                                        if (dPaso < 0)
                                        {
                                            dPaso *= -1;// Se cambio el signo para trabajarlo como positivo
                                        }
                                    }


                                }//Entro en el If que verifica que la Persona no este Saliente

                            }
                            else if (movMigra.Count == 0)
                            {
                                // With no movements at all, the card and "ARN" test is repeated,
                                // but here the answer decides the result. Yes opens the constancia
                                // form and returns true, No returns false, and an existing
                                // constancia returns true at once.
                                lcre = Globales.ServicioRemoto.CarnetExtranjeriaListarPorPersona(Beneficiario.IdPersona);
                                if (lcre.Count == 0)
                                {
                                    if (Beneficiario.IdPaisNacionalidad == "ARN")
                                    {
                                        ConstanciaMovMigra cmig = Globales.ServicioRemoto.ConstanciaMovMigraLeer(tramiteInmActual.NumeroTramite);
                                        if (cmig == null)
                                        {

                                            DialogResult result = MessageBox.Show("La Persona no registra movimientos Migratorios.\n¿Desea registrar los datos de la constancia del Archivo de la Nación ?", "Mensaje",
                                                    MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                            if (Convert.ToString(result) == "Yes")
                                            {
                                                FrmConstanciaMovMig frmConsMig = new FrmConstanciaMovMig(tramiteInmActual, rd);
                                                frmConsMig.ShowDialog();
                                                return true;
                                            }
                                            else
                                                return false;
                                        }
                                        else
                                            return true;
                                    }
                                }//if (lcre.Count ==0)
                            }//else (movMigra.Count == 0)
                            #endregion
                        }
                        else if (ValidaReCarneTizacion() && v_TramPrevio == null && Beneficiario.IdCalidad != 209 && Beneficiario.IdCalidad != 313)
                        {
                            if (!ProrogasAlDia())
                            {
                                MessageBox.Show("La persona no se encuentra al día en los pagos de Prorroga de Residencia", "Mensaje",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return false;
                            }
                            PagoTAEAlDia();
                        }//if (ValidaReCarneTizacion())
                }//if ValidaRefugiadoAsilado
                #region "Refugiado/Asilado"
                // Refugees and asylees skip the movement and previous-procedure checks. They face
                // only the same extension-payment rule when recarnetizing without a previous
                // procedure and not at calidad 209 or 313.
                if (ValidaRefugiadoAsilado() && ValidaReCarneTizacion() && v_TramPrevio == null && Beneficiario.IdCalidad != 209 && Beneficiario.IdCalidad != 313)
                {
                    if (!ProrogasAlDia())
                    {
                        MessageBox.Show("La persona no se encuentra al dia en los pagos de Prorroga de Residencia", "Mensaje",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                    PagoTAEAlDia();
                }
                #endregion
            }//Fin de IF sobre Persona
            // The method reaches this point when Beneficiario is null or every applicable rule
            // passed.
            return true;
        }
        /// <summary>
        /// Creando Metodo para Validar la Persona Exista en tablas Extranjero , Necesario para la Tabla Carnet Extrjeria
        /// </summary>
        bool ValidarPerSeaExt()
        {
            // The person must have an Extranjero record. When it is missing, the user is warned
            // and FrmExtranjero opens in modify mode for full data on the form's extranjero field.
            Extranjero extranjeroseaPersona = Globales.ServicioRemoto.ExtranjeroLeer(Beneficiario.IdPersona);
            if (extranjeroseaPersona == null)
            {
                MessageBox.Show("El Extranjero no tiene los datos actualizados", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                FrmExtranjero frmExtranjero = new FrmExtranjero(extranjero, EstadosForm.Modificar, TipoModificacion.DatosCompletos);
                frmExtranjero.ShowDialog();
                // The method returns false even after the editing dialog closes, so a caller has
                // to run the check again to continue.
                return false;
            }
            return true;
        }
        /// <summary>
        /// Refugees and asylees pass without any passport check. For everyone else, the stored
        /// UltimoPasaporte of the person and their latest passport documents decide the result.
        /// </summary>
        bool ValidarPasaporte(Persona persona)
        {
            #region
            bool pass = false;

            if (!ValidaRefugiadoAsilado())
            {
                // The person is read again from the service rather than taken from the argument. A
                // null result would throw on the UltimoPasaporte access, and this method does not
                // catch it.
                Persona per = new Persona();
                per = Globales.ServicioRemoto.PersonaLeer(persona.IdPersona);
                List<DocPersona> docs = Globales.ServicioRemoto.DocumentoPersonaListarUltimoPas(persona.IdPersona);
                // pass becomes true when at least one returned document is active. An empty list
                // leaves it false.
                foreach (DocPersona doc in docs)
                {
                    if (doc.Activo)
                    {
                        string numero = doc.Numero;
                        pass = true;
                    }
                }

                // Any non-empty UltimoPasaporte returns true before the active-document result
                // is used.
                if (!string.IsNullOrEmpty(per.UltimoPasaporte))
                {
                    return true;
                }
                // An empty UltimoPasaporte forces false even when an active document exists. Only
                // a null value lets the document scan decide; for example, null plus one active
                // document gives true.
                if (per.UltimoPasaporte == "")
                {
                    pass = false;
                    return pass;
                }
                else
                {
                    if (pass)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            return true;
            #endregion
        }

        /// <summary>
        /// Reports whether any of the person's cards has an annual-fee payment for the year of the
        /// server's current date.
        /// </summary>
        bool ValidaPagoTAE()
        {
            // The year is compared as text, so AnoPago must hold exactly the four-digit year
            // string for a match.
            string anio = Globales.ServicioRemoto.FechaActual().Year.ToString();

            bool paga = false;
            List<CarnetExtranjeria> carne = new List<CarnetExtranjeria>();
            List<PagoTasaAnual> pagoanual = new List<PagoTasaAnual>();
            // The lists created above are replaced by the remote results. A person with no cards
            // returns false without any payment lookup.
            carne = Globales.ServicioRemoto.CarnetExtranjeriaListarPorPersona(Beneficiario.IdPersona);
            // The payment lists of the person's cards are scanned until a payment for the
            // current year is found.
            foreach (CarnetExtranjeria cext in carne)
            {
                pagoanual = Globales.ServicioRemoto.PagoTasaAnualListarPorNroCarnet(cext.NumeroCarnet);
                // paga is reset on each non-matching payment but is never left true by one, so
                // after the loops it is true only when a match caused the break.
                foreach (PagoTasaAnual pagoTanual in pagoanual)
                {
                    if (anio == pagoTanual.AnoPago)
                    {
                        paga = true;
                        break;
                    }
                    else
                    {
                        paga = false;
                    }
                }
                // The outer loop stops at the first card that has a current-year payment.
                if (paga)
                {
                    break;
                }
            }
            return paga;
        }

        /// <summary>
        /// Decides whether Interpol data is required. It returns false for nationality "ARN", for
        /// anyone under 18 at the server's current date, for the listed calidades, and for
        /// calidades whose master sigla is "RCA"; otherwise it returns true.
        /// </summary>
        private bool PresentaInterpol()
        {
            bool msg = false;
            if (Beneficiario.IdPaisNacionalidad == "ARN")
            {
                msg = false;
                return msg;
            }
            // Unlike the expiry calculation, this age uses the full birth DateTime and the server
            // date rather than m_fechaActual.
            if (Funciones.CalcularEdad(Beneficiario.FechaNacimiento, Globales.ServicioRemoto.FechaActual()) < 18)
            {
                msg = false;
                return msg;
            }
            // Every calidad not listed here sets the result to true before the sigla test.
            switch (Beneficiario.IdCalidad)
            {
                case 189:
                case 215:
                case 216:
                case 217:
                case 218:
                case 219:
                case 220:
                case 221:
                case 222:
                case 223:
                case 224:
                case 225:
                case 239:
                case 312:
                case 294:
                case 295:
                case 275:
                case 276:
                case 277:
                case 278:
                    msg = false;
                    break;
                default:
                    msg = true;
                    break;
            }
            // The sigla test runs after the switch and can only turn true into false.
            string c = Globales.CalidadMigratoriaMaestro[Beneficiario.IdCalidad].Sigla;
            switch (c)
            {
                case "RCA":
                    msg = false;
                    break;
            }
            return msg;
        }
        /// <summary>
        /// Validates the Interpol number and date typed in the form. Certain calidad-change
        /// histories are exempt from this, and in those cases GraboInt is set. Each failure
        /// switches to the first tab and focuses the control at fault.
        /// </summary>
        bool ValidarInterpol()
        {
            try
            {
                if (v_TramPrevio != null)//Si el tramite previo es CC, se bsucan los datos
                {
                    // ccm2 is a form field, read here only when the previous procedure is a
                    // calidad change. Otherwise it keeps whatever value it already had, and that
                    // value is still tested below.
                    if (v_TramPrevio.IdTipoTramite == (int)TipoTramiteIMN.CAM_CALMIG)
                    {
                        ccm2 = Globales.ServicioRemoto.CambioCalMigLeer(v_TramPrevio.NumeroTramite, true);
                    }
                    if (ccm2 != null)
                    {
                        // Four anterior and solicitada pairs are exempt: 239 or 299 changed to 209
                        // or 313. The person's current calidad must also equal the requested one.
                        if ((ccm2.IdCalAnterior == 239
                          && ccm2.IdCalSolicitada == 209
                          && Beneficiario.IdCalidad == ccm2.IdCalSolicitada) ||
                          (ccm2.IdCalAnterior == 239
                          && ccm2.IdCalSolicitada == 313
                          && Beneficiario.IdCalidad == ccm2.IdCalSolicitada) ||
                          (ccm2.IdCalAnterior == 299
                          && ccm2.IdCalSolicitada == 313
                          && Beneficiario.IdCalidad == ccm2.IdCalSolicitada) ||
                          (ccm2.IdCalAnterior == 299
                          && ccm2.IdCalSolicitada == 209
                          && Beneficiario.IdCalidad == ccm2.IdCalSolicitada))
                        {
                            // GraboInt is set only on this exempt path, and the method returns
                            // before any Interpol field is checked.
                            GraboInt = true;
                            return true;
                        }
                    }
                }
                // The number is required, and whitespace alone counts as empty.
                if (ctlInterpol.Text.Trim() == "")
                {
                    MessageBox.Show("Ingresar numero de Interpol", "Atencion:", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    tabIRCE.SelectedIndex = 0;
                    ctlInterpol.Focus();
                    return false;
                }
                // The literal "  /  /" is treated as no date entered. The field is cleared before
                // focus returns to it.
                if (ctlFechaInterpol.Text == "  /  /")
                {
                    MessageBox.Show("Ingrese la Fecha de Interpol", "Fecha Incorrecta",
                                      MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    tabIRCE.SelectedIndex = 0;
                    ctlFechaInterpol.Text = "";
                    ctlFechaInterpol.Focus();
                    return false;
                }
                if (!Funciones.IsDateTime(ctlFechaInterpol.Text))
                {
                    MessageBox.Show("Ingresar Fecha de Interpol correctamente", "Atencion:", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    tabIRCE.SelectedIndex = 0;
                    ctlFechaInterpol.Focus();
                    return false;
                }
                // DateTime.Parse uses the current culture. Only the date part is compared with the
                // form's fechaActual, so any time on the current day is accepted.
                if (DateTime.Parse(ctlFechaInterpol.Text).Date > fechaActual)
                {
                    MessageBox.Show("Fecha del documento no puede ser mayor a la fecha actual",
                        "Fecha Incorrecta", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    tabIRCE.SelectedIndex = 0;
                    ctlFechaInterpol.Text = "";
                    ctlFechaInterpol.Focus();
                    return false;
                }
                long d;
                // For motive "L", the gap in months between the server date and the Interpol date
                // is computed and made positive.
                if (m_motivoTramite == "L")
                {
                    if (Funciones.IsDateTime(ctlFechaInterpol.Text))
                    {
                        // DateDiff by months counts calendar-month boundaries, so two dates one
                        // day apart across a month end give 1.
                        d = DateAndTime.DateDiff(DateInterval.Month, Globales.ServicioRemoto.FechaActual(), Convert.ToDateTime(ctlFechaInterpol.Text));
                        if (d < 0)
                        {
                            d *= -1;
                        }
                    }
                }
                // For motives "C" and "V", the month gap is computed only when a previous
                // procedure exists and its origin dependency is neither "25 " nor "65 ". These
                // codes include a trailing space and must match exactly.
                if (m_motivoTramite == "C")
                {
                    if (v_TramPrevio != null)
                    {
                        if (v_TramPrevio.IdDepOrigen != "25 " &&
                           v_TramPrevio.IdDepOrigen != "65 ")
                        {
                            if (Funciones.IsDateTime(ctlFechaInterpol.Text))
                            {
                                d = DateAndTime.DateDiff(DateInterval.Month, Globales.ServicioRemoto.FechaActual(), Convert.ToDateTime(ctlFechaInterpol.Text));
                                if (d < 0)
                                {
                                    d *= -1;
                                }
                            }
                        }
                    }
                }
                if (m_motivoTramite == "V")
                {
                    if (v_TramPrevio != null)
                    {
                        if (v_TramPrevio.IdDepOrigen != "25 " &&
                            v_TramPrevio.IdDepOrigen != "65 ")
                        {
                            if (Funciones.IsDateTime(ctlFechaInterpol.Text))
                            {
                                d = DateAndTime.DateDiff(DateInterval.Month, Globales.ServicioRemoto.FechaActual(), Convert.ToDateTime(ctlFechaInterpol.Text));
                                if (d < 0)
                                {
                                    d *= -1;
                                }
                            }
                        }
                    }
                }
                // The date text is tested once more before the method reports success.
                if (!Funciones.IsDateTime(ctlFechaInterpol.Text))
                {

                    MessageBox.Show("Ingresar Fecha Interpol", "Atencion:", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    tabIRCE.SelectedIndex = 0;
                    ctlFechaInterpol.Focus();
                    return false;
                }
            }
            catch (Exception e)
            { SimException.LanzarError(e); }

            return true;
        }
    }
}
