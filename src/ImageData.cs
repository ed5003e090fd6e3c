using System.Drawing;

/// <summary>
/// One frame of an animation as PixelEffects' pixel steps see it: 32-bit BGRA pixels, row by
/// row, and the animation time.
/// </summary>
public sealed class ImageData
{
	private readonly byte[] pixels;

	private readonly Size size;

	private readonly int stride;

	private readonly float time;

	/// <param name="stride">The bytes from the start of one row to the next.</param>
	/// <param name="time">1 at the start of an entry, 0 at its end, as in RenderContext.</param>
	public ImageData(byte[] pixels, Size size, int stride, float time)
	{
		this.pixels = pixels;
		this.size = size;
		this.stride = stride;
		this.time = time;
	}

	public byte[] GetPixels()
	{
		return pixels;
	}

	public Size GetSize()
	{
		return size;
	}

	public int GetStride()
	{
		return stride;
	}

	public float GetTime()
	{
		return time;
	}
}
