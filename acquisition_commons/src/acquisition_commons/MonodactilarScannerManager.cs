/*
 * Abstract base for single-finger scanners. It stores the configuration passed to the constructor
 * for use by the subclasses' Acquire and IsAvailable implementations.
 */
namespace acquisition_commons
{
    public abstract class MonodactilarScannerManager
    {

        public MonodactilarScannerConfiguration ScannerConfiguration;

        public MonodactilarScannerManager(MonodactilarScannerConfiguration configuration){

            ScannerConfiguration = configuration;
    
        }

        public abstract MonodactilarResult Acquire(MonodactilarParams param);

        public abstract bool IsAvailable();

    }
}
