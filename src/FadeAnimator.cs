using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Windows.Forms;

/// <summary>
/// Plays a screen's entry animations. The screen hides a control and hands it over; once the
/// control's form is on screen, a picture of the control is drawn frame by frame, through
/// PixelEffects and the BoxStyle, on a cover in the control's place, and at the end the cover
/// goes and the control is made visible. The animation time runs from 1 down to 0, by the step
/// each frame.
/// </summary>
public sealed class FadeAnimator
{
	private BoxStyle style = BoxStyle.CreateDefault();

	private float step = 0.02f;

	private readonly List<Entry> entries = new List<Entry>();

	private Timer timer;

	public void SetStyle(BoxStyle style)
	{
		this.style = style;
	}

	public void SetStep(float step)
	{
		this.step = step;
	}

	/// <summary>
	/// Queues the control's entry, with style, or with this animator's style when style is null.
	/// A parallel entry plays at once; the others play one after another in the order given.
	/// </summary>
	public void Show(Control control, bool parallel, BoxStyle style)
	{
		entries.Add(new Entry { Control = control, Parallel = parallel, Style = style ?? this.style, Time = 1f });
		if (timer == null)
		{
			timer = new Timer { Interval = 10 };
			timer.Tick += new EventHandler(OnTick);
		}
		timer.Start();
	}

	// The names the screens use for the three members above.
	public void kem(BoxStyle style) { SetStyle(style); }
	public void SetAnimation(BoxStyle style) { SetStyle(style); }
	public BoxStyle Style { get { return style; } set { SetStyle(value); } }
	public BoxStyle AnimationType { get { return style; } set { SetStyle(value); } }
	public BoxStyle DefaultAnimation { get { return style; } set { SetStyle(value); } }
	public void kem(float step) { SetStep(step); }
	public void SetSpeed(float step) { SetStep(step); }
	public void SetOpacity(float step) { SetStep(step); }
	public void SetOpacityAsPercentage(float step) { SetStep(step); }
	public void SetInterval(float step) { SetStep(step); }
	public void SetTimeStep(float step) { SetStep(step); }
	public float TimeStep { get { return step; } set { SetStep(value); } }
	public void Animate(Control control, bool parallel, BoxStyle style) { Show(control, parallel, style); }
	public void kem(Control control, bool parallel, BoxStyle style) { Show(control, parallel, style); }
	public void Apply(Control control, bool parallel, BoxStyle style) { Show(control, parallel, style); }
	public void Attach(Control control, bool parallel, BoxStyle style) { Show(control, parallel, style); }
	public void AddComponents(Control control, bool parallel, BoxStyle style) { Show(control, parallel, style); }
	public void ShowControl(Control control, bool parallel, BoxStyle style) { Show(control, parallel, style); }
	public void RegisterControl(Control control, bool parallel, BoxStyle style) { Show(control, parallel, style); }

	private void OnTick(object sender, EventArgs e)
	{
		bool sequentialPlaying = false;
		foreach (Entry entry in entries.ToArray())
		{
			if (!entry.Parallel)
			{
				if (sequentialPlaying) continue;
				sequentialPlaying = true;
			}
			if (Advance(entry))
			{
				entry.Finish();
				entries.Remove(entry);
			}
		}
		if (entries.Count == 0) timer.Stop();
	}

	/// <summary>
	/// Plays one frame of the entry and tells whether it is over. It waits while the control's
	/// form or parent is not on screen, and ends at once if the screen has shown the control
	/// itself or the control is gone.
	/// </summary>
	private bool Advance(Entry entry)
	{
		Control control = entry.Control;
		if (control.IsDisposed) return true;
		Form form = control.FindForm();
		if (form == null || !form.Visible || control.Parent == null || !control.Parent.Visible) return false;
		if (entry.Cover == null)
		{
			if (control.Visible) return true;
			entry.Start();
		}
		entry.Time -= step;
		if (entry.Time <= 0f) return true;
		entry.Draw();
		return false;
	}

	private sealed class Entry
	{
		public Control Control;

		public bool Parallel;

		public BoxStyle Style;

		public float Time;

		public Cover Cover;

		private Bitmap picture;

		// Kept from frame to frame by PixelEffects.ApplyJitterDisplace.
		private Point[] scatter;

		private byte[] source;

		public void Start()
		{
			picture = new Bitmap(Math.Max(1, Control.Width), Math.Max(1, Control.Height), PixelFormat.Format32bppArgb);
			// Shown only while it is drawn, so that its children tell their own visibility; nothing
			// is painted on screen in between.
			Control.Visible = true;
			DrawTree(Control, picture, Point.Empty);
			Control.Visible = false;
			Cover = new Cover { Bounds = Control.Bounds };
			Control.Parent.Controls.Add(Cover);
			Cover.BringToFront();
		}

		// Mono's DrawToBitmap leaves a control's children out, so each visible child is drawn
		// over its parent in its own place.
		private static void DrawTree(Control control, Bitmap picture, Point at)
		{
			control.DrawToBitmap(picture, new Rectangle(at, control.Size));
			for (int i = control.Controls.Count - 1; i >= 0; i--)
			{
				Control child = control.Controls[i];
				if (child.Visible) DrawTree(child, picture, new Point(at.X + child.Left, at.Y + child.Top));
			}
		}

		public void Draw()
		{
			Rectangle area = new Rectangle(Point.Empty, picture.Size);
			Bitmap frame = new Bitmap(area.Width, area.Height, PixelFormat.Format32bppArgb);
			using (Graphics g = Graphics.FromImage(frame))
			using (Matrix matrix = new Matrix())
			{
				RenderContext context = new RenderContext(matrix, area, Time);
				PixelEffects.ApplyShiftTransform(context, Style);
				PixelEffects.ApplyCenteredScale(context, Style);
				PixelEffects.ApplyRotation(context, Style);
				g.Transform = matrix;
				g.DrawImage(picture, area);
			}
			BitmapData data = frame.LockBits(area, ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);
			byte[] pixels = new byte[data.Stride * area.Height];
			Marshal.Copy(data.Scan0, pixels, 0, pixels.Length);
			ImageData image = new ImageData(pixels, area.Size, data.Stride, Time);
			PixelEffects.ComputeFalloff(image, Style);
			PixelEffects.ApplyJitterDisplace(image, Style, ref scatter, ref source);
			PixelEffects.ApplyShadow(image, Style);
			PixelEffects.ScaleAlpha(image, Style);
			Marshal.Copy(pixels, 0, data.Scan0, pixels.Length);
			frame.UnlockBits(data);
			Cover.SetFrame(frame);
		}

		public void Finish()
		{
			if (Cover != null)
			{
				if (Cover.Parent != null) Cover.Parent.Controls.Remove(Cover);
				Cover.Dispose();
				picture.Dispose();
			}
			if (!Control.IsDisposed) Control.Visible = true;
		}
	}

	/// <summary>
	/// Stands in the control's place while it enters and shows the current frame over its
	/// parent's background.
	/// </summary>
	private sealed class Cover : Control
	{
		private Bitmap frame;

		public Cover()
		{
			SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
			BackColor = Color.Transparent;
		}

		public void SetFrame(Bitmap frame)
		{
			if (this.frame != null) this.frame.Dispose();
			this.frame = frame;
			Invalidate();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			if (frame != null) e.Graphics.DrawImage(frame, Point.Empty);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && frame != null) frame.Dispose();
			base.Dispose(disposing);
		}
	}
}
