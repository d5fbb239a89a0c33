/*
 * Retrieves a product by posting an EntityObjectDto that wraps a ProductRetriveDto, and gets a
 * ProductRetriveDto back.
 */
using ObroZa.Shared.Dtos;

namespace ObroZa.Client.Core.Controllers;

[InterfaceName("Api/Services/Workspace/[controller]/[action]")]
public partial interface IProductController : IAppController
{
    [MethodRoute]
    Task<ProductRetriveDto> Retrieve(EntityObjectDto<ProductRetriveDto> body, CancellationToken cancellationToken = default);
}
