/*
 * Deletes the foreign relations office number of the procedure shown on the form and resets the
 * related controls, alongside two small code-to-label helpers. The click handler first decides,
 * through the shared field JZLima, whether the procedure's owning dependency may be bypassed. It
 * then rejects procedures from another prefix or dated before FcJZ, finds the official document,
 * asks for confirmation, cancels the document remotely and clears the form. DependenciaSufijo and
 * tiptramite turn codes into text labels and return an empty string for unknown codes.
 */
using System;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;

namespace Torbeto.Sim.Interfaz.Inm
{
	/// <summary>
	/// Descripción breve de FrmOficio.
	/// </summary>
	public partial class FrmOficio : System.Windows.Forms.Form
	{
		/// <summary>
		/// Sets JZLima only to 1 or 2, so whatever value it held on entry also counts in the checks
		/// below.
		/// </summary>
		private void ctlElimInf_Click(object sender, EventArgs e)
		{
			//Eliminar Oficio

			Dependencia oMiDependencia = Globales.ServicioRemoto.DependenciaLeer(Globales.DependenciaConfigurada);
			
			// A procedure from a dependency other than "25", viewed where "25" is configured and
			// dated before FcJZ, gets JZLima = 1, which skips the prefix and date checks further
			// down.
			if (m_tramiteInm.IdDependencia.Trim() != "25")
			{
				if (oMiDependencia.IdDependencia.Trim() == "25")
				{
					if (m_tramiteInm.FechaHora < FcJZ)
					{
						// MOSTRAR INFORME EN LIMA DE TRAMITES 
						// DE JEFATURAS ZONALES ANTES DE LA FECHA DE CAMBIO
						JZLima = 1;
					}
				}
			}

			// A user of dependency "25" holding the permission that matches the procedure's
			// dependency ("90", "101" or "102") also gets JZLima = 1; other dependencies leave it
			// unchanged.
			if (Globales.UsuarioActual.IdDependencia.Trim() == "25")
			{
				if (m_tramiteInm.IdDependencia.Trim() == "90")	// MIRAFLORES
				{
					if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "OTRAS_DEP_TRAM_INM_LIM_MIR", false, true))
					{
						JZLima = 1;
					}
				}
				if (m_tramiteInm.IdDependencia.Trim() == "101")
				{
					if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "OTRAS_DEP_TRAM_INM_LIM_LO", false, true))
					{
						JZLima = 1;
					}
				}
				if (m_tramiteInm.IdDependencia.Trim() == "102") // LIMA SUR
				{
					if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "OTRAS_DEP_TRAM_INM_LIM_LS", false, true))
					{
						JZLima = 1;
					}
				}

			}

			if (JZLima == 0)
			{
				// Compares the first two characters of the procedure number with the trimmed
				// prefix; a number starting "15" against prefix "20" is rejected, and a number
				// shorter than two characters makes Substring throw.
				if (m_tramiteInm.NumeroTramite.Substring(0, 2) != oMiDependencia.PrefijoTramite.Trim())
				{
					MessageBox.Show("Solamente se puede Eliminar el Númere de Oficio en la Dependencia donde se realizó el trámite.", "Mensaje: ", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}


				// A procedure outside "25" dated before FcJZ is refused here; a later one sets
				// JZLima = 2 and continues.
				if (m_tramiteInm.IdDependencia.Trim() != "25")
				{
					if (m_tramiteInm.FechaHora < FcJZ)
					{
						MessageBox.Show("No se puede Eliminar.\nEl trámite fue registrado antes de la fecha de cambio\npara los nuevos trámites en las Jefaturas Zonales.\nVer el trámite en la sede Central de Lima.", "Mensaje: ", MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;
					}
					else
					{
						// Mostrar Informe Jefaturas Zonales
						JZLima = 2;
					}
				}
			}


			m_documentoOld = new DocumentoOficial();
			// Tries three document types in order and keeps the first one found; only when all
			// three return null is deletion refused.
			m_documentoOld = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(m_tramiteInm.NumeroTramite, Globales.ParametroMaestro["ID_DOC_OFICIORREE"]);
			if (m_documentoOld == null) m_documentoOld = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(m_tramiteInm.NumeroTramite, Globales.ParametroMaestro["ID_DOC_OFICIORREE_DIN"]);
			if (m_documentoOld == null) m_documentoOld = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(m_tramiteInm.NumeroTramite, Globales.ParametroMaestro["ID_DOC_OFICIORREE_SM_SGIN"]);
			if (m_documentoOld == null)
			{
				MessageBox.Show("PRIMERO SE DEBE DE REGISTRAR EL NÚMERO DE RESOLUCIÓN DE GERENCIA ", "Mensaje:", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}


			// The default button is No, so pressing Enter cancels.
			if (MessageBox.Show("Está seguro de eliminar el número de Oficio de RR.EE. ?", "Mensaje:", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
				return;


			// The id stays empty unless the stored document number equals the typed office number
			// after trimming, so the cancel call can receive an empty id.
			String sDocumentoOficialId = "";

			// VERIFICAR SI TIENE UN DOCUEMENTO PARA ANULAR ESEL DOCUMENTO OFICIAL
			if (m_documentoOld.NumeroDoc.Trim() == ctlNroOficio.Text.Trim()) 
				sDocumentoOficialId = m_documentoOld.IdDocOficial;

			Globales.ServicioRemoto.DocumentoOficialAnular(ctlNroOficio.Text.Trim(), sDocumentoOficialId, m_tramiteInm.NumeroTramite);

			// After cancelling, the buttons are disabled and the fields reset: the emission date
			// to FechaActu and the send date back to the empty mask pattern.
			ctlElimInf.Enabled = false;
			cmdVistaPrevia.Enabled = false;

			ctlNroOficio.Text = "";
			mkdFechaEmision.Text = FechaActu.ToShortDateString();
			mkdFechaEnvio.Text = "__/__/____";



		}

		/// <summary>
		/// Matches exact strings, so "6" does not match "06"; "112", "26" and "27" all map to the
		/// same Callao label, and any other code yields "".
		/// </summary>
		private string DependenciaSufijo(string sufijo)
		{
			string nomdepen = "";
			if (sufijo == "51")
			{
				nomdepen = "MIGRACIONES-JZAQP";
			}
			else
			{
				if (sufijo == "15")
				{
					nomdepen = "MIGRACIONES-JZCHY";
				}
				else
				{
					if (sufijo == "47")
					{
						nomdepen = "MIGRACIONES-JZCHM";
					}
					else
					{
						if (sufijo == "48")
						{
							nomdepen = "MIGRACIONES-JZCUS";
						}
						else
						{
							if (sufijo == "62")
							{
								nomdepen = "MIGRACIONES-JZILO";
							}
							else
							{
								if (sufijo == "35")
								{
									nomdepen = "MIGRACIONES-JZIQT";
								}
								else
								{
									if (sufijo == "06")
									{
										nomdepen = "MIGRACIONES-JZPIU";
									}
									else
									{
										if (sufijo == "43")
										{
											nomdepen = "MIGRACIONES-JZPMA";
										}
										else
										{
											if (sufijo == "40")
											{
												nomdepen = "MIGRACIONES-JZPUC";
											}
											else
											{
												if (sufijo == "69")
												{
													nomdepen = "MIGRACIONES-JZPUN";
												}
												else
												{
													if (sufijo == "65")
													{
														nomdepen = "MIGRACIONES-JZTAC";
													}
													else
													{
														if (sufijo == "20")
														{
															nomdepen = "MIGRACIONES-JZTRU";
														}
														else
														{
															if (sufijo == "01")
															{
																nomdepen = "MIGRACIONES-JZTUM";
															}
															else
															{
																if (sufijo == "83")
																{
																	nomdepen = "MIGRACIONES-JZTAR";
																}
																else
																{
																	if (sufijo == "112" || sufijo == "26" || sufijo == "27")
																	{
																		nomdepen = "MIGRACIONES-JZ17CALLAO";
																	}

																}
															}
														}
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
			return nomdepen;
		}
		/// <summary>
		/// Maps four procedure type codes to three-letter labels; the values are distinct, so at
		/// most one branch applies, and any other code returns "".
		/// </summary>
		private string tiptramite(int tiptr)
		{
			string tiptrd = "";
			if (tiptr == 55)
			{
				tiptrd = "SOL";
			}
			if (tiptr == 59)
			{
				tiptrd = "CCV";
			}
			if (tiptr == 31)
			{
				tiptrd = "COV";
			}
			if (tiptr == 58)
			{
				tiptrd = "CCM";
			}
			return tiptrd;
		}
	}
}
