/*
 * Shows trace output in a window filled by a docked AdvancedTraceControl, with a static keyboard
 * hook that opens such a window. A host attaches SecretKeysPressed to a KeyDown event, and on
 * Ctrl+Shift+T ShowTraceForm builds a new TraceForm and adds a further configured trace control to
 * it.
 */
using System.ComponentModel;

using System.Drawing;
using System.Windows.Forms;
using PrilaNo.Diagnostics;

namespace PrilaNo.Diagnostics.Gui.Logging
{
	public class TraceForm : System.Windows.Forms.Form
	{
		private PrilaNo.Diagnostics.Gui.Logging.AdvancedTraceControl advancedTraceControl1;
		private System.ComponentModel.Container components;


		public TraceForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Owned components are released only on an explicit Dispose call, not during
			// finalization.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(TraceForm));
			this.advancedTraceControl1 = new PrilaNo.Diagnostics.Gui.Logging.AdvancedTraceControl();
			this.SuspendLayout();
			// 
			// advancedTraceControl1
			// 
			this.advancedTraceControl1.Cursor = System.Windows.Forms.Cursors.Hand;
			this.advancedTraceControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.advancedTraceControl1.Location = new System.Drawing.Point(0, 0);
			this.advancedTraceControl1.Name = "advancedTraceControl1";
			this.advancedTraceControl1.Size = new System.Drawing.Size(536, 341);
			this.advancedTraceControl1.TabIndex = 1;
			// 
			// TraceForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(536, 341);
			this.Controls.Add(this.advancedTraceControl1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "TraceForm /*THREAD!*/";
			this.Text = "Трассировка";
			this.ResumeLayout(false);
		}
		#endregion
		/// <summary>
		/// Matches the KeyEventHandler signature so it can be attached to any control's KeyDown
		/// event, and ignores every key other than T held with both Shift and Control.
		/// </summary>
		public static void SecretKeysPressed(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.T && e.Shift && e.Control)
			{
				ShowTraceForm();  
			}
		}
		/// <summary>
		/// Keeps no reference to the window, so each call opens another independent window.
		/// </summary>
		static void ShowTraceForm()
		{
			TraceForm trace = new TraceForm();
			AdvancedTraceControl traceControl = new AdvancedTraceControl();

			// 
			// traceControl1
			// 
			traceControl.AutoScroll = true;
			traceControl.Cursor = System.Windows.Forms.Cursors.Hand;
			traceControl.Dock = System.Windows.Forms.DockStyle.Fill;
			traceControl.Location = new System.Drawing.Point(0, 32);
			traceControl.Name = "traceControl1";
			traceControl.Size = new System.Drawing.Size(448, 309);
			traceControl.TabIndex = 1;
			// 
			// TraceForm
			// 
			trace.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			trace.ClientSize = new System.Drawing.Size(448, 341);
			trace.Controls.Add(traceControl);
			trace.Name = "TraceForm";	
			trace.Text = "TraceForm";
			trace.ResumeLayout(false);
			// Show opens the window modelessly and returns at once.
			trace.Show();
		}
	}
}
