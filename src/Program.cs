/*
 * Starts the program by running the main application window.
 */
using System;
using System.Windows.Forms;

namespace VisualXpress
{
	public class Program
	{
		[STAThread]
		public static void Main()
		{
			Application.Run(new frmApplicationWindow());
		}
	}
}
