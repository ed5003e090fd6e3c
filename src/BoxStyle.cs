using System.Drawing;

/// <summary>
/// How a FadeAnimator brings a control in: the strength of each PixelEffects step at the start of
/// the entry, all of them easing to nothing by its end. A step whose strength is zero is skipped.
/// </summary>
public sealed class BoxStyle
{
	private PointF scale;

	private PointF slide;

	private PointF blind;

	private PointF scatter;

	private int blockSize;

	private PointF spread;

	private float leaf;

	private float transparency;

	private float rotateLimit;

	private float rotate;

	/// <summary>Slides down into place from above.</summary>
	public static BoxStyle CreateVertical()
	{
		return new BoxStyle { slide = new PointF(0f, 1f) };
	}

	/// <summary>Slides right into place from the left.</summary>
	public static BoxStyle CreateShifted()
	{
		return new BoxStyle { slide = new PointF(1f, 0f) };
	}

	/// <summary>Grows from its centre.</summary>
	public static BoxStyle CreateScaled()
	{
		return new BoxStyle { scale = new PointF(1f, 1f) };
	}

	/// <summary>Fades in.</summary>
	public static BoxStyle CreateFaded()
	{
		return new BoxStyle { transparency = 1f };
	}

	/// <summary>The animator's own style when none is set: a fade.</summary>
	public static BoxStyle CreateDefault()
	{
		return CreateFaded();
	}

	/// <summary>Uncovered row by row from the top edge down.</summary>
	public static BoxStyle CreateFramed()
	{
		return new BoxStyle { blind = new PointF(0f, 1f) };
	}

	/// <summary>Uncovered along the diagonal from the top left corner.</summary>
	public static BoxStyle CreateDiagonal()
	{
		return new BoxStyle { blind = new PointF(1f, 1f) };
	}

	/// <summary>Blocks of 8 pixels, scattered and spaced apart, gather and fade in.</summary>
	public static BoxStyle CreateSpaced()
	{
		return new BoxStyle { scatter = new PointF(40f, 40f), blockSize = 8, spread = new PointF(2f, 2f), transparency = 1f };
	}

	/// <summary>The bottom right corner unfolds.</summary>
	public static BoxStyle CreateInset()
	{
		return new BoxStyle { leaf = 1f };
	}

	/// <summary>Grows from its centre while turning a full circle.</summary>
	public static BoxStyle CreateComposite()
	{
		return new BoxStyle { scale = new PointF(1f, 1f), rotate = 1f };
	}

	/// <summary>Slides right into place, turned a little until half way.</summary>
	public static BoxStyle CreateSkewedRight()
	{
		return new BoxStyle { slide = new PointF(1f, 0f), rotateLimit = 0.5f, rotate = 0.2f };
	}

	/// <summary>Slides up into place from below, turned a little the other way until half way.</summary>
	public static BoxStyle CreateSkewedUp()
	{
		return new BoxStyle { slide = new PointF(0f, -1f), rotateLimit = 0.5f, rotate = -0.2f };
	}

	public PointF Scale()
	{
		return scale;
	}

	public PointF Slide()
	{
		return slide;
	}

	public PointF Extent()
	{
		return blind;
	}

	public PointF Anchor()
	{
		return scatter;
	}

	public int Layer()
	{
		return blockSize;
	}

	public PointF Offset()
	{
		return spread;
	}

	public float Rotation()
	{
		return leaf;
	}

	public float Transparency()
	{
		return transparency;
	}

	public float RotateLimit()
	{
		return rotateLimit;
	}

	public float Rotate()
	{
		return rotate;
	}
}
