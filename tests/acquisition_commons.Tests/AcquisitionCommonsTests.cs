/*
 * Checks that RawToBitmap puts each 8-bit gray sample at its own pixel when bitmap rows are
 * padded, and that ParametersHelper accepts only declared parameter names with values of the
 * requested type.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using acquisition_commons;
using Xunit;

namespace acquisition_commons.Tests
{
    public class AcquisitionCommonsTests
    {
        [Fact]
        public void RawToBitmap_OddWidth_PutsEachGrayByteAtItsPixel()
        {
            // Width 101 gives rows of 303 bytes in a 304-byte stride.
            int width = 101, height = 3;
            byte[] raw = new byte[width * height];
            // Cycling through 251 values keeps the rows distinct. Pixel (0,1) is raw[101] = 101,
            // and pixel (100,2) is raw[302] = 302 mod 251 = 51.
            for (int i = 0; i < raw.Length; i++) raw[i] = (byte)(i % 251);

            using (Bitmap bmp = AcquisitionHelpers.RawToBitmap(raw, width, height))
            {
                Assert.Equal(Color.FromArgb(raw[0], raw[0], raw[0]), bmp.GetPixel(0, 0));
                byte last = raw[2 * width + 100];
                Assert.Equal(Color.FromArgb(last, last, last), bmp.GetPixel(100, 2));
                byte start = raw[width];
                Assert.Equal(Color.FromArgb(start, start, start), bmp.GetPixel(0, 1));
            }
        }

        [Fact]
        public void GetValue_ReadsOnlyDeclaredNamesOfTheExactType()
        {
            var declared = new List<string> { "Timeout" };
            var given = new Dictionary<string, object> { { "Timeout", 5000 } };

            Assert.Equal(5000, ParametersHelper.GetValue(given, declared, "Timeout", 1));
            // The stored value is an int, but the default is a long, so the type does not match
            // and the default 7 comes back.
            Assert.Equal(7L, ParametersHelper.GetValue(given, declared, "Timeout", 7L));
            // Asking for a name not in the declared list throws.
            Assert.Throws<Exception>(() => ParametersHelper.GetValue(given, declared, "Otro", 1));
            // CheckParams throws as soon as the given dictionary holds a key that was not
            // declared.
            Assert.Throws<Exception>(() => ParametersHelper.CheckParams(new Dictionary<string, object> { { "Otro", 1 } }, declared));
        }
    }
}
