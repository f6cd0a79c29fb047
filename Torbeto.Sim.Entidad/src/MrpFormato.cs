/*
 * Data holders for a line-and-position text layout. MrpFormato groups a list of MrpControlador
 * name/value pairs and a list of MrpItem field descriptions. Each MrpItem names a property and
 * places it by line number, start position and length, with an optional separator. An MrpItem can
 * carry MrpDescomposicion parts keyed by string and MrpCheckDigit ranges. The classes hold no
 * parsing logic, and none of the id links between them is enforced here.
 */
using System;
using System.Collections.Generic;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class MrpFormato
    {
        /// <summary>
        /// This is the only constructor, so every MrpFormato must be built with all six values.
        /// Both lists are not set here and stay null.
        /// </summary>
        public MrpFormato(int m_IdFormato, string m_IdPais, string m_IdDocumento, string m_Descripcion, string m_SiglaDocumento, int m_CantidadLineas)
        {
            this.m_IdFormato = m_IdFormato;
            this.m_IdPais = m_IdPais;
            this.m_IdDocumento = m_IdDocumento;
            this.m_Descripcion = m_Descripcion;
            this.m_SiglaDocumento = m_SiglaDocumento;
            this.m_CantidadLineas = m_CantidadLineas;
        }

        private int m_IdFormato;
        private string m_IdPais;
        private string m_IdDocumento;
        private string m_Descripcion;
        private string m_SiglaDocumento;
        private int m_CantidadLineas;
        /// <summary>
        /// Both lists stay null until assigned, so code that enumerates MrpControlador or MrpItem
        /// must check for null first.
        /// </summary>
        private List<MrpControlador> m_MrpControlador = null;
        private List<MrpItem> m_MrpItem = null;

        public int IdFormato { get { return m_IdFormato; } set { m_IdFormato = value; } }
        public string IdPais { get { return m_IdPais; } set { m_IdPais = value; } }
        public string IdDocumento { get { return m_IdDocumento; } set { m_IdDocumento = value; } }
        public string Descripcion { get { return m_Descripcion; } set { m_Descripcion = value; } }
        public List<MrpControlador> MrpControlador { get { return m_MrpControlador; } set { m_MrpControlador = value; } }
        public List<MrpItem> MrpItem { get { return m_MrpItem; } set { m_MrpItem = value; } }
        public string SiglaDocumento { get { return m_SiglaDocumento; } set { m_SiglaDocumento = value; } }
        public int CantidadLineas { get { return m_CantidadLineas; } set { m_CantidadLineas = value; } }
    }

    [Serializable]
    public class MrpCheckDigit
    {
        /// <summary>
        /// The parameter order (IdMrp first, then IdCheckDigit) differs from the field order below,
        /// so positional callers must follow this signature. For example, new MrpCheckDigit(5, 1,
        /// 2, 10, 1) gives IdMrp 5 and IdCheckDigit 1.
        /// </summary>
        public MrpCheckDigit(int m_IdMrp, int m_IdCheckDigit, int m_NroLinea, int m_UbicacionIni, int m_Longitud)
        {
            this.m_IdMrp = m_IdMrp;
            this.m_IdCheckDigit = m_IdCheckDigit;
            this.m_NroLinea = m_NroLinea;
            this.m_UbicacionIni = m_UbicacionIni;
            this.m_Longitud = m_Longitud;
        }

        private int m_IdCheckDigit;
        private int m_IdMrp;
        private int m_NroLinea;
        private int m_UbicacionIni;
        private int m_Longitud;

        public int IdCheckDigit { get { return m_IdCheckDigit; } set { m_IdCheckDigit = value; } }
        public int IdMrp { get { return m_IdMrp; } set { m_IdMrp = value; } }
        public int NroLinea { get { return m_NroLinea; } set { m_NroLinea = value; } }
        public int UbicacionIni { get { return m_UbicacionIni; } set { m_UbicacionIni = value; } }
        public int Longitud { get { return m_Longitud; } set { m_Longitud = value; } }
    }

    [Serializable]
    public class MrpDescomposicion
    {
        public MrpDescomposicion(int m_IdMrp, int m_IdDescomposicion, string m_Nombre, int m_Ubicacion)
        {
            this.m_IdMrp = m_IdMrp;
            this.m_IdDescomposicion = m_IdDescomposicion;
            this.m_Nombre = m_Nombre;
            this.m_Ubicacion = m_Ubicacion;
        }

        private int m_IdMrp;
        private int m_IdDescomposicion;
        private string m_Nombre;
        private int m_Ubicacion;

        /// <summary>
        /// Valor and ValorProcesado are not taken by the constructor and start null. They are typed
        /// object, so readers must cast to whatever type the writer stored.
        /// </summary>
        private object m_Valor;
        private object m_ValorProcesado;


        public int IdDescomposicion { get { return m_IdDescomposicion; } set { m_IdDescomposicion = value; } }
        public int IdMrp { get { return m_IdMrp; } set { m_IdMrp = value; } }
        public string Nombre { get { return m_Nombre; } set { m_Nombre = value; } }
        public int Ubicacion { get { return m_Ubicacion; } set { m_Ubicacion = value; } }

        public object Valor { get { return m_Valor; } set { m_Valor = value; } }
        public object ValorProcesado { get { return m_ValorProcesado; } set { m_ValorProcesado = value; } }
    }

    [Serializable]
    public class MrpControlador
    {
        /// <summary>
        /// Valor is typed object, so the stored value keeps whatever runtime type the caller
        /// passed, and readers must cast it back.
        /// </summary>
        public MrpControlador(int m_IdFormato, string m_Nombre, object m_Valor)
        {
            this.m_IdFormato = m_IdFormato;
            this.m_Nombre = m_Nombre;
            this.m_Valor = m_Valor;
        }

        private int m_IdFormato;
        private string m_Nombre;
        private object m_Valor;

        public int IdFormato { get { return m_IdFormato; } set { m_IdFormato = value; } }
        public string Nombre { get { return m_Nombre; } set { m_Nombre = value; } }
        public object Valor { get { return m_Valor; } set { m_Valor = value; } }

    }

    [Serializable]
    public class MrpItem
    {
        /// <summary>
        /// Leaves every int at 0, strings and values null and both flags false. Descomposicion and
        /// CheckDigit are still created empty by their field initializers.
        /// </summary>
        public MrpItem() { 
        }

        /// <summary>
        /// Sets every positional and flag field but leaves Valor and ValorProcesado null.
        /// </summary>
        public MrpItem(int m_IdFormato, int m_IdMrp, int m_NroLinea, int m_UbicacionIni, int m_Longitud, string m_NombrePropiedad, string m_SeparadorCampo, bool m_TieneDescomposicion, bool m_TieneCheckDigit)
        {
            this.m_IdFormato = m_IdFormato;
            this.m_IdMrp = m_IdMrp;
            this.m_NroLinea = m_NroLinea;
            this.m_UbicacionIni = m_UbicacionIni;
            this.m_Longitud = m_Longitud;
            this.m_NombrePropiedad = m_NombrePropiedad;
            this.m_SeparadorCampo = m_SeparadorCampo;
            this.m_TieneDescomposicion = m_TieneDescomposicion;
            this.m_TieneCheckDigit = m_TieneCheckDigit;
        }

        /// <summary>
        /// Sets only position, length and property name. IdFormato and IdMrp stay 0, SeparadorCampo
        /// stays null and both flags stay false.
        /// </summary>
        public MrpItem(int m_NroLinea, int m_UbicacionIni, int m_Longitud, string m_NombrePropiedad)
        {   
            this.m_NroLinea = m_NroLinea;
            this.m_UbicacionIni = m_UbicacionIni;
            this.m_Longitud = m_Longitud;
            this.m_NombrePropiedad = m_NombrePropiedad;
        }

        /// <summary>
        /// Holds a name/value pair only. NroLinea, UbicacionIni and Longitud stay 0, so an item
        /// built this way carries no position.
        /// </summary>
        public MrpItem(string m_NombrePropiedad, object m_Valor)
        {
            this.m_NombrePropiedad = m_NombrePropiedad;
            this.m_Valor = m_Valor;
        }

        private int m_IdFormato;
        private int m_IdMrp;
        private int m_NroLinea = 0;
        private int m_UbicacionIni = 0;
        private int m_Longitud = 0;
        private string m_NombrePropiedad;
        private object m_Valor = null;
        private object m_ValorProcesado = null;
        private string  m_SeparadorCampo = null;
        /// <summary>
        /// These flags are independent of the Descomposicion and CheckDigit collections. Setting
        /// TieneDescomposicion true does not fill the dictionary, and a filled dictionary does not
        /// set the flag.
        /// </summary>
        private bool m_TieneDescomposicion;
        private bool m_TieneCheckDigit;

        public int IdFormato { get { return m_IdFormato; } set { m_IdFormato = value; } }
        public int IdMrp { get { return m_IdMrp; } set { m_IdMrp = value; } }
        public int NroLinea { get { return m_NroLinea; } set { m_NroLinea = value; } }
        public int UbicacionIni { get { return m_UbicacionIni; } set { m_UbicacionIni = value; } }
        public int Longitud { get { return m_Longitud; } set { m_Longitud = value; } }
        public string NombrePropiedad { get { return m_NombrePropiedad; } set { m_NombrePropiedad = value; } }
        public object Valor { get { return m_Valor; } set { m_Valor = value; } }
        public object ValorProcesado { get { return m_ValorProcesado; } set { m_ValorProcesado = value; } }
        public string SeparadorCampo { get { return m_SeparadorCampo; } set { m_SeparadorCampo = value; } }
        public bool TieneDescomposicion { get { return m_TieneDescomposicion; } set { m_TieneDescomposicion = value; } }
        public bool TieneCheckDigit { get { return m_TieneCheckDigit; } set { m_TieneCheckDigit = value; } }

        /// <summary>
        /// This is a public field, not a property, and is created empty for each instance.
        /// Dictionary.Add throws on a duplicate key, while the indexer replaces the entry. Nothing
        /// here ties the key to the entry's Nombre.
        /// </summary>
        public Dictionary<string, MrpDescomposicion> Descomposicion = new Dictionary<string, MrpDescomposicion>();
        public List<MrpCheckDigit> CheckDigit = new List<MrpCheckDigit>();
  
    }
}
