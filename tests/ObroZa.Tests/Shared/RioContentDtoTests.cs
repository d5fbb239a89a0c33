/*
 * Checks, for four content types, the display name, download option and exam flags that
 * RioContentDto derives from its stored type code.
 */
using ObroZa.Shared.Dtos;
using ObroZa.Shared.Enums;

namespace ObroZa.Tests.Shared;

public class RioContentDtoTests
{
    [Theory]
    [InlineData(EContentType.Video, "Video", true, false)]
    [InlineData(EContentType.Pdf, "PDF", true, false)]
    [InlineData(EContentType.Exam, "Exam", false, true)]
    [InlineData(EContentType.OpenContent, "Open Content", false, false)]
    public void The_content_type_decides_its_name_download_and_exam_report(EContentType type, string name, bool downloadable, bool exam)
    {
        // The DTO stores the type as a short, so the enum is cast.
        var content = new RioContentDto { EContentType = (short)type };

        Assert.Equal(name, content.ContentType);
        Assert.Equal(downloadable, content.HasDownloadOption);
        Assert.Equal(exam, content.IsExamContent);
        // The report button visibility matches IsExamContent in every row.
        Assert.Equal(exam, content.ReortButtonVisibility);
    }
}
