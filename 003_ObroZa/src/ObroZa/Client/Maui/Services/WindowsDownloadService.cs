/*
 * Implements the download service for Windows. It starts, pauses, resumes and stops content
 * downloads for a product, and checks a product's licence rules before acting on content already
 * marked as downloaded. Active handlers are kept in Holder.DownloadList, paused packages in
 * Holder.PackageList, and per-product content lists in Holder.DownloadingContents, all shared with
 * other users of Holder. DownloadFile stores SelectedContent and SelectedProduct. CanDownload,
 * TrackContent, ShowAction and the resume branch of PauseDownload read those values, so
 * DownloadFile must run before them. Checks run in a chain: CanDownload ends by calling
 * TrackContent, and only a true result lets ShowAction run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Downloader;
using System.Net.NetworkInformation;
using System.Management;
using System.Windows;
using System.Windows.Media.Animation;
using System.IO;
using App2;
using ObroZa.Shared.Dtos;
using ObroZa.Shared.Dtos.Helpers;
using ObroZa.Shared.Services.Contracts;
using ObroZa.Client.Core.Utils;
using ObroZa.Client.Core.Services.Contracts;
using static ObroZa.Client.Core.Utils.CustomDownloadService;
using ObroZa.Shared;

namespace ObroZa.Client.Maui.Services
{
    public partial class WindowsDownloadService : IDownloadService
    {
        /// <summary>
        /// Watch-time budget in seconds for the selected content. TrackContent sets it either from
        /// SelectedContent.TotalWatchTimeInSeconds when no validation record exists, or from the
        /// duration multiplied by the watch-time factor.
        /// </summary>
        private long _totalWatchTimeinSeconds;

        public long TotalWatchTimeinSeconds { get => _totalWatchTimeinSeconds; set => _totalWatchTimeinSeconds = value; }

        /// <summary>
        /// Set only on TrackContent's existing-record path, as SerialKeyTotalAllowedDuration times
        /// 3600. For example, 2 gives 7200 seconds.
        /// </summary>
        private long _productTotalAllowedDuration;

        public long ProductTotalAllowedDuration { get => _productTotalAllowedDuration; set => _productTotalAllowedDuration = value; }

        /// <summary>
        /// Null until DownloadFile assigns it, despite the default! initialiser. Every licence
        /// check dereferences it.
        /// </summary>
        private RioContentDto _selectedContent = default!;

        public RioContentDto SelectedContent { get => _selectedContent; private set => _selectedContent = value; }

        /// <summary>
        /// Null until DownloadFile assigns it. CanDownload and TrackContent read its serial-key and
        /// device fields.
        /// </summary>
        private EvtaBexDto _selectedProduct = default!;

        public EvtaBexDto SelectedProduct { get => _selectedProduct; private set => _selectedProduct = value; }

        /// <summary>
        /// The handler DownloadFile last found or created. It stays null until that happens, and
        /// Handler and the parameterless GetDownloadHandler return it as is.
        /// </summary>
        private DownloadHandler? _downloadHandler;
        /// <summary>
        /// Filled by the AutoInject mechanism. TrackContent uses it to load analytics and
        /// watch-time debit, by content, product, user and activation.
        /// </summary>
        [AutoInject] private IDataService dataService = default!;
        /// <summary>
        /// Supplies stored values read back as strings: the tenant id, the user id and the last
        /// recorded date used by the checks.
        /// </summary>
        [AutoInject] private IStorageService storageService = default!;
        /// <summary>
        /// Answers the environment questions CanDownload asks: virtual machine, number of active
        /// screens, and whether the device is a laptop.
        /// </summary>
        [AutoInject] private IBitDeviceCoordinator deviceCoordinator = default!;

        public DownloadHandler Handler => _downloadHandler;

        /// <summary>
        /// Stores the selection first, because every helper called below reads SelectedContent and
        /// SelectedProduct instead of taking parameters.
        /// </summary>
        public async Task DownloadFile(RioContentDto contentDto, EvtaBexDto productDto)
        {
            SelectedContent = contentDto;
            SelectedProduct = productDto;

            // A null or empty ContentUrl starts nothing and only shows a message box with the
            // content name.
            if (!string.IsNullOrEmpty(SelectedContent.ContentUrl))
            {
                // Content already on disk is not downloaded again. The licence checks run, and
                // ShowAction runs only if they pass; the method returns either way.
                if (contentDto.IsDownloadedfile)
                {
                    if (await CanDownload())
                    {
                        await ShowAction();
                    }
                    return;
                }

                // Only a handler for this content that is still busy stops a new download. A
                // handler that is idle is replaced by a new one below.
                if (Holder.DownloadList.Count > 0)
                {
                    _downloadHandler = GetDownloadHandler(contentDto);

                    if (_downloadHandler != null && _downloadHandler.GetDownloadService.IsBusy)
                    {
                        return;
                    }
                }

                // Order matters here. The started event is hooked before the download begins, and
                // the handler is placed in DownloadList before starting so that PauseDownload and
                // StopDownload can find it. The final DownloadFile call is not awaited, so this
                // method returns once the transfer is launched.
                AddUnpackProgress(contentDto);
                _downloadHandler = new DownloadHandler(contentDto.Id, SelectedProduct.Id);
                _downloadHandler.GetDownloadService.DownloadStarted += DownloadStarted;
                Holder.DownloadList.Add(_downloadHandler);
                AddContent(contentDto);
                _downloadHandler.DownloadFile(GetDownloadItem(contentDto)).ConfigureAwait(false);
            }
            else
            {
                MessageBox.Show(contentDto.Name, "Datei nicht gefunden", MessageBoxButton.OK);
            }
        }

        /// <summary>
        /// Picks the URL as follows: DownloadUrl is used only when it is not blank and the content
        /// type is BITVideo; otherwise ContentUrl is used. For example, a PDF with a DownloadUrl
        /// still downloads from ContentUrl. The file name is element 0 of
        /// Utility.GetFilePathAndName for that URL, and the id is the content id as a string.
        /// </summary>
        private DownloadItem GetDownloadItem(RioContentDto content)
        {
            var url = !string.IsNullOrWhiteSpace(content.DownloadUrl)
                ? content.EContentType == (int)ERioContentType.BITVideo ? content.DownloadUrl : content.ContentUrl
                : content.ContentUrl;

            return new DownloadItem
            {
                Url = url,
                FileName = Utility.GetFilePathAndName(url)[0],
                FileType = content.Extension,
                Id = Convert.ToString(content.Id)
            };
        }

        private void DownloadStarted(object? sender, DownloadStartedEventArgs e)
        {
        }

        /// <summary>
        /// Returns the first handler whose content id matches, or null when none matches. The list
        /// is scanned twice to do this.
        /// </summary>
        public DownloadHandler? GetDownloadHandler(RioContentDto content)
        {
            return !Holder.DownloadList.Any(x => x.GetContentId == content.Id) ? default : Holder.DownloadList.Where(x => x.GetContentId == content.Id).First();
        }

        public DownloadHandler? GetDownloadHandler()
        {
            return Handler;
        }

        /// <summary>
        /// Groups the content under SelectedProduct.Id. If TryAdd fails, the content is not
        /// recorded. Nothing checks for duplicates, so the same content passed twice is appended
        /// twice.
        /// </summary>
        private void AddContent(RioContentDto content)
        {
            // if SelectedProduct.Id doesnt exist, add new entry with empty List<RioContentDto>
            if (!Holder.DownloadingContents.TryGetValue(SelectedProduct.Id, out var value))
            {
                if (!Holder.DownloadingContents.TryAdd(SelectedProduct.Id, value = new List<RioContentDto>()))
                {
                    return;
                }
            }
            value.Add(content);
        }

        private void AddUnpackProgress(RioContentDto content)
        {
        }

        /// <summary>
        /// Uses element 1 of GetFilePathAndName as the file name and lowercases its extension. For
        /// two known download extensions it shows a warning when the content's declared Extension
        /// is not one of the two values accepted for that type. Other extensions show nothing.
        /// </summary>
        private async Task ShowAction()
        {
            if (SelectedContent.ContentUrl == null)
            {
                MessageBox.Show("Datei nicht gefunden", "Keine Datei gesetzt", MessageBoxButton.OK);
                return;
            }

            var p = Utility.GetFilePathAndName(SelectedContent.ContentUrl);
            var fileName = p[1];

            var extension = Path.GetExtension(fileName).ToLower();

            if (SelectedContent.IsDownloadedfile)
            {
                if (extension == ResourceStrings.GetString(11013))
                {
                    var currentExtension = SelectedContent.Extension.ToLower();
                    if (currentExtension != ResourceStrings.GetString(11149) && currentExtension != ResourceStrings.GetString(11136))
                    {
                        MessageBox.Show(ResourceStrings.GetString(11143), ResourceStrings.GetString(11189), MessageBoxButton.OK);
                    }
                }
                else if (extension == ResourceStrings.GetString(11128))
                {
                    var currentExtension = SelectedContent.Extension.ToLower();
                    if (currentExtension != ResourceStrings.GetString(11200) && currentExtension != ResourceStrings.GetString(11207))
                    {
                        MessageBox.Show(ResourceStrings.GetString(11143), ResourceStrings.GetString(11232), MessageBoxButton.OK);
                    }
                }
            }
        }

        /// <summary>
        /// Toggles on contentDto.IsPaused. When the download is running, it pauses, cancels the
        /// task, marks the status Paused and keeps the package in PackageList so ResumeDownload can
        /// continue from it. When the download is paused, it drops the old handler and resumes with
        /// the product from the last DownloadFile call.
        /// </summary>
        public async Task PauseDownload(RioContentDto contentDto)
        {
            DownloadHandler? downloadHandler = GetDownloadHandler(contentDto);

            if (!contentDto.IsPaused)
            {
                // Pausiert den Download
                downloadHandler.GetDownloadService.Pause();
                await downloadHandler.GetDownloadService.CancelTaskAsync();

                contentDto.DownloadStatus = DownloadStatus.Paused.ToString();
                // The cast requires the service's Package to be a CustomDownloadPackage; any other
                // type throws InvalidCastException.
                Holder.PackageList.Add((CustomDownloadPackage)downloadHandler.GetDownloadService.Package);
            }
            else
            {
                if (downloadHandler != null)
                {
                    Holder.DownloadList.Remove(downloadHandler);
                }
                await ResumeDownload(contentDto, SelectedProduct);
                if (downloadHandler != null)
                {
                    Holder.DownloadList.Remove(downloadHandler);
                }
            }
        }

        /// <summary>
        /// Halts and unregisters any handler for the content, then sets a status text. After a
        /// two-second delay, RemoveFile resets the item and deletes its file.
        /// </summary>
        public async Task StopDownload(RioContentDto contentDto)
        {
            // Sucht den DownloadHolder in der globalen Liste
            DownloadHandler? downloadHandler = GetDownloadHandler(contentDto);
            if (downloadHandler != null)
            {
                downloadHandler.GetDownloadService.Pause();
                await downloadHandler.GetDownloadService.CancelTaskAsync();
                Holder.DownloadList.Remove(downloadHandler);
            }

            contentDto.DownloadStatus = ResourceStrings.GetString(10909);
            // 2 Sekunden warten bevor die Zeile entfernt wird
            await System.Threading.Tasks.Task.Delay(2000).ContinueWith(_ => RemoveFile(contentDto));
        }

        /// <summary>
        /// Resets the item's progress fields so it reads as not downloaded. It then deletes the
        /// file at element 0 of GetFilePathAndName for ContentUrl, and ignores any error from the
        /// existence check or the delete.
        /// </summary>
        public async Task RemoveFile(RioContentDto content)
        {
            content.IsDownloadedfile = false;
            content.ProgressVisibility = false;
            content.DownloadStatus = "";
            content.DownloadPercentage = 0;
            var path = Utility.GetFilePathAndName(content.ContentUrl)[0];
            try
            {
                if (File.Exists(path))
                {
                    File.Delete(path);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Builds a fresh handler and makes it the only entry for this content in DownloadList. If
        /// PackageList holds a package with the content id, the download continues from that
        /// package without being awaited. Otherwise any partial file is deleted and a full new
        /// download starts through DownloadFile.
        /// </summary>
        public async Task ResumeDownload(RioContentDto contentDto, EvtaBexDto productDto)
        {
            var handler = new DownloadHandler(contentDto.Id, productDto.Id);

            handler.DownloadItem = GetDownloadItem(contentDto);

            DownloadPackage? package = Holder.PackageList.Any(x => x.Id.Equals(contentDto.Id)) ? Holder.PackageList.Where(x => x.Id.Equals(contentDto.Id)).First() : null;

            AddUnpackProgress(contentDto);

            if (Holder.DownloadList.Any(x => x.GetContentId == contentDto.Id))
            {
                Holder.DownloadList.Remove(Holder.DownloadList.Find(x => x.GetContentId == contentDto.Id));
            }
            Holder.DownloadList.Add(handler);

            if (package != null)
            {
                _ = handler.GetDownloadService.DownloadFileTaskAsync(package, handler.GetCancellationToken.Token);
                return;
            }

            await RemoveFile(contentDto);
            await DownloadFile(contentDto, productDto);
        }

        /// <summary>
        /// Runs the licence checks in order, and each failure shows a message and returns false.
        /// The order is: virtual environment, expiry, device key, second screen, tenant, blocked
        /// content, validity date, missing device key, device key again, allowed device types.
        /// TrackContent gives the final answer.
        /// </summary>
        private async Task<bool> CanDownload()
        {
            if (await deviceCoordinator.IsRunningOnVirtualEnvironment())
            {
                /*The product cannot be used in a virtual environment; the product has not been downloaded.*/
                MessageBox.Show("Das Produkt kann nicht in einer virtuellen Umgebung verwendet werden; das Produkt wurde nicht heruntergeladen.", "Verboten");
                return false;
            }

            #region Windows
            if (SelectedProduct.IsExpired)
            {
                /*The product has expired; the product has not been downloaded.*/
                MessageBox.Show("Das Produkt ist abgelaufen; das Produkt wurde nicht heruntergeladen.", "Verboten");
                return false;
            }
            if (SelectedProduct.DeviceKey != AppConstants.DeviceKey)
            {
                /*The product is not intended for this device; the product has not been downloaded.*/
                MessageBox.Show("Das Produkt ist nicht für dieses Gerät vorgesehen; das Produkt wurde nicht heruntergeladen.", "Verboten");
                return false;
            }

            // When second screens are not allowed, more than one active screen rejects. For
            // example, two screens return false and one screen passes.
            if (SelectedProduct.SerialKeyAllowSecondScreen is false)
            {
                // Bildschirmanzahl addieren over/eq 2 is not allowed.
                if (await deviceCoordinator.GetActiveScreens() > 1)
                {
                    MessageBox.Show("Keine zweiten Bildschirm erlaubt, das Produkt wurde nicht heruntergeladen.", "Verboten");
                    return false;
                }
            }
            #endregion
            // The stored tenant value is converted with Convert.ToInt32. A null string becomes 0,
            // and a non-numeric string throws FormatException.
            var tenantId = SelectedProduct.UserId;

            // is the same tenant
            if (!(tenantId == Convert.ToInt32(await storageService.GetItem(ResourceStrings.GetString(11962)))))
            {
                MessageBox.Show("Das Produkt ist mit Ihrem Gerät nicht kompatibel", $"Das Produkt ist mit Ihrem Gerät nicht kompatibel: {SelectedProduct.ProductTitle} / {SelectedProduct.ProductCode}", MessageBoxButton.OK);
                return false;
            }

            // For a blocked serial key, content is allowed only if its id is listed in
            // SerialKeyItems. Id.Value throws when the id is null.
            if (SelectedProduct.SerialKeyAccessStatus == (int)ERioAccessStatus.Blocked)
            {
                if (!SelectedProduct.SerialKeyItems.Contains(SelectedContent.Id.Value))
                {
                    MessageBox.Show("Download nicht erlaubt", "Datei ID : " + SelectedContent.Id + " ist für dieses Produkt blockiert", MessageBoxButton.OK);
                    return false;
                }
            }

            // DateTime.Parse throws if the stored date is missing or malformed. The product is
            // rejected when ValidTo is earlier than that stored moment. A null ValidTo skips the
            // check.
            var validTo = SelectedProduct.ValidTo;
            var lastDateTimeOffset = (DateTimeOffset)DateTime.Parse(await storageService.GetItem(ResourceStrings.GetString(12243)));

            if (validTo != null && validTo < lastDateTimeOffset)
            {
                MessageBox.Show("Das Produkt ist abgelaufen", $"Die Produktlizenz ist am {SelectedProduct.Name} abgelaufen {SelectedProduct.ValidTo}");
                return false;
            }

            if (SelectedProduct.DeviceKey == null)
            {
                MessageBox.Show("Kein Gerät ist mit die lizenzierte Mediendatei kompatibel", ResourceStrings.GetString(11278));
                return false;
            }
            if (SelectedProduct.DeviceKey != AppConstants.DeviceKey)
            {
                // single user license
                MessageBox.Show($"Produkt Lizenzinhaber nicht Ihre Gerät", "Versuch zu buchen: " + SelectedProduct.SerialKeySysInfo);
                return false;
            }
            // The comma-separated list of allowed devices is tested against three resource
            // entries. The first entry alone allows any device. Otherwise the device must have the
            // third entry and, in addition, either the second entry or be running on a laptop. For
            // example, a list with only the second entry rejects even on a laptop.
            string[] deviceTypes = SelectedProduct.SerialKeyAllowedDevices.Split(',');
            if (!deviceTypes.Contains(ResourceStrings.GetString(11733)))
            {
                bool deviceType = await deviceCoordinator.IsRunningOnLaptop();
                if ((!deviceTypes.Contains(ResourceStrings.GetString(11774)) && !deviceType) || !deviceTypes.Contains(ResourceStrings.GetString(8821)))
                {
                    MessageBox.Show("Gerät " + "GetCurrentPositionwinID64" + " ist für dieses Produkt nicht zugelsassen.", "Zugriff nicht erlaubt");
                    return false;
                }
            }
            return await TrackContent();
        }

        /// <summary>
        /// Loads the content's validation record and analytics details, keyed by content id,
        /// product id, the stored user id and activation id. From these it decides whether the
        /// content may be used.
        /// </summary>
        private async Task<bool> TrackContent()
        {
            var validation = await dataService.GetAnalytics21ById(Convert.ToInt32(SelectedContent.Id), SelectedContent.ProductId, Convert.ToInt32(await storageService.GetItem(ResourceStrings.GetString(11258))), SelectedProduct.Id);
            AnalyticsDetails21? analyticsDetails = await dataService.GetAnalyticsDetailsById(Convert.ToInt32(SelectedContent.Id), SelectedContent.ProductId, Convert.ToInt32(await storageService.GetItem(ResourceStrings.GetString(11258))), SelectedProduct.Id);
            // When no analytics exist, a zeroed record stamped with the current time stands in. It
            // is built only in memory here.
            if (analyticsDetails == null)
            {
                analyticsDetails = new()
                {
                    ContentId = Convert.ToInt32(SelectedContent.Id),
                    ProductId = SelectedContent.ProductId,
                    TenantId = Convert.ToInt32(SelectedProduct.TenantId),
                    ActivationId = SelectedProduct.Id,
                    UserId = Convert.ToInt32(await storageService.GetItem(ResourceStrings.GetString(11258))),
                    OpensDetails = 0,
                    WatchTimeInSecondsDetails = 0,
                    StartDateTimeDetails = DateTimeOffset.Now,
                    EndDateTimeDetails = DateTimeOffset.Now,
                };
            }
            ContentValidationTrackingModel? currentMoment;

            // First use of this content: a zeroed validation record and the tracking model are
            // built, and true is returned without any limit checks. SerialKeyOpens and
            // SerialKeyWatchTime must have values here, or .Value throws.
            if (validation == null)
            {
                validation = new()
                {
                    ContentId = SelectedContent.Id.Value,
                    ProductId = SelectedContent.ProductId,
                    TenantId = SelectedProduct.TenantId.Value,
                    ActivationId = SelectedProduct.Id,
                    UserId = Convert.ToInt32(await storageService.GetItem(ResourceStrings.GetString(11258))),
                    LastPlayedAt = DateTimeOffset.Now,
                    AdditionalOpens = 0,
                    AdditionalWatchTime = 0,
                    ConsumedOpens = 0,
                    ConsumedWatchTime = 0,
                };
                TotalWatchTimeinSeconds = SelectedContent.TotalWatchTimeInSeconds;
                long debit = await dataService.WatchTimeInSecondsDebitForProductByActivationId(SelectedProduct.Id);

                currentMoment = new ContentValidationTrackingModel(
                        (long)SelectedProduct.SerialKeyOpens!.Value,
                        validation.AdditionalOpens,
                        validation.ConsumedOpens,
                        analyticsDetails.OpensDetails,
                        SelectedProduct.SerialKeyWatchTime!.Value,
                        validation.AdditionalWatchTime,
                        SelectedContent.DurationInSeconds,
                        validation.ConsumedWatchTime,
                        analyticsDetails.WatchTimeInSecondsDetails,
                        Convert.ToInt32(SelectedProduct.SerialKeyTotalAllowedDuration),
                        debit,
                        Convert.ToInt32(SelectedProduct.SerialKeyEWatchTimeType));
                return true;
            }

            // An existing record is re-pointed to the currently selected product's activation.
            validation.ActivationId = SelectedProduct.Id;

            // 1.0 Compute Watchtime
            ProductTotalAllowedDuration = Convert.ToInt32(SelectedProduct.SerialKeyTotalAllowedDuration) * 3600;
            long wt = await dataService.WatchTimeInSecondsDebitForProductByActivationId(SelectedProduct.Id);

            currentMoment = new ContentValidationTrackingModel(
                    (long)Convert.ToInt32(SelectedProduct.SerialKeyOpens),
                    validation.AdditionalOpens,
                    validation.ConsumedOpens,
                    analyticsDetails.OpensDetails,
                    Convert.ToInt32(SelectedProduct.SerialKeyWatchTime),
                    validation.AdditionalWatchTime,
                    SelectedContent.DurationInSeconds,
                    validation.ConsumedWatchTime,
                    analyticsDetails.WatchTimeInSecondsDetails,
                    Convert.ToInt32(SelectedProduct.SerialKeyTotalAllowedDuration),
                    wt,
                    Convert.ToInt32(SelectedProduct.SerialKeyEWatchTimeType));

            // The factor is SerialKeyWatchTime plus AdditionalWatchTime when extra time exists,
            // else SerialKeyWatchTime alone. For example, a 600 s duration with factor 3 plus 2
            // gives a budget of 3000 s.
            float watchTimeFactor = validation.AdditionalWatchTime > 0
                ? SelectedProduct.SerialKeyWatchTime!.Value + validation.AdditionalWatchTime
                : Convert.ToInt32(SelectedProduct.SerialKeyWatchTime);
            TotalWatchTimeinSeconds = (int)(SelectedContent.DurationInSeconds * watchTimeFactor);

            // A last-play time later than the current clock rejects the content.
            if (validation.LastPlayedAt > DateTime.Now)
            {
                MessageBox.Show(ResourceStrings.GetString(10330), ResourceStrings.GetString(10398));
                return false;
            }
            // Rejects when the tracking model computes no remaining opens, and shows the title and
            // message the model supplies.
            if (currentMoment.OpensBalanceTotal <= 0)
            {
                /*Opens runs out the medium is not available*/
                MessageBox.Show(currentMoment.OpensBalanceTotalTitle, currentMoment.OpensBalanceTotalMessage);
                return false;
            }
            // Opening any extension other than .zip, .pdf, .jhp or .enc counts as an open. Either
            // way the last-play time moves to now. Both changes are made only to the in-memory
            // records here.
            if (!(SelectedContent.Extension == ".zip" || SelectedContent.Extension == ".pdf" || SelectedContent.Extension == ".jhp" || SelectedContent.Extension == ".enc"))
            {
                /*Opens plus LastPlayed alias LastTrackingId*/
                analyticsDetails.OpensDetails++;
                validation.LastPlayedAt = DateTime.Now;
            }
            else
            {
                validation.LastPlayedAt = DateTime.Now;
            }

            // Consumed time beyond the budget rejects, except when the budget is 0, which passes.
            // For example, 3100 s consumed against 3000 s returns false.
            if (validation.ConsumedWatchTime > TotalWatchTimeinSeconds)
            {
                if (!(TotalWatchTimeinSeconds == 0))
                {
                    MessageBox.Show(ResourceStrings.GetString(11300), ResourceStrings.GetString(11342));
                    return false;
                }
            }
            // The product-wide credit check applies only when the model reports positive hours of
            // credit. It then compares the consumed seconds against the credit in seconds.
            if (currentMoment.WatchTimeInHoursCreditForProduct > 0)
            {
                if (validation.ConsumedWatchTime > currentMoment.WatchTimeInSecondsCreditForProduct)
                {
                    /*Playtime for this medium and your company is exhausted*/
                    MessageBox.Show(ResourceStrings.GetString(11413), ResourceStrings.GetString(11446));
                    return false;
                }
            }
            return true;
        }
    }
}
