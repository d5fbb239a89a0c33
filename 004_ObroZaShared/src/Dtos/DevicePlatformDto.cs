namespace ObroZa.Shared.Dtos;

/// <summary>
/// The platform the app runs on, compared by its name ("Windows", "Android", ...).
/// </summary>
public class DevicePlatformDto
{
    public string Name { get; set; }

    public override string ToString() => Name;
}
