namespace ObroZa.Shared.Dtos.Content;

public class Vod
{
    /// <summary>
    /// ActivationId is required; ContentId and DeviceKey may be absent.
    /// </summary>
    public int ActivationId { get; set; }
    public int? ContentId { get; set; }
    public string? DeviceKey { get; set; }
}
