/*
 * Fixed English label texts kept as const fields. C# compiles a const value into each assembly
 * that uses it, so those assemblies must be rebuilt after a value changes.
 */
namespace ObroZa.Client.Core.Model;

/// <summary>
/// Labels of the course page's lesson statistics.
/// </summary>
public static class Constants
{
    public const string FileSize = "File size";
    public const string Duration = "Duration";
    public const string OpensTotalAllowed = "Total opens allowed";
    public const string OpensTotalUsed = "Total opens used";
    public const string WatchTimeTotalAllowed = "Total watch time allowed";
    public const string WatchTimeTotalUsed = "Total watch time used";
    public const string Marks = "Marks";
    public const string ExamAttempts = "Exam attempts";
    public const string ExamNegativeMarking = "Negative marking";
    public const string No = "No";
}
