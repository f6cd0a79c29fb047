/*
 * Pairs a case text, a message and a Tipo value in one serializable object, and offers shared case
 * texts that callers can store in sCaso or compare with it; no member ties sCaso to those texts or
 * to sTipo.
 */
namespace Torbeto.Sim.Entidad
{
    using System;

    [Serializable]
    public class ExPerRetorno
    {
        /// <summary>
        /// These are static fields rather than constants, so there is one process-wide copy of
        /// each, read at run time and shared by every instance.
        /// </summary>
        public static string Caso_No_cuenta_con_Entrada   = "No cuenta con Entrada";
        public static string Caso_CE_Vigente        = "C.E. Vigente";
        public static string Caso_CE_no_Aprobado    = "C.E. no Aprobado";
        public static string Caso_CE_Vencido        = "C.E. Vencido";
        public static string Caso_CCM_Inmigrante    = "C.C.M. Inmigrante";

        public static string Caso_Permiso_Salida    = "Cuenta con Permiso Especial de Viaje";
        public static string Caso_Sin_Exceso_Permanencia    = "Sin Exceso de Permanencia";
        public static string Caso_No_cuenta_con_CCM = "No cuenta con CCM";
        private string _sCaso;
        private string _sMensaje;
        private Tipo _sTipo;

        public string sCaso
        {
            get
            {
                return this._sCaso;
            }
            set
            {
                this._sCaso = value;
            }
        }

        public string sMensaje
        {
            get
            {
                return this._sMensaje;
            }
            set
            {
                this._sMensaje = value;
            }
        }

        public Tipo sTipo
        {
            get
            {
                return this._sTipo;
            }
            set
            {
                this._sTipo = value;
            }
        }

        /// <summary>
        /// Values are explicit and out of declaration order; a new instance holds (Tipo)0 in sTipo,
        /// which matches no named member until a value is assigned.
        /// </summary>
        public enum Tipo
        {
            Cobrar = 1,
            CobrarFecha = 4,
            Error = 3,
            NoCobrar = 2
        }
    }
}
