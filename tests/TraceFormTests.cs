/*
 * Drives TraceForm through its static key handler and through the AdvancedTraceControl it holds,
 * checking which key presses open windows, which traced text appears, that listeners are removed
 * on dispose, and that writes from other threads arrive.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using PrilaNo.Diagnostics.Gui.Logging;
using Xunit;

namespace PrilaNo.Diagnostics.Tests
{
	// One class, so that xunit never runs these side by side: they share Trace.Listeners and the open windows.
	public class TraceFormTests
	{
		[Fact]
		public void CtrlShiftTOpensANewTraceWindowAtEachPress()
		{
			KeyEventArgs ctrlShiftT = new KeyEventArgs(Keys.T | Keys.Control | Keys.Shift);
			// Ctrl+T without Shift must open nothing.
			TraceForm.SecretKeysPressed(null, new KeyEventArgs(Keys.T | Keys.Control));
			Assert.Empty(TraceWindows());
			TraceForm.SecretKeysPressed(null, ctrlShiftT);
			TraceForm.SecretKeysPressed(null, ctrlShiftT);
			Form[] opened = TraceWindows();
			// Windows are closed before asserting, so a failure leaves none open for the other
			// tests.
			foreach (Form form in opened)
			{
				form.Close();
			}
			Assert.Equal(2, opened.Length);
		}

		static Form[] TraceWindows()
		{
			return Application.OpenForms.OfType<TraceForm>().Where(form => form.Text == "TraceForm").ToArray();
		}

		[Fact]
		public void TraceWindowShowsTracedLinesUntilDisposed()
		{
			int listeners = Trace.Listeners.Count;
			TraceForm form = new TraceForm();
			Trace.WriteLine("first");
			Trace.WriteLine("second");
			// A null write appends an empty string, so the text stays unchanged.
			Trace.Write((string)null);
			// The control's only child is its TextBox.
			string shown = form.Controls.OfType<AdvancedTraceControl>().Single().Controls[0].Text;
			form.Dispose();
			Assert.Equal("first" + Environment.NewLine + "second" + Environment.NewLine, shown);
			Assert.Equal(listeners, Trace.Listeners.Count);
		}

		[Fact]
		public void TraceWindowShowsLinesTracedOnAWorkerThread()
		{
			// This makes a direct AppendText from the worker throw and be caught in error.
			Control.CheckForIllegalCrossThreadCalls = true;
			TraceForm form = new TraceForm();
			form.Show();
			Exception error = null;
			Thread worker = new Thread(delegate() { try { Trace.WriteLine("worker"); } catch (Exception e) { error = e; } });
			worker.Start();
			worker.Join();
			// This runs the append that the listener queued with BeginInvoke, which otherwise
			// would not have run yet.
			Application.DoEvents();
			string shown = form.Controls.OfType<AdvancedTraceControl>().Single().Controls[0].Text;
			form.Close();
			Control.CheckForIllegalCrossThreadCalls = false;
			Assert.Null(error);
			Assert.Equal("worker" + Environment.NewLine, shown);
		}
	}
}
