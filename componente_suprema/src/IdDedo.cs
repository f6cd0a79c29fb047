/*
 * Numbers fingers for capture requests: right hand 1 to 5 from thumb to little finger, left hand 6
 * to 10, and 0 for an unknown finger.
 */
namespace componente_suprema
{
    public enum IdDedo : int
    {
        MENIQUE_IZQUIERDO = 10,
        ANULAR_IZQUIERDO = 9,
        MEDIO_IZQUIERDO = 8,
        INDICE_IZQUIERDO = 7,
        PULGAR_IZQUIERDO = 6,
        MENIQUE_DERECHO = 5,
        ANULAR_DERECHO = 4,
        MEDIO_DERECHO = 3,
        INDICE_DERECHO = 2,
        PULGAR_DERECHO = 1,
        DESCONOCIDO = 0
    }

}
