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

		public static void LlenaGrid(DataGridView grid, DataTable tabla)
		{
			grid.DataSource = null;
			grid.DataSource = tabla;
		}
	}
}
