using System;
using System.Collections.Concurrent;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace VisualXpress.Tests
{
	/// <summary>
	/// Runs the forms of every test on one thread, as the program does.
	/// </summary>
	static class Ui
	{
		static readonly BlockingCollection<Action> s_Work = new BlockingCollection<Action>();

		static Ui()
		{
			Thread l_Thread = new Thread(() => { foreach (Action l_Work in s_Work.GetConsumingEnumerable()) l_Work(); });
			l_Thread.SetApartmentState(ApartmentState.STA);
			l_Thread.IsBackground = true;
			l_Thread.Start();
		}

		public static void Run(Action f_Work)
		{
			Exception l_Error = null;
			ManualResetEvent l_Done = new ManualResetEvent(false);
			s_Work.Add(() =>
			{
				try { f_Work(); }
				catch (Exception e) { l_Error = e; }
				l_Done.Set();
			});
			l_Done.WaitOne();
			if (null != l_Error)
				throw new Exception(l_Error.Message, l_Error);
		}

		public static frmApplicationWindow Start()
		{
			frmApplicationWindow l_Main = new frmApplicationWindow();
			l_Main.Show();
			Pump(300);
			return l_Main;
		}

		public static void Pump(int f_nMilliseconds)
		{
			DateTime l_End = DateTime.Now.AddMilliseconds(f_nMilliseconds);
			do
			{
				Application.DoEvents();
				Thread.Sleep(10);
			}
			while (DateTime.Now < l_End);
		}

		/// <summary>
		/// Runs f_Act once on the first open form that f_Find picks, while a modal dialog waits.
		/// </summary>
		public static void WhenShown(Func<Form, bool> f_Find, Action<Form> f_Act)
		{
			System.Windows.Forms.Timer l_Timer = new System.Windows.Forms.Timer();
			l_Timer.Interval = 100;
			l_Timer.Tick += delegate
			{
				foreach (Form l_Form in Application.OpenForms)
				{
					if (l_Form.Visible && f_Find(l_Form))
					{
						l_Timer.Stop();
						f_Act(l_Form);
						return;
					}
				}
			};
			l_Timer.Start();
		}

		public static T Get<T>(object f_Object, string f_strName)
		{
			return (T) f_Object.GetType().GetField(f_strName, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(f_Object);
		}

		/// <summary>
		/// Calls a protected On… method of a control, as the control does on its input.
		/// </summary>
		public static void Raise(Control f_Control, string f_strMethod, EventArgs f_Args)
		{
			typeof(Control).GetMethod(f_strMethod, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f_Control, new object[] { f_Args });
		}
	}
}
