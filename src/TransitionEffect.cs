/*
 * Fourteen transition effects numbered from 0 with Custom first; combined names such as
 * ScaleAndRotate are plain sequential values, not flags.
 */
using ICSharpCode.SharpZipLib.Core;
using ICSharpCode.SharpZipLib.Encryption;
using ICSharpCode.SharpZipLib.Zip.Compression;
using ICSharpCode.SharpZipLib.Zip.Compression.Streams;

public enum TransitionEffect
{
	Custom,
	Rotate,
	HorizSlide,
	VertSlide,
	Scale,
	ScaleAndRotate,
	HorizSlideAndRotate,
	ScaleAndHorizSlide,
	Transparent,
	Leaf,
	Mosaic,
	Particles,
	VertBlind,
	HorizBlind
}
