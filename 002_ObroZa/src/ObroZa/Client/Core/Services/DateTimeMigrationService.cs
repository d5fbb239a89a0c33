using System;
using System.Threading.Tasks;
using ObroZa.Shared.Services.Contracts;

namespace ObroZa.Client.Core.Services
{
    /// <summary>
    /// مهاجرت مقادیر تاریخ ذخیره‌شده به قالب UTC
    /// </summary>
    public class DateTimeMigrationService(IStorageService storageService, IDateTimeProvider dateTimeProvider)
    {
        private readonly IStorageService _storageService = storageService;
        private readonly IDateTimeProvider _dateTimeProvider = dateTimeProvider;

        /// <summary>
        /// مهاجرت داده‌های تاریخ قدیمی
        /// </summary>
        public async Task MigrateDateDataAsync()
        {
            // An exception ends the migration and reaches the caller, so a failure in the profile
            // step is not reported as success.
            // مهاجرت تاریخ‌های قدیمی از گذاشت‌های فععال پروفایل
            await MigrateProfileDatesAsync();


            // مهاجرت تاریخ‌های قدیمی از کاشت‌های جابجایی
            await MigrateMovingDatesAsync();
        }

        /// <summary>
        /// مهاجرت تاریخ‌های قدیمی از کاشت‌های فععال پروفایل
        /// </summary>
        private async Task MigrateProfileDatesAsync()
        {
            var CastedTime = await _storageService.GetItem("__storage__");
            if (!string.IsNullOrEmpty(CastedTime))
            {
                // A value containing "!" together with "/" or "«" is left untouched; every other
                // non-empty value is rewritten.
                if (!(CastedTime.Contains("!") &&
                    (CastedTime.Contains("/") ||
                     CastedTime.Contains("«"))))
                {
                    // تبدیل مقادیر عددی به DateTimeOffset
                    if (long.TryParse(CastedTime, out var ticks))
                    {
                        // A long is read as a DateTime binary value and moved to UTC; a Local-kind
                        // value is converted from local time.
                        var bindCt = _dateTimeProvider.ToUtcDateTimeOffset(DateTime.FromBinary(ticks));
                        var utcBind = bindCt.ToUniversalTime();
                        // The "o" format on a zero-offset value ends in "+00:00", so the stored
                        // text can be read back exactly.
                        await _storageService.SetItem("__storage__", utcBind.ToString("o"), true);
                    }
                    else if (DateTimeOffset.TryParseExact(CastedTime, "O", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out var bindCototime))
                    {
                        // The parsed instant is kept; only its offset is moved to zero.
                        var utc = bindCototime.ToUniversalTime();
                        await _storageService.SetItem("__storage__", utc.ToString("o"), true);
                    }
                    else
                    {
                        // Text that parses neither way is replaced by the provider default, so the
                        // stored value is never kept unreadable.
                        var def = _dateTimeProvider.GetDefaultDate();
                        await _storageService.SetItem("__storage__", def.ToString("o"), true);
                    }
                }
            }
        }

        /// <summary>
        /// مهاجرت تاریخ‌های قدیمی از کاشت‌های جابجایی
        /// </summary>
        private async Task MigrateMovingDatesAsync()
        {
            // This mirrors the profile step for the temporary key, with the same skip rule and
            // fallbacks.
            var CastedTime = await _storageService.GetItem("__temporary_storage__");
            if (!string.IsNullOrEmpty(CastedTime))
            {
                if (!(CastedTime.Contains("!") &&
                    (CastedTime.Contains("/") ||
                     CastedTime.Contains("«"))))
                {
                    // تبدیل مقادیر عددی به DateTimeOffset
                    if (long.TryParse(CastedTime, out var ticks))
                    {
                        var bindCt = _dateTimeProvider.ToUtcDateTimeOffset(DateTime.FromBinary(ticks));
                        var utcBind = bindCt.ToUniversalTime();
                        await _storageService.SetItem("__temporary_storage__", utcBind.ToString("o"), true);
                    }
                    else if (DateTimeOffset.TryParseExact(CastedTime, "O", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out var bindCototime))
                    {
                        var utc = bindCototime.ToUniversalTime();
                        await _storageService.SetItem("__temporary_storage__", utc.ToString("o"), true);
                    }
                    else
                    {
                        var def = _dateTimeProvider.GetDefaultDate();
                        await _storageService.SetItem("__temporary_storage__", def.ToString("o"), true);
                    }
                }
            }
        }

        /// <summary>
        /// بررسی می‌کند که آیا یک رشته تاریخ در فرمت UTC است یا خیر
        /// </summary>
        public bool IsUtcFormat(string dateString)
        {
            // Null or empty text never counts as UTC.
            if (string.IsNullOrEmpty(dateString))
                return false;

            // بررسی فرمت‌های مختلف UTC
            return dateString.Contains("Z") ||
                   (dateString.Contains("+00:00") ||
                    dateString.Contains("GMT"));
        }

        /// <summary>
        /// تبدیل یک رشته تاریخ به UTC با تست-مبدأ
        /// </summary>
        public DateTimeOffset ConvertToUtc(string dateString)
        {
            // Missing text maps to the provider default instead of throwing.
            if (string.IsNullOrEmpty(dateString))
                return _dateTimeProvider.GetDefaultDate();

            // اگر UTC است، مستقیماً تبدیل کن
            if (IsUtcFormat(dateString))
                return _dateTimeProvider.ParseUtcString(dateString);

            // برای فرمت‌های قدیمی، تست-مبدأ تبدیل کن
            if (long.TryParse(dateString, out var ticks))
            {
                // A numeric text is read as a binary value; a Local-kind value is moved to UTC
                // first.
                var binDate = DateTime.FromBinary(ticks);
                var dtLocal = new DateTimeOffset(binDate.Kind == DateTimeKind.Local ? binDate.ToUniversalTime() : binDate, TimeSpan.Zero);
                return dtLocal.ToUniversalTime();
            }

            // The exact round-trip form is tried before the looser parse, so it is read without
            // depending on culture.
            if (DateTimeOffset.TryParseExact(dateString, "O", System.Globalization.CultureInfo.InvariantCulture,
                System.Globalization.DateTimeStyles.None, out var bindCototime))
                return bindCototime.ToUniversalTime();
            // This last attempt parses with the current culture, so the same text can give
            // different results on different clients.
            if (DateTimeOffset.TryParse(dateString, out var parsed))
                return parsed.ToUniversalTime();

            // Input that matches no form falls back to the default, so this method never reports a
            // parse failure.
            return _dateTimeProvider.GetDefaultDate();
        }
    }
}
