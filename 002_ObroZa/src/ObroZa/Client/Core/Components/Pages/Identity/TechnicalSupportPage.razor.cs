/*
 * Declares an empty class carrying the Authorize attribute with no policy or roles.
 */
using Microsoft.AspNetCore.Authorization;

namespace ObroZa.Client.Core.Components.Pages.Identity;

[Authorize]
public class TechnicalSupportPage
{
}
