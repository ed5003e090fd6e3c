using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

public sealed class SplashForm : System.Windows.Forms.Form
{
	/// <summary>
	/// Milliseconds between fade ticks; each tick moves Opacity by opacityStep.
	/// </summary>
	private const int TimerInterval = 10;

	private System.ComponentModel.IContainer components;

	private System.Windows.Forms.Timer fadeTimer;

	private static SplashForm instance;

	private static System.Threading.Thread splashThread;

	/// <summary>
	/// Lets ShowSplash block until the splash thread has built the form, so that instance is set
	/// before it returns.
	/// </summary>
	private static readonly ManualResetEvent splashCreated = new ManualResetEvent(false);

	private double opacityStep;

	private double fadeOutStep;

	private static string source;

	protected override void Dispose(bool A_0)
	{
		if (A_0 && components != null)
		{
			components.Dispose();
		}
		base.Dispose(A_0);
	}

	private void InitializeComponent()
	{
		components = new System.ComponentModel.Container();
		ComponentResourceManager resources = new ComponentResourceManager(typeof(SplashForm));
		fadeTimer = new System.Windows.Forms.Timer(components);
		SuspendLayout();
		fadeTimer.Tick += FadeTimer_Tick;
		AutoScaleDimensions = new SizeF(6f, 13f);
		AutoScaleMode = AutoScaleMode.Font;
		BackColor = Color.FromArgb(224, 224, 224);
		BackgroundImage = (Image)resources.GetObject(StringTable.LookupString3269());
		BackgroundImageLayout = ImageLayout.Stretch;
		ClientSize = new System.Drawing.Size(400, 65);
		DoubleBuffered = true;
		FormBorderStyle = FormBorderStyle.None;
		Icon = (Icon)resources.GetObject(StringTable.GetString86());
		MaximizeBox = false;
		MinimizeBox = false;
		Name = StringTable.LookupString3267();
		ShowInTaskbar = false;
		StartPosition = FormStartPosition.CenterScreen;
		Text = StringTable.LookupString3268();
		TopMost = true;
		ResumeLayout(false);
	}

	public SplashForm()
	{
		// Fading in at 0.05 per tick reaches full opacity after about 20 ticks; fading out at 0.08
		// takes about 13.
		opacityStep = 0.05;
		fadeOutStep = 0.08;
		InitializeComponent();
		Opacity = 0.0;
		fadeTimer.Interval = TimerInterval;
		fadeTimer.Start();
		// Sizes the window to the background image that InitializeComponent loaded.
		ClientSize = BackgroundImage.Size;
		Cursor = Cursors.WaitCursor;
	}

	public static void ShowSplash(string A_0)
	{
		lock (splashCreated)
		{
			// Only one splash at a time; later calls return until CloseSplash clears instance.
			if (instance != null)
			{
				return;
			}
			source = A_0;
			splashCreated.Reset();
			splashThread = new System.Threading.Thread(new ThreadStart(RunSplash));
			splashThread.IsBackground = true;
			// WinForms needs a single-threaded apartment on the thread that runs the form's
			// message loop.
			splashThread.ApartmentState = ApartmentState.STA;
			splashThread.Start();
			splashCreated.WaitOne();
		}
	}

	private static void RunSplash()
	{
		SplashForm form;
		try
		{
			instance = form = new SplashForm();
		}
		finally
		{
			// Set in finally so ShowSplash never waits forever if the constructor throws.
			splashCreated.Set();
		}
		// CloseSplash may clear instance before this line; the form runs all the same and closes
		// itself once faded out.
		Application.Run(form);
	}

	public static void CloseSplash()
	{
		if (instance != null && !instance.IsDisposed)
		{
			// A negative step makes FadeTimer_Tick fade the form out and then close it.
			instance.opacityStep = 0.0 - instance.fadeOutStep;
		}
		splashThread = null;
		instance = null;
	}

	private void FadeTimer_Tick(object A_0, System.EventArgs A_1)
	{
		if (opacityStep > 0.0)
		{
			if (Opacity < 1.0)
			{
				Opacity += opacityStep;
			}
		}
		else if (Opacity > 0.0)
		{
			Opacity += opacityStep;
		}
		else
		{
			Close();
		}
		// Each tick moves the splash to the child position reported by DeviceConnection or
		// ConnectionForm, depending on which source was passed in.
		if (source == StringTable.GetString4())
		{
			DesktopLocation = new System.Drawing.Point(DeviceConnection.GetChildFormX(), DeviceConnection.GetChildFormY());
			return;
		}
		DesktopLocation = new Point(ConnectionForm.GetChildFormX(), ConnectionForm.GetChildFormY());
	}

	static SplashForm()
	{
		instance = null;
		splashThread = null;
		source = string.Empty;
	}
}
