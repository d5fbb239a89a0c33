/*
 * Holds the result of a serial key activation, including status, ids, device and product details.
 * Many members are object-typed, so their runtime type depends on how the response was
 * deserialized.
 */
namespace ObroZa.Shared.Dtos;
#nullable disable
public class SerialKeyActivationResponseDto
{
    public int Id { get; set; }
    public string SerialKey { get; set; }
    public string SysInfo { get; set; }
    public int Channel { get; set; }
    public int Status { get; set; }
    public string Log { get; set; }
    /// <summary>
    /// ActivationId and SerialKeyId are nullable longs, so an absent id stays null rather than
    /// zero, unlike the int ids around them.
    /// </summary>
    public long? ActivationId { get; set; }
    public int TenantId { get; set; }
    public int ProductId { get; set; }
    public int UserId { get; set; }
    public object DeviceId { get; set; }
    public string DeviceType { get; set; }
    public object ValidFrom { get; set; }
    public object ValidTo { get; set; }
    public long? SerialKeyId { get; set; }
    public string AllowedDevices { get; set; }
    public object MachineCode { get; set; }
    public int Code { get; set; }
    public string DeviceKey { get; set; }
    /// <summary>
    /// Stays null when nothing assigns it; no empty list is created by default.
    /// </summary>
    public System.Collections.Generic.List<int> SerialKeyItems { get; set; }
    public int ProductCode { get; set; }
    public string ProductName { get; set; }
    public string ContactEmail { get; set; }
    public string ContactMobile { get; set; }
    public string UserUsername { get; set; }
    public string UserDisplayName { get; set; }
    public string UserEmail { get; set; }
    public string UserMobilePhoneNumber { get; set; }
    public object SerialKeySerial { get; set; }
    public object Opens { get; set; }
    public object WatchTime { get; set; }
    public object ValidityInDays { get; set; }
    public object UpdateFrequencyInDays { get; set; }
    public object AllowSecondScreen { get; set; }
    public object SerialKeyAccessStatus { get; set; }
    /// <summary>
    /// Typed as a nullable short here, while ActivateCouponCodeRetriveResponceDto types the
    /// same-named field as int.
    /// </summary>
    public short? SerialKeyEDeviceLockingType { get; set; }
}
