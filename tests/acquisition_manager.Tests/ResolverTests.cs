using System;
using System.Drawing;
using System.IO;
using acquisition_commons;
using acquisition_manager;
using Xunit;

namespace acquisition_manager.Tests
{
    /// <summary>
    /// The device stand-ins report a connected scanner only while SIM_SCANNER_IMAGE names an image file.
    /// </summary>
    public class ResolverTests : IDisposable
    {
        private readonly string image;

        public ResolverTests()
        {
            image = Path.Combine(Path.GetTempPath(), "acqmgr_" + Guid.NewGuid().ToString("N") + ".png");
            using (var bmp = new Bitmap(64, 64)) bmp.Save(image, System.Drawing.Imaging.ImageFormat.Png);
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("SIM_SCANNER_IMAGE", null);
            File.Delete(image);
        }

        /// <summary>
        /// One test: a scanner once opened stays open for the process (the components cache their
        /// device), so the no-scanner case has to run before any scanner is found.
        /// </summary>
        [Fact]
        public void Resolvers_ReturnFirstAvailableInListedOrder_RememberIt_NoneGivesNull()
        {
            var config = new MonodactilarScannerConfiguration { ImageSize = new Size(512, 512) };

            Environment.SetEnvironmentVariable("SIM_SCANNER_IMAGE", null);
            Assert.Null(MonodactilarScannerManagerResolver.ResolveConnected(config));
            Assert.Null(new DecadactilarAcquisitionResolver().SelectConnected());
            Assert.Null(new SimpleFingerprintAcquisitionResolver().SelectConnected());

            Environment.SetEnvironmentVariable("SIM_SCANNER_IMAGE", image);
            Assert.IsType<componente_ixdelor_lib.provider.IxdelorHuellaProvider>(new DecadactilarAcquisitionResolver().SelectConnected());
            Assert.IsType<componente_secugen.provider.SecugenSimpleHuellaProvider>(new SimpleFingerprintAcquisitionResolver().SelectConnected());
            MonodactilarScannerManager first = MonodactilarScannerManagerResolver.ResolveConnected(config);
            Assert.IsType<componente_ixdelor_lib.simple.SimpleAcquisitionManager>(first);

            // As FrmEntregaCE asks: a fresh manager of the remembered type, with the given configuration,
            // built without probing the list again.
            var probes = new log4net.Appender.MemoryAppender();
            log4net.Config.BasicConfigurator.Configure(probes);
            MonodactilarScannerManager again = MonodactilarScannerManagerResolver.LastConected(config);
            Assert.DoesNotContain(probes.GetEvents(), e => e.RenderedMessage.StartsWith("Instanciando"));
            Assert.IsType<componente_ixdelor_lib.simple.SimpleAcquisitionManager>(again);
            Assert.NotSame(first, again);
            Assert.Same(config, again.ScannerConfiguration);
        }
    }
}
