// Stand-in for Syncfusion.Pdf.Parsing.PdfLoadedDocument (Syncfusion PDF library, not served here): keeps the stream, parses nothing.
using System.IO;

namespace Syncfusion.Pdf.Parsing;

/// <summary>An existing PDF opened from a stream. The stand-in keeps the stream and does not parse it.</summary>
public class PdfLoadedDocument
{
    /// <summary>Opens the PDF in <paramref name="file"/>; the stream is kept open, not read.</summary>
    public PdfLoadedDocument(Stream file)
    {
        ArgumentNullException.ThrowIfNull(file);
    }
}
