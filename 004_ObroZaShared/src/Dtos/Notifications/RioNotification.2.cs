/*
 * Push notification record in which every value-type field is nullable, so an unset id, user,
 * counter, date or flag stays null instead of falling back to zero or false.
 */
using System;

namespace ObroZa.Shared.Dtos.Notifications;
public class RioNotification
{
    public int? Id { get; set; }
    public string Message { get; set; }
    public string Title { get; set; }
    public string Serverkey { get; set; }
    public string SenderId { get; set; }
    public string UToken { get; set; }
    public int? UserId { get; set; }
    public int? PushMessageId { get; set; }
    public int? SentTries { get; set; }
    public DateTimeOffset? SentOnUtc { get; set; }
    /// <summary>
    /// Each insert and update date sits next to a nullable user id, and both values are null until
    /// they are set.
    /// </summary>
    public DateTimeOffset? InsertDate { get; set; }
    public int? InsertUserId { get; set; }
    public DateTimeOffset? UpdateDate { get; set; }
    public int? UpdateUserId { get; set; }
    public bool? HasError { get; set; }
    public bool? IsRead { get; set; }
    public string? Result { get; set; }
    public string? FCMProjectId { get; set; }
    public string? ImageUrl { get; set; }
    public string? ClickAction { get; set; }
    public string? additionalUrl { get; set; }
}
