using System;
using System.Windows.Forms;

using VelriFen;

namespace VelriFen_Time
{
	static class Program
	{
		/// <summary>
		/// The main entry point: the clock window, set up from the command line.
		/// </summary>
		[STAThread]
		static void Main(string[] args)
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new ONAIRTime(new Arguments(args)));
		}
	}
}
