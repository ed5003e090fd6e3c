/// <summary>
/// Records where one object sits by its id, address, length and stream position and length, and
/// copies all five into a new PdfStreamEntry bound to a given PdfReader.
/// </summary>
internal sealed class PdfObjectRef {

    internal int   ObjectId;

    internal long  Address;

    internal int   Length;

    internal long StreamPosition;

    internal int StreamLength;

    internal PdfObjectRef(int objID, long address, int length, long streamPosition, int streamLength) {
        Address = address;
        Length = length;
        ObjectId = objID;
        StreamPosition = streamPosition;
        StreamLength = streamLength;
    }//constructor
    
    /// <summary>
    /// Each call builds a fresh entry, so later changes to one entry do not touch another.
    /// </summary>
    internal PdfStreamEntry CreateEntry(PdfReader doc) {
        PdfStreamEntry result = new PdfStreamEntry(doc);
        result.ObjectID = ObjectId;
        result.Address = Address;
        result.StreamPosition = StreamPosition;
        result.StreamLength = StreamLength;
        result.Length = Length;
        return result;
    }

    public override string ToString() {
        // An address of 1024 and a length of 56 give "1024 (56 bytes)".
        return Address + " (" + Length + " bytes)";
    }

}
