/*
 * Hosts a single Form1 for all tests on a background STA thread, and runs each test action on that
 * thread through Control.Invoke. A 50 ms timer closes every other open form with Answer and
 * records it in Boxes as title|text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FormTest.Tests
{
	/// <summary>
	/// Runs the program's window on a thread of its own, as Program.Main does, and answers every
	/// message box that opens on it, keeping its title and text.
	/// </summary>
	public static class Window
	{
		public static readonly List<string> Boxes = new List<string>();
		public static DialogResult Answer = DialogResult.OK;
		public static int BoxesAtStart;
		static Form1 form;

		static Form1 Start()
		{
			if (form != null)
				return form;
			var shown = new ManualResetEvent(false);
			var thread = new Thread(() =>
			{
				var window = new Form1();
				var timer = new System.Windows.Forms.Timer { Interval = 50 };
				timer.Tick += (s, e) =>
				{
					foreach (Form box in Application.OpenForms.Cast<Form>().ToList())
					{
						if (box == window)
							continue;
						// The text is read from a private field. If that field is absent, nothing
						// follows the bar.
						var text = box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
						Boxes.Add(box.Text + "|" + text?.GetValue(box));
						box.DialogResult = Answer;
					}
				};
				timer.Start();
				// BoxesAtStart counts boxes raised during loading, and form is set only once the
				// window is shown.
				window.Shown += (s, e) => { BoxesAtStart = Boxes.Count; form = window; shown.Set(); };
				Application.Run(window);
			});
			thread.IsBackground = true;
			thread.SetApartmentState(ApartmentState.STA);
			thread.Start();
			shown.WaitOne();
			return form;
		}

		public static T Run<T>(Func<Form1, T> action)
		{
			// The lock keeps two callers from starting two windows.
			lock (Boxes)
				Start();
			// Invoke blocks until the action ends, and any box the action opens is closed by the
			// timer meanwhile.
			return (T)form.Invoke(action, form);
		}

		/// <summary>Types the text into the expression box, presses Evaluate and reads the result box.</summary>
		public static string Evaluate(string expression)
		{
			// Clearing first leaves only the boxes raised by this click.
			Boxes.Clear();
			return Run(f => { f.cmbExpression.Text = expression; f.btnEval.PerformClick(); return f.txtResult.Text; });
		}

		public static void Define(string definition)
		{
			Boxes.Clear();
			Run(f => { f.cmbDefine.Text = definition; f.btnDefine.PerformClick(); return 0; });
		}
	}

	public class StartTests
	{
		[Fact]
		public void WindowOpensWithLoadRunThrough()
		{
			Window.Run(f => 0);
			Assert.Equal(0, Window.BoxesAtStart);
			Assert.Equal(17, Window.Run(f => f.Controls.Count));
			Assert.Equal(new[] { false, false, false, true, true }, Window.Run(f => new[] { 0, 1, 2, 3, 4 }.Select(i => f.chkFPU.GetItemChecked(i)).ToArray()));
		}
	}
}
