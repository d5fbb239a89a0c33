/*
 * Carries one module row flattened with its product's settings and its parent module's fields,
 * using name prefixes to tell the groups apart. Most Parent fields are nullable value types, so a
 * row without a parent can hold nulls there, whereas ParentId is a plain int that falls back to
 * zero. The class has no behaviour; other code fills and reads its auto-properties.
 */
using ObroZa.Shared.Dtos;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
#nullable disable
namespace ObroZa.Shared.Dtos;
public class RioModuleDto
{
    /// <summary>
    /// Option None means the caller supplies the key instead of the database generating it on
    /// insert.
    /// </summary>
    [DatabaseGenerated(DatabaseGeneratedOption.None)]
    public int Id { get; set; }
    /// <summary>
    /// NotMapped keeps Thumbnail out of the entity mapping.
    /// </summary>
    [NotMapped]
    public string Thumbnail { get; set; }
    public string Name { get; set; }
    public string Title { get; set; }
    public string AuthorHandle { get; set; }
    public int DurationInSeconds { get; set; }
    public int SortOrder { get; set; }
    public int ProductId { get; set; }
    public int IsActive { get; set; }
    public int TenantId { get; set; }
    public int ProductCode { get; set; }
    public string ProductName { get; set; }
    public string ProductTitle { get; set; }
    public string ProductShortDescription { get; set; }
    public int ProductSortOrder { get; set; }
    public string ProductImageUrl { get; set; }
    public bool ProductHasTranscript { get; set; }
    public int ProductUserId { get; set; }
    public int ProductOpens { get; set; }
    public float ProductWatchTime { get; set; }
    public int ProductValidityInDays { get; set; }
    public int ProductEOpens { get; set; }
    /// <summary>
    /// ProductEWatchTime is an int here, while RioContentDto types the same name as a double, so
    /// copying between them can drop a fraction.
    /// </summary>
    public int ProductEWatchTime { get; set; }
    public int ProductEValidity { get; set; }
    public int ProductUpdateFrequencyInDays { get; set; }
    public bool ProductAllowSecondScreen { get; set; }
    public string ProductContactName { get; set; }
    public string ProductContactDescription { get; set; }
    public string ProductContactEmail { get; set; }
    public string ProductContactMobile { get; set; }

    //Serialkey Properties
    public int ProductTotalAllowedDuration { get; set; }
    public string ProductAllowedDevices { get; set; }
    public int ProductCreditRequired { get; set; }
    public int ProductSize { get; set; }
    public int ProductTotalDuration { get; set; }
    /// <summary>
    /// Non-nullable dates stay at default(DateTime) when unset, unlike the nullable
    /// ParentInsertDate.
    /// </summary>
    public DateTime ProductInsertDate { get; set; }
    public int ProductInsertUserId { get; set; }
    public DateTime ProductUpdateDate { get; set; }
    public int ProductUpdateUserId { get; set; }
    public int ProductIsActive { get; set; }
    public int ProductTenantId { get; set; }
    public int InsertUserId { get; set; }
    public DateTime InsertDate { get; set; }
    public int ParentId { get; set; }
    public string ParentName { get; set; }
    public string ParentTitle { get; set; }
    public string ParentAuthorHandle { get; set; }
    public int? ParentDurationInSeconds { get; set; }
    public int? ParentProductId { get; set; }
    public DateTime? ParentInsertDate { get; set; }
    public int? ParentInsertUserId { get; set; }
    public int? ParentIsActive { get; set; }
    public int? ParentTenantId { get; set; }

}
