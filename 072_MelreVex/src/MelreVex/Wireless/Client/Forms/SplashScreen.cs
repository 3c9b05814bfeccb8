using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using MelreVex.BUGReport;

namespace MelreVex.Wireless.Client.Forms
{
	/// <summary>
	/// The window shown while the client starts. It runs on its own thread with its own message
	/// loop, so it keeps painting while the main thread loads the configuration and builds the
	/// main form; HideSplashScreen closes it.
	/// </summary>
	public class SplashScreen : Form
	{
		private static readonly object so_splash = new object();
		private static SplashScreen _instance;
		private static Thread _thread;
		private static ManualResetEvent _shown;

		private Label labelApplication;
		private Label labelLoading;

		private SplashScreen()
		{
			InitializeComponent();
			string applicationName = SystemEventHandler.Config.ApplicationName;
			labelApplication.Text = string.IsNullOrEmpty(applicationName) ? Application.ProductName : applicationName;
		}

		/// <summary>
		/// Shows the splash window; a second call while it is shown does nothing.
		/// </summary>
		public static void ShowSplashScreen()
		{
			lock (so_splash)
			{
				if (_thread != null)
					return;

				_shown = new ManualResetEvent(false);
				_thread = new Thread(RunSplash);
				_thread.IsBackground = true;
				_thread.SetApartmentState(ApartmentState.STA);
				_thread.Name = "SplashScreen";
				_thread.Start();
			}
			// Returns once the window exists, so a HideSplashScreen right after finds it.
			_shown.WaitOne(5000, false);
		}

		/// <summary>
		/// Closes the splash window and ends its thread.
		/// </summary>
		public static void HideSplashScreen()
		{
			SplashScreen splash;
			Thread thread;
			lock (so_splash)
			{
				splash = _instance;
				thread = _thread;
				_instance = null;
				_thread = null;
			}

			if (splash != null)
			{
				try
				{
					if (splash.IsHandleCreated && !splash.IsDisposed)
						splash.BeginInvoke(new MethodInvoker(splash.Close));
				}
				catch (InvalidOperationException)
				{
					// The window closed by itself in the meantime.
				}
			}

			if (thread != null && thread != Thread.CurrentThread)
				thread.Join(5000);
		}

		private static void RunSplash()
		{
			SplashScreen splash = new SplashScreen();
			splash.Shown += delegate { _shown.Set(); };
			lock (so_splash)
				_instance = splash;
			try
			{
				Application.Run(splash);
			}
			finally
			{
				_shown.Set();
				splash.Dispose();
			}
		}

		private void InitializeComponent()
		{
			this.labelApplication = new Label();
			this.labelLoading = new Label();
			this.SuspendLayout();
			// 
			// labelApplication
			// 
			this.labelApplication.Dock = DockStyle.Fill;
			this.labelApplication.Font = new Font("Microsoft Sans Serif", 18F, FontStyle.Bold);
			this.labelApplication.ForeColor = Color.FromArgb(0, 41, 69);
			this.labelApplication.Name = "labelApplication";
			this.labelApplication.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// labelLoading
			// 
			this.labelLoading.Dock = DockStyle.Bottom;
			this.labelLoading.Height = 32;
			this.labelLoading.Name = "labelLoading";
			this.labelLoading.Text = "Loading...";
			this.labelLoading.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// SplashScreen
			// 
			this.BackColor = Color.White;
			this.ClientSize = new Size(420, 220);
			this.Controls.Add(this.labelApplication);
			this.Controls.Add(this.labelLoading);
			this.FormBorderStyle = FormBorderStyle.None;
			this.Name = "SplashScreen";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.TopMost = true;
			this.ResumeLayout(false);
		}
	}
}
