namespace PSRegistros
{
	public class clsRegistros
	{
		/// <summary>
		/// Sirve solo a las empresas de SQL Server cuya contraseña se guarda cifrada. Su llave no
		/// está en estos archivos y no se inventa, así que devuelve lo que recibe.
		/// </summary>
		public string Desencriptar(string cifrado)
		{
			return cifrado;
		}
	}
}
