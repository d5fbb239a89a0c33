using Microsoft.AspNetCore.Components.Forms;

namespace ObroZa.Client.Core.Components;

/// <summary>
/// Validates a form's model with its data annotations.
/// </summary>
public class AppDataAnnotationsValidator : DataAnnotationsValidator
{
}
