/*
 * Holds one CalidadMigratoria record as a mutable, serializable data holder. Each public property
 * reads and writes its own private field with no checks or conversion, so any value is stored as
 * given, including null strings and negative day counts. Of the two constructors, the
 * parameterless one sets nothing of its own and the other fills only IdCalidad, Descripcion and
 * Sigla. Both leave bEmiteSoloMRE false and every other field at its initializer or type default.
 * Because of [Serializable], every private field belongs to the serialized form, so renaming or
 * retyping a field changes that form.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class CalidadMigratoria
    {
        private int m_IdCalidad;
        private string m_Descripcion;
        private string m_Sigla;
        /// <summary>
        /// The explicit false matches the bool default, so Activo, ActivoVI and bEmiteSoloMRE all
        /// read false until a caller sets them.
        /// </summary>
        private bool m_Activo = false;
        private string m_Tipo;
        private string m_DescripcionTipo;
        private string m_IdGrupoCal;
        private string m_CodAnterior;
        /// <summary>
        /// No rule ties DiasPermMaximo to DiasPermDefault, so a default larger than the maximum is
        /// accepted.
        /// </summary>
        private int m_DiasPermMaximo;
        private int m_DiasPermDefault;
        /// <summary>
        /// These nullable flags start as false rather than null, so a fresh object reports a known
        /// false; null appears only if a caller assigns it.
        /// </summary>
        private Nullable<bool> m_Familiar = false;
        private Nullable<bool> m_ProhTrab = false;
        private string m_CalidadMigratoriaDefault;
        private bool m_ActivoVI = false;
        private bool m_bEmiteSoloMRE = false;
        public CalidadMigratoria()
        {
            // Writes false through the property into a field that is already false, so the
            // object's state is the same with or without this line.
            bEmiteSoloMRE = false;
        }

        /// <summary>
        /// The parameters share the field names, so the this. qualifier is what sends each value to
        /// the field; without it each parameter would be assigned to itself and the field would
        /// stay unset.
        /// </summary>
        public CalidadMigratoria(int m_IdCalidad, string m_Descripcion, string m_Sigla)
        {
            this.m_IdCalidad = m_IdCalidad;
            this.m_Descripcion = m_Descripcion;
            this.m_Sigla = m_Sigla;
            bEmiteSoloMRE = false;
        }

        public int IdCalidad
        {
            get { return m_IdCalidad; }
            set { m_IdCalidad = value; }
        }

        public string Descripcion
        {
            get { return m_Descripcion; }
            set { m_Descripcion = value; }
        }

        public string Sigla
        {
            get { return m_Sigla; }
            set { m_Sigla = value; }
        }

        public bool Activo
        {
            get { return m_Activo; }
            set { m_Activo = value; }
        }

        public string Tipo
        {
            get { return m_Tipo; }
            set { m_Tipo = value; }
        }

        public string DescripcionTipo
        {
            get { return m_DescripcionTipo; }
            set { m_DescripcionTipo = value; }
        }

        public string IdGrupoCal
        {
            get { return m_IdGrupoCal; }
            set { m_IdGrupoCal = value; }
        }

        public string CodAnterior
        {
            get { return m_CodAnterior; }
            set { m_CodAnterior = value; }
        }

        public int DiasPermMaximo
        {
            get { return m_DiasPermMaximo; }
            set { m_DiasPermMaximo = value; }
        }

        public int DiasPermDefault
        {
            get { return m_DiasPermDefault; }
            set { m_DiasPermDefault = value; }
        }

        public Nullable<bool> Familiar
        {
            get { return m_Familiar; }
            set { m_Familiar = value; }
        }

        public Nullable<bool> ProhTrab
        {
            get { return m_ProhTrab; }
            set { m_ProhTrab = value; }
        }

        public string CalidadMigratoriaDefault
        {
            get { return m_CalidadMigratoriaDefault; }
            set { m_CalidadMigratoriaDefault = value; }
        }

        public bool ActivoVI
        {
            get { return m_ActivoVI; }
            set { m_ActivoVI = value; }
        }

        public bool bEmiteSoloMRE
        {
            get { return m_bEmiteSoloMRE; }
            set { m_bEmiteSoloMRE = value; }
        }
    }
}
