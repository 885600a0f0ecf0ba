using System;
using System.Windows.Forms;

namespace LargeAddressAware
{
	static class Program
	{
		/// <summary>
		/// The arguments are the files to open.
		/// </summary>
		[STAThread]
		static void Main(string[] args)
		{
			Application.Run(new Main(args));
		}
	}
}
