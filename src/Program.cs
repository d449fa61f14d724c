using System;
using System.Windows.Forms;

namespace TmProjector
{
	internal static class Program
	{
		/// <summary>
		/// The program's entry point: runs the Main form.
		/// </summary>
		[STAThread]
		private static void Main()
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new Main());
		}
	}
}
