/*
 * Difficulty levels are written to JSON by name, such as "MODERATE", not 5.
 */
using System.Text.Json.Serialization;

namespace ObroZa.Shared.Enums;

[JsonConverter(typeof(JsonStringEnumConverter<DifficultyLevels>))]
public enum DifficultyLevels
{
    EASY = 1,
    MODERATE = 5,
    DIFFICULT = 10
}
