/*
 * Fills the card-printing form for one permit procedure and shows messages whenever the data is
 * incomplete. It reads the procedure and the person through Globales.ServicioRemoto and writes the
 * personal data, migratory status, expiry date, issuing office, address, a parent or guardian
 * block for minors, the OCR data, and the face, signature and fingerprint images into the form's
 * controls. The form fields m_tramite, m_tramiteDuplicado, m_persona and m_fechaActual carry state
 * between steps. m_tramiteDuplicado holds the procedure loaded at the start. m_tramite is swapped
 * for the RetornaTramiteCarnet result when IdTipoTramite is 64 and is later set back from
 * m_tramiteDuplicado. Failed checks show a MessageBox and return early, and some of them also call
 * LimpiarClick.
 */
#region LibrerÃ­as

using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using System.Drawing;

using System.Drawing.Imaging;
using Gma.QrCodeNet.Encoding;
using System.Security.Cryptography;
using System.Net.NetworkInformation;
#endregion

namespace Torbeto.Sim.Interfaz.Inm
{
    /// <summary>
    ///     Clase que controla los eventos de la interfaz FrmImpresionCPTPMasivo.
    /// </summary>
    internal partial class FrmImpresionCPTPMasivo : Form
    {
        /// <summary>
        /// Loads and displays the card data for one procedure. Only when bReload is true are the
        /// procedure read by nroTram and m_persona read by IdPersonaTram. When it is false,
        /// m_persona must already hold the person from an earlier call, because it is read below
        /// with no null check. nroTram is used again further down, to re-read the procedure when it
        /// comes back with an empty image list.
        /// </summary>
        private void CargarCE(string nroTram, FichaInscripcion ficha, bool bReload, Guid IdPersonaTram)
        {
            if (bReload)
            {
                // The procedure is read by the nroTram argument here, but a non-empty
                // ctlNroTramite box replaces it in the next step. This read only decides the
                // result when the box is blank.
                m_tramite = Globales.ServicioRemoto.TramiteInmLeer(nroTram, true);

                m_persona = Globales.ServicioRemoto.PersonaLeer(IdPersonaTram);
                var imagenes = m_tramite.Imagenes;
            }


            // When the text box holds a number, the procedure is read again by that trimmed
            // number. That number wins over nroTram from here on.
            if (ctlNroTramite.Text.Trim() != "")
            {
                m_tramite =
                    Globales.ServicioRemoto.TramiteInmLeer(
                        ctlNroTramite.Text.Trim(),true);
            }

            // Keeps the procedure just loaded. Later steps swap m_tramite for the card procedure
            // and set it back from this field.
            m_tramiteDuplicado = this.m_tramite;
                        lblEstadoTram.Text =
                            m_tramiteDuplicado.DescTipoTramite;
                        lblFechaTram.Text =
                            m_tramiteDuplicado.FechaHora.ToShortDateString();
                        ctlNroTramite.Text =
                            m_tramiteDuplicado.NumeroTramite;

                        if (ctlNroTramite.Text == "")
                        {
                            ctlNroTramite.Text =
                                m_tramiteDuplicado.NumeroTramite;
                        }





            // The surname label joins the paternal and maternal surnames with one space. If the
            // maternal surname is empty, the text ends with a trailing space.
            lblApellidos.Text = m_persona.ApellidoPaterno + " " +
                                m_persona.ApellidoMaterno;
            lblNombres.Text = m_persona.Nombre;
            lblFechaN.Text = m_persona.FechaNacimiento.ToShortDateString();
            // Any value other than "M", including null or empty, is shown as "F".
            if (m_persona.Sexo == "M")
            {
                lblSexo.Text = "M";
            }
            else
            {
                lblSexo.Text = "F";
            }

            // Looks up the person's IdEstadoCivil in the civil-status master and shows that
            // entry's IdEstadoCivil field, not a description.
            lblEstadoC.Text =
                Globales.EstadoCivilMaestro[m_persona.IdEstadoCivil].
                    IdEstadoCivil;
            // ValidaRefugiadoAsilado decides the status text. When it returns false, the text is
            // the trimmed Sigla, two spaces, then the trimmed Descripcion. When it returns true,
            // the text is the trimmed Sigla followed by two spaces and "RESIDENTE".
            if (!ValidaRefugiadoAsilado())
            {

                lblCalMig.Text =
                    Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].
                        Sigla.Trim() + "  " +
                    Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].
                        Descripcion.Trim();

            }
            else if (ValidaRefugiadoAsilado())
            {
                lblCalMig.Text =
                 Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].
                     Sigla.Trim() + "  RESIDENTE";
            }
            lblNacionalidad.Text =
                Globales.PaisMaestro[m_persona.IdPaisNacionalidad].
                    Nacionalidad;

            // The personal labels are written a second time with the same values. The status label
            // is then replaced by a fixed text, so it always ends as the PTP text below, whatever
            // ValidaRefugiadoAsilado chose above.
            lblApellidos.Text = m_persona.ApellidoPaterno + " " +
                                m_persona.ApellidoMaterno;
            lblNombres.Text = m_persona.Nombre;
            lblFechaN.Text = m_persona.FechaNacimiento.ToShortDateString();
            if (m_persona.Sexo == "M")
            {
                lblSexo.Text = "M";
            }
            else
            {
                lblSexo.Text = "F";
            }

            lblEstadoC.Text =
                Globales.EstadoCivilMaestro[m_persona.IdEstadoCivil].
                    IdEstadoCivil;


            lblCalMig.Text = "PERMISO TEMPORAL DE PERMANENCIA - PTP";


            lblNacionalidad.Text =
                Globales.PaisMaestro[m_persona.IdPaisNacionalidad].
                    Nacionalidad;
            // The foreigner record is read by the procedure's IdPersona. A null result stops the
            // method before the expiry date, card number, address and images are filled, and the
            // labels set so far keep their values.
            var extra =
                Globales.ServicioRemoto.ExtranjeroLeer(
                    m_tramite.IdPersona);
            m_tramite = m_tramiteDuplicado;
            // m_tramite is set back from m_tramiteDuplicado before this check, so the early return
            // leaves the procedure loaded above in place.
            if (extra == null)
            {
                MessageBox.Show(
                    "El registro del extranjero esta incompleto.\r\nRevise la informacion en la DB.", "Atención:",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            string ficInscripcion = "";
            var fechaInscripcion = Convert.ToDateTime(extra.FechaInicial);
            // FechaVencPTP is computed from the loaded procedure before any swap to the card
            // procedure. The label shows it in the short date format of the current culture.
            lblFechaVenc.Text = "F. Vencimiento:\t" + FechaVencPTP(this.m_tramite).ToShortDateString();
            m_tramiteDuplicado = this.m_tramite;

            // For procedure type 64, the carnet lookup below must use the procedure that
            // RetornaTramiteCarnet returns instead of the loaded one. m_tramite is set back right
            // after the lookup.
            if (this.m_tramite.IdTipoTramite == 64)
            {
                m_tramite = this.RetornaTramiteCarnet(this.m_tramite);
            }

            // FechaEmision and FechaInscripcion are read from this result further down with no
            // null check. A carnet record must therefore exist for this procedure number.
            var carnetPTP = 
                Globales.ServicioRemoto.CarnetPTPLeerPorNumeroTramite(m_tramite.NumeroTramite);

            // The card number is read by the person's id, not by the procedure number.
            lblNroCE.Text = LeerNumeroCPTP(m_persona.IdPersona);
            lblNoTrab.Text = "";

            m_tramite = m_tramiteDuplicado;
            // The emission-date label below uses the m_fechaActual field, not this server date.
            DateTime fechaActual = Globales.ServicioRemoto.FechaActual();
            var fechaEmisionCarnet = carnetPTP.FechaEmision;



            List<Dependencia> dependenciasCE =
               Globales.ServicioRemoto.DependenciaListarRegistros();

            // The issuing office is found by the first two characters of the procedure number.
            // Substring(0, 2) throws if the number is shorter than two characters.
            var prefijoTramiteCarnet = m_tramite.NumeroTramite.Substring(0, 2);
            string siglaDependenciaCarnet = "";

            // The first dependency whose PrefijoTramite equals the prefix supplies the Sigla, and
            // the loop stops there. If none matches, the sigla stays empty and the label reads
            // "Lug. Expedición: " followed by a single space.
            foreach (var dependencia in dependenciasCE)
            {
                if (prefijoTramiteCarnet == dependencia.PrefijoTramite)
                {
                    siglaDependenciaCarnet = dependencia.Sigla;
                    break;
                }
            }

            DondeImpresion.Text = "Lug. Expedición: " +
                                siglaDependenciaCarnet +
                                " ";
            lblConvenios.Text = "";
            DateTime? fechaVencCPmtp = FechaVencPTP(this.m_tramite);



            // The foreigner record is read again, this time by m_persona.IdPersona. This copy
            // supplies the ubigeo id and the domicile for the address block.
            Extranjero extran =
                       Globales.ServicioRemoto.ExtranjeroLeer(
                           m_persona.IdPersona);




                lblRev_Pasaporte.Text = NumeroPasaporte(m_persona);


                // The emission date comes from the m_fechaActual field, which this method never
                // sets, so it must be assigned before CargarCE runs.
                lblRev_Cabello.Text = "Fec. Emisión:\t" +
                                     m_fechaActual.ToShortDateString();



                // The inscription date comes from the carnet record found above, not from the
                // extranjero's FechaInicial.
                lblRev_Ojos.Text = "Fec. Inscripción:"+
                carnetPTP.FechaInscripcion.ToShortDateString();


                List<Ubigeo> ubigeoS1 = new List<Ubigeo>();
                ubigeoS1 =
                    Globales.ServicioRemoto.UbigeoListarConsolidadoTodo(
                       extran.IdUbigeoDomicilio);

                var TodoUbigeo = "";

                // The address checks run in a fixed order. First the domicile text must be
                // non-blank. Then the ubigeo list must be non-null, and its first entry must not
                // be "000000". A failure at any check shows an error, calls LimpiarClick and
                // returns, so the parent block, OCR and images are not loaded.
                if (extran != null)
                {
                    // The ubigeo list is read again only when the id is non-null, non-blank and
                    // not "000000". For those three cases, the list keeps whatever the first
                    // lookup returned.
                    if (extran.IdUbigeoDomicilio != null && extran.IdUbigeoDomicilio.Trim() != "" && extran.IdUbigeoDomicilio != "000000")
                    {
                        ubigeoS1 =
                            Globales.ServicioRemoto.UbigeoListarConsolidadoTodo(
                                extran.IdUbigeoDomicilio);
                    }

                    // A blank or null domicile ends the load, even when the ubigeo list is valid.
                    if (extran.Domicilio == null || extran.Domicilio.Trim() == "")
                    {
                        MessageBox.Show(
                            "Registre el lugar de residencia de la persona (Dirección).",
                            "Mensaje",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        ubigeoS1 = null;

                        LimpiarClick();
                        return;
                    }

                }

                if (ubigeoS1 == null)
                {
                    MessageBox.Show(
                       "Registre el lugar de residencia de la persona (Ubigeo).",
                       "Mensaje",
                       MessageBoxButtons.OK, MessageBoxIcon.Error);

                    ubigeoS1 = null;
                    LimpiarClick();
                    return;
                }
                // Only the first entry of the list is checked and used. An entry whose IdUbigeo is
                // "000000" is treated as an address that was never registered.
                if (ubigeoS1[0].IdUbigeo == "000000")
                {
                    MessageBox.Show(
                         "Registre el lugar de residencia de la persona (Ubigeo).",
                         "Mensaje",
                         MessageBoxButtons.OK, MessageBoxIcon.Error);

                    ubigeoS1 = null;
                    LimpiarClick();
                    return;
                }
                


                // The full ubigeo name is split on '/' into department, province and district, in
                // that order.
                TodoUbigeo = ubigeoS1[0].Nombre;

                string Departamento = "";
                string Provincia = "";



                string Distrito = "";

                bool ban = false;
                bool ban1 = false;

                bool ban2 = false;

                int num = 1;

                // Each character is added to the part selected by the flags. Characters before the
                // first '/' go to Departamento, characters between the first and second '/' go to
                // Provincia, and everything after the second '/' goes to Distrito. For example,
                // "A/B/C" gives "A", "B" and "C". A name with no '/' puts the whole text in
                // Departamento.
                for (int i = 0; i < TodoUbigeo.Length; i++)
                {

                    if (Convert.ToString(TodoUbigeo[i]) == "/")
                    {

                        // num counts the slashes seen, and only the first two flip a flag. ban2 is
                        // never set, so a third slash is dropped and the text after it is still
                        // added to the district. For example, "A/B/C/D" gives the district "CD".
                        if (num == 1)
                        {
                            ban = true;
                            num = num + 1;
                        }
                        else if (num == 2)
                        {
                            ban1 = true;
                            num = num + 1;
                        }

                    }
                    else
                    {
                        if (!ban)
                            Departamento += Convert.ToString(TodoUbigeo[i]);
                        else if (!ban1)
                            Provincia += Convert.ToString(TodoUbigeo[i]);
                        else if (!ban2)
                            Distrito += Convert.ToString(TodoUbigeo[i]);

                    }
                }




                lblDep_Prov.Text = "Departamento: " + Departamento + "  Provincia: " + Provincia;


                lblDistrito.Text = "Distrito: " + Distrito;


                lblDireccion.Text = extran.Domicilio;

                lblDirec2.Text = "Dirección: ";


                // The age in whole years is computed from the birth date to m_fechaActual, kept as
                // a string, and converted back to an integer for the under-18 test.
                string edadanios = Funciones.CalcularEdad(m_persona.FechaNacimiento.Date, m_fechaActual).ToString();


                #region Mostrar Madre Padre

                List<Familiar> ListaFamiliar;

                List<DocFamiliar> ListaDocFamiliar1;
                List<DocFamiliar> ListaDocFamiliar2;
                List<DocFamiliar> ListaDocFamiliar3;

                string DocumentoAutoridad = "";
                string numDocAutoridad = "";

                string DocumentoTutor = "";
                string numDocTutor = "";

                string DocumentoApoderado = "";
                string numDocApoderado = "";

                string TodoPadreSolo = "";
                string TodoMadre = "";
                string TodoPadre = "";

                bool bauto = false;
                bool btutor = false;
                bool bapod = false;


                // Under 18, the parents and guardian are loaded and laid out. At 18 or older, the
                // else branch clears the text of both the mother row and the father row.
                if (Convert.ToInt32(edadanios) < 18)
                {

                    ListaFamiliar = new List<Familiar>();
                    // Each Familiar's IdParentesco selects a role. The value 3 fills the mother
                    // row (Madre), 2 fills the father row (Padre), and 11 also fills the father
                    // row but with the Apoderado label. Each matching relative sets its role flag
                    // for the layout step after the loop.
                    ListaFamiliar = Globales.ServicioRemoto.FamiliarListarPorPersona(m_persona.IdPersona);

                    ListaDocFamiliar1 = new List<DocFamiliar>();
                    ListaDocFamiliar2 = new List<DocFamiliar>();
                    ListaDocFamiliar3 = new List<DocFamiliar>();

                    string Madre2 = "";
                    string Padre2 = "";

                    string tipdocMadre = "";
                    string tipdocPadre = "";

                    string numdocMadre = "";
                    string numdocPadre = "";


                    string TodoAutoridad = "";
                    string TodoTutor = "";


                    string Tipdocapod = "";
                    string numdocapod = "";



                    string TodoApoderado = "";


                    bool bmadre = false;
                    bool bpadre = false;
                    bool bapoderado = false;


                    // When the list is empty, the else branch only shows a message. The parent
                    // labels keep whatever text they had before this call.
                    if (ListaFamiliar.Count > 0)
                    {
                        foreach (Familiar item in ListaFamiliar)
                        {
                            // The mother's documents are read by IdFamiliar. If several relatives
                            // have parentesco 3, each one overwrites the mother labels, and the
                            // last one in the list is shown.
                            if (item.IdParentesco == 3 && item.IdParentesco != null) // madre
                            {
                                ListaDocFamiliar2 = Globales.ServicioRemoto.DocumentoFamiliarListarPorFamiliar(item.IdFamiliar);

                                if (ListaDocFamiliar2.Count > 0)
                                {
                                    foreach (DocFamiliar it in ListaDocFamiliar2)
                                    {
                                        // Only documents marked Principal whose IdDocumento is not
                                        // "NNN" are used. The loop does not break, so when several
                                        // qualify, the last one in the list supplies the type and
                                        // the number.
                                        if (it.IdDocumento != "NNN" && it.Principal == true)
                                        {

                                            // The padding after the colon depends on the type.
                                            // CIP, DNI and CE get five spaces, RUC gets three, and
                                            // every other type gets four. Only the CE comparison
                                            // trims IdDocumento first.
                                            if (it.IdDocumento == "CIP" || it.IdDocumento == "DNI" || it.IdDocumento.Trim() == "CE")
                                            {
                                                tipdocMadre = it.IdDocumento + ":     ";

                                            }
                                            else if (it.IdDocumento == "RUC")
                                            {
                                                tipdocMadre = it.IdDocumento + ":   ";

                                            }
                                            else
                                            {
                                                tipdocMadre = it.IdDocumento + ":    ";
                                            }
                                            numdocMadre = it.NumeroDoc;

                                        }


                                    }
                                }
                                else
                                {
                                    // Without documents, the two document labels are cleared.
                                    // tipdocMadre and numdocMadre keep their earlier values, which
                                    // are empty unless a previous mother record in the list set
                                    // them, and are copied back into the labels a few lines below.
                                    DocMadUsuMenEdadT.Text = "";
                                    NumDocMadUsMeEdT.Text = "";
                                }

                                // The name is built in one of four formats depending on which
                                // parts are blank. With Paterno "A", Materno "B" and Nombre "C",
                                // the results are "A B, C" when both are present, "A, C" without
                                // the maternal surname, "A B" without the first name, and "A" when
                                // both are blank.
                                if (item.Materno.Trim() != "" && item.Nombre.Trim() != "")
                                {
                                    Madre2 = "Madre: " + item.Paterno.Trim() + " " + item.Materno.Trim() + ", " + item.Nombre.Trim();

                                }
                                else if (item.Materno.Trim() == "" && item.Nombre.Trim() != "")
                                {

                                    Madre2 = "Madre: " + item.Paterno.Trim() + ", " + item.Nombre.Trim();


                                }
                                else if (item.Materno.Trim() != "" && item.Nombre.Trim() == "")
                                {


                                    Madre2 = "Madre: " + item.Paterno.Trim() + " " + item.Materno.Trim();


                                }
                                else if (item.Materno.Trim() == "" && item.Nombre.Trim() == "")
                                {

                                    Madre2 = "Madre: " + item.Paterno.Trim();

                                }



                                string TipMadre = tipdocMadre + "" + numdocMadre;


                                // The mother caption gets a width of 35, and the padre row uses
                                // the same width for "Padre: ". The guardian caption uses 45.
                                TipMadreT.Text = "Madre: ";
                                TipMadreT.Width = 35;

                                if (item.Materno.Trim() != "" && item.Nombre.Trim() != "")
                                {
                                    NomMadUsuMenEdadT.Text = item.Paterno.Trim() + " " + item.Materno.Trim() + ", " + item.Nombre.Trim();
                                }
                                else if (item.Materno.Trim() == "" && item.Nombre.Trim() != "")
                                {
                                    NomMadUsuMenEdadT.Text = item.Paterno.Trim() + ", " + item.Nombre.Trim();
                                }

                                else if (item.Materno.Trim() != "" && item.Nombre.Trim() == "")
                                {
                                    NomMadUsuMenEdadT.Text = item.Paterno.Trim() + " " + item.Materno.Trim();

                                }
                                else if (item.Materno.Trim() == "" && item.Nombre.Trim() == "")
                                {
                                    NomMadUsuMenEdadT.Text = item.Paterno.Trim();

                                }
                                TodoMadre = NomMadUsuMenEdadT.Text;


                                DocMadUsuMenEdadT.Text = tipdocMadre;
                                NumDocMadUsMeEdT.Text = numdocMadre;
                                bmadre = true;


                            }

                            if (item.IdParentesco == 2 && item.IdParentesco != null) // padre
                            {
                                ListaDocFamiliar1 = Globales.ServicioRemoto.DocumentoFamiliarListarPorFamiliar(item.IdFamiliar);

                                if (ListaDocFamiliar1.Count > 0)
                                {
                                    foreach (DocFamiliar it in ListaDocFamiliar1)
                                    {
                                        if (it.IdDocumento != "NNN" && it.Principal == true)
                                        {

                                            if (it.IdDocumento == "CIP" || it.IdDocumento == "DNI" || it.IdDocumento.Trim() == "CE")
                                            {
                                                tipdocPadre = it.IdDocumento + ":     ";

                                            }
                                            else if (it.IdDocumento == "RUC")
                                            {
                                                tipdocPadre = it.IdDocumento + ":   ";

                                            }
                                            else
                                            {
                                                tipdocPadre = it.IdDocumento + ":    ";
                                            }
                                            numdocPadre = it.NumeroDoc;

                                        }


                                    }
                                }
                                else
                                {
                                    // With no documents, only the father document labels are
                                    // cleared. tipdocPadre and numdocPadre keep their values and
                                    // are copied back into those labels a few lines below.
                                    DocPadUsuMenEdadT.Text = "";
                                    NumDocPadUsMeEdT.Text = "";
                                }

                                // Padre2 is built in the same four name formats as the mother's
                                // text. The father row labels themselves are filled from the
                                // NomPadUsuMenEdadT block below.
                                if (item.Materno.Trim() != "" && item.Nombre.Trim() != "")
                                {
                                    Padre2 = "Padre: " + item.Paterno.Trim() + " " + item.Materno.Trim() + ", " + item.Nombre.Trim();

                                }
                                else if (item.Materno.Trim() == "" && item.Nombre.Trim() != "")
                                {

                                    Padre2 = "Padre: " + item.Paterno.Trim() + ", " + item.Nombre.Trim();


                                }
                                else if (item.Materno.Trim() != "" && item.Nombre.Trim() == "")
                                {


                                    Padre2 = "Padre: " + item.Paterno.Trim() + " " + item.Materno.Trim();


                                }
                                else if (item.Materno.Trim() == "" && item.Nombre.Trim() == "")
                                {

                                    Padre2 = "Padre: " + item.Paterno.Trim();

                                }

                                string TipPadre = tipdocPadre + "" + numdocPadre;


                                TipPadreT.Text = "Padre: ";
                                TipPadreT.Width = 35;

                                if (item.Materno.Trim() != "" && item.Nombre.Trim() != "")
                                {
                                    NomPadUsuMenEdadT.Text = item.Paterno.Trim() + " " + item.Materno.Trim() + ", " + item.Nombre.Trim();
                                }
                                else if (item.Materno.Trim() == "" && item.Nombre.Trim() != "")
                                {
                                    NomPadUsuMenEdadT.Text = item.Paterno.Trim() + ", " + item.Nombre.Trim();
                                }

                                else if (item.Materno.Trim() != "" && item.Nombre.Trim() == "")
                                {
                                    NomPadUsuMenEdadT.Text = item.Paterno.Trim() + " " + item.Materno.Trim();

                                }
                                else if (item.Materno.Trim() == "" && item.Nombre.Trim() == "")
                                {
                                    NomPadUsuMenEdadT.Text = item.Paterno.Trim();

                                }

                                TodoPadre = NomPadUsuMenEdadT.Text;

                                DocPadUsuMenEdadT.Text = tipdocPadre;
                                NumDocPadUsMeEdT.Text = numdocPadre;
                                bpadre = true;
                            }

                            // The guardian has no row of its own and writes into the father row
                            // controls. When both a father and a guardian are in the list,
                            // whichever comes later in ListaFamiliar holds that row until the
                            // layout step after the loop rewrites it.
                            if (item.IdParentesco == 11 && item.IdParentesco != null) // apoderado
                            {
                                // The guardian's documents are filtered and padded by the same
                                // NNN, Principal and type rules as the parents'.
                                ListaDocFamiliar3 = Globales.ServicioRemoto.DocumentoFamiliarListarPorFamiliar(item.IdFamiliar);

                                if (ListaDocFamiliar3.Count > 0)
                                {
                                    foreach (DocFamiliar it in ListaDocFamiliar3)
                                    {
                                        if (it.IdDocumento != "NNN" && it.Principal == true)
                                        {

                                            if (it.IdDocumento == "CIP" || it.IdDocumento == "DNI" || it.IdDocumento.Trim() == "CE")
                                            {
                                                Tipdocapod = it.IdDocumento + ":     ";

                                            }
                                            else if (it.IdDocumento == "RUC")
                                            {
                                                Tipdocapod = it.IdDocumento + ":   ";

                                            }
                                            else
                                            {
                                                Tipdocapod = it.IdDocumento + ":    ";
                                            }
                                            numdocapod = it.NumeroDoc;

                                        }


                                    }


                                }
                                else
                                {
                                    // A guardian without documents clears the father's document
                                    // labels, because both share that row.
                                    DocPadUsuMenEdadT.Text = "";
                                    NumDocPadUsMeEdT.Text = "";
                                }

                                if (item.Materno.Trim() != "" && item.Nombre.Trim() != "")
                                {
                                    Padre2 = "Apoderado: " + item.Paterno.Trim() + " " + item.Materno.Trim() + ", " + item.Nombre.Trim();

                                }
                                else if (item.Materno.Trim() == "" && item.Nombre.Trim() != "")
                                {

                                    Padre2 = "Apoderado: " + item.Paterno.Trim() + ", " + item.Nombre.Trim();


                                }
                                else if (item.Materno.Trim() != "" && item.Nombre.Trim() == "")
                                {


                                    Padre2 = "Apoderado: " + item.Paterno.Trim() + " " + item.Materno.Trim();


                                }
                                else if (item.Materno.Trim() == "" && item.Nombre.Trim() == "")
                                {

                                    Padre2 = "Apoderado: " + item.Paterno.Trim();

                                }

                                string TipAuto = Tipdocapod + "" + numdocapod;


                                // The guardian caption is widened to 45 so that "Apoderado: "
                                // fits. This width stays set when the later branches write "Padre:
                                // " or "Apoderado: " into the same caption.
                                TipPadreT.Text = "Apoderado: ";
                                TipPadreT.Width = 45;

                                if (item.Materno.Trim() != "" && item.Nombre.Trim() != "")
                                {
                                    NomPadUsuMenEdadT.Text = item.Paterno.Trim() + " " + item.Materno.Trim() + ", " + item.Nombre.Trim();
                                }
                                else if (item.Materno.Trim() == "" && item.Nombre.Trim() != "")
                                {
                                    NomPadUsuMenEdadT.Text = item.Paterno.Trim() + ", " + item.Nombre.Trim();
                                }

                                else if (item.Materno.Trim() != "" && item.Nombre.Trim() == "")
                                {
                                    NomPadUsuMenEdadT.Text = item.Paterno.Trim() + " " + item.Materno.Trim();

                                }
                                else if (item.Materno.Trim() == "" && item.Nombre.Trim() == "")
                                {
                                    NomPadUsuMenEdadT.Text = item.Paterno.Trim();

                                }

                                TodoApoderado = NomPadUsuMenEdadT.Text;

                                DocPadUsuMenEdadT.Text = Tipdocapod;
                                NumDocPadUsMeEdT.Text = numdocapod;

                                bapoderado = true;
                            }
                        }
                        // After the loop, the three flags pick a layout. With a father only, this
                        // block clears and hides both rows, and a later block for the same case
                        // refills the father row text. No branch in this method sets Visible back
                        // to true.
                        if (bmadre == false)
                        {
                            if (bpadre == true && bapoderado == false)
                            {
                                TipMadreT.Text = "";
                                NomMadUsuMenEdadT.Text = "";
                                DocMadUsuMenEdadT.Text = "";
                                NumDocMadUsMeEdT.Text = "";

                                TipPadreT.Text = "";
                                NomPadUsuMenEdadT.Text = "";
                                DocPadUsuMenEdadT.Text = "";
                                NumDocPadUsMeEdT.Text = "";

                                TipPadreT.Visible = false;
                                NomPadUsuMenEdadT.Visible = false;
                                DocPadUsuMenEdadT.Visible = false;
                                NumDocPadUsMeEdT.Visible = false;

                                TipMadreT.Visible = false;
                                NomMadUsuMenEdadT.Visible = false;
                                DocMadUsuMenEdadT.Visible = false;
                                NumDocMadUsMeEdT.Visible = false;
                            }
                        }

                        // With a mother only, her name and document move into the father row under
                        // the caption "Madre: " with width 35, and the mother row is cleared and
                        // hidden.
                        if (bmadre == true && bpadre == false && bapoderado == false)
                        {
                            TipMadreT.Text = "";
                            NomMadUsuMenEdadT.Text = "";
                            DocMadUsuMenEdadT.Text = "";
                            NumDocMadUsMeEdT.Text = "";

                            TipPadreT.Text = "";
                            NomPadUsuMenEdadT.Text = "";
                            DocPadUsuMenEdadT.Text = "";
                            NumDocPadUsMeEdT.Text = "";

                            TipPadreT.Text = "Madre: ";
                            TipPadreT.Width = 35;

                            NomPadUsuMenEdadT.Text = TodoMadre;
                            DocPadUsuMenEdadT.Text = tipdocMadre;
                            NumDocPadUsMeEdT.Text = numdocMadre;

                            TipMadreT.Text = "";
                            NomMadUsuMenEdadT.Text = "";
                            DocMadUsuMenEdadT.Text = "";
                            NumDocMadUsMeEdT.Text = "";

                            TipMadreT.Visible = false;
                            NomMadUsuMenEdadT.Visible = false;
                            DocMadUsuMenEdadT.Visible = false;
                            NumDocMadUsMeEdT.Visible = false;
                        }

                        // With a father only, the father row gets "Padre: " and the stored father
                        // data again, and the mother row stays hidden.
                        if (bmadre == false)
                        {
                            if (bpadre == true && bapoderado == false)
                            {
                                TipMadreT.Text = "";
                                NomMadUsuMenEdadT.Text = "";
                                DocMadUsuMenEdadT.Text = "";
                                NumDocMadUsMeEdT.Text = "";

                                TipPadreT.Text = "";
                                NomPadUsuMenEdadT.Text = "";
                                DocPadUsuMenEdadT.Text = "";
                                NumDocPadUsMeEdT.Text = "";



                                TipPadreT.Text = "Padre: ";
                                NomPadUsuMenEdadT.Text = TodoPadre;
                                DocPadUsuMenEdadT.Text = tipdocPadre;
                                NumDocPadUsMeEdT.Text = numdocPadre;

                                TipMadreT.Visible = false;
                                NomMadUsuMenEdadT.Visible = false;
                                DocMadUsuMenEdadT.Visible = false;
                                NumDocMadUsMeEdT.Visible = false;

                            }
                        }

                        // With a guardian only, the guardian's name and document go into the
                        // father row under "Apoderado: ", and the mother row is hidden.
                        if (bmadre == false)
                        {
                            if (bpadre == false)
                            {
                                if (bapoderado == true)
                                {
                                    TipMadreT.Text = "";
                                    NomMadUsuMenEdadT.Text = "";
                                    DocMadUsuMenEdadT.Text = "";
                                    NumDocMadUsMeEdT.Text = "";

                                    TipPadreT.Text = "";
                                    NomPadUsuMenEdadT.Text = "";
                                    DocPadUsuMenEdadT.Text = "";
                                    NumDocPadUsMeEdT.Text = "";

                                    TipPadreT.Text = "Apoderado: ";
                                    NomPadUsuMenEdadT.Text = TodoApoderado;
                                    DocPadUsuMenEdadT.Text = Tipdocapod;
                                    NumDocPadUsMeEdT.Text = numdocapod;

                                    TipMadreT.Visible = false;
                                    NomMadUsuMenEdadT.Visible = false;
                                    DocMadUsuMenEdadT.Visible = false;
                                    NumDocMadUsMeEdT.Visible = false;
                                }

                            }
                        }

                        // With a father and a guardian but no mother, the father's data is shown
                        // and the guardian's is dropped from the form.
                        if (bmadre == false)
                        {
                            if (bpadre == true)
                            {
                                if (bapoderado == true)
                                {
                                    TipMadreT.Text = "";
                                    NomMadUsuMenEdadT.Text = "";
                                    DocMadUsuMenEdadT.Text = "";
                                    NumDocMadUsMeEdT.Text = "";

                                    TipPadreT.Text = "";
                                    NomPadUsuMenEdadT.Text = "";
                                    DocPadUsuMenEdadT.Text = "";
                                    NumDocPadUsMeEdT.Text = "";

                                    TipPadreT.Text = "Padre: ";
                                    NomPadUsuMenEdadT.Text = TodoPadre;
                                    DocPadUsuMenEdadT.Text = tipdocPadre;
                                    NumDocPadUsMeEdT.Text = numdocPadre;

                                    TipMadreT.Visible = false;
                                    NomMadUsuMenEdadT.Visible = false;
                                    DocMadUsuMenEdadT.Visible = false;
                                    NumDocMadUsMeEdT.Visible = false;

                                }
                            }
                        }

                        // With a mother and a guardian but no father, the mother stays in her own
                        // row, the father row is hidden, and the guardian is not shown.
                        if (bmadre == true)
                        {
                            if (bpadre == false)
                            {
                                if (bapoderado == true)
                                {
                                    TipMadreT.Text = "";
                                    NomMadUsuMenEdadT.Text = "";
                                    DocMadUsuMenEdadT.Text = "";
                                    NumDocMadUsMeEdT.Text = "";

                                    TipPadreT.Text = "";
                                    NomPadUsuMenEdadT.Text = "";
                                    DocPadUsuMenEdadT.Text = "";
                                    NumDocPadUsMeEdT.Text = "";



                                    TipMadreT.Text = "Madre: ";
                                    NomMadUsuMenEdadT.Text = TodoMadre;
                                    DocMadUsuMenEdadT.Text = tipdocMadre;
                                    NumDocMadUsMeEdT.Text = numdocMadre;


                                    TipPadreT.Visible = false;
                                    NomPadUsuMenEdadT.Visible = false;
                                    DocPadUsuMenEdadT.Visible = false;
                                    NumDocPadUsMeEdT.Visible = false;

                                }

                            }

                        }


                        // With all three, both parents are shown in their own rows and the
                        // guardian is left out.
                        if (bmadre == true)
                        {
                            if (bpadre == true)
                            {
                                if (bapoderado == true)
                                {
                                    TipMadreT.Text = "";
                                    NomMadUsuMenEdadT.Text = "";
                                    DocMadUsuMenEdadT.Text = "";
                                    NumDocMadUsMeEdT.Text = "";

                                    TipPadreT.Text = "";
                                    NomPadUsuMenEdadT.Text = "";
                                    DocPadUsuMenEdadT.Text = "";
                                    NumDocPadUsMeEdT.Text = "";



                                    TipPadreT.Text = "Padre: ";
                                    NomPadUsuMenEdadT.Text = TodoPadre;
                                    DocPadUsuMenEdadT.Text = tipdocPadre;
                                    NumDocPadUsMeEdT.Text = numdocPadre;

                                    TipMadreT.Text = "Madre: ";
                                    NomMadUsuMenEdadT.Text = TodoMadre;
                                    DocMadUsuMenEdadT.Text = tipdocMadre;
                                    NumDocMadUsMeEdT.Text = numdocMadre;

                                }
                            }

                        }

                        // With both parents and no guardian, both rows are rebuilt from the stored
                        // names and documents.
                        if (bmadre == true)
                        {
                            if (bpadre == true)
                            {
                                if (bapoderado == false)
                                {
                                    TipMadreT.Text = "";
                                    NomMadUsuMenEdadT.Text = "";
                                    DocMadUsuMenEdadT.Text = "";
                                    NumDocMadUsMeEdT.Text = "";

                                    TipPadreT.Text = "";
                                    NomPadUsuMenEdadT.Text = "";
                                    DocPadUsuMenEdadT.Text = "";
                                    NumDocPadUsMeEdT.Text = "";



                                    TipPadreT.Text = "Padre: ";
                                    NomPadUsuMenEdadT.Text = TodoPadre;
                                    DocPadUsuMenEdadT.Text = tipdocPadre;
                                    NumDocPadUsMeEdT.Text = numdocPadre;

                                    TipMadreT.Text = "Madre: ";
                                    NomMadUsuMenEdadT.Text = TodoMadre;
                                    DocMadUsuMenEdadT.Text = tipdocMadre;
                                    NumDocMadUsMeEdT.Text = numdocMadre;

                                }
                            }

                        }


                        // When the list has relatives but none of them is parentesco 2, 3 or 11, a
                        // message names the procedure. Loading continues, and the parent labels
                        // are not cleared.
                        if (bmadre == false)
                        {
                            if (bpadre == false)
                            {
                                if (bapoderado == false)
                                {
                                    MessageBox.Show("Falta ingresar los datos de un familiar, Padre o Madre, para el trámite : " + this.m_tramite.NumeroTramite, "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                            }
                        }
                    }
                    else
                    {
                        // An empty relative list only shows this message. The load goes on to the
                        // OCR and images.
                        MessageBox.Show("Falta ingresar los datos de un familiar, Padre o Madre para el trámite: " + this.m_tramite.NumeroTramite, "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    }
                }
                else
                {
                    // Adults get both parent rows cleared of text. Their Visible state is left as
                    // it was.
                    TipMadreT.Text = "";
                    NomMadUsuMenEdadT.Text = "";
                    DocMadUsuMenEdadT.Text = "";
                    NumDocMadUsMeEdT.Text = "";

                    TipPadreT.Text = "";
                    NomPadUsuMenEdadT.Text = "";
                    DocPadUsuMenEdadT.Text = "";
                    NumDocPadUsMeEdT.Text = "";
                }
                #endregion



                // m_tramite is set back to the loaded procedure before the OCR, which uses its
                // number.
                m_tramite = this.m_tramiteDuplicado;
           
            






            // The OCR is generated from the person and the loaded procedure number, not from the
            // card procedure number used for the images.
            GenerarOcr(m_persona, m_tramite.NumeroTramite);

            #region Fotografia

            // Each picture box's current image is detached first and then disposed, so its GDI+
            // resources are released and the control never holds a disposed image.
            Image picTempImage = picRostro.Image;
            picRostro.Image = null;

            if (picTempImage != null)
                picTempImage.Dispose();

            picTempImage = picFirma.Image;
            picFirma.Image = null;

            if (picTempImage != null)
                picTempImage.Dispose();

            picTempImage = picHuella.Image;
            picHuella.Image = null;

            if (picTempImage != null)
                picTempImage.Dispose();

            // The layout is refreshed after the three picture boxes are emptied and before the new
            // images are loaded.
            PerformLayout();


            if (m_tramiteDuplicado == null) return;

            this.m_tramite = m_tramiteDuplicado;
            // Images are read from the card procedure when the type is 64, which is the same swap
            // used for the carnet lookup above. Early returns after this point leave m_tramite as
            // the card procedure.
            if (this.m_tramite.IdTipoTramite == 64)
            {
                this.m_tramite = this.RetornaTramiteCarnet(this.m_tramite);
            }

            // A null image list stops the load with an error, and LimpiarClick clears the form.
            if (m_tramite.Imagenes == null)
            {
                // Nada que imprimir. Esto es por si abortamos la operacion.
                MessageBox.Show(
                    "Hay un problema con los datos biométricos de la persona asociada a este trámite.\r\nEl ciudadano extranjero no registra imágenes en la base de datos.\r\nComuníquese con el Administrador del Sistema - TICE.", "Error:",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                LimpiarClick();
                return;
            }
         

            // An empty list triggers one more read of the procedure by nroTram. If that read also
            // has no images, the load stops the same way. The read replaces m_tramite, even for
            // type 64.
            if (m_tramite.Imagenes.Count == 0)
            {
                // The re-read uses nroTram, not the text-box number or the card procedure number,
                // and its result is used for the image loop.
                m_tramite = Globales.ServicioRemoto.TramiteInmLeer(nroTram, true);

                if (m_tramite.Imagenes.Count==0)
                {
                    MessageBox.Show(
                        "Hay un problema con los datos biométricos de la persona asociada a este trámite.\r\nEl ciudadano extranjero no registra imágenes en la base de datos.\r\nComuníquese con el Administrador del Sistema - TICE.", "Error:",
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                    LimpiarClick();
                    return;
                }
            }

            // The "No Registra" label is hidden and emptied before the loop, so only a procedure
            // without a usable finger record shows it.
            this.labelTextBoxHorizontal.Habilitar_visible(false);

            this.labelTextBoxHorizontal.Text = "";


            // Every image is visited once. The face image goes to picRostro, the signature to
            // picFirma, and one chosen fingerprint to picHuella. If there are several face or
            // signature entries, the last one wins.
            for (int i = 0; i < m_tramite.Imagenes.Count; i++)
            {
                // The records for the ten finger codes are looked up by IdDedo among all images,
                // whatever their Tipo. The lookup runs again on every pass and gives the same
                // result each time.
                var rostro99 =
                        m_tramite.Imagenes.Find(x => x.IdDedo == "ID");
               var rostro2 =
                      m_tramite.Imagenes.Find(x => x.IdDedo == "II");
             var rostro3 =
                      m_tramite.Imagenes.Find(x => x.IdDedo == "PD");
             var rostro4 =
                      m_tramite.Imagenes.Find(x => x.IdDedo == "PI");
             var rostro5 =
                      m_tramite.Imagenes.Find(x => x.IdDedo == "MD");
             var rostro6 =
                      m_tramite.Imagenes.Find(x => x.IdDedo == "MI");
             var rostro7 =
                      m_tramite.Imagenes.Find(x => x.IdDedo == "AD");
             var rostro8 =
                      m_tramite.Imagenes.Find(x => x.IdDedo == "AI");
             var rostro9 =
                      m_tramite.Imagenes.Find(x => x.IdDedo == "QD");
             var rostro10 =
                      m_tramite.Imagenes.Find(x => x.IdDedo == "QI");




             string implico = "0";


             // implico is set to the position, from 1 to 10, of the first finger code found in the
             // fixed order ID, II, PD, PI, MD, MI, AD, AI, QD, QI. It stays "0" when none is
             // found. For example, with no ID or II record but a PD record, it becomes "3".
             if (rostro99 == null) { implico = "0"; } else { implico = "1"; }
            
             if (rostro2 != null && implico == "0") { implico = "2"; }
             if (rostro3 != null && implico == "0") { implico = "3"; }
             if (rostro4 != null && implico == "0") { implico = "4"; }
             if (rostro5 != null && implico == "0") { implico = "5"; }
             if (rostro6 != null && implico == "0") { implico = "6"; }
             if (rostro7 != null && implico == "0") { implico = "7"; }
             if (rostro8 != null && implico == "0") { implico = "8"; }
             if (rostro9 != null && implico == "0") { implico = "9"; }
             if (rostro10 != null && implico == "0") { implico = "10"; }






             // When no finger code is found, the label shows "No Registra" in red. The same text
             // is also written from the fingerprint branch below.
             if (implico == "0") { this.labelTextBoxHorizontal.Text = "No Registra"; this.labelTextBoxHorizontal.Habilitar_color_font(Color.Red); }




                // Tipo selects the target. "F" goes to the face box, "M" to the signature box, and
                // "H" to the fingerprint box. Every other type is skipped.
                switch (m_tramite.Imagenes[i].Tipo)
                {
                    case "F": // Facial
                        // The MemoryStream is left open because Image.FromStream needs its source
                        // stream for the whole lifetime of the image.
                        Stream stRead = new MemoryStream(m_tramite.Imagenes[i].Imagen);
                        picRostro.Image = Image.FromStream(stRead);
                        break;
                    case "M": // Firma
                        Stream stRead1 = new MemoryStream(m_tramite.Imagenes[i].Imagen);
                        picFirma.Image = Image.FromStream(stRead1);
                        break;

                    case "H": // Huella
                        // A fingerprint is shown only when its IdDedo is the code that implico
                        // selected and its bytes are not null. If the selected record has null
                        // bytes, no fingerprint is shown and the red label stays hidden, because
                        // implico is not "0".
                        if (m_tramite.Imagenes[i].IdDedo == "ID" && m_tramite.Imagenes[i].Imagen != null && implico == "1")
                        {
                            Stream stRead2 = new MemoryStream(m_tramite.Imagenes[i].Imagen);
                            picHuella.Image = Image.FromStream(stRead2);
                            this.lblNombreDedo.Text = NombreDedo(m_tramite.Imagenes[i].IdDedo);
                        }
                        else
                            if (m_tramite.Imagenes[i].IdDedo == "II" && m_tramite.Imagenes[i].Imagen != null && implico == "2")
                            {
                                Stream stRead3 = new MemoryStream(m_tramite.Imagenes[i].Imagen);
                                picHuella.Image = Image.FromStream(stRead3);
                                this.lblNombreDedo.Text = NombreDedo(m_tramite.Imagenes[i].IdDedo);
                            }
                            else
                                if (m_tramite.Imagenes[i].IdDedo == "PD" && m_tramite.Imagenes[i].Imagen != null && implico == "3")
                                {
                                    Stream stRead4 = new MemoryStream(m_tramite.Imagenes[i].Imagen);
                                    picHuella.Image = Image.FromStream(stRead4);
                                    this.lblNombreDedo.Text = NombreDedo(m_tramite.Imagenes[i].IdDedo);
                                }
                                else
                                    if (m_tramite.Imagenes[i].IdDedo == "PI" && m_tramite.Imagenes[i].Imagen != null && implico == "4")
                                    {
                                        Stream stRead5 = new MemoryStream(m_tramite.Imagenes[i].Imagen);
                                        picHuella.Image = Image.FromStream(stRead5);
                                        this.lblNombreDedo.Text = NombreDedo(m_tramite.Imagenes[i].IdDedo);
                                    }
                                    else
                                        if (m_tramite.Imagenes[i].IdDedo == "MD" && m_tramite.Imagenes[i].Imagen != null && implico == "5")
                                        {
                                            Stream stRead6 = new MemoryStream(m_tramite.Imagenes[i].Imagen);
                                            picHuella.Image = Image.FromStream(stRead6);
                                            this.lblNombreDedo.Text = NombreDedo(m_tramite.Imagenes[i].IdDedo);
                                        }
                                        else
                                            if (m_tramite.Imagenes[i].IdDedo == "MI" && m_tramite.Imagenes[i].Imagen != null && implico == "6")
                                            {
                                                Stream stRead7 = new MemoryStream(m_tramite.Imagenes[i].Imagen);
                                                picHuella.Image = Image.FromStream(stRead7);
                                                this.lblNombreDedo.Text = NombreDedo(m_tramite.Imagenes[i].IdDedo);
                                            }
                                            else
                                                if (m_tramite.Imagenes[i].IdDedo == "AD" && m_tramite.Imagenes[i].Imagen != null && implico == "7")
                                                {
                                                    Stream stRead8 = new MemoryStream(m_tramite.Imagenes[i].Imagen);
                                                    picHuella.Image = Image.FromStream(stRead8);
                                                    this.lblNombreDedo.Text = NombreDedo(m_tramite.Imagenes[i].IdDedo);
                                                }
                                                else
                                                    if (m_tramite.Imagenes[i].IdDedo == "AI" && m_tramite.Imagenes[i].Imagen != null && implico == "8")
                                                    {
                                                        Stream stRead9 = new MemoryStream(m_tramite.Imagenes[i].Imagen);
                                                        picHuella.Image = Image.FromStream(stRead9);
                                                        this.lblNombreDedo.Text = NombreDedo(m_tramite.Imagenes[i].IdDedo);
                                                    }
                                                    else
                                                        if (m_tramite.Imagenes[i].IdDedo == "QD" && m_tramite.Imagenes[i].Imagen != null && implico == "9")
                                                        {
                                                            Stream stRead10 = new MemoryStream(m_tramite.Imagenes[i].Imagen);
                                                            picHuella.Image = Image.FromStream(stRead10);
                                                            this.lblNombreDedo.Text = NombreDedo(m_tramite.Imagenes[i].IdDedo);
                                                        }
                                                        else
                                                            if (m_tramite.Imagenes[i].IdDedo == "QI" && m_tramite.Imagenes[i].Imagen != null && implico == "10")
                                                            {
                                                                Stream stRead11 = new MemoryStream(m_tramite.Imagenes[i].Imagen);
                                                                picHuella.Image = Image.FromStream(stRead11);
                                                                this.lblNombreDedo.Text = NombreDedo(m_tramite.Imagenes[i].IdDedo);
                                                            }
                                                            else if (implico == "0")
                                                            {
                                                                this.labelTextBoxHorizontal.Text = "No Registra";
                                                                this.labelTextBoxHorizontal.Habilitar_color_font(Color.Red);
                                                            }
                                                            
                        break;
                    default: // Other.
                        break;
                }
            }

            #endregion












            // m_tramite is set back to the loaded procedure, so after a full load the field no
            // longer points to the card procedure.
            m_tramite = this.m_tramiteDuplicado;


        }
    }
}
