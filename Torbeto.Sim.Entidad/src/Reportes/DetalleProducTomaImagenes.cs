/*
 * Serializable row for a detail report. It carries number, name and description strings, a
 * Cancelado flag, and the IdTipoTramite and IdOperador ids, each stored next to a descriptive
 * string, all as plain get/set properties.
 */
using System;

namespace Torbeto.Sim.Entidad.Reportes
{
    [Serializable]

    public class DetalleProducTomaImagenes
    {


        private string m_PasNumero;
        private string m_NumeroTramite;
        private string m_MotivoTramiteDescripcion;
        private string m_DependenciaNombre;
        private string m_Nombres;
        /// <summary>
        /// Cancelado is a plain bool, so a row that is never marked reads false.
        /// </summary>
        private bool m_Cancelado;
        /// <summary>
        /// IdTipoTramite and TipoTramiteDescripcion are set separately. The class does not look up
        /// or check one against the other, so they match only if whoever fills the row sets both
        /// together.
        /// </summary>
        private int m_IdTipoTramite;
        private string m_TipoTramiteDescripcion;
        /// <summary>
        /// In the same way, IdOperador, which starts at 0, and OperadorNombres are independent
        /// fields with no link kept between them.
        /// </summary>
        private int m_IdOperador;
        private string m_OperadorNombres;



        #region "Constructores"
        public DetalleProducTomaImagenes()
        { }
        #endregion

        public string PasNumero
        {
            get { return m_PasNumero; }
            set { m_PasNumero = value; }
        }
        public string NumeroTramite
        {
            get { return m_NumeroTramite; }
            set { m_NumeroTramite = value; }
        }
        public string MotivoTramiteDescripcion
        {
            get { return m_MotivoTramiteDescripcion; }
            set { m_MotivoTramiteDescripcion = value; }
        }
        public string DependenciaNombre
        {
            get { return m_DependenciaNombre; }
            set { m_DependenciaNombre = value; }
        }
        public string Nombres
        {
            get { return m_Nombres; }
            set { m_Nombres = value; }
        }

        public bool Cancelado
        {
            get { return m_Cancelado; }
            set { m_Cancelado = value; }
        }
        public int IdTipoTramite
        {
            get { return m_IdTipoTramite; }
            set { m_IdTipoTramite = value; }
        }
        public string TipoTramiteDescripcion
        {
            get { return m_TipoTramiteDescripcion; }
            set { m_TipoTramiteDescripcion = value; }
        }
        public int IdOperador
        {
            get { return m_IdOperador; }
            set { m_IdOperador = value; }
        }
        public string OperadorNombres
        {
            get { return m_OperadorNombres; }
            set { m_OperadorNombres = value; }
        }
    }


}
