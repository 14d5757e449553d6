using System.Diagnostics;
using System.Windows.Forms;

namespace PrilaNo.Diagnostics.Gui.Logging
{
	/// <summary>
	/// Shows, in the order each thread writes it, what the program writes through System.Diagnostics.Trace while the control lives.
	/// </summary>
	public class AdvancedTraceControl : System.Windows.Forms.UserControl
	{
		private TextBox textBox = new TextBox();
		private TextBoxListener listener;

		public AdvancedTraceControl()
		{
			textBox.Multiline = true;
			textBox.ReadOnly = true;
			textBox.ScrollBars = ScrollBars.Vertical;
			textBox.Dock = DockStyle.Fill;
			this.Controls.Add(textBox);
			listener = new TextBoxListener(textBox);
			Trace.Listeners.Add(listener);
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				Trace.Listeners.Remove(listener);
			}
			base.Dispose( disposing );
		}

		private class TextBoxListener : TraceListener
		{
			private TextBox textBox;

			public TextBoxListener(TextBox textBox)
			{
				this.textBox = textBox;
			}

			public override void Write(string message)
			{
				// Trace is written on any thread, the TextBox only on the thread that made it.
				if (textBox.InvokeRequired)
				{
					textBox.BeginInvoke(new MethodInvoker(delegate { Write(message); }));
				}
				else
				{
					textBox.AppendText(message ?? "");
				}
			}

			public override void WriteLine(string message)
			{
				Write(message + System.Environment.NewLine);
			}
		}
	}
}
