using System;
using System.Diagnostics;
using System.Windows.Forms;
using PrilaNo.Diagnostics.Gui.Logging;

namespace PrilaNo.Diagnostics.Example
{
	/// <summary>
	/// A plain host: Ctrl+Shift+T opens a trace window, and the button writes a numbered line through Trace.
	/// </summary>
	static class Program
	{
		[STAThread]
		static void Main()
		{
			Form host = new Form();
			host.Text = "Host";
			host.KeyPreview = true;
			host.KeyDown += new KeyEventHandler(TraceForm.SecretKeysPressed);
			Button button = new Button();
			button.Text = "Trace";
			int count = 0;
			button.Click += delegate { Trace.WriteLine("Line " + ++count); };
			host.Controls.Add(button);
			Application.Run(host);
		}
	}
}
