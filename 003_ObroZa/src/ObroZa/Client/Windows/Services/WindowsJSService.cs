/*
 * Gets a playable source for a content item and product by running the VOD page model without
 * showing it: a page request is built, the appearing step runs, and the resulting source is
 * returned.
 */
using ObroZa.Client.Core.Services.Contracts;
using ObroZa.Client.Windows.PageModels;
using ObroZa.Shared.Dtos;
using ObroZa.Shared.Dtos.PageDtos;

namespace ObroZa.Client.Windows.Services;

public partial class WindowsJSService : IPlayerJSService
{
    [AutoInject] PlayVodPageModel vodPageModel;
    public async Task<string> GetUrl(RioContentDto contentDto, EvtaBexDto productDto)
    {
        var request = new ShowPageRequest
        {
            Content = contentDto,
            Product = productDto
        };
        // Assigned before Appearing so that the appearing step sees this request; Source is read
        // only after it completes.
        vodPageModel.PageRequest = request;
        await vodPageModel.Appearing();
        return vodPageModel.Source;
    }
}
