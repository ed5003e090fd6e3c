/*
 * Animates a box by applying time-driven effects either to a render context's transform matrix or
 * to a 32-bit pixel buffer edited in place. The matrix methods add their translate, scale or
 * rotate steps to GetMatrix() in call order, so the order in which callers invoke them changes the
 * result. The pixel methods read GetPixels() with 4 bytes per pixel, alpha in the fourth byte and
 * rows GetStride() bytes apart. Most effects use GetTime() as progress and return early when their
 * BoxStyle setting is empty or zero.
 */
using System;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Drawing.Imaging;

public static class PixelEffects
{
	private const int BytesPerPixel = 4; // Number of bytes in the pixel

	private static Random Rng = new Random(); // Only used for noise effect

	/// <summary>
	/// Scales about the centre of the bounds by moving there, scaling, then moving back. Each
	/// factor falls linearly with time: Scale X 0.5 at time 1 gives 0.5. A factor within 0.001 of
	/// zero becomes 0.001, so the matrix never collapses to zero.
	/// </summary>
	public static void ApplyCenteredScale(RenderContext a, BoxStyle b)
	{
		var c = a.GetBounds();
		var d = new PointF(c.Width / 2, c.Height / 2);

		a.GetMatrix().Translate(d.X, d.Y);

		var e = 1f - b.Scale().X * a.GetTime();
		var f = 1f - b.Scale().Y * a.GetTime();
		if (Math.Abs(e) <= 0.001f) e = 0.001f;
		if (Math.Abs(f) <= 0.001f) f = 0.001f;
		a.GetMatrix().Scale(e, f);

		a.GetMatrix().Translate(-d.X, -d.Y);
	}

	/// <summary>
	/// Moves the content against Slide by a share of its size: width 200, time 0.5 and Slide X 1
	/// give a move of -100 on X.
	/// </summary>
	public static void ApplyShiftTransform(RenderContext a, BoxStyle b)
	{
		var c = a.GetTime();
		a.GetMatrix().Translate((float)(-a.GetBounds().Width * c * b.Slide().X), (float)(-a.GetBounds().Height * c * b.Slide().Y));
	}

	/// <summary>
	/// Pixels on or past the diagonal n*X + t*Y = th lose their alpha. As time rises, th falls from
	/// l1 to 0, so the transparent area grows.
	/// </summary>
	public static void ComputeFalloff(ImageData a, BoxStyle b)
	{
		if (b.Extent() == PointF.Empty) return;
		var a_bytes = a.GetPixels();
		int width = a.GetSize().Width;
		int height = a.GetSize().Height;
		int pitch = a.GetStride();
		float ot = b.Extent().X;
		float nt = b.Extent().Y;
		float l1 = width * ot + height * nt;
		// For example, width 100, height 50 and Extent (1,1) give l1 = 150. With GetTime() = 0.4 that
		// gives th = 90, so every pixel where n + t >= 90 becomes transparent.
		int th = (int)(l1 * (1f - a.GetTime())); // Line threshold position
		for (int n = 0; n < width; ++n)
			for (int t = 0; t < height; ++t)
			{
				int x = t * pitch + n * 4;
				float n0 = n;
				float t0 = t;
				if (n0 * ot + t0 * nt >= th) a_bytes[x + 3] = 0;
			}
	}

	/// <summary>
	/// c holds random offsets and d holds a copy of the pixels. Both are built only when null and
	/// are kept by the caller, so the jitter stays the same across frames. Each frame also reads
	/// from the unchanged copy rather than from its own earlier output.
	/// </summary>
	public static void ApplyJitterDisplace(ImageData a, BoxStyle b, ref System.Drawing.Point[] c, ref byte[] d)
	{
		if (b.Anchor() == PointF.Empty) return;
		if (b.Layer() == 0) return;

		var a_bytes = a.GetPixels();
		int width = a.GetSize().Width;
		int height = a.GetSize().Height;
		int pitch = a.GetStride();
		float aStrength = a.GetTime();

		float ac = 1f - a.GetTime();
		if (ac < 0) ac = 0;
		if (ac > 1) ac = 1;

		float no = b.Anchor().X;
		float t = b.Anchor().Y;

		if (c == null)
		{
			c = new Point[a_bytes.Length];
			for (int n = 0; n < a_bytes.Length; ++n)
				c[n] = new Point((int)(no * (Rng.NextDouble() - 0.5)), (int)(t * (Rng.NextDouble() - 0.5)));
		}
		if (d == null) d = (byte[])a_bytes.Clone();

		// Clears the output to transparent white, so any spot that no source pixel reaches stays
		// empty.
		for (int n = 0; n < a_bytes.Length; n += 4)
		{
			a_bytes[n] = 255;
			a_bytes[n + 1] = 255;
			a_bytes[n + 2] = 255;
			a_bytes[n + 3] = 0;
		}

		int wn = b.Layer();
		float hn = b.Offset().X;
		float sn = b.Offset().Y;
		for (int m = 0; m < height; ++m)
			for (int l = 0; l < width; ++l)
			{
				// Pixels in each wn by wn block share the offset stored at the block's index, plus
				// a spread that grows with the block column and row. With wn 4, pixel (10,5) is in
				// block (2,1).
				int u2 = m / wn;
				int u0 = l / wn;
				int x3 = m * pitch + l * 4;
				int o2 = u2 * pitch + u0 * 4;
				int x0 = l + (int)(aStrength * (c[o2].X + u0 * hn));
				int y0 = m + (int)(aStrength * (c[o2].Y + u2 * sn));
				// Source pixels whose target falls outside the image are dropped, and alpha fades
				// by ac.
				if (x0 >= 0 && x0 < width && y0 >= 0 && y0 < height)
				{
					int v1 = y0 * pitch + x0 * 4;
					a_bytes[v1] = d[x3];
					a_bytes[v1 + 1] = d[x3 + 1];
					a_bytes[v1 + 2] = d[x3 + 2];
					a_bytes[v1 + 3] = (byte)(d[x3 + 3] * ac);
				}
			}
	}

	/// <summary>
	/// Rotation only switches this effect on. Each opaque pixel past the line n + t = th is
	/// mirrored across that line: th 150 sends (60,100) to (50,90). There it is painted near white
	/// with alpha 230, and the source pixel is then cleared.
	/// </summary>
	public static void ApplyShadow(ImageData a, BoxStyle b)
	{
		if (b.Rotation() == 0f) return;
		var a_bytes = a.GetPixels();
		int width = a.GetSize().Width;
		int height = a.GetSize().Height;
		int pitch = a.GetStride();
		// For example, width + height = 200 and GetTime() = 0.5 give th = 200 * 0.75 = 150.
		int th = (int)((width + height) * (1f - a.GetTime() * a.GetTime()));
		int no = a_bytes.Length;
		for (int n = 0; n < width; ++n)
			for (int t = 0; t < height; ++t)
			{
				int x3 = t * pitch + n * 4;
				if (n + t < th) continue;
				int yo = th - t;
				int zo = th - n;
				// Farther pixels get a smaller to, which makes the reflection darker, down to 20
				// less.
				int to = th - n - t; if (to < -20) to = -20;
				int l1 = zo * pitch + yo * 4;
				if (yo >= 0 && zo >= 0 && l1 >= 0 && l1 < no && a_bytes[x3 + 3] > 0)
				{
					a_bytes[l1] = (byte)Math.Min(255, to + 250 + a_bytes[x3] / 10);
					a_bytes[l1 + 1] = (byte)Math.Min(255, to + 250 + a_bytes[x3 + 1] / 10);
					a_bytes[l1 + 2] = (byte)Math.Min(255, to + 250 + a_bytes[x3 + 2] / 10);
					a_bytes[l1 + 3] = 230;
				}
				a_bytes[x3 + 3] = 0;
			}
	}

	public static void ScaleAlpha(ImageData a, BoxStyle b)
	{
		// Alpha is multiplied by 1 - Transparency*time, clamped to 0 through 1: Transparency 0.5
		// at time 1 halves it.
		if (b.Transparency() == 0f) return;
		float aStrength = 1f - b.Transparency() * a.GetTime(); // Value between 0 and 1, NOT a PERCENTAGE!
		if (aStrength < 0) aStrength = 0f;
		if (aStrength > 1) aStrength = 1f;
		var a_bytes = a.GetPixels();
		for (int n = 0; n < a_bytes.Length; n += 4) a_bytes[n + 3] = (byte)(a_bytes[n + 3] * aStrength);
	}

	/// <summary>
	/// Pixels in a whose RGB matches b at the same spot become transparent white; alpha is not
	/// compared. Both bitmaps are locked over a's size, and only a is written back.
	/// </summary>
	public static void MaskBitmapPixels(Bitmap a, Bitmap b)
	{
		var format = PixelFormat.Format32bppArgb;
		var rect = new Rectangle(0, 0, a.Width, a.Height);
		var bmpData1 = a.LockBits(rect, ImageLockMode.ReadWrite, format);
		var ptr1 = bmpData1.Scan0;
		var bmpData2 = b.LockBits(rect, ImageLockMode.ReadOnly, format);
		var ptr2 = bmpData2.Scan0;

		int byteCount = a.Width * a.Height * 4;
		byte[] bmpBytes1 = new byte[byteCount];
		byte[] bmpBytes2 = new byte[byteCount];
		Marshal.Copy(ptr1, bmpBytes1, 0, byteCount);
		Marshal.Copy(ptr2, bmpBytes2, 0, byteCount);

		for (int n = 0; n < byteCount; n += 4)
		{
			if (bmpBytes1[n] == bmpBytes2[n] && bmpBytes1[n + 1] == bmpBytes2[n + 1] && bmpBytes1[n + 2] == bmpBytes2[n + 2])
			{
				bmpBytes1[n] = 255;
				bmpBytes1[n + 1] = 255;
				bmpBytes1[n + 2] = 255;
				bmpBytes1[n + 3] = 0;
			}
		}

		Marshal.Copy(bmpBytes1, 0, ptr1, byteCount);
		a.UnlockBits(bmpData1);
		b.UnlockBits(bmpData2);
	}

	/// <summary>
	/// Rotation about the centre starts only once time passes RotateLimit. After that, Rotate()
	/// full turns spread across the time that remains.
	/// </summary>
	public static void ApplyRotation(RenderContext a, BoxStyle b)
	{
		var c = a.GetBounds();
		var d = new PointF(c.Width / 2, c.Height / 2);
		a.GetMatrix().Translate(d.X, d.Y);
		// For example, GetTime() = 0.75, RotateLimit() = 0.5 and Rotate() = 2 give 360 * 0.25 * 2 = 180 degrees.
		if (a.GetTime() > b.RotateLimit())
		{
			a.GetMatrix().Rotate(360f * (a.GetTime() - b.RotateLimit()) * b.Rotate());
		}
		a.GetMatrix().Translate(-d.X, -d.Y);
	}
}
