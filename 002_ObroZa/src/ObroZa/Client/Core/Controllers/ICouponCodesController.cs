/*
 * Activates a coupon code with a token passed as a separate argument, and answers with an integer.
 */
using ObroZa.Shared.Dtos;
namespace ObroZa.Client.Core.Controllers;

[InterfaceName("/Api/Services/Workspace/[controller]/[action]")]
public partial interface ICouponCodesController : IAppController
{
    [MethodRoute]
    Task<int> ActivateCouponCode(ActivateCouponCodeDto activateCouponCode, string token);
}
