/*
 * Runs the Prekontiranje form as the program's main window.
 */
using System;
using System.Windows.Forms;

namespace Prekontiranje
{
	static class Program
	{
		[STAThread]
		static void Main()
		{
			Application.Run(new Prekontiranje());
		}
	}
}
