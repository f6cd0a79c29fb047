/*
 * Describes one country: code, continent id and name, name, nationality, a nullable Andean group
 * flag, a former code, a nullable active flag, a Continente object, two ISO code fields, an image
 * as bytes and five visa flags. Properties map straight to fields with no checks. The continent
 * appears three ways: IdContinente, NombreContinente and the Continente object, and nothing here
 * keeps them in step, so a caller that changes one must update the others itself.
 */
namespace Torbeto.Sim.Entidad
{
    using System;

    [Serializable]
    public class Pais
    {
        #region Declaraciones de variables privadas
        private string m_IdPais;
        private int m_IdContinente;
        private string m_Nombre;
        private string m_NombreContinente;
        private string m_Nacionalidad;
        /// <summary>
        /// bool? that starts false, so it is null only when a caller assigns null.
        /// </summary>
        private bool? m_GrupoAndino = false;
        private string m_CodAnterior;
        /// <summary>
        /// Same pattern as GrupoAndino: starts false, null only when set so.
        /// </summary>
        private bool? m_Activo = false;
        /// <summary>
        /// Each instance gets a new Continente, so the property is non-null on any new Pais,
        /// whichever constructor runs.
        /// </summary>
        private Continente m_Continente = new Continente();
        private string m_CodigoIso;
        private string m_CodigoIsoII;
        /// <summary>
        /// The property hands out this array itself, not a copy, so a caller that edits the bytes
        /// changes what this Pais holds.
        /// </summary>
        private byte[] m_IdPaisImg;

        /// <summary>
        /// The five visa flags are plain bools and start false.
        /// </summary>
        private bool m_VisaIngreso;
        private bool m_VisaSalida;

        private bool m_VisaTurista;
        private bool m_VisaNegocio;
        private bool m_VisaEstudiante;
        #endregion

        #region Constructores
        public Pais()
        {
        }
        /// <summary>
        /// Parameter names match the field names, so this. is needed to reach the fields; without
        /// it each line would assign the parameter to itself and leave the field unset.
        /// </summary>
        public Pais(string m_IdPais, string m_Nombre, string m_Nacionalidad)
        {
            this.m_IdPais = m_IdPais;
            this.m_Nombre = m_Nombre;
            this.m_Nacionalidad = m_Nacionalidad;
        }
        #endregion

        #region Propiedades
        public string IdPais
        {
            get { return m_IdPais; }
            set { m_IdPais = value; }
        }

        public int IdContinente
        {
            get { return m_IdContinente; }
            set { m_IdContinente = value; }
        }
        public string Nombre
        {
            get { return m_Nombre; }
            set { m_Nombre = value; }
        }

        public string NombreContinente
        {
            get { return m_NombreContinente; }
            set { m_NombreContinente = value; }
        }

        public string Nacionalidad
        {
            get { return m_Nacionalidad; }
            set { m_Nacionalidad = value; }
        }

        public bool? GrupoAndino
        {
            get { return m_GrupoAndino; }
            set { m_GrupoAndino = value; }
        }

        public string CodAnterior
        {
            get { return m_CodAnterior; }
            set { m_CodAnterior = value; }
        }
        public bool? Activo
        {
            get { return m_Activo; }
            set { m_Activo = value; }
        }

        public Continente Continente
        {
            get { return m_Continente; }
            set { m_Continente = value; }
        }

        public string CodigoIso
        {
            get { return m_CodigoIso; }
            set { m_CodigoIso = value; }
        }

        public string CodigoIsoII
        {
            get { return m_CodigoIsoII; }
            set { m_CodigoIsoII = value; }
        }
        /// <summary>
        /// Logo del pais
        /// </summary>
        public byte[] IdPaisImg
        {
            get { return m_IdPaisImg; }
            set { m_IdPaisImg = value; }
        }

        public bool VisaIngreso { get => m_VisaIngreso; set => m_VisaIngreso = value; }
        public bool VisaSalida { get => m_VisaSalida; set => m_VisaSalida = value; }
     
        public bool VisaTurista { get => m_VisaTurista; set => m_VisaTurista = value; }
        public bool VisaNegocio { get => m_VisaNegocio; set => m_VisaNegocio = value; }
        public bool VisaEstudiante { get => m_VisaEstudiante; set => m_VisaEstudiante = value; }
        #endregion
    }

}
