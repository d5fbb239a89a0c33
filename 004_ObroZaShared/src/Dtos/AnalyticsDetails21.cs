/*
 * Plain data class for one analytics record tied to an activation, product, content item, tenant
 * and user, holding an open count, watch time in seconds and a start and end time.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json.Serialization;

namespace ObroZa.Shared.Dtos;

public class AnalyticsDetails21
{
    /// <summary>
    /// The database fills this identity on insert; SyncId is a separate Guid identifier.
    /// </summary>
    [Key]
    [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
    public int _Id { get; set; }
    public Guid SyncId { get; set; }

    public int ActivationId { get; set; }

    public int ProductId { get; set; }

    public int ContentId { get; set; }

    public int TenantId { get; set; }

    public int UserId { get; set; }

    public long OpensDetails { get; set; }

    public long WatchTimeInSecondsDetails { get; set; }

    public DateTimeOffset StartDateTimeDetails { get; set; }

    public DateTimeOffset EndDateTimeDetails { get; set; }
}
