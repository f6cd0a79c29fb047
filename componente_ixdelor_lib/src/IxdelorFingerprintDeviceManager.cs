/*
 * Opens the process's single TrustFinger scanner lazily and keeps it in a static field that every
 * caller shares. GetInstance returns the cached device when there is one. Otherwise it initializes
 * the SDK, checks that a scanner is connected, opens device 0 and accepts it only when its
 * DeviceId is 900. Each failure after SDK initialization calls Dispose and throws
 * FingerprintException. Dispose closes the device, frees the SDK and sets the field to null, so
 * the next GetInstance starts over.
 */
using Ixdelor.TrustFinger;
using captura_imagenes;
using log4net;
using System;

namespace componente_ixdelor_lib {
    class IxdelorFingerprintDeviceManager {
        private static readonly ILog log = LogManager.GetLogger(typeof(IxdelorFingerprintDeviceManager));

        private static Ixdelor.TrustFinger.TrustFingerDevice trustFingerDevice = null;

        private const int IXDELOR_A900_ID = 900; // only supported device

        /// <exception cref="captura_imagenes.FingerprintException"></exception>
        public static TrustFingerDevice GetInstance() {
            // Once cached, the device is returned without querying the hardware again.
            if (trustFingerDevice != null) return trustFingerDevice;
            DeviceDescription deviceDescription;

            try {
                TrustFingerManager.GlobalInitialize();
            } catch (Exception e) {
                log.Error("No se puede inicializar la librería TrustFingerManager", e);
                throw new FingerprintException("No se puede iniciar el software del dispositivo");
            }

            try {
                // A count of zero or less throws inside this try. The handler below catches that
                // exception, calls Dispose and throws again with the same message.
                int count = TrustFingerManager.GetDeviceCount();
                if (count <= 0) {
                    log.Error("El número de escaners Ixdelor conectados es " + count);
                    throw new FingerprintException("No se ha encontrado un escaner Ixdelor conectado");
                }
            } catch (Exception e) {
                log.Error("No se puede obtener la lista de escaners Ixdelor conectados", e);
                Dispose();
                throw new FingerprintException("No se ha encontrado un escaner Ixdelor conectado");
            }

            try {
                // Only index 0 is used, so with several scanners connected the first one reported
                // is opened.
                deviceDescription = TrustFingerManager.GetDeviceDescription(0);
                trustFingerDevice = new TrustFingerDevice();
                trustFingerDevice.Open(0);
            } catch (Exception e) {
                log.Error("No se puede iniciar el dispositivo", e);
                Dispose();
                throw new FingerprintException("No se puede iniciar el dispositivo");
            }
            try {
                // The description is read again after opening, and this later value is the one
                // checked against the supported ID.
                deviceDescription = TrustFingerManager.GetDeviceDescription(0);
            } catch (TrustFingerException e) {
                log.Warn("No se puede obtener la información del dispositivo Ixdelor conectado. TrustFingerException when TrustFingerManager.GetDeviceDescription(0)", e);
                Dispose();
                throw new FingerprintException("No se puede obtener la información del dispositivo Ixdelor conectado");
            }

            if (deviceDescription.DeviceId != IXDELOR_A900_ID) {
                log.Error("El escaner Ixdelor conectado no está soportado. El escaner conectado tiene el ID " + deviceDescription.DeviceId);
                Dispose();
                throw new FingerprintException("El escaner Ixdelor conectado no está soportado");                
            }
            return trustFingerDevice;
        }

        /// <summary>
        /// Does nothing when no device is cached. Otherwise the device is closed and disposed and
        /// the field cleared before GlobalFree, so a GlobalFree failure is only logged and leaves
        /// no stale reference.
        /// </summary>
        public static void Dispose() {
            if (trustFingerDevice != null) {
                trustFingerDevice.Close();
                trustFingerDevice.Dispose();
                trustFingerDevice = null;
                try {
                    TrustFingerManager.GlobalFree();
                } catch (Exception e) {
                    log.Warn("Error desconocido liberando TrustFingerManager. Excepción en TrustFingerManager.GlobalFree", e);
                }
            }
        }

    }
}
