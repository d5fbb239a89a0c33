/*
 * Holds the one coupon code a user submits; the Required attribute fails validation for a null,
 * empty or whitespace-only code.
 */
using ObroZa.Shared.Attributes;
using ObroZa.Shared.Resources;
using System.ComponentModel.DataAnnotations;

namespace ObroZa.Shared.Dtos;

[DtoResourceType(typeof(AppStrings))]
#nullable disable
public class ActivateCouponCodeDto
{
    [Required(ErrorMessage = "RequiredAttribute_ValidationError")]
    [Display(Name = "CouponCode")]
    public string CouponCode { get; set; }
}
