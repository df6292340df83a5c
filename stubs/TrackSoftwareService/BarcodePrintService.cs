// Stand-in for the barcode label printing of the TrackSoftwareService library's UI controls:
// Barcode.Generate draws a Code 39 barcode of a number, and BarcodePrintService prints a label
// (its text, then the barcode) on the named printer through System.Drawing's printing.
using System;
using System.Drawing;
using System.Drawing.Printing;

namespace TrackSoftwareService.UI.Controls
{
    /// <summary>
    /// Code 39 barcodes of numbers.
    /// </summary>
    public static class Barcode
    {
        private const int Narrow = 2;
        private const int Wide = 5;
        private const int Height = 60;

        /// <summary>
        /// The nine bars and spaces of each digit, then of the start and stop character '*'
        /// (1: wide, 0: narrow).
        /// </summary>
        private static readonly string[] Patterns = { "000110100", "100100001", "001100001", "101100000", "000110001", "100110000", "001110000", "000100101", "100100100", "001100100", "010010100" };

        /// <summary>
        /// The barcode of the number between the start and stop characters, a narrow space
        /// between characters.
        /// </summary>
        public static Bitmap Generate(string number)
        {
            var characters = "*" + number + "*";
            var width = characters.Length * (6 * Narrow + 3 * Wide + Narrow);
            var bitmap = new Bitmap(width, Height);
            using (var graphics = Graphics.FromImage(bitmap))
            {
                graphics.Clear(Color.White);
                var x = 0;
                foreach (var character in characters)
                {
                    var pattern = character == '*' ? Patterns[10] : char.IsDigit(character) ? Patterns[character - '0'] : throw new ArgumentException("Not a digit: " + character, nameof(number));
                    for (var element = 0; element < pattern.Length; element++)
                    {
                        var elementWidth = pattern[element] == '1' ? Wide : Narrow;
                        if (element % 2 == 0)
                        {
                            graphics.FillRectangle(Brushes.Black, x, 0, elementWidth, Height);
                        }
                        x += elementWidth;
                    }
                    x += Narrow;
                }
            }
            return bitmap;
        }
    }

    /// <summary>
    /// Prints barcode labels with the given printer settings.
    /// </summary>
    public class BarcodePrintService
    {
        private readonly PrinterSettings settings;

        public BarcodePrintService(PrinterSettings settings)
        {
            this.settings = settings;
        }

        /// <summary>
        /// One label on the named printer: the text, then the barcode below it.
        /// </summary>
        public void Print(string text, Image barcode, string printerName)
        {
            using (var document = new PrintDocument { PrinterSettings = settings })
            using (var font = new Font(FontFamily.GenericSansSerif, 10))
            {
                document.PrinterSettings.PrinterName = printerName;
                document.PrintPage += (sender, e) =>
                {
                    var size = e.Graphics.MeasureString(text, font);
                    e.Graphics.DrawString(text, font, Brushes.Black, e.MarginBounds.Left, e.MarginBounds.Top);
                    e.Graphics.DrawImage(barcode, e.MarginBounds.Left, e.MarginBounds.Top + size.Height);
                };
                document.Print();
            }
        }
    }
}
