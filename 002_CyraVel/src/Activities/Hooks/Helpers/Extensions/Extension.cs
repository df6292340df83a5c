/*
 * Converts a GDI+ bitmap to a chosen bit depth by going through a GDI device-independent bitmap.
 * CopyToBpp redraws the image onto a 32bpp ARGB bitmap, builds a BITMAPINFO header (with a colour
 * table below 24 bpp) and asks CreateDIBSection for pixel memory in that format. It then copies
 * the pixels in row by row, copies the result back into a new GDI+ Bitmap and deletes the GDI
 * handle. MAKERGB packs colours both for the palette and for comparing source pixels with the
 * fixed colour fields.
 */
using RetailHero.POS.Core.Shared.Contracts.Models;
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace CyraVel.Activities.Hooks.Helpers.Extensions
{
    public static class Extension
    {
        #region "Background"

        /// <summary>
        /// These are packed 0xRRGGBB values in the layout MAKERGB returns. In the 4 and 8 bpp
        /// copies, a source pixel equal to _Blue or _White is written as a fixed palette index
        /// instead of its own value.
        /// </summary>
        static int _Blue = 0xCC0020;
        static uint _Black = 0;
        static uint _White = 0xFFFFFF;

        /// <summary>
        /// http://stackoverflow.com/questions/6666280/how-can-i-convert-a-bitmap-to-a-specific-pixelformat-in-c
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Bitmap CopyToBpp(this Bitmap OriginalBitmap, int BitsPerPixel)
        {
            // BitsPerPixel picks the copy branch, and 4, 8, 16 and 24 each have one. Any other
            // value still creates the DIB, but no pixels are copied into it.
            BITMAPINFO BitmapInfo;
            IntPtr Destination = IntPtr.Zero;
            // Drawing onto a fresh 32bpp ARGB bitmap normalises any input pixel format, so the
            // copy loops below can always step four bytes per pixel in B, G, R, A order.
            using (Bitmap Source = new Bitmap(OriginalBitmap.Width, OriginalBitmap.Height, System.Drawing.Imaging.PixelFormat.Format32bppArgb))
            {
                using (System.Drawing.Graphics Canvas = System.Drawing.Graphics.FromImage(Source))
                {
                    Canvas.DrawImage(OriginalBitmap, 0, 0, OriginalBitmap.Width, OriginalBitmap.Height);
                }

                #region Build a bitmap info header

                BitmapInfo = new BITMAPINFO();
                BitmapInfo.biSize = (uint)Marshal.SizeOf(BitmapInfo);
                BitmapInfo.biWidth = Source.Width;
                BitmapInfo.biHeight = 0 - Source.Height; //The -ve forces this to become a top-down bitmap.
                BitmapInfo.biPlanes = 1;
                BitmapInfo.biBitCount = (short)BitsPerPixel;
                BitmapInfo.biCompression = 0; // BitmapCompressionMode.BI_RGB;
                BitmapInfo.biSizeImage = 0;
                BitmapInfo.biXPelsPerMeter = 0;
                BitmapInfo.biYPelsPerMeter = 0;
                BitmapInfo.biClrUsed = 0;
                BitmapInfo.biClrImportant = 0;
                // For less than 24bpp, copy in the standard colour set.
                if (BitsPerPixel < 24)
                {
                    // The array must hold exactly 256 entries to match SizeConst on the cols
                    // field. At 24 bpp and above it stays null.
                    BitmapInfo.cols = new uint[256];
                    #region Standard Colour Map

                    // Entries 0 to 7 are shared by the 4 and 8 bpp tables, and each value is
                    // already in 0xRRGGBB form.
                    BitmapInfo.cols[0] = 0;
                    BitmapInfo.cols[1] = 0x800000;
                    BitmapInfo.cols[2] = 0x008000;
                    BitmapInfo.cols[3] = 0x808000;
                    BitmapInfo.cols[4] = 0x000080;
                    BitmapInfo.cols[5] = 0x800080;
                    BitmapInfo.cols[6] = 0x008080;
                    BitmapInfo.cols[7] = 0xC0C0C0;
                    // For 4bpp, we're finished here.
                    if (BitsPerPixel == 4)
                    {
                        BitmapInfo.cols[8] = 0x808080;
                        BitmapInfo.cols[9] = 0xFF0000;
                        BitmapInfo.cols[10] = 0x00FF00;
                        BitmapInfo.cols[11] = 0xFFFF00;
                        BitmapInfo.cols[12] = 0x0000FF;
                        BitmapInfo.cols[13] = 0xFF00FF;
                        BitmapInfo.cols[14] = 0x00FFFF;
                        BitmapInfo.cols[15] = 0xFFFFFF;
                    }
                    else if (BitsPerPixel == 8)
                    {
                        // Entries 8 and 9 differ from the 4 bpp table. Everything from 10 upward
                        // is filled by the loop and the fixed entries below.
                        BitmapInfo.cols[8] = 0xC0DCC0;
                        BitmapInfo.cols[9] = 0xA6CAF0;

                        // Fills entries 10 to 248 with a 6x6x6 cube in steps of 0x33; entry 10 + r
                        // + 6g + 36b gets those levels, so entry 53 (r=1,g=1,b=0) is 0x333300 with
                        // red in the low byte. Entries past the cube's 216 colours wrap back
                        // round.
                        for(int paletteIndex = 248; 10 <= paletteIndex; paletteIndex--)
                        {
                            BitmapInfo.cols[paletteIndex] = MAKERGB(((paletteIndex - 10) % 6) * 0x33, ((paletteIndex - 10) / 6 % 6) * 0x33, ((paletteIndex - 10) / 36) * 0x33);
                        }
                        // These fixed colours overwrite cube entries 246 and 247 and fill 249 to
                        // 255, while entry 248 keeps its loop value. The 8 bpp copy writes indices
                        // 248 and 250 for _Blue and _White pixels.
                        BitmapInfo.cols[246] = MAKERGB(192, 220, 192);
                        BitmapInfo.cols[247] = MAKERGB(166, 202, 240);
                        BitmapInfo.cols[249] = MAKERGB(255, 251, 240);
                        BitmapInfo.cols[250] = MAKERGB(160, 160, 164);
                        BitmapInfo.cols[251] = MAKERGB(128, 128, 128);
                        BitmapInfo.cols[252] = MAKERGB(255, 0, 0);
                        BitmapInfo.cols[253] = MAKERGB(255, 255, 0);
                        BitmapInfo.cols[254] = MAKERGB(255, 255, 255);
                        BitmapInfo.cols[255] = MAKERGB(255, 255, 255);
                    }
                    #endregion
                }
                #endregion

                // ipBits receives a pointer to the DIB's pixel memory, which stays valid while the
                // Destination handle lives, until DeleteObject at the end.
                IntPtr ipBits;
                using (System.Drawing.Graphics SourceGraphics = System.Drawing.Graphics.FromImage(Source))
                {
                    // The source's device context is needed only for the CreateDIBSection call and
                    // is released straight after it. A usage value of 0 makes the colour table
                    // hold literal RGB values.
                    IntPtr SourceHdc = SourceGraphics.GetHdc();
                    Destination = CreateDIBSection(SourceHdc, ref BitmapInfo, 0, out ipBits, IntPtr.Zero, 0);
                    SourceGraphics.ReleaseHdc(SourceHdc);
                }

                unsafe
                {
                    #region Copy the bitmap into the BITMAPINFO structure

                    // Output rows are padded to a multiple of 4 bytes. For example, width 10 at 8
                    // bpp gives (80 + 31) / 32 * 4 = 12 bytes, and at 24 bpp it gives (240 + 31) /
                    // 32 * 4 = 32 bytes.
                    int Stride = ((Source.Width * BitsPerPixel + 31) / 32) * 4;
                    // The source is locked in its own 32bpp format, whose rows carry no padding.
                    // pOriginal therefore keeps advancing from one row into the next, while output
                    // positions are computed from Y and Stride.
                    System.Drawing.Imaging.BitmapData SourceData = Source.LockBits(new System.Drawing.Rectangle(0, 0, Source.Width, Source.Height), System.Drawing.Imaging.ImageLockMode.ReadOnly, Source.PixelFormat);
                    byte* pOriginal = (byte*)SourceData.Scan0;
                    byte* pNew = (byte*)ipBits;
                    switch (BitsPerPixel)
                    {
                        // Each step reads two source pixels (8 bytes) and packs them into one
                        // output byte at Y * Stride + X / 2, with the first pixel shifted into the
                        // high nibble.
                        case 4:
                            #region 4bpp Copy

                            // Source rows are read from the top and Y counts from the top row, as
                            // the DIB is top-down.
                            for (int Y = 0; Y < Source.Height; ++Y)
                            {
                                for (int X = 0; X < Source.Width; X += 2)
                                {
                                    // Pixels equal to _Blue or _White are written as 128, and any
                                    // other pixel uses its packed 0xRRGGBB value. The arguments
                                    // are passed as bytes 2, 1 and 0 because the source stores
                                    // each pixel as B, G, R, A.
                                    int Pixel1 = ((MAKERGB(pOriginal[2], pOriginal[1], pOriginal[0]) == _Blue) == true) ? 128 : ((MAKERGB(pOriginal[2], pOriginal[1], pOriginal[0]) == _White) == true) ? 128 : (int)MAKERGB(pOriginal[2], pOriginal[1], pOriginal[0]);
                                    int Pixel2 = ((MAKERGB(pOriginal[6], pOriginal[5], pOriginal[4]) == _Blue) == true) ? 128 : ((MAKERGB(pOriginal[6], pOriginal[5], pOriginal[4]) == _White) == true) ? 128 : (int)MAKERGB(pOriginal[6], pOriginal[5], pOriginal[4]);
                                    pNew[Y * Stride + X / 2] = (byte)(Pixel1 << 4 | Pixel2);
                                    pOriginal += 8;
                                }
                                // Step the source pointer back 1 pixel if odd no. of pixels, as the last pair
                                // ran 1 pixel past the end of the row.
                                if (Source.Width % 2 != 0)
                                {
                                    // The unpaired last pixel of an odd-width row was read with a
                                    // pixel beyond it, since the inner loop reads pixels in pairs.
                                    pOriginal -= 4;
                                }
                            }
                            break;
                        #endregion

                        case 8:
                            #region 8bpp Copy

                            for (int Y = 0; Y < Source.Height; ++Y)
                            {
                                for (int X = 0; X < Source.Width; ++X)
                                {
                                    // A _Blue pixel becomes palette index 248 and a _White pixel
                                    // becomes index 250. Any other pixel keeps only the low byte
                                    // of its packed value through the byte cast, which is its blue
                                    // component.
                                    int Pixel = ((MAKERGB(pOriginal[2], pOriginal[1], pOriginal[0]) == _Blue) == true) ? 248 : ((MAKERGB(pOriginal[2], pOriginal[1], pOriginal[0]) == _White) == true) ? 250 : (int)MAKERGB(pOriginal[2], pOriginal[1], pOriginal[0]);
                                    pNew[Y * Stride + X] = (byte)(Pixel);
                                    pOriginal += 4;
                                }
                                // Add padding to align to 32bits
                                #region Stride Fix

                                if (0 != Source.Width % 4)
                                {
                                    for (int Padding = (4 - Source.Width % 4); Padding > 0; --Padding)
                                    {
                                        // These writes fill the padding bytes at the end of the
                                        // output row; the source is not touched here.
                                        switch(Padding)
                                        {
                                            case 3:
                                                pNew[Y * Stride + Stride - Padding] = 63;
                                                break;
                                            case 2:
                                                pNew[Y * Stride + Stride - Padding] = 74;
                                                break;
                                            case 1:
                                                pNew[Y * Stride + Stride - Padding] = 129;
                                                break;
                                            default:
                                                break;
                                        }
                                    }
                                }
                                #endregion
                            }
                            break;
                        #endregion

                        case 16:
                            #region 16bpp Copy

                            for (int Y = 0; Y < Source.Height; ++Y)
                            {
                                for (int X = 0; X < Source.Width; ++X)
                                {
                                    // The GDI+ Bitmap class can't create a 16bpp bitmap, so the original will look like rubbish.
                                    // Instead, create a 24bpp bitmap and then claim it's 16bpp. Eww.
                                    pNew[Y * Stride + X * 2] = pOriginal[0];
                                    // Only the first two bytes of each source pixel, blue and
                                    // green, are kept, and this branch writes no row padding
                                    // bytes.
                                    pNew[Y * Stride + X * 2 + 1] = pOriginal[1];
                                    pOriginal += 4;
                                }
                            }
                            break;
                        #endregion

                        case 24:
                            #region 24bpp Copy

                            for (int Y = 0; Y < Source.Height; ++Y)
                            {
                                for (int X = 0; X < Source.Width; ++X)
                                {
                                    // Blue, green and red are copied in that order and the alpha
                                    // byte is dropped, so each output pixel takes 3 bytes starting
                                    // at X * 3.
                                    pNew[Y * Stride + X * 3] = pOriginal[0];
                                    pNew[Y * Stride + X * 3 + 1] = pOriginal[1];
                                    pNew[Y * Stride + X * 3 + 2] = pOriginal[2];
                                    pOriginal += 4;
                                }
                                // Add padding to align to 32bits
                                #region Stride Fix
                                
                                if (0 != Source.Width % 4)
                                {
                                    // Width * 3 % 4 is nonzero exactly when Width % 4 is, so
                                    // Padding is 1 to 3. For example, width 5 gives 15 % 4 = 3, so
                                    // Padding is 1 and the loop writes byte 15 of a 16-byte row.
                                    for (int Padding = (4 - Source.Width * 3 % 4); Padding > 0; --Padding)
                                    {
                                        switch(Padding)
                                        {
                                            case 3:
                                                // Writes into the padding bytes at the end of the
                                                // output row; the source is not touched.
                                                pNew[Y * Stride + Stride - Padding] = 63;
                                                break;
                                            case 2:
                                                pNew[Y * Stride + Stride - Padding] = 74;
                                                break;
                                            case 1:
                                                pNew[Y * Stride + Stride - Padding] = 129;
                                                break;
                                            default:
                                                break;
                                        }
                                    }
                                }
                                #endregion
                            }
                            break;
                            #endregion
                    }
                    #endregion
                    // The bits are unlocked before Source is disposed at the end of its using
                    // block.
                    Source.UnlockBits(SourceData);
                }
            }
            Bitmap Converted;
            // FromHbitmap wraps the DIB section. The new Bitmap made from it at the original size
            // is a separate image, so the handle can be deleted afterwards.
            using (Bitmap FromHandle = Bitmap.FromHbitmap(Destination))
            {
                Converted = new Bitmap(FromHandle, OriginalBitmap.Width, OriginalBitmap.Height);
            }

            // Frees the DIB section made by CreateDIBSection, together with the memory ipBits
            // pointed to.
            DeleteObject(Destination);

            return Converted;
        }

        /// <summary>
        /// Packs r into bits 16 to 23, g into bits 8 to 15 and b into bits 0 to 7, each masked to 8
        /// bits. For example, MAKERGB(0x12, 0x34, 0x56) is 0x123456 and MAKERGB(0x133, 0, 0) is
        /// 0x330000.
        /// </summary>
        private static uint MAKERGB(int r, int g, int b)
        {
            return ((uint)(b & 0xff) | ((uint)(g & 0xff) << 8) | ((uint)(r & 0xff) << 16));
            ;
        }
        /// <summary>
        /// Sequential layout with 4-byte packing puts the header fields first and the 256 palette
        /// entries inline after them, which is the form passed by reference to CreateDIBSection.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.None, Pack = 0x00000004)]
        public struct BITMAPINFO
        {
            public uint biSize;
            public int biWidth;
            public int biHeight;
            public short biPlanes;
            public short biBitCount;
            public uint biCompression;
            public uint biSizeImage;
            public int biXPelsPerMeter;
            public int biYPelsPerMeter;
            public uint biClrUsed;
            public uint biClrImportant;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
            public uint[] cols;
        }

        /// <summary>
        /// Returns a handle to a new DIB section and sets ipBits to its pixel memory; that handle
        /// must later be freed with DeleteObject.
        /// </summary>
        [DllImport("gdi32.dll", SetLastError = false)]
        static extern IntPtr CreateDIBSection(IntPtr hdcDC, ref BITMAPINFO pBitmapInfo, uint un1ColorUse, out IntPtr ipBits, IntPtr hSection, uint uiOffset);

        [DllImport("gdi32.dll")]
        public static extern IntPtr CreateCompatibleDC(IntPtr hdc);

        [DllImport("user32.dll", SetLastError = false)]
        public static extern IntPtr GetDC(IntPtr hwnd);

        [DllImport("user32.dll")]
        public static extern int ReleaseDC(IntPtr hwnd, IntPtr hdc);

        [DllImport("gdi32.dll")]
        public static extern int DeleteDC(IntPtr hdc);

        [DllImport("gdi32.dll")]
        public static extern IntPtr SelectObject(IntPtr hdc, IntPtr hgdiobj);

        [DllImport("gdi32.dll")]
        public static extern int BitBlt(IntPtr hdcDst, int xDst, int yDst, int w, int h, IntPtr hdcSrc, int xSrc, int ySrc, int rop);
        #endregion

        #region "Foreground"
        [DllImport("gdi32.dll")]
        public static extern bool DeleteObject(IntPtr hObject);
        #endregion
    }
}
