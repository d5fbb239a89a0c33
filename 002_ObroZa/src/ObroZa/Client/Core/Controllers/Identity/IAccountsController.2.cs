/*
 * Declares password recovery calls under the Account route: requesting a reset, and resetting the
 * password with a reset code.
 */
using ObroZa.Shared.Dtos.Identity;
namespace ObroZa.Client.Core.Controllers.Identity;

[InterfaceName("Account/[action]")]
public partial interface IAccountsController : IAppController
{
    [MethodRoute]
    Task ForgotPassword2(ForgotPasswordDto forgotPasswordDto);

    [MethodRoute]
    Task ResetPasswordViaResetCode(ResetPasswordDto resetPasswordDto);
}
