namespace componente_suprema
{
    /// <summary>
    /// The RealScan device handle shared by every manager; 0 while no device is open.
    /// </summary>
    static class RSInstance
    {
        public static int devHandle = 0;
    }
}
