using System.Drawing;
using System.Drawing.Drawing2D;

/// <summary>
/// One frame of an animation as PixelEffects' matrix steps see it: the transform they add to,
/// the area the control is drawn in and the animation time.
/// </summary>
public sealed class RenderContext
{
	private readonly Matrix matrix;

	private readonly Rectangle bounds;

	private readonly float time;

	/// <param name="time">1 at the start of an entry, when the effect is at its strongest; 0 at
	/// the end, when the control stands as it is.</param>
	public RenderContext(Matrix matrix, Rectangle bounds, float time)
	{
		this.matrix = matrix;
		this.bounds = bounds;
		this.time = time;
	}

	public Matrix GetMatrix()
	{
		return matrix;
	}

	public Rectangle GetBounds()
	{
		return bounds;
	}

	public float GetTime()
	{
		return time;
	}
}
