using System;
using System.Collections.Generic;

namespace Torbeto.Sim.Comun
{
    /// <summary>
    /// Verifica si un objeto hace match con una o mas propiedades
    /// </summary>
    /// <typeparam name="T">Tipo de objeto con el que comparara</typeparam>
    public class MemberMatch<T>
    {
        /// <summary>
        /// Listado de verificadores de propiedad a comparar
        /// </summary>
        private List<FindClass> m_findClasses;
        /// <summary>
        /// Listado de verificadores de propiedad a comparar
        /// </summary>
        public List<FindClass> FindClasses
        {
            get { return m_findClasses; }
            set { m_findClasses = value; }
        }
        /// <summary>
        /// Indica si deben coincidir todos los comparadores o basta con uno
        /// </summary>
        private TipoUnion m_unionType = TipoUnion.Any;
        /// <summary>
        /// Indica si deben coincidir todos los comparadores o basta con uno
        /// </summary>
        public TipoUnion UnionType
        {
            get { return m_unionType; }
            set { m_unionType = value; }
        }
        /// <summary>
        /// Constructor sin parametros
        /// </summary>
        public MemberMatch()
        {
            m_findClasses = new List<FindClass>();
        }
        /// <summary>
        /// Constructor con comparadores iniciales
        /// </summary>
        /// <param name="findClasses">Comparadores a tener en cuenta</param>
        public MemberMatch(List<FindClass> findClasses)
        {
            // Keeps the caller's list reference, not a copy; later changes to that list change
            // this filter, and a null list makes Match throw.
            m_findClasses = findClasses;
        }
        /// <summary>
        /// Crea el objeto de busqueda con parametros iniciales
        /// </summary>
        /// <param name="findColumn">Nombre de la propiedad a la cual se comparara</param>
        /// <param name="findValue">Valor a comparar</param>
        public MemberMatch(string findColumn, object findValue)
        {
            m_findClasses = new List<FindClass>();
            m_findClasses.Add(new FindClass(findColumn, findValue));
        }
        /// <summary>
        /// Crea el objeto de busqueda con parametros iniciales
        /// </summary>
        /// <param name="findColumn">Nombre de la propiedad a la cual se comparara</param>
        /// <param name="findValue">Valor a comparar</param>
        /// <param name="findType">Tipo de comparacion a realizar</param>
        public MemberMatch(string findColumn, object findValue, TipoComparacion findType)
        {
            m_findClasses = new List<FindClass>();
            m_findClasses.Add(new FindClass(findColumn, findValue, findType));
        }
        /// <summary>
        /// Comprueba si el objeto corresponde a los datos de busqueda
        /// </summary>
        /// <param name="obj">Objeto a localizar</param>
        /// <returns>True si coincide el objeto con los datos de busqueda</returns>
        public bool Match(T obj)
        {
            // An empty comparer list never matches, in both union modes.
            if (m_findClasses.Count == 0)
                return false;
            if (m_unionType == TipoUnion.All)
            {
                foreach (FindClass _fc in m_findClasses)
                {
                    // Reflection looks the property up by exact name; a missing name gives null
                    // from GetProperty and the GetValue call then throws.
                    object _valueOfObj = (obj.GetType().GetProperty(_fc.FindColumn)).GetValue(obj, null);
                    // A null property value is skipped, so under All it never causes a rejection;
                    // a record with every compared property null matches.
                    if (_valueOfObj != null)
                    {
                        if(!Compare(_valueOfObj, _fc.FindValue, _fc.FindType))
                            return false;
                    }
                }
                // Reached only when no non-null property failed its comparer.
                return true;
            }
            else
            {
                foreach (FindClass _fc in m_findClasses)
                {
                    object _valueOfObj = (obj.GetType().GetProperty(_fc.FindColumn)).GetValue(obj, null);
                    // Under Any a null property value is skipped and can never produce the match.
                    if (_valueOfObj != null)
                    {
                        if (Compare(_valueOfObj, _fc.FindValue, _fc.FindType))
                            return true;
                    }
                }
                // No comparer matched a non-null value, or all compared values were null.
                return false;
            }
        }

        /// <summary>
        /// Applies one comparer. The three string modes convert the object value with
        /// Convert.ToString and ignore case ordinally; the other modes require the property value
        /// to implement IComparable.
        /// </summary>
        private bool Compare(object valueOfObj, object findValue, TipoComparacion findType)
        {
            switch (findType)
            {
                case TipoComparacion.CadenaParecida:
                    // Like "ABC%", ignoring case: "abcd" matches "ABC", and every value matches an empty search text.
                    return Convert.ToString(valueOfObj).StartsWith((string)findValue, StringComparison.OrdinalIgnoreCase);
                case TipoComparacion.CadenaContiene:
                    // Property text contains the search text: "Lima Norte" contains "lima".
                    return (Convert.ToString(valueOfObj).IndexOf((string)findValue, StringComparison.OrdinalIgnoreCase) >= 0);
                case TipoComparacion.CadenaContenida:
                    // Reverse direction: the search text must contain the property text, so
                    // property "lima" matches search "Lima Norte".
                    return ((string)findValue).IndexOf(Convert.ToString(valueOfObj), StringComparison.OrdinalIgnoreCase) >= 0;
                case TipoComparacion.Igual:
                    // CompareTo needs findValue of a compatible type; an int property compared
                    // with a long or a string value throws rather than returning false.
                    return ((IComparable)valueOfObj).CompareTo(findValue) == 0;
                case TipoComparacion.Diferente:
                    return ((IComparable)valueOfObj).CompareTo(findValue) != 0;
                case TipoComparacion.Mayor:
                    return ((IComparable)valueOfObj).CompareTo(findValue) > 0;
                case TipoComparacion.MayorIgual:
                    return ((IComparable)valueOfObj).CompareTo(findValue) >= 0;
                case TipoComparacion.Menor:
                    return ((IComparable)valueOfObj).CompareTo(findValue) < 0;
                case TipoComparacion.MenorIgual:
                    return ((IComparable)valueOfObj).CompareTo(findValue) <= 0;
            }
            // Any comparison type not listed above never matches.
            return false;
        }
    }

    /// <summary>
    /// One comparer: property name, value to compare and how to compare it.
    /// </summary>
    public class FindClass
    {
        #region Atributos
        private string _findColumn;
        private object _findValue;
        private TipoComparacion _findType;
        #endregion
        #region Propiedades
        /// <summary>
        /// Propiedad del objeto el cual se buscara coincidencias
        /// </summary>
        public string FindColumn
        {
            get { return _findColumn; }
            set { _findColumn = value; }
        }
        /// <summary>
        /// Valor con el cual se va a comparar el objeto
        /// </summary>
        public object FindValue
        {
            get { return _findValue; }
            set { _findValue = value; }
        }
        /// <summary>
        /// Tipo de comparacion a realizar y su comportamiento
        /// </summary>
        public TipoComparacion FindType
        {
            get { return _findType; }
            set { _findType = value; }
        }
        #endregion
        #region Constructores
        /// <summary>
        /// Constructor de busqueda con comparador Igual
        /// </summary>
        /// <param name="findColumn">Propiedad del objeto</param>
        /// <param name="findValue">Valor para la comparacion</param>
        public FindClass(string findColumn, object findValue)
        {
            _findColumn = findColumn;
            _findValue = findValue;
            // The two-argument form always uses equality.
            _findType = TipoComparacion.Igual;
        }

        /// <summary>
        /// Constructor de comparador
        /// </summary>
        /// <param name="findColumn">Propiedad del objeto</param>
        /// <param name="findValue">Valor para la comparacion</param>
        /// <param name="findType">Tipo de comparacion a realizar</param>
        public FindClass(string findColumn, object findValue, TipoComparacion findType)
        {
            _findColumn = findColumn;
            _findValue = findValue;
            _findType = findType;
        }
        #endregion
    }
}
