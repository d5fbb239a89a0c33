namespace ObroZa.Client.Core.Services;

/// <summary>
/// Carries an object from one component to another within a session: the Header puts itself
/// here so that a page can give it its search handler.
/// </summary>
public class CarrierService
{
    public object? Object { get; set; }
}
