using System.Globalization;
using System.IO;

/// <summary>
/// This class adds supports for embedded File Images 
/// </summary>
public sealed class PlacedImage : FontNode
{
    private int id;
    private string imageName;
    private int imageId;
    private int width;
    private int height;
    private PdfImage image;
    private double dpi;
    private double posX;
    private double posY;

    /// <summary>
    /// Gets the Image number
    /// </summary>
    /// <returns>the image number</returns>
    internal int GetId()
    {
        return id;
    }

    /// <summary>
    /// Sets the Image number
    /// </summary>
    /// <param name="value">the image number</param>
    internal void SetId(int value)
    {
        id = value;
    }

    /// <summary>
    /// Gets the image width on the pdf in points
    /// </summary>
    /// <value>the image width in points</value>
    private double imageWidth
    {
        get
        {
            double num = image.Width * 72;
            return num / dpi;
        }
    }

    /// <summary>
    /// Gets the image height on the pdf in points
    /// </summary>
    /// <value>the image height in points</value>
    private double imageHeight
    {
        get
        {
            double num = image.Height * 72;
            return num / dpi;
        }
    }

    /// <summary>
    /// Constructs a placed image.
    /// </summary>
    /// <param name="image">the image</param>
    /// <param name="posx">the X position</param>
    /// <param name="posy">the Y position</param>
    /// <param name="DPI">the image resolution</param>
    internal PlacedImage(PdfImage image, double posx, double posy, double DPI)
    {
        this.image = image;
        posX = posx;
        dpi = DPI;
        // The given Y is taken as the top edge, so the height is subtracted to get the bottom-left
        // corner the PDF placement uses.
        posY = posy - imageHeight;
    }

    /// <summary>
    /// Constructs a placed image.
    /// </summary>
    /// <param name="id">the image id</param>
    /// <param name="imagename">the image name</param>
    /// <param name="imageid">the image file internal id</param>
    /// <param name="width">the image width</param>
    /// <param name="height">the image height</param>
    /// <param name="posx">the X position</param>
    /// <param name="posy">the Y position</param>
    /// <param name="DPI">the image resolution</param>
    internal PlacedImage(int id, string imagename, int imageid, int width, int height, double posx, double posy, double DPI)
    {
        imageName = imagename;
        imageId = imageid;
        this.id = id;
        this.height = height;
        this.width = width;
        posX = posx;
        dpi = DPI;
        // imageHeight reads from image, which this constructor never assigns, so the given height is used.
        posY = posy - height * 72 / dpi;
    }

    /// <summary>
    /// Writes the image to the pdf stream
    /// </summary>
    /// <param name="writer">the pdf stream</param>
    internal override void WriteTo(Stream writer, double pageHeight)
    {
        // The StreamWriter is flushed but not disposed, so the underlying stream stays open for
        // the caller.
        StreamWriter streamWriter = new StreamWriter(writer);
        // q and Q save and restore the graphics state, so this image's transform does not affect
        // later drawing.
        streamWriter.WriteLine("q");
        // The cm matrix scales the unit square to the image size in points and moves it to posX,
        // posY.
        streamWriter.Write(imageWidth.ToString("0.##", CultureInfo.InvariantCulture) + " 0 0 ");
        string[] array = new string[6];
        array[0] = imageHeight.ToString("0.##", CultureInfo.InvariantCulture);
        array[1] = " ";
        array[2] = posX.ToString(StringTable.GetString202(), CultureInfo.InvariantCulture);
        array[3] = " ";
        array[4] = posY.ToString("0.##", CultureInfo.InvariantCulture);
        array[5] = " cm";
        streamWriter.WriteLine(string.Concat(array));
        streamWriter.WriteLine("/" + image.GetName() + " Do");
        streamWriter.WriteLine("Q");
        streamWriter.Flush();
    }
}
