/*
 * Pairs a profession id with its description, both strings, filled in by the one two-argument
 * constructor.
 */
namespace Torbeto.Sim.Entidad.AgenciaVirtual
{
    [System.Serializable]
    public class ProfesionDTO
    {
        public string sIdProfesion { get; set; }

        public string sDescripcion { get; set; }

        public ProfesionDTO(string idProfesion, string descripcion)
        {
            sIdProfesion = idProfesion;
            sDescripcion = descripcion;
        }
    }
}
