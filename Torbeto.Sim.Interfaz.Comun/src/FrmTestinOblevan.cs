/*
 * Looks up one person by document number through the remote service in Globales and shows the
 * surnames, given names, photo and signature it returns. On Load, the number box is filled from a
 * service parameter. Clicking the button first clears the labels and pictures, then runs the
 * query. The query checks, in order, the service result code, the person's error code, the
 * restriction code and the registry card type, and most failures end with a message box and an
 * early return. Only when every check passes are the photo and signature strings turned into
 * images and the names written to the labels.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Entidad.Oblevan;

namespace Torbeto.Sim.Interfaz.Comun
{
    public partial class FrmTestinOblevan : Form
    {
        PersonaOblevanPas m_personareniec;
        ImagenOblevan m_ImagenOblevan;
        public FrmTestinOblevan()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Clearing comes first because every failing check in consultarreniec returns early, which
        /// would otherwise leave the previous person's data on screen.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            resetearclasereniec();
            consultarreniec();
        }

        /// <summary>
        /// Refresh repaints each control at once, so the cleared state shows while the remote call
        /// that follows runs synchronously on the UI thread.
        /// </summary>
        private void resetearclasereniec()
        {
            lblpaternoreniec.Text = "";
            lblmaternoreniec.Text = "";
            lblnombrereniec.Text = "";
            pictureBox2.Image = null;
            pictureBox1.Image = null;
            lblpaternoreniec.Refresh();
            lblmaternoreniec.Refresh();
            lblnombrereniec.Refresh();
            pictureBox2.Refresh();
            pictureBox1.Refresh();
        }

        /// <summary>
        /// Each char is cast to one byte, which keeps only its low 8 bits, so the string must
        /// already carry one byte value per char. For example, char 0x00FF gives byte 0xFF but char
        /// 0x0141 gives 0x41. Null input returns null, an empty string returns an empty array, and
        /// the array length always equals the string length.
        /// </summary>
        public static byte[] ConvertirCadenaArrayBytes(string text)
        {
            if (text == null)
            {
                return null;
            }

            var bytes = new byte[text.Length];
            for (var i = 0; i < text.Length; ++i)
            {
                bytes[i] = (byte)text[i];
            }

            // retornamos el string a Array de Bytes
            return bytes;
        }


        /// <summary>
        /// The box text is sent as is, asking for data plus photo and signature, with the signature
        /// in JPG. Any pResult value not matched by the chain below falls through to the
        /// person-level checks.
        /// </summary>
        private void consultarreniec()
        {
            PersonaIdentifica persona = new PersonaIdentifica(Globales.UsuarioActual, Globales.EstacionActual);
            TIPORESPUESTARENIEC pResult;
            String tipodoc_identidad = ctlNumeroDocumento.Text;
            PersonaOblevanII _personareniec = Globales.ServicioRemoto.consultarPersonaOblevanDNIMN(tipodoc_identidad, TipoSubConsultaDNI.ConsultaDatosFotoFirma, FormatoFirma.JPG, persona, out pResult);
            //Errores de los Servicios Remotos
            if (pResult == TIPORESPUESTARENIEC.ERRORDNIOPERADOR)
            {
                MessageBox.Show(TIPORESPUESTARENIEC.ERRORDNIOPERADOR.ToString(), "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            else
                //Errores de Carga de XML
                if (pResult == TIPORESPUESTARENIEC.DNINOVALIDO)
                {
                    MessageBox.Show(TIPORESPUESTARENIEC.DNINOVALIDO.ToString(), "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                else
                    if (pResult == TIPORESPUESTARENIEC.ESTACION_USUARIONOREGISTRA)
                    {
                        MessageBox.Show("La Estacion y el Usuario no estan Registrados para Consultar OBLEVAN", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    else
                        if (pResult == TIPORESPUESTARENIEC.ERRORGENERARPERSONA)
                        {
                            MessageBox.Show("Error Generar Persona", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }
                        else
                            if (pResult == TIPORESPUESTARENIEC.ERRORGENERARTRAMA)
                            {
                                MessageBox.Show("Error Generar Trama", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return;
                            }
                            else
                                if (pResult == TIPORESPUESTARENIEC.ERRORRENIEC)
                                {
                                    MessageBox.Show("Error OBLEVAN", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    return;
                                }
                                else
                                    if (pResult == TIPORESPUESTARENIEC.NODEFINE)
                                    {
                                        MessageBox.Show("No Define", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                        return;
                                    }
                                    else
                                        if (pResult == TIPORESPUESTARENIEC.HORARIONOVALIDO)
                                        {
                                            MessageBox.Show("No esta dentro del Horario de Consultas a OBLEVAN", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                            return;
                                        }
                                        else
                                            if (pResult == TIPORESPUESTARENIEC.USUARIONOREGISTRA)
                                            {
                                                MessageBox.Show("Usuario no esta Registrada para Consultar OBLEVAN", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                                return;
                                            }
                                            else
                                                if (pResult == TIPORESPUESTARENIEC.ESTACIONOREGISTRA)
                                                {
                                                    MessageBox.Show("Estacion no esta Registrada para Consultar OBLEVAN", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                                    return;
                                                }
            //Errores Renoic como ser no Encontraro el DNI
            if (_personareniec.CodError != "0000")
            {
                string mensaje = _personareniec.DescripcionError.Trim();
                MessageBox.Show(mensaje, "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // Informaciones
            if (!(_personareniec.CodRestriccion.Trim() == "" ||
                    _personareniec.CodRestriccion == "1" ||
                    _personareniec.CodRestriccion == "6"))
            {
                // ERRORES EN OBLEVAN
                if (_personareniec.CodRestriccion == "N")
                {
                    string mensaje = _personareniec.Restriccion.Trim(); ;
                    MessageBox.Show(mensaje, "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                else
                    if (_personareniec.CodRestriccion == "874")
                    {
                        string mensaje = _personareniec.Restriccion.Trim(); ;
                        MessageBox.Show(mensaje, "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    else
                        if (_personareniec.CodRestriccion == "*")
                        {
                            string mensaje = _personareniec.Restriccion.Trim(); ;
                            MessageBox.Show(mensaje, "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }
                        else
                        {
                            string mensaje = _personareniec.Restriccion.Trim(); ;
                            MessageBox.Show(mensaje, "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
            }
            //Estado de Ficha Registral E= en emision, F= fisica.
            if (_personareniec.TipoFichaRegistral.Trim() != "E")
            {
                if (_personareniec.TipoFichaRegistral.Trim() != "F")
                {
                    string mensaje = "Error en el campo Tipo de Ficha Registral";
                    MessageBox.Show(mensaje, "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }

            // For "E", EstadoCivil and Estatura on the returned object are overwritten with fixed
            // values. This form never displays either field.
            if (_personareniec.TipoFichaRegistral.Trim() == "E")
            {
                _personareniec.EstadoCivil = "1";
                _personareniec.Estatura = "100";
            }

            // A missing photo sets grupoaut to 1, but a missing signature resets it to 0. The
            // early return below therefore happens only when the photo is missing and the
            // signature is present. With both missing, grupoaut ends at 0, and the names are shown
            // without images after both warnings.
            int grupoaut = 0;
            if (_personareniec.ImagenFoto == null || _personareniec.ImagenFoto == "")
            {
                grupoaut = 1;
                MessageBox.Show("OBLEVAN NO RETORNO LA FOTO, VERIFIQUE", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            if (_personareniec.ImagenFirma == null || _personareniec.ImagenFirma == "")
            {
                grupoaut = 0;
                MessageBox.Show("OBLEVAN NO RETORNO LA FIRMA, VERIFIQUE", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            if (grupoaut == 1)
            {
                // The return runs whether or not m_personareniec is null, so the labels stay blank
                // after the reset.
                if (m_personareniec != null) m_personareniec.existe = 0; return;
            }

            byte[] imagen = new byte[0];

            // The photo string is converted byte per char and decoded by Image.FromStream into the
            // larger picture box. Data that is not a readable image format makes FromStream throw
            // here.
            if (!string.IsNullOrEmpty(_personareniec.ImagenFoto))
            {
                imagen = ConvertirCadenaArrayBytes(_personareniec.ImagenFoto);
                using (MemoryStream ms = new MemoryStream(imagen))
                {
                    pictureBox2.Image = Image.FromStream(ms);
                    pictureBox2.Visible = true;
                }
            }

            // The signature goes through the same conversion and decode into the smaller picture
            // box at the bottom. This step is skipped when the string is empty.
            if (!string.IsNullOrEmpty(_personareniec.ImagenFirma))
            {
                imagen = new byte[0];
                imagen = ConvertirCadenaArrayBytes(_personareniec.ImagenFirma);
                using (MemoryStream ms = new MemoryStream(imagen))
                {
                    pictureBox1.Image = Image.FromStream(ms);
                    pictureBox1.Visible = true;
                }
            }
            // The names are written only after every check above has passed, so a failed query
            // leaves them empty from the earlier reset.
            lblpaternoreniec.Text = _personareniec.ApellidoPaterno;
            lblmaternoreniec.Text = _personareniec.ApellidoMaterno;
            lblnombrereniec.Text = _personareniec.Nombres;
        }

        private void FrmTestinOblevan_Load(object sender, EventArgs e)
        {
            // The box is preloaded from the service parameter "DNIDEFECTO". The designer sets the
            // box ReadOnly with MaxLength 8, so this preloaded number is the one the button
            // queries.
            ctlNumeroDocumento.Text = Globales.ServicioRemoto.ParametroLeerUnParam("DNIDEFECTO");
        }
    }
}
