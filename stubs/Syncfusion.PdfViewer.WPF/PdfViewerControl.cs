// Stand-in for Syncfusion.PdfViewer.WPF (not served here): PdfViewerControl, which keeps the loaded document and renders nothing.
using System.IO;
using System.Windows;
using System.Windows.Controls;
using Syncfusion.Pdf.Parsing;

namespace Syncfusion.Windows.PdfViewer;

/// <summary>
/// A WPF control that would display a PDF. This stand-in only keeps the last document or stream
/// it was given and shows a short notice instead of pages.
/// </summary>
public class PdfViewerControl : Control
{
    private readonly TextBlock _notice = new()
    {
        Text = "PDF viewer stand-in: no pages are rendered.",
        HorizontalAlignment = HorizontalAlignment.Center,
        VerticalAlignment = VerticalAlignment.Center,
    };

    private PdfLoadedDocument? _document;

    public PdfViewerControl()
    {
        AddVisualChild(_notice);
        AddLogicalChild(_notice);
    }

    /// <summary>Loads the PDF in <paramref name="file"/>; the stream is kept open, not read.</summary>
    public Task LoadAsync(Stream file)
    {
        ArgumentNullException.ThrowIfNull(file);
        return LoadAsync(new PdfLoadedDocument(file));
    }

    /// <summary>Shows <paramref name="document"/>; the stand-in only keeps it.</summary>
    public Task LoadAsync(PdfLoadedDocument document)
    {
        ArgumentNullException.ThrowIfNull(document);
        _document = document;
        return Task.CompletedTask;
    }

    protected override int VisualChildrenCount => 1;

    protected override System.Windows.Media.Visual GetVisualChild(int index) =>
        index == 0 ? _notice : throw new ArgumentOutOfRangeException(nameof(index));

    protected override System.Collections.IEnumerator LogicalChildren =>
        new[] { (object)_notice }.GetEnumerator();

    protected override Size MeasureOverride(Size constraint)
    {
        _notice.Measure(constraint);
        return _notice.DesiredSize;
    }

    protected override Size ArrangeOverride(Size arrangeBounds)
    {
        _notice.Arrange(new Rect(arrangeBounds));
        return arrangeBounds;
    }
}
