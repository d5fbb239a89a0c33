namespace ObroZa.Shared.Dtos.Widget;

/// <summary>
/// A dashboard widget, as WidgetElement receives it.
/// </summary>
public class WidgetDto
{
    public int Id { get; set; }
    public string? Title { get; set; }
}
