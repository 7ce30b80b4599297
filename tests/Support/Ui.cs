using System;
using System.Drawing;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Infragistics.Shared;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Infragistics.Win.Misc.Tests
{
	/// <summary>
	/// Runs the tests' WinForms work on one long-lived UI thread, behind the licence check opened for the tests,
	/// and drives controls as a user does: through the window messages of the mouse and the keyboard.
	/// </summary>
	internal static class Ui
	{
		private const int WM_MOUSEMOVE = 0x200, WM_LBUTTONDOWN = 0x201, WM_LBUTTONUP = 0x202;
		private const int WM_KEYDOWN = 0x100, WM_KEYUP = 0x101, WM_MOUSELEAVE = 0x2A3;

		private static Thread thread;
		private static ThreadStart pending;
		private static Exception failure;
		private static readonly AutoResetEvent ready = new AutoResetEvent(false);
		private static readonly AutoResetEvent done = new AutoResetEvent(false);

		/// <summary>
		/// Runs the action on the UI thread with the test licence switch on, and rethrows what it throws.
		/// </summary>
		public static void Run(ThreadStart action)
		{
			// Only one caller at a time may hand over an action, because pending and failure are
			// single slots shared with the UI thread.
			lock (ready)
			{
				if (null == thread)
				{
					thread = new Thread(Loop);
					thread.IsBackground = true;
					// WinForms needs a single-threaded apartment. As a background thread, it does
					// not keep the test process alive.
					thread.SetApartmentState(ApartmentState.STA);
					thread.Start();
				}

				pending = action;
				// This is cleared before the handoff so that a failure from an earlier action is
				// not rethrown.
				failure = null;
				ready.Set();
				done.WaitOne();

				// The exception is rethrown on the calling thread, with the UI thread's exception
				// as its inner exception.
				if (null != failure)
					throw new TargetInvocationException(failure.Message, failure);
			}
		}

		private static void Loop()
		{
			UltraLicenseProvider.GrantedForTests = true;

			while (true)
			{
				ready.WaitOne();

				try
				{
					pending();
				}
				catch (Exception e)
				{
					failure = e;
				}

				// The pump runs even after a failure, so messages the action left queued are
				// handled before the caller continues.
				Pump();
				done.Set();
			}
		}

		/// <summary>Processes the pending window messages.</summary>
		public static void Pump()
		{
			// Several rounds with short pauses also handle the messages that are posted while
			// others are being handled.
			for (int i = 0; i < 3; i++)
			{
				Application.DoEvents();
				Thread.Sleep(5);
			}
		}

		/// <summary>Shows the control alone on a new form of the given client size and returns the form.</summary>
		public static Form Show(Control control, int width, int height)
		{
			Form form = new Form();

			form.ClientSize = new Size(width, height);
			form.StartPosition = FormStartPosition.Manual;
			form.Location = new Point(0, 0);
			form.Controls.Add(control);
			form.Show();
			Pump();

			return form;
		}

		/// <summary>Returns the control as it paints itself.</summary>
		public static Bitmap Snapshot(Control control)
		{
			Bitmap bitmap = new Bitmap(control.Width, control.Height);

			control.DrawToBitmap(bitmap, new Rectangle(0, 0, control.Width, control.Height));

			return bitmap;
		}

		/// <summary>Moves the mouse to the point of the control.</summary>
		public static void MouseMove(Control control, Point point)
		{
			Send(control, WM_MOUSEMOVE, 0, point);
		}

		/// <summary>Tells the control that the mouse left it.</summary>
		public static void MouseLeave(Control control)
		{
			Send(control, WM_MOUSELEAVE, 0, Point.Empty);
		}

		/// <summary>Presses the left button at the point of the control.</summary>
		public static void MouseDown(Control control, Point point)
		{
			Send(control, WM_MOUSEMOVE, 0, point);
			// The move comes first so the control sees the mouse over the point before the press.
			// A wParam of 1 marks the left button as held.
			Send(control, WM_LBUTTONDOWN, 1, point);
		}

		/// <summary>Releases the left button at the point of the control.</summary>
		public static void MouseUp(Control control, Point point)
		{
			Send(control, WM_LBUTTONUP, 0, point);
		}

		/// <summary>Clicks the left button at the point of the control.</summary>
		public static void Click(Control control, Point point)
		{
			MouseDown(control, point);
			MouseUp(control, point);
		}

		/// <summary>Presses and releases a key while the control has the focus.</summary>
		public static void Key(Control control, Keys key)
		{
			Send(control, WM_KEYDOWN, (int)key, Point.Empty);
			Send(control, WM_KEYUP, (int)key, Point.Empty);
		}

		/// <summary>Types Alt plus the letter on the form, as the mnemonic of a control.</summary>
		public static bool Mnemonic(Form form, char letter)
		{
			// ProcessMnemonic is not public. Its result tells whether a control on the form took
			// the letter.
			MethodInfo method = typeof(ContainerControl).GetMethod("ProcessMnemonic", BindingFlags.Instance | BindingFlags.NonPublic);
			bool processed = (bool)method.Invoke(form, new object[] { letter });

			Pump();
			return processed;
		}

		private static void Send(Control control, int msg, int wParam, Point point)
		{
			// lParam holds Y in the high 16 bits and X in the low 16. The mask keeps a negative X
			// from spilling into the high half, so (10, 20) becomes 0x0014000A.
			Message message = Message.Create(control.Handle, msg, new IntPtr(wParam), new IntPtr((point.Y << 16) | (point.X & 0xFFFF)));
			MethodInfo wndProc = typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic);

			wndProc.Invoke(control, new object[] { message });
			Pump();
		}
	}
}
