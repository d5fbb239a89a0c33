/*
 * Exam settings and status enums, each written to JSON as its member name rather than its number,
 * so renaming a member changes the wire format.
 */
using System.Text.Json.Serialization;

namespace ObroZa.Shared.Enums;

[JsonConverter(typeof(JsonStringEnumConverter<QuestionTypes>))]
public enum QuestionTypes
{
	SINGLE_RIGHT_ANSWER,
	MULTIPLE_RIGHT_ANSWER,
	TRUE_OR_FALSE,
	NUMERICAL,
	FILL_IN_THE_BLANK,
	MATCHING,
	ORDER_OR_SEQUENCING
}

[JsonConverter(typeof(JsonStringEnumConverter<ExamStates>))]
public enum ExamStates
{
	Draft,
	Published,
	Unpublished
}

[JsonConverter(typeof(JsonStringEnumConverter<ExamTypes>))]
public enum ExamTypes
{
	OBJECTIVE,
	SUBJECTIVE,
	HYBRID
}

[JsonConverter(typeof(JsonStringEnumConverter<OptionDisplayTypes>))]
public enum OptionDisplayTypes
{
	NUMERIC,
	ALPHABETIC,
	ROMAN_NUMERALS,
}

[JsonConverter(typeof(JsonStringEnumConverter<ExamResultTypes>))]
public enum ExamResultTypes
{
	AFTER_EXAM_ON_SERVER,
	AFTER_EXAM_ON_CLIENT,
	AFTER_QUESTION_ON_CLIENT
}

[JsonConverter(typeof(JsonStringEnumConverter<SectionNavigationStyles>))]
public enum SectionNavigationStyles
{
	FREE_STYLE,
	FORWARD_ONLY,
}
[JsonConverter(typeof(JsonStringEnumConverter<QuestionNavigationStyles>))]
public enum QuestionNavigationStyles
{
	FREE_STYLE,
	FORWARD_ONLY,
}

[JsonConverter(typeof(JsonStringEnumConverter<ExamAttemptStatus>))]
public enum ExamAttemptStatus
{
	NotAttempted = 0,
	Completed = 1,
	InProgress = 2,
	/// <summary>
	/// Skipped is 4 (1 &lt;&lt; 2), so the defined values are 0, 1, 2 and 4, and 3 has no name.
	/// </summary>
	Skipped = 1 << 2
}

[JsonConverter(typeof(JsonStringEnumConverter<QuestionAttemptStatus>))]
public enum QuestionAttemptStatus
{
	NotAttempted = 0,
	Completed = 1,
	InProgress = 2,
	/// <summary>
	/// The numbers match ExamAttemptStatus member for member, so a cast between the two keeps the
	/// meaning.
	/// </summary>
	Skipped = 1 << 2,
	// Names the exam page uses for the same states.
	NotModified = NotAttempted,
	NotVisited = NotAttempted,
	Answered = Completed,
	Active = InProgress
}
