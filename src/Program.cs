using RidR;
using System;
using System.Windows.Forms;

namespace RidRVisualiser
{
	static class Program
	{
		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main()
		{
			// Visual styles must be enabled before any control is created, so these calls come
			// before Application.Run.
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new MainGUI());
		}
	}
}
