using ObroZa.Shared.Enums;

namespace ObroZa.Shared.Dtos.Content;

/// <summary>
/// A piece of content shown on the home cards: its kind and, for a video, the video.
/// </summary>
public class ContentDto
{
    public ContentType ContentType { get; set; }
    public VideoDto? Video { get; set; }
}
