namespace LanbeRia
{
    /// <summary>
    /// Enumerable con los identificadores de cada uno de los dedos 
    /// </summary>
    public enum IdDedo
    {
        /// <summary>
        /// Representa el meñique de la mano izquierda.
        /// </summary>
        MENIQUE_IZQUIERDO,
        /// <summary>
        /// Representa el anular de la mano izquierda.
        /// </summary>
        ANULAR_IZQUIERDO,
        /// <summary>
        /// Representa el dedo corazón de la mano izquierda.
        /// </summary>
        MEDIO_IZQUIERDO,
        /// <summary>
        /// Representa el índice de la mano izquierda.
        /// </summary>
        INDICE_IZQUIERDO,
        /// <summary>
        /// Representa el pulgar de la mano izquierda.
        /// </summary>
        PULGAR_IZQUIERDO,
        /// <summary>
        /// Representa el meñique de la mano derecha.
        /// </summary>
        MENIQUE_DERECHO,
        /// <summary>
        /// Representa el anular de la mano derecha.
        /// </summary>
        ANULAR_DERECHO,
        /// <summary>
        /// Representa el dedo corazón de la mano derecha.
        /// </summary>
        MEDIO_DERECHO,
        /// <summary>
        /// Representa el índice de la mano derecha.
        /// </summary>
        INDICE_DERECHO,
        /// <summary>
        /// Representa el pulgar de la mano derecha.
        /// </summary>
        PULGAR_DERECHO,
        /// <summary>
        /// Unknown finger. Its value comes right after the ten known fingers, whose order follows
        /// the left little finger to the right thumb. The provider maps it to code 0, so it still
        /// shows up in the result dictionary.
        /// </summary>
        DESCONOCIDO
    }
}
