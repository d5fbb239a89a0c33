/*
 * Carries settings shared across the app and takes part in DataAnnotations validation through
 * IValidatableObject.
 */
using System.ComponentModel.DataAnnotations;

namespace ObroZa.Shared;

public class SharedAppSettings : IValidatableObject
{
    public string WebClientUrl { get; set; } = default!;

    /// <summary>
    /// Yields an empty list here; it is virtual so subclasses can add checks.
    /// </summary>
    public virtual IEnumerable<ValidationResult> Validate(ValidationContext validationContext)
    {
        var issues = new List<ValidationResult>();

        return issues;
    }
}
