using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;

/// <summary>
/// Does the game's part with the key-cap helpers: names a few keys and a mouse button, draws each
/// label at a key-cap size from the sheet, and writes the pixels it gets back to PNG files.
/// </summary>
static class Program
{
    static void Main(string[] args)
    {
        string folder = args.Length > 0 ? args[0] : ".";
        // Scan code and mouse button: Q, left Shift, Return, and the second mouse button.
        int[,] keys = { { 0x10, -1 }, { 0x2A, -1 }, { 0x1C, -1 }, { 0, 1 } };
        KeyCaps.KeyCapData row = KeyCapSheet.CapSheet[(int)KeyCapSheet.KeyCapSheetID.A_LMAIN];

        KeyCaps.m_Instance.InitialiseKeyCap();

        for (int i = 0; i < keys.GetLength(0); i++)
        {
            string name = KeyCapSheet.GetKeyName(keys[i, 0], keys[i, 1]);

            IntPtr data = IntPtr.Zero;
            int dataSize = 0;
            KeyCaps.GetCap(row.m_Width, row.m_Height, name, ref data, ref dataSize);
            byte[] pixels = new byte[dataSize];
            Marshal.Copy(data, pixels, 0, dataSize);

            string file = Path.Combine(folder, "keycap-" + i + ".png");
            using (Bitmap cap = new Bitmap((int)row.m_Width, (int)row.m_Height, PixelFormat.Format32bppArgb))
            {
                BitmapData bits = cap.LockBits(new Rectangle(0, 0, cap.Width, cap.Height), ImageLockMode.WriteOnly, cap.PixelFormat);
                Marshal.Copy(pixels, 0, bits.Scan0, dataSize);
                cap.UnlockBits(bits);
                cap.Save(file, ImageFormat.Png);
            }
            Console.WriteLine("key 0x{0:X2}, mouse {1}: \"{2}\" -> {3}", keys[i, 0], keys[i, 1], name, file);
        }
    }
}
