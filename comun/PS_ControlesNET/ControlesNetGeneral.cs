using System.Data;
using System.Windows.Forms;

namespace PS_ControlesNET
{
	/// <summary>
	/// Llenado de los controles de las ventanas a partir de una tabla de datos.
	/// </summary>
	public static class ControlesNetGeneral
	{
		/// <summary>
		/// Los elementos conservan el orden de los renglones de la tabla, porque los llamadores
		/// usan SelectedIndex como índice de renglón. Cada combo lleva su propia posición, aunque
		/// dos compartan la tabla.
		/// </summary>
		public static void LlenaCombo(ComboBox combo, DataTable tabla, string campoMostrar, string campoValor)
		{
			combo.DataSource = null;
			combo.DisplayMember = campoMostrar;
			combo.ValueMember = campoValor;
			combo.DataSource = new BindingSource(tabla, null);
		}

		/// <summary>
		/// Lista en la ListBox la columna1 de los renglones que cumplen filtro + texto + "%'", como
		/// "NOMBRE LIKE '%" con lo que lleva escrito la caja.
		/// </summary>
		public static void Filtro(ListBox lista, TextBox caja, DataTable tabla, string filtro, string columna1, string columna2, string columna3, int tamaño)
		{
			lista.Items.Clear();
			foreach (DataRow renglon in tabla.Select(filtro + caja.Text.Replace("'", "''") + "%'"))
				lista.Items.Add(renglon[columna1].ToString());
		}

		/// <summary>Vacía la lista cuando la caja de búsqueda está vacía.</summary>
		public static void BorraContenidoListBox(TextBox caja, ListBox lista)
		{
			if (caja.Text.Length == 0) lista.Items.Clear();
		}

		public static void LlenaGrid(DataGridView grid, DataTable tabla)
		{
			grid.DataSource = null;
			grid.DataSource = tabla;
		}
	}
}
