/*
 * Carries a serial key activation request with the user, channel and device details.
 */
using ObroZa.Shared.Attributes;
using System.ComponentModel.DataAnnotations;
using ObroZa.Shared.Resources;

namespace ObroZa.Shared.Dtos;
#nullable disable
[DtoResourceType(typeof(AppStrings))]
public class SerialKeyActivationDto
{
    public int UserId { get; set; }

    /// <summary>
    /// Required rejects null or blank input; the key must then be exactly 11 characters and start
    /// with "5", e.g. "5" followed by ten more characters, and every length or pattern failure
    /// reports the same message key.
    /// </summary>
    [Required(ErrorMessage = "RequiredAttribute_ValidationError")]
    [MinLength(11, ErrorMessage = "MinLengthSerialKeyValidation")]
    [MaxLength(11, ErrorMessage = "MinLengthSerialKeyValidation")]
    [RegularExpression(@"^5.*", ErrorMessage = "MinLengthSerialKeyValidation")]
    [Display(Name = "SerialKey")]
    public string SerialKey { get; set; }
    public int Channel { get; set; }
    public string SysInfo { get; set; }
    public string DeviceType { get; set; }
    public string DeviceKey { get; set; }

}
