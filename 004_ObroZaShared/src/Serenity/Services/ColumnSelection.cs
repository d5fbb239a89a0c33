/*
 * Column-set options with no converter, so System.Text.Json writes them as integers.
 */
namespace Serenity.Services;

public enum ColumnSelection
{
	List,
	KeyOnly,
	Details
}
