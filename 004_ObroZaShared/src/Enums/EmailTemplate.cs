/*
 * Email template kinds, written to JSON as member-name strings.
 */
using System.Text.Json.Serialization;

namespace ObroZa.Shared.Enums;
[JsonConverter(typeof(JsonStringEnumConverter<EmailTemplate>))]
public enum EmailTemplate
{
	EmailChange,
	EmailConfirmation
}
