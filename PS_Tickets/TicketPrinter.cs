/*
 * Builds a receipt as a picture and sends it to a Windows printer, and is exposed to COM clients.
 * Inicia must run first: it sets the width, fonts, queue and a 5000-pixel-tall scratch bitmap. The
 * text, separator, logo and code methods only add drawing closures to a queue. GeneratePreview
 * replays that queue top-down, moving a shared vertical cursor, then crops the bitmap to the used
 * height; PrintToThermal prints that crop. CortaTicket and AbreCajon skip the queue and act on the
 * printer at once, so call them after printing.
 */
using System;
using System.Collections;                 // <-- para BitArray
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;     // <-- para COM
using ZXing;
using MySql.Data.MySqlClient;
using FenvoTor.Clases;
using System.Windows.Forms;

namespace PS_Tickets
{
    /// <summary>
    /// Exposes the public methods and fields to COM under a fixed GUID, with a dual interface for
    /// both early- and late-bound callers.
    /// </summary>
    [ComVisible(true)]
    [Guid("A1B2C3D4-E5F6-47AA-8899-112233445566")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class TicketPrinter
    {
        public string printerName;
        /// <summary>
        /// Width in pixels of both the bitmap and every layout calculation; the per-line character
        /// budget is derived from it.
        /// </summary>
        public int ticketWidth = 220; // Por defecto para 80mm
        private Bitmap ticketBitmap;
        private Graphics g;
        /// <summary>
        /// Vertical drawing cursor shared by DrawText and DrawImage; each draw advances it past
        /// what was drawn.
        /// </summary>
        private int yPos;
        private Font fontNormal;
        private Font fontBold;

        /// <summary>
        /// Set to 1 by Inicia only when the width argument is exactly 220; AgregaArticulo then
        /// shortens the name column by two characters.
        /// </summary>
        public int PortablePrinter = 0;
        private List<ProductItem> products;
        /// <summary>
        /// Drawing is deferred: each entry draws one item at the current cursor when
        /// GeneratePreview runs, so entries run in the order they were added.
        /// </summary>
        private List<Action> elements; // Lista de acciones para dibujar en el preview

        /// <summary>
        /// Scratch values overwritten by each formatting call. Queued closures capture the text
        /// parameter rather than these fields, so later overwrites don't change earlier lines.
        /// </summary>
        private string parte1;
        private string parte2;
        private string ticket = "";

        // Obtener el número máximo de caracteres según el ancho disponible
        private int GetCharsPerLine()
        {
            // Aprox. 7px por carácter en fuente Consolas 9pt
            return (int)Math.Ceiling(ticketWidth / 7.0);
        }

        // Función auxiliar para recortar texto y mantener alineación
        private string Truncate(string text, int maxChars)
        {
            if (string.IsNullOrEmpty(text))
                return "";
            // Null or empty gives an empty string; longer text is cut, not wrapped.
            if (text.Length > maxChars)
                return text.Substring(0, maxChars);
            return text;
        }

        /// <summary>
        /// With 220 pixels the line holds ceil(220 / 7.0) = 32 characters.
        /// </summary>
        public void Inicia(string printerName, int width)
        {
            try
            {
                this.printerName =
                    string.IsNullOrEmpty(printerName) ? "Generic / Text Only" : printerName;

                // Zero or negative widths fall back to 220, but PortablePrinter below tests the
                // raw argument, so Inicia(name, 0) gives width 220 with PortablePrinter 0.
                ticketWidth = width <= 0 ? 220 : width;  // por defecto 80 mm

                products = new List<ProductItem>();
                elements = new List<Action>();

                // Usar un bitmap temporal grande para dibujar hasta conocer altura
                ticketBitmap = new Bitmap(ticketWidth, 5000);
                g = Graphics.FromImage(ticketBitmap);
                g.Clear(Color.White);

                fontNormal = new Font("Consolas", 9, FontStyle.Regular);
                fontBold = new Font("Consolas", 9, FontStyle.Bold);

                yPos = 10;

                PortablePrinter = (width == 220) ? 1 : 0;

            }
            catch (Exception ex)
            {
                // On failure the error is only shown, so later calls may find the lists, bitmap or
                // fonts unset.
                MessageBox.Show("Erro: " + ex.Message + " - " + ex.InnerException);
            }
        }

        public void LineasGuion() => AddSeparator(1);   // ----------------------
        public void LineasAsterisco() => AddSeparator(2);   // **********************
        public void LineasIgual() => AddSeparator(3);   // ======================
        public void LineasTotales() => AddSeparator(4); // ----------

        // ---- Encabezado de venta


        public void EncabezadoVenta()
        {
            int chars = GetCharsPerLine();
            // At 32 characters per line, the 220-pixel default picks the shorter header.
            if (chars < 35)
                TextoIzquierda("Articulo  Can  P.Unit    Importe");
            else
                TextoIzquierda("Articulo        Can    P.Unit    Importe");
        }

        // ---- Texto

        
        public void TextoIzquierda(string texto) => AddText(texto, ThermalAlign.Left, false);
           

        
        public void TextoDerecha(string texto) => AddText(texto, ThermalAlign.Right, false);
           

        public void TextoCentro(string texto) => AddText(texto, ThermalAlign.Center, false);
       

        public void TextoExtremos(string par1, string par2)
        {
            int chars = GetCharsPerLine();
            // Each side gets half the line: with 32 chars, up to 16 each, and "TOTAL" plus
            // "$10.00" get 32 - 11 = 21 spaces between.
            int maxWidth = chars / 2;

            parte1 = Truncate(par1, maxWidth);
            parte2 = Truncate(par2, maxWidth);

            int spaceNeeded = chars - (parte1.Length + parte2.Length);
            ticket = parte1 + new string(' ', Math.Max(0, spaceNeeded)) + parte2;

            TextoIzquierda(ticket);
        }


        public void AgregaArticulo(string par1, int cant, double precio, double total)
        {
            int chars = GetCharsPerLine();
            // At 32 chars: (int)(14.4) = 14, reduced to 12 on the portable width.
            int maxNameLength = (int)(chars * 0.45); // más espacio para nombre
            if (PortablePrinter == 1) maxNameLength = maxNameLength - 2;
            parte1 = Truncate(par1, maxNameLength);

            string cantidadTexto = cant.ToString();
            // The "c" format follows the current culture, so symbol and separators vary by
            // machine.
            string precioTexto = precio.ToString("c");
            string totalTexto = total.ToString("c");

            // Pads the name to maxNameLength plus one: a 4-letter name at 12 gets 9 spaces. Price
            // and total are right-aligned in 8 and 10 columns, with at least one space: "$12.50"
            // gets 2 spaces before the price and 4 before the total.
            int spaceNeeded = Math.Max(1, maxNameLength - parte1.Length + 1);
            int spaceBeforePrice = Math.Max(1, 8 - precioTexto.Length);
            int spaceBeforeTotal = Math.Max(1, 10 - totalTexto.Length);
            ticket = parte1 + new string(' ', spaceNeeded) + cantidadTexto + new string(' ', spaceBeforePrice) + precioTexto + new string(' ', spaceBeforeTotal) +  totalTexto;

            TextoIzquierda(ticket);
        }


        public void AgregaTotales(string par1, double total)
        {
            int chars = GetCharsPerLine();
            // The label gets 60% of the line: (int)(32 * 0.6) = 19 at the default width.
            int maxWidth = (int)(chars * 0.6); // más a la izquierda (nombre)
            parte1 = Truncate(par1, maxWidth);

            parte2 = total.ToString("c");

            int spaceNeeded = chars - (parte1.Length + parte2.Length);
            // The trailing newline makes MeasureString count an extra line, leaving a gap after
            // the totals.
            ticket = parte1 + new string(' ', Math.Max(0, spaceNeeded)) + parte2 + "\n";

            TextoIzquierda(ticket);
        }


        // ---- Imágenes / QR / Barcode


        
        public void Logo(string codigo, string campoLectura, string nombreTabla, string campofiltro, bool numerico,
                      string conexion, int posicion, string ruta)
        {
            Image imagen = null;

            // The image is read now and only its drawing is deferred. Any read or decode failure
            // is swallowed, and then nothing is queued.
            if (string.IsNullOrEmpty(ruta)) // Con conexión a BD
            {
                try
                {
                    // The connection string goes into a static member of clsBaseDatos before the
                    // instance is created.
                    clsBaseDatos.cxnBD = conexion;
                    clsBaseDatos baseDatos = new clsBaseDatos();

                    string sql = "";
                    switch (clsBaseDatos.TipoBaseDatos)
                    {
                        case "MySQL":
                        case "MySQLNew":
                            // The image is stored as base64 text in the given column. Text filter
                            // values have single quotes doubled, and for MySQL backslashes too,
                            // before being placed in the query.
                            sql = "SELECT CAST(" + campoLectura + " AS CHAR(1000000) CHARACTER SET utf8) FROM " +
                                  nombreTabla + " WHERE " + campofiltro + " = " +
                                  (numerico ? NumeroSeguro(codigo) : "'" + (codigo ?? "").Replace("\\", "\\\\").Replace("'", "''") + "'") + ";";
                            break;
                        case "MSSQL":
                            sql = "SELECT CAST(" + campoLectura + " AS VARCHAR(MAX)) FROM " + nombreTabla + " WHERE " +
                                  campofiltro + " = " + (numerico ? NumeroSeguro(codigo) : "'" + (codigo ?? "").Replace("'", "''") + "'") + ";";
                            break;
                    }

                    string base64 = baseDatos.stringValor(sql);
                    if (!string.IsNullOrEmpty(base64))
                    {
                        byte[] imageBytes = Convert.FromBase64String(base64);
                        using (MemoryStream ms = new MemoryStream(imageBytes))
                        using (Image temp = Image.FromStream(ms))
                        {
                            // The copy lets the stream and temporary image be disposed; an image
                            // loaded from a stream otherwise needs the stream kept open.
                            imagen = new Bitmap(temp);
                        }
                    }
                }
                catch { }
            }
            else // Desde archivo
            {
                try
                {
                    imagen = Image.FromFile(ruta);
                }
                catch { }
            }

            if (imagen != null)
            {
                // The logo takes 40% of the width, e.g. 88 pixels at 220; the cap only applies on
                // very narrow widths.
                int desiredWidth = (int)(ticketWidth * 0.4);
                if (desiredWidth > ticketWidth - 10)
                    desiredWidth = ticketWidth - 10;

                // 1 is left, 2 is right, and any other value centers the logo.
                if (posicion == 1) // Izquierda
                    elements.Add(() => DrawImage(imagen, ThermalAlign.Left, desiredWidth));
                else if (posicion == 2) // Derecha
                    elements.Add(() => DrawImage(imagen, ThermalAlign.Right, desiredWidth));
                else // Centro
                    elements.Add(() => DrawImage(imagen, ThermalAlign.Center, desiredWidth));
            }
        }

        // Solo deja pasar valores numéricos válidos al filtro
        private static string NumeroSeguro(string valor)
        {
            decimal numero;
            // Values that don't parse as an invariant-culture number become NULL. In SQL, "= NULL"
            // matches no row, so no image is found.
            return decimal.TryParse(valor, NumberStyles.Number, CultureInfo.InvariantCulture, out numero)
                ? valor.Trim()
                : "NULL";
        }

        public void CodigoBarras(string cadena)
        {
            // The code is encoded only at replay. If encoding throws, the error goes to the debug
            // output and the cursor doesn't move.
            elements.Add(() =>
            {
                try
                {
                    var writer = new BarcodeWriter
                    {
                        Format = ZXing.BarcodeFormat.CODE_128,
                        Options = new ZXing.Common.EncodingOptions
                        {
                            Height = 60,
                            Width = Math.Max(50, ticketWidth - 20),
                            Margin = 0,
                            PureBarcode = false
                        }
                    };
                    var barcodeBitmap = writer.Write(cadena);
                    DrawImage(barcodeBitmap, ThermalAlign.Center, ticketWidth - 20);
                    barcodeBitmap.Dispose();
                }
                catch (Exception ex)
                {
                    Debug.WriteLine("CodigoBarras(): " + ex.Message);
                }
            });
        }

        public void CodigoQR(string cadena)
        {
            elements.Add(() =>
            {
                try
                {
                    var writer = new BarcodeWriter
                    {
                        Format = ZXing.BarcodeFormat.QR_CODE,
                        Options = new ZXing.Common.EncodingOptions
                        {
                            Height = 120,
                            Width = 120,
                            Margin = 0
                        }
                    };
                    var qrBitmap = writer.Write(cadena);
                    // Fixed at 120 pixels; on tickets narrower than that DrawImage shrinks it to
                    // ticketWidth - 4.
                    DrawImage(qrBitmap, ThermalAlign.Center, 120);
                    qrBitmap.Dispose();
                }
                catch (Exception ex)
                {
                    Debug.WriteLine("CodigoQR(): " + ex.Message);
                }
            });
        }

        public void CortaTicket()
        {
            try
            {
                // A new printer object for each call. The cut happens immediately, not at its
                // place in the queue.
                var printer = new ThermalPrinter(printerName);
                printer.CutPaper();
            }
            catch (Exception ex)
            {
                Debug.WriteLine("CortaTicket(): " + ex.Message);
            }
        }

        public void AbreCajon()
        {
            try
            {
                var printer = new ThermalPrinter(printerName);
                printer.OpenDrawer();
            }
            catch (Exception ex)
            {
                Debug.WriteLine("AbreCajon(): " + ex.Message);
            }
        }

        // ---- Helpers internos

        private void AddText(string text, ThermalAlign align, bool bold)
        {
            // The closure captures this call's text, alignment and weight.
            elements.Add(() => DrawText(text, align, bold));
        }

        private void AddSeparator(int i)
        {
            int chars = GetCharsPerLine();
            string sep = "";

            switch (i)
            {
                case 1:
                    // A full line of the character, e.g. 32 dashes at width 220, plus a newline
                    // that adds height when measured.
                    sep = new string('-', chars) + "\n";
                    break;

                case 2:
                    sep = new string('*', chars) + "\n";
                    break;

                case 3:
                    sep = new string('=', chars) + "\n";
                    break;

                case 4:
                    // A third of the line, at least one: 10 dashes at 32 characters.
                    sep = new string('-', Math.Max(1, chars / 3)) + "\n";
                    break;
            }
            AddText(sep, ThermalAlign.Center, false);
        }

        private void DrawText(string text, ThermalAlign align, bool bold)
        {
            Font font = bold ? fontBold : fontNormal;
            StringFormat format = new StringFormat();

            if (align == ThermalAlign.Center) format.Alignment = StringAlignment.Center;
            else if (align == ThermalAlign.Right) format.Alignment = StringAlignment.Far;
            else format.Alignment = StringAlignment.Near;

            format.LineAlignment = StringAlignment.Near;

            // Drawing is clipped to a 100-pixel-tall box. The cursor advance below uses the height
            // measured with wrapping at ticketWidth, plus a 5-pixel gap.
            RectangleF rect = new RectangleF(0, yPos, ticketWidth, 100);
            g.DrawString(text, font, Brushes.Black, rect, format);

            SizeF size = g.MeasureString(text, font, ticketWidth);
            yPos += (int)size.Height + 5;
        }

        private void DrawImage(Image img, ThermalAlign align, int customWidth)
        {
            // A custom width of 0 or less keeps the image's own width; anything wider than the
            // ticket becomes ticketWidth - 4.
            int wImg = (customWidth > 0) ? customWidth : img.Width;
            if (wImg > ticketWidth) wImg = ticketWidth - 4;

            // Height keeps the aspect ratio: a 200x60 image drawn 100 wide gets 30.
            int hImg = (int)((float)img.Height / img.Width * wImg);

            float x = 0;
            // Integer division before the float store: (220 - 88) / 2 = 66 for a centered logo.
            if (align == ThermalAlign.Center)
                x = (ticketWidth - wImg) / 2;
            else if (align == ThermalAlign.Right)
                x = ticketWidth - wImg;

            g.DrawImage(img, x, yPos, wImg, hImg);

            yPos += hImg + 10;
        }



        // ---- Preview y Impresión

        public Bitmap GeneratePreview()
        {
            // Resetting the cursor makes each replay start 10 pixels down.
            yPos = 10;
            foreach (var element in elements)
                element();

            // Ajustar exactamente al contenido
            return ticketBitmap.Clone(
                new Rectangle(0, 0, ticketWidth, Math.Min(ticketBitmap.Height, yPos + 10)),
                ticketBitmap.PixelFormat);
        }

        public void PrintToThermal()
        {
            // The whole queue is rendered before the print job starts; the single page draws the
            // crop at the top-left.
            Bitmap ticket = GeneratePreview();

            PrintDocument pd = new PrintDocument();
            pd.PrinterSettings.PrinterName = printerName;
            pd.PrintPage += (s, e) =>
            {
                e.Graphics.DrawImage(ticket, 0, 0);
            };

            try
            {
                pd.Print();
            }
            catch (Exception ex)
            {
                // Print errors are shown to the user; both the document and the bitmap are
                // disposed afterwards either way.
                MessageBox.Show("Error al imprimir: " + ex.Message);
            }
            pd.Dispose();
            ticket.Dispose();
        }

        /// <summary>
        /// A name with decimal quantity and price; Inicia only creates the products list empty.
        /// </summary>
        private class ProductItem
        {
            public string Name;
            public decimal Qty;
            public decimal Price;

            public ProductItem(string name, decimal qty, decimal price)
            {
                Name = name;
                Qty = qty;
                Price = price;
            }
        }

        /// <summary>
        /// Maps onto StringFormat alignment in DrawText and onto x offsets in DrawImage.
        /// </summary>
        public enum ThermalAlign
        {
            Left = 0,
            Center = 1,
            Right = 2
        }
    }

    /// <summary>
    /// A bit array of dots with its height and width.
    /// </summary>
    public class BitmapData1
    {
        public BitArray Dots { get; set; }
        public int Height { get; set; }
        public int Width { get; set; }
    }
}
