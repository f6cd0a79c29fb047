/*
 * Builds an ordered list of ten-finger capture sources when constructed, and later returns the
 * first one whose device reports itself available. The constructor creates each provider inside
 * its own try/catch. A provider whose constructor throws is logged and left out, and the others
 * still register. Registration order is also probe order for SelectConnected, so moving a block
 * changes which scanner wins when several are attached. Only the RalsalioWave provider depends on
 * the settings dictionary passed in.
 */
using System;
using System.Collections.Generic;
using captura_imagenes;
using log4net;

using componente_futronic.provider;
using componente_suprema.provider;
using LanbeRia.provider;
using componente_secugen.provider;
using componente_ixdelor_lib.provider;
using componente_ralsalio_wave_lib.provider;

namespace acquisition_manager
{
    public class DecadactilarAcquisitionResolver
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(DecadactilarAcquisitionResolver));

        /// <summary>
        /// Filled once by the constructor and only read afterwards; its order decides which
        /// connected scanner SelectConnected returns first.
        /// </summary>
        private List<CapturaSource<Dictionary<int, ImagenCapturada>>> providers;

        /// <summary>
        /// Passes an empty settings dictionary, so the RalsalioWave branch at the end of the other
        /// constructor always takes the skip path.
        /// </summary>
        public DecadactilarAcquisitionResolver() : this(new Dictionary<String, Dictionary<String, Object>>())
        {
        }

        /// <summary>
        /// The resolverParams argument is keyed by provider name, and each value holds that
        /// provider's settings. An empty dictionary registers every provider except
        /// RalsalioWaveHuellaProvider.
        /// </summary>
        public DecadactilarAcquisitionResolver(Dictionary<String, Dictionary<String, Object>> resolverParams)
        {
            this.providers = new List<CapturaSource<Dictionary<int, ImagenCapturada>>>();

            log.Info("Registrando escaneres decadactilares");


            // Each provider gets its own try block, so an exception from one constructor leaves
            // only that provider out and does not stop the ones after it.
            try
            {
                log.Info("Registrando IxdelorHuellaProvider");
                providers.Add(new IxdelorHuellaProvider());
            }
            catch (Exception e)
            {
                log.Error("Excepción registrando IxdelorHuellaProvider", e);
            }




            try
            {
                log.Info("Registrando FutronicHuellaProvider");
                providers.Add(new FutronicHuellaProvider());
            }
            catch (Exception e)
            {
                log.Error("Excepción registrando FutronicHuellaProvider", e);
            }



            try
            {
                log.Info("Registrando SupremaHuellaProvider");
                providers.Add(new SupremaHuellaProvider());
            }
            catch (Exception e)
            {
                log.Error("Excepción registrando SupremaHuellaProvider", e);
            }


            try
            {
                log.Info("Registrando CalvinexHuellaProvider");
                providers.Add(new CalvinexHuellaProvider());
            }
            catch (Exception e)
            {
                log.Error("Excepción registrando CalvinexHuellaProvider", e);
            }

            try
            {
                log.Info("Registrando LocalRalsalioWaveSimpleHuellaProvider");
                providers.Add(new LocalRalsalioWaveHuellaProvider());
            }
            catch (Exception e)
            {
                log.Error("Excepción registrando LocalRalsalioWaveSimpleHuellaProvider", e);
            }


            log.Info("Registrando RalsalioWaveHuellaProvider");

            // RalsalioWaveHuellaProvider is registered only when its settings key is present.
            // Without the key it is skipped and never probed.
            if (resolverParams.ContainsKey("RalsalioWaveHuellaProvider"))
            {
                try
                {
                    RalsalioWaveHuellaProvider provider = new RalsalioWaveHuellaProvider();
                    // SetupParams runs before Add, so if it throws, the provider is never added to
                    // the list and the failure is only logged.
                    provider.SetupParams(resolverParams["RalsalioWaveHuellaProvider"]);

                    providers.Add(provider);
                }
                catch (Exception e)
                {
                    log.Error("Excepción registrando RalsalioWaveHuellaProvider", e);
                }
            }
            else
            {
                log.Info("No existen los parámetros para registrar RalsalioWaveHuellaProvider");
            }

        }

        /// <summary>
        /// Returns the first provider, in registration order, whose IsAvailable is true, so Ixdelor
        /// is tried before Futronic and so on. Returns null when the list is empty or no device
        /// answers.
        /// </summary>
        public CapturaSource<Dictionary<int, ImagenCapturada>> SelectConnected()
        {
            log.Info("Buscando escaner decadactilar conectado");

            foreach (CapturaSource<Dictionary<int, ImagenCapturada>> pEscaner in this.providers)
            {
                log.Info("Probando " + pEscaner.GetType());

                // IsAvailable is called on each provider in turn until one returns true; an
                // exception thrown here is not caught and ends the search.
                if (pEscaner.IsAvailable())
                {
                    log.Info("Escaner " + pEscaner.GetType() + " conectado");
                    return pEscaner;
                }
            }

            log.Info("Ningún escaner monodactilar conectado o configurado");
            return null;
        }
    }
}
