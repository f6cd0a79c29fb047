using System;

namespace Torbeto.Sim.Entidad
{
    /// <summary>
    /// One impediment reason of a migratory movement (MovMigra.m_ListaMotivoImpedMovMig); no caller
    /// reads its members.
    /// </summary>
    [Serializable]
    public class MotivoImpedimentosMovMig
    {
    }
}
