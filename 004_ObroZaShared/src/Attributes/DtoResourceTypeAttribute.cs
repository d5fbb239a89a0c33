namespace ObroZa.Shared.Attributes;

/// <summary>
/// Names the resource class whose strings localize a DTO's validation messages.
/// </summary>
[AttributeUsage(AttributeTargets.Class)]
public sealed class DtoResourceTypeAttribute(Type resourceType) : Attribute
{
    public Type ResourceType { get; } = resourceType;
}
