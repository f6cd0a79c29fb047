/*
 * Holds data about one printing of a title as a serializable record. It carries the title and
 * procedure numbers, reason, station, printer, operator and print number, plus the Anulado and
 * Impreso flags. The nine-argument constructor fills those core fields but not IdImpresion,
 * Descripcion or NombreEstacion, which stay 0 or null until set through properties.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class ImpresionTitulo
    {
        private int m_IdImpresion;
        private string m_NumeroTitulo;
        private string m_NumeroTramite;
        private int m_IdMotivoImpresion;
        private int m_IdEstacion;
        private string m_NombreImpresora;
        /// <summary>
        /// Anulado and Impreso are independent flags; both start false with the parameterless
        /// constructor, and no code here keeps them consistent with each other.
        /// </summary>
        private bool m_Anulado;
        private int m_Operador;
        /// <summary>
        /// NroImpresion is a string, so any text is accepted and values compare as text, not as
        /// numbers.
        /// </summary>
        private string m_NroImpresion;
        private string m_Descripcion;
        private string m_NombreEstacion;
        private bool m_Impreso;

        public ImpresionTitulo()
        {
        }
        /// <summary>
        /// Parameters share names with fields, hence the this. prefix on every assignment.
        /// Arguments bind by position, so the first two strings (NumeroTitulo, NumeroTramite) or
        /// the two bools (Anulado before Impreso) can be swapped without a compile error.
        /// </summary>
        public ImpresionTitulo(string m_NumeroTitulo, string m_NumeroTramite, int m_IdMotivoImpresion, int m_IdEstacion, string m_NombreImpresora, bool m_Anulado, int m_Operador, string m_NroImpresion, bool m_Impreso)
        {
            this.m_NumeroTitulo = m_NumeroTitulo;
            this.m_NumeroTramite = m_NumeroTramite;
            this.m_IdMotivoImpresion = m_IdMotivoImpresion;
            this.m_IdEstacion = m_IdEstacion;
            this.m_NombreImpresora = m_NombreImpresora;
            this.m_Anulado = m_Anulado;
            this.m_Operador = m_Operador;
            this.m_NroImpresion = m_NroImpresion;
            this.m_Impreso = m_Impreso;
        }
        public int IdImpresion
        {
            get { return m_IdImpresion; }
            set { this.m_IdImpresion = value; }
        }
        public string NumeroTitulo
        {
            get { return m_NumeroTitulo; }
            set { this.m_NumeroTitulo = value; }
        }
        public string NumeroTramite
        {
            get { return m_NumeroTramite; }
            set { this.m_NumeroTramite = value; }
        }
        public int IdMotivoImpresion
        {
            get { return m_IdMotivoImpresion; }
            set { this.m_IdMotivoImpresion = value; }
        }
        public int IdEstacion
        {
            get { return m_IdEstacion; }
            set { this.m_IdEstacion = value; }
        }
        public string NombreImpresora
        {
            get { return m_NombreImpresora; }
            set { this.m_NombreImpresora = value; }
        }
        public bool Anulado
        {
            get { return m_Anulado; }
            set { this.m_Anulado = value; }
        }
        public int Operador
        {
            get { return m_Operador; }
            set { this.m_Operador = value; }
        }
        public string NroImpresion
        {
            get { return m_NroImpresion; }
            set { this.m_NroImpresion = value; }
        }
        public string Descripcion
        {
            get { return m_Descripcion; }
            set { this.m_Descripcion = value; }
        }
        public string NombreEstacion
        {
            get { return m_NombreEstacion; }
            set { this.m_NombreEstacion = value; }
        }
        public bool Impreso
        {
            get { return m_Impreso; }
            set { this.m_Impreso = value; }
        }
    }
}
