namespace ObroZa.Shared.Dtos.Content;

/// <summary>
/// A course as the cards show it, with its author.
/// </summary>
public class CourseDto
{
    public AuthorDto? Author { get; set; }
}
