/*
 * Repeats the fields of AnalyticsLog21 one for one as a separate type with its own mapping. The
 * only difference is that its key property is named Id rather than _Id.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ObroZa.Shared.Dtos;

public class AnalyticsLogforweek21
{
    /// <summary>
    /// The database generates this identity on insert, so new rows leave it at 0.
    /// </summary>
    [Key]
    [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
    public int Id { get; set; }

    public int ActivationId { get; set; }

    public int ProductId { get; set; }

    public int ContentId { get; set; }

    public int ContentKey { get; set; }

    public DateTimeOffset StartedAt { get; set; }

    public DateTimeOffset EndedAt { get; set; }

    public long WatchDurationInSeconds { get; set; }

    public bool Sync { get; set; }

    public Guid SyncId { get; set; }

    public DateTimeOffset SyncDate { get; set; }

    public int TenantId { get; set; }

    public int UserId { get; set; }

    public Guid? DeviceId { get; set; }

    public string DeviceName { get; set; } 

    public string DeviceIdeom { get; set; } 

    public string DeviceType { get; set; } 

    public string PublicIpAddress { get; set; }
}
