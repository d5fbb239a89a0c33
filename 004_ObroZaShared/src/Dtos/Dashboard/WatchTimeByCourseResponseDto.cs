/*
 * Pairs a course name and color with a watch percentage held as a whole number.
 */
namespace ObroZa.Shared.Dtos.Dashboard
{
    public class WatchTimeByCourseResponseDto
    {
        public string CourseName { get; set; }

        public string CourseColor { get; set; }

        public int CourseWatchPercent { get; set; }
    }
}
