using System.ComponentModel;
using System.Text.Json.Serialization;

namespace ObroZa.Shared.Enums;

[JsonConverter(typeof(JsonStringEnumConverter<MediaTypes>))]
public enum MediaTypes
{
	Unknown,
	Video,
	Audio,
	Pdf,
	Exam,
	Html,
	Meeting
}

/// <summary>
/// Has no converter, so JSON holds the number and member order matters.
/// </summary>
public enum VideoState
{
	None,
	Watched,
	Playing,
	Locked,
	New,
	InProgress,
	DownloadedCompletely
}

/// <summary>
/// No converter, so values 1 to 3 go out as numbers and must not be renumbered.
/// </summary>
public enum ZoomMeetingType
{
	AnyTime = 1,
	FixTime = 2,
	DateRange = 3
}
[JsonConverter(typeof(JsonStringEnumConverter<Visibility>))]
public enum Visibility
{
	Public,
	Private,
	Unlisted
}

[JsonConverter(typeof(JsonStringEnumConverter<Gender>))]
public enum Gender
{
	Male,
	Female,
	Other,
}

/// <summary>
/// Without a string converter this is written as its number, so SerialKey = 1 and each later
/// member's value must stay fixed.
/// </summary>
public enum EWatermarkTypes
{
	SerialKey = 1,
	DisplayName,
	Phone,
	SerialKeyAndEmail,
	SerialKeyAndDisplayName,
	SerialKeyDisplayNameAndPhone,
	Email,
	PhoneNumber,
	EmailDisplayName,
	EmailPhoneNumber,
	EmailDisplayNamePhoneNumber,
	Cpf,
	Both_Cpf_Email,
	Both_SerialKey_Cpf,
	Both_SerialKey_Email
}

/// <summary>
/// Starts at 1 and is serialized by name; the Description text is not what JSON writes.
/// </summary>
[JsonConverter(typeof(JsonStringEnumConverter<EStatus>))]
public enum EStatus
{
	Assigned = 1,
	Accepted, // When student press the accept button
	Uploading, // When student begins to upload
	[Description("Uploading Complete")]
	UploadingCompleted, // When the student has finished uploading the assignment.
	TeacherAssigned,
	RejectedByteacher,
	AcceptedByteacher,
	CheckingComplete, // When the teacher has finished checking
	Recheck,
	Reupload,
	// Names the exam list uses for the same stages.
	Designed = Assigned,
	Processing = Uploading,
	Synced = UploadingCompleted,
	Done = CheckingComplete,
	CheckingCompleted = CheckingComplete
}
