/*
 * Exam-level navigation modes, written to JSON as member names.
 */
using System.Text.Json.Serialization;

namespace ObroZa.Shared.Enums;

[JsonConverter(typeof(JsonStringEnumConverter<ExamNavigationStyles>))]
public enum ExamNavigationStyles
{
   FREE_STYLE,
   FORWARD_ONLY
}
