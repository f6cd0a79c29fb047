/*
 * Checks and reads provider parameter maps against a list of supported names, throwing on any name
 * that is not in the list.
 */
using System;
using System.Collections.Generic;

namespace acquisition_commons
{
    public class ParametersHelper
    {
        /// <summary>
        /// Throws for an unsupported paramName even when the map is null. Otherwise it returns the
        /// stored value only if its runtime type is exactly T, so an int read as long, or a derived
        /// type, falls back to defaultValue.
        /// </summary>
        public static T GetValue<T>(Dictionary<string, object> providerParams, List<string> availableParams, string paramName, T defaultValue)
        {

            if (!availableParams.Contains(paramName))
            {
                throw new Exception("Unssuported parameter " + paramName);
            }

            if (providerParams != null && providerParams.ContainsKey(paramName) && providerParams[paramName].GetType() == typeof(T))
            {
                return (T)providerParams[paramName];
            }

            return defaultValue;
        }

        /// <summary>
        /// A null map passes; otherwise the first key missing from the supported list throws.
        /// </summary>
        public static void CheckParams(Dictionary<string, object> providerParams, List<string> availableParameters)
        {

            if (providerParams == null)
            {
                return;
            }

            foreach (KeyValuePair<string, object> param in providerParams)
            {
                if (!availableParameters.Contains(param.Key))
                {
                    throw new Exception("Unssupported parameter " + param.Key);
                }
            }
        }
    }
}
