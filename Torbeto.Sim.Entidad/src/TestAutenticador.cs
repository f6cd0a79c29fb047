/*
 * Holds the outcome of an authenticator check as a plain data carrier. Each checked item has a
 * string value, and ten of them also have a matching string status. All of them are exposed
 * through get/set properties with no validation or conversion. Values start as null and statuses
 * start as "-1" until a caller assigns them. Nothing here computes or links one field to another,
 * so whatever code fills the object decides what each string holds.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    //CLASE RELACIONADA A LA CONSULTA DE AUTENTICADOR
    [Serializable()]
    public class TestAutenticador
    {
        #region VARIABLES LOCALES
        /// <summary>
        /// Value fields stay null until set, and every one is a string, so any number or date
        /// stored here keeps whatever text form the caller supplies.
        /// </summary>
        private string m_Checksum;
        /// <summary>
        /// The expected and found checksum values have no status of their own; estadoChecksum is
        /// the only status field near them.
        /// </summary>
        private string m_checksumesperado;
        private string m_checksumencontrado;
        private string m_vencimiento;
        /// <summary>
        /// diasvencidos sits beside vencimiento and has no status field; estadovencimiento is the
        /// only one for that pair.
        /// </summary>
        private string m_diasvencidos;
        private string m_b900;
        private string m_calculoedad;
        private string m_identificacion;
        private string m_grafico_IR01;
        private string m_patronvisible;
        private string m_patroninfrarojo;
        private string m_patronultravioleta;
        private string m_patronbrillouv;

        /// <summary>
        /// Statuses start at "-1" rather than null, so a freshly built object reports "-1" for all
        /// ten. A status still equal to "-1" may never have been assigned or may have been set to
        /// "-1" on purpose, and the class does not tell these apart.
        /// </summary>
        private string m_estadoChecksum = "-1";
        private string m_estadovencimiento = "-1";
        private string m_estadob900 = "-1";
        private string m_estadocalculoedad = "-1";
        private string m_estadoidentificacion = "-1";
        private string m_estadografico_IR01 = "-1";
        private string m_estadopatronvisible = "-1";
        private string m_estadopatroninfrarojo = "-1";
        private string m_estadopatronultravioleta = "-1";
        private string m_estadopatronbrillouv = "-1";
        #endregion

        #region CONSTRUCTOR
        /// <summary>
        /// The parameterless constructor only runs the field initializers above, which leaves the
        /// values null and the statuses "-1".
        /// </summary>
        public TestAutenticador()
        {
             
        }
        #endregion

        #region PROPIEDADES
        /// <summary>
        /// Setters pass input straight through and accept null or any text, so a status can be
        /// replaced by null after starting at "-1".
        /// </summary>
        public string patronbrillouv
        {
            get { return m_patronbrillouv; }
            set { m_patronbrillouv = value; }
        }

        /// <summary>
        /// Status properties pair with value properties by name suffix, and the order in this
        /// region varies, so match pairs by name rather than by position.
        /// </summary>
        public string estadopatronbrillouv
        {
            get { return m_estadopatronbrillouv; }
            set { m_estadopatronbrillouv = value; }
        }
        public string patronultravioleta
        {
            get { return m_patronultravioleta; }
            set { m_patronultravioleta = value; }
        }

        public string estadopatronultravioleta
        {
            get { return m_estadopatronultravioleta; }
            set { m_estadopatronultravioleta = value; }
        }
        
        public string patroninfrarojo
        {
            get { return m_patroninfrarojo; }
            set { m_patroninfrarojo = value; }
        }

        public string estadopatroninfrarojo
        {
            get { return m_estadopatroninfrarojo; }
            set { m_estadopatroninfrarojo = value; }
        }

        public string patronvisible
        {
            get { return m_patronvisible; }
            set { m_patronvisible = value; }
        }
        public string estadopatronvisible
        {
            get { return m_estadopatronvisible; }
            set { m_estadopatronvisible = value; }
        }
        
        public string estadografico_IR01
        {
            get { return m_estadografico_IR01; }
            set { m_estadografico_IR01 = value; }
        }

        public string grafico_IR01
        {
            get { return m_grafico_IR01; }
            set { m_grafico_IR01 = value; }
        }

        public string diasvencidos
        {
            get { return m_diasvencidos; }
            set { m_diasvencidos = value; }
        }

        public string checksumesperado
        {
            get { return m_checksumesperado; }
            set { m_checksumesperado = value; }
        }

        public string checksumencontrado
        {
            get { return m_checksumencontrado; }
            set { m_checksumencontrado = value; }
        }

        public string identificacion
        {
            get { return m_identificacion; }
            set { m_identificacion = value; }
        }

        public string estadoidentificacion
        {
            get { return m_estadoidentificacion; }
            set { m_estadoidentificacion = value; }
        }

        public string calculoedad
        {
            get { return m_calculoedad; }
            set { m_calculoedad = value; }
        }

        public string estadocalculoedad
        {
            get { return m_estadocalculoedad; }
            set { m_estadocalculoedad = value; } 
        }

        public string b900
        {
            get { return m_b900; }
            set { m_b900 = value; }
        }

        public string estadob900
        {
            get { return m_estadob900; }
            set { m_estadob900 = value; } 
        }

        /// <summary>
        /// Checksum and estadoChecksum form a pair, and writing either one leaves the other
        /// unchanged.
        /// </summary>
        public string Checksum
        {
            get { return m_Checksum; }
            set { m_Checksum = value; }
        }

        public string estadoChecksum
        {
            get { return m_estadoChecksum; }
            set { m_estadoChecksum = value; } 
        }

        public string vencimiento
        {
            get { return m_vencimiento; }
            set { m_vencimiento = value; }
        }
        /// <summary>
        /// No setter touches any field but its own, so setting estadovencimiento never changes
        /// vencimiento or diasvencidos.
        /// </summary>
        public string estadovencimiento
        {
            get { return m_estadovencimiento; }
            set { m_estadovencimiento = value; } 
        }
        #endregion

    }
}
