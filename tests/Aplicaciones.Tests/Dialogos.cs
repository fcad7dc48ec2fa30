using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Aplicaciones.Tests
{
	/// <summary>Closes the message boxes a call shows, keeping their texts.</summary>
	public static class Dialogos
	{
		public static List<string> Mensajes(Action accion, DialogResult respuesta = DialogResult.None)
		{
			var mensajes = new List<string>();
			EventHandler cerrar = (s, e) =>
			{
				foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
					if (f.GetType().Name == "MessageBoxForm")
					{
						var campo = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
						mensajes.Add(campo?.GetValue(f) as string ?? f.Text);
						// Mono's Yes button carries no DialogResult, only its text.
						Button boton = respuesta == DialogResult.None ? null : f.Controls.OfType<Button>().FirstOrDefault(b => b.DialogResult == respuesta || b.Text.Replace("&", "") == respuesta.ToString());
						if (boton != null) boton.PerformClick(); else f.Close();
					}
			};
			Application.Idle += cerrar;
			// Mono raises no Idle inside a box that a BeginInvoke shows during DoEvents.
			var reloj = new Timer { Interval = 100 };
			reloj.Tick += cerrar;
			reloj.Start();
			try { accion(); }
			finally { Application.Idle -= cerrar; reloj.Dispose(); }
			return mensajes;
		}

		/// <summary>
		/// The programs read Delfin.mdb beside their start folder; under vstest that is the test
		/// host's, so the copy scripts/delfin.sh made beside the tests is put there.
		/// </summary>
		public static void Delfin()
		{
			System.IO.File.Copy(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Delfin.mdb"), System.IO.Path.Combine(Application.StartupPath, "Delfin.mdb"), true);
		}

		public static T Control<T>(Control padre, string nombre) where T : Control => (T)padre.Controls.Find(nombre, true).Single();
	}
}
