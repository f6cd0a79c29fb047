namespace Torbeto.Sim.Interfaz.Comun
{
    /// <summary>
    /// What a Texto accepts as input (see Validaciones.ProcesaFormato). The screens name the same
    /// kinds under several names; those names are kept here as aliases of the one kind they mean.
    /// </summary>
    public enum TipoContenidoEmum
    {
        Ninguno = 0,
        Letras,
        Numeros,
        Alfanumerico,
        Decimal,
        TodoMayusculas,
        OCRB,
        OCRBIngresoSinNumeros,
        OCRBIngresoMaquina,

        Normal = Ninguno, Cadena = Ninguno, Full = Ninguno, Mixto = Ninguno, T = Ninguno, Atributo = Ninguno,
        Letra = Letras, Alfabetico = Letras, TXTAlfabetico = Letras, Tipo_Alfabetico = Letras,
        Numerico = Numeros, Numericos = Numeros, SoloNumeros = Numeros, tcNumerico = Numeros, Numero = Numeros,
        Entero = Numeros, NumeroEntero = Numeros, enteros = Numeros, TXTEntero = Numeros, Entero_Positivo = Numeros,
        Numeral = Numeros, CompletaNumero = Numeros,
        AlfaNumerico = Alfanumerico, tcAlfaNumerico = Alfanumerico, LetrasyNumeros = Alfanumerico,
        tcConDecimales = Decimal, TextoNumericoPunto = Decimal
    }

    /// <summary>
    /// A control whose value the screen can require before saving.
    /// </summary>
    public interface IDatoRequerido
    {
        bool EsRequerido { get; set; }
        bool EsValido { get; }
        string MensajeValidacion { get; set; }
    }
}
