// Stand-in for the backend API (and the shop backend's sign-in): analytics, daily usage, exams and answer sheets, notifications, app versions.
using System.Globalization;
using ObroZa.Shared.Dtos;
using ObroZa.Shared.Dtos.Content;
using ObroZa.Shared.Dtos.DrateTo;
using ObroZa.Shared.Dtos.Notifications;
using Serenity.Services;
using static ObroZa.Shared.Dtos.EntityDto;

namespace ObroZa.ApiServer;

public static class LearningRoutes
{
    public static void Map(RouteGroupBuilder open, RouteGroupBuilder auth, Store s)
    {
        // Analytics uploads: rows of the caller's own activations are kept, stamped with the activation's ids (a resent row is kept once).
        IResult Insert<T>(List<T>? rows, HttpContext http, List<(T Row, DateTimeOffset At)> store, Func<T, int> activation, Func<T, T, bool> same, Action<T, Activation> stamp)
        {
            foreach (var row in rows ?? [])
                if (s.FindActivation(http.Me(), activation(row)) is { } a && !store.Any(x => same(x.Row, row)))
                {
                    stamp(row, a);
                    store.Add((row, DateTimeOffset.UtcNow));
                }
            return Results.Json(new { });
        }
        auth.MapPost("Api/Services/BI/AnalyticsLog/InsertBulkAnalytics2", (EntityObjectAnalytics<List<AnalyticsLog21>> r, HttpContext http) =>
            Insert(r.Entity, http, s.AnalyticsLogs, x => x.ActivationId, (x, y) => (x.ActivationId, x.ContentId, x.StartedAt) == (y.ActivationId, y.ContentId, y.StartedAt),
                (x, a) => (x._Id, x.UserId, x.TenantId, x.ProductId) = (s.NextId(), a.User.UserId, a.Product.TenantId, a.Product.ProductId)));
        auth.MapPost("Api/Services/BI/AnalyticsDetails/InsertBulkAnalytics2", (EntityObjectAnalytics<List<AnalyticsDetails21>> r, HttpContext http) =>
            Insert(r.Entity, http, s.AnalyticsDetails, x => x.ActivationId,
                (x, y) => (x.SyncId, x.ActivationId, x.ContentId, x.StartDateTimeDetails, x.EndDateTimeDetails) == (y.SyncId, y.ActivationId, y.ContentId, y.StartDateTimeDetails, y.EndDateTimeDetails),
                (x, a) => (x._Id, x.UserId, x.TenantId, x.ProductId) = (s.NextId(), a.User.UserId, a.Product.TenantId, a.Product.ProductId)));

        // Totals per content of one activation, summed from the uploaded details.
        auth.MapPost("Api/Services/BI/Analytics/GetAnalyticsDataByActivationId", (ListRequest? r, HttpContext http) =>
        {
            var id = Api.Int(Api.Filter(r, "ActivationId"));
            if (s.FindActivation(http.Me(), id) is not { } a) return Api.Fail(404, "The activation was not found.", "NotFound");
            var rows = s.AnalyticsDetails.Where(x => x.Row.ActivationId == a.Id).GroupBy(x => x.Row.ContentId).Select(g => new Analytics21
            {
                Id = s.AnalyticsIds.TryGetValue((a.Id, g.Key), out var rowId) ? rowId : s.AnalyticsIds[(a.Id, g.Key)] = s.NextId(),
                ActivationId = a.Id, ProductId = a.Product.ProductId, ContentId = g.Key, TenantId = a.Product.TenantId, UserId = a.User.UserId,
                ConsumedOpens = g.Sum(x => x.Row.OpensDetails), ConsumedWatchTime = g.Sum(x => x.Row.WatchTimeInSecondsDetails),
                LastSyncId = g.MaxBy(x => x.At).Row.SyncId, LastSyncDate = g.Max(x => x.At), LastPlayedAt = g.Max(x => x.Row.EndDateTimeDetails),
            }).ToList();
            return Results.Json(new EntityListObject<List<Analytics21>> { Entities = rows, EntityId = a.Id.ToString() });
        });

        // Daily usage of the signed-in user between StartDate and EndDate, from the uploaded viewing sessions.
        auth.MapPost("api/internal/app/UserWiseDailyContentUsage/List", (UserWiseDailyContentUsageRequestDto r, HttpContext http) =>
        {
            var (from, to) = (r.EqualityFilter.StartDate, r.EqualityFilter.EndDate == default ? DateTimeOffset.MaxValue : r.EqualityFilter.EndDate);
            var rows = s.AnalyticsLogs.Select(x => x.Row).Where(x => x.UserId == http.Me().UserId && x.StartedAt >= from && x.StartedAt < to)
                .GroupBy(x => (Day: x.StartedAt.UtcDateTime.Date, x.ActivationId, x.ContentId))
                .OrderBy(g => g.Key.Day).Select((g, i) => new Entiti
                {
                    Id = i + 1, UserId = http.Me().UserId, TenantId = g.First().TenantId, ProductId = g.First().ProductId, ContentId = g.Key.ContentId,
                    ActivationId = g.Key.ActivationId, Opens = g.Count(), UsageDay = g.Key.Day.Day, UsageDate = new DateTimeOffset(g.Key.Day, TimeSpan.Zero),
                    WatchTime = g.Sum(x => x.WatchDurationInSeconds),
                }).ToList();
            return new UserWiseDailyContentUsageResponseDto { Entities = rows };
        });

        // Exams: an attempt is opened for an exam content of the caller's activation when none is open and attempts remain.
        ExamAttemptListDto AddExam(GotoexamRequestDto r, HttpContext http)
        {
            var me = http.Me();
            var a = s.FindActivation(me, r.ActivationId);
            if (a?.Product.Content(r.ContentId) is not { } content || Api.Int(content["EContentType"]) != 10) return new ExamAttemptListDto { ExamAttempts = [] };
            var examId = Api.Int(content["ExamId"]) ?? 0;
            var mine = s.Attempts.Where(x => x.UserId == me.UserId && x.ActivationId == a.Id && x.ContentId == r.ContentId).ToList();
            var allowed = Api.Int(content["ExamAttemptCount"]) ?? 0;
            if (!a.Expired && !mine.Any(x => x.EStatus < 8) && (allowed <= 0 || mine.Count < allowed))
            {
                var exam = a.Product.Exams.FirstOrDefault(e => e.Id == examId) ?? new MCQExamDto { Id = examId };
                var attempt = new ExamAttemptsDto
                {
                    Id = s.NextId(), UserId = me.UserId, ExamId = examId, EStatus = 1, StartedAt = r.StartDate ?? DateTimeOffset.UtcNow.ToString("o"),
                    ActivationId = a.Id, ContentId = r.ContentId, ProductId = a.Product.ProductId, AttemptIndex = mine.Count + 1, ExamAttemptCount = allowed,
                    IsActive = 1, TenantId = a.Product.TenantId, DurationRemainedInSeconds = exam.DurationInSeconds,
                };
                attempt.ExamAttemptSection = exam.ExamSection.Select(sec => new ExamAttemptSectionDto
                {
                    Id = s.NextId(), ExamAttemptId = attempt.Id, ExamSectionId = sec.Id, ExamId = examId, EStatus = 1, ExamSectionName = sec.Name,
                    ExamSectionInstruction = sec.Instruction, ExamSectionMaxMarks = sec.MaxMarks, ExamSectionSortOrder = sec.SortOrder, ExamName = exam.ExamName,
                }).ToList();
                attempt.ExamAttemptQuestions = exam.Questions.Select(q => new ExamAttemptQuestionsDto
                {
                    Id = s.NextId(), ExamAttemptId = attempt.Id, ExamQuestionId = q.Id, ExamQuestionQuestionId = q.QuestionId, ExamQuestionMarks = q.Marks,
                    ExamQuestionExamId = examId, ExamQuestionExamSectionId = q.ExamSectionId, ExamQuestionSortOrder = q.SortOrder, EStatus = 1, IsActive = 1,
                    ExamAttemptSectionId = attempt.ExamAttemptSection.FirstOrDefault(x => x.ExamSectionId == q.ExamSectionId)?.Id,
                    ExamAttemptUserId = me.UserId, ExamAttemptExamId = examId, TenantId = a.Product.TenantId,
                }).ToList();
                s.Attempts.Add(attempt);
                mine.Add(attempt);
            }
            return new ExamAttemptListDto { ExamAttempts = mine };
        }
        auth.MapPost("Subscriber/AddTheoryExam2", AddExam);
        auth.MapPost("api/DrateTo/AddTheoryExam2", AddExam);

        ExamAttemptsDto? Attempt(HttpContext http, int? id) => s.Attempts.FirstOrDefault(x => x.Id == id && x.UserId == http.Me().UserId);
        IResult Synced(ExamAttemptsDto? at) => Results.Json(new ExamSyncResponse { EntityId = at?.Id, Error = at is null ? "The exam attempt was not found." : null }, statusCode: at is null ? 404 : 200);

        // Answers of an attempt: each chosen option is marked against the exam's correct options (less negative marks).
        auth.MapPost("Api/Services/Assessment/ExamAttempt/BulkUpdate", (UploadExamData<ObroZa.Shared.Dtos.DrateTo.Entity> r, HttpContext http) =>
        {
            if (Attempt(http, r.EntityId) is not { } at || r.Entity is not { } e) return Synced(null);
            var exam = s.Seed.Products.SelectMany(p => p.Exams).FirstOrDefault(x => x.Id == at.ExamId);
            foreach (var q in e.ExamAttemptQuestions ?? [])
            {
                if (at.ExamAttemptQuestions?.FirstOrDefault(x => x.Id == q.Id) is not { } aq) continue;
                (aq.SelectedOptions, aq.Comment, aq.EStatus, aq.TimeTakenInSeconds) = (q.SelectedOptions, q.Comment, q.EStatus ?? aq.EStatus, q.TimeTakenInSeconds);
                var option = exam?.QuestionOptions.FirstOrDefault(o => o.Id == q.SelectedOptions && o.QuestionId == aq.ExamQuestionQuestionId);
                aq.MarksObtained = exam is { QuestionOptions.Count: > 0 }
                    ? option?.IsCorrect == true ? aq.ExamQuestionMarks ?? 0 : 0
                    : double.TryParse(q.MarksObtained, CultureInfo.InvariantCulture, out var m) ? m : null;
            }
            var answered = at.ExamAttemptQuestions?.Where(x => x.SelectedOptions.HasValue).ToList() ?? [];
            at.MarksObtained = exam is { QuestionOptions.Count: > 0 }
                ? answered.Sum(x => x.MarksObtained ?? 0) - answered.Count(x => (x.MarksObtained ?? 0) == 0) * (exam.NegativeMarks ?? 0)
                : double.TryParse(e.MarksObtained, CultureInfo.InvariantCulture, out var total) ? total : at.MarksObtained;
            (at.EStatus, at.StartedAt, at.DurationInSeconds) = (e.EStatus ?? at.EStatus, e.StartedAt ?? at.StartedAt, e.DurationInSeconds ?? at.DurationInSeconds);
            at.DurationRemainedInSeconds = e.DurationRemainedInSeconds ?? at.DurationRemainedInSeconds;
            at.EndedAt = DateTimeOffset.TryParse(e.EndedAt, CultureInfo.InvariantCulture, out var end) ? end : at.EndedAt ?? DateTimeOffset.UtcNow;
            return Synced(at);
        });

        // Answer sheet of a theory exam: the uploaded sheet's address and the new status.
        auth.MapPost("Api/Services/Assessment/ExamAttempt/Update", (UploadExamData<UploadStudentSheet> r, HttpContext http) =>
        {
            var e = r.Entity ?? new UploadStudentSheet();
            var at = Attempt(http, r.EntityId) ?? s.Attempts.LastOrDefault(x => x.UserId == http.Me().UserId && x.ActivationId == e.ActivationId && x.ContentId == e.ContentId && x.EStatus < 8);
            if (at is not null) (at.StudentSheet, at.EStatus) = (e.StudentSheet ?? at.StudentSheet, e.EStatus ?? at.EStatus);
            return Synced(at);
        });

        ListResponse<ExamAttemptsDto> Attempts(ListRequest? r, HttpContext http)
        {
            var (activation, content) = (Api.Int(Api.Filter(r, "ActivationId")), Api.Int(Api.Filter(r, "ContentId")));
            var rows = s.Attempts.Where(x => x.UserId == http.Me().UserId && (activation is null || x.ActivationId == activation) && (content is null || x.ContentId == content)).ToList();
            return new ListResponse<ExamAttemptsDto> { Entities = Api.Page(rows, r).ToList(), TotalCount = rows.Count };
        }
        auth.MapPost("Api/Services/Assessment/ExamAttempt/List", Attempts);
        auth.MapPost("ExamAttempt/List", (HttpContext http) => Attempts(null, http));

        // Retrieve and ChangeStatus take the attempt id under the "ActivationId" key, as the client sends it.
        async Task<IResult> Retrieve(HttpContext http)
        {
            var id = Api.Int((await Api.Body(http.Request))["ActivationId"]);
            if (Attempt(http, id) is not { } at) return Api.Fail(404, "The exam attempt was not found.", "NotFound");
            var a = s.FindActivation(http.Me(), at.ActivationId);
            var content = a?.Product.Content(at.ContentId);
            return Results.Json(new EntityObjectDto<TheoryExamResponse>
            {
                EntityId = at.Id,
                Entity = new()
                {
                    Id = at.Id, UserId = at.UserId, ExamId = at.ExamId, EStatus = at.EStatus, StartedAt = at.StartedAt, EndedAt = at.EndedAt,
                    DurationInSeconds = at.DurationInSeconds, MarksObtained = at.MarksObtained, ProductId = at.ProductId, Comment = at.Comment,
                    DurationRemainedInSeconds = at.DurationRemainedInSeconds, StudentSheet = at.StudentSheet, TeacherSheet = at.TeacherSheet, Comments = at.Comments,
                    AttemptIndex = at.AttemptIndex, ActivationId = at.ActivationId, ContentId = at.ContentId, ExamAttemptCount = at.ExamAttemptCount,
                    IsActive = at.IsActive, TenantId = at.TenantId, UserUsername = http.Me().Username, UserDisplayName = http.Me().DisplayName,
                    ExamName = content?["ExamName"]?.ToString(), ExamCode = content?["ExamCode"]?.ToString(), ExamEExamType = Api.Int(content?["ExamEExamType"]),
                    ExamMaxMarks = Api.Int(content?["ExamMaxMarks"]), ProductName = a?.Product.Name, ProductTitle = a?.Product.Title,
                    TotalQuestions = at.ExamAttemptQuestions?.Count, Attempted = at.ExamAttemptQuestions?.Count(x => x.SelectedOptions.HasValue),
                },
            });
        }
        auth.MapPost("Api/Services/Assessment/ExamAttempt/Retrieve", (Delegate)Retrieve);
        auth.MapPost("ExamAttempt/Retrieve", (Delegate)Retrieve);

        async Task<IResult> ChangeStatus(HttpContext http)
        {
            var body = await Api.Body(http.Request);
            var at = Attempt(http, Api.Int(body["ActivationId"]));
            if (at is not null) at.EStatus = Api.Int(body["EStatus"]) ?? at.EStatus;
            return Synced(at);
        }
        auth.MapPost("Api/Services/Assessment/ExamAttempt/ChangeStatus", (Delegate)ChangeStatus);
        auth.MapPost("ExamAttempt/ChangeStatus", (Delegate)ChangeStatus);

        // Answer-sheet upload (multipart "file"): kept in memory; the answer is its address, whose name holds ".SubmitApp".
        async Task<IResult> Upload(HttpContext http)
        {
            if (!http.Request.HasFormContentType) return Api.Fail(400, "A multipart file is expected.", "NoFile");
            var file = (await http.Request.ReadFormAsync()).Files.FirstOrDefault();
            if (file is null || file.Length == 0) return Api.Fail(400, "A multipart file is expected.", "NoFile");
            using var buffer = new MemoryStream();
            await file.CopyToAsync(buffer);
            var name = $"{Guid.NewGuid():N}.SubmitApp{Path.GetExtension(file.FileName)}";
            s.Uploads[name] = (buffer.ToArray(), file.ContentType ?? "application/octet-stream");
            return Results.Text($"{http.Base()}/files/uploads/{name}", "text/plain");
        }
        auth.MapPost("File/S3Upload", (Delegate)Upload);
        auth.MapPost("api/File/S3Upload", (Delegate)Upload);
        open.MapGet("files/uploads/{name}", (string name) => s.Uploads.TryGetValue(name, out var f) ? Results.File(f.Data, f.Type, name) : Results.NotFound());

        // Notifications from the seed: the caller's own (or everyone's, UserId null), unread only when IsRead=false is asked.
        ListResponse<RioNotification> Notifications(ListRequest? r, HttpContext http)
        {
            var isRead = Api.Filter(r, "IsRead")?.ToString();
            var rows = s.Seed.Notifications.Where(n => (n.UserId is null || n.UserId == http.Me().UserId)
                && (!bool.TryParse(isRead, out var read) || (n.IsRead ?? false) == read)).OrderByDescending(n => n.InsertDate).ToList();
            return new ListResponse<RioNotification> { Entities = Api.Page(rows, r).ToList(), TotalCount = rows.Count };
        }
        auth.MapPost("api/rio/notification/queued-push-message/list", Notifications);

        open.MapPost("Api/Services/Workspace/AppVersions/List", () =>
            new ListResponse<MinSupportVersion> { Entities = s.Seed.AppVersions, TotalCount = s.Seed.AppVersions.Count });
    }
}
