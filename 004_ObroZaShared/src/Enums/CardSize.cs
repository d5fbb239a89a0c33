namespace ObroZa.Shared.Enums;

/// <summary>
/// The size of a home card; Medium, the default, keeps the card's base styling.
/// </summary>
public enum CardSize
{
    Medium,
    Large,
    Wide
}
