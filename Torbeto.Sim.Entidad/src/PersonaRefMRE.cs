/*
 * Carries a person reference as plain properties over private fields: a Guid id, a type string, an
 * int nExiste, and an optional oficio number and date.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class PersonaRefMRE
    {
        public PersonaRefMRE()
        {
            this.sTipo = "";
            // new Guid() yields Guid.Empty rather than a generated id, so an untouched instance
            // compares equal to Guid.Empty.
            this.uIdPersona = new Guid();
            this.nExiste = 0;
        }

        private string _sTipo;
        public string sTipo
        {
            get { return _sTipo; }
            set { _sTipo = value; }
        }

        private Guid _uIdPersona;
        public Guid uIdPersona
        {
            get { return _uIdPersona; }
            set { _uIdPersona = value; }
        }

        private int _nExiste;
        public int nExiste
        {
            get { return _nExiste; }
            set { _nExiste = value; }
        }

        private String _sNumeroOficio;
        public String sNumeroOficio
        {
            get { return _sNumeroOficio; }
            set { _sNumeroOficio = value; }
        }

        /// <summary>
        /// Nullable, so an absent oficio date is null; the constructor leaves both this and
        /// sNumeroOficio null.
        /// </summary>
        private DateTime? _dFechaOficio;
        public DateTime? dFechaOficio
        {
            get { return _dFechaOficio; }
            set { _dFechaOficio = value; }
        }
    }
}
