/*
 * Holds one person's record, extending Persona with parents' names, home address and phone,
 * height, hair and eye colour ids, two pairs of place codes, document data and a few passport and
 * migration fields. A caller can fill an instance in two ways: call the parameterless constructor
 * and then the setters, or call the long constructor, which fills the inherited and own members in
 * a single pass. No member validates or transforms its data; each property only reads and writes
 * its own backing field.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    /// <summary>
    /// Extends Persona with family, address, physical and place-code data; every constructor leaves
    /// bPreRegistro false.
    /// </summary>
    [Serializable]
    public class Peruano : Persona
    {
        #region campos
        /// <summary>
        /// String fields start as null, and neither constructor substitutes empty strings, so
        /// reading a property that was never set returns null.
        /// </summary>
        private String m_NombrePadre;
        private String m_NombreMadre;
        private String m_Domicilio;
        private String m_Telefono;
        /// <summary>
        /// Decimal with no range check; it defaults to 0.
        /// </summary>
        private Decimal m_Estatura;
        /// <summary>
        /// The colour ids default to 0 under the parameterless constructor, so code reading them
        /// cannot tell an unset id from an explicit 0.
        /// </summary>
        private Int32 m_IdColorCabello;
        private Int32 m_IdColorOjos;
        /// <summary>
        /// Only the long constructor sets these two place codes; the reniec-suffixed pair below is
        /// reachable only through setters, and nothing here keeps the two pairs consistent.
        /// </summary>
        private String m_IdUbigeoNacimiento;
        private String m_IdUbigeoDomicilio;
        /// <summary>
        /// NumeroDoc and IdDocumento are stored apart from the inherited NumDocIdentidad and
        /// IdDocIdentidad, and nothing copies values between the two sets.
        /// </summary>
        private String m_NumeroDoc;
        private String m_IdDocumento;
        private String m_FisionomiaAnt;
        private String m_sidubigeonacimientoreniec;
        private String m_sidubigeodomicilioreniec;
        /// <summary>
        /// Guid field, so it defaults to Guid.Empty when unset.
        /// </summary>
        private Guid m_IdPersona_Error;
        /// <summary>
        /// Only the setters can fill these three fields; both constructors leave them null.
        /// </summary>
        private String m_sPasNumero;
        private String m_sIdDocumentoDP;
        private String m_nombreCalMigratoria;
        /// <summary>
        /// Backing field for bPreRegistro despite its name.
        /// </summary>
        private Boolean cnv;
        #endregion

        #region constructor
        /// <summary>
        /// Every field except the pre-registration flag keeps its type default, so callers must use
        /// the setters to fill the object.
        /// </summary>
        public Peruano()
        {
            // Set explicitly although false is already the bool default, which keeps both
            // constructors consistent.
            this.bPreRegistro = false;
        }

        /// <summary>
        /// Copies each argument into the Persona base properties, then into this class's own
        /// properties.
        /// </summary>
        public Peruano(
                       String nombre,
                       String paterno,
                       String materno,
                       DateTime fecNac,
                       String sexo,
                       String idEstCiv,
                       String idProfesion,
                       Int32 idCalMig,
                       String idPaisNacimiento,
                       String idPaisResidencia,
                       String idPaisNacionalidad,
                       String idDocViaje,
                       String numDocViaje,
                       String idDocIdentidad,
                       String numDocIdentidad,
                       Int32 permanencia,
                       DateTime? ultIngreso,
                       Boolean enElPais,
                       String codAnterior,
                       String observaciones,
                       String nomPadre,
                       String nomMadre,
                       String domicilio,
                       String telefono,
                       Decimal estatura,
                       Int32 idColCabello,
                       Int32 idColOjos,
                       String idUbiNac,
                       String idUbiDom,
                       String idDocumento,
                       String numeroDoc,
                       String fisionomiaAnt
                       )
        {
            // Inherited members are assigned first and this class's own members afterwards;
            // neither group reads the other during construction.
            this.Nombre = nombre;
            this.ApellidoPaterno = paterno;
            this.ApellidoMaterno = materno;
            this.FechaNacimiento = fecNac;
            this.Sexo = sexo;
            this.IdEstadoCivil = idEstCiv;
            this.IdProfesion = idProfesion;
            // The numeric migration status goes into the inherited IdCalidad, but
            // nombreCalMigratoria is not filled, so after this constructor the id can be set while
            // the name is still null.
            this.IdCalidad = idCalMig;
            this.IdPaisNacimiento = idPaisNacimiento;
            this.IdPaisResidencia = idPaisResidencia;
            this.IdPaisNacionalidad = idPaisNacionalidad;
            this.IdDocViaje = idDocViaje;
            this.NumDocViaje = numDocViaje;
            this.IdDocIdentidad = idDocIdentidad;
            this.NumDocIdentidad = numDocIdentidad;
            this.Permanencia = permanencia;
            // The nullable last-entry date is passed through unchanged, so a null argument is
            // stored as null.
            this.UltimoIngreso = ultIngreso;
            // The non-nullable argument is widened to Boolean?, so this constructor never stores
            // null in EnElPais.
            this.EnElPais = enElPais;
            this.CodAnterior = codAnterior;
            this.Observaciones = observaciones;
           
            this.NombrePadre = nomPadre;
            this.NombreMadre = nomMadre;
            this.Domicilio = domicilio;
            this.Telefono = telefono;
            // Height is stored exactly as given, so zero or negative values are accepted.
            this.Estatura = estatura;
            this.IdColorCabello = idColCabello;
            this.IdColorOjos = idColOjos;
            // idUbiNac and idUbiDom fill only the codes without the reniec suffix; for example,
            // passing the same code for both leaves sidubigeonacimientoreniec and
            // sidubigeodomicilioreniec null.
            this.IdUbigeoNacimiento = idUbiNac;
            this.IdUbigeoDomicilio = idUbiDom;
            this.IdDocumento = idDocumento;
            this.NumeroDoc = numeroDoc;
            this.FisionomiaAnt = fisionomiaAnt;
            // This constructor never sets IdPersona_Error, the two place codes with the oblevan
            // suffix, sPasNumero, sIdDocumentoDP or nombreCalMigratoria; they keep their defaults.
            this.bPreRegistro = false;
        }
        #endregion

        #region propiedades
        /// <summary>
        /// Readers cannot tell an unset value from an explicitly assigned Guid.Empty.
        /// </summary>
        public Guid IdPersona_Error
        {
            get { return this.m_IdPersona_Error; }
            set { this.m_IdPersona_Error = value; }
        }

        /// <summary>
        /// Independent of IdUbigeoDomicilio; assigning one does not update the other.
        /// </summary>
        public String sidubigeodomicilioreniec
        {
            get { return this.m_sidubigeodomicilioreniec; }
            set { this.m_sidubigeodomicilioreniec = value; }
        }

        /// <summary>
        /// Independent of IdUbigeoNacimiento; assigning one does not update the other.
        /// </summary>
        public String sidubigeonacimientoreniec
        {
            get { return this.m_sidubigeonacimientoreniec; }
            set { this.m_sidubigeonacimientoreniec = value; }
        }

        public String NombrePadre
        {
            get { return this.m_NombrePadre; }
            set { this.m_NombrePadre = value; }
        }

        public String NombreMadre
        {
            get { return this.m_NombreMadre; }
            set { this.m_NombreMadre = value; }
        }

        public String Domicilio
        {
            get { return this.m_Domicilio; }
            set { this.m_Domicilio = value; }
        }

        public String Telefono
        {
            get { return this.m_Telefono; }
            set { this.m_Telefono = value; }
        }

        public Decimal Estatura
        {
            get { return this.m_Estatura; }
            set { this.m_Estatura = value; }
        }

        public Int32 IdColorCabello
        {
            get { return this.m_IdColorCabello; }
            set { this.m_IdColorCabello = value; }
        }

        public Int32 IdColorOjos
        {
            get { return this.m_IdColorOjos; }
            set { this.m_IdColorOjos = value; }
        }

        public String IdUbigeoNacimiento
        {
            get { return this.m_IdUbigeoNacimiento; }
            set { this.m_IdUbigeoNacimiento = value; }
        }

        public String IdUbigeoDomicilio
        {
            get { return this.m_IdUbigeoDomicilio; }
            set { this.m_IdUbigeoDomicilio = value; }
        }

        /// <summary>
        /// A plain pass-through; empty or null values are stored without checks.
        /// </summary>
        public String NumeroDoc
        {
            get { return this.m_NumeroDoc; }
            set { this.m_NumeroDoc = value; }
        }

        public String IdDocumento
        {
            get { return this.m_IdDocumento; }
            set { this.m_IdDocumento = value; }
        }

        public String FisionomiaAnt
        {
            get { return this.m_FisionomiaAnt; }
            set { this.m_FisionomiaAnt = value; }
        }

        /// <summary>
        /// Reads and writes the cnv field.
        /// </summary>
        public Boolean bPreRegistro
        {
            // Reads false until a caller sets it, because both constructors assign false.
            get { return cnv; }
            set { cnv = value; }
        }

        public String sPasNumero
        {
            get { return this.m_sPasNumero; }
            set { this.m_sPasNumero = value; }
        }

        public String sIdDocumentoDP
        {
            get { return this.m_sIdDocumentoDP; }
            set { this.m_sIdDocumentoDP = value; }
        }

        /// <summary>
        /// Free text with no link to the inherited IdCalidad; changing either one leaves the other
        /// as it was.
        /// </summary>
        public String nombreCalMigratoria
        {
            get { return this.m_nombreCalMigratoria; }
            set { this.m_nombreCalMigratoria = value; }
        }
        #endregion
    }
}
