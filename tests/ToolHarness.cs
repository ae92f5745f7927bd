using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DRHX_PC_Tool;
using Xunit;

namespace DRHX.Tests
{
	/// <summary>
	/// The tool's main window as Program starts it, on its own STA thread with a message loop;
	/// tests reach its private controls and handlers by name and run them on the window's thread.
	/// </summary>
	[CollectionDefinition("serial line")]
	public class LineCollection : ICollectionFixture<LineCollection>, IDisposable
	{
		public void Dispose()
		{
			Tool.Close();
		}
	}

	public static class Tool
	{
		public static readonly string Port = Environment.GetEnvironmentVariable("DRHX_TOOL_PORT") ?? "/dev/ttyUSB90";
		static MainForm form;
		static Thread ui;

		public static MainForm Form
		{
			get
			{
				lock (Port)
				{
					if (form == null)
					{
						Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
						var shown = new ManualResetEvent(false);
						ui = new Thread(() =>
						{
							form = new MainForm();
							form.Shown += (s, e) => shown.Set();
							Application.Run(form);
						});
						ui.IsBackground = true;
						ui.SetApartmentState(ApartmentState.STA);
						ui.Start();
						shown.WaitOne(60000);
					}
					return form;
				}
			}
		}

		/// <summary>Closes the window, as the user would, once the tests are done.</summary>
		public static void Close()
		{
			if (form != null)
			{
				form.BeginInvoke((Action)form.Close);
				ui.Join(30000);
			}
		}

		public static T On<T>(Func<T> f)
		{
			return (T)Form.Invoke(f);
		}

		public static void On(Action a)
		{
			Form.Invoke(a);
		}

		public static T Get<T>(string field)
		{
			return (T)typeof(MainForm).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(Form);
		}

		public static void Set(string field, object value)
		{
			On(() => typeof(MainForm).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(Form, value));
		}

		/// <summary>Runs a method of the form on its thread; a handler gets its control as sender.</summary>
		public static object Call(string method, params object[] args)
		{
			return On(() =>
			{
				try
				{
					return typeof(MainForm).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(Form, args);
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			});
		}

		/// <summary>Raises a control's handler as the control's event would.</summary>
		public static void Raise(string handler, string control)
		{
			Call(handler, Get<object>(control), EventArgs.Empty);
		}

		public static bool WaitFor(Func<bool> done, int milliseconds = 20000)
		{
			var end = DateTime.Now.AddMilliseconds(milliseconds);
			while (!On(done))
			{
				if (DateTime.Now > end)
					return false;
				Thread.Sleep(50);
			}
			return true;
		}

		/// <summary>A private field of a Mono control or dialog (or of its base classes).</summary>
		public static object Field(object o, string name)
		{
			for (var t = o.GetType(); ; t = t.BaseType)
			{
				var f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic);
				if (f != null)
					return f.GetValue(o);
			}
		}

		public static void Show(string page)
		{
			On(() => Get<TabControl>("tabControlMain").SelectedTab = Get<TabPage>(page));
		}

		/// <summary>Picks the tool-end port and the stand-in's Modbus ID on Setup, then opens the page.</summary>
		public static void Connect(string page)
		{
			var combo = Get<ComboBox>("comboBoxSetupSerialComPort");
			Show("tabPageSetup");
			Assert.True(WaitFor(() => combo.Items.Contains(Port)), "port");
			On(() => combo.SelectedItem = Port);
			On(() => Get<NumericUpDown>("numericUpDownSetupSerialPortModBusId").Value = 79);
			Show(page);
		}

		/// <summary>Restarts the serial line and the stand-in drive (stubs/line.sh) with these drive arguments.</summary>
		public static void Line(string arguments)
		{
			string dir = AppDomain.CurrentDomain.BaseDirectory;
			while (!File.Exists(Path.Combine(dir, "stubs", "line.sh")))
				dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
			var p = Process.Start(new ProcessStartInfo("bash", "-c \"bash stubs/line.sh start " + arguments + " >/dev/null\"") { WorkingDirectory = dir, UseShellExecute = false });
			p.WaitForExit();
			Assert.Equal(0, p.ExitCode);
		}
	}
}
