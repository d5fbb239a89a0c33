/*
 * Holds one theory exam attempt as a flat bag of nullable auto-properties, with no logic of its
 * own. The attempt's own columns are followed by values prefixed User, Exam, Product and Teacher,
 * so a caller reads everything from one object instead of navigating related objects. Every member
 * is nullable, so a value that is never assigned simply stays null.
 */
#pragma warning disable CS8618
#nullable enable
using System;


namespace ObroZa.Shared.Dtos.DrateTo;
    
/// <summary>
/// There are no constructors or methods, so an instance starts with every property null. Nothing
/// checks that ExamId matches the Exam-prefixed values, or that ProductId matches the
/// Product-prefixed ones.
/// </summary>
public  class TheoryExamResponse
{
	
	/// <summary>
	/// Identifiers are nullable ints, so a missing value reads as null rather than zero and callers
	/// must handle both.
	/// </summary>
	public int? Id { get; set; }
	public int? UserId { get; set; }
	public int? ExamId { get; set; }
	public int? EStatus { get; set; }
	/// <summary>
	/// Object-typed members carry no declared type, so a consumer must inspect the runtime value
	/// before converting or comparing it.
	/// </summary>
	public object? StartedAt { get; set; }
	public object? EndedAt { get; set; }
	public object? DurationInSeconds { get; set; }
	public object? ActivationDetailId { get; set; }
	public object? MarksObtained { get; set; }
	public int? ProductId { get; set; }
	public object? TotalQuestions { get; set; }
	public object? Attempted { get; set; }
	public object? RightAnswers { get; set; }
	public object? WrongAnswers { get; set; }
	public object? TeacherId { get; set; }
	public object? Comment { get; set; }
	/// <summary>
	/// This remaining duration is a typed int while DurationInSeconds above is object, so
	/// arithmetic between the two needs a conversion first.
	/// </summary>
	public int? DurationRemainedInSeconds { get; set; }
	public string? StudentSheet { get; set; }
	public object? TeacherSheet { get; set; }
	public object? Comments { get; set; }
	public int? AttemptIndex { get; set; }
	public int? ActivationId { get; set; }
	public int? ContentId { get; set; }
	public int? ExamAttemptCount { get; set; }
	/// <summary>
	/// IsActive is an integer flag, unlike the bool members such as ExamDisableEdit, so it is
	/// compared as a number.
	/// </summary>
	public int? IsActive { get; set; }
	public int? TenantId { get; set; }
	public string? UserUsername { get; set; }
	public string? UserDisplayName { get; set; }
	public string? UserEmail { get; set; }
	public string? UserMobilePhoneNumber { get; set; }
	public string? ExamCode { get; set; }
	public string? ExamName { get; set; }
	public object? ExamSearchTags { get; set; }
	/// <summary>
	/// Members with an E after their prefix hold raw ints, and no enum mapping happens here.
	/// </summary>
	public int? ExamEExamType { get; set; }
	public string? ExamInstruction { get; set; }
	/// <summary>
	/// Marks are doubles, so fractional values such as a negative mark of 0.25 fit.
	/// </summary>
	public double? ExamNegativeMarks { get; set; }
	public double? ExamMaxMarks { get; set; }
	public int? ExamENavigation { get; set; }
	public int? ExamDurationInSeconds { get; set; }
	public object? ExamPublicKey { get; set; }
	public bool? ExamDisableEdit { get; set; }
	public string? ExamQuestionPaperFile { get; set; }
	public string? ExamModelAnswerFile { get; set; }
	public DateTime? ExamInsertDate { get; set; }
	public int? ExamInsertUserId { get; set; }
	public object? ExamUpdateDate { get; set; }
	public object? ExamUpdateUserId { get; set; }
	public int? ExamIsActive { get; set; }
	public int? ExamTenantId { get; set; }
	public int? ProductCode { get; set; }
	public string? ProductName { get; set; }
	public string? ProductTitle { get; set; }
	public string? ProductShortDescription { get; set; }
	public string? ProductLongDescription { get; set; }
	public int? ProductSortOrder { get; set; }
	public string? ProductImageUrl { get; set; }
	public bool? ProductHasTranscript { get; set; }
	public int? ProductUserId { get; set; }
	public int? ProductOpens { get; set; }
	public double? ProductWatchTime { get; set; }
	public int? ProductValidityInDays { get; set; }
	public int? ProductEOpens { get; set; }
	public int? ProductEWatchTime { get; set; }
	public int? ProductEValidity { get; set; }
	public int? ProductUpdateFrequencyInDays { get; set; }
	public bool? ProductAllowSecondScreen { get; set; }
	public object? ProductContactName { get; set; }
	public object? ProductContactDescription { get; set; }
	public object? ProductContactEmail { get; set; }
	public object? ProductContactMobile { get; set; }
	public object? ProductSupportInfo { get; set; }
	public object? ProductTotalAllowedDuration { get; set; }
	public string? ProductAllowedDevices { get; set; }
	public object? ProductCreditRequired { get; set; }
	public object? ProductSize { get; set; }
	public object? ProductTotalDuration { get; set; }
	public object? ProductUrlSlug { get; set; }
	public DateTime? ProductInsertDate { get; set; }
	public int? ProductInsertUserId { get; set; }
	public DateTime? ProductUpdateDate { get; set; }
	public int? ProductUpdateUserId { get; set; }
	public int? ProductIsActive { get; set; }
	public int? ProductTenantId { get; set; }
	/// <summary>
	/// Every Teacher-prefixed member is object, so none of them has a declared type.
	/// </summary>
	public object? TeacherUsername { get; set; }
	public object? TeacherDisplayName { get; set; }
	public object? TeacherEmail { get; set; }
	public object? TeacherSource { get; set; }
	public object? TeacherPasswordHash { get; set; }
	public object? TeacherPasswordSalt { get; set; }
	public object? TeacherLastDirectoryUpdate { get; set; }
	public object? TeacherUserImage { get; set; }
	public object? TeacherInsertDate { get; set; }
	public object? TeacherInsertUserId { get; set; }
	public object? TeacherUpdateDate { get; set; }
	public object? TeacherUpdateUserId { get; set; }
	public object? TeacherIsActive { get; set; }
	public object? TeacherMobilePhoneNumber { get; set; }
	public object? TeacherMobilePhoneVerified { get; set; }
	public object? TeacherTwoFactorAuth { get; set; }
	public object? TeacherTenantId { get; set; }
	/// <summary>
	/// These audit fields belong to the attempt record itself and are separate from the Exam- and
	/// Product-prefixed insert and update values.
	/// </summary>
	public int? InsertUserId { get; set; }
	public DateTime? InsertDate { get; set; }
	public int? UpdateUserId { get; set; }
	public DateTime? UpdateDate { get; set; }

}
