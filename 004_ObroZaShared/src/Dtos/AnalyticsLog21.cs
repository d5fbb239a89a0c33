/*
 * Plain data class for one logged watch period of a content item: start and end times, watch
 * duration in seconds, and a sync flag with its Guid and date. It also carries activation,
 * product, tenant, user, device and public IP details.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json.Serialization;

namespace ObroZa.Shared.Dtos;

public class AnalyticsLog21
{
    /// <summary>
    /// The database generates this identity key; it is named _Id here but Id in
    /// AnalyticsLogforweek21.
    /// </summary>
    [Key]
    [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
    public int _Id { get; set; }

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
