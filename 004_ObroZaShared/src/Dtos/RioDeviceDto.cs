namespace ObroZa.Shared.Dtos;

/// <summary>
/// A device row. Fields names its columns the way a list request's sort and filter name them.
/// </summary>
public class RioDeviceDto
{
    public int? StatusId { get; set; }
    public DateTime? LastDeviceSync { get; set; }

    public static readonly RowFields Fields = new();

    public class RowFields
    {
        public readonly Field StatusId = new(nameof(RioDeviceDto.StatusId));
        public readonly Field LastDeviceSync = new(nameof(RioDeviceDto.LastDeviceSync));
    }

    public sealed class Field(string propertyName)
    {
        public string PropertyName { get; } = propertyName;
    }
}
