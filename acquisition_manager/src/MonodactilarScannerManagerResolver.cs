/*
 * Picks a single-finger scanner manager by reflection. A static, ordered list of manager types is
 * instantiated one by one with the caller's configuration until one reports itself available. The
 * winning type is kept in static state shared by every caller, so LastConected can rebuild the
 * same kind of manager without probing the others again.
 */
using System;
using System.Collections.Generic;
using acquisition_commons;
using log4net;

using componente_ixdelor_lib.simple;
using componente_futronic.simple;
using componente_suprema.simple;
using componente_secugen;
using componente_ralsalio_wave_lib.simple;
using componente_lumidigm;
using componente_ralsalio_wave_lib.localsimple;

namespace acquisition_manager
{
    public class MonodactilarScannerManagerResolver
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(MonodactilarScannerManagerResolver));

        /// <summary>
        /// Probe order for ResolveConnected, set once by the static constructor; the first
        /// available type in this order wins.
        /// </summary>
        private static List<Type> managerTypeList;

        /// <summary>
        /// Null until ResolveConnected first succeeds; after that it holds the last type found
        /// available, and this class never resets it to null.
        /// </summary>
        private static Type lastConnected;

        static MonodactilarScannerManagerResolver()
        {
            List<Type> managerTypeList = new List<Type>();
            managerTypeList.Add(typeof(componente_ixdelor_lib.simple.SimpleAcquisitionManager));
            managerTypeList.Add(typeof(componente_secugen.AcquisitionManager));
            managerTypeList.Add(typeof(componente_suprema.simple.SimpleAcquisitionManager));
            managerTypeList.Add(typeof(componente_futronic.simple.SimpleAcquisitionManager));
            managerTypeList.Add(typeof(componente_lumidigm.AcquisitionManager));
            managerTypeList.Add(typeof(LocalSimpleAcquisitionManager));
            managerTypeList.Add(typeof(componente_ralsalio_wave_lib.simple.SimpleAcquisitionManager));
            MonodactilarScannerManagerResolver.managerTypeList = managerTypeList;
        }

        public static MonodactilarScannerManager ResolveConnected(MonodactilarScannerConfiguration configuration)
        {
            object[] mParams = { configuration };

            foreach (Type type in managerTypeList)
            {
                try
                {
                    log.Info("Instanciando escaner monodactilar " + type);
                    // Each type needs a public constructor that takes one
                    // MonodactilarScannerConfiguration. If none fits or the constructor throws,
                    // the catch below logs it and the loop moves on to the next type.
                    MonodactilarScannerManager scanner = (MonodactilarScannerManager) Activator.CreateInstance(type, mParams);

                    if (scanner.IsAvailable())
                    {
                        lastConnected = type;
                        return scanner;
                    }
                    else
                    {
                        log.Warn(type + " no disponible");
                    }
                }
                catch (Exception e)
                {
                    log.Error("No se puede registrar " + type, e);
                }
            }

            return null;
        }

        public static MonodactilarScannerManager LastConected(MonodactilarScannerConfiguration configuration)
        {
            if (lastConnected != null)
            {
                object[] mParams = { configuration };

                // Creates a fresh instance of the remembered type without calling IsAvailable, and
                // creation exceptions are not caught here as they are in ResolveConnected.
                return (MonodactilarScannerManager) Activator.CreateInstance(lastConnected, mParams);
            }
            else
            {
                return ResolveConnected(configuration);
            }

           
        }
    }
}
