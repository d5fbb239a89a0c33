/*
 * Wraps an entity of any type with an optional id for upload.
 */
namespace ObroZa.Shared.Dtos.DrateTo;

public class UploadExamData<T>
{
    public int? EntityId { get; set; }
    public T Entity { get; set; }
}
