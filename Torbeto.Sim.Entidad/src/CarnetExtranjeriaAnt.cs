using System;
using Torbeto.Sim.Entidad;

namespace Torbeto.Sim.Entidad
{
    /// <summary>
    /// Every date here is nullable, while CarnetExtranjeria holds FechaEmision, FechaInscripcion
    /// and FechaCaducidad as plain DateTime. Copying across needs a value chosen for null.
    /// </summary>
    [Serializable]
    public class CarnetExtranjeriaAnt
    {
        #region Propiedades
        private string m_sNumCE;           //NumCE                                                     PK
        /// <summary>
        /// The person code is a string here, where CarnetExtranjeria uses a Guid IdPersona, so the
        /// two cannot be assigned across directly.
        /// </summary>
        private string m_CodPersona;          //CodPersona (PK)                                                   PK
        private string m_sIdTipRes;        // IdTipRes               Tipo de CE
        private string m_sEstadoCE;        //EstadoCE                  Estado del Certificado de Residencia
        private Nullable<DateTime> m_dFecEmision; 
        private string m_sIdOfiMig;        // IdOfiMig               Codigo de la Oficina de Migraciones que emite el carnet  FK
        private Nullable<DateTime> m_dFecExpira;//   dFecExpira                  Fecha de Caducidad/Vencimiento del CE
        private string m_sNumCEAnt;        // Numero de Certificado de Residencia Anterior         
        private string m_sIdOperador;              // Usuario que registra (IdOperador FK)
        private Nullable<DateTime> m_dFecRegistro; //dFecRegistro                  Fecha y Hora de Registro
        /// <summary>
        /// Null and 0 are distinct states. CarnetExtranjeria keeps only a bool Duplicado, so a
        /// count copied there keeps only whether it was duplicated.
        /// </summary>
        private Nullable<int> m_nNumDuplic;//             nNumDuplic                cada vez que se duplique el certificado +1 
        private string m_sNumMP;//                  numero formulario
        private Nullable<DateTime> m_dFecInscrip;//     dFecInscrip                  Fecha de Inscripción
        private Nullable<DateTime> m_dFecVencRes;//      dFecVencRes    
        #endregion

        #region Property
        public string sNumCE
        {
            get { return m_sNumCE; }
            set { m_sNumCE = value; }
        }
        public string CodPersona
        {
            get { return m_CodPersona; }
            set { m_CodPersona = value; }
        }
        public string sIdTipRes
        {
            get { return m_sIdTipRes; }
            set { m_sIdTipRes = value; }
        }
        public string sEstadoCE
        {
            get { return m_sEstadoCE; }
            set { m_sEstadoCE = value; }
        }
        public Nullable<DateTime> dFecEmision
        {
            get { return m_dFecEmision; }
            set { m_dFecEmision = value; }
        }
        public string sIdOfiMig
        {
            get { return m_sIdOfiMig; }
            set { m_sIdOfiMig = value; }
        }
        public Nullable<DateTime> dFecExpira
        {
            get { return m_dFecExpira; }
            set { m_dFecExpira = value; }
        }
        public string sNumCEAnt
        {
            get { return m_sNumCEAnt; }
            set { m_sNumCEAnt = value; }
        }
        public string sIdOperador
        {
            get { return m_sIdOperador; }
            set { m_sIdOperador = value; }
        }
        public Nullable<DateTime> dFecRegistro
        {
            get { return m_dFecRegistro; }
            set { m_dFecRegistro = value; }
        }
        public Nullable<int> nNumDuplic
        {
            get { return m_nNumDuplic; }
            set { m_nNumDuplic = value; }
        }
        public string sNumMP
        {
            get { return m_sNumMP; }
            set { m_sNumMP = value; }
        }
        public Nullable<DateTime> dFecInscrip
        {
            get { return m_dFecInscrip; }
            set { m_dFecInscrip = value; }
        }
        public Nullable<DateTime> dFecVencRes
        {
            get { return m_dFecVencRes; }
            set { m_dFecVencRes = value; }
        }
        #endregion
    }
}
