/*
 * Declares two response enums with the same names and numbers from NEGATIVO = 0 to
 * ERRORREGMOVMIGRA = 11; only TIPORESPUESTAII adds POSITIVOSOLOECUADOR = 12. As separate types
 * they need an explicit cast between them, and casting 12 to TIPORESPUESTAPR gives an unnamed
 * value.
 */
namespace Torbeto.Sim.Entidad
{
    public enum TIPORESPUESTAII
    {
        NEGATIVO = 0,
        POSITIVO = 1,//requisitoriado requisitoriada
        NOREGISTRADO = 2,
        ERRORCONSULTA = 3,
        CONSOLA = 4,
        ESTACIONNOREGISTRADO = 5,
        DATOSINVALIDOS = 6,
        RESPUESTAPENDIENTE = 7,
        NOCONSULTA = 8,
        NOESPECIFICA = 9,
        SINACCESO = 10,
        ERRORREGMOVMIGRA = 11,
        POSITIVOSOLOECUADOR = 12,
    }


    public enum TIPORESPUESTAPR
    {
        NEGATIVO = 0,
        POSITIVO = 1,//requisitoriado requisitoriada
        NOREGISTRADO = 2,
        ERRORCONSULTA = 3,
        CONSOLA = 4,
        ESTACIONNOREGISTRADO = 5,
        DATOSINVALIDOS = 6,
        RESPUESTAPENDIENTE = 7,
        NOCONSULTA = 8,
        NOESPECIFICA = 9,
        SINACCESO = 10,
        ERRORREGMOVMIGRA = 11,
    }
}
