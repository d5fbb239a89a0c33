namespace ObroZa.Shared.Dtos.Content;

/// <summary>
/// The author shown on a card; Avatar is the address of the author's picture.
/// </summary>
public class AuthorDto
{
    public string? Avatar { get; set; }
}
