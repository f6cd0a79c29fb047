/*
 * Fills the carnet print form for one immigration tramite. It loads the tramite and the person,
 * then fills the personal, residence and expiry labels, builds a parent or guardian block for
 * minors, generates the OCR zone and loads the face, signature and one fingerprint image. CargarCE
 * shares state with the rest of the form through m_tramite, m_tramiteDuplicado and m_persona.
 * m_tramite is swapped to the carnet tramite returned by RetornaTramiteCarnet for some lookups and
 * copied back from m_tramiteDuplicado afterwards. Failed checks show a MessageBox and return, most
 * of them after clearing the form with LimpiarClick. Every read goes through blocking
 * Globales.ServicioRemoto calls made one after another.
 */
#pragma warning disable 1591

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Torbeto.Sim.Comun;

namespace Torbeto.Sim.Interfaz.Inm
{
    partial class FrmImpresionCCPP
    {
        /// <summary>
        /// With bReload true, the tramite and m_persona are first read again from the service. With
        /// bReload false, the method relies on m_tramite and m_persona already being set by the
        /// caller. Either way, everything below reads those fields rather than the arguments,
        /// except the image fallback near the end, which reads nroTram again.
        /// </summary>
        private void CargarCE(string nroTram, Torbeto.Sim.Entidad.FichaInscripcion ficha, bool bReload)
        {
            // The reload must read the tramite before the person, because m_persona is looked up
            // by the IdPersona of the tramite just read.
            if (bReload)
            {
                this.m_tramite = Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.TramiteInmLeer(nroTram, true);
                this.m_persona = Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.PersonaLeer(this.m_tramite.IdPersona);
            }
            // A nonblank number box takes priority over nroTram: the tramite is read again from
            // the box after any bReload read. m_persona is not reloaded here, so the person still
            // comes from the bReload read or from earlier state.
            if (this.ctlNroTramite.Text.Trim() != "")
            {
                this.m_tramite = Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.TramiteInmLeer(this.ctlNroTramite.Text.Trim(), true);
            }
            // m_tramiteDuplicado keeps the tramite as requested. Every later swap of m_tramite to
            // the carnet tramite is undone by copying this field back.
            m_tramiteDuplicado = m_tramite;
            // For DUP_CPTP, MODDAT_CONDOC_RCE and DUP_CPP, m_tramite becomes the tramite
            // RetornaTramiteCarnet returns for it. That tramite's IdPersona is what the first
            // Extranjero read below uses.
            if (m_tramite.IdTipoTramite == (int)TipoTramiteIMN.DUP_CPTP ||
                 m_tramite.IdTipoTramite == (int)TipoTramiteIMN.MODDAT_CONDOC_RCE ||
                 m_tramite.IdTipoTramite == (int)TipoTramiteIMN.DUP_CPP)
            {
                m_tramite = RetornaTramiteCarnet(m_tramite);
            }
            // The header labels always describe the requested tramite held in m_tramiteDuplicado,
            // not the carnet tramite that may now be in m_tramite.
            lblEstadoTram.Text = m_tramiteDuplicado.DescTipoTramite;
            lblFechaTram.Text = m_tramiteDuplicado.FechaHora.ToShortDateString();
            ctlNroTramite.Text = m_tramiteDuplicado.NumeroTramite;
            if (ctlNroTramite.Text == "")
            {
                ctlNroTramite.Text = m_tramiteDuplicado.NumeroTramite;
            }


            // The person labels are filled here and again under DATOS DEL EXTRANJERO. Because the
            // later assignments run last, they are the values the form ends up showing.
            lblApellidos.Text = this.m_persona.ApellidoPaterno + " " + this.m_persona.ApellidoMaterno;
            lblNombres.Text = this.m_persona.Nombre;
            lblFechaN.Text = this.m_persona.FechaNacimiento.ToShortDateString();

            // Any Sexo other than exactly "M" prints as F, including null, lowercase "m" or a
            // value with spaces.
            if (m_persona.Sexo == "M")
            { lblSexo.Text = "M"; }
            else { lblSexo.Text = "F"; }

            // The civil status label shows the IdEstadoCivil field of the master entry keyed by
            // the person's IdEstadoCivil, not a description text.
            lblEstadoC.Text = Comun.Globales.EstadoCivilMaestro[m_persona.IdEstadoCivil].IdEstadoCivil;
            // ValidaRefugiadoAsilado is called once for each branch test. When it returns false,
            // the master description follows the sigla. When it returns true, the fixed word
            // RESIDENTE follows instead. Both forms join the trimmed sigla with two spaces.
            if (ValidaRefugiadoAsilado() == false)
            {
                lblCalMig.Text = Comun.Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Sigla.Trim() + "  " + Comun.Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Descripcion.Trim();
            }
            else if (ValidaRefugiadoAsilado() == true)
            {
                lblCalMig.Text = Comun.Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Sigla.Trim() + "  RESIDENTE";
            }
            // Nationality is the Nacionalidad text of the PaisMaestro entry keyed by the person's
            // IdPaisNacionalidad.
            lblNacionalidad.Text = Comun.Globales.PaisMaestro[m_persona.IdPaisNacionalidad].Nacionalidad;


            // DATOS DEL EXTRANJERO
            lblApellidos.Text = this.m_persona.ApellidoPaterno + " " + this.m_persona.ApellidoMaterno;
            // These repeat the assignments made above with the same values, so only lblCalMig ends
            // up changed by this block.
            lblNombres.Text = this.m_persona.Nombre;
            lblFechaN.Text = this.m_persona.FechaNacimiento.ToShortDateString();

            if (m_persona.Sexo == "M")
            { lblSexo.Text = "M"; }
            else { lblSexo.Text = "F"; }

            lblEstadoC.Text = Comun.Globales.EstadoCivilMaestro[m_persona.IdEstadoCivil].IdEstadoCivil;
            // Whatever the migratory quality branch above wrote, lblCalMig ends with this fixed
            // text.
            lblCalMig.Text = "CARNÉ TEMPORAL DE PERMANENCIA - CPP";

            lblNacionalidad.Text = Comun.Globales.PaisMaestro[m_persona.IdPaisNacionalidad].Nacionalidad;

            // The Extranjero is read by m_tramite.IdPersona. For the three carnet tramite types
            // this is the carnet tramite's person. m_tramite is restored to the requested tramite
            // on the next line.
            Torbeto.Sim.Entidad.Extranjero aux = Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.ExtranjeroLeer(m_tramite.IdPersona);
            this.m_tramite = m_tramiteDuplicado;
            // Without an Extranjero record the method stops after a notice. Unlike the later
            // checks it does not call LimpiarClick, so the labels filled so far stay on screen.
            if (aux == null)
            {
                MessageBox.Show("El registro del extranjero esta incompleto.\r\nRevise la informacion en la DB.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            Convert.ToDateTime(aux.FechaInicial);
            // The expiry date comes from FechaVencPTP on the requested tramite. The CPP extension
            // check below may blank it.
            lblFechaVenc.Text = FechaVencPTP(this.m_tramite).ToShortDateString();
            // Here only DUP_CPP swaps to the carnet tramite. So the CarneCPP is read by the carnet
            // tramite number for that type and by the requested number for every other type.
            m_tramiteDuplicado = m_tramite;
            if (m_tramite.IdTipoTramite == (int)TipoTramiteIMN.DUP_CPP)
            {
                m_tramite = RetornaTramiteCarnet(m_tramite);
            }
            // CE must not be null, since its fields are read below without a check.
            Torbeto.Sim.Entidad.CarneCPP CE = Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.CarneCPPLeerPorNumeroTramite(m_tramite.NumeroTramite);
            // The printed card number comes from LeerNumeroCPTP on the person, not from CE. The
            // extension check below passes this label text to the service.
            lblNroCE.Text = LeerNumeroCPTP(this.m_persona.IdPersona);
            lblNoTrab.Text = "";
            // m_tramite is back to the requested tramite from here to the end of the guardian
            // block.
            m_tramite = m_tramiteDuplicado;
            // Only documents whose sIdDocumento is exactly "CPP" run the extension check.
            if (CE.sIdDocumento == "CPP")
            {
                string[] valor;
                // The reply must not be null, because Split is called on it directly.
                string resul = Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.ValidacionProrrogaVigenciaCpp(this.m_persona.IdPersona.ToString(), 0, lblNroCE.Text);
                // Only the first '$'-separated field is read. For example, a reply "1$ABC" splits
                // into {"1", "ABC"} and clears the expiry label. A first field of "0" leaves the
                // date as set above.
                valor = resul.Split('$');
                if (valor[0].ToString() == "1")
                {
                    lblFechaVenc.Text = "";
                }
            }

            DateTime fsCE = Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.FechaActual();
            DateTime femCE = CE.dFechaEmision;

            List<Torbeto.Sim.Entidad.Dependencia> lst;
            // The place of issue is the Sigla of the first Dependencia whose PrefijoTramite equals
            // the first two characters of the tramite number.
            lst = Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.DependenciaListarRegistros();
            // NumeroTramite needs at least two characters, or Substring throws. For example, a
            // number starting "AB" selects the first dependency in the list with prefix "AB".
            string prefijoNumero = m_tramite.NumeroTramite.Substring(0, 2);
            string prefijoSigla = "";

            foreach (Torbeto.Sim.Entidad.Dependencia dependencia in lst)
            {
                if (prefijoNumero == dependencia.PrefijoTramite)
                {
                    prefijoSigla = dependencia.Sigla;
                    // The break keeps the first match when several dependencies share a prefix.
                    break;
                }


            }

            // With no matching dependency, prefijoSigla stays empty and the label reads just the
            // caption and a trailing space.
            DondeImpresion.Text = "Lug. Expedición: " + prefijoSigla + " ";

            lblConvenios.Text = "";
            DateTime? fvPTP = FechaVencPTP(m_tramite);

            // A second Extranjero read, this time by m_persona.IdPersona, supplies the address and
            // ubigeo used for the rest of the method.
            Torbeto.Sim.Entidad.Extranjero extranjero = Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.ExtranjeroLeer(m_persona.IdPersona);
            // The passport label is filled by NumeroPasaporte from the person.
            lblRev_Pasaporte.Text = this.NumeroPasaporte(this.m_persona);
            // lblRev_Cabello receives the CE emission date.
            lblRev_Cabello.Text = CE.dFechaEmision.ToShortDateString();

            List<Torbeto.Sim.Entidad.Ubigeo> lstUbigeo = new List<Torbeto.Sim.Entidad.Ubigeo>();
            lstUbigeo = Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.UbigeoListarConsolidadoTodo(extranjero.IdUbigeoDomicilio);
            string ubiDomicilio = "";
            if (extranjero != null)
            {
                // A new consolidated list is requested only for a nonblank ubigeo id other than
                // "000000". For any other id, lstUbigeo keeps the list fetched just above.
                if (extranjero.IdUbigeoDomicilio != null && extranjero.IdUbigeoDomicilio.Trim() != "" && extranjero.IdUbigeoDomicilio != "000000")
                {
                    lstUbigeo = Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.UbigeoListarConsolidadoTodo(extranjero.IdUbigeoDomicilio);
                }

                // A missing or blank address aborts the load. The form is cleared with
                // LimpiarClick and nothing after this point is filled.
                if (extranjero.Domicilio == null || extranjero.Domicilio.Trim() == "")
                {
                    MessageBox.Show("Registre el lugar de residencia de la persona (Dirección).", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    lstUbigeo = null;
                    LimpiarClick();
                    return;
                }
            }

            // A null ubigeo list aborts the same way, with the ubigeo message.
            if (lstUbigeo == null)
            {
                MessageBox.Show("Registre el lugar de residencia de la persona (Ubigeo).", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                lstUbigeo = null;
                LimpiarClick();
                return;
            }

            // A first entry with id "000000" is treated like a missing ubigeo. The list must hold
            // at least one entry, because index 0 is read without a count check.
            if (lstUbigeo[0].IdUbigeo == "000000")
            {
                MessageBox.Show("Registre el lugar de residencia de la persona (Ubigeo).", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                lstUbigeo = null;
                LimpiarClick();
                return;
            }

            // The first entry's Nombre supplies the department/province/district text that the
            // loop below splits.
            ubiDomicilio = lstUbigeo[0].Nombre;
            string cad = ubiDomicilio;
            string dep = "", prov = "", dist = "";
            Boolean sep1 = false, sep2 = false, sep3 = false;
            int separador = 1;
            // Characters before the first '/' go to dep, those between the first and second to
            // prov, and the rest to dist. For example, "AA/BB/CC" gives dep "AA", prov "BB", dist
            // "CC". Slashes themselves are never copied.
            for (int i = 0; i < cad.Length; i++)
            {
                if (Convert.ToString(cad[i]) == "/")
                {
                    // separador only reacts to the first two slashes and sep3 is never set. So a
                    // third slash is dropped and the text after it joins dist: "A/B/C/D" gives
                    // dist "CD". Text with no slash lands entirely in dep.
                    if (separador == 1)
                    {
                        sep1 = true;
                        separador = separador + 1;
                    }

                    else if (separador == 2)
                    {
                        sep2 = true;
                        separador = separador + 1;
                    }
                }
                else
                {
                    if (sep1 == false)
                    {
                        dep = dep + Convert.ToString(cad[i]);
                    }
                    else if (sep2 == false)
                    {
                        prov = prov + Convert.ToString(cad[i]);
                    }
                    else if (sep3 == false)
                    {
                        dist = dist + Convert.ToString(cad[i]);
                    }
                }
            }

            // lblDep_Prov keeps the captioned department and province form.
            lblDep_Prov.Text = "Departamento: " + dep + "  Provincia: " + prov;
            lblDistrito.Text = "Distrito: " + dist;
            // lblDistrito is assigned twice, and the form keeps this second value, for example
            // "AA/ BB/ CC".
            lblDistrito.Text = dep + "/ " + prov + "/ " + dist;
            // The street address comes straight from the Extranjero record, which the check above
            // guaranteed is nonblank.
            lblDireccion.Text = extranjero.Domicilio;
            lblDirec2.Text = "Dirección / Address: ";


            string qEdad;
            // Age is computed from the birth date against m_fechaActual and turned into a string,
            // then back into an int for the comparison.
            qEdad = Torbeto.Sim.Interfaz.Comun.Funciones.CalcularEdad(m_persona.FechaNacimiento.Date, this.m_fechaActual).ToString();

            // Only persons under 18 get the guardian block built. For everyone else, the eight
            // guardian labels are cleared in the else branch at the end.
            if (Convert.ToInt32(qEdad) < 18)
            {
                List<Torbeto.Sim.Entidad.Familiar> lstFamiliar = new List<Torbeto.Sim.Entidad.Familiar>();
                // Relatives are scanned in the order the service returns them. IdParentesco 3
                // fills the row labelled Madre, 2 fills the row labelled Padre, and 11 fills the
                // Apoderado row, which reuses the Madre controls.
                lstFamiliar = Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.FamiliarListarPorPersona(m_persona.IdPersona);

                List<Torbeto.Sim.Entidad.DocFamiliar> lstdocFamiliar = new List<Torbeto.Sim.Entidad.DocFamiliar>();
                List<Torbeto.Sim.Entidad.DocFamiliar> lstdocPadre = new List<Torbeto.Sim.Entidad.DocFamiliar>();
                List<Torbeto.Sim.Entidad.DocFamiliar> lstdocMadre = new List<Torbeto.Sim.Entidad.DocFamiliar>();

                string valorDocP = "", valorDocM = "", numeroDocP = "", numeroDocM = "", apellidosP = "", apellidosM = "";
                String Mamah = "", Mama = "", Apoderado = "";
                // Padre, Madre and Aposeso record which kinds were found. The blocks after the
                // loop choose the final layout from these three flags.
                Boolean Padre, Madre, Aposeso;
                Padre = false;
                Madre = false;
                Aposeso = false;

                string nombresFamiliar = "";

                // An empty relatives list skips the scan and falls to the notice in the else
                // branch.
                if (lstFamiliar.Count > 0)
                {
                    foreach (Torbeto.Sim.Entidad.Familiar oFam in lstFamiliar)
                    {
                        // For IdParentesco 3, the document goes into valorDocP and numeroDocP.
                        // Those are the variables later shown in the Madre row.
                        if (oFam.IdParentesco == 3)
                        {
                            lstdocFamiliar = Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.DocumentoFamiliarListarPorFamiliar(oFam.IdFamiliar);

                            if (lstdocFamiliar.Count > 0)
                            {
                                foreach (Torbeto.Sim.Entidad.DocFamiliar docfamiliar in lstdocFamiliar)
                                {
                                    // Documents with IdDocumento "NNN" and non-principal documents
                                    // are skipped. If several principal documents exist, the last
                                    // one in the list sets the values.
                                    if (docfamiliar.IdDocumento != "NNN")
                                    {
                                        if (docfamiliar.Principal)
                                        {
                                            // The type label is padded after the colon: CIP, DNI
                                            // and CE get five spaces, RUC three, and every other
                                            // type four. For example, "DNI" becomes "DNI:     ".
                                            // Only the CE test trims the id, and the untrimmed id
                                            // is what gets printed.
                                            if (docfamiliar.IdDocumento == "CIP" || docfamiliar.IdDocumento == "DNI" || docfamiliar.IdDocumento.Trim() == "CE")
                                            {
                                                valorDocP = docfamiliar.IdDocumento + ":     ";
                                            }
                                            else if (docfamiliar.IdDocumento == "RUC")
                                            {
                                                valorDocP = docfamiliar.IdDocumento + ":   ";
                                            }
                                            else
                                            {
                                                valorDocP = docfamiliar.IdDocumento + ":    ";
                                            }

                                            numeroDocP = docfamiliar.NumeroDoc;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // With no documents, only the Madre document labels are cleared.
                                // valorDocP and numeroDocP keep whatever an earlier relative of
                                // this kind set.
                                DocMadUsuMenEdadT.Text = "";
                                NumDocMadUsMeEdT.Text = "";
                            }


                            if (oFam.Materno.Trim() != "" && oFam.Nombre.Trim() != "")
                            {
                                nombresFamiliar = "Madre: " + oFam.Paterno.Trim() + " " + oFam.Materno.Trim() + ", " + oFam.Nombre.Trim();
                            }
                            else if (oFam.Materno.Trim() == "" && oFam.Nombre.Trim() != "")
                            {
                                nombresFamiliar = "Madre: " + oFam.Paterno.Trim() + ", " + oFam.Nombre.Trim();
                            }
                            else if (oFam.Materno.Trim() != "" && oFam.Nombre.Trim() == "")
                            {
                                nombresFamiliar = "Madre: " + oFam.Paterno.Trim() + " " + oFam.Materno.Trim();
                            }
                            else if (oFam.Materno.Trim() == "" && oFam.Nombre.Trim() == "")
                            {
                                nombresFamiliar = "Madre: " + oFam.Paterno.Trim();
                            }

                            string valorDoc = valorDocP + numeroDocP;

                            // TipMadreT is set to width 35 for the "Madre: " caption. The
                            // Apoderado branch widens the same control to 45.
                            TipMadreT.Text = "Madre: ";
                            TipMadreT.Width = 35;

                            // The visible name is "surname, first name", using Paterno, or Materno
                            // when Paterno is blank. Only the first word of Nombre is kept: Nombre
                            // "ANA MARIA" has its space at index 3 and becomes "ANA".
                            if (oFam.Paterno.Trim() != "" && oFam.Nombre.Trim() != "")
                            {
                                int espNombre = oFam.Nombre.Trim().IndexOf(" ");
                                int espApellido = oFam.Paterno.Trim().IndexOf(" ");

                                // The four cases are the combinations of whether Nombre and the
                                // surname contain a space. Only the cases where the surname has a
                                // space run the shortening loop.
                                if (espNombre == -1 && espApellido == -1)
                                {
                                    NomMadUsuMenEdadT.Text = oFam.Paterno.Trim() + ", " + oFam.Nombre.Trim();
                                }
                                else if (espNombre > -1 && espApellido == -1)
                                {
                                    NomMadUsuMenEdadT.Text = oFam.Paterno.Trim() + ", " + oFam.Nombre.Trim().Substring(0, espNombre);
                                }
                                else if (espNombre == -1 && espApellido > -1)
                                {
                                    NomMadUsuMenEdadT.Text = oFam.Paterno.Trim() + ", " + oFam.Nombre.Trim();

                                    // While ContarCaracteres reports more than 22 for the row
                                    // text, each pass cuts Paterno at the index PosicionEspacios
                                    // returns for it and rebuilds the text.
                                    int tamNomMadre1 = ContarCaracteres(NomMadUsuMenEdadT.Text);
                                    while (tamNomMadre1 > 22)
                                    {
                                        int Conte = ContarEspacios(oFam.Paterno.Trim());
                                        int posE = PosicionEspacios(oFam.Paterno.Trim(), Conte);
                                        // These loops write the shortened Paterno and Nombre back
                                        // onto the Familiar object itself. So the changed values
                                        // stay on that item in lstFamiliar.
                                        oFam.Paterno = oFam.Paterno.Trim().Substring(0, posE);
                                        NomMadUsuMenEdadT.Text = oFam.Paterno.Trim() + ", " + oFam.Nombre.Trim();
                                        tamNomMadre1 = ContarCaracteres(NomMadUsuMenEdadT.Text);
                                    }
                                }
                                else if (espNombre > -1 && espApellido > -1)
                                {
                                    // The first word of Nombre is stored back into oFam.Nombre
                                    // before shortening, so the loop only ever cuts the surname.
                                    oFam.Nombre = oFam.Nombre.Trim().Substring(0, espNombre);
                                    NomMadUsuMenEdadT.Text = oFam.Paterno.Trim() + ", " + oFam.Nombre.Trim();

                                    int tamNomMadre2 = ContarCaracteres(NomMadUsuMenEdadT.Text);
                                    while (tamNomMadre2 > 22)
                                    {
                                        int Conte = ContarEspacios(oFam.Paterno.Trim());
                                        int posE = PosicionEspacios(oFam.Paterno.Trim(), Conte);
                                        oFam.Paterno = oFam.Paterno.Trim().Substring(0, posE);
                                        NomMadUsuMenEdadT.Text = oFam.Paterno.Trim() + ", " + oFam.Nombre.Trim();
                                        tamNomMadre2 = ContarCaracteres(NomMadUsuMenEdadT.Text);
                                    }
                                }
                            }
                            else if (oFam.Paterno.Trim() == "" && oFam.Materno.Trim() != "" && oFam.Nombre.Trim() != "")
                            {
                                // With Paterno blank, the same rules run on Materno as the
                                // surname.
                                int espNombre = oFam.Nombre.Trim().IndexOf(" ");
                                int espApellido = oFam.Materno.Trim().IndexOf(" ");

                                if (espNombre == -1 && espApellido == -1)
                                {
                                    NomMadUsuMenEdadT.Text = oFam.Materno.Trim() + ", " + oFam.Nombre.Trim();
                                }
                                else if (espNombre > -1 && espApellido == -1)
                                {
                                    NomMadUsuMenEdadT.Text = oFam.Materno.Trim() + ", " + oFam.Nombre.Trim().Substring(0, espNombre);
                                }
                                else if (espNombre == -1 && espApellido > -1)
                                {
                                    NomMadUsuMenEdadT.Text = oFam.Materno.Trim() + ", " + oFam.Nombre.Trim();

                                    int tamNomMadre1 = ContarCaracteres(NomMadUsuMenEdadT.Text);
                                    while (tamNomMadre1 > 22)
                                    {
                                        int Conte = ContarEspacios(oFam.Materno.Trim());
                                        int posE = PosicionEspacios(oFam.Materno.Trim(), Conte);
                                        oFam.Materno = oFam.Materno.Trim().Substring(0, posE);
                                        NomMadUsuMenEdadT.Text = oFam.Materno.Trim() + ", " + oFam.Nombre.Trim();
                                        tamNomMadre1 = ContarCaracteres(NomMadUsuMenEdadT.Text);
                                    }
                                }
                                else if (espNombre > -1 && espApellido > -1)
                                {
                                    oFam.Nombre = oFam.Nombre.Trim().Substring(0, espNombre);
                                    NomMadUsuMenEdadT.Text = oFam.Materno.Trim() + ", " + oFam.Nombre.Trim();

                                    int tamNomMadre2 = ContarCaracteres(NomMadUsuMenEdadT.Text);
                                    while (tamNomMadre2 > 22)
                                    {
                                        int Conte = ContarEspacios(oFam.Materno.Trim());
                                        int posE = PosicionEspacios(oFam.Materno.Trim(), Conte);
                                        oFam.Materno = oFam.Materno.Trim().Substring(0, posE);
                                        NomMadUsuMenEdadT.Text = oFam.Materno.Trim() + ", " + oFam.Nombre.Trim();
                                        tamNomMadre2 = ContarCaracteres(NomMadUsuMenEdadT.Text);
                                    }
                                }
                            }
                            else if (oFam.Materno.Trim() != "" && oFam.Nombre.Trim() == "")
                            {
                                NomMadUsuMenEdadT.Text = oFam.Paterno.Trim();
                            }
                            else if (oFam.Materno.Trim() == "" && oFam.Nombre.Trim() == "")
                            {
                                NomMadUsuMenEdadT.Text = oFam.Paterno.Trim();
                            }

                            // The document labels take the last principal document found for this
                            // relative, or the values left from an earlier one.
                            DocMadUsuMenEdadT.Text = valorDocP;
                            NumDocMadUsMeEdT.Text = numeroDocP;
                            // apellidosM keeps the finished Madre row text, so the layout blocks
                            // after the loop can refill the row after clearing all labels.
                            apellidosM = NomMadUsuMenEdadT.Text;
                            Madre = true;

                        }


                        // IdParentesco 2 repeats the Madre steps on the Padre controls. Here the
                        // document goes into valorDocM and numeroDocM, the variables later shown
                        // in the Padre row.
                        if (oFam.IdParentesco == 2)
                        {
                            lstdocFamiliar = Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.DocumentoFamiliarListarPorFamiliar(oFam.IdFamiliar);

                            if (lstdocFamiliar.Count > 0)
                            {
                                foreach (Torbeto.Sim.Entidad.DocFamiliar docfamiliar in lstdocFamiliar)
                                {
                                    if (docfamiliar.IdDocumento != "NNN")
                                    {
                                        if (docfamiliar.Principal)
                                        {
                                            // The padding follows the same rule as in the Madre
                                            // branch: five spaces for CIP, DNI and CE, three for
                                            // RUC, four otherwise.
                                            if (docfamiliar.IdDocumento == "CIP" || docfamiliar.IdDocumento == "DNI" || docfamiliar.IdDocumento.Trim() == "CE")
                                            {
                                                valorDocM = docfamiliar.IdDocumento + ":     ";
                                            }
                                            else if (docfamiliar.IdDocumento == "RUC")
                                            {
                                                valorDocM = docfamiliar.IdDocumento + ":   ";
                                            }
                                            else
                                            {
                                                valorDocM = docfamiliar.IdDocumento + ":    ";
                                            }

                                            numeroDocM = docfamiliar.NumeroDoc;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // With no documents, only the Padre document labels are cleared,
                                // and valorDocM and numeroDocM keep any earlier value.
                                DocPadUsuMenEdadT.Text = "";
                                NumDocPadUsMeEdT.Text = "";
                            }


                            if (oFam.Materno.Trim() != "" && oFam.Nombre.Trim() != "")
                            {
                                nombresFamiliar = "Padre: " + oFam.Paterno.Trim() + " " + oFam.Materno.Trim() + ", " + oFam.Nombre.Trim();
                            }
                            else if (oFam.Materno.Trim() == "" && oFam.Nombre.Trim() != "")
                            {
                                nombresFamiliar = "Padre: " + oFam.Paterno.Trim() + ", " + oFam.Nombre.Trim();
                            }
                            else if (oFam.Materno.Trim() != "" && oFam.Nombre.Trim() == "")
                            {
                                nombresFamiliar = "Padre: " + oFam.Paterno.Trim() + " " + oFam.Materno.Trim();
                            }
                            else if (oFam.Materno.Trim() == "" && oFam.Nombre.Trim() == "")
                            {
                                nombresFamiliar = "Padre: " + oFam.Paterno.Trim();
                            }

                            string valorDoc = valorDocM + numeroDocM;


                            // TipPadreT gets the same width, 35, as the Madre caption.
                            TipPadreT.Text = "Padre: ";
                            TipPadreT.Width = 35;

                            // The name is built with the same surname choice, first-word rule and
                            // 22-character shortening as in the Madre branch.
                            if (oFam.Paterno.Trim() != "" && oFam.Nombre.Trim() != "")
                            {
                                int espNombre = oFam.Nombre.Trim().IndexOf(" ");
                                int espApellido = oFam.Paterno.Trim().IndexOf(" ");

                                if (espNombre == -1 && espApellido == -1)
                                {
                                    NomPadUsuMenEdadT.Text = oFam.Paterno.Trim() + ", " + oFam.Nombre.Trim();
                                }
                                else if (espNombre > -1 && espApellido == -1)
                                {
                                    NomPadUsuMenEdadT.Text = oFam.Paterno.Trim() + ", " + oFam.Nombre.Trim().Substring(0, espNombre);
                                }
                                else if (espNombre == -1 && espApellido > -1)
                                {
                                    NomPadUsuMenEdadT.Text = oFam.Paterno.Trim() + ", " + oFam.Nombre.Trim();

                                    int tamNomMadre1 = ContarCaracteres(NomPadUsuMenEdadT.Text);
                                    while (tamNomMadre1 > 22)
                                    {
                                        int Conte = ContarEspacios(oFam.Paterno.Trim());
                                        int posE = PosicionEspacios(oFam.Paterno.Trim(), Conte);
                                        oFam.Paterno = oFam.Paterno.Trim().Substring(0, posE);
                                        NomPadUsuMenEdadT.Text = oFam.Paterno.Trim() + ", " + oFam.Nombre.Trim();
                                        tamNomMadre1 = ContarCaracteres(NomPadUsuMenEdadT.Text);
                                    }
                                }
                                else if (espNombre > -1 && espApellido > -1)
                                {
                                    oFam.Nombre = oFam.Nombre.Trim().Substring(0, espNombre);
                                    NomPadUsuMenEdadT.Text = oFam.Paterno.Trim() + ", " + oFam.Nombre.Trim();

                                    int tamNomMadre2 = ContarCaracteres(NomPadUsuMenEdadT.Text);
                                    while (tamNomMadre2 > 22)
                                    {
                                        int Conte = ContarEspacios(oFam.Paterno.Trim());
                                        int posE = PosicionEspacios(oFam.Paterno.Trim(), Conte);
                                        oFam.Paterno = oFam.Paterno.Trim().Substring(0, posE);
                                        NomPadUsuMenEdadT.Text = oFam.Paterno.Trim() + ", " + oFam.Nombre.Trim();
                                        tamNomMadre2 = ContarCaracteres(NomPadUsuMenEdadT.Text);
                                    }
                                }
                            }
                            else if (oFam.Paterno.Trim() == "" && oFam.Materno.Trim() != "" && oFam.Nombre.Trim() != "")
                            {
                                int espNombre = oFam.Nombre.Trim().IndexOf(" ");
                                int espApellido = oFam.Materno.Trim().IndexOf(" ");

                                if (espNombre == -1 && espApellido == -1)
                                {
                                    NomPadUsuMenEdadT.Text = oFam.Materno.Trim() + ", " + oFam.Nombre.Trim();
                                }
                                else if (espNombre > -1 && espApellido == -1)
                                {
                                    NomPadUsuMenEdadT.Text = oFam.Materno.Trim() + ", " + oFam.Nombre.Trim().Substring(0, espNombre);
                                }
                                else if (espNombre == -1 && espApellido > -1)
                                {
                                    NomPadUsuMenEdadT.Text = oFam.Materno.Trim() + ", " + oFam.Nombre.Trim();

                                    int tamNomMadre1 = ContarCaracteres(NomPadUsuMenEdadT.Text);
                                    while (tamNomMadre1 > 22)
                                    {
                                        int Conte = ContarEspacios(oFam.Materno.Trim());
                                        int posE = PosicionEspacios(oFam.Materno.Trim(), Conte);
                                        oFam.Materno = oFam.Materno.Trim().Substring(0, posE);
                                        NomPadUsuMenEdadT.Text = oFam.Materno.Trim() + ", " + oFam.Nombre.Trim();
                                        tamNomMadre1 = ContarCaracteres(NomPadUsuMenEdadT.Text);
                                    }
                                }
                                else if (espNombre > -1 && espApellido > -1)
                                {
                                    oFam.Nombre = oFam.Nombre.Trim().Substring(0, espNombre);
                                    NomPadUsuMenEdadT.Text = oFam.Materno.Trim() + ", " + oFam.Nombre.Trim();

                                    int tamNomMadre2 = ContarCaracteres(NomPadUsuMenEdadT.Text);
                                    while (tamNomMadre2 > 22)
                                    {
                                        int Conte = ContarEspacios(oFam.Materno.Trim());
                                        int posE = PosicionEspacios(oFam.Materno.Trim(), Conte);
                                        oFam.Materno = oFam.Materno.Trim().Substring(0, posE);
                                        NomPadUsuMenEdadT.Text = oFam.Materno.Trim() + ", " + oFam.Nombre.Trim();
                                        tamNomMadre2 = ContarCaracteres(NomPadUsuMenEdadT.Text);
                                    }
                                }
                            }
                            else if (oFam.Materno.Trim() != "" && oFam.Nombre.Trim() == "")
                            {
                                NomPadUsuMenEdadT.Text = oFam.Paterno.Trim();
                            }
                            else if (oFam.Materno.Trim() == "" && oFam.Nombre.Trim() == "")
                            {
                                NomPadUsuMenEdadT.Text = oFam.Paterno.Trim();
                            }

                            // apellidosP saves the Padre row text for the layout blocks after the
                            // loop.
                            DocPadUsuMenEdadT.Text = valorDocM;
                            NumDocPadUsMeEdT.Text = numeroDocM;
                            apellidosP = NomPadUsuMenEdadT.Text;
                            Padre = true;
                        }



                        // An Apoderado is taken only while neither a Padre nor a Madre has been
                        // seen yet in the scan, so the outcome depends on list order. An apoderado
                        // listed before the parents is still recorded, one listed after them is
                        // skipped.
                        if (oFam.IdParentesco == 11 && Padre == false && Madre == false)
                        {
                            lstdocFamiliar = Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.DocumentoFamiliarListarPorFamiliar(oFam.IdFamiliar);

                            if (lstdocFamiliar.Count > 0)
                            {
                                foreach (Torbeto.Sim.Entidad.DocFamiliar docfamiliar in lstdocFamiliar)
                                {
                                    if (docfamiliar.IdDocumento != "NNN")
                                    {
                                        if (docfamiliar.Principal)
                                        {
                                            // The apoderado's document follows the same padding
                                            // rule and is kept in Mamah and Mama.
                                            if (docfamiliar.IdDocumento == "CIP" || docfamiliar.IdDocumento == "DNI" || docfamiliar.IdDocumento.Trim() == "CE")
                                            {
                                                Mamah = docfamiliar.IdDocumento + ":     ";
                                            }
                                            else if (docfamiliar.IdDocumento == "RUC")
                                            {
                                                Mamah = docfamiliar.IdDocumento + ":   ";
                                            }
                                            else
                                            {
                                                Mamah = docfamiliar.IdDocumento + ":    ";
                                            }

                                            Mama = docfamiliar.NumeroDoc;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // With no documents this branch clears the Padre document labels.
                                // Mamah and Mama stay as they were.
                                DocPadUsuMenEdadT.Text = "";
                                NumDocPadUsMeEdT.Text = "";
                            }


                            if (oFam.Materno.Trim() != "" && oFam.Nombre.Trim() != "")
                            {
                                nombresFamiliar = "Apoderado: " + oFam.Paterno.Trim() + " " + oFam.Materno.Trim() + ", " + oFam.Nombre.Trim();
                            }
                            else if (oFam.Materno.Trim() == "" && oFam.Nombre.Trim() != "")
                            {
                                nombresFamiliar = "Apoderado: " + oFam.Paterno.Trim() + ", " + oFam.Nombre.Trim();
                            }
                            else if (oFam.Materno.Trim() != "" && oFam.Nombre.Trim() == "")
                            {
                                nombresFamiliar = "Apoderado: " + oFam.Paterno.Trim() + " " + oFam.Materno.Trim();
                            }
                            else if (oFam.Materno.Trim() == "" && oFam.Nombre.Trim() == "")
                            {
                                nombresFamiliar = "Apoderado: " + oFam.Paterno.Trim();
                            }

                            string valorDoc = Mamah + Mama;

                            // The Apoderado is shown in the Madre row, with TipMadreT widened to
                            // 45 for the longer caption.
                            TipMadreT.Text = "Apoderado: ";
                            TipMadreT.Width = 45;

                            // The name rules and shortening loops are the same as for the parents,
                            // writing to the Madre name label.
                            if (oFam.Paterno.Trim() != "" && oFam.Nombre.Trim() != "")
                            {
                                int espNombre = oFam.Nombre.Trim().IndexOf(" ");
                                int espApellido = oFam.Paterno.Trim().IndexOf(" ");

                                if (espNombre == -1 && espApellido == -1)
                                {
                                    NomMadUsuMenEdadT.Text = oFam.Paterno.Trim() + ", " + oFam.Nombre.Trim();
                                }
                                else if (espNombre > -1 && espApellido == -1)
                                {
                                    NomMadUsuMenEdadT.Text = oFam.Paterno.Trim() + ", " + oFam.Nombre.Trim().Substring(0, espNombre);
                                }
                                else if (espNombre == -1 && espApellido > -1)
                                {
                                    NomMadUsuMenEdadT.Text = oFam.Paterno.Trim() + ", " + oFam.Nombre.Trim();

                                    int tamNomMadre1 = ContarCaracteres(NomMadUsuMenEdadT.Text);
                                    while (tamNomMadre1 > 22)
                                    {
                                        int Conte = ContarEspacios(oFam.Paterno.Trim());
                                        int posE = PosicionEspacios(oFam.Paterno.Trim(), Conte);
                                        oFam.Paterno = oFam.Paterno.Trim().Substring(0, posE);
                                        NomMadUsuMenEdadT.Text = oFam.Paterno.Trim() + ", " + oFam.Nombre.Trim();
                                        tamNomMadre1 = ContarCaracteres(NomMadUsuMenEdadT.Text);
                                    }
                                }
                                else if (espNombre > -1 && espApellido > -1)
                                {
                                    oFam.Nombre = oFam.Nombre.Trim().Substring(0, espNombre);
                                    NomMadUsuMenEdadT.Text = oFam.Paterno.Trim() + ", " + oFam.Nombre.Trim();

                                    int tamNomMadre2 = ContarCaracteres(NomMadUsuMenEdadT.Text);
                                    while (tamNomMadre2 > 22)
                                    {
                                        int Conte = ContarEspacios(oFam.Paterno.Trim());
                                        int posE = PosicionEspacios(oFam.Paterno.Trim(), Conte);
                                        oFam.Paterno = oFam.Paterno.Trim().Substring(0, posE);
                                        NomMadUsuMenEdadT.Text = oFam.Paterno.Trim() + ", " + oFam.Nombre.Trim();
                                        tamNomMadre2 = ContarCaracteres(NomMadUsuMenEdadT.Text);
                                    }
                                }
                            }
                            else if (oFam.Paterno.Trim() == "" && oFam.Materno.Trim() != "" && oFam.Nombre.Trim() != "")
                            {
                                int espNombre = oFam.Nombre.Trim().IndexOf(" ");
                                int espApellido = oFam.Materno.Trim().IndexOf(" ");

                                if (espNombre == -1 && espApellido == -1)
                                {
                                    NomMadUsuMenEdadT.Text = oFam.Materno.Trim() + ", " + oFam.Nombre.Trim();
                                }
                                else if (espNombre > -1 && espApellido == -1)
                                {
                                    NomMadUsuMenEdadT.Text = oFam.Materno.Trim() + ", " + oFam.Nombre.Trim().Substring(0, espNombre);
                                }
                                else if (espNombre == -1 && espApellido > -1)
                                {
                                    NomMadUsuMenEdadT.Text = oFam.Materno.Trim() + ", " + oFam.Nombre.Trim();

                                    int tamNomMadre1 = ContarCaracteres(NomMadUsuMenEdadT.Text);
                                    while (tamNomMadre1 > 22)
                                    {
                                        int Conte = ContarEspacios(oFam.Materno.Trim());
                                        int posE = PosicionEspacios(oFam.Materno.Trim(), Conte);
                                        oFam.Materno = oFam.Materno.Trim().Substring(0, posE);
                                        NomMadUsuMenEdadT.Text = oFam.Materno.Trim() + ", " + oFam.Nombre.Trim();
                                        tamNomMadre1 = ContarCaracteres(NomMadUsuMenEdadT.Text);
                                    }
                                }
                                else if (espNombre > -1 && espApellido > -1)
                                {
                                    oFam.Nombre = oFam.Nombre.Trim().Substring(0, espNombre);
                                    NomMadUsuMenEdadT.Text = oFam.Materno.Trim() + ", " + oFam.Nombre.Trim();

                                    int tamNomMadre2 = ContarCaracteres(NomMadUsuMenEdadT.Text);
                                    while (tamNomMadre2 > 22)
                                    {
                                        int Conte = ContarEspacios(oFam.Materno.Trim());
                                        int posE = PosicionEspacios(oFam.Materno.Trim(), Conte);
                                        oFam.Materno = oFam.Materno.Trim().Substring(0, posE);
                                        NomMadUsuMenEdadT.Text = oFam.Materno.Trim() + ", " + oFam.Nombre.Trim();
                                        tamNomMadre2 = ContarCaracteres(NomMadUsuMenEdadT.Text);
                                    }
                                }

                                // In the Materno-only case the text is then rebuilt from the first
                                // word of Materno and the first word of Nombre, replacing what the
                                // loop above produced. For example, Materno "XX YY" and Nombre "ZZ
                                // WW" give "XX, ZZ".
                                int espNombreApo = oFam.Nombre.Trim().IndexOf(" ");
                                int espMaternoApo = oFam.Materno.Trim().IndexOf(" ");
                                string primerNombre = espNombreApo > -1 ? oFam.Nombre.Trim().Substring(0, espNombreApo) : oFam.Nombre.Trim();
                                if (espMaternoApo > 0)
                                {
                                    NomMadUsuMenEdadT.Text = oFam.Materno.Trim().Substring(0, espMaternoApo) + ", " + primerNombre;
                                }
                                else
                                {
                                    NomMadUsuMenEdadT.Text = oFam.Materno.Trim() + ", " + primerNombre;
                                }
                            }
                            else if (oFam.Materno.Trim() != "" && oFam.Nombre.Trim() == "")
                            {
                                NomMadUsuMenEdadT.Text = oFam.Paterno.Trim();
                            }
                            else if (oFam.Materno.Trim() == "" && oFam.Nombre.Trim() == "")
                            {
                                NomMadUsuMenEdadT.Text = oFam.Paterno.Trim();
                            }

                            // Apoderado saves the row text, and Mamah and Mama fill the Madre
                            // document labels.
                            Apoderado = NomMadUsuMenEdadT.Text;
                            DocMadUsuMenEdadT.Text = Mamah;
                            NumDocMadUsMeEdT.Text = Mama;
                            Aposeso = true;
                        }
                    }


                    // The flag blocks below run in sequence, and later ones overwrite earlier
                    // ones. Each clears all eight labels and refills the rows for its case. When
                    // both parents exist, both rows are shown. One parent alone gets their own row
                    // and the other row is hidden. An Apoderado alone uses the Madre row. An
                    // Apoderado recorded together with a parent is not shown, because the parent's
                    // case applies.
                    if (Madre == true && Padre == false && Aposeso == false)
                    {
                        TipMadreT.Text = "";
                        NomMadUsuMenEdadT.Text = "";
                        DocMadUsuMenEdadT.Text = "";
                        NumDocMadUsMeEdT.Text = "";
                        TipPadreT.Text = "";
                        NomPadUsuMenEdadT.Text = "";
                        DocPadUsuMenEdadT.Text = "";
                        NumDocPadUsMeEdT.Text = "";

                        // Visible is only ever set to false in this method. A row hidden here
                        // stays hidden until other code sets it visible again.
                        TipPadreT.Visible = false;
                        NomPadUsuMenEdadT.Visible = false;
                        DocPadUsuMenEdadT.Visible = false;
                        NumDocPadUsMeEdT.Visible = false;

                        TipMadreT.Visible = false;
                        NomMadUsuMenEdadT.Visible = false;
                        DocMadUsuMenEdadT.Visible = false;
                        NumDocMadUsMeEdT.Visible = false;
                    }


                    // This has the same condition as the block above and runs right after it. It
                    // refills the Madre row text from apellidosM, valorDocP and numeroDocP while
                    // the Padre row stays hidden.
                    if (Madre == true && Padre == false && Aposeso == false)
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

                        TipMadreT.Text = "Madre: ";
                        NomMadUsuMenEdadT.Text = apellidosM;
                        DocMadUsuMenEdadT.Text = valorDocP;
                        NumDocMadUsMeEdT.Text = numeroDocP;
                    }

                    // Padre without Madre or Apoderado: the Padre row is refilled and the Madre
                    // row is hidden.
                    if (Madre == false)
                    {
                        if (Padre == true && Aposeso == false)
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
                            NomPadUsuMenEdadT.Text = apellidosP;
                            DocPadUsuMenEdadT.Text = valorDocM;
                            NumDocPadUsMeEdT.Text = numeroDocM;

                            TipMadreT.Visible = false;
                            NomMadUsuMenEdadT.Visible = false;
                            DocMadUsuMenEdadT.Visible = false;
                            NumDocMadUsMeEdT.Visible = false;
                        }
                    }

                    // Apoderado alone: its saved text and Mamah/Mama go into the Madre row, and
                    // the Padre row is hidden.
                    if (Madre == false && Padre == false)
                    {
                        if (Aposeso == true)
                        {
                            TipMadreT.Text = "";
                            NomMadUsuMenEdadT.Text = "";
                            DocMadUsuMenEdadT.Text = "";
                            NumDocMadUsMeEdT.Text = "";
                            TipPadreT.Text = "";
                            NomPadUsuMenEdadT.Text = "";
                            DocPadUsuMenEdadT.Text = "";
                            NumDocPadUsMeEdT.Text = "";

                            TipMadreT.Text = "Apoderado: ";
                            NomMadUsuMenEdadT.Text = Apoderado;
                            DocMadUsuMenEdadT.Text = Mamah;
                            NumDocMadUsMeEdT.Text = Mama;

                            TipPadreT.Visible = false;
                            NomPadUsuMenEdadT.Visible = false;
                            DocPadUsuMenEdadT.Visible = false;
                            NumDocPadUsMeEdT.Visible = false;
                        }
                    }

                    // Padre together with an Apoderado recorded earlier in the scan: only the
                    // Padre row is kept.
                    if (Madre == false)
                    {
                        if (Padre == true)
                        {
                            if (Aposeso == true)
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
                                NomPadUsuMenEdadT.Text = apellidosP;
                                DocPadUsuMenEdadT.Text = valorDocM;
                                NumDocPadUsMeEdT.Text = numeroDocM;

                                TipMadreT.Visible = false;
                                NomMadUsuMenEdadT.Visible = false;
                                DocMadUsuMenEdadT.Visible = false;
                                NumDocMadUsMeEdT.Visible = false;
                            }
                        }
                    }

                    // Madre together with an Apoderado recorded earlier in the scan: only the
                    // Madre row is kept.
                    if (Madre == true && Padre == false)
                    {
                        if (Aposeso == true)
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

                            TipMadreT.Text = "Madre: ";
                            NomMadUsuMenEdadT.Text = apellidosM;
                            DocMadUsuMenEdadT.Text = valorDocP;
                            NumDocMadUsMeEdT.Text = numeroDocP;
                        }
                    }

                    // Both parents without an Apoderado: both rows are refilled from the saved
                    // texts.
                    if (Madre == true)
                    {
                        if (Padre == true && Aposeso == false)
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
                            NomPadUsuMenEdadT.Text = apellidosP;
                            DocPadUsuMenEdadT.Text = valorDocM;
                            NumDocPadUsMeEdT.Text = numeroDocM;

                            TipMadreT.Text = "Madre: ";
                            NomMadUsuMenEdadT.Text = apellidosM;
                            DocMadUsuMenEdadT.Text = valorDocP;
                            NumDocMadUsMeEdT.Text = numeroDocP;
                        }
                    }

                    // Both parents with an Apoderado: both parent rows are shown and the Apoderado
                    // is left out.
                    if (Padre == true && Madre == true)
                    {
                        if (Aposeso == true)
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
                            NomPadUsuMenEdadT.Text = apellidosP;
                            DocPadUsuMenEdadT.Text = valorDocM;
                            NumDocPadUsMeEdT.Text = numeroDocM;

                            TipMadreT.Text = "Madre: ";
                            NomMadUsuMenEdadT.Text = apellidosM;
                            DocMadUsuMenEdadT.Text = valorDocP;
                            NumDocMadUsMeEdT.Text = numeroDocP;
                        }
                    }


                    // When none of the three kinds was found, a notice is shown but loading
                    // continues. The guardian labels keep whatever the scan left in them.
                    if (Padre == false && Madre == false && Aposeso == false)
                    {
                        MessageBox.Show("Falta ingresar los datos de un familiar, Apoderado, Padre o Madre, para el trámite : " + m_tramite.NumeroTramite, "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    }

                }
                else
                {
                    // An empty relatives list only shows a notice and loading continues.
                    MessageBox.Show("Falta ingresar los datos de un familiar, Padre o Madre para el trámite: " + m_tramite.NumeroTramite, "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

            }
            else
            {
                // For adults the eight guardian labels are cleared, but their Visible settings are
                // left as they are.
                TipMadreT.Text = "";
                NomMadUsuMenEdadT.Text = "";
                DocMadUsuMenEdadT.Text = "";
                NumDocMadUsMeEdT.Text = "";
                TipPadreT.Text = "";
                NomPadUsuMenEdadT.Text = "";
                DocPadUsuMenEdadT.Text = "";
                NumDocPadUsMeEdT.Text = "";
            }

            // m_tramite is restored to the requested tramite. For DUP_CPP it is then swapped to
            // the carnet tramite and GenerarOcr runs with that number.
            m_tramite = m_tramiteDuplicado;

            if (m_tramiteDuplicado.IdTipoTramite == (int)TipoTramiteIMN.DUP_CPP)
            {
                m_tramite = RetornaTramiteCarnet(m_tramite);
                GenerarOcr(m_persona, m_tramite.NumeroTramite);
            }

            // GenerarOcr runs here with m_tramite's number, which for DUP_CPP is still the carnet
            // tramite. So that type calls it twice with the same arguments.
            GenerarOcr(m_persona, m_tramite.NumeroTramite);



            Int32 int_ingreso = 0;
            // The Interpol check also uses m_tramite, so DUP_CPP checks the carnet tramite. Only a
            // result of 1 shows the IV label; any other value hides and clears it.
            int_ingreso = Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.TramiteInmVerificarIngresoInterpolVirtual(m_tramite.NumeroTramite);
            if (int_ingreso == 1)
            {
                lblIntVir.Visible = true;
                lblIntVir.Text = "IV";
            }
            else
            {
                lblIntVir.Visible = false;
                lblIntVir.Text = "";
            }

            // imagenes

            Image oImagen = picRostro.Image;
            
            // Each PictureBox is detached before its old image is disposed, so a control never
            // holds a disposed image. This frees the previous load's bitmaps before new ones are
            // decoded below.
            picRostro.Image = null;

            if (oImagen != null)
            {
                oImagen.Dispose();
            }

            oImagen = picFirma.Image;
            picFirma.Image = null;

            if (oImagen != null)
            {
                oImagen.Dispose();
            }

            oImagen = picHuella.Image;
            picHuella.Image = null;

            if (oImagen != null)
            {
                oImagen.Dispose();
            }

            // PerformLayout runs after the label and visibility changes above, before the images
            // are loaded.
            this.PerformLayout();
            if (m_tramiteDuplicado == null)
            {
                return;
            }

            // m_tramite is set once more to the requested tramite, switched to the carnet tramite
            // for DUP_CPP, and the images are taken from it.
            m_tramite = m_tramiteDuplicado;
            
            if (m_tramite.IdTipoTramite == (int)TipoTramiteIMN.DUP_CPP)
            {
                m_tramite = RetornaTramiteCarnet(m_tramite);
            }

            // A null image list aborts with LimpiarClick. m_tramite is left as the tramite that
            // was checked, not restored from m_tramiteDuplicado.
            if (m_tramite.Imagenes == null)
            {
                MessageBox.Show("Hay un problema con los datos biométricos de la persona asociada a este trámite.\r\nEl ciudadano extranjero no registra imágenes en la base de datos.\r\nComuníquese con el Administrador del Sistema - TICE.", "Error:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                LimpiarClick();
                return;
            }

            // With an empty image list, a fallback source is searched. If
            // CarnetPTPValidarCCMPendientePersona returns 0, the tramite nroTram is read again. If
            // that also has no images, the person's last CPP tramite is used, and when there is
            // none, the last PTP tramite. Any nonzero result goes straight to the last CPP
            // tramite.
            if (m_tramite.Imagenes.Count == 0)
            {
                Int32 int_imagenes = 0;
                int_imagenes = Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.CarnetPTPValidarCCMPendientePersona(m_tramite.IdPersona);
                if (int_imagenes == 0)
                {
                    // This reread uses the nroTram argument, not the number from ctlNroTramite
                    // used at the top.
                    m_tramite = Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.TramiteInmLeer(nroTram, true);
                    if (m_tramite.Imagenes.Count == 0)
                    {
                        // The person id is kept before m_tramite is replaced, because the CPP
                        // lookup may return null and the PTP lookup still needs the id.
                        System.Guid idPersona = m_tramite.IdPersona;
                        m_tramite = Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.TramiteInmLeerUltimoCPP(idPersona, true);

                        if (m_tramite == null)
                        {
                            m_tramite = Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.TramiteInmLeerUltimoPTP(idPersona, true);
                        }
                    }
                }
                else
                {
                    m_tramite = Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.TramiteInmLeerUltimoCPP(m_tramite.IdPersona, true);
                }

                // If no fallback tramite was found, the load aborts with LimpiarClick, and
                // m_tramite stays null.
                if (m_tramite == null)
                {
                    MessageBox.Show("Hay un problema con los datos biométricos de la persona asociada a este trámite.\r\nEl ciudadano extranjero no registra imágenes en la base de datos.\r\nComuníquese con el Administrador del Sistema - TICE.", "Error:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    LimpiarClick();
                    return;
                }

                // A fallback tramite without images gets the person's latest WSQ image list from
                // the service, assigned onto that tramite's Imagenes.
                if (m_tramite.Imagenes.Count == 0)
                {
                    m_tramite.Imagenes = Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.ImagenExtranjeroWSQListarUltimasPorIdPersona(m_tramite.IdPersona);
                }

                // If even the latest image list is empty, the load aborts the same way.
                if (m_tramite.Imagenes.Count == 0)
                {
                    MessageBox.Show("Hay un problema con los datos biométricos de la persona asociada a este trámite.\r\nEl ciudadano extranjero no registra imágenes en la base de datos.\r\nComuníquese con el Administrador del Sistema - TICE.", "Error:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    LimpiarClick();
                    return;
                }
            }


            // The No Registra label is hidden and emptied before the scan, so only a list with no
            // known finger code sets its text.
            labelTextBoxHorizontal.Habilitar_visible(false);
            labelTextBoxHorizontal.Text = "";
            // verificar is worked out again on every pass from the whole list, not from image i,
            // so every pass gets the same value. It is the rank, as "1" to "10", of the first
            // finger code present in the order ID, II, PD, PI, MD, MI, AD, AI, QD, QI, or "0" when
            // none is present. For example, a list with II and PD but no ID gives "2".
            for (int i = 0; i < m_tramite.Imagenes.Count; i++)
            {

                //Captura de la huella dactilar índice derecho
                string verificar = "0";
                Torbeto.Sim.Entidad.ImagenExtranjero microID = m_tramite.Imagenes.Find(x => x.IdDedo == "ID");
                // ID is checked first, so its presence alone sets "1".
                if (microID == null)
                {
                    verificar = "0";
                }
                else
                { verificar = "1"; }

                // Captura de la huella dactilar índice izquierdo
                Torbeto.Sim.Entidad.ImagenExtranjero microII = m_tramite.Imagenes.Find(x => x.IdDedo == "II");
                if (microII != null)
                {
                    // Each later code only sets verificar while it is still "0", so the first
                    // present code in the order decides.
                    if (verificar == "0")
                        verificar = "2";
                }

                // Captura de la huella dactilar pulgar derecho
                Torbeto.Sim.Entidad.ImagenExtranjero microPID = m_tramite.Imagenes.Find(x => x.IdDedo == "PD");
                if (microPID != null)
                {
                    if (verificar == "0")
                        verificar = "3";
                }


                // Captura de la huella dactilar pulgar izquierdo
                Torbeto.Sim.Entidad.ImagenExtranjero microPII = m_tramite.Imagenes.Find(x => x.IdDedo == "PI");
                if (microPII != null)
                {
                    if (verificar == "0")
                        verificar = "4";
                }


                // Captura de la huella dactilar mayor derecho
                Torbeto.Sim.Entidad.ImagenExtranjero microMDD = m_tramite.Imagenes.Find(x => x.IdDedo == "MD");
                if (microMDD != null)
                {
                    if (verificar == "0")
                        verificar = "5";
                }

                // Captura de la huella dactilar mayor izquierdo
                Torbeto.Sim.Entidad.ImagenExtranjero microMII = m_tramite.Imagenes.Find(x => x.IdDedo == "MI");
                if (microMII != null)
                {
                    if (verificar == "0")
                        verificar = "6";
                }

                // Captura de la huella dactilar anular derecho
                Torbeto.Sim.Entidad.ImagenExtranjero microADD = m_tramite.Imagenes.Find(x => x.IdDedo == "AD");
                if (microADD != null)
                {
                    if (verificar == "0")
                        verificar = "7";
                }


                // Captura de la huella dactilar anular izquierdo
                Torbeto.Sim.Entidad.ImagenExtranjero microAII = m_tramite.Imagenes.Find(x => x.IdDedo == "AI");
                if (microAII != null)
                {
                    if (verificar == "0")
                        verificar = "8";
                }

                // Captura de la huella dactilar meñique derecho
                Torbeto.Sim.Entidad.ImagenExtranjero microQDD = m_tramite.Imagenes.Find(x => x.IdDedo == "QD");
                if (microQDD != null)
                {
                    if (verificar == "0")
                        verificar = "9";
                }


                // Captura de la huella dactilar meñique izquierdo
                Torbeto.Sim.Entidad.ImagenExtranjero microQII = m_tramite.Imagenes.Find(x => x.IdDedo == "QI");
                if (microQII != null)
                {
                    if (verificar == "0")
                        verificar = "10";
                }


                // With no known finger code, the No Registra text is set in red.
                if (verificar == "0")
                {
                    labelTextBoxHorizontal.Text = "No Registra";
                    labelTextBoxHorizontal.Habilitar_color_font(Color.Red);
                }


                // Tipo "F" fills picRostro, "M" fills picFirma and "H" is a fingerprint. Any other
                // value leaves the pictures as they are. F and M entries need non-null Imagen
                // bytes, because a MemoryStream cannot be built from null.
                switch (m_tramite.Imagenes[i].Tipo)
                {
                    case "F":
                        // The stream is left open, because Image.FromStream needs its stream to
                        // stay open for as long as the image is in use.
                        System.IO.Stream stream = new System.IO.MemoryStream(m_tramite.Imagenes[i].Imagen);
                        picRostro.Image = Image.FromStream(stream);
                        // continue moves on to the next image, so repeated F or M entries replace
                        // each other and the last one in the list is shown.
                        continue;
                    case "M":
                        stream = new System.IO.MemoryStream(m_tramite.Imagenes[i].Imagen);
                        picFirma.Image = Image.FromStream(stream);
                        continue;
                    case "H":
                        // Only the fingerprint whose code matches verificar is loaded, so one
                        // finger is shown, with its name from NombreDedo. For example, verificar
                        // "2" loads the II entry. If the chosen finger's Imagen is null, nothing
                        // is loaded.
                        if (m_tramite.Imagenes[i].IdDedo == "ID" && m_tramite.Imagenes[i].Imagen != null && verificar == "1")
                        {
                            stream = new System.IO.MemoryStream(m_tramite.Imagenes[i].Imagen);
                            picHuella.Image = Image.FromStream(stream);
                            lblNombreDedo.Text = NombreDedo(m_tramite.Imagenes[i].IdDedo);
                        }
                        else if (m_tramite.Imagenes[i].IdDedo == "II" && m_tramite.Imagenes[i].Imagen != null && verificar == "2")
                        {
                            stream = new System.IO.MemoryStream(m_tramite.Imagenes[i].Imagen);
                            picHuella.Image = Image.FromStream(stream);
                            lblNombreDedo.Text = NombreDedo(m_tramite.Imagenes[i].IdDedo);
                        }
                        else if (m_tramite.Imagenes[i].IdDedo == "PD" && m_tramite.Imagenes[i].Imagen != null && verificar == "3")
                        {
                            stream = new System.IO.MemoryStream(m_tramite.Imagenes[i].Imagen);
                            picHuella.Image = Image.FromStream(stream);
                            lblNombreDedo.Text = NombreDedo(m_tramite.Imagenes[i].IdDedo);
                        }

                        else if (m_tramite.Imagenes[i].IdDedo == "PI" && m_tramite.Imagenes[i].Imagen != null && verificar == "4")
                        {
                            stream = new System.IO.MemoryStream(m_tramite.Imagenes[i].Imagen);
                            picHuella.Image = Image.FromStream(stream);
                            lblNombreDedo.Text = NombreDedo(m_tramite.Imagenes[i].IdDedo);
                        }

                        else if (m_tramite.Imagenes[i].IdDedo == "MD" && m_tramite.Imagenes[i].Imagen != null && verificar == "5")
                        {
                            stream = new System.IO.MemoryStream(m_tramite.Imagenes[i].Imagen);
                            picHuella.Image = Image.FromStream(stream);
                            lblNombreDedo.Text = NombreDedo(m_tramite.Imagenes[i].IdDedo);
                        }

                        else if (m_tramite.Imagenes[i].IdDedo == "MI" && m_tramite.Imagenes[i].Imagen != null && verificar == "6")
                        {
                            stream = new System.IO.MemoryStream(m_tramite.Imagenes[i].Imagen);
                            picHuella.Image = Image.FromStream(stream);
                            lblNombreDedo.Text = NombreDedo(m_tramite.Imagenes[i].IdDedo);
                        }

                        else if (m_tramite.Imagenes[i].IdDedo == "AD" && m_tramite.Imagenes[i].Imagen != null && verificar == "7")
                        {
                            stream = new System.IO.MemoryStream(m_tramite.Imagenes[i].Imagen);
                            picHuella.Image = Image.FromStream(stream);
                            lblNombreDedo.Text = NombreDedo(m_tramite.Imagenes[i].IdDedo);
                        }

                        else if (m_tramite.Imagenes[i].IdDedo == "AI" && m_tramite.Imagenes[i].Imagen != null && verificar == "8")
                        {
                            stream = new System.IO.MemoryStream(m_tramite.Imagenes[i].Imagen);
                            picHuella.Image = Image.FromStream(stream);
                            lblNombreDedo.Text = NombreDedo(m_tramite.Imagenes[i].IdDedo);
                        }

                        else if (m_tramite.Imagenes[i].IdDedo == "QD" && m_tramite.Imagenes[i].Imagen != null && verificar == "9")
                        {
                            stream = new System.IO.MemoryStream(m_tramite.Imagenes[i].Imagen);
                            picHuella.Image = Image.FromStream(stream);
                            lblNombreDedo.Text = NombreDedo(m_tramite.Imagenes[i].IdDedo);
                        }

                        else if (m_tramite.Imagenes[i].IdDedo == "QI" && m_tramite.Imagenes[i].Imagen != null && verificar == "10")
                        {
                            stream = new System.IO.MemoryStream(m_tramite.Imagenes[i].Imagen);
                            picHuella.Image = Image.FromStream(stream);
                            lblNombreDedo.Text = NombreDedo(m_tramite.Imagenes[i].IdDedo);
                        }
                        else if (verificar == "0")
                        {
                            labelTextBoxHorizontal.Text = "No Registra";
                            labelTextBoxHorizontal.Habilitar_color_font(Color.Red);
                        }

                        continue;
                }

            }
            // On the normal path m_tramite ends as the requested tramite. The earlier returns
            // after the image checks leave it as it was at that point.
            this.m_tramite = this.m_tramiteDuplicado;
        }
    }
}
#pragma warning restore 1591
