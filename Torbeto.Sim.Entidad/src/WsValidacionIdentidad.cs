/*
 * Records one WsValidacionIdentidad entry as serializable properties: two nullable person ids (an
 * error one and a correct one), a document type and number, a movement id, session and operator
 * ids, an active flag and an audit timestamp. The private fields carry the lowercase prefixed
 * names and the public properties capitalize them. Field-based serialization therefore sees names
 * like uIdPersonaError, while property-based mapping sees UIdPersonaError. Int32, String and
 * Boolean are the same types as int, string and bool.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class WsValidacionIdentidad
    {
        int nIdValidacionIdentidad;
        /// <summary>
        /// Both person ids start null, and nothing requires either to be set or requires the two to
        /// differ.
        /// </summary>
        Nullable<Guid> uIdPersonaError;
        Nullable<Guid> uIdPersonaCorrecto;
        DateTime dFechaHoraAud;
        Int32 nIdSesion;
        Int32 nIdOperador;
        String sIdDocIdentidad;
        String sNumDocIdentidad;
        Boolean bActivo;
        String sIdMovMigratorio;

        public int NIdValidacionIdentidad
        {
            get { return nIdValidacionIdentidad; }
            set { nIdValidacionIdentidad = value; }
        }

        public Nullable<Guid> UIdPersonaError
        {
            get { return uIdPersonaError; }
            set { uIdPersonaError = value; }
        }

        public Nullable<Guid> UIdPersonaCorrecto
        {
            get { return uIdPersonaCorrecto; }
            set { uIdPersonaCorrecto = value; }
        }

        public DateTime DFechaHoraAud
        {
            get { return dFechaHoraAud; }
            set { dFechaHoraAud = value; }
        }

        public Int32 NIdSesion
        {
            get { return nIdSesion; }
            set { nIdSesion = value; }
        }

        public Int32 NIdOperador
        {
            get { return nIdOperador; }
            set { nIdOperador = value; }
        }

        public String SIdDocIdentidad
        {
            get { return sIdDocIdentidad; }
            set { sIdDocIdentidad = value; }
        }

        public String SNumDocIdentidad
        {
            get { return sNumDocIdentidad; }
            set { sNumDocIdentidad = value; }
        }

        public Boolean BActivo
        {
            get { return bActivo; }
            set { bActivo = value; }
        }

        public String SIdMovMigratorio
        {
            get { return sIdMovMigratorio; }
            set { sIdMovMigratorio = value; }
        }
    }
}
