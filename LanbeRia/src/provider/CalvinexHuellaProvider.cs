using LanbeRia;
using System.Collections.Generic;
using captura_imagenes.provider;
using System.Windows.Forms;
using System.Xml.XPath;
using log4net;
using captura_imagenes;
using System.Runtime.CompilerServices;

namespace LanbeRia.provider
{
    public class CalvinexHuellaProvider : CapturaSource<Dictionary<int, ImagenCapturada>>
    {

        private GBDSFingerprintManager fpManager = new GBDSFingerprintManager();

        /// <summary>
        /// Evento de error. Envía el mensaje de error en la captura.
        /// </summary>
        public event FailDelegate FailEvent;

        /// <summary>
        /// Evento de éxito. Devuelve un Map de <id dedo, imagen y/o WSQ> 
        /// </summary>
        public event SuccessDelegate<Dictionary<int, ImagenCapturada>> SuccessEvent;

        /// <summary>
        /// providerParams is ignored, so null from the parameterless constructor is accepted.
        /// </summary>
        public CalvinexHuellaProvider(Dictionary<string, object> providerParams)
        {
        }

        public CalvinexHuellaProvider() : this(null)
        { }

        /// <summary>
        /// Método de captura de las Huella. 
        /// </summary>
        public void Acquire(Dictionary<string, object> parameters)
        {
            // Maps each IdDedo to the numeric finger code used as the key of the result. Right
            // thumb is 1 and goes up to left little finger 10, the reverse of the enum order;
            // DESCONOCIDO maps to 0.
            Dictionary<IdDedo, int> mapaDedosGbms = new Dictionary<IdDedo, int>()
            {
                { IdDedo.MENIQUE_IZQUIERDO, 10 },
                { IdDedo.ANULAR_IZQUIERDO, 9 },
                { IdDedo.MEDIO_IZQUIERDO, 8 },
                { IdDedo.INDICE_IZQUIERDO, 7 },
                { IdDedo.PULGAR_IZQUIERDO, 6 },
                { IdDedo.MENIQUE_DERECHO, 5 },
                { IdDedo.ANULAR_DERECHO, 4 },
                { IdDedo.MEDIO_DERECHO, 3 },
                { IdDedo.INDICE_DERECHO, 2 },
                { IdDedo.PULGAR_DERECHO, 1 },
                { IdDedo.DESCONOCIDO, 0 }
            };

            // aqui se capturan las huellas
            fpManager.CaptureFingerprints();
            // Success depends only on at least one print being present. Failure is reported when
            // Huellas is empty, never for a partial capture.
            if (fpManager.Huellas.Count > 0)
            {
                // With no SuccessEvent subscriber, a successful capture builds nothing and raises
                // nothing.
                if (SuccessEvent != null)
                {
                    // cuando hay éxito en la captura
                    Dictionary<int, ImagenCapturada> dedos = new Dictionary<int, ImagenCapturada>();
                    foreach (KeyValuePair<IdDedo, Huella> entry in fpManager.Huellas)
                    {

                        // Every IdDedo value is in the table, so this only skips keys outside the
                        // enum.
                        if (mapaDedosGbms.ContainsKey(entry.Key))
                        {
                            // la otra componente nos envía un Dictionary<Dedos, Huella> donde Huella tiene la información de Wsq, bitmap y quality

                            Huella huella = entry.Value;
                            // WSQ data, bitmap and NFIQ quality are taken from Huella as they are,
                            // with no checks.
                            ImagenCapturada imagenCapturada = new HuellaCapturada()
                            {
                                imagenWsq= huella.wsq,
                                bitmap = huella.img,
                                nfiqQuality = huella.quality
                            };
                            // Each IdDedo key occurs at most once in the table, so two entries can
                            // only collide here if Huellas returned the same finger twice; Add
                            // would then throw instead of overwriting.
                            dedos.Add(mapaDedosGbms[entry.Key], imagenCapturada);
                        }
                        


                    }
                    // Raised once per capture with every mapped finger, possibly including code 0.
                    SuccessEvent(dedos);
                }
            }
            else
            {
                if (FailEvent != null)
                {
                    // si no hay éxito en la captura
                    FailEvent("No se ha capturado ninguna huella");
                }

            }
        }

        public void Finalize()
        {
        }

        public bool IsAvailable()
        {
            // Availability is whatever the manager reports, read anew on each call.
            return fpManager.ExistsFingerprint();
        }
    }


}
