/*
 * Uploads a local file, named by its path, with a token and returns a string answer.
 */
using System.Runtime.CompilerServices;

namespace ObroZa.Client.Core.Controllers;

[InterfaceName("/[controller]/[action]")]
public partial interface IFileController : IAppController
{

    [MethodRoute]
    Task<string> S3Upload(string filePath, string token);

}
