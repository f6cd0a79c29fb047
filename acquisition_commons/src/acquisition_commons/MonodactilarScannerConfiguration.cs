/*
 * Holds single-finger scanner settings together with validity checks. Both sizes start at 0x0 and
 * count as valid only when width and height are both positive. The timeout starts at 10000.
 */
using System.Collections.Generic;
using System.Drawing;

namespace acquisition_commons
{
    public class MonodactilarScannerConfiguration
    {
        private static int DEFAULT_TIMEOUT = 10000;
        private static int MIN_TIMEOUT = 10000;
        public int Timeout = DEFAULT_TIMEOUT; 
        public Dictionary<string, Dictionary<string, object>> SpecificParams;
        public Size ImageSize = new Size(0, 0);
        public Size FormSize = new Size(0, 0);

        public bool IsValidFormSize
        {

            get
            {

                return this.FormSize.Width > 0 && this.FormSize.Height > 0;
            }
        }

        public bool IsValidImageSize
        {

            get
            {

                return this.ImageSize.Width > 0 && this.ImageSize.Height > 0;
            }
        }

        public bool IsValidTimeout
        {

            get
            {

                // Any timeout below 10000 is invalid because the minimum equals the default. These
                // properties only report validity and never adjust the values.
                return this.Timeout >= MIN_TIMEOUT;
            }
        }

        
    }
}
