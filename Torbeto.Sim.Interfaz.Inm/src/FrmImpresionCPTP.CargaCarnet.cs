/*
 * Fills the PTP card print preview for one immigration procedure: it reloads the procedure and
 * person from the remote service, writes the identity and residence labels, resolves the parent or
 * guardian rows for minors, builds the OCR line and shows the face, signature and one fingerprint
 * image. It works on the form fields m_tramite, m_tramiteDuplicado, m_persona and m_fechaActual,
 * which other members of the form also use. m_tramiteDuplicado keeps the procedure as read.
 * m_tramite is switched to the related card procedure (RetornaTramiteCarnet) for type 95 or
 * data-modification procedures, and then restored. Several validation failures show a message,
 * call LimpiarClick and stop part way through.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Torbeto.Sim.Interfaz.Comun;

namespace Torbeto.Sim.Interfaz.Inm
{
    internal partial class FrmImpresionCPTP : Form
    {
        /// <summary>
        /// Loads every card field for procedure nroTram. When bReload is false, it relies on
        /// m_tramite and m_persona already being set by an earlier call. The ficha argument is not
        /// read here. Validation failures end the method early, so the labels filled before that
        /// point keep their new values.
        /// </summary>
        private void CargarCE(string nroTram, Torbeto.Sim.Entidad.FichaInscripcion ficha, bool bReload)
        {
            // With bReload set, the procedure and person are read fresh and the image list is
            // filled in first. The later checks at the end then see a populated m_tramite.Imagenes
            // whenever the service has images.
            if (bReload) {
                List<Torbeto.Sim.Entidad.ImagenExtranjero> Imagenes = null;
                // The second argument to TramiteInmLeer is passed as true. m_persona is then read
                // by the procedure's IdPersona, so both fields describe the same foreigner.
                m_tramite = Globales.ServicioRemoto.TramiteInmLeer(nroTram, true);
                m_persona = Globales.ServicioRemoto.PersonaLeer(m_tramite.IdPersona);
                int Valida = 0;
                Valida = 0;
                // A result of 0 from CarnetPTPValidarCCMPendientePersona keeps the procedure's own
                // images and only falls back to tramiteconimagenes when that list is empty. Any
                // other result takes its images straight from tramiteconimagenes.
                Valida = Globales.ServicioRemoto.CarnetPTPValidarCCMPendientePersona(m_tramite.IdPersona);
                if (Valida == 0) {
                    Imagenes = m_tramite.Imagenes;
                    // A null image list skips this fallback. Only a non-null, empty list triggers
                    // the tramiteconimagenes lookup.
                    if (Imagenes != null && Imagenes.Count == 0) {
                        Torbeto.Sim.Entidad.TramiteInm TInm = this.tramiteconimagenes(m_tramite.IdPersona);
                        m_tramite.Imagenes = TInm.Imagenes;
                        Imagenes = m_tramite.Imagenes;
                    }
                }
                else {
                    Torbeto.Sim.Entidad.TramiteInm tram = this.tramiteconimagenes(m_tramite.IdPersona);
                    m_tramite.Imagenes = tram.Imagenes;
                    Imagenes = m_tramite.Imagenes;
                }
            }
            // A non-blank number in ctlNroTramite replaces m_tramite, even one just reloaded from
            // nroTram. m_persona is not re-read here, so it stays as set before.
            if (!string.IsNullOrEmpty(ctlNroTramite.Text.Trim())) {
                m_tramite = Globales.ServicioRemoto.TramiteInmLeer(ctlNroTramite.Text.Trim(), true);
            }
            // m_tramiteDuplicado keeps the procedure as read. m_tramite may then be swapped for
            // the card procedure, and it is reset from m_tramiteDuplicado after each block that
            // needs the swap.
            m_tramiteDuplicado = m_tramite;
            // Type 95 or a data-modification procedure is resolved to its card procedure through
            // RetornaTramiteCarnet. The card lookups below (foreigner record, card record) use
            // that procedure instead.
            if (m_tramite.IdTipoTramite == 95 
                        || EsTramiteModificacionDatos(m_tramite)) {
                m_tramite = RetornaTramiteCarnet(m_tramite);
            }
            // The header labels show the procedure as read (m_tramiteDuplicado), not the swapped
            // card procedure.
            lblEstadoTram.Text = m_tramiteDuplicado.DescTipoTramite;
            lblFechaTram.Text = m_tramiteDuplicado.FechaHora.ToShortDateString();
            ctlNroTramite.Text = m_tramiteDuplicado.NumeroTramite;
            if (ctlNroTramite.Text == "") {
                ctlNroTramite.Text = m_tramiteDuplicado.NumeroTramite;
            }
            lblApellidos.Text = m_persona.ApellidoPaterno + " " + m_persona.ApellidoMaterno;
            lblNombres.Text = m_persona.Nombre;
            lblFechaN.Text = m_persona.FechaNacimiento.ToShortDateString();
            if (m_persona.Sexo == "M") {
                lblSexo.Text = "M";
            }
            else {
                lblSexo.Text = "F";
            }
            // The master tables in Globales are indexed by the person's ids. The civil status
            // label shows the IdEstadoCivil value stored in that master entry.
            lblEstadoC.Text = Globales.EstadoCivilMaestro[m_persona.IdEstadoCivil].IdEstadoCivil;
            // When ValidaRefugiadoAsilado reports true, the migratory status label gets the status
            // abbreviation plus "RESIDENTE" instead of the status description.
            if (!ValidaRefugiadoAsilado()) {
                lblCalMig.Text = Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Sigla.Trim() + "  " + Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Descripcion.Trim();
            }
            else {
                if (ValidaRefugiadoAsilado()) {
                    lblCalMig.Text = Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Sigla.Trim() + "  RESIDENTE";
                }
            }
            lblNacionalidad.Text = Globales.PaisMaestro[m_persona.IdPaisNacionalidad].Nacionalidad;
            lblApellidos.Text = m_persona.ApellidoPaterno + " " + m_persona.ApellidoMaterno;
            lblNombres.Text = m_persona.Nombre;
            lblFechaN.Text = m_persona.FechaNacimiento.ToShortDateString();
            if (m_persona.Sexo == "M") {
                lblSexo.Text = "M";
            }
            else {
                lblSexo.Text = "F";
            }
            lblEstadoC.Text = Globales.EstadoCivilMaestro[m_persona.IdEstadoCivil].IdEstadoCivil;
            // Whatever text the refugee/asylum branch above chose, lblCalMig ends with this fixed
            // PTP caption.
            lblCalMig.Text = "PERMISO TEMPORAL DE PERMANENCIA - PTP";
            lblNacionalidad.Text = Globales.PaisMaestro[m_persona.IdPaisNacionalidad].Nacionalidad;
            // The foreigner record is read with the person id of m_tramite, which may be the card
            // procedure. m_tramite is restored right after the read.
            Torbeto.Sim.Entidad.Extranjero ent = Globales.ServicioRemoto.ExtranjeroLeer(m_tramite.IdPersona);
            m_tramite = m_tramiteDuplicado;
            // A missing foreigner record stops loading here. The identity labels are already
            // filled, and the residence, guardian and image sections are left untouched.
            if (ent == null) {
                MessageBox.Show("El registro del extranjero esta incompleto.\r\nRevise la informacion en la DB.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            DateTime FechaIniPTP = Convert.ToDateTime(ent.FechaInicial);
            // The expiry date comes from FechaVencPTP, applied to the procedure as read rather
            // than to the card procedure.
            lblFechaVenc.Text = "F. Vencimiento:\t" + FechaVencPTP(m_tramite).ToShortDateString();
            m_tramiteDuplicado = m_tramite;
            // The swap is repeated so that the card record is looked up by the card procedure's
            // number. m_tramite is restored again after the card number label is set.
            if (m_tramite.IdTipoTramite == 95 
                        || EsTramiteModificacionDatos(m_tramite)) {
                m_tramite = RetornaTramiteCarnet(m_tramite);
            }
            Torbeto.Sim.Entidad.CarnetPTP OPTP = Globales.ServicioRemoto.CarnetPTPLeerPorNumeroTramite(m_tramite.NumeroTramite);
            // The card number comes from LeerNumeroCPTP for the person, not from the OPTP record
            // read just above.
            lblNroCE.Text = this.LeerNumeroCPTP(m_persona.IdPersona);
            lblNoTrab.Text = "";
            m_tramite = m_tramiteDuplicado;
            DateTime Fechaactual = Globales.ServicioRemoto.FechaActual();
            DateTime FechaEmision = OPTP.FechaEmision;
            // The place of issue is found by comparing the first two characters of the procedure
            // number with each dependency's PrefijoTramite. For example, a number starting "LI"
            // matches a dependency whose prefix is "LI", and that dependency's Sigla is printed.
            List<Torbeto.Sim.Entidad.Dependencia> Dependencia = Globales.ServicioRemoto.DependenciaListarRegistros();
            // Substring(0, 2) needs a procedure number of at least two characters. A shorter one
            // throws ArgumentOutOfRangeException.
            string Nro_Tramite = m_tramiteDuplicado.NumeroTramite.Substring(0, 2);
            string Regional = "";
            // The first matching dependency wins. If none matches, Regional stays empty and the
            // label reads "Lug. Expedición: " followed by a space.
            foreach (Torbeto.Sim.Entidad.Dependencia elemento in Dependencia) {
                if (Nro_Tramite == elemento.PrefijoTramite) {
                    Regional = elemento.Sigla;
                    break;
                }
            }
            DondeImpresion.Text = "Lug. Expedición: " + Regional + " ";
            lblConvenios.Text = "";
            Nullable<DateTime> FechaVencimiento = FechaVencPTP(m_tramite);
            Torbeto.Sim.Entidad.Extranjero Extra = Globales.ServicioRemoto.ExtranjeroLeer(m_persona.IdPersona);
            lblRev_Pasaporte.Text = this.NumeroPasaporte(m_persona);
            // The emission date printed is the form field m_fechaActual. The inscription date
            // comes from the card record OPTP.
            lblRev_Cabello.Text = "Fec. Emisión:\t" + m_fechaActual.ToShortDateString();
            lblRev_Ojos.Text = "Fec. Inscripción:" + OPTP.FechaInscripcion.ToShortDateString();
            List<Torbeto.Sim.Entidad.Ubigeo> ListUbigeo = new List<Torbeto.Sim.Entidad.Ubigeo>();
            ListUbigeo = Globales.ServicioRemoto.UbigeoListarConsolidadoTodo(Extra.IdUbigeoDomicilio);
            string Ubigeo = "";
            // The ubigeo list is re-read only when the domicile code is non-blank and not
            // "000000". Either way, a blank street address (Domicilio) clears the form and stops
            // loading.
            if ((Extra != null)) {
                if (((Extra.IdUbigeoDomicilio != null) 
                            && (Extra.IdUbigeoDomicilio.Trim() != ""))
                            && (Extra.IdUbigeoDomicilio != "000000")) {
                    ListUbigeo = Globales.ServicioRemoto.UbigeoListarConsolidadoTodo(Extra.IdUbigeoDomicilio);
                }
                if ((Extra.Domicilio == null) 
                            || (Extra.Domicilio.Trim() == "")) {
                    MessageBox.Show("Registre el lugar de residencia de la persona (Dirección).", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    ListUbigeo = null;
                    this.LimpiarClick();
                    return;
                }
            }
            // A null ubigeo list, or a first entry whose IdUbigeo is "000000", is treated as an
            // unregistered residence. The form is cleared and loading stops.
            if (ListUbigeo == null) {
                MessageBox.Show("Registre el lugar de residencia de la persona (Ubigeo).", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                ListUbigeo = null;
                this.LimpiarClick();
                return;
            }
            if (ListUbigeo[0].IdUbigeo == "000000") {
                MessageBox.Show("Registre el lugar de residencia de la persona (Ubigeo).", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                ListUbigeo = null;
                this.LimpiarClick();
                return;
            }
            // Only the first ubigeo entry is used. Its Nombre holds the department, province and
            // district joined by "/".
            Ubigeo = ListUbigeo[0].Nombre;
            string Depa = Ubigeo;
            string Departamento = "";
            string Provincia = "";
            string Distrito = "";
            bool Primero = false;
            bool Segundo = false;
            bool Tercero = false;
            // Splits the ubigeo name on "/". Puntero counts the separators seen: the first sets
            // Primero and the second sets Segundo. Other characters go to Departamento, Provincia
            // or Distrito depending on which flags are set. For example, "LIMA/LIMA/MIRAFLORES"
            // gives Departamento "LIMA", Provincia "LIMA" and Distrito "MIRAFLORES".
            int Puntero = 1;
            for (int X = 0; X <= Depa.Length - 1; X++) {
                // A third or later "/" matches no branch and is dropped. Tercero is never set, so
                // every character after the second separator is appended to Distrito. For example,
                // "A/B/C/D" yields Distrito "CD".
                if (Convert.ToString(Depa[X]) == "/") {
                    if (Puntero == 1) {
                        Primero = true;
                        Puntero++;
                    }
                    else if (Puntero == 2) {
                        Segundo = true;
                        Puntero++;
                    }
                }
                else if (!Primero) {
                    Departamento = Departamento + Convert.ToString(Depa[X]);
                }
                else if (!Segundo) {
                    Provincia = Provincia + Convert.ToString(Depa[X]);
                }
                else if (!Tercero) {
                    Distrito = Distrito + Convert.ToString(Depa[X]);
                }
            }
            // Surrounding spaces in the ubigeo name are kept, because the parts are not trimmed
            // before display.
            lblDep_Prov.Text = "Departamento: " + Departamento + "  Provincia: " + Provincia;
            lblDistrito.Text = "Distrito: " + Distrito;
            lblDireccion.Text = Extra.Domicilio;
            lblDirec2.Text = "Dirección: ";
            // Age is computed from the birth date to m_fechaActual. Under 18, the parent or
            // guardian rows are filled. Otherwise those rows are emptied in the else branch.
            string Edad = Torbeto.Sim.Interfaz.Comun.Funciones.CalcularEdad(m_persona.FechaNacimiento.Date, m_fechaActual).ToString();
            if (Convert.ToInt32(Edad) < 18) {
                List<Torbeto.Sim.Entidad.Familiar> ListaFamiliar = new List<Torbeto.Sim.Entidad.Familiar>();
                // Every family member of the person is scanned. Relationship 3 fills the mother
                // row, 2 the father row and 11 the guardian row. If several members share a
                // relationship, the last one in list order overwrites the earlier ones.
                ListaFamiliar = Globales.ServicioRemoto.FamiliarListarPorPersona(m_persona.IdPersona);
                List<Torbeto.Sim.Entidad.DocFamiliar> DocFamil_Padres = new List<Torbeto.Sim.Entidad.DocFamiliar>();
                List<Torbeto.Sim.Entidad.DocFamiliar> DocFamil_Madre = new List<Torbeto.Sim.Entidad.DocFamiliar>();
                List<Torbeto.Sim.Entidad.DocFamiliar> DocFamil_Apoderado = new List<Torbeto.Sim.Entidad.DocFamiliar>();
                string TipoDocMadre = "";
                string NumDocMadre = "";
                string TipoDocPadre = "";
                string NumDocPadre = "";
                string TipoDocApo = "";
                string NumDocApo = "";
                string NomPadre = "";
                string NomMadre = "";
                string NomApo = "";
                bool EsMadre = false;
                bool EsPadre = false;
                bool EsApoderado = false;
                if ((ListaFamiliar.Count > 0)) {
                    foreach (Torbeto.Sim.Entidad.Familiar F in ListaFamiliar) {
                        if ((F.IdParentesco == 3)) {
                            DocFamil_Madre = Globales.ServicioRemoto.DocumentoFamiliarListarPorFamiliar(F.IdFamiliar);
                            if (DocFamil_Madre.Count > 0) {
                                foreach (Torbeto.Sim.Entidad.DocFamiliar DF in DocFamil_Madre) {
                                    // Only documents marked Principal and not of type "NNN" are
                                    // shown. When several qualify, the last one in the list sets
                                    // both the type and the number.
                                    if (!((DF.IdDocumento == "NNN") 
                                                || (DF.Principal == false))) {
                                        // The document label is padded to a fixed layout: CIP, DNI
                                        // or CE get five spaces after the colon, RUC gets three
                                        // and any other type gets four. For example, "DNI" becomes
                                        // "DNI:     ". CE is compared after Trim, so a padded "CE
                                        // " also matches.
                                        if (((DF.IdDocumento == "CIP") 
                                                    || ((DF.IdDocumento == "DNI") 
                                                    || (DF.IdDocumento.Trim() == "CE")))) {
                                            TipoDocMadre = DF.IdDocumento + ":     ";
                                        }
                                        else {
                                            if ((DF.IdDocumento == "RUC")) {
                                                TipoDocMadre = DF.IdDocumento + ":   ";
                                            }
                                            else {
                                                TipoDocMadre = DF.IdDocumento + ":    ";
                                            }
                                        }
                                        NumDocMadre = DF.NumeroDoc;
                                    }
                                }
                            }
                            else {
                                DocMadUsuMenEdadT.Text = "";
                                NumDocMadUsMeEdT.Text = "";
                            }
                            if (((F.Materno.Trim() != "") 
                                        && (F.Nombre.Trim() != ""))) {
                                string.Concat("Madre: ", F.Paterno.Trim(), " ", F.Materno.Trim(), ", ", F.Nombre.Trim());
                            }
                            else {
                                if (((F.Materno.Trim() == "") 
                                            && (F.Nombre.Trim() != ""))) {
                                    string.Concat("Madre: ", F.Paterno.Trim(), ", ", F.Nombre.Trim());
                                }
                                else {
                                    if (((F.Materno.Trim() != "") 
                                                && (F.Nombre.Trim() == ""))) {
                                        string.Concat("Madre: ", F.Paterno.Trim(), " ", F.Materno.Trim());
                                    }
                                    else {
                                        if (((F.Materno.Trim() == "") 
                                                    && (F.Nombre.Trim() == ""))) {
                                            string.Concat("Madre: ", F.Paterno.Trim());
                                        }
                                    }
                                }
                            }
                            string.Concat(TipoDocMadre, NumDocMadre);
                            // The mother caption is set to "Madre: " and narrowed to 35 pixels
                            // wide.
                            TipMadreT.Text = "Madre: ";
                            TipMadreT.Width = 35;
                            // The displayed name depends on which parts are non-blank after Trim.
                            // With paternal P, maternal M and given name N, the result is "P M,
                            // N", "P, N" when M is blank, "P M" when N is blank, and "P" when both
                            // are blank. The paternal name is always included.
                            if (((F.Materno.Trim() != "") 
                                        && (F.Nombre.Trim() != ""))) {
                                NomMadUsuMenEdadT.Text = F.Paterno.Trim() + " " + F.Materno.Trim() + ", " + F.Nombre.Trim();
                            }
                            else {
                                if (((F.Materno.Trim() == "") 
                                            && (F.Nombre.Trim() != ""))) {
                                    NomMadUsuMenEdadT.Text = F.Paterno.Trim() + ", " + F.Nombre.Trim();
                                }
                                else {
                                    if (((F.Materno.Trim() != "") 
                                                && (F.Nombre.Trim() == ""))) {
                                        NomMadUsuMenEdadT.Text = F.Paterno.Trim() + " " + F.Materno.Trim();
                                    }
                                    else {
                                        if (((F.Materno.Trim() == "") 
                                                    && (F.Nombre.Trim() == ""))) {
                                            NomMadUsuMenEdadT.Text = F.Paterno.Trim();
                                        }
                                    }
                                }
                            }
                            // NomMadre keeps the formatted name so the final selection below can
                            // restore it after the mother row is cleared.
                            NomMadre = NomMadUsuMenEdadT.Text;
                            DocMadUsuMenEdadT.Text = TipoDocMadre;
                            NumDocMadUsMeEdT.Text = NumDocMadre;
                            EsMadre = true;
                        }
                        // The father branch mirrors the mother branch but writes into the Pad*
                        // controls, with the caption "Padre: " at width 35.
                        if ((F.IdParentesco == 2)) {
                            DocFamil_Padres = Globales.ServicioRemoto.DocumentoFamiliarListarPorFamiliar(F.IdFamiliar);
                            if (DocFamil_Padres.Count > 0) {
                                foreach (Torbeto.Sim.Entidad.DocFamiliar DF in DocFamil_Padres) {
                                    if (!((DF.IdDocumento == "NNN") 
                                                || (DF.Principal == false))) {
                                        if (((DF.IdDocumento == "CIP") 
                                                    || ((DF.IdDocumento == "DNI") 
                                                    || (DF.IdDocumento.Trim() == "CE")))) {
                                            TipoDocPadre = DF.IdDocumento + ":     ";
                                        }
                                        else {
                                            if ((DF.IdDocumento == "RUC")) {
                                                TipoDocPadre = DF.IdDocumento + ":   ";
                                            }
                                            else {
                                                TipoDocPadre = DF.IdDocumento + ":    ";
                                            }
                                        }
                                        NumDocPadre = DF.NumeroDoc;
                                    }
                                }
                            }
                            else {
                                DocPadUsuMenEdadT.Text = "";
                                NumDocPadUsMeEdT.Text = "";
                            }
                            if (((F.Materno.Trim() != "") 
                                        && (F.Nombre.Trim() != ""))) {
                                string.Concat("Padre: ", F.Paterno.Trim(), " ", F.Materno.Trim(), ", ", F.Nombre.Trim());
                            }
                            else {
                                if (((F.Materno.Trim() == "") 
                                            && (F.Nombre.Trim() != ""))) {
                                    string.Concat("Padre: ", F.Paterno.Trim(), ", ", F.Nombre.Trim());
                                }
                                else {
                                    if (((F.Materno.Trim() != "") 
                                                && (F.Nombre.Trim() == ""))) {
                                        string.Concat("Padre: ", F.Paterno.Trim(), " ", F.Materno.Trim());
                                    }
                                    else {
                                        if (((F.Materno.Trim() == "") 
                                                    && (F.Nombre.Trim() == ""))) {
                                            string.Concat("Padre: ", F.Paterno.Trim());
                                        }
                                    }
                                }
                            }
                            string.Concat(TipoDocPadre, NumDocPadre);
                            TipPadreT.Text = "Padre: ";
                            TipPadreT.Width = 35;
                            if (((F.Materno.Trim() != "") 
                                        && (F.Nombre.Trim() != ""))) {
                                NomPadUsuMenEdadT.Text = F.Paterno.Trim() + " " + F.Materno.Trim() + ", " + F.Nombre.Trim();
                            }
                            else {
                                if (((F.Materno.Trim() == "") 
                                            && (F.Nombre.Trim() != ""))) {
                                    NomPadUsuMenEdadT.Text = F.Paterno.Trim() + ", " + F.Nombre.Trim();
                                }
                                else {
                                    if (((F.Materno.Trim() != "") 
                                                && (F.Nombre.Trim() == ""))) {
                                        NomPadUsuMenEdadT.Text = F.Paterno.Trim() + " " + F.Materno.Trim();
                                    }
                                    else {
                                        if (((F.Materno.Trim() == "") 
                                                    && (F.Nombre.Trim() == ""))) {
                                            NomPadUsuMenEdadT.Text = F.Paterno.Trim();
                                        }
                                    }
                                }
                            }
                            NomPadre = NomPadUsuMenEdadT.Text;
                            DocPadUsuMenEdadT.Text = TipoDocPadre;
                            NumDocPadUsMeEdT.Text = NumDocPadre;
                            EsPadre = true;
                        }
                        // The guardian branch reuses the father (Pad*) controls with the caption
                        // "Apoderado: " at width 45. When both a father and a guardian exist,
                        // these controls hold whichever was processed last, until the final
                        // selection resets them.
                        if ((F.IdParentesco == 11)) {
                            DocFamil_Apoderado = Globales.ServicioRemoto.DocumentoFamiliarListarPorFamiliar(F.IdFamiliar);
                            if (DocFamil_Apoderado.Count > 0) {
                                foreach (Torbeto.Sim.Entidad.DocFamiliar DF in DocFamil_Apoderado) {
                                    if (!((DF.IdDocumento == "NNN") 
                                                || (DF.Principal == false))) {
                                        if (((DF.IdDocumento == "CIP") 
                                                    || ((DF.IdDocumento == "DNI") 
                                                    || (DF.IdDocumento.Trim() == "CE")))) {
                                            TipoDocApo = DF.IdDocumento + ":     ";
                                        }
                                        else {
                                            if ((DF.IdDocumento == "RUC")) {
                                                TipoDocApo = DF.IdDocumento + ":   ";
                                            }
                                            else {
                                                TipoDocApo = DF.IdDocumento + ":    ";
                                            }
                                        }
                                        NumDocApo = DF.NumeroDoc;
                                    }
                                }
                            }
                            else {
                                // A guardian with no documents empties the shared father document
                                // controls, since guardian and father are shown in the same row.
                                DocPadUsuMenEdadT.Text = "";
                                NumDocPadUsMeEdT.Text = "";
                            }
                            if (((F.Materno.Trim() != "") 
                                        && (F.Nombre.Trim() != ""))) {
                                string.Concat("Apoderado: ", F.Paterno.Trim(), " ", F.Materno.Trim(), ", ", F.Nombre.Trim());
                            }
                            else {
                                if (((F.Materno.Trim() == "") 
                                            && (F.Nombre.Trim() != ""))) {
                                    string.Concat("Apoderado: ", F.Paterno.Trim(), ", ", F.Nombre.Trim());
                                }
                                else {
                                    if (((F.Materno.Trim() != "") 
                                                && (F.Nombre.Trim() == ""))) {
                                        string.Concat("Apoderado: ", F.Paterno.Trim(), " ", F.Materno.Trim());
                                    }
                                    else {
                                        if (((F.Materno.Trim() == "") 
                                                    && (F.Nombre.Trim() == ""))) {
                                            string.Concat("Apoderado: ", F.Paterno.Trim());
                                        }
                                    }
                                }
                            }
                            string.Concat(TipoDocApo, NumDocApo);
                            TipPadreT.Text = "Apoderado: ";
                            TipPadreT.Width = 45;
                            if (((F.Materno.Trim() != "") 
                                        && (F.Nombre.Trim() != ""))) {
                                NomPadUsuMenEdadT.Text = F.Paterno.Trim() + " " + F.Materno.Trim() + ", " + F.Nombre.Trim();
                            }
                            else {
                                if (((F.Materno.Trim() == "") 
                                            && (F.Nombre.Trim() != ""))) {
                                    NomPadUsuMenEdadT.Text = F.Paterno.Trim() + ", " + F.Nombre.Trim();
                                }
                                else {
                                    if (((F.Materno.Trim() != "") 
                                                && (F.Nombre.Trim() == ""))) {
                                        NomPadUsuMenEdadT.Text = F.Paterno.Trim() + " " + F.Materno.Trim();
                                    }
                                    else {
                                        if (((F.Materno.Trim() == "") 
                                                    && (F.Nombre.Trim() == ""))) {
                                            NomPadUsuMenEdadT.Text = F.Paterno.Trim();
                                        }
                                    }
                                }
                            }
                            // NomApo, TipoDocApo and NumDocApo keep the guardian's values apart
                            // from the father's, so the final selection can choose between them.
                            NomApo = NomPadUsuMenEdadT.Text;
                            DocPadUsuMenEdadT.Text = TipoDocApo;
                            NumDocPadUsMeEdT.Text = NumDocApo;
                            EsApoderado = true;
                        }
                    }
                    // This condition holds only when a mother was found and neither a father nor a
                    // guardian was. Every parent and guardian control is then cleared and hidden.
                    if (((EsMadre 
                                && (!EsPadre 
                                && !EsApoderado)) 
                                || ((EsMadre 
                                && (!EsPadre 
                                && !EsApoderado)) 
                                || ((EsMadre 
                                && (!EsPadre 
                                && !EsApoderado)) 
                                || ((EsMadre 
                                && (!EsPadre 
                                && !EsApoderado)) 
                                || ((EsMadre 
                                && (!EsPadre 
                                && !EsApoderado)) 
                                || ((EsMadre 
                                && (!EsPadre 
                                && !EsApoderado)) 
                                || ((EsMadre 
                                && (!EsPadre 
                                && !EsApoderado)) 
                                || (EsMadre 
                                && (!EsPadre 
                                && !EsApoderado)))))))))) {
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
                    // This is the same mother-only case. The father row is cleared and hidden, and
                    // the mother texts are refilled from the saved values.
                    if (((EsMadre 
                                && (!EsPadre 
                                && !EsApoderado)) 
                                || ((EsMadre 
                                && (!EsPadre 
                                && !EsApoderado)) 
                                || ((EsMadre 
                                && (!EsPadre 
                                && !EsApoderado)) 
                                || (EsMadre 
                                && (!EsPadre 
                                && !EsApoderado)))))) {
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
                        TipMadreT.Text = "Madre: ";
                        NomMadUsuMenEdadT.Text = NomMadre;
                        DocMadUsuMenEdadT.Text = TipoDocMadre;
                        NumDocMadUsMeEdT.Text = NumDocMadre;
                    }
                    // Father without mother, with or without a guardian depending on the inner
                    // terms: the father row shows the father's saved name and document, and the
                    // mother row is hidden.
                    if ((!EsMadre 
                                && ((EsPadre 
                                && !EsApoderado) 
                                || ((EsPadre 
                                && !EsApoderado) 
                                || (EsPadre 
                                && !EsApoderado))))) {
                        TipMadreT.Text = "";
                        NomMadUsuMenEdadT.Text = "";
                        DocMadUsuMenEdadT.Text = "";
                        NumDocMadUsMeEdT.Text = "";
                        TipPadreT.Text = "";
                        NomPadUsuMenEdadT.Text = "";
                        DocPadUsuMenEdadT.Text = "";
                        NumDocPadUsMeEdT.Text = "";
                        TipPadreT.Text = "Padre: ";
                        NomPadUsuMenEdadT.Text = NomPadre;
                        DocPadUsuMenEdadT.Text = TipoDocPadre;
                        NumDocPadUsMeEdT.Text = NumDocPadre;
                        TipMadreT.Visible = false;
                        NomMadUsuMenEdadT.Visible = false;
                        DocMadUsuMenEdadT.Visible = false;
                        NumDocMadUsMeEdT.Visible = false;
                    }
                    // Guardian only: the guardian's saved values fill the father row under the
                    // caption "Apoderado: ", and the mother row is hidden.
                    if ((!EsMadre 
                                && (!EsPadre 
                                && EsApoderado))) {
                        TipMadreT.Text = "";
                        NomMadUsuMenEdadT.Text = "";
                        DocMadUsuMenEdadT.Text = "";
                        NumDocMadUsMeEdT.Text = "";
                        TipPadreT.Text = "";
                        NomPadUsuMenEdadT.Text = "";
                        DocPadUsuMenEdadT.Text = "";
                        NumDocPadUsMeEdT.Text = "";
                        TipPadreT.Text = "Apoderado: ";
                        NomPadUsuMenEdadT.Text = NomApo;
                        DocPadUsuMenEdadT.Text = TipoDocApo;
                        NumDocPadUsMeEdT.Text = NumDocApo;
                        TipMadreT.Visible = false;
                        NomMadUsuMenEdadT.Visible = false;
                        DocMadUsuMenEdadT.Visible = false;
                        NumDocMadUsMeEdT.Visible = false;
                    }
                    // When both a father and a guardian exist but no mother, the father takes the
                    // shared row and the guardian is not printed.
                    if ((!EsMadre 
                                && (EsPadre 
                                && EsApoderado))) {
                        TipMadreT.Text = "";
                        NomMadUsuMenEdadT.Text = "";
                        DocMadUsuMenEdadT.Text = "";
                        NumDocMadUsMeEdT.Text = "";
                        TipPadreT.Text = "";
                        NomPadUsuMenEdadT.Text = "";
                        DocPadUsuMenEdadT.Text = "";
                        NumDocPadUsMeEdT.Text = "";
                        TipPadreT.Text = "Padre: ";
                        NomPadUsuMenEdadT.Text = NomPadre;
                        DocPadUsuMenEdadT.Text = TipoDocPadre;
                        NumDocPadUsMeEdT.Text = NumDocPadre;
                        TipMadreT.Visible = false;
                        NomMadUsuMenEdadT.Visible = false;
                        DocMadUsuMenEdadT.Visible = false;
                        NumDocMadUsMeEdT.Visible = false;
                    }
                    // Mother and guardian without a father: only the mother row is shown, and the
                    // father row is cleared and hidden.
                    if ((EsMadre 
                                && (!EsPadre 
                                && EsApoderado))) {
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
                        TipMadreT.Text = "Madre: ";
                        NomMadUsuMenEdadT.Text = NomMadre;
                        DocMadUsuMenEdadT.Text = TipoDocMadre;
                        NumDocMadUsMeEdT.Text = NumDocMadre;
                    }
                    // Mother and father, no guardian: both rows are refilled from the saved names
                    // and documents.
                    if ((EsMadre 
                                && (EsPadre 
                                && !EsApoderado))) {
                        TipMadreT.Text = "";
                        NomMadUsuMenEdadT.Text = "";
                        DocMadUsuMenEdadT.Text = "";
                        NumDocMadUsMeEdT.Text = "";
                        TipPadreT.Text = "";
                        NomPadUsuMenEdadT.Text = "";
                        DocPadUsuMenEdadT.Text = "";
                        NumDocPadUsMeEdT.Text = "";
                        TipPadreT.Text = "Padre: ";
                        NomPadUsuMenEdadT.Text = NomPadre;
                        DocPadUsuMenEdadT.Text = TipoDocPadre;
                        NumDocPadUsMeEdT.Text = NumDocPadre;
                        TipMadreT.Text = "Madre: ";
                        NomMadUsuMenEdadT.Text = NomMadre;
                        DocMadUsuMenEdadT.Text = TipoDocMadre;
                        NumDocMadUsMeEdT.Text = NumDocMadre;
                    }
                    // With mother, father and guardian all present, the output matches the
                    // mother-and-father case and the guardian is left out.
                    if ((EsMadre 
                                && (EsPadre 
                                && EsApoderado))) {
                        TipMadreT.Text = "";
                        NomMadUsuMenEdadT.Text = "";
                        DocMadUsuMenEdadT.Text = "";
                        NumDocMadUsMeEdT.Text = "";
                        TipPadreT.Text = "";
                        NomPadUsuMenEdadT.Text = "";
                        DocPadUsuMenEdadT.Text = "";
                        NumDocPadUsMeEdT.Text = "";
                        TipPadreT.Text = "Padre: ";
                        NomPadUsuMenEdadT.Text = NomPadre;
                        DocPadUsuMenEdadT.Text = TipoDocPadre;
                        NumDocPadUsMeEdT.Text = NumDocPadre;
                        TipMadreT.Text = "Madre: ";
                        NomMadUsuMenEdadT.Text = NomMadre;
                        DocMadUsuMenEdadT.Text = TipoDocMadre;
                        NumDocMadUsMeEdT.Text = NumDocMadre;
                    }
                    // None of the three relationships was found among the family members. The user
                    // is told which procedure number lacks a parent or guardian, and loading
                    // continues.
                    if (((!EsMadre 
                                && (!EsPadre 
                                && !EsApoderado)) 
                                || ((!EsMadre 
                                && (!EsPadre 
                                && !EsApoderado)) 
                                || (!EsMadre 
                                && (!EsPadre 
                                && !EsApoderado))))) {
                        MessageBox.Show("Falta ingresar los datos de un familiar, Apoderado, Padre o Madre, para el trámite : " + m_tramite.NumeroTramite, "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                else {
                    // The minor has no family members registered at all. A slightly different
                    // message is shown and loading continues.
                    MessageBox.Show("Falta ingresar los datos de un familiar, Padre o Madre para el trámite: " + m_tramite.NumeroTramite, "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            else {
                // Adults print no parent or guardian data, so all eight row controls are emptied.
                // Their visibility is left as it was.
                TipMadreT.Text = "";
                NomMadUsuMenEdadT.Text = "";
                DocMadUsuMenEdadT.Text = "";
                NumDocMadUsMeEdT.Text = "";
                TipPadreT.Text = "";
                NomPadUsuMenEdadT.Text = "";
                DocPadUsuMenEdadT.Text = "";
                NumDocPadUsMeEdT.Text = "";
            }
            // The OCR line is generated from the card procedure's number when the swap applies.
            // Otherwise it uses the procedure's own number.
            m_tramite = m_tramiteDuplicado;
            if (m_tramiteDuplicado.IdTipoTramite == 95 
                        || EsTramiteModificacionDatos(m_tramite)) {
                m_tramite = RetornaTramiteCarnet(m_tramite);
                this.GenerarOcr(m_persona, m_tramite.NumeroTramite);
            }
            GenerarOcr(m_persona, m_tramite.NumeroTramite);
            int iIntVirtual = 0;
            // A result of 1 from the virtual Interpol check shows the "IV" marker. Any other value
            // hides it and empties its text.
            iIntVirtual = Globales.ServicioRemoto.TramiteInmVerificarIngresoInterpolVirtual(m_tramite.NumeroTramite);
            if (iIntVirtual == 1) {
                lblIntVir.Visible = true;
                lblIntVir.Text = "IV";
            }
            else {
                lblIntVir.Visible = false;
                lblIntVir.Text = "";
            }
            // Each picture box is emptied before its old image is disposed. This frees the GDI+
            // resources and keeps a control from holding a disposed image, which would fail on the
            // next paint.
            Image imgAuxi;
            imgAuxi = this.picRostro.Image;
            this.picRostro.Image = null;
            if ((imgAuxi != null)) {
                imgAuxi.Dispose();
            }
            imgAuxi = this.picFirma.Image;
            this.picFirma.Image = null;
            if ((imgAuxi != null)) {
                imgAuxi.Dispose();
            }
            imgAuxi = this.picHuella.Image;
            this.picHuella.Image = null;
            if ((imgAuxi != null)) {
                imgAuxi.Dispose();
            }
            // PerformLayout applies the pending layout after the label and visibility changes
            // above.
            this.PerformLayout();
            if (m_tramiteDuplicado == null) {
                return;
            }
            // The swap is applied once more so that the images come from the card procedure when
            // one applies.
            m_tramite = m_tramiteDuplicado;
            if (m_tramiteDuplicado.IdTipoTramite == 95 
                        || EsTramiteModificacionDatos(m_tramite)) {
                m_tramite = RetornaTramiteCarnet(m_tramite);
            }
            // A null image list is treated as missing biometrics. The form is cleared and loading
            // stops. On this exit and the one below, m_tramite is left as set above, because the
            // restore at the end of the method only runs on the full path.
            if (m_tramite.Imagenes == null) {
                MessageBox.Show("Hay un problema con los datos biométricos de la persona asociada a este trámite.\r\nEl ciudadano extranjero no registra imágenes en la base de datos.\r\nComuníquese con el Administrador del Sistema - TICE.", "Error:", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.LimpiarClick();
                return;
            }
            // An empty image list triggers a second lookup. When the pending check returns 0, the
            // procedure is re-read by nroTram, and if still empty, the person's latest PTP
            // procedure is used. Any other check result goes straight to the latest PTP procedure.
            if (m_tramite.Imagenes.Count == 0) {
                int valida = 0;
                valida = Globales.ServicioRemoto.CarnetPTPValidarCCMPendientePersona(m_tramite.IdPersona);
                if (valida == 0) {
                    m_tramite = Globales.ServicioRemoto.TramiteInmLeer(nroTram, true);
                    if (m_tramite.Imagenes.Count == 0) {
                        m_tramite = Globales.ServicioRemoto.TramiteInmLeerUltimoPTP(m_tramite.IdPersona, true);
                    }
                }
                else {
                    m_tramite = Globales.ServicioRemoto.TramiteInmLeerUltimoPTP(m_tramite.IdPersona, true);
                }
                // The fallback lookup may return null or a procedure without images. In both cases
                // the biometrics error is shown and loading stops.
                if (m_tramite == null || m_tramite.Imagenes.Count == 0) {
                    MessageBox.Show("Hay un problema con los datos biométricos de la persona asociada a este trámite.\r\nEl ciudadano extranjero no registra imágenes en la base de datos.\r\nComuníquese con el Administrador del Sistema - TICE.", "Error:", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.LimpiarClick();
                    return;
                }
            }
            // The "No Registra" marker starts hidden and empty. It is only given text (in red)
            // when no fingerprint of the known kinds is found.
            this.labelTextBoxHorizontal.Habilitar_visible(false);
            this.labelTextBoxHorizontal.Text = "";
            string IdDedAux = "0";
            // Each pass recomputes IdDedAux, the code of the preferred fingerprint. It is the
            // first finger present in the order ID, II, PD, PI, MD, MI, AD, AI, QD, QI, coded "1"
            // to "10". For example, with no "ID" or "II" but both "PD" and "MI" present, IdDedAux
            // is "3", so only the PD print is shown.
            for (int i = 0; (i <= (m_tramite.Imagenes.Count - 1)); i++) {
                IdDedAux = "0";
                // List.Find returns the first image whose IdDedo matches, or null when there is
                // none. Each later finger only sets the code while it is still "0".
                Torbeto.Sim.Entidad.ImagenExtranjero ImagenExtrID = m_tramite.Imagenes.Find(
                            delegate(Torbeto.Sim.Entidad.ImagenExtranjero x) {
                                return (x.IdDedo == "ID");
                            });
                if (ImagenExtrID == null) {
                    IdDedAux = "0";
                }
                else {
                    IdDedAux = "1";
                }
                Torbeto.Sim.Entidad.ImagenExtranjero ImagenExtrII = m_tramite.Imagenes.Find(
                            delegate(Torbeto.Sim.Entidad.ImagenExtranjero x) {
                                return (x.IdDedo == "II");
                            });
                if ((ImagenExtrII != null) 
                            && (IdDedAux == "0")) {
                    IdDedAux = "2";
                }
                Torbeto.Sim.Entidad.ImagenExtranjero ImagenExtrPD = m_tramite.Imagenes.Find(
                            delegate(Torbeto.Sim.Entidad.ImagenExtranjero x) {
                                return (x.IdDedo == "PD");
                            });
                if ((ImagenExtrPD != null) 
                            && (IdDedAux == "0")) {
                    IdDedAux = "3";
                }
                Torbeto.Sim.Entidad.ImagenExtranjero ImagenExtrPI = m_tramite.Imagenes.Find(
                            delegate(Torbeto.Sim.Entidad.ImagenExtranjero x) {
                                return (x.IdDedo == "PI");
                            });
                if ((ImagenExtrPI != null) 
                            && (IdDedAux == "0")) {
                    IdDedAux = "4";
                }
                Torbeto.Sim.Entidad.ImagenExtranjero ImagenExtrMD = m_tramite.Imagenes.Find(
                            delegate(Torbeto.Sim.Entidad.ImagenExtranjero x) {
                                return (x.IdDedo == "MD");
                            });
                if ((ImagenExtrMD != null) 
                            && (IdDedAux == "0")) {
                    IdDedAux = "5";
                }
                Torbeto.Sim.Entidad.ImagenExtranjero ImagenExtrMI = m_tramite.Imagenes.Find(
                            delegate(Torbeto.Sim.Entidad.ImagenExtranjero x) {
                                return (x.IdDedo == "MI");
                            });
                if ((ImagenExtrMI != null) 
                            && (IdDedAux == "0")) {
                    IdDedAux = "6";
                }
                Torbeto.Sim.Entidad.ImagenExtranjero ImagenExtrAD = m_tramite.Imagenes.Find(
                            delegate(Torbeto.Sim.Entidad.ImagenExtranjero x) {
                                return (x.IdDedo == "AD");
                            });
                if ((ImagenExtrAD != null) 
                            && (IdDedAux == "0")) {
                    IdDedAux = "7";
                }
                Torbeto.Sim.Entidad.ImagenExtranjero ImagenExtrAI = m_tramite.Imagenes.Find(
                            delegate(Torbeto.Sim.Entidad.ImagenExtranjero x) {
                                return (x.IdDedo == "AI");
                            });
                if ((ImagenExtrAI != null) 
                            && (IdDedAux == "0")) {
                    IdDedAux = "8";
                }
                Torbeto.Sim.Entidad.ImagenExtranjero ImagenExtrQD = m_tramite.Imagenes.Find(
                            delegate(Torbeto.Sim.Entidad.ImagenExtranjero x) {
                                return (x.IdDedo == "QD");
                            });
                if ((ImagenExtrQD != null) 
                            && (IdDedAux == "0")) {
                    IdDedAux = "9";
                }
                Torbeto.Sim.Entidad.ImagenExtranjero ImagenExtrQI = m_tramite.Imagenes.Find(
                            delegate(Torbeto.Sim.Entidad.ImagenExtranjero x) {
                                return (x.IdDedo == "QI");
                            });
                if ((ImagenExtrQI != null) 
                            && (IdDedAux == "0")) {
                    IdDedAux = "10";
                }
                // A code of "0" means no image carries any of the ten finger ids, so the marker
                // reads "No Registra" in red.
                if ((IdDedAux == "0")) {
                    this.labelTextBoxHorizontal.Text = "No Registra";
                    this.labelTextBoxHorizontal.Habilitar_color_font(Color.Red);
                }
                // The image type picks the target control: "F" goes to the face picture, "M" to
                // the signature picture and "H" to the fingerprint. Other types are ignored. When
                // several images share a type, the last one in the list is displayed.
                switch (m_tramite.Imagenes[i].Tipo) {
                    case "F":
                        // The MemoryStream is left open, since Image.FromStream needs its stream
                        // for as long as the image is used.
                        System.IO.MemoryStream ms = new System.IO.MemoryStream(m_tramite.Imagenes[i].Imagen);
                        picRostro.Image = Image.FromStream(ms);
                        break;
                    case "M":
                        ms = new System.IO.MemoryStream(m_tramite.Imagenes[i].Imagen);
                        picFirma.Image = Image.FromStream(ms);
                        break;
                    case "H":
                        // Only the fingerprint that matches the preferred code and has non-null
                        // bytes is drawn. lblNombreDedo gets that finger's name from NombreDedo,
                        // and other fingerprint entries are skipped.
                        if ((m_tramite.Imagenes[i].IdDedo == "ID") 
                                    && ((m_tramite.Imagenes[i].Imagen != null) 
                                    && (IdDedAux == "1"))) {
                            ms = new System.IO.MemoryStream(m_tramite.Imagenes[i].Imagen);
                            picHuella.Image = Image.FromStream(ms);
                            lblNombreDedo.Text = this.NombreDedo(m_tramite.Imagenes[i].IdDedo);
                        }
                        else {
                            if ((m_tramite.Imagenes[i].IdDedo == "II") 
                                        && ((m_tramite.Imagenes[i].Imagen != null) 
                                        && (IdDedAux == "2"))) {
                                ms = new System.IO.MemoryStream(m_tramite.Imagenes[i].Imagen);
                                picHuella.Image = Image.FromStream(ms);
                                lblNombreDedo.Text = this.NombreDedo(m_tramite.Imagenes[i].IdDedo);
                            }
                            else {
                                if ((m_tramite.Imagenes[i].IdDedo == "PD") 
                                            && ((m_tramite.Imagenes[i].Imagen != null) 
                                            && (IdDedAux == "3"))) {
                                    ms = new System.IO.MemoryStream(m_tramite.Imagenes[i].Imagen);
                                    picHuella.Image = Image.FromStream(ms);
                                    lblNombreDedo.Text = this.NombreDedo(m_tramite.Imagenes[i].IdDedo);
                                }
                                else {
                                    if ((m_tramite.Imagenes[i].IdDedo == "PI") 
                                                && ((m_tramite.Imagenes[i].Imagen != null) 
                                                && (IdDedAux == "4"))) {
                                        ms = new System.IO.MemoryStream(m_tramite.Imagenes[i].Imagen);
                                        picHuella.Image = Image.FromStream(ms);
                                        lblNombreDedo.Text = this.NombreDedo(m_tramite.Imagenes[i].IdDedo);
                                    }
                                    else {
                                        if ((m_tramite.Imagenes[i].IdDedo == "MD") 
                                                    && ((m_tramite.Imagenes[i].Imagen != null) 
                                                    && (IdDedAux == "5"))) {
                                            ms = new System.IO.MemoryStream(m_tramite.Imagenes[i].Imagen);
                                            picHuella.Image = Image.FromStream(ms);
                                            lblNombreDedo.Text = this.NombreDedo(m_tramite.Imagenes[i].IdDedo);
                                        }
                                        else {
                                            if ((m_tramite.Imagenes[i].IdDedo == "MI") 
                                                        && ((m_tramite.Imagenes[i].Imagen != null) 
                                                        && (IdDedAux == "6"))) {
                                                ms = new System.IO.MemoryStream(m_tramite.Imagenes[i].Imagen);
                                                picHuella.Image = Image.FromStream(ms);
                                                lblNombreDedo.Text = this.NombreDedo(m_tramite.Imagenes[i].IdDedo);
                                            }
                                            else {
                                                if ((m_tramite.Imagenes[i].IdDedo == "AD") 
                                                            && ((m_tramite.Imagenes[i].Imagen != null) 
                                                            && (IdDedAux == "7"))) {
                                                    ms = new System.IO.MemoryStream(m_tramite.Imagenes[i].Imagen);
                                                    picHuella.Image = Image.FromStream(ms);
                                                    lblNombreDedo.Text = this.NombreDedo(m_tramite.Imagenes[i].IdDedo);
                                                }
                                                else {
                                                    if ((m_tramite.Imagenes[i].IdDedo == "AI") 
                                                                && ((m_tramite.Imagenes[i].Imagen != null) 
                                                                && (IdDedAux == "8"))) {
                                                        ms = new System.IO.MemoryStream(m_tramite.Imagenes[i].Imagen);
                                                        picHuella.Image = Image.FromStream(ms);
                                                        lblNombreDedo.Text = this.NombreDedo(m_tramite.Imagenes[i].IdDedo);
                                                    }
                                                    else {
                                                        if ((m_tramite.Imagenes[i].IdDedo == "QD") 
                                                                    && ((m_tramite.Imagenes[i].Imagen != null) 
                                                                    && (IdDedAux == "9"))) {
                                                            ms = new System.IO.MemoryStream(m_tramite.Imagenes[i].Imagen);
                                                            picHuella.Image = Image.FromStream(ms);
                                                            lblNombreDedo.Text = this.NombreDedo(m_tramite.Imagenes[i].IdDedo);
                                                        }
                                                        else {
                                                            if ((m_tramite.Imagenes[i].IdDedo == "QI") 
                                                                        && ((m_tramite.Imagenes[i].Imagen != null) 
                                                                        && (IdDedAux == "10"))) {
                                                                ms = new System.IO.MemoryStream(m_tramite.Imagenes[i].Imagen);
                                                                picHuella.Image = Image.FromStream(ms);
                                                                lblNombreDedo.Text = this.NombreDedo(m_tramite.Imagenes[i].IdDedo);
                                                            }
                                                            else {
                                                                // When no preferred finger exists, every "H" image
                                                                // reaches this branch, which sets the red "No
                                                                // Registra" marker again.
                                                                if ((IdDedAux == "0")) {
                                                                    this.labelTextBoxHorizontal.Text = "No Registra";
                                                                    this.labelTextBoxHorizontal.Habilitar_color_font(Color.Red);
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
                        break;
                }
            }
            // m_tramite goes back to the procedure as read, so other members of the form see it
            // rather than the card or fallback procedure used for the images.
            m_tramite = m_tramiteDuplicado;
        }
    }
}
