/*
 * Keeps the foreign-registration record of the current procedure in step with four checkboxes on
 * the form, and checks that certain migratory qualities have an organization. Each checkbox
 * handler reads the record by tramiteInmActual.NumeroTramite, builds a new InscripcionRce that
 * copies the stored fields, sets its own flag from the checkbox and writes it back through
 * Globales.ServicioRemoto. Three of the handlers also recompute FechaVencRes from m_motivoTramite
 * and the beneficiary's quality. Those three then read the record again after saving and copy its
 * stored expiry to the person's stay expiry. ValidarOrganizacion replaces the shared
 * tramiteInmActual with a fresh read, so later handlers see the reloaded procedure.
 */
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using System;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Torbeto.Sim.Interfaz.Inm
{
	internal partial class FrmExpedicionCE : Form
	{
		/// <summary>
		/// Returns true when the beneficiary's quality needs no organization or the reloaded
		/// procedure has IdOrganizacion set. Returns false, after warning the user, when one of the
		/// five listed acronyms has no organization.
		/// </summary>
		private bool ValidarOrganizacion()
		{
			bool result = false;
			// Reloads the procedure before checking, so an organization saved since the form last
			// read it counts. This also overwrites the shared tramiteInmActual field that the
			// other handlers use.
			tramiteInmActual = Globales.ServicioRemoto.TramiteInmLeer(tramiteInmActual.NumeroTramite, especial: false);
			// The quality id is mapped to its acronym through the master table, and the five cases
			// below share identical logic.
			switch (Globales.CalidadMigratoriaMaestro[Beneficiario.IdCalidad].Sigla)
			{
			case "IIA":
				// A missing organization warns and yields false. When one is present, the second
				// check is reached and sets true.
				if (!tramiteInmActual.IdOrganizacion.HasValue)
				{
					MessageBox.Show("Es necesario registrar una entidad", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					result = false;
					break;
				}
				if (tramiteInmActual.IdOrganizacion.HasValue)
				{
					result = true;
				}
				break;
			case "WRA":
				if (!tramiteInmActual.IdOrganizacion.HasValue)
				{
					MessageBox.Show("Es necesario registrar una entidad", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					result = false;
					break;
				}
				if (tramiteInmActual.IdOrganizacion.HasValue)
				{
					result = true;
				}
				break;
			case "ESA":
				if (!tramiteInmActual.IdOrganizacion.HasValue)
				{
					MessageBox.Show("Es necesario registrar una entidad", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					result = false;
					break;
				}
				if (tramiteInmActual.IdOrganizacion.HasValue)
				{
					result = true;
				}
				break;
			case "RCA":
				if (!tramiteInmActual.IdOrganizacion.HasValue)
				{
					MessageBox.Show("Es necesario registrar una entidad", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					result = false;
					break;
				}
				if (tramiteInmActual.IdOrganizacion.HasValue)
				{
					result = true;
				}
				break;
			case "RNA":
				if (!tramiteInmActual.IdOrganizacion.HasValue)
				{
					MessageBox.Show("Es necesario registrar una entidad", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					result = false;
					break;
				}
				if (tramiteInmActual.IdOrganizacion.HasValue)
				{
					result = true;
				}
				break;
			// Any other acronym passes without needing an organization.
			default:
				result = true;
				break;
			}
			return result;
		}

		/// <summary>
		/// Saves chkAutTrabajar into the record's ProhTrab flag: checked writes true and unchecked
		/// writes false. Every other field, FechaVencRes included, is carried over from the stored
		/// record, and the stay expiry is not touched.
		/// </summary>
		private void NoAutTrabajar()
		{
			try
			{
				if (tramiteInmActual != null)
				{
					// ValidaFamDepNoAutTrabajar can veto the change. Returning here writes
					// nothing, and this method does not reset the checkbox itself.
					if (!ValidaFamDepNoAutTrabajar())
					{
						return;
					}
					if (chkAutTrabajar.Checked)
					{
						// A new entity is filled field by field rather than the read one being
						// edited, so only the fields listed here reach InscripcionRceModificar.
						InscripcionRce inscripcionRce = new InscripcionRce();
						InscripcionRce inscripcionRce2 = Globales.ServicioRemoto.InscripcionRceLeer(tramiteInmActual.NumeroTramite, especial: false);
						// Nothing is written when no record exists for this procedure number, and
						// the checkbox keeps the user's state.
						if (inscripcionRce2 != null)
						{
							inscripcionRce.IdInscripcion = inscripcionRce2.IdInscripcion;
							inscripcionRce.FechaInicio = inscripcionRce2.FechaInicio;
							inscripcionRce.TipoInicio = inscripcionRce2.TipoInicio;
							inscripcionRce.FechaVencRes = inscripcionRce2.FechaVencRes;
							inscripcionRce.NroCarnetAnterior = inscripcionRce2.NroCarnetAnterior;
							inscripcionRce.Exonerado = inscripcionRce2.Exonerado;
							inscripcionRce.ProhTrab = true;
							inscripcionRce.ConvenioArg = inscripcionRce2.ConvenioArg;
							inscripcionRce.AcuerdoMSur = inscripcionRce2.AcuerdoMSur;
							inscripcionRce.RegistroResidencia = inscripcionRce2.RegistroResidencia;
							Globales.ServicioRemoto.InscripcionRceModificar(inscripcionRce);
						}
					}
					else if (!chkAutTrabajar.Checked)
					{
						InscripcionRce inscripcionRce3 = new InscripcionRce();
						InscripcionRce inscripcionRce4 = Globales.ServicioRemoto.InscripcionRceLeer(tramiteInmActual.NumeroTramite, especial: false);
						if (inscripcionRce4 != null)
						{
							inscripcionRce3.IdInscripcion = inscripcionRce4.IdInscripcion;
							inscripcionRce3.FechaInicio = inscripcionRce4.FechaInicio;
							inscripcionRce3.TipoInicio = inscripcionRce4.TipoInicio;
							inscripcionRce3.FechaVencRes = inscripcionRce4.FechaVencRes;
							inscripcionRce3.NroCarnetAnterior = inscripcionRce4.NroCarnetAnterior;
							inscripcionRce3.Exonerado = inscripcionRce4.Exonerado;
							inscripcionRce3.ProhTrab = false;
							inscripcionRce3.ConvenioArg = inscripcionRce4.ConvenioArg;
							inscripcionRce3.AcuerdoMSur = inscripcionRce4.AcuerdoMSur;
							inscripcionRce3.RegistroResidencia = inscripcionRce4.RegistroResidencia;
							Globales.ServicioRemoto.InscripcionRceModificar(inscripcionRce3);
						}
					}
				}
				else
				{
					// Without a loaded procedure there is nothing to update, so the user is told
					// and the checkbox is cleared.
					MessageBox.Show("No existe un Trámite ingresado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					chkAutTrabajar.Checked = false;
				}
			}
			catch (Exception ex)
			{
				// Failures from the remote service calls are handed to SimException.LanzarError.
				SimException.LanzarError(ex);
			}
		}

		/// <summary>
		/// Stores chkConvenioArg in the record's ConvenioArg flag and recomputes the residence
		/// expiry. The new expiry is two years from the base date when the box is checked, one year
		/// when it is unchecked, or none for the indefinite cases.
		/// </summary>
		private void ConvenioArgentina()
		{
			try
			{
				if (tramiteInmActual != null)
				{
					// If ValidaConvenioArg rejects the change, nothing is read or written.
					if (!ValidaConvenioArg())
					{
						return;
					}
					if (chkConvenioArg.Checked)
					{
						InscripcionRce inscripcionRce = new InscripcionRce();
						InscripcionRce inscripcionRce2 = new InscripcionRce();
						InscripcionRce inscripcionRce3 = Globales.ServicioRemoto.InscripcionRceLeer(tramiteInmActual.NumeroTramite, especial: false);
						if (inscripcionRce3 != null)
						{
							inscripcionRce.IdInscripcion = inscripcionRce3.IdInscripcion;
							inscripcionRce.FechaInicio = inscripcionRce3.FechaInicio;
							inscripcionRce.TipoInicio = inscripcionRce3.TipoInicio;
							// FechaVencRes is not copied from the stored record and is set only by
							// the branch below. With a motive other than L, C or V and a
							// non-indefinite quality, whatever the new entity holds is sent
							// instead of the stored expiry.
							inscripcionRce.NroCarnetAnterior = inscripcionRce3.NroCarnetAnterior;
							inscripcionRce.Exonerado = inscripcionRce3.Exonerado;
							inscripcionRce.ProhTrab = inscripcionRce3.ProhTrab;
							inscripcionRce.ConvenioArg = true;
							inscripcionRce.AcuerdoMSur = inscripcionRce3.AcuerdoMSur;
							inscripcionRce.RegistroResidencia = inscripcionRce3.RegistroResidencia;
							// Quality ids 314 and 315 get no expiry only when
							// m_CambCalMigPer.ConvAcueVencIndef is set, while id 209 gets none
							// regardless. This test is checked before the motive.
							if ((Beneficiario.IdCalidad == 314 && m_CambCalMigPer.ConvAcueVencIndef) || (Beneficiario.IdCalidad == 315 && m_CambCalMigPer.ConvAcueVencIndef) || Beneficiario.IdCalidad == 209)
							{
								inscripcionRce.FechaVencRes = null;
							}
							else if (m_motivoTramite == "L")
							{
								// Motive L bases the expiry on FechaMovMigra(). AddYears keeps day
								// and month, so a base on day D of month M expires on day D of
								// month M two years later; a leap day becomes the last day of
								// February.
								inscripcionRce.FechaVencRes = Convert.ToDateTime(FechaMovMigra()).AddYears(2);
							}
							else if (m_motivoTramite == "C")
							{
								// Motives C and V both base the expiry on FechaAproRD for
								// v_TramPrevio. A value Convert.ToDateTime cannot convert throws
								// and reaches the catch block before anything is saved.
								inscripcionRce.FechaVencRes = Convert.ToDateTime(FechaAproRD(v_TramPrevio)).AddYears(2);
							}
							else if (m_motivoTramite == "V")
							{
								inscripcionRce.FechaVencRes = Convert.ToDateTime(FechaAproRD(v_TramPrevio)).AddYears(2);
							}
							// The record is saved first and then read back, so the stay expiry
							// below uses the value the service actually stored.
							Globales.ServicioRemoto.InscripcionRceModificar(inscripcionRce);
							inscripcionRce2 = Globales.ServicioRemoto.InscripcionRceLeer(tramiteInmActual.NumeroTramite, especial: false);
							DateTime? fechaVencRes = inscripcionRce2.FechaVencRes;
							// The person's stay expiry is set to that stored value, null included,
							// with a fixed description string.
							Globales.ServicioRemoto.ExtranjeroActualizarVencimientoEstadia(Beneficiario.IdPersona, fechaVencRes, "INSCRIPCION CARNET EXTRANJERIA");
						}
					}
					else if (!chkConvenioArg.Checked)
					{
						InscripcionRce inscripcionRce4 = new InscripcionRce();
						InscripcionRce inscripcionRce5 = new InscripcionRce();
						InscripcionRce inscripcionRce6 = Globales.ServicioRemoto.InscripcionRceLeer(tramiteInmActual.NumeroTramite, especial: false);
						if (inscripcionRce6 != null)
						{
							inscripcionRce4.IdInscripcion = inscripcionRce6.IdInscripcion;
							inscripcionRce4.FechaInicio = inscripcionRce6.FechaInicio;
							inscripcionRce4.TipoInicio = inscripcionRce6.TipoInicio;
							inscripcionRce4.NroCarnetAnterior = inscripcionRce6.NroCarnetAnterior;
							inscripcionRce4.Exonerado = inscripcionRce6.Exonerado;
							inscripcionRce4.ProhTrab = inscripcionRce6.ProhTrab;
							inscripcionRce4.ConvenioArg = false;
							inscripcionRce4.AcuerdoMSur = inscripcionRce6.AcuerdoMSur;
							inscripcionRce4.RegistroResidencia = inscripcionRce6.RegistroResidencia;
							if ((Beneficiario.IdCalidad == 314 && m_CambCalMigPer.ConvAcueVencIndef) || (Beneficiario.IdCalidad == 315 && m_CambCalMigPer.ConvAcueVencIndef) || Beneficiario.IdCalidad == 209)
							{
								inscripcionRce4.FechaVencRes = null;
							}
							else if (m_motivoTramite == "L")
							{
								// Unchecking uses the same base date plus one year instead of two.
								inscripcionRce4.FechaVencRes = Convert.ToDateTime(FechaMovMigra()).AddYears(1);
							}
							else if (m_motivoTramite == "C")
							{
								inscripcionRce4.FechaVencRes = Convert.ToDateTime(FechaAproRD(v_TramPrevio)).AddYears(1);
							}
							else if (m_motivoTramite == "V")
							{
								inscripcionRce4.FechaVencRes = Convert.ToDateTime(FechaAproRD(v_TramPrevio)).AddYears(1);
							}
							Globales.ServicioRemoto.InscripcionRceModificar(inscripcionRce4);
							inscripcionRce5 = Globales.ServicioRemoto.InscripcionRceLeer(tramiteInmActual.NumeroTramite, especial: false);
							DateTime? fechaVencRes = inscripcionRce5.FechaVencRes;
							Globales.ServicioRemoto.ExtranjeroActualizarVencimientoEstadia(Beneficiario.IdPersona, fechaVencRes, "INSCRIPCION CARNET EXTRANJERIA");
						}
					}
				}
				else
				{
					MessageBox.Show("No existe un Trámite ingresado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					chkConvenioArg.Checked = false;
				}
			}
			catch (Exception ex)
			{
				SimException.LanzarError(ex);
			}
		}

		/// <summary>
		/// Follows the same flow as ConvenioArgentina but for the AcuerdoMSur flag. It has its own
		/// validator and the same two-year and one-year terms and indefinite cases.
		/// </summary>
		private void AcuerdoMSur()
		{
			try
			{
				if (tramiteInmActual != null)
				{
					// A rejection by ValidaAcuerdoMSur leaves the record unchanged.
					if (!ValidaAcuerdoMSur())
					{
						return;
					}
					if (chkAcuerdoMSur.Checked)
					{
						InscripcionRce inscripcionRce = new InscripcionRce();
						InscripcionRce inscripcionRce2 = new InscripcionRce();
						InscripcionRce inscripcionRce3 = Globales.ServicioRemoto.InscripcionRceLeer(tramiteInmActual.NumeroTramite, especial: false);
						if (inscripcionRce3 != null)
						{
							inscripcionRce.IdInscripcion = inscripcionRce3.IdInscripcion;
							inscripcionRce.FechaInicio = inscripcionRce3.FechaInicio;
							inscripcionRce.TipoInicio = inscripcionRce3.TipoInicio;
							inscripcionRce.NroCarnetAnterior = inscripcionRce3.NroCarnetAnterior;
							inscripcionRce.Exonerado = inscripcionRce3.Exonerado;
							inscripcionRce.ProhTrab = inscripcionRce3.ProhTrab;
							inscripcionRce.ConvenioArg = inscripcionRce3.ConvenioArg;
							inscripcionRce.AcuerdoMSur = true;
							inscripcionRce.RegistroResidencia = inscripcionRce3.RegistroResidencia;
							// The indefinite-expiry rule matches ConvenioArgentina, so ticking
							// either agreement for these qualities clears the expiry.
							if ((Beneficiario.IdCalidad == 314 && m_CambCalMigPer.ConvAcueVencIndef) || (Beneficiario.IdCalidad == 315 && m_CambCalMigPer.ConvAcueVencIndef) || Beneficiario.IdCalidad == 209)
							{
								inscripcionRce.FechaVencRes = null;
							}
							else if (m_motivoTramite == "L")
							{
								// Motive L gives two years from the migratory-movement date, the
								// same term as the Argentina agreement.
								inscripcionRce.FechaVencRes = Convert.ToDateTime(FechaMovMigra()).AddYears(2);
							}
							else if (m_motivoTramite == "C")
							{
								inscripcionRce.FechaVencRes = Convert.ToDateTime(FechaAproRD(v_TramPrevio)).AddYears(2);
							}
							else if (m_motivoTramite == "V")
							{
								inscripcionRce.FechaVencRes = Convert.ToDateTime(FechaAproRD(v_TramPrevio)).AddYears(2);
							}
							Globales.ServicioRemoto.InscripcionRceModificar(inscripcionRce);
							inscripcionRce2 = Globales.ServicioRemoto.InscripcionRceLeer(tramiteInmActual.NumeroTramite, especial: false);
							DateTime? fechaVencRes = inscripcionRce2.FechaVencRes;
							Globales.ServicioRemoto.ExtranjeroActualizarVencimientoEstadia(Beneficiario.IdPersona, fechaVencRes, "INSCRIPCION CARNET EXTRANJERIA");
						}
					}
					else if (!chkAcuerdoMSur.Checked)
					{
						InscripcionRce inscripcionRce4 = new InscripcionRce();
						InscripcionRce inscripcionRce5 = new InscripcionRce();
						InscripcionRce inscripcionRce6 = Globales.ServicioRemoto.InscripcionRceLeer(tramiteInmActual.NumeroTramite, especial: false);
						if (inscripcionRce6 != null)
						{
							inscripcionRce4.IdInscripcion = inscripcionRce6.IdInscripcion;
							inscripcionRce4.FechaInicio = inscripcionRce6.FechaInicio;
							inscripcionRce4.TipoInicio = inscripcionRce6.TipoInicio;
							inscripcionRce4.NroCarnetAnterior = inscripcionRce6.NroCarnetAnterior;
							inscripcionRce4.Exonerado = inscripcionRce6.Exonerado;
							inscripcionRce4.ProhTrab = inscripcionRce6.ProhTrab;
							inscripcionRce4.ConvenioArg = inscripcionRce6.ConvenioArg;
							// Clearing this flag still writes a one-year term even if ConvenioArg
							// remains set on the record, because the term is recomputed from this
							// checkbox alone.
							inscripcionRce4.AcuerdoMSur = false;
							inscripcionRce4.RegistroResidencia = inscripcionRce6.RegistroResidencia;
							if ((Beneficiario.IdCalidad == 314 && m_CambCalMigPer.ConvAcueVencIndef) || (Beneficiario.IdCalidad == 315 && m_CambCalMigPer.ConvAcueVencIndef) || Beneficiario.IdCalidad == 209)
							{
								inscripcionRce4.FechaVencRes = null;
							}
							else if (m_motivoTramite == "L")
							{
								inscripcionRce4.FechaVencRes = Convert.ToDateTime(FechaMovMigra()).AddYears(1);
							}
							else if (m_motivoTramite == "C")
							{
								inscripcionRce4.FechaVencRes = Convert.ToDateTime(FechaAproRD(v_TramPrevio)).AddYears(1);
							}
							else if (m_motivoTramite == "V")
							{
								inscripcionRce4.FechaVencRes = Convert.ToDateTime(FechaAproRD(v_TramPrevio)).AddYears(1);
							}
							Globales.ServicioRemoto.InscripcionRceModificar(inscripcionRce4);
							// The re-read and stay update mirror the checked branch.
							inscripcionRce5 = Globales.ServicioRemoto.InscripcionRceLeer(tramiteInmActual.NumeroTramite, especial: false);
							DateTime? fechaVencRes = inscripcionRce5.FechaVencRes;
							Globales.ServicioRemoto.ExtranjeroActualizarVencimientoEstadia(Beneficiario.IdPersona, fechaVencRes, "INSCRIPCION CARNET EXTRANJERIA");
						}
					}
				}
				else
				{
					MessageBox.Show("No existe un Trámite ingresado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					chkAcuerdoMSur.Checked = false;
				}
			}
			catch (Exception ex)
			{
				SimException.LanzarError(ex);
			}
		}

		/// <summary>
		/// Stores chkRegResid in the RegistroResidencia flag and recomputes the expiry from the
		/// motive: two years when checked and one when unchecked. There is no indefinite-expiry
		/// test here, so qualities 314, 315 and 209 also get a dated expiry.
		/// </summary>
		private void RegularizaResidente()
		{
			try
			{
				if (tramiteInmActual != null)
				{
					// ValidaRegularizaResidencia can stop the update before any read.
					if (!ValidaRegularizaResidencia())
					{
						return;
					}
					if (chkRegResid.Checked)
					{
						InscripcionRce inscripcionRce = new InscripcionRce();
						InscripcionRce inscripcionRce2 = new InscripcionRce();
						InscripcionRce inscripcionRce3 = Globales.ServicioRemoto.InscripcionRceLeer(tramiteInmActual.NumeroTramite, especial: false);
						if (inscripcionRce3 != null)
						{
							inscripcionRce.IdInscripcion = inscripcionRce3.IdInscripcion;
							inscripcionRce.FechaInicio = inscripcionRce3.FechaInicio;
							inscripcionRce.TipoInicio = inscripcionRce3.TipoInicio;
							inscripcionRce.NroCarnetAnterior = inscripcionRce3.NroCarnetAnterior;
							inscripcionRce.Exonerado = inscripcionRce3.Exonerado;
							inscripcionRce.ProhTrab = inscripcionRce3.ProhTrab;
							inscripcionRce.ConvenioArg = inscripcionRce3.ConvenioArg;
							inscripcionRce.AcuerdoMSur = inscripcionRce3.AcuerdoMSur;
							inscripcionRce.RegistroResidencia = true;
							// With a motive other than L, C or V, FechaVencRes is left as the new
							// entity holds it, because it was not copied above.
							if (m_motivoTramite == "L")
							{
								inscripcionRce.FechaVencRes = Convert.ToDateTime(FechaMovMigra()).AddYears(2);
							}
							else if (m_motivoTramite == "C")
							{
								inscripcionRce.FechaVencRes = Convert.ToDateTime(FechaAproRD(v_TramPrevio)).AddYears(2);
							}
							else if (m_motivoTramite == "V")
							{
								inscripcionRce.FechaVencRes = Convert.ToDateTime(FechaAproRD(v_TramPrevio)).AddYears(2);
							}
							// Saving here overwrites the stay expiry with the re-read value, so
							// toggling this box can replace an expiry written earlier by the
							// agreement handlers.
							Globales.ServicioRemoto.InscripcionRceModificar(inscripcionRce);
							inscripcionRce2 = Globales.ServicioRemoto.InscripcionRceLeer(tramiteInmActual.NumeroTramite, especial: false);
							DateTime? fechaVencRes = inscripcionRce2.FechaVencRes;
							Globales.ServicioRemoto.ExtranjeroActualizarVencimientoEstadia(Beneficiario.IdPersona, fechaVencRes, "INSCRIPCION CARNET EXTRANJERIA");
						}
					}
					else if (!chkRegResid.Checked)
					{
						InscripcionRce inscripcionRce4 = new InscripcionRce();
						InscripcionRce inscripcionRce5 = new InscripcionRce();
						InscripcionRce inscripcionRce6 = Globales.ServicioRemoto.InscripcionRceLeer(tramiteInmActual.NumeroTramite, especial: false);
						if (inscripcionRce6 != null)
						{
							inscripcionRce4.IdInscripcion = inscripcionRce6.IdInscripcion;
							inscripcionRce4.FechaInicio = inscripcionRce6.FechaInicio;
							inscripcionRce4.TipoInicio = inscripcionRce6.TipoInicio;
							inscripcionRce4.NroCarnetAnterior = inscripcionRce6.NroCarnetAnterior;
							inscripcionRce4.Exonerado = inscripcionRce6.Exonerado;
							inscripcionRce4.ProhTrab = inscripcionRce6.ProhTrab;
							inscripcionRce4.ConvenioArg = inscripcionRce6.ConvenioArg;
							inscripcionRce4.AcuerdoMSur = inscripcionRce6.AcuerdoMSur;
							inscripcionRce4.RegistroResidencia = false;
							if (m_motivoTramite == "L")
							{
								// Unchecking writes the base date plus one year.
								inscripcionRce4.FechaVencRes = Convert.ToDateTime(FechaMovMigra()).AddYears(1);
							}
							else if (m_motivoTramite == "C")
							{
								inscripcionRce4.FechaVencRes = Convert.ToDateTime(FechaAproRD(v_TramPrevio)).AddYears(1);
							}
							else if (m_motivoTramite == "V")
							{
								inscripcionRce4.FechaVencRes = Convert.ToDateTime(FechaAproRD(v_TramPrevio)).AddYears(1);
							}
							Globales.ServicioRemoto.InscripcionRceModificar(inscripcionRce4);
							inscripcionRce5 = Globales.ServicioRemoto.InscripcionRceLeer(tramiteInmActual.NumeroTramite, especial: false);
							DateTime? fechaVencRes = inscripcionRce5.FechaVencRes;
							Globales.ServicioRemoto.ExtranjeroActualizarVencimientoEstadia(Beneficiario.IdPersona, fechaVencRes, "INSCRIPCION CARNET EXTRANJERIA");
						}
					}
				}
				else
				{
					MessageBox.Show("No existe un Trámite ingresado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					// As in the other handlers, a missing procedure is reported and the box is
					// cleared afterwards.
					chkRegResid.Checked = false;
				}
			}
			catch (Exception ex)
			{
				// Service and conversion errors from either branch end here.
				SimException.LanzarError(ex);
			}
		}
	}
}
