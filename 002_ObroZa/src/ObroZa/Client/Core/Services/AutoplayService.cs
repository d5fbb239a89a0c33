/*
 * Opens a product's content items one at a time and steps through them in module order. Init reads
 * the user id, loads the product's cached items and plays the first one. PlayContent sends each
 * item to a branch by content type. Each branch either publishes a pub-sub message for a player
 * ("play_file2", "preview_pdf", "play_youtube" or
 * "player_content_finished_to_launch_next_content"), navigates to a page, or stores an exam row
 * and opens it. All branches read the shared _content, _product and userId that Init sets, so Init
 * must run before GoToNextContent, and warnings go out through SendMessage as two-string arrays.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Components;
using Microsoft.EntityFrameworkCore;
using ObroZa.Client.Core.Data;
using ObroZa.Shared.Dtos;
using ObroZa.Client.Core.Services.Contracts;
using ObroZa.Shared.Dtos.Content;
using ObroZa.Shared.Dtos.PageDtos;
using ObroZa.Shared.Dtos.DrateTo;
using System.IO;
using Microsoft.Extensions.DependencyInjection;
using ObroZa.Client.Core.Controllers;
using ObroZa.Shared.Dtos.Helpers;
using ObroZa.Shared.Services.Contracts;

namespace ObroZa.Client.Core.Services
{
    public partial class AutoplayService
    {
        [AutoInject] private IContentService _contentService;
        [AutoInject] private IContentController _contentController;
        [AutoInject] private IAuthTokenProvider _authTokenProvider;
        [AutoInject] private IContentTrackingService _contentTrackingService;
        [AutoInject] private IDbContextFactory<ClientAppDbContext> _dbContextFactory;
        [AutoInject] private IDbContextFactory<ExamAppDbContext> _dbContextFactoryExam;
        [AutoInject] private IDownloadService _downloadService;
        [AutoInject] private IStorageService _storageService;
        /// <summary>
        /// Not injected; Init supplies it, and NavigateTo calls before Init would hit null.
        /// </summary>
        private NavigationManager _navigationManager;
        [AutoInject] private IPubSubService _pubSubService;
        [AutoInject] private IFilePlayerService _filePlayerService;
        [AutoInject] private IContainerService _containerService;
        /// <summary>
        /// The product's items for the local user, ordered by ModuleId; GoToNextContent walks this
        /// list by position.
        /// </summary>
        private List<RioContentDto> _cachedContents;
        private EvtaBexDto _product;
        private RioContentDto _content;
        /// <summary>
        /// Receives two strings: a level or title such as "warning", "Exception", an HTTP code or a
        /// tracking-error key, then the message text.
        /// </summary>
        public System.Action<string[]> SendMessage { get; set; }
        /// <summary>
        /// Parsed from storage in Init; Convert.ToInt32 turns a null string into 0 and throws
        /// FormatException on non-numeric text.
        /// </summary>
        public int userId;
        public bool IsSerialKeyAllowSecondScreen { get; private set; }

        public async Task Init(RioContentDto content, EvtaBexDto product, NavigationManager navigationManager)
        {
            // The stored user id scopes both the content cache and the exam rows created in
            // CreateExam.
            string id = await _storageService.GetItem(nameof(NavNames.UserId));
            userId = Convert.ToInt32(id);
            _navigationManager = navigationManager;
            _product = product;
            // A product with no value for the flag is treated as not allowing a second screen.
            IsSerialKeyAllowSecondScreen = _product.SerialKeyAllowSecondScreen ?? false;
            _content = content;

            var context = _dbContextFactory.CreateDbContext();
            // Filters by the current item's ProductId, not the product's Id, so the list holds
            // siblings of the item passed in.
            _cachedContents = context.RioContents.Where(c => c.ProductId == _content.ProductId && c.LocalUserId == userId).OrderBy(c => c.ModuleId).ToList();

            // Playback starts before the subscription below exists, so the first item is never
            // affected by it.
            await PlayContent();

            // Despite the topic name, the handler only closes the file player; advancing happens
            // only when GoToNextContent is called.
            _pubSubService.Subscribe("GoToNextContent", async (arg) =>
            {
                await _filePlayerService.CloseAsync();
            });
        }

        public async Task GoToNextContent()
        {
            var context = _dbContextFactory.CreateDbContext();
            // If the current item is missing from the cache, FindIndex gives -1, so the index
            // becomes 0 and the first item plays; after the last item nothing happens.
            var currentIndex = _cachedContents.FindIndex(c => c.Id == _content.Id) + 1;
            if (currentIndex < _cachedContents.Count)
            {
                _content = _cachedContents[currentIndex];
                await PlayContent();
            }
        }

        private async Task PlayContent()
        {
            var contentType = _content?.ContentType;
            // Order matters: type checks run first, then the YouTube URL test, then the ContentUrl
            // substring test, and anything left is reported as unsupported.
            if (contentType == StringTable.juv(19627) || contentType == StringTable.juv(19587))
            {
                var viewer = await _storageService.GetItem(StringTable.juv(19694));
                // ShowPage is used only when a viewer setting is stored, differs from one constant
                // and the platform matches another; every other case, including no stored setting,
                // falls to ShowDownloadedPage.
                if (viewer != StringTable.juv(19508) && viewer != null && AppConstants.Platform == StringTable.juv(19467))
                {
                    await ShowPage();
                }
                else
                {
                    await ShowDownloadedPage();
                }
            }
            else if (contentType == StringTable.juv(19698))
            {
                await ValidatePdf();
            }
            else if (contentType == StringTable.juv(19702))
            {
                await PublishDownloadedFile();
            }
            else if (contentType == StringTable.juv(19707))
            {
                await CreateExam();
            }
            else if (contentType == StringTable.juv(19680))
            {
                await PublishSelectedContent();
            }
            else if (IsContentYoutube())
            {
                await PublishSelectedContent();
            }
            else if (_content.ContentUrl.Contains(StringTable.juv(19571)))
            {
                _navigationManager.NavigateTo(_content.ContentUrl, true);
            }
            else
            {
                SendMessage?.Invoke([StringTable.juv(19873), StringTable.juv(19861)]);
            }
        }

        private async Task ShowPage()
        {
            var page = new ShowPageRequest
            {
                Content = _content,
                Product = _product,
            };
            // The path comes from DownloadUrl when set, else ContentUrl; only the first element of
            // the split result is used.
            var filePathAndName = Utility.GetFilePathAndName(_content.DownloadUrl ?? _content.ContentUrl);
            page.FilePath = filePathAndName[0];
            // The tracking service must hold the current item, product and message sink before
            // Validate, which checks against them and reports through them.
            _contentTrackingService.CurrentContent = _content;
            _contentTrackingService.CurrentProduct = _product;
            _contentTrackingService.SendMessage = SendMessage;

            if (_content.IsDownloadedfile)
            {
                // For zip packages the file path is swapped for a URL from the file player, and
                // the page also carries the second-screen flag and tracking service.
                if (Path.GetExtension(page.FilePath).ToLower() == ".zip")
                {
                    page.FilePath = await GetVideoUrl(filePathAndName[0]);
                    page.IsSSAllowed = IsSerialKeyAllowSecondScreen;
                    page.TrackingService = _contentTrackingService;
                }

                var isValid = await _contentTrackingService.Validate();
                if (isValid)
                {
                    _pubSubService.Publish("play_file2", page);
                }
                else
                {
                    // The player is closed before the errors are shown, so a rejected item leaves
                    // nothing open.
                    await _filePlayerService.CloseAsync();
                    foreach (var item in _contentTrackingService.ErrorMessages)
                    {
                        SendMessage?.Invoke([item.Key, item.Value]);
                    }
                }
            }
            else
            {
                // Items that are not downloaded are streamed on Android through FetchVod; other
                // platforms publish the page with the plain path.
                if (AppConstants.Platform.Equals("Android"))
                {
                    FetchVod();
                }
                else
                {
                    _pubSubService.Publish("play_file2", page);
                }
            }
        }

        private async Task ShowDownloadedPage()
        {
            // A non-downloaded item always goes to FetchVod here, on every platform.
            if (!_content.IsDownloadedfile)
            {
                FetchVod();
                return;
            }

            // The Android branch repeats ShowPage's downloaded-file path: zip handling,
            // validation, then publish or close and report.
            if (AppConstants.Platform.Equals("Android"))
            {
                var page = new ShowPageRequest
                {
                    Content = _content,
                    Product = _product,
                };
                var filePathAndName = Utility.GetFilePathAndName(_content.DownloadUrl ?? _content.ContentUrl);
                page.FilePath = filePathAndName[0];
                _contentTrackingService.CurrentContent = _content;
                _contentTrackingService.CurrentProduct = _product;
                _contentTrackingService.SendMessage = SendMessage;

                if (Path.GetExtension(page.FilePath).ToLower() == ".zip")
                {
                    page.FilePath = await GetVideoUrl(filePathAndName[0]);
                    page.IsSSAllowed = IsSerialKeyAllowSecondScreen;
                    page.TrackingService = _contentTrackingService;
                }

                var isValid = await _contentTrackingService.Validate();
                if (isValid)
                {
                    _pubSubService.Publish("play_file2", page);
                }
                else
                {
                    await _filePlayerService.CloseAsync();
                    foreach (var item in _contentTrackingService.ErrorMessages)
                    {
                        SendMessage?.Invoke([item.Key, item.Value]);
                    }
                }
            }
            else
            {
                // Non-Android platforms store the local path in AppConstants.LocalFilePath for the
                // video player page, which gets product id and item id as query values; force
                // interpolates as "False".
                AppConstants.LocalFilePath = Utility.GetFilePathAndName(AppConstants.Platform == "Android" ? _content.DownloadUrl : _content.ContentUrl)[0];
                NavigationManager navigationManager = _navigationManager;
                navigationManager.NavigateTo($"/videoplayer?productId={_product.Id}&moduleId={_content.Id}&force={false}");
            }
        }

        private async Task<string> GetVideoUrl(string filePath)
        {
            var xstring = await _filePlayerService.GetVideoUrl(filePath, _containerService);

            return xstring;
        }

        private async Task PublishSelectedContent()
        {
            // All four values are needed for the tuple and path below; if any is missing only a
            // warning is sent.
            if (_product == null || _content == null || !_content.Id.HasValue || string.IsNullOrEmpty(_content.ContentUrl))
            {
                SendMessage?.Invoke(["Warning", "No FullScreen viewer available"]);
                return;
            }
            AppConstants.LocalFilePath = _content.ContentUrl;
            // The tuple is (product id, item id, true).
            _pubSubService.Publish("player_content_finished_to_launch_next_content", Tuple.Create(_product.Id, _content.Id.Value, true));
        }

        private async Task CreateExam()
        {
            // Expiry is checked before device ownership, so an expired code on another device
            // reports expiry.
            if (_product.IsExpired)
            {
                SendMessage?.Invoke(["warning", "Activation Code Expired"]);
            }
            else if (_product.DeviceKey == AppConstants.DeviceKey)
            {
                var context = await _dbContextFactoryExam.CreateDbContextAsync();

                Exam exam;
                // A row is added the first time this user opens this exam id; later opens reuse
                // the stored row.
                if (!context.Exams.Any() || !context.Exams.Any(x => x.UserId == userId && x.Id == _content.ExamId))
                {
                    exam = new Exam
                    {
                        Id = _content.ExamId,
                        ActivationId = _product.Id,
                        ContentId = _content.Id,
                        Name = _content.ExamName,
                        Code = _content.ExamCode,
                        ExamS3FilePath = _content.ExamS3FilePath,
                        TotalMarks = _content.ExamMaxMarks,
                        Duration = Utility.FormatTime(_content.ExamDurationInSeconds),
                        Description = _content.ShortDescription,
                        UserId = userId
                    };
                    await context.Exams.AddAsync(exam);
                    await context.SaveChangesAsync();
                }
                else
                {
                    // SingleOrDefault throws if more than one row matches the user and exam id.
                    exam = context.Exams.SingleOrDefault(x => x.UserId == userId && x.Id == _content.ExamId);
                }
                NavigationManager navigationManager = _navigationManager;
                // The two false arguments request client-side navigation (no forced reload) and
                // add a history entry rather than replacing one.
                navigationManager.NavigateTo($"/exam-player?slug={exam.Id}", false, false);
            }
            else
            {
                SendMessage?.Invoke(["warning", "This activation code belongs to another device"]);
            }
        }

        private async Task PublishDownloadedFile()
        {
            var page = new ShowPageRequest
            {
                Content = _content,
                Product = _product
            };
            // Only downloaded files can be published; Android reads DownloadUrl, other platforms
            // ContentUrl.
            if (_content.IsDownloadedfile)
            {
                var filePathAndName = Utility.GetFilePathAndName(AppConstants.Platform == "Android" ? _content.DownloadUrl : _content.ContentUrl);
                page.FilePath = filePathAndName[0];
                _pubSubService.Publish("play_file2", page);
            }
            else
            {
                SendMessage?.Invoke(["warning", "No FullScreen viewer available"]);
            }
        }

        private async Task ValidatePdf()
        {
            // State is set before ValidatePdf for the same reason as in ShowPage; a false result
            // sends nothing from this method.
            _contentTrackingService.CurrentContent = _content;
            _contentTrackingService.SendMessage = SendMessage;
            _contentTrackingService.CurrentProduct = _product;

            var isValid = await _contentTrackingService.ValidatePdf();
            if (isValid)
            {
                var page = new ShowPageRequest
                {
                    Content = _content,
                    Product = _product
                };
                if (_content.IsDownloadedfile)
                {
                    page.FilePath = Utility.GetFilePathAndName(AppConstants.Platform == "Android" ? _content.DownloadUrl : _content.ContentUrl)[0];
                    // The path is also stored globally for the preview page to read.
                    AppConstants.LocalFilePath = page.FilePath;
                    _pubSubService.Publish("preview_pdf", page);
                }
                else
                {
                    SendMessage?.Invoke(new string[] { "warning", "Preview Only Supported in PDF Files" });
                }
            }
        }

        /// <summary>
        /// Being async void, it is not awaited by ShowPage or ShowDownloadedPage, which return
        /// before the request finishes; all failures are caught here and turned into messages.
        /// </summary>
        private async void FetchVod()
        {
            try
            {

                // The request body identifies the activation, this device and the item whose
                // stream id is wanted.
                var vod = new Vod()
                {
                    ActivationId = _product.Id,
                    DeviceKey = AppConstants.DeviceKey,
                    ContentId = _content.Id
                };

                // Step 1: Get access token
                var accessToken = await _authTokenProvider.GetAccessTokenAsync();

                // Step 2: Prepare the HTTP request
                using var httpClient = new HttpClient();
                httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", accessToken);

                var json = JsonSerializer.Serialize(vod);
                var content = new StringContent(json, Encoding.UTF8, "application/json");

                // Step 3: Send the POST request
                var url = $"{AppConstants.BaseUrl}{AppConstants.GetVodGuid}";
                var response = await httpClient.PostAsync(url, content);

                // A non-success status throws here and goes to the catch block below, usually
                // ending as the generic "Exception" message.
                response.EnsureSuccessStatusCode();

                // The response body is used as the raw stream id string, with no JSON parsing.
                var file_guid = await response.Content.ReadAsStringAsync();
                if (string.IsNullOrEmpty(file_guid))
                {
                    SendMessage?.Invoke(["warning", "Content is not yet uploaded or updated. Please try again later."]);
                }
                else
                {
                    // LocalFilePath is set before validation, so it holds the new id even if
                    // validation then fails.
                    AppConstants.LocalFilePath = file_guid;
                    _contentTrackingService.CurrentContent = _content;
                    _contentTrackingService.CurrentProduct = _product;
                    _contentTrackingService.SendMessage = SendMessage;

                    var allowSecondScreen = IsSerialKeyAllowSecondScreen;

                    var isValid = await _contentTrackingService.Validate();
                    if (isValid)
                    {
                        // The player receives the tuple (stream id, second-screen flag, tracking
                        // service).
                        _pubSubService.Publish("play_youtube", Tuple.Create(file_guid, allowSecondScreen, _contentTrackingService));
                    }
                    else
                    {
                        foreach (var item in _contentTrackingService.ErrorMessages)
                        {
                            SendMessage?.Invoke(new string[] { item.Key, item.Value });
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // An HttpRequestExceptionEx sends its code and message, and the check below still
                // runs, so a second message follows it.
                if (ex is HttpRequestExceptionEx)
                {
                    SendMessage?.Invoke(new string[] { (ex as HttpRequestExceptionEx).HttpCode.ToString() ?? "", ex.Message });
                }
                // Only an exception whose message is exactly this text gets the re-download hint;
                // all others get the generic warning.
                if (ex.Message == "IO_ERROR_FILE_NOT_FOUND")
                {
                    SendMessage?.Invoke(["warning", "This resource is deleted by you, please Download again. before open it."]);
                }
                else
                {
                    SendMessage?.Invoke(["Exception", "No FullScreen viewer available"]);
                }
            }

        }

        bool IsContentYoutube()
        {
            string downloadedFileName = _content.ContentUrl;
            if (string.IsNullOrWhiteSpace(downloadedFileName)) return false;
            if (!downloadedFileName.Contains("youtube.com")) return false;
            return true;
        }
    }
}
