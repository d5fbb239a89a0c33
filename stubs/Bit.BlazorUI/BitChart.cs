// Stand-in for Bit.BlazorUI (not served on NuGet): chart configs the project builds, drawn as a plain table.
using System.Globalization;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace Bit.BlazorUI;

public interface IDataset { }

public interface IDataset<T> : IDataset { }

/// <summary>What the table needs from a dataset.</summary>
internal interface IBitChartSeries
{
    string? SeriesLabel { get; }
    IReadOnlyList<object?> Points { get; }
    BitChartColorList? Colors { get; }
}

/// <summary>One colour for a whole dataset (a string) or one per value (a string array).</summary>
public sealed class BitChartColorList
{
    private readonly string[] _colors;
    private BitChartColorList(string[] colors) => _colors = colors;

    public static implicit operator BitChartColorList(string color) => new([color]);
    public static implicit operator BitChartColorList(string[] colors) => new(colors);

    internal string? At(int index) => _colors.Length == 1 ? _colors[0] : index < _colors.Length ? _colors[index] : null;
}

public class BitChartBarDataset<T> : List<T>, IDataset<T>, IBitChartSeries
{
    public BitChartBarDataset() { }
    public BitChartBarDataset(IEnumerable<T> data) : base(data) { }

    public string? Label { get; set; }
    public BitChartColorList? BackgroundColor { get; set; }

    string? IBitChartSeries.SeriesLabel => Label;
    IReadOnlyList<object?> IBitChartSeries.Points => this.Select(v => (object?)v).ToList();
    BitChartColorList? IBitChartSeries.Colors => BackgroundColor;
}

public class BitChartPieDataset<T> : List<T>, IDataset<T>, IBitChartSeries
{
    public BitChartPieDataset(IEnumerable<T> data) : base(data) { }

    public BitChartColorList? BackgroundColor { get; set; }

    string? IBitChartSeries.SeriesLabel => null;
    IReadOnlyList<object?> IBitChartSeries.Points => this.Select(v => (object?)v).ToList();
    BitChartColorList? IBitChartSeries.Colors => BackgroundColor;
}

public class BitChartData
{
    public List<string> Labels { get; } = [];
    public List<IDataset> Datasets { get; } = [];
}

public class BitChartOptionsTitle
{
    public bool Display { get; set; }
    public string? Text { get; set; }
}

public enum BitChartInteractionMode { Index }

public class BitChartTooltips
{
    public BitChartInteractionMode Mode { get; set; }
    public bool Intersect { get; set; }
}

public class BitChartLegend
{
    public bool Display { get; set; } = true;
}

public class BitChartGridLines
{
    public string? Color { get; set; }
}

public abstract class BitChartCartesianAxis
{
    public bool Stacked { get; set; }
    public BitChartGridLines? GridLines { get; set; }
}

public class BitChartBarCategoryAxis : BitChartCartesianAxis { }

public class BitChartBarLinearCartesianAxis : BitChartCartesianAxis { }

public class BitChartBarScales
{
    public List<BitChartCartesianAxis> XAxes { get; set; } = [];
    public List<BitChartCartesianAxis> YAxes { get; set; } = [];
}

public class BitChartOptions
{
    public bool Responsive { get; set; }
    public BitChartOptionsTitle? Title { get; set; }
}

public class BitChartBarOptions : BitChartOptions
{
    public BitChartTooltips? Tooltips { get; set; }
    public BitChartBarScales? Scales { get; set; }
    public BitChartLegend? Legend { get; set; }
}

public class BitChartPieOptions : BitChartOptions { }

public abstract class BitChartConfigBase(string kind)
{
    internal string Kind { get; } = kind;
    internal abstract BitChartOptions? BaseOptions { get; }
    public BitChartData Data { get; } = new();
}

/// <summary>A bar chart; horizontal bars when constructed with true.</summary>
public class BitChartBarConfig(bool horizontal = false) : BitChartConfigBase(horizontal ? "horizontal-bar" : "bar")
{
    public BitChartBarOptions Options { get; set; } = new();
    internal override BitChartOptions? BaseOptions => Options;
}

/// <summary>A pie chart; a doughnut when constructed with true.</summary>
public class BitChartPieConfig(bool doughnut = false) : BitChartConfigBase(doughnut ? "doughnut" : "pie")
{
    public BitChartPieOptions Options { get; set; } = new();
    internal override BitChartOptions? BaseOptions => Options;
}

public static class BitChartColorUtil
{
    /// <summary>"rgba(r, g, b, a)" with a from 0 to 1.</summary>
    public static string FromDrawingColor(System.Drawing.Color color) =>
        $"rgba({color.R}, {color.G}, {color.B}, {(color.A / 255d).ToString("0.###", CultureInfo.InvariantCulture)})";
}

/// <summary>
/// Draws Config as a table: the title as caption, one row per label, one column per dataset, each value with a
/// swatch of its colour.
/// </summary>
public class BitChart : ComponentBase
{
    [Parameter] public BitChartConfigBase? Config { get; set; }

    /// <summary>
    /// This stub renders the config as an HTML table, unlike Bit.BlazorUI's BitChart, which draws
    /// it with Chart.js on a canvas. The Tooltips, Scales, Legend and Responsive options are stored
    /// but never read, so they have no effect here.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder b)
    {
        if (Config is null) return;
        var series = Config.Data.Datasets.OfType<IBitChartSeries>().ToList();
        var title = Config.BaseOptions?.Title;
        b.OpenElement(0, "table");
        b.AddAttribute(1, "class", $"bit-chart bit-chart--{Config.Kind}");
        if (title is { Display: true, Text.Length: > 0 })
        {
            b.OpenElement(2, "caption");
            b.AddContent(3, title.Text);
            b.CloseElement();
        }
        b.OpenElement(4, "tr");
        b.OpenElement(5, "th");
        b.CloseElement();
        foreach (var s in series)
        {
            b.OpenElement(6, "th");
            b.AddContent(7, s.SeriesLabel);
            b.CloseElement();
        }
        b.CloseElement();
        for (var i = 0; i < Config.Data.Labels.Count; i++)
        {
            b.OpenElement(10, "tr");
            b.OpenElement(11, "th");
            b.AddContent(12, Config.Data.Labels[i]);
            b.CloseElement();
            foreach (var s in series)
            {
                b.OpenElement(13, "td");
                var color = s.Colors?.At(i);
                if (color is not null)
                {
                    b.OpenElement(14, "span");
                    b.AddAttribute(15, "style", $"display:inline-block;width:.8em;height:.8em;margin-inline-end:.3em;background:{color}");
                    b.CloseElement();
                }
                b.AddContent(16, i < s.Points.Count ? Convert.ToString(s.Points[i], CultureInfo.CurrentCulture) : null);
                b.CloseElement();
            }
            b.CloseElement();
        }
        b.CloseElement();
    }
}
