/*
 * Works out the start date shown in ctlFechaInicial for the current tramite, and its bool result
 * says whether a date source applied. CargarFechaInicial first splits on ValidaRefugiadoAsilado.
 * In the other case it reads the person's latest movement, foreigner record, RCE registration and
 * card through Globales.ServicioRemoto, then picks a base date from the card, the registration,
 * the movement or FechaAproRD of the previous tramite. Most paths step back from a residence
 * expiry by two years when RegFamPer is set and by one year otherwise. It reads form state such as
 * m_persona, v_TramPrevio, tramiteInmActual, m_motivoTramite, m_etapaActual, m_CambCalMigPer and
 * CCM, and stores the foreigner it reads in the shared extranjero field.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Media;
using System.Collections.Generic;

using DataTable = System.Data.DataTable;


using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Comun;

namespace Torbeto.Sim.Interfaz.Inm
{
	public partial class FrmCambioCalidadMigratoria : Form
	{
		/// <summary>
		///     <para> Permite Cargar la Fecha Inicial </para>
		/// </summary>
		private bool CargarFechaInicial()
		{
			bool flgResultado;
			List<MovMigra> li_MovMigra;
			InscripcionRce oInscripcionRce;
			CarnetExtranjeria m_CarnetExtranjeria;
			CambioCalMig m_CambioCalMig;
			CambioCalMig m_CambioCalMig2;
			CambioCalMig m_CambioCalMig3;
			DateTime FechaConsulta;
			List<MovMigra> liMovMigra;
			InscripcionRce InscripcionRce2;
			const string CADENA1 = "REGULAR RESIDENCIA.\nVERIFIQUE e INDIQUE.";
			const string CADENA2 = "convenio ARGENTINA.\nVERIFIQUE e INDIQUE.";
			const string CADENA3 = "acuerdo MERCOSUR.\nVERIFIQUE e INDIQUE.";

			try
			{
				if (!ValidaRefugiadoAsilado())
				{
					// Outside the refugee/asylee case, all the date logic below needs both the
					// person and the previous tramite; if either is missing, control goes to the
					// recarnetization branch or fails.
					if (m_persona != null && v_TramPrevio != null)
					{
						// Clearing first means any path below that assigns nothing leaves the
						// field blank, even where the method still returns true.
						ctlFechaInicial.Text = "";
						// Requested with a count of 1, and the branches below read only element 0.
						// An empty list makes that index throw, so control goes to the catch
						// block; only the L path taken without a card or registration checks Count
						// first.
						li_MovMigra = Globales.ServicioRemoto.MovMigraListarPorPersonaTop(m_persona.IdPersona, 1);

						// Stored in the shared extranjero field, which ValidaPersonaMSUR receives
						// further down.
						extranjero = Globales.ServicioRemoto.ExtranjeroLeer(m_persona.IdPersona);

						oInscripcionRce = Globales.ServicioRemoto.InscripcionRceLeer(tramiteInmActual.NumeroTramite, false);

						// Both reads use the current tramite's number, not v_TramPrevio's. The
						// card result decides the first split: card present, else registration
						// present, else the motive alone.
						m_CarnetExtranjeria = Globales.ServicioRemoto.CarnetExtranjeriaLeerPorNumeroTramite(tramiteInmActual.NumeroTramite);

						if (m_CarnetExtranjeria != null)
						{
							// A missing registration counts as one with neither the MERCOSUR
							// nor the regular-residence flag set.
							if (m_persona.IdPaisNacionalidad != "ARN" && (oInscripcionRce == null || (!oInscripcionRce.AcuerdoMSur && !oInscripcionRce.RegistroResidencia)))
							{
								// With a card but no expiry, each branch below falls back by
								// motive: L takes the latest movement's control date, C and V take
								// FechaAproRD of the previous tramite, and any other motive leaves
								// the field blank.
								if (RegFamPer == true)
								{
									if (m_CarnetExtranjeria.FechaVencRes != null)
									{
										// With the family flag set, the date steps back two years:
										// an expiry in year N gives the same day and month in year
										// N-2. AddYears moves a 29 February to 28 February when
										// the target year is not a leap year.
										ctlFechaInicial.Text = Convert.ToDateTime(m_CarnetExtranjeria.FechaVencRes).AddYears(-2).ToShortDateString();
									}
									else if (m_CarnetExtranjeria.FechaVencRes == null)
									{
										//Debido a que ya no se hace entradas por calidad renovecion, se hará vacio carné 
										if (m_motivoTramite == "L")
										{
											ctlFechaInicial.Text = li_MovMigra[0].FechaControl.ToShortDateString();
										}
										else if (m_motivoTramite == "C")
										{
											if (m_CarnetExtranjeria.FechaVencRes != null)
											{
												ctlFechaInicial.Text = Convert.ToDateTime(m_CarnetExtranjeria.FechaVencRes).AddYears(-2).ToShortDateString();
											}
											else if (m_CarnetExtranjeria.FechaVencRes == null)
											{
												ctlFechaInicial.Text = Convert.ToDateTime(FechaAproRD(v_TramPrevio)).ToShortDateString();
											}
										}
										else if (m_motivoTramite == "V")
										{
											if (m_CarnetExtranjeria.FechaVencRes != null)
											{
												ctlFechaInicial.Text = Convert.ToDateTime(m_CarnetExtranjeria.FechaVencRes).AddYears(-2).ToShortDateString();
											}
											else if (m_CarnetExtranjeria.FechaVencRes == null)
											{
												ctlFechaInicial.Text = Convert.ToDateTime(FechaAproRD(v_TramPrevio)).ToShortDateString();
											}
										}
									}
								}
								else if (RegFamPer == false)
								{
									// Without the family flag the card path steps back one year,
									// except for requested quality ids 301 and 313, which take
									// FechaAproRD of the previous tramite instead.
									if (m_CarnetExtranjeria.FechaVencRes != null)
									{
										// m_CambCalMigPer is null-checked in each half, so a null
										// record takes the one-year branch.
										if ((m_CambCalMigPer != null && m_CambCalMigPer.IdCalSolicitada == 301) || (m_CambCalMigPer != null && m_CambCalMigPer.IdCalSolicitada == 313))
										{
											ctlFechaInicial.Text = Convert.ToDateTime(FechaAproRD(v_TramPrevio)).ToShortDateString();
										}
										else
										{
											// Example: an expiry in year N gives the same day in
											// year N-1.
											ctlFechaInicial.Text = Convert.ToDateTime(m_CarnetExtranjeria.FechaVencRes).AddYears(-1).ToShortDateString();
										}
									}
									else if (m_CarnetExtranjeria.FechaVencRes == null)
									{
										if (m_motivoTramite == "L")
										{
											ctlFechaInicial.Text = li_MovMigra[0].FechaControl.ToShortDateString();
										}
										else if (m_motivoTramite == "C")
										{
											if (m_CarnetExtranjeria.FechaVencRes != null)
											{
												ctlFechaInicial.Text = Convert.ToDateTime(m_CarnetExtranjeria.FechaVencRes).AddYears(-1).ToShortDateString();
											}
											else if (m_CarnetExtranjeria.FechaVencRes == null)
											{
												ctlFechaInicial.Text = Convert.ToDateTime(FechaAproRD(v_TramPrevio)).ToShortDateString();
											}
											// This runs after the C assignment above, so for
											// quality 301 it writes the field again with the same
											// FechaAproRD value.
											if (m_CambCalMigPer != null && m_CambCalMigPer.IdCalSolicitada == 301)
											{
												ctlFechaInicial.Text = Convert.ToDateTime(FechaAproRD(v_TramPrevio)).ToShortDateString();
											}
										}
										else if (m_motivoTramite == "V")
										{
											if (m_CarnetExtranjeria.FechaVencRes != null)
											{
												ctlFechaInicial.Text = Convert.ToDateTime(m_CarnetExtranjeria.FechaVencRes).AddYears(-1).ToShortDateString();
											}
											else if (m_CarnetExtranjeria.FechaVencRes == null)
											{
												ctlFechaInicial.Text = Convert.ToDateTime(FechaAproRD(v_TramPrevio)).ToShortDateString();
											}
										}
									}
								}
							}

							// This test is independent of the one above, not an else. When both
							// hold, this block runs second and its assignments replace the earlier
							// ones.
							if (m_persona.IdPaisNacionalidad == "ARN" || ValidaPersonaMSUR(extranjero))
							{
								if (RegFamPer == true)
								{
									if (m_CarnetExtranjeria.FechaVencRes != null)
									{
										ctlFechaInicial.Text = Convert.ToDateTime(m_CarnetExtranjeria.FechaVencRes).AddYears(-2).ToShortDateString();
									}
									else if (m_CarnetExtranjeria.FechaVencRes == null)
									{
										//Debido a que ya no se hace entradas por calidad renovecion, se hará vacio carné 
										if (m_motivoTramite == "L")
										{
											ctlFechaInicial.Text = li_MovMigra[0].FechaControl.ToShortDateString();
										}
										else if (m_motivoTramite == "C")
										{
											if (m_CarnetExtranjeria.FechaVencRes != null)
											{
												ctlFechaInicial.Text = Convert.ToDateTime(m_CarnetExtranjeria.FechaVencRes).AddYears(-2).ToShortDateString();
											}
											else if (m_CarnetExtranjeria.FechaVencRes == null)
											{
												ctlFechaInicial.Text = Convert.ToDateTime(FechaAproRD(v_TramPrevio)).ToShortDateString();
											}
										}
										else if (m_motivoTramite == "V")
										{
											if (m_CarnetExtranjeria.FechaVencRes != null)
											{
												ctlFechaInicial.Text = Convert.ToDateTime(m_CarnetExtranjeria.FechaVencRes).AddYears(-2).ToShortDateString();
											}
											else if (m_CarnetExtranjeria.FechaVencRes == null)
											{
												ctlFechaInicial.Text = Convert.ToDateTime(FechaAproRD(v_TramPrevio)).ToShortDateString();
											}
										}
									}
								}
								else if (RegFamPer == false)
								{
									// Registrations flagged for the Argentine agreement or
									// MERCOSUR keep the two-year step even without the family
									// flag. A null registration skips to the next branch.
									if (oInscripcionRce != null && (oInscripcionRce.ConvenioArg || oInscripcionRce.AcuerdoMSur))
									{
										if (m_CarnetExtranjeria.FechaVencRes != null)
										{
											ctlFechaInicial.Text = Convert.ToDateTime(m_CarnetExtranjeria.FechaVencRes).AddYears(-2).ToShortDateString();
										}
										else if (m_CarnetExtranjeria.FechaVencRes == null)
										{
											//Debido a que ya no se hace entradas por calidad renovecion, se hará vacio carné 
											if (m_motivoTramite == "L")
											{
												ctlFechaInicial.Text = li_MovMigra[0].FechaControl.ToShortDateString();
											}
											else if (m_motivoTramite == "C")
											{
												if (m_CarnetExtranjeria.FechaVencRes != null)
												{
													ctlFechaInicial.Text = Convert.ToDateTime(m_CarnetExtranjeria.FechaVencRes).AddYears(-2).ToShortDateString();
												}
												else if (m_CarnetExtranjeria.FechaVencRes == null)
												{
													ctlFechaInicial.Text = Convert.ToDateTime(FechaAproRD(v_TramPrevio)).ToShortDateString();
												}
											}
											else if (m_motivoTramite == "V")
											{
												if (m_CarnetExtranjeria.FechaVencRes != null)
												{
													ctlFechaInicial.Text = Convert.ToDateTime(m_CarnetExtranjeria.FechaVencRes).AddYears(-2).ToShortDateString();
												}
												else if (m_CarnetExtranjeria.FechaVencRes == null)
												{
													ctlFechaInicial.Text = Convert.ToDateTime(FechaAproRD(v_TramPrevio)).ToShortDateString();
												}
											}
										}
									}
									else if (oInscripcionRce == null || !oInscripcionRce.ConvenioArg)
									{
										// Reached for a null registration or one with neither
										// flag. The rules match the non-ARN one-year path, except
										// that for motive C quality 313 is also mapped to
										// FechaAproRD.
										if (m_CarnetExtranjeria.FechaVencRes != null)
										{
											if ((m_CambCalMigPer != null && m_CambCalMigPer.IdCalSolicitada == 301) || (m_CambCalMigPer != null && m_CambCalMigPer.IdCalSolicitada == 313))
											{
												ctlFechaInicial.Text = Convert.ToDateTime(FechaAproRD(v_TramPrevio)).ToShortDateString();
											}
											else
											{
												ctlFechaInicial.Text = Convert.ToDateTime(m_CarnetExtranjeria.FechaVencRes).AddYears(-1).ToShortDateString();
											}
										}
										else if (m_CarnetExtranjeria.FechaVencRes == null)
										{
											if (m_motivoTramite == "L")
											{
												ctlFechaInicial.Text = li_MovMigra[0].FechaControl.ToShortDateString();
											}
											else if (m_motivoTramite == "C")
											{
												if (m_CarnetExtranjeria.FechaVencRes != null)
												{
													ctlFechaInicial.Text = Convert.ToDateTime(m_CarnetExtranjeria.FechaVencRes).AddYears(-1).ToShortDateString();
												}
												else if (m_CarnetExtranjeria.FechaVencRes == null)
												{
													ctlFechaInicial.Text = Convert.ToDateTime(FechaAproRD(v_TramPrevio)).ToShortDateString();
												}
												// The 301 and 313 overrides run after the C
												// assignment and both write FechaAproRD of the
												// previous tramite.
												if (m_CambCalMigPer != null && m_CambCalMigPer.IdCalSolicitada == 301)
												{
													ctlFechaInicial.Text = Convert.ToDateTime(FechaAproRD(v_TramPrevio)).ToShortDateString();
												}
												if (m_CambCalMigPer != null && m_CambCalMigPer.IdCalSolicitada == 313)
												{
													// PARA ARN ESP
													ctlFechaInicial.Text = Convert.ToDateTime(FechaAproRD(v_TramPrevio)).ToShortDateString();
												}
											}
											else if (m_motivoTramite == "V")
											{
												if (m_CarnetExtranjeria.FechaVencRes != null)
												{
													ctlFechaInicial.Text = Convert.ToDateTime(m_CarnetExtranjeria.FechaVencRes).AddYears(-1).ToShortDateString();
												}
												else if (m_CarnetExtranjeria.FechaVencRes == null)
												{
													ctlFechaInicial.Text = Convert.ToDateTime(FechaAproRD(v_TramPrevio)).ToShortDateString();
												}
											}
										}
									}
									else if (!oInscripcionRce.AcuerdoMSur)
									{
										if (m_CarnetExtranjeria.FechaVencRes != null)
										{
											if ((m_CambCalMigPer != null && m_CambCalMigPer.IdCalSolicitada == 301) || (m_CambCalMigPer != null && m_CambCalMigPer.IdCalSolicitada == 313))
											{
												ctlFechaInicial.Text = Convert.ToDateTime(FechaAproRD(v_TramPrevio)).ToShortDateString();
											}
											else
											{
												ctlFechaInicial.Text = Convert.ToDateTime(m_CarnetExtranjeria.FechaVencRes).AddYears(-1).ToShortDateString();
											}
										}
										else if (m_CarnetExtranjeria.FechaVencRes == null)
										{
											if (m_motivoTramite == "L")
											{
												ctlFechaInicial.Text = li_MovMigra[0].FechaControl.ToShortDateString();
											}
											else if (m_motivoTramite == "C")
											{
												if (m_CarnetExtranjeria.FechaVencRes != null)
												{
													ctlFechaInicial.Text = Convert.ToDateTime(m_CarnetExtranjeria.FechaVencRes).AddYears(-1).ToShortDateString();
												}
												else if (m_CarnetExtranjeria.FechaVencRes == null)
												{
													ctlFechaInicial.Text = Convert.ToDateTime(FechaAproRD(v_TramPrevio)).ToShortDateString();
												}
												if (m_CambCalMigPer != null && m_CambCalMigPer.IdCalSolicitada == 301)
												{
													ctlFechaInicial.Text = Convert.ToDateTime(FechaAproRD(v_TramPrevio)).ToShortDateString();
												}
												if (m_CambCalMigPer != null && m_CambCalMigPer.IdCalSolicitada == 313)
												{
													// PARA ARN ESP
													ctlFechaInicial.Text = Convert.ToDateTime(FechaAproRD(v_TramPrevio)).ToShortDateString();
												}
											}
											else if (m_motivoTramite == "V")
											{
												if (m_CarnetExtranjeria.FechaVencRes != null)
												{
													ctlFechaInicial.Text = Convert.ToDateTime(m_CarnetExtranjeria.FechaVencRes).AddYears(-1).ToShortDateString();
												}
												else if (m_CarnetExtranjeria.FechaVencRes == null)
												{
													ctlFechaInicial.Text = Convert.ToDateTime(FechaAproRD(v_TramPrevio)).ToShortDateString();
												}
											}
										}
									}
								}
							}
							// The card path reports success whatever was assigned, so a blank
							// field with a true result is possible when no inner branch matched.
							flgResultado = true;
						}
						else if (oInscripcionRce != null)
						{
							// Without a card the registration supplies the dates. The ARN and
							// non-ARN blocks below test opposite conditions, so only one of them
							// runs.
							if (m_persona.IdPaisNacionalidad != "ARN")
							{
								// In the stage whose id comes from the ID_ETAPA_AUTIMPRESION
								// parameter, with state I, the previous tramite's quality-change
								// record is read. At most one informational prompt is shown, for
								// the first flag set in the order MERCOSUR, Argentina, regular
								// residence. The prompt changes neither the date nor the result.
								if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_AUTIMPRESION"]) && m_etapaActual.Estado == "I")
								{
									m_CambioCalMig = Globales.ServicioRemoto.CambioCalMigLeer(v_TramPrevio.NumeroTramite, false);

									if (m_CambioCalMig != null)
									{
										if (m_CambioCalMig.AcuerdoMercoSur)
										{
											MessageBox.Show("Asigne si beneficiario del trámite se acogio al " + CADENA3, "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
										}
										else if (m_CambioCalMig.ConvenioArgentina)
										{
											MessageBox.Show("Asigne si beneficiario del trámite se acogio al " + CADENA2, "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
										}
										else if (m_CambioCalMig.RegularResidencia)
										{
											MessageBox.Show("Asigne si beneficiario del trámite se acogio a " + CADENA1, "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
										}
									}
								}
								// The registration's expiry is the base date: two years back with
								// RegFamPer, one year back without it.
								if (oInscripcionRce.FechaVencRes.HasValue)
								{
									if (RegFamPer)
									{
										ctlFechaInicial.Text = Convert.ToDateTime(oInscripcionRce.FechaVencRes).AddYears(-2).ToShortDateString();
									}
									else if(RegFamPer == false)
									{
										ctlFechaInicial.Text = Convert.ToDateTime(oInscripcionRce.FechaVencRes).AddYears(-1).ToShortDateString();
									}
									//=============PARA CALIDAD RENTISTA======================================
									if (m_CambCalMigPer != null && m_CambCalMigPer.IdCalSolicitada == 301)
									{
										// For requested quality 301 or 313 the registration's
										// FechaInicio replaces the expiry-based value, because
										// these checks run after the RegFamPer assignment.
										ctlFechaInicial.Text = oInscripcionRce.FechaInicio.ToShortDateString();
									}
									if (m_CambCalMigPer != null && m_CambCalMigPer.IdCalSolicitada == 313)
									{
										ctlFechaInicial.Text = oInscripcionRce.FechaInicio.ToShortDateString();
									}
								}
								else if (!oInscripcionRce.FechaVencRes.HasValue)
								{
									//Debido a que ya no se hace entradas por calidad renovecion, se hará vacio carné 
									if (m_motivoTramite == "L")
									{
										// With no expiry, motives L, C and V all take FechaInicio,
										// and any other motive leaves the field blank.
										ctlFechaInicial.Text = oInscripcionRce.FechaInicio.ToShortDateString();

									}
									else if (m_motivoTramite == "C")
									{
										ctlFechaInicial.Text = oInscripcionRce.FechaInicio.ToShortDateString();

									}
									else if (m_motivoTramite == "V")
									{
										ctlFechaInicial.Text = oInscripcionRce.FechaInicio.ToShortDateString();
									}
								}
							}

							if (m_persona.IdPaisNacionalidad == "ARN")
							{
								// Same stage check and prompt as in the non-ARN block, using its
								// own record variable.
								if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_AUTIMPRESION"]) && m_etapaActual.Estado == "I")
								{
									m_CambioCalMig2 = Globales.ServicioRemoto.CambioCalMigLeer(v_TramPrevio.NumeroTramite, false);

									if (m_CambioCalMig2 != null)
									{
										if (m_CambioCalMig2.AcuerdoMercoSur)
										{
											MessageBox.Show("Asigne si beneficiario del trámite se acogio al " + CADENA3, "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
										}
										else if (m_CambioCalMig2.ConvenioArgentina)
										{
											MessageBox.Show("Asigne si beneficiario del trámite se acogio al " + CADENA2, "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
										}
										else if (m_CambioCalMig2.RegularResidencia)
										{
											MessageBox.Show("Asigne si beneficiario del trámite se acogio a " + CADENA1, "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
										}
									}
								}
								// For ARN, the Argentine-agreement flag forces the two-year step
								// whatever RegFamPer holds, and the 301/313 overrides do not
								// apply.
								if (oInscripcionRce.ConvenioArg)
								{
									if (oInscripcionRce.FechaVencRes.HasValue)
									{
										ctlFechaInicial.Text = Convert.ToDateTime(oInscripcionRce.FechaVencRes).AddYears(-2).ToShortDateString();
									}
									else if (!oInscripcionRce.FechaVencRes.HasValue)
									{
										//Debido a que ya no se hace entradas por calidad renovecion, se hará vacio carné 

										if (m_motivoTramite == "L")
										{
											ctlFechaInicial.Text = oInscripcionRce.FechaInicio.ToShortDateString();
										}
										else if (m_motivoTramite == "C")
										{
											ctlFechaInicial.Text = oInscripcionRce.FechaInicio.ToShortDateString();
										}
										else if (m_motivoTramite == "V")
										{
											ctlFechaInicial.Text = oInscripcionRce.FechaInicio.ToShortDateString();
										}
									}
								}
								else if (!oInscripcionRce.ConvenioArg)
								{
									// Without that flag, ARN follows the same rules as the non-ARN
									// registration path.
									if (oInscripcionRce.FechaVencRes.HasValue)
									{
										if (RegFamPer)
										{
											ctlFechaInicial.Text = Convert.ToDateTime(oInscripcionRce.FechaVencRes).AddYears(-2).ToShortDateString();
										}
										if (!RegFamPer)
										{
											ctlFechaInicial.Text = Convert.ToDateTime(oInscripcionRce.FechaVencRes).AddYears(-1).ToShortDateString();
										}
										//=============PARA CALIDAD RENTISTA======================================
										if (m_CambCalMigPer != null && m_CambCalMigPer.IdCalSolicitada == 301)
										{
											ctlFechaInicial.Text = oInscripcionRce.FechaInicio.ToShortDateString();
										}

										if (m_CambCalMigPer != null && m_CambCalMigPer.IdCalSolicitada == 313)
										{
											// Cambio por ARN ESPECIAL
											ctlFechaInicial.Text = oInscripcionRce.FechaInicio.ToShortDateString();
										}
									}
									else if (!oInscripcionRce.FechaVencRes.HasValue)
									{
										//Debido a que ya no se hace entradas por calidad renovecion, se hará vacio carné 
										if (m_motivoTramite == "L")
										{
											ctlFechaInicial.Text = oInscripcionRce.FechaInicio.ToShortDateString();
										}
										else if (m_motivoTramite == "C")
										{
											ctlFechaInicial.Text = oInscripcionRce.FechaInicio.ToShortDateString();
										}
										else if (m_motivoTramite == "V")
										{
											ctlFechaInicial.Text = oInscripcionRce.FechaInicio.ToShortDateString();
										}
									}
								}
							}
							// Returns true even if no motive matched and the field stayed blank.
							flgResultado = true;
						}
						else if (m_motivoTramite == "L")
						{
							// With neither card nor registration the motive alone decides. For L
							// the latest movement must exist and be an entry (Tipo E).
							if (li_MovMigra != null)
							{
								if (li_MovMigra.Count > 0 && li_MovMigra[0].Tipo == "E")
								{
									ctlFechaInicial.Text = li_MovMigra[0].FechaControl.ToShortDateString();
									flgResultado = true;
								}
								else
								{
									// A latest movement that is not an entry, or an empty list,
									// leaves the cleared field empty and fails.
									flgResultado = false;
								}
							}
							else
							{
								ctlFechaInicial.Text = "";
								flgResultado = false;
							}
						}
						//D/ En caso se sepa que es cambio de categoria
						else if (m_motivoTramite == "C")
						{
							if (CCM != null)
							{
								// Requested quality ids 290 through 293 get no date; the field is
								// disabled instead and stays blank. A null CCM sets nothing but
								// still returns true below.
								if (CCM.IdCalSolicitada != 290 && CCM.IdCalSolicitada != 291 && CCM.IdCalSolicitada != 292 && CCM.IdCalSolicitada != 293)
								{
									ctlFechaInicial.Text = Convert.ToDateTime(FechaAproRD(v_TramPrevio)).ToShortDateString();
								}
								else
								{
									ctlFechaInicial.Enabled = false;
								}
							}

							// Same stage prompt as above, with the message texts written out in
							// full.
							if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_AUTIMPRESION"]) && m_etapaActual.Estado == "I")
							{
								m_CambioCalMig3 = Globales.ServicioRemoto.CambioCalMigLeer(v_TramPrevio.NumeroTramite, false);

								if (m_CambioCalMig3 != null)
								{
									if (m_CambioCalMig3.AcuerdoMercoSur)
									{
										MessageBox.Show("Asigne si beneficiario del trámite se acogio al acuerdo MERCOSUR.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
									}
									else if (m_CambioCalMig3.ConvenioArgentina)
									{
										MessageBox.Show("Asigne si beneficiario del trámite se acogio al convenio ARGENTINA.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
									}
									else if (m_CambioCalMig3.RegularResidencia)
									{
										MessageBox.Show("Asigne si beneficiario del trámite se acogio a REGULAR RESIDENCIA.\nVERIFIQUE e INDIQUE.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
									}
								}
							}
							flgResultado = true;
						}
						else if (m_motivoTramite == "V")
						{
							// In this branch motive V takes FechaAproRD of the previous tramite;
							// any motive not listed fails on the next else.
							ctlFechaInicial.Text = Convert.ToDateTime(FechaAproRD(v_TramPrevio)).ToShortDateString();
							flgResultado = true;
						}
						else
						{
							flgResultado = false;
						}
					}
					//D/ Si la fecha inicial se cargo por entrada y NO se conoce el motivo de tramite
					else if (m_persona != null && ValidaReCarneTizacion() && m_motivoTramite == "")
					{
						// Reached only when v_TramPrevio is null, since m_persona is checked again
						// here. The recarnetization start date is preferred, with the foreigner's
						// FechaInicial as the fallback.
						extranjero = Globales.ServicioRemoto.ExtranjeroLeer(m_persona.IdPersona);
						// The value read on the next line comes from a second call to
						// FecIniRCarnTiz.
						if (FecIniRCarnTiz().HasValue)
						{
							ctlFechaInicial.Text = Convert.ToDateTime(FecIniRCarnTiz()).ToShortDateString();
							flgResultado = true;
						}
						else
						{
							ctlFechaInicial.Text = Convert.ToDateTime(extranjero.FechaInicial).ToShortDateString();
							flgResultado = true;
						}
					}
					else
					{
						// Fails without touching the field, which was not cleared on this path.
						flgResultado = false;
					}
				}
				//D/ Refugiado y asilado
				else if (ValidaRefugiadoAsilado() && m_persona != null)
				{
					{
						// The parameter is trimmed and converted; a value Convert.ToDateTime
						// cannot parse throws and goes to the catch block.
						FechaConsulta = Convert.ToDateTime(Globales.ParametroMaestro["FECHA_INI_VALIDA_ENT_VEN"].Trim());
						liMovMigra = new List<MovMigra>();

						// The entry search applies only to RCE-registration tramites for
						// nationality VEN whose current quality has sigla HUM and for which
						// VerificaExistenciaPersonaHumanitaria returns false. All other cases go
						// straight to the registration checks.
						if (tramiteInmActual.IdTipoTramite == (int)TipoTramiteIMN.INS_RCE)
						{
							//Buscar si tiene Entrada
							if (m_persona.IdPaisNacionalidad == "VEN")
							{
								if (Globales.ServicioRemoto.CalidadMigratoriaLeer(m_persona.IdCalidad).Sigla == "HUM")
								{
									if (VerificaExistenciaPersonaHumanitaria(m_persona.IdPersona) == false)
									{
										// Lists movements from the configured start date up to
										// now. The field is disabled before the search, so it
										// stays disabled even when no date is found.
										liMovMigra = Globales.ServicioRemoto.MovMigraListarEntreFechaPersona(FechaConsulta, DateTime.Now, m_persona.IdPersona);
										ctlFechaInicial.Enabled = false;
										if (liMovMigra != null)
										{
											if (liMovMigra.Count > 0)
											{
												// Sorts by control date, ascending, so the loop
												// below picks the earliest entry in the window; of
												// two entries, the earlier one is used.
												liMovMigra.Sort((MovMigra p, MovMigra q) => {
													return DateTime.Compare(p.FechaControl, q.FechaControl);
												}
												);
												foreach (MovMigra li_MovMigrai in liMovMigra)
												{
													if (li_MovMigrai.Tipo == "E")
													{
														ctlFechaInicial.Text = li_MovMigrai.FechaControl.ToShortDateString();
														ctlFechaInicial.Enabled = false;
														//D /No se esta validando el maximo dias de estadia permitido
														flgResultado = true;
														// Returns at the first entry found. A non-empty list
														// with no entry leaves the loop and continues to the
														// registration checks.
														return flgResultado;
													}
												}
											}
											else
											{
												// An empty result stops here with a message and
												// false, as a null result does below.
												MessageBox.Show("La persona seleccionada no tiene entrada con visa humanitaria dentro de la fecha establecida.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
												flgResultado = false;
												return flgResultado;
											}
										}
										else
										{
											MessageBox.Show("La persona seleccionada no tiene entrada con visa humanitaria dentro de la fecha establecida.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
											flgResultado = false;
											return flgResultado;
										}
									}
								}
							}
						}

						InscripcionRce2 = Globales.ServicioRemoto.InscripcionRceLeer(tramiteInmActual.NumeroTramite, false);

						// Outside recarnetization, a registration fixes the date to its
						// FechaOficio. Without a FechaOficio the method fails instead of trying
						// other sources.
						if (InscripcionRce2 != null && !ValidaReCarneTizacion())
						{
							//D/ Si tiene exp Rce
							if (InscripcionRce2.FechaOficio.HasValue)
							{
								ctlFechaInicial.Text = Convert.ToDateTime(InscripcionRce2.FechaOficio).ToShortDateString();
								flgResultado = true;
								return flgResultado;
							}
							else
							{
								flgResultado = false;
								return flgResultado;
							}
						}

						// For recarnetization with no known motive, the sources are tried in
						// order: registration expiry minus one year, then FecIniRCarnTiz, then the
						// foreigner's FechaInicial.
						if (ValidaReCarneTizacion())
						{
							if (m_motivoTramite == "" || m_motivoTramite == null)
							{
								// Refreshes the shared extranjero field, which the last fallback
								// reads.
								extranjero = Globales.ServicioRemoto.ExtranjeroLeer(m_persona.IdPersona);
								if (InscripcionRce2 != null && InscripcionRce2.FechaVencRes.HasValue)
								{
									// A registration without an expiry date falls through to the
									// other date sources below.
									ctlFechaInicial.Text = Convert.ToDateTime(InscripcionRce2.FechaVencRes).AddYears(-1).ToShortDateString();
									flgResultado = true;
									return flgResultado;
								}

								if (FecIniRCarnTiz().HasValue)
								{
									ctlFechaInicial.Text = Convert.ToDateTime(FecIniRCarnTiz()).ToShortDateString();
									flgResultado = true;
									return flgResultado;
								}
								else
								{
									ctlFechaInicial.Text = Convert.ToDateTime(extranjero.FechaInicial).ToShortDateString();
									flgResultado = true;
									return flgResultado;
								}
							}
						}

						// Recarnetization with a known motive, or a case with neither a
						// registration nor recarnetization, ends here as a failure.
						flgResultado = false;
						return flgResultado;
					}
				}
				else
				{
					// Reached when the second ValidaRefugiadoAsilado call returns false or
					// m_persona is null.
					flgResultado = false;
				}

				return flgResultado;
			}
			catch (Exception ex)
			{
				// Any exception from the service calls, the indexing or the conversions is passed
				// to SimException.LanzarError. If that returns, the method reports false, and the
				// field keeps whatever was assigned before the failure.
				SimException.LanzarError(ex);
				flgResultado = false;

				return flgResultado;

			}
		}
	}
}
