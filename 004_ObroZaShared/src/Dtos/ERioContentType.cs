namespace ObroZa.Shared.Dtos;

/// <summary>
/// Content kinds as RioContentDto.EContentType carries them. BITVideo is the video content kept in
/// a content container, the number of ObroZa.Shared.Enums.EContentType.Video.
/// </summary>
public enum ERioContentType
{
    BITVideo = 1
}
