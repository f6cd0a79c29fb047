/*
 * Decides whether an earlier rule applies to the current procedure's person and records a
 * residence-extension ("prórroga") for the procedure shown on the form. ConsultaFechaCambReglaPRR
 * uses the person's foreign-resident card and the last approved procedures of three types, each
 * dated against FechaCambReglaPRR. GrabarProrroga checks the operator's permission and calls
 * validaAnioProrroga to reject an expiry date already used in another procedure. It then bounds
 * the date typed in ctlFechaProrroga against the current expiry and creates or updates the
 * extension through the remote service. Both methods also fill form fields (m_Persona,
 * v_carnetExtranjeria, m_prorroga, lblnumpro) that other parts of the form read.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Drawing.Printing;
using System.Drawing.Text;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Entidad;
using System.Runtime.InteropServices;
using Microsoft.Office.Interop.Word;

using Microsoft.Win32;
using Microsoft.Office.Interop.Excel;
using DataTable = System.Data.DataTable;
using DataRow = System.Data.DataRow;
using Application = Microsoft.Office.Interop.Excel.Application;
using Gma.QrCodeNet.Encoding;
using DV1Generator;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;


namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmCedulaNotificacion : Form
    {
        //PRR 0305
        private bool ConsultaFechaCambReglaPRR()
        {
            // Starts false and can only be raised to true, so the result is true if any one of the
            // date patterns below matches; a person who has a card always gets false.
            bool CambReglaPRR;
            // Loads the person and card afresh and keeps the card in v_carnetExtranjeria, so
            // calling this also refreshes those form fields.
            m_Persona = Globales.ServicioRemoto.PersonaLeer(tramiteInmActual.IdPersona);
            CarnetExtranjeria carnetExtranjeria = Globales.ServicioRemoto.CarnetExtranjeriaLeer(m_Persona.IdPersona);
            v_carnetExtranjeria = carnetExtranjeria;

            CambReglaPRR = false;

            // The procedure history is read only for people without a card; with a card none of
            // the patterns is checked.
            if (carnetExtranjeria == null)
            {
                // Each call returns the last approved procedure of one type; every pattern below
                // reads [0] only after that list's Count is checked as 1, so a list of two or more
                // matches no pattern.
                m_listatramitePrevio = Globales.ServicioRemoto.TramiteInmLeerElUltimoAprobado(m_Persona.IdPersona, 55); 
                m_listatramitePrevio2 = Globales.ServicioRemoto.TramiteInmLeerElUltimoAprobado(m_Persona.IdPersona, 57);
                m_listatramitePrevio3 = Globales.ServicioRemoto.TramiteInmLeerElUltimoAprobado(m_Persona.IdPersona, 58);
                // Only the first type exists, and it is on or before the cutoff.
                if (m_listatramitePrevio.Count == 1 && m_listatramitePrevio2.Count == 0 && m_listatramitePrevio3.Count == 0 && m_listatramitePrevio[0].FechaHora <= FechaCambReglaPRR)
                {
                    CambReglaPRR = true;
                }
                // The first and third types exist, both on or before the cutoff, and the second
                // type does not.
                if (m_listatramitePrevio.Count == 1 && m_listatramitePrevio2.Count == 0 && m_listatramitePrevio3.Count == 1 && m_listatramitePrevio[0].FechaHora <= FechaCambReglaPRR && m_listatramitePrevio3[0].FechaHora <= FechaCambReglaPRR)
                {
                    CambReglaPRR = true;
                }
                if (m_listatramitePrevio.Count == 1 && m_listatramitePrevio2.Count == 1 && m_listatramitePrevio3.Count == 1)
                {
                    // All three exist: true if the first or the third is on or before the cutoff
                    // while the second falls after it.
                    if ((m_listatramitePrevio[0].FechaHora <= FechaCambReglaPRR && m_listatramitePrevio2[0].FechaHora > FechaCambReglaPRR) || (m_listatramitePrevio3[0].FechaHora <= FechaCambReglaPRR && m_listatramitePrevio2[0].FechaHora > FechaCambReglaPRR))
                    {
                        CambReglaPRR = true;
                    }
                }
                // Only the third type exists, and it is on or before the cutoff.
                if (m_listatramitePrevio.Count == 0 && m_listatramitePrevio2.Count == 0 && m_listatramitePrevio3.Count == 1 && m_listatramitePrevio3[0].FechaHora <= FechaCambReglaPRR)
                {
                    CambReglaPRR = true;
                }
                // Second and third exist without the first: the third must be on or before the
                // cutoff and not later than the second.
                if (m_listatramitePrevio.Count == 0 && m_listatramitePrevio2.Count == 1 && m_listatramitePrevio3.Count == 1 && m_listatramitePrevio3[0].FechaHora <= FechaCambReglaPRR && m_listatramitePrevio3[0].FechaHora <= m_listatramitePrevio2[0].FechaHora)
                {
                    CambReglaPRR = true;
                }
                // First and second exist without the third: the first must be on or before the
                // cutoff and not later than the second.
                if (m_listatramitePrevio.Count == 1 && m_listatramitePrevio2.Count == 1 && m_listatramitePrevio3.Count == 0 && m_listatramitePrevio[0].FechaHora <= FechaCambReglaPRR && m_listatramitePrevio[0].FechaHora <= m_listatramitePrevio2[0].FechaHora)
                {
                    CambReglaPRR = true;
                }
            }
            else
            {
                CambReglaPRR = false;
            }
            return CambReglaPRR;
        }

        

        //PROC_PRORROGA
        private bool GrabarProrroga()
        {
            // Returns true only after a register or modify call; a missing permission, an unknown
            // procedure number or a rejected date leaves false.
            bool retorno = false;
            #region "***************************** UPDATEA INFORMACION DE LA PRORROGA*******************************************"
            
            if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "APROBAR_ETAPA_REG_PRORRO", true, true))
            {
                
                // The procedure is looked up by the number shown in lblNumeroTramite, so that
                // label must be filled before saving.
                TramiteInm tramiteInm = Globales.ServicioRemoto.TramiteInmLeer(lblNumeroTramite.Text, false);
                if (tramiteInm != null)
                {
                    Persona persona1 = Globales.ServicioRemoto.PersonaLeer(tramiteInm.IdPersona);
                    // Stops before any date checks when the entered date already belongs to
                    // another procedure of this person; validaAnioProrroga has already shown the
                    // message.
                    if (!validaAnioProrroga(tramiteInm.IdPersona)) 
                    {
                        return retorno;
                    }
                    CarnetExtranjeria carnetExtranjeria = Globales.ServicioRemoto.CarnetExtranjeriaLeer(tramiteInm.IdPersona);
                    DateTime FechaVencimiento;
                    // Without a card, the entered date is its own baseline, so diasTotales is 0
                    // and the one-year cap is measured from the new date itself.
                    if (carnetExtranjeria == null)
                    {
                        FechaVencimiento = Convert.ToDateTime(ctlFechaProrroga.Text);
                    }
                    else
                    {
                        FechaVencimiento = Convert.ToDateTime(carnetExtranjeria.FechaVencRes);
                    }
                    // Convert.ToDateTime parses with the current culture and throws on text it
                    // cannot read.
                    DateTime FechaNuevaVencIng = Convert.ToDateTime(ctlFechaProrroga.Text);
                    TimeSpan difFechaVenc = FechaNuevaVencIng.Subtract(FechaVencimiento);
                    // Dias for the extension is the gap from the current expiry to the new one; a
                    // new date 90 days after the card's FechaVencRes stores 90.
                    int diasTotales = Convert.ToInt32(difFechaVenc.TotalDays);

                    DateTime FechaMaxPermitida;
                    FechaMaxPermitida = FechaVencimiento.AddYears(1);
                    // Only persons with IdCalidad 301 must move the date forward. Without a card
                    // this check always fails for them, because the new date equals the baseline.
                    if (persona1.IdCalidad == 301 && (FechaNuevaVencIng <= FechaVencimiento))
                    {
                        MessageBox.Show("La fecha de la Prórroga No puede ser menor o igual a la Actual Fecha de Caducidad", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        ctlFechaProrroga.Focus();
                        return retorno;
                    }
                    else
                    {
                        // The one-year cap applies to every person who got past the check above;
                        // with a current expiry of the 10th of a month, the 10th of that month
                        // next year passes and the 11th is rejected.
                        if (FechaNuevaVencIng > FechaMaxPermitida)
                        {
                            MessageBox.Show("La fecha de la Prórroga No puede Pasarse más de un año de la Actual Fecha de Vencimiento", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            ctlFechaProrroga.Focus();
                            return retorno;
                        }
                        else
                        {
                            // An existing extension for this procedure decides between registering
                            // a new record and modifying the old one.
                            m_prorroga = Globales.ServicioRemoto.ProrrogaLeer(tramiteInm.NumeroTramite, true);
                            Prorroga prorroga = new Prorroga();
                            if (m_prorroga == null)
                            {
                                prorroga.FechaVencimiento = FechaNuevaVencIng;
                                
    
                                prorroga.IdDocumento = "CEE";
                                if (carnetExtranjeria == null)
                                {
                                    prorroga.NumeroDoc = "";
                                }
                                else
                                {
                                    prorroga.NumeroDoc = carnetExtranjeria.NumeroCarnet;
                                }
                                prorroga.NumeroTramite = tramiteInm.NumeroTramite;
                                prorroga.Tipo = "R";
                                // The extension number is derived only here: prior extensions are
                                // counted for the person's latest migratory movement and one is
                                // added, and the result is also shown in lblnumpro.
                                m_movmigraLista = Globales.ServicioRemoto.MovMigraListarPorPersonaTop(tramiteInm.IdPersona, 1);
                                if (m_movmigraLista != null)
                                {
                                    if (m_movmigraLista.Count > 0)
                                    {
                                        int prorrogas = CargarProrrogas(tramiteInm.IdPersona, m_movmigraLista[0].IdMovMigratorio);
                                        prorrogas = prorrogas + 1;
                                        lblnumpro.Text = Convert.ToString(prorrogas);
                                    }
                                }
                                // If no movement was found, lblnumpro keeps whatever it already
                                // showed, and an empty label falls back to number 1.
                                if (lblnumpro.Text != "")
                                {
                                    prorroga.Numero = Convert.ToInt32(lblnumpro.Text);
                                }
                                else
                                {
                                    prorroga.Numero = 1;
                                }
                                prorroga.Dias = diasTotales;
                                prorroga.NumeroTam = "";
                                prorroga.Estado = true;



                                // Returns at once so that the modify path below runs only when a
                                // record already exists.
                                Globales.ServicioRemoto.ProrrogaRegistrar(prorroga);
                                retorno = true;
                                return retorno;
                            }
                            //GRABAR MODIFICAR
                            #region carnetextranjeria
                            prorroga.FechaVencimiento = FechaNuevaVencIng;



                            prorroga.IdDocumento = "CEE";
                            if (carnetExtranjeria == null)
                            {
                                prorroga.NumeroDoc = "";
                            }
                            else
                            {
                                prorroga.NumeroDoc = carnetExtranjeria.NumeroCarnet;
                            }
                            prorroga.NumeroTramite = tramiteInm.NumeroTramite;
                            prorroga.Tipo = "R";
                            // The modify path does not recount extensions; it keeps the number
                            // already shown in lblnumpro.
                            if (lblnumpro.Text != "")
                            {
                                prorroga.Numero = Convert.ToInt32(lblnumpro.Text);
                            }
                            else
                            {
                                prorroga.Numero = 1;
                            }
                            prorroga.Dias = diasTotales;
                            prorroga.NumeroTam = "";
                            prorroga.Estado = true;


                            // The old record m_prorroga is passed alongside the rebuilt one, so
                            // the service receives both the previous and the new values.
                            Globales.ServicioRemoto.ProrrogaModificar(prorroga, m_prorroga);
                            retorno = true;
                            #endregion
                        }
                    }
                }
            }

            #endregion
            return retorno;
        }

        //Funcion para validar 
        private bool validaAnioProrroga(Guid IdPersona)
        {
            // Any conflicting record yields false; otherwise, including with an empty list, the
            // result is true.
            bool valida = false;
            List<Prorroga> prorrogaLista = Globales.ServicioRemoto.ProrrogaListarRegPorPersona(IdPersona);
            if (prorrogaLista.Count > 0)
            {
                foreach (Prorroga prorroga in prorrogaLista)
                {

                    // A clash needs the exact same DateTime as the parsed entry and a different
                    // procedure number, so re-saving the same procedure with its own date is
                    // allowed.
                    if (prorroga.FechaVencimiento == Convert.ToDateTime(ctlFechaProrroga.Text) && prorroga.NumeroTramite != lblNumeroTramite.Text)
                    {
                        valida = false;
                        MessageBox.Show("La persona ya registra la fecha de prórroga " + prorroga.FechaVencimiento.ToShortDateString() + " en el trámite " + prorroga.NumeroTramite + ".VERIFICAR ESTADO DEL TRÁMITE.\nNo se registro la prórroga.", "Atención;", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        // Leaving the loop at the first clash keeps valida false and shows the
                        // message only once; without the break a later non-matching record would
                        // reset it to true.
                        break;
                    }
                    else 
                    {
                        valida = true;
                    }
                    
                }

            }

            // With no prior extensions the loop never runs, so the result has to be set to true
            // here.
            if (prorrogaLista.Count == 0)
            {
                valida = true;
            }
            return valida;
        }
    }
}
