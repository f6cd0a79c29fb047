namespace Torbeto.Sim.Interfaz.Inm
{
    /// <summary>
    /// Motive kinds and motive ids the evaluation-motive screen lists and records (MotivoListarporTipo,
    /// RegistrarMotivoEvaluacion). MotivoEvaluacion follows the screen's xTipo 1 to 4; the server's
    /// motive table has to use the same numbers.
    /// </summary>
    internal static class EnumAAM
    {
        public enum MotivoEvaluacion
        {
            Denegacion = 1,
            Desistimiento = 2,
            Abandono = 3,
            NoPresentada = 4,
            Sustraccion = 5,
            Otros = 6
        }

        public enum TipoMotivo
        {
            Denegacion = 11,
            Sustraccion = 12
        }

        public enum MotivoDenegacion
        {
            Otros = 1199
        }

        public enum MotivoSustraccion
        {
            Otros = 1299
        }
    }
}
