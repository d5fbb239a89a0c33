/*
 * Describes a content container that takes a key. A container file is opened with a key,
 * optionally as read-only, and closed with an optional force flag. File-level calls check, open,
 * create or delete named entries and return Streams. Get-only properties expose the content,
 * publisher and product details and the usage limits, such as opens, watch time and validity. A
 * library version number can also be read and set.
 */
using ObroZa.Shared.Dtos;

namespace ObroZa.Client.Core.Services.Contracts;

public interface IContainerService
{
    int GetLibVer();
    void SetLibVer(int libVer);
    void Init(string key);
    bool FileExists(string fileName);
    bool Active { get; }
    /// <summary>
    /// readOnly defaults to false, so a plain Open call does not ask for read-only access.
    /// </summary>
    void Open(string containerFile, string key, bool readOnly = false);
    Stream OpenFile(string fileName,string key, string password = "");
    Stream OpenFileEx(string fileName,string key);
    Stream CreateFileEx(string fileName);
    EvtaBexDto GetProduct();
    void DeleteFile(string fileName);
    void Close(bool force = false);
    RioContentInfoDto GetContentInfo(string filePath, string fileName);
    s3jsonDto GetJsonInfo(string filePath);
    Stream GetStream(string filePath, string fileName);
    long contentid { get; }
    string contentname { get; }
    string contenttitle  { get; }
    long sortorder { get; }
    long contentkey  { get; }
    long contenttype { get; }
    string filename  { get; }
    long contentsize { get; }
    string extension  { get; }
    string imageurl { get; }
    long durationinseconds { get; }
    string mimetype { get; }
    string displayname { get; }
    long publisherid { get; }
    string publishername { get; }
    string publisheremail { get; }
    bool allowedsecondscreen { get; }
    DateTimeOffset encryptiondate { get; }
    long  contentlength { get; }
    long productid { get; }
    long productcode { get; }
    string productname { get; }
    string contactname { get; }
    string contactmobile { get; }
    string contactemail { get; }
    long eopens { get; }
    long ewatchtime { get; }
    long evalidity { get; }
    long opens { get; }
    string watchtime { get; }
    long validity { get; }
    long validityindays { get; }
    long tenantid { get; }
    long revision { get; }
}
