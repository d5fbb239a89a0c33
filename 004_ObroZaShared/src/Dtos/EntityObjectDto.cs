/*
 * Wraps one entity of type T with an integer id, and keeps Error out of JSON.
 */
using System.Text.Json.Serialization;

namespace ObroZa.Shared.Dtos
{
    public class EntityObjectDto<T>
    {
        public T Entity { get; set; }

        public int EntityId { get; set; }

        [JsonIgnore]
        public string Error { get; set; }

    }

}
