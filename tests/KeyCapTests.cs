using System;
using System.Linq;
using System.Runtime.InteropServices;
using Xunit;

namespace Configuration.Tests
{
    /// <summary>
    /// The key-cap helpers as the game calls them, without the configuration window.
    /// </summary>
    public class KeyCapTests
    {
        [Fact]
        public void GetKeyNameNamesKeysThroughTheKeyboardOnceInitialised()
        {
            KeyCaps.m_Instance.InitialiseKeyCap();

            Assert.Equal("Q", KeyCapSheet.GetKeyName(0x10, -1));
            Assert.Equal("⇪", KeyCapSheet.GetKeyName(0x2A, -1));
            Assert.Equal("↵", KeyCapSheet.GetKeyName(0x1C, 1));
            Assert.Equal("M2", KeyCapSheet.GetKeyName(0, 1));
        }

        [Fact]
        public void GetCapDrawsTheLabelInWhiteAtTheSizeItIsGiven()
        {
            KeyCaps.KeyCapData row = KeyCapSheet.CapSheet[(int)KeyCapSheet.KeyCapSheetID.A_LMAIN];
            IntPtr data = IntPtr.Zero;
            int dataSize = 0;

            KeyCaps.GetCap(row.m_Width, row.m_Height, "Q", ref data, ref dataSize);

            Assert.Equal((int)(row.m_Width * row.m_Height * 4), dataSize);
            byte[] pixels = new byte[dataSize];
            Marshal.Copy(data, pixels, 0, dataSize);
            // 32-bit ARGB: blue, green, red and alpha bytes; the label is opaque white on clear.
            Assert.Contains(Enumerable.Range(0, dataSize / 4), i => pixels[4 * i] == 255 && pixels[4 * i + 1] == 255 && pixels[4 * i + 2] == 255 && pixels[4 * i + 3] == 255);
            Assert.Contains(Enumerable.Range(0, dataSize / 4), i => pixels[4 * i + 3] == 0);

            // The pixels stay as drawn while the game reads them, after a collection too.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            byte[] later = new byte[dataSize];
            Marshal.Copy(data, later, 0, dataSize);
            Assert.Equal(pixels, later);
        }

        [Fact]
        public void EachSymbolRowShowsADifferentInput()
        {
            var symbols = KeyCapSheet.CapSheet.Where(row => row.m_Id.ToString().EndsWith("_KIGOU")).Select(row => row.m_Key).ToList();

            Assert.Equal(symbols.Count, symbols.Distinct().Count());
        }
    }
}
