/*
 * Declares four enums; EstadoCivil, GradoInstruccion and Sexo start at 1, so their default 0
 * matches no member, while FormatoFirma starts at TIFF = 0.
 */
namespace Torbeto.Sim.Entidad.Oblevan
{
    #region "Enumerators"
    public enum EstadoCivil
    {

        Soltero = 1,
        Casado = 2,
        Viudo = 3,
        Divorciado = 4,

    }
    public enum FormatoFirma
    {
        TIFF = 0,
        JPG = 1
    }

    public enum GradoInstruccion
    {

        Primaria = 1,
        Secundaria = 2,
        Superior = 3,
        Iletrado = 4,
        Técnica = 5,
        Especial = 6,

    }

    public enum Sexo
    {
        Masculino = 1,
        Femenimo = 2,

    }
    #endregion

}
