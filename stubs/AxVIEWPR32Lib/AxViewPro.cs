// Stand-in for the VIEWPR32 ActiveX print-preview control (AxVIEWPR32Lib.AxViewPro): ActiveX does
// not run under Mono and the control is a renderer. A plain Control with the members 001 uses,
// keeping the VIEWPR32Lib enums: it records what is drawn on each page (text with bold and
// underline, lines with their pen style, pictures) in twips on an A4 page, paints the current
// page at the zoom asked, exports a page as an image and prints the pages, each as one image,
// through a print dialog.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Windows.Forms;
using VIEWPR32Lib;

namespace AxVIEWPR32Lib
{
	public class _DViewProEvents_NewParagraphLineEvent : EventArgs { }

	public delegate void _DViewProEvents_NewParagraphLineEventHandler(object sender, _DViewProEvents_NewParagraphLineEvent e);

	public class AxViewPro : Control, ISupportInitialize
	{
		/// <summary>One thing drawn on a page.</summary>
		public class Trazo
		{
			public string Texto;
			public int X, Y, X2, Y2;
			public bool Negrita, Subrayado;
			public enumPenStyle Pluma;
			public Image Imagen;
		}

		public readonly List<List<Trazo>> Paginas = new List<List<Trazo>>();
		private short paginaActual = 1;
		private int zoom = 100;

		public AxViewPro()
		{
			DoubleBuffered = true;
			BackColor = Color.Gray;
		}

		public event _DViewProEvents_NewParagraphLineEventHandler NewParagraphLine;

		public AxHost.State OcxState { get; set; }
		public int PageHeight { get; set; } = 16838;
		public int PageWidth { get; set; } = 11906;
		public bool FontBold { get; set; }
		public bool FontUnderline { get; set; }
		public Image Picture { get; set; }
		public enumPenStyle PenStyle { get; set; }
		public short TotalPages => (short)Paginas.Count;

		public short CurrentPage
		{
			get => paginaActual;
			set { paginaActual = value; Invalidate(); }
		}

		public int Zoom
		{
			get => zoom;
			set { zoom = value; Invalidate(); }
		}

		public enumAction Action
		{
			set
			{
				if (value == enumAction.Preview) Preview();
				else if (value == enumAction.ChoosePrinterAndPrint || value == enumAction.Print) Imprime(value == enumAction.ChoosePrinterAndPrint);
			}
		}

		public void BeginInit() { }
		public void EndInit() { }

		public void StartDoc()
		{
			Paginas.Clear();
			Paginas.Add(new List<Trazo>());
			paginaActual = 1;
		}

		public void NewPage() => Paginas.Add(new List<Trazo>());
		public void EndDoc() => Invalidate();
		public void Preview() => Invalidate();

		private List<Trazo> Pagina => Paginas.Count > 0 ? Paginas[Paginas.Count - 1] : null;

		public void DrawText(int x, int y, string texto)
		{
			Pagina?.Add(new Trazo { Texto = texto, X = x, Y = y, Negrita = FontBold, Subrayado = FontUnderline });
			NewParagraphLine?.Invoke(this, new _DViewProEvents_NewParagraphLineEvent());
		}

		public void DrawLine2(int x1, int y1, int x2, int y2) =>
			Pagina?.Add(new Trazo { X = x1, Y = y1, X2 = x2, Y2 = y2, Pluma = PenStyle });

		public void DrawPicture(string archivo, int x, int y, int ancho, int alto) =>
			Pagina?.Add(new Trazo { X = x, Y = y, X2 = x + ancho, Y2 = y + alto, Imagen = Picture ?? Image.FromFile(archivo) });

		/// <summary>Writes that page as an image to the file named (its format from the extension; EMF as PNG data).</summary>
		public void ExportPage(string archivo, short pagina)
		{
			using (var imagen = Hoja(pagina, 96))
			{
				System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(archivo));
				// Through a FileStream, so that a Windows path reaches the file as MONO_IOMAP maps it.
				using (var flujo = System.IO.File.Create(archivo))
					imagen.Save(flujo, ImageFormat.Png);
			}
		}

		/// <summary>The page (A4, or PageHeight tall) on a white sheet, at that many dots per inch.</summary>
		private Bitmap Hoja(int pagina, int ppp)
		{
			var imagen = new Bitmap(PageWidth * ppp / 1440, PageHeight * ppp / 1440);
			imagen.SetResolution(ppp, ppp);
			using (Graphics g = Graphics.FromImage(imagen))
			{
				g.Clear(Color.White);
				Dibuja(g, pagina, ppp / 1440f);
			}
			return imagen;
		}

		private void Dibuja(Graphics g, int pagina, float escala)
		{
			if (pagina < 1 || pagina > Paginas.Count) return;
			foreach (Trazo t in Paginas[pagina - 1])
			{
				if (t.Texto != null)
				{
					FontStyle estilo = (t.Negrita ? FontStyle.Bold : 0) | (t.Subrayado ? FontStyle.Underline : 0);
					using (var letra = new Font("Arial", 180 * escala, estilo, GraphicsUnit.Pixel))
						g.DrawString(t.Texto, letra, Brushes.Black, t.X * escala, t.Y * escala);
				}
				else if (t.Imagen != null)
					g.DrawImage(t.Imagen, t.X * escala, t.Y * escala, (t.X2 - t.X) * escala, (t.Y2 - t.Y) * escala);
				else
					using (var pluma = new Pen(Color.Black) { DashStyle = t.Pluma == enumPenStyle.Dash ? DashStyle.Dash : t.Pluma == enumPenStyle.Dot ? DashStyle.Dot : DashStyle.Solid })
						g.DrawLine(pluma, t.X * escala, t.Y * escala, t.X2 * escala, t.Y2 * escala);
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			float escala = 96f / 1440f * zoom / 100f;
			var hoja = new RectangleF(10, 10, PageWidth * escala, PageHeight * escala);
			e.Graphics.FillRectangle(Brushes.White, hoja);
			e.Graphics.TranslateTransform(10, 10);
			Dibuja(e.Graphics, paginaActual, escala);
		}

		private void Imprime(bool elegir)
		{
			using (var documento = new PrintDocument())
			{
				if (elegir)
					using (var dialogo = new PrintDialog { Document = documento, UseEXDialog = true })
						if (dialogo.ShowDialog() != DialogResult.OK) return;
				int pagina = 1;
				documento.PrintPage += (s, e) =>
				{
					// As one image in hundredths of an inch, so that text and rules keep one unit.
					using (var hoja = Hoja(pagina, 200))
						e.Graphics.DrawImage(hoja, 0, 0, PageWidth / 14.4f, PageHeight / 14.4f);
					e.HasMorePages = ++pagina <= Paginas.Count;
				};
				documento.Print();
			}
		}
	}
}
