namespace ObroZa.Shared.Dtos.Content;

/// <summary>
/// A video as the home cards show it: title, thumbnail and length.
/// </summary>
public class VideoDto
{
    public string? Title { get; set; }
    public string? Thumbnail { get; set; }
    public TimeSpan Duration { get; set; }
}
