/*
 * Manages the people tied to an admission procedure, the web account issued for them, and the
 * checks run before the procedure is registered. Persons picked in a search dialog are collected
 * in v_listaPersona2 and bound to gvPersona through personaBindingSource. The last person added
 * becomes m_persona, and MostrarPersona copies that person's data into the form's controls.
 * crearUsuarioWeb reads those name fields and m_persona to register a random account through
 * Globales.ServicioRemoto. Validation helpers check stage changes, the person list and rules for
 * each procedure type, keyed on the int held in ctlTipoTramite.Tag. Other handlers look up a
 * migratory quality by code, count business days against a remote holiday check, and switch the
 * payment section between bank receipt entry and a card-terminal voucher.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Torbeto.Sim.Comun;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Negocio.Comun;
using System.IO;
using Seguridad;
using System.Data.Odbc;
using DV1Generator;
using System.Security.Cryptography;
using Gma.QrCodeNet.Encoding;

namespace Torbeto.Sim.Interfaz.Comun
{
    public partial class FrmExpedienteAdmisionInmR2 : Form
    {
        /// <summary>
        /// Builds an unused 8-character user name and a 6-digit numeric password, then registers
        /// them for m_persona through UsuarioProcesar. The outputs are filled only when the server
        /// reports at least one processed row; otherwise both stay empty. m_persona must be set
        /// before calling, because its IdPersona is read when the request is built.
        /// </summary>
        public void crearUsuarioWeb(out String UsuarioWEB, out String PasswordWEB)
        {
            UsuarioWEB = "";
            PasswordWEB = "";
            try
            {
                String sUsuario = "";
                Boolean RepiteUsuario = true;
                // Keeps drawing names until the server accepts one. There is no retry limit, and
                // each attempt costs one call to ValidarUsuarioRegistro.
                while (RepiteUsuario)
                {
                    sUsuario = "";
                    RandomNumberGenerator aleatorio1 = RandomNumberGenerator.Create();
                    String pass1 = "ABCDEFGHIJKLMNOPQRSTUVWXYZ1234567890";
                    int numMaximoCaracteres1 = pass1.Length;
                    // Draws 8 symbols from the 36-character alphabet, for example "K3Q9ZB07".
                    // Indices come from SiguienteIndice using the cryptographic generator.
                    for (int i = 0; i < 8; i++)
                    {
                        char c = pass1[SiguienteIndice(aleatorio1, numMaximoCaracteres1)];
                        sUsuario = sUsuario + c.ToString();
                    }
                    Int32 Flag = Globales.ServicioRemoto.ValidarUsuarioRegistro(sUsuario);
                    // Any value other than 0 means the name is taken, so the loop draws a new one.
                    if (Flag == 0)//Es un usuario nuevo
                    {
                        RepiteUsuario = false;
                    }
                }

                String sPass = "";
                String sPass2 = "";
                Boolean RepitePass = true;
                while (RepitePass)
                {
                    // The body sets RepitePass to false on its first pass, so exactly one password
                    // is built. Its value is moved to sPass2 and sPass is reset.
                    RandomNumberGenerator aleatorio2 = RandomNumberGenerator.Create();
                    String pass2 = "1234567890";
                    int numMaximoCaracteres2 = pass2.Length;
                    // Six digits from "1234567890", so the password is always numeric, for example
                    // "408215".
                    for (int i = 0; i < 6; i++)
                    {
                        char x = pass2[SiguienteIndice(aleatorio2, numMaximoCaracteres2)];
                        sPass = sPass + x.ToString();
                    }
                    RepitePass = false;
                    sPass2 = sPass;
                    sPass = "";
                }

                // When a property is assigned twice, as opcion, sModulo and sUsuario are below,
                // the later assignment is the value sent to the server. So opcion goes as 1 and
                // sModulo as "SCL".
                UsuarioSL _personaSL = new UsuarioSL();
                _personaSL.sDirMac = "PERSONA";
                _personaSL.nIdEncargado = 0;
                _personaSL.sMail = "";
                _personaSL.sNombre = ctlNombres.Text.ToUpper();
                _personaSL.sPaterno = ctlApellidoPaterno.Text.ToUpper();
                _personaSL.sMaterno = ctlApellidoMaterno.Text.ToUpper();
                _personaSL.sUsuario = sUsuario.ToUpper();
                _personaSL.sModulo = "SIM-INM";
                _personaSL.sIdDependencia = "25";
                _personaSL.sDocReferencia = "";
                _personaSL.nDNI = 0;
                _personaSL.sClave = sPass2;
                _personaSL.opcion = 0;
                _personaSL.bServLin = true;
                _personaSL.sUsuarioAnt = sPass2;
                _personaSL.opcion = 1;
                _personaSL.sDocAdjunto = "";
                _personaSL.sEstadoAcceso = "1";
                _personaSL.bEstado = true;
                _personaSL.bEstActiva = true;
                _personaSL.sAdmin = "0";
                _personaSL.sUsuario = sUsuario.ToUpper();
                _personaSL.sTelefono = "";
                _personaSL.sModulo = "SCL";
                _personaSL.sAreaTrabajo = "3";
                _personaSL.nIdInstitucion = 3;
                _personaSL.SNumeroTramite = lblNumTram.Text.Trim();
                // Dereferences m_persona. A null person throws here, and the catch below rethrows
                // the exception.
                _personaSL.UidPersona = m_persona.IdPersona;
                _personaSL.SNumTramite = lblNumTram.Text;
                // The returned count decides success. Zero or a negative value leaves UsuarioWEB
                // and PasswordWEB as empty strings with no exception.
                Int32 nProcesados = Globales.ServicioRemoto.UsuarioProcesar(_personaSL);
                if (nProcesados > 0)
                {
                    UsuarioWEB = sUsuario;
                    PasswordWEB = sPass2;
                }
            }
            catch (Exception)
            {
                // Any failure, including a failed server call, clears both outputs and rethrows
                // the original exception unchanged.
                UsuarioWEB = "";
                PasswordWEB = "";
                throw;
            }
        }

        /// <summary>
        /// Reads four random bytes as an unsigned 32-bit value and reduces it modulo maximo, which
        /// gives an index from 0 to maximo-1. Example: a value of 1000 with maximo 36 gives 1000 %
        /// 36 = 28, which is '3' in the user-name alphabet. maximo must be positive, because 0
        /// throws DivideByZeroException.
        /// </summary>
        private static int SiguienteIndice(RandomNumberGenerator generador, int maximo)
        {
            byte[] bytes = new byte[4];
            generador.GetBytes(bytes);
            return (int)(BitConverter.ToUInt32(bytes, 0) % (uint)maximo);
        }

        /// <summary>
        /// Permite abrir el form FrmExtranjeroBuscar, necesario para posteriormenete asociar a la(s) personas designada(s)
        /// al tramite 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdAsociarM_Click(object sender, EventArgs e)
        {
            Inm.FrmExtranjeroBuscar _frm = new Inm.FrmExtranjeroBuscar(EstadosForm.Seleccionar);
            // The search dialog receives the current procedure type. ctlTipoTramite.Tag must hold
            // a boxed int, or this cast throws.
            _frm.tipotramiteSelecionado = (int)ctlTipoTramite.Tag;
            _frm.ShowDialog();
            if (_frm.DialogResult == DialogResult.OK)
            {
                // With a person already loaded the prompt asks to replace it. m_persona changes
                // only once the picked person passes the checks; No or a failed check keeps it.
                if (MessageBox.Show(m_persona == null ? "Desea Agregar a la persona" : "Desea actualizar a la persona actual por la seleccionada?", "Mensaje", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    bool Continuar = false;
                    // Continuar is set to false just above, so this block always runs.
                    if (!Continuar)
                    {
                        if (v_listaPersona2 == null)
                            v_listaPersona2 = new List<Persona>();

                        // Persons are matched by IdPersona. On a duplicate the method returns
                        // before the grid rebinding at the end.
                        foreach (Persona _per in v_listaPersona2)
                        {
                            if (_frm.Resultado.IdPersona == _per.IdPersona)
                            {
                                MessageBox.Show("No se puede asociar a la misma persona en un mismo tramite", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                        }
                        List<Visa> _listVisaVigentes = new List<Visa>();
                        // The server date is passed as the reference date. Any visa the server
                        // returns for it blocks the association, and the list and m_persona are
                        // left unchanged.
                        _listVisaVigentes = Globales.ServicioRemoto.ListarVisaporPersonaxFechaVencimiento(_frm.Resultado.IdPersona, Globales.ServicioRemoto.FechaActual());
                        if (_listVisaVigentes.Count > 0)
                        {

                            MessageBox.Show("Persona seleccionada cuenta con visa vigente a la fecha", "Informa:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }
                        else
                        {
                            // The accepted person becomes the current person and is appended. The
                            // counter label shows the new list size.
                            m_persona = _frm.Resultado;
                            v_listaPersona2.Add(m_persona);
                            lblCantidadPersonas.Text = v_listaPersona2.Count.ToString();
                        }
                    }
                }
            }

            // Rebinding also runs after Cancel or a No answer, so the grid always reflects
            // v_listaPersona2 when the method ends normally. ResetBindings(false) tells bound
            // controls that the list items changed but the schema did not.
            personaBindingSource.DataSource = v_listaPersona2;
            gvPersona.DataSource = personaBindingSource;
            gvPersona.Refresh();

            personaBindingSource.ResetBindings(false);
        }

        /// <summary>
        /// Decides whether the action coded by v_estado may proceed on etapaActual. "G" and any
        /// unlisted code always pass, and a null etapaActual also passes. For "R", a next stage
        /// must exist for the procedure type. For "F", the current stage must not already be in
        /// state "F". Blocked cases that come with a message explain the reason to the user.
        /// </summary>
        private bool ValidarEtapa(string v_estado)
        {
            bool Continuar = false;
            try
            {
                if (etapaActual != null)
                {
                    switch (v_estado)
                    {
                        case "G":
                            Continuar = true;
                            break;
                        case "R":
                            // The stage id is compared with a value from the parameter master. A
                            // missing or non-numeric parameter throws, and the catch turns that
                            // into false.
                            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_MESA_PARTES"]) && etapaActual.Estado == "F")
                            {
                                MessageBox.Show("No se puede registrar la Etapa  " + etapaActual.NombreEtapa + " desde la ventanilla", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                Continuar = false;
                            }
                            else
                            {
                                // Registering the next stage needs the current one closed first. A
                                // stage in state "I" is rejected with instructions to approve it.
                                if (etapaActual.Estado == "I")
                                {
                                    MessageBox.Show("La etapa Actual aún esta por finalizar, click en Aprobar y luego Registrar la etapa siguiente", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    Continuar = false;
                                }
                                else
                                {
                                    // Registration is allowed only when the procedure type defines
                                    // a stage after the current one. A null result means the
                                    // current stage is the last one.
                                    EtapaTipoTramite _etapa = Globales.ServicioRemoto.EtapaTipoTramiteLeerSiguiente(m_expediente.IdTipoTramite, etapaActual.IdEtapa);
                                    if (_etapa == null)
                                    {
                                        Continuar = false;
                                    }
                                    else
                                    {
                                        Continuar = true;
                                    }
                                }
                            }

                            break;
                        case "F":
                            // The reception stage, while still in state "I", cannot be closed from
                            // this window.
                            if ((etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_RECEPCION_DINM"]) && etapaActual.Estado == "I"))
                            {
                                MessageBox.Show("No se puede finalizar la Etapa  " + etapaActual.NombreEtapa + " desde la ventanilla", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                Continuar = false;
                            }
                            else
                            {
                                EtapaTipoTramite _etapaSiguiente = Globales.ServicioRemoto.EtapaTipoTramiteLeerSiguiente(m_expediente.IdTipoTramite, etapaActual.IdEtapa);
                                // A stage already in state "F" cannot be finalized again, whether
                                // or not a following stage exists. Any other state passes.
                                if (etapaActual.Estado == "F" && _etapaSiguiente == null)
                                {
                                    Continuar = false;
                                }
                                else if (etapaActual.Estado == "F")
                                {
                                    Continuar = false;
                                }
                                else
                                {
                                    Continuar = true;
                                }
                            }

                            break;
                        default:
                            Continuar = true;
                            break;
                    }
                }
                else
                {
                    return true;
                }

                return Continuar;
            }
            catch (Exception ex)
            {
                // The exception is handed to SimException.LanzarError. If control returns, the
                // action is treated as not allowed.
                SimException.LanzarError(ex);
                return false;
            }
        }

        private void MostrarPersona()
        {
            try
            {
                // Walks the whole list and keeps its last element, so the most recently added
                // person is shown. An empty list leaves m_persona as it was. A null list throws,
                // and that exception is handled by the catch at the end.
                foreach (Persona _per in v_listaPersona2)
                {
                    m_persona = _per;
                }
                if (m_persona != null)
                {
                    DateTime d;
                    DateTime f;
                    int i;
                    ctlApellidoPaterno.Text = m_persona.ApellidoPaterno;
                    ctlApellidoMaterno.Text = m_persona.ApellidoMaterno;
                    ctlNombres.Text = m_persona.Nombre;
                    // Any sex code other than "F" is shown as male.
                    ctlSexo.Text = m_persona.Sexo == "F" ? "F" : "M";
                    lblDescSexo.Text = m_persona.Sexo == "F" ? "Femenino" : "Masculino";
                    {
                        // Master lookups keyed by IdCalidad and IdPaisNacionalidad. A key missing
                        // from either master throws, so the remaining fields, including the
                        // passport and age, are not filled.
                        cmdCalMigDes.Text = Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Descripcion.Trim();
                        ctlLugarNacimiento.Text = Globales.PaisMaestro[m_persona.IdPaisNacionalidad].IdPais;
                        ctlLugarNacimientoDescripcion.Text = Globales.PaisMaestro[m_persona.IdPaisNacionalidad].Nacionalidad;
                        cmdCalMigId.Text = Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Sigla;
                        cmdCalMigDes.Text = Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Descripcion.Trim();
                        // Only the most recent migratory movement is fetched (top 1). Its full
                        // record is then read by IdMovMigratorio, because the listing entry is
                        // used only for its id.
                        m_movmigraLista = Globales.ServicioRemoto.MovMigraListarPorPersonaTop(m_persona.IdPersona, 1);
                        MovMigra _movmigra;
                        if ((m_movmigraLista != null) && (m_movmigraLista.Count > 0))
                        {
                            String m_movmigra = m_movmigraLista[0].IdMovMigratorio;
                            _movmigra = Globales.ServicioRemoto.MovMigraLeer(m_movmigra);
                        }
                        else
                        {
                            _movmigra = null;
                        }
                        //Buscar en la Base de datos 
                        List<DocPersona> docPersona = Globales.ServicioRemoto.DocumentoPersonaListarPorPersona(m_persona.IdPersona);
                        // The passport field is filled in this order: an active "PAS" document
                        // (the last one found wins), then the document of the latest migratory
                        // movement, then UltimoPasaporte, then "-----". If it is still empty or
                        // "-----" after that, any other active document number is used. The field
                        // starts empty, so a previous person's passport is never kept.
                        cmdPasaporte.Text = "";
                        if (docPersona != null && docPersona.Count > 0)
                        {
                            foreach (DocPersona _docPersona in docPersona)
                            {
                                if (_docPersona.IdDocumento == "PAS" && _docPersona.Activo == true)
                                {
                                    cmdPasaporte.Text = _docPersona.Numero;
                                }
                            }
                            if (cmdPasaporte.Text == null || cmdPasaporte.Text == "" || cmdPasaporte.Text == "-----")
                            {
                                if (_movmigra != null)
                                {
                                    cmdPasaporte.Text = _movmigra.NumeroDoc;
                                }
                                else if (m_persona.UltimoPasaporte != null && m_persona.UltimoPasaporte != "")
                                {
                                    cmdPasaporte.Text = m_persona.UltimoPasaporte;
                                }
                                else
                                {
                                    cmdPasaporte.Text = "-----";
                                }
                            }
                            // This runs after the fallbacks above, so it applies only when they
                            // also left the placeholder. The last active non-passport document in
                            // the list wins.
                            if (cmdPasaporte.Text == null || cmdPasaporte.Text == "" || cmdPasaporte.Text == "-----")
                            {
                                foreach (DocPersona _docPersona in docPersona)
                                {
                                    if (_docPersona.IdDocumento != "PAS" && _docPersona.Activo == true)
                                    {
                                        cmdPasaporte.Text = _docPersona.Numero;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // With no stored documents, the same fallback order applies: last
                            // movement, then UltimoPasaporte, then a placeholder.
                            if (_movmigra != null)
                            {
                                cmdPasaporte.Text = _movmigra.NumeroDoc;
                            }
                            else if (m_persona.UltimoPasaporte != null && m_persona.UltimoPasaporte != "")
                            {
                                cmdPasaporte.Text = m_persona.UltimoPasaporte;
                            }
                            else
                            {
                                cmdPasaporte.Text = "------";
                            }
                        }

                    }
                    // Age is measured against the server date, not the workstation clock, using
                    // Funciones.CalcularEdad. A zero or negative age is shown as " 0 ". If the
                    // formatted date does not parse back, ctlEdad keeps its previous text.
                    ctlBenFechaNac.Text = m_persona.FechaNacimiento.ToString("dd/MM/yyyy");
                    d = Globales.ServicioRemoto.FechaActual().Date;
                    if (DateTime.TryParse(ctlBenFechaNac.Text,out f))
                    { 
                        i = Funciones.CalcularEdad(f, d);
                        if(i >0)
                        {
                            ctlEdad.Text = i.ToString();
                        }
                        else
                        {
                            ctlEdad.Text = " 0 ";
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }

        private void cmdDesasociar_Click(object sender, EventArgs e)
        {
            // Proceeds when the grid has rows or a current cell.
            if (this.gvPersona.RowCount > 0 || this.gvPersona.CurrentCell != null)
            {
                try
                {

                    if (MessageBox.Show("Desea Quitar Beneficiario .... ?", "Atención:", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        return;

                    // Removes the Persona bound to the selected row by reference. m_persona and
                    // lblCantidadPersonas are not updated here.
                    v_listaPersona2.Remove((Persona)this.gvPersona.CurrentRow.DataBoundItem);
                    personaBindingSource.ResetBindings(false);

                }
                catch (Exception ex)
                {
                    SimException.LanzarError(ex);
                }
            }
        }

        /// <summary>
        /// Checks the person list before registration. A null list and an empty list give different
        /// warnings, and the empty case focuses cmdAsociar. Two or more persons also require a
        /// representative with a name. Example: three persons with no representative selected
        /// returns false.
        /// </summary>
        private bool ValidarPersonasAgregad()
        {
            if (v_listaPersona2 == null)
            {
                MessageBox.Show("No se identificó la(s) persona(s).", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            if (v_listaPersona2.Count <= 0)
            {
                MessageBox.Show("Debe asociar a la(s) persona(s).", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.cmdAsociar.Focus();
                return false;
            }
            if (v_listaPersona2.Count >= 2)
            {
                if (representante == null || representante.NombreRazon == null)
                {
                    MessageBox.Show("Ingrese el representente.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
            }


            return true;
        }
        /// <summary>
        /// Checks run in this order: the payment confirmation for type 92, the person list,
        /// Venezuelan nationality and a PTP card for type 95, and a current CPP card for type 122.
        /// The card checks look only at the first person in the list. Any failure shows its reason
        /// and returns false.
        /// </summary>
        private bool ValidarPersonasAgregad2()
        {
            // With both receipt fields blank, the user must confirm registering without payment.
            // Answering No stops the validation.
            if ((int)ctlTipoTramite.Tag == 92
                && ctlNumRecibo.Text.Trim() == "" && ctlVeriRecibo.Text.Trim() == "")
            {
                if (MessageBox.Show("¿Está seguro de registrar Trámite PTP sin pagos?", "Atención:", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    return false;
            }
            if (v_listaPersona2 == null)
            {
                MessageBox.Show("No se identificó la persona.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            if (v_listaPersona2.Count <= 0)
            {
                MessageBox.Show("Debe asociar a la persona.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.cmdAsociar.Focus();
                return false;
            }
            // Nationality is read from ctlLugarNacimiento, which MostrarPersona fills with the
            // person's nationality country code.
            if ((int)ctlTipoTramite.Tag == 95 && ctlLugarNacimiento.Text != "VEN")
            {
                MessageBox.Show("Ud. no puede realizar este tipo de trámite \n\r porque no tiene nacionalidad venezolana", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            if ((int)ctlTipoTramite.Tag == 95)
            {
                List<CarnetPTP> carnet = new List<CarnetPTP>();
                carnet = Globales.ServicioRemoto.CarnetPTPListarporPersona(v_listaPersona2[0].IdPersona);
                // A person with at least one PTP card record from the server passes, whatever the
                // card's state.
                if (carnet.Count == 0)
                {
                    MessageBox.Show("Ud. no puede realizar este tipo de trámite \n\r porque no cuenta con un CARNE PTP", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
            }
            if ((int)ctlTipoTramite.Tag == 122)
            {
                if (!TieneCarneCPPVigente(v_listaPersona2[0].IdPersona))
                {
                    MessageBox.Show("Ud. no puede realizar este tipo de trámite \n\r porque no cuenta con un CARNÉ CPP", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// On OK, representante takes the dialog's selection even when it is null. The name label
        /// is updated only when a representative was returned.
        /// </summary>
        private void btnRepresentante_Click(object sender, EventArgs e)
        {
            FrmAgregadoBuscar _frmAgregado = new FrmAgregadoBuscar("I");
            _frmAgregado.ShowDialog();

            if (_frmAgregado.DialogResult == DialogResult.OK)
            {
                representante = _frmAgregado.agregadoSeleccionado;
                if (representante != null)
                    lblNombreRepresentante.Text = _frmAgregado.agregadoSeleccionado.NombreRazon;
            }
        }

        private void btnNuevoRepresentante_Click(object sender, EventArgs e)
        {
            // Requires the "REGREP" permission for the current operator. Without it the method
            // returns before opening the form.
            if (!Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "REGREP", true, true))
                return;
            FrmRegAgregado _frmRegAgregado = new FrmRegAgregado();
            // Nothing is read back from the registration form. A new representative still has to
            // be picked through btnRepresentante_Click.
            _frmRegAgregado.ShowDialog();
        }

        private void btnEditarDaBe_Click(object sender, EventArgs e)
        {
            if (m_persona != null)
            {
                FrmExtranjero _person = new FrmExtranjero(m_persona, EstadosForm.Modificar);
                // The consultation is audited before the edit form opens, so it is recorded even
                // if the user cancels.
                AuditoriaConsultaData.registrarAuditoriaConsulta(m_persona.IdPersona, "", this.Text.Trim(), "PE", "");
                if (_person.ShowDialog() == DialogResult.OK)
                {
                    // After a saved edit, the list is rebuilt with only the freshly read person,
                    // which drops any other associated persons. The form fields are then refreshed
                    // from it.
                    v_listaPersona2 = new List<Persona>();
                    m_persona = Globales.ServicioRemoto.PersonaLeer(m_persona.IdPersona);
                    v_listaPersona2.Add(m_persona);
                    MostrarPersona();
                }
            }
        }

        private void gvPersona_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Reports grid binding errors to the user with the exception text, instead of the
            // grid's default error dialog.
            MessageBox.Show(e.Exception.Message);
        }

        private void ctlCodCalmigNueva_TextChanged(object sender, EventArgs e)
        {
            // An empty code does nothing, so clearing the field does not clear the description or
            // the exemption checkbox.
            if (this.ctlCodCalmigNueva.Text == "") return;

            if (ctlCodCalmigNueva.Text != "")
            {
                // For procedure type 58, and only for operators holding the vulnerable-procedures
                // permission, a server result of 0 for the code unchecks and disables the fee
                // exemption. Any other result enables it.
                if ((int)ctlTipoTramite.Tag == 58 &&
                    Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "REG_TRAM_INM_VULNERABLES", false, true))
                {
                    if (Globales.ServicioRemoto.ValidarExoPagTramVulnerCalidadMigratoria(ctlCodCalmigNueva.Text.Trim()) == 0)
                    {
                        ctlExonerarDerechoPago.Checked = false;
                        ctlExonerarDerechoPago.Enabled = false;
                    }
                    else
                        ctlExonerarDerechoPago.Enabled = true;

                }

                BuscarCalidadMigratoria(this.ctlCodCalmigNueva.Text, TipoComparacion.Igual);
            }
        }

        /// <summary>
        /// Reloads colCalidadMigratoria for the type in cmdTipoCalidadSolicVisa.Tag on every call.
        /// It then looks for the first quality matching all criteria (TipoUnion.All). When a match
        /// is allowed, the tag, code and description fields are filled and true is returned. A
        /// blank code returns false without touching any field.
        /// </summary>
        private bool BuscarCalidadMigratoria(string CalidadMigratoria, TipoComparacion tipocomp)
        {
            colCalidadMigratoria = Globales.ServicioRemoto.CalidadMigratoriaListarPorTipo((string)cmdTipoCalidadSolicVisa.Tag);
            CalidadMigratoria = CalidadMigratoria.Trim();
            if (CalidadMigratoria != "")
            {
                MemberMatch<CalidadMigratoria> calidad = new MemberMatch<CalidadMigratoria>();
                // Sigla and Activo use the caller's comparison. The remaining criteria exclude
                // MRE-only qualities, IdCalidad 21, group "PS" and Tipo "N".
                calidad.FindClasses.Add(new FindClass("Sigla", CalidadMigratoria.Trim(), tipocomp));
                calidad.FindClasses.Add(new FindClass("Activo", true, tipocomp));
                calidad.FindClasses.Add(new FindClass("bEmiteSoloMRE", false, TipoComparacion.Igual));
                calidad.FindClasses.Add(new FindClass("IdCalidad", 21, TipoComparacion.Diferente));
                calidad.FindClasses.Add(new FindClass("IdGrupoCal", "PS", TipoComparacion.Diferente));
                calidad.FindClasses.Add(new FindClass("Tipo", "N", TipoComparacion.Diferente));
                calidad.UnionType = TipoUnion.All;
                Torbeto.Sim.Entidad.CalidadMigratoria _calidad = colCalidadMigratoria.Find(calidad.Match);
                if (_calidad != null)
                {
                    // For procedure types 55 and 59, the siglas SUS, PMT, AIM and AIA are refused.
                    // Both code and description are cleared and false is returned.
                    if ((int)ctlTipoTramite.Tag == 55 ||
                        (int)ctlTipoTramite.Tag == 59)
                    {
                        if (_calidad.Sigla == "SUS" || _calidad.Sigla == "PMT" || _calidad.Sigla == "AIM" || _calidad.Sigla == "AIA")
                        {
                            string sTipoTramite = "";

                            if ((int)ctlTipoTramite.Tag == 55)
                                sTipoTramite = "'SOLICITUD DE VISA'";

                            if ((int)ctlTipoTramite.Tag == 59)
                                sTipoTramite = "'CAMBIO DE CLASE DE VISA'";

                            MessageBox.Show("No se puede realizar el trámite de " + sTipoTramite + " con la calidad migratoria de '" + _calidad.Descripcion.Trim() + "'.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            this.ctlCodCalmigNueva.Text = "";
                            this.ctlCalMigNueva.Text = "";
                            return false;
                        }
                    }
                    this.ctlCodCalmigNueva.Tag = _calidad.IdCalidad;
                    // Rewrites the code with the stored Sigla, which normalizes spacing and case
                    // to the master's value.
                    this.ctlCodCalmigNueva.Text = _calidad.Sigla;
                    this.ctlCalMigNueva.Text = _calidad.Descripcion.Trim();
                    return true;
                }
                else
                {
                    // With no match, only the description is cleared, and the typed code stays in
                    // place.
                    this.ctlCalMigNueva.Text = "";
                    return false;
                }
            }
            else
            {
                return false;
            }
        }


        /// <summary>
        /// Metodo para validar días hábiles.
        /// </summary>
        private DateTime FechaDiasHabiles(DateTime _dFechaInicial, int _nNumeroDias)
        {
            int nDiasHabiles = 0;
            DateTime FechaDest = _dFechaInicial;
            int _nDia = FechaDest.Day;
            int _nMes = FechaDest.Month;
            int nFeriados = Globales.ServicioRemoto.isDiaInhabil(_nDia, _nMes);

            // Each day examined costs one remote call, plus one call before the loop.
            while (nDiasHabiles < _nNumeroDias)
            {
                if (FechaDest.DayOfWeek == DayOfWeek.Sunday
                    || FechaDest.DayOfWeek == DayOfWeek.Saturday
                    || nFeriados == 1)
                {
                    FechaDest = FechaDest.AddDays(1);
                }
                else
                {
                    nDiasHabiles++;
                    FechaDest = FechaDest.AddDays(1);
                }

                _nDia = FechaDest.Day;
                _nMes = FechaDest.Month;
                nFeriados = Globales.ServicioRemoto.isDiaInhabil(_nDia, _nMes);
            }
            // The loop always ends one day past the last counted business day, so stepping back
            // one day returns that day.
            return FechaDest = FechaDest.AddDays(-1);
        }
        private void ckbMercosur_CheckedChanged(object sender, EventArgs e)
        {
            // The two options exclude each other: checking one clears the other. Unchecking
            // changes nothing, so both can be clear. Clearing the other box raises its handler,
            // which does nothing because that box is now unchecked.
            if (ckbMercosur.Checked) chkRegResid.Checked = false;
        }

        private void chkRegResid_CheckedChanged(object sender, EventArgs e)
        {
            if (chkRegResid.Checked) ckbMercosur.Checked = false;
        }


        /// <summary>
        /// Switches the payment section to bank receipt entry. The receipt fields are shown and
        /// emptied, the procedure type and date become editable again, and the card-voucher fields
        /// are hidden.
        /// </summary>
        private void ValidaBancoNacion(object sender, EventArgs e)
        {
            lblCodVerifiacion.Visible = true;
            lblCodVerificacionN.Visible = true;
            lblNumRecibo_N.Visible = true;
            lblNumRecibo.Visible = true;
            this.ctlNumRecibo.Visible = true;
            this.ctlVeriRecibo.Visible = true;
            ctlNumRecibo.Text = "";
            ctlVeriRecibo.Text = "";
            ctlTipoTramite.Enabled = true;
            ctlFechaRecibo.Enabled = true;
            lblCodVoucher.Visible = false;
            lblTipoTarjeta.Visible = false;
            CodVoucherPOS.Visible = false;
            ctlTarjeta.Visible = false;
        }

        /// <summary>
        /// Opens the card-terminal payment search. On OK, the procedure type and date are locked to
        /// the chosen payment, the voucher and payment are kept in m_voucher and m_pagotramite, the
        /// allowed qualities are loaded, and collective mode follows the procedure type's Colectivo
        /// flag. On cancel, the section returns to bank receipt mode.
        /// </summary>
        private void validaReciboPOS(object sender, EventArgs e)
        {
            Torbeto.Sim.Interfaz.Nac.FrmConsutaPagosPOS _frmPOS = new Nac.FrmConsutaPagosPOS("I", "INM");
            _frmPOS.ShowDialog();
            if (_frmPOS.DialogResult == DialogResult.OK)
            {
                ctlTipoTramite.Enabled = false;
                ctlFechaRecibo.Enabled = false;
                lblCodVerifiacion.Visible = false;
                lblCodVerificacionN.Visible = false;
                lblNumRecibo_N.Visible = false;
                lblNumRecibo.Visible = false;
                this.ctlNumRecibo.Visible = false;
                this.ctlVeriRecibo.Visible = false;
                lblCodVoucher.Visible = true;
                lblTipoTarjeta.Visible = true;
                CodVoucherPOS.Visible = true;
                ctlTarjeta.Visible = true;
                CodVoucherPOS.Text = "";
                CodVoucherPOS.Text = _frmPOS.ResultadoVoucherTramite.CodVoucher;
                ctlTarjeta.Text = _frmPOS.ResultadoVoucherTramite.NombreProveedor;
                m_voucher = _frmPOS.ResultadoVoucherTramite;
                m_pagotramite = _frmPOS.ResultadoPagoTramite;
                // The payment determines the procedure type, so the tag and code are taken from it
                // before the master lookups that follow.
                ctlTipoTramite.Tag = _frmPOS.ResultadoPagoTramite.IdTipoTramite;
                ctlTipoTramite.Text = _frmPOS.ResultadoPagoTramite.Sigla;
                ctlFechaRecibo.Text = _frmPOS.ResultadoPagoTramite.FechaHoraPago.ToString();
                lblNombreTramite.Text = Globales.TipoTramiteMaestro[_frmPOS.ResultadoPagoTramite.IdTipoTramite].Descripcion;
                colCalMig = Globales.ServicioRemoto.CalidadMigratoriaListarPorRequisito(_frmPOS.ResultadoPagoTramite.IdTipoTramite);
                if (Globales.TipoTramiteMaestro[_frmPOS.ResultadoPagoTramite.IdTipoTramite].Colectivo)
                {
                    ActivarColectivo(true);
                }
                else
                {
                    ActivarColectivo(false);
                }
                cargarPagos();
            }
            else
            {
                // For a CCM procedure of type R with quality ESP while cboCCMTramites is visible,
                // a cancelled search leaves the form unchanged.
                if (ctlTipoTramite.Text == "CCM" && cmdTipoCalidadSolicVisa.Text == "R" && ctlCodCalmigNueva.Text == "ESP" && cboCCMTramites.Visible)
                {
                    return;
                }
                ctlTipoTramite.Enabled = true;
                ctlFechaRecibo.Enabled = true;
                // The receipt date resets to fechaActu, and the stored multi-payment list is
                // discarded.
                ctlFechaRecibo.Text = fechaActu.ToShortDateString();
                ctlMoneda.Text = "";
                ctlMontoRecibo.Text = "";
                ctlTipoTramite.Text = "";
                lblNombreTramite.Text = "";
                m_pagosTramiteMp = null;
                lblCodVerifiacion.Visible = true;
                lblCodVerificacionN.Visible = true;
                lblNumRecibo_N.Visible = true;
                lblNumRecibo.Visible = true;
                this.ctlNumRecibo.Visible = true;
                this.ctlVeriRecibo.Visible = true;
                ctlNumRecibo.Text = "";
                ctlVeriRecibo.Text = "";
                lblCodVoucher.Visible = false;
                lblTipoTarjeta.Visible = false;
                CodVoucherPOS.Visible = false;
                ctlTarjeta.Visible = false;
                this.rbtnBancoNacion.Checked = true;
            }
        }
        
        private void btnExoDerPago_Click(object sender, EventArgs e)
        {
            ExoPagTramVulner _Exo = new ExoPagTramVulner();
            // Reads the fee exemption registered for the current procedure number. The detail form
            // opens, centred and owned by this form, only when an exemption exists; otherwise
            // nothing happens.
            _Exo = Globales.ServicioRemoto.LeerExoDerPagTram(lblNumTram.Text);
            if (_Exo != null)
            {
                Form _form = new Inm.FrmExoPagTramExtrVulnerable(_Exo);
                _form.StartPosition = FormStartPosition.CenterScreen;
                _form.ShowDialog(this);
            }
        }
    }
}
