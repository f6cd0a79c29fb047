/*
 * Builds an ordered list of single-finger image sources when constructed and returns the first one
 * whose device reports itself available. Each provider is created inside its own try/catch, so one
 * that throws while being built is logged and left out while the rest continue. The list order,
 * Secugen first and RalsalioWave last, is also the probe order in SelectConnected. Only the
 * RalsalioWave provider reads the settings dictionary, and it is added only when its key is
 * present and SetupParams succeeds.
 */
using System;
using System.Collections.Generic;
using captura_imagenes;
using log4net;

using componente_secugen.provider;
using componente_suprema.provider;
using componente_futronic.provider;
using componente_ralsalio_wave_lib.provider;

namespace acquisition_manager
{
    public class SimpleFingerprintAcquisitionResolver
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(SimpleFingerprintAcquisitionResolver));

        /// <summary>
        /// Written only by the constructor; SelectConnected walks it from front to back.
        /// </summary>
        private List<CapturaSource<ImagenCapturada>> providers;

        /// <summary>
        /// Passes an empty dictionary, so the RalsalioWaveSimpleHuellaProvider entry is always
        /// missing and that provider is skipped.
        /// </summary>
        public SimpleFingerprintAcquisitionResolver() : this(new Dictionary<String, Dictionary<String, object>>())
        {
        }

        /// <summary>
        /// An empty resolverParams registers every provider except RalsalioWaveSimpleHuellaProvider,
        /// which needs its own settings entry.
        /// </summary>
        public SimpleFingerprintAcquisitionResolver(Dictionary<String, Dictionary<String, object>> resolverParams)
        {
            providers = new List<CapturaSource<ImagenCapturada>>();

            log.Info("Registrando escaneres monodactilares");


            // Registration order matters: with two scanners attached, the provider registered in
            // the earlier block is the one SelectConnected returns.
            try
            {
                log.Info("Registrando SecugenSimpleHuellaProvider");
                providers.Add(new SecugenSimpleHuellaProvider());
            }
            catch (Exception e)
            {
                log.Error("Excepción registrando SecugenSimpleHuellaProvider", e);
            }



            try
            {
                log.Info("Registrando SupremaSimpleHuellaProvider");
                providers.Add(new SupremaSimpleHuellaProvider());
            }
            catch (Exception e)
            {
                log.Error("Excepción registrando SupremaSimpleHuellaProvider", e);
            }




            try
            {
                log.Info("Registrando FutronicSimpleHuellaProvider");
                providers.Add(new FutronicSimpleHuellaProvider());
            }
            catch (Exception e)
            {
                log.Error("Excepción registrando FutronicSimpleHuellaProvider", e);
            }



            try
            {
                log.Info("Registrando LocalRalsalioWaveSimpleHuellaProvider");
                providers.Add(new LocalRalsalioWaveSimpleHuellaProvider());
            }
            catch (Exception e)
            {
                log.Error("Excepción registrando LocalRalsalioWaveSimpleHuellaProvider", e);
            }



            log.Info("Registrando RalsalioWaveSimpleHuellaProvider");

            // RalsalioWaveSimpleHuellaProvider is registered only when the dictionary holds its key.
            if (resolverParams.ContainsKey("RalsalioWaveSimpleHuellaProvider"))
            {
                try
                {
                    RalsalioWaveSimpleHuellaProvider provider = new RalsalioWaveSimpleHuellaProvider();
                    // If SetupParams throws, the provider is dropped before Add and only the error
                    // is logged.
                    provider.SetupParams(resolverParams["RalsalioWaveSimpleHuellaProvider"]);

                    providers.Add(provider);
                }
                catch (Exception e)
                {
                    log.Error("Excepción registrando RalsalioWaveSimpleHuellaProvider", e);
                }
            }
            else
            {
                log.Info("No existen los parámetros para registrar RalsalioWaveSimpleHuellaProvider");
            }
        }

        /// <summary>
        /// Returns the first provider whose IsAvailable is true. It returns null when none answers
        /// or when the list is empty, for example after every constructor threw. An exception from
        /// IsAvailable is not caught and stops the search.
        /// </summary>
        public CapturaSource<ImagenCapturada> SelectConnected()
        {
            log.Info("Buscando escaner monodactilar conectado");

            foreach (CapturaSource<ImagenCapturada> pEscaner in this.providers)
            {
                log.Info("Probando " + pEscaner.GetType());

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
