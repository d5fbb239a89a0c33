/*
 * Builds and caches System.Text.Json metadata for SortBy values and arrays, two dictionary shapes,
 * a string set and several lists of DTOs on the shared context. Each Create_ method first asks the
 * options for a runtime custom converter for its type. Only if none is registered does it build
 * metadata itself. Either way it stamps this context as the originating resolver. The public
 * properties fetch that metadata through Options.GetTypeInfo on first read and keep it in a
 * backing field. The collection serialize handlers write JSON directly and hand each element to
 * the element type's own handler or type info, so whole lists are written without per-item
 * converter lookup.
 */
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using ObroZa.Shared.Dtos.Content;
using Serenity.Services;
using Serenity.JsonConverters;
#nullable disable
namespace ObroZa.Shared.Dtos 
{
    public partial class AppJsonContext : JsonSerializerContext
    {
        
        /// <summary>
        /// Builds SortBy metadata as a plain value type, so reading and writing go entirely through
        /// a converter rather than through property metadata. A converter registered on the options
        /// at runtime takes priority; otherwise a new SortByJsonConverter is wrapped by
        /// ExpandConverter against these options.
        /// </summary>
        private JsonTypeInfo<SortBy> Create_SortBy(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<SortBy>(options, out JsonTypeInfo<SortBy> jsonTypeInfo))
            {
                JsonConverter converter = ExpandConverter(typeof(SortBy), new SortByJsonConverter(), options, true);
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<SortBy>(options, converter);
            }
            // Set on both branches so the returned metadata records this context as its source,
            // including when a runtime custom converter supplied it.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        
        /// <summary>
        /// Resolved through Options rather than by calling Create_SortBy directly, so the options'
        /// resolver chain and its own cache decide which metadata is returned. The ??= keeps the
        /// first result, and later reads skip the lookup. SortByArraySerializeHandler reads this
        /// property for every element.
        /// </summary>
        public JsonTypeInfo<SortBy> SortBy
        {
            
            get => _SortBy ??= (JsonTypeInfo<SortBy>)Options.GetTypeInfo(typeof(SortBy));
        }
        
        /// <summary>
        /// Array metadata for SortBy[] has no object creator, because arrays are sized only once
        /// their length is known while reading. Writing can use SortByArraySerializeHandler, which
        /// the metadata records for the fast path.
        /// </summary>
        private JsonTypeInfo<SortBy[]> Create_SortByArray(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<SortBy[]>(options, out JsonTypeInfo<SortBy[]> jsonTypeInfo))
            {
                JsonCollectionInfoValues<SortBy[]> objectInfo = new JsonCollectionInfoValues<SortBy[]>
                {
                    ObjectCreator = null,
                    SerializeHandler = SortByArraySerializeHandler,
                };
                
                jsonTypeInfo = JsonMetadataServices.CreateArrayInfo<SortBy>(options, objectInfo);
                jsonTypeInfo.NumberHandling = default;
            }
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        
        public JsonTypeInfo<SortBy[]> SortByArray
        {
            
            // Same lazy pattern as SortBy: the first read asks Options for the metadata and the
            // cast narrows it to the array type. Later reads return the cached instance.
            get => _SortByArray ??= (JsonTypeInfo<SortBy[]>)Options.GetTypeInfo(typeof(SortBy[]));
        }

        /// <summary>
        /// A null array becomes JSON null, and an empty array becomes []. Otherwise each item is
        /// written through the SortBy type info, so SortByJsonConverter, or a converter that
        /// replaced it at runtime, controls how every element looks. For example, a two-element
        /// array gives [x,y], where x and y are whatever that converter writes.
        /// </summary>
        private void SortByArraySerializeHandler(Utf8JsonWriter writer, SortBy[] value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartArray();
            for (int i = 0; i < value.Length; i++)
            {
                // Passing the SortBy property rather than options keeps the element metadata tied
                // to this context. It also skips a type lookup for each element.
                JsonSerializer.Serialize<SortBy>(writer, value[i], SortBy);
            }
            writer.WriteEndArray();
        }
        /// <summary>
        /// Dictionary&lt;int,int&gt; gets a fresh empty dictionary when reading and has no
        /// dedicated write handler, so both directions use the library's dictionary converter. JSON
        /// object keys are strings, so the int keys travel as text. For example, {1: 2} is written
        /// as {"1":2}, and when read back, a key such as "1" is parsed to 1.
        /// </summary>
        private JsonTypeInfo<Dictionary<int, int>> Create_DictionaryInt32Int32(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<Dictionary<int, int>>(options, out JsonTypeInfo<Dictionary<int, int>> jsonTypeInfo))
            {
                JsonCollectionInfoValues<Dictionary<int, int>> objectInfo = new JsonCollectionInfoValues<Dictionary<int, int>>
                {
                    ObjectCreator = static () => new Dictionary<int, int>(),
                    SerializeHandler = null,
                };
                
                jsonTypeInfo = JsonMetadataServices.CreateDictionaryInfo<Dictionary<int, int>, int, int>(options, objectInfo);
                jsonTypeInfo.NumberHandling = default;
            }
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        
        /// <summary>
        /// Cached on first read like the other properties. The options decide whether this
        /// context's metadata or a runtime custom converter is used.
        /// </summary>
        public JsonTypeInfo<Dictionary<int, int>> DictionaryInt32Int32
        {
            
            get => _DictionaryInt32Int32 ??= (JsonTypeInfo<Dictionary<int, int>>)Options.GetTypeInfo(typeof(Dictionary<int, int>));
        }
        /// <summary>
        /// Dictionary&lt;string,object&gt; also has no write handler. Values typed as object are
        /// written according to their runtime type. When reading, they are not turned back into the
        /// original CLR types; they come back as whatever the options produce for object, by
        /// default JsonElement values.
        /// </summary>
        private JsonTypeInfo<Dictionary<string, object>> Create_DictionaryStringObject(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<Dictionary<string, object>>(options, out JsonTypeInfo<Dictionary<string, object>> jsonTypeInfo))
            {
                JsonCollectionInfoValues<Dictionary<string, object>> objectInfo = new JsonCollectionInfoValues<Dictionary<string, object>>
                {
                    ObjectCreator = static () => new Dictionary<string, object>(),
                    SerializeHandler = null,
                };
                
                jsonTypeInfo = JsonMetadataServices.CreateDictionaryInfo<Dictionary<string, object>, string, object>(options, objectInfo);
                jsonTypeInfo.NumberHandling = default;
            }
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        
        /// <summary>
        /// The first read resolves and stores the metadata; every later read returns the stored
        /// instance without consulting Options again.
        /// </summary>
        public JsonTypeInfo<Dictionary<string, object>> DictionaryStringObject
        {
            
            get => _DictionaryStringObject ??= (JsonTypeInfo<Dictionary<string, object>>)Options.GetTypeInfo(typeof(Dictionary<string, object>));
        }
        /// <summary>
        /// The string set is created empty when reading. Because it is a set, duplicate strings in
        /// the incoming JSON array collapse to one entry using the set's default comparer. When
        /// writing, HashSetStringSerializeHandler produces a plain JSON array.
        /// </summary>
        private JsonTypeInfo<HashSet<string>> Create_HashSetString(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<HashSet<string>>(options, out JsonTypeInfo<HashSet<string>> jsonTypeInfo))
            {
                JsonCollectionInfoValues<HashSet<string>> objectInfo = new JsonCollectionInfoValues<HashSet<string>>
                {
                    ObjectCreator = static () => new HashSet<string>(),
                    SerializeHandler = HashSetStringSerializeHandler,
                };
                
                jsonTypeInfo = JsonMetadataServices.CreateISetInfo<HashSet<string>, string>(options, objectInfo);
                jsonTypeInfo.NumberHandling = default;
            }
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        
        public JsonTypeInfo<HashSet<string>> HashSetString
        {
            
            // Lazily cached like the others. The cast to the generic type info is valid because
            // the options resolve typeof(HashSet<string>) to metadata for exactly that type.
            get => _HashSetString ??= (JsonTypeInfo<HashSet<string>>)Options.GetTypeInfo(typeof(HashSet<string>));
        }

        /// <summary>
        /// Writes null for a null set and [] for an empty one. Elements appear in the set's
        /// enumeration order, which is not insertion-ordered by contract, so callers must not rely
        /// on array order. For {"a","b"} the output is ["a","b"] or ["b","a"].
        /// </summary>
        private void HashSetStringSerializeHandler(Utf8JsonWriter writer, HashSet<string> value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartArray();
            foreach (string element in value)
            {
                // Strings are written directly without consulting any string converter on the
                // options. A null element becomes JSON null.
                writer.WriteStringValue(element);
            }
            writer.WriteEndArray();
        }
        
        /// <summary>
        /// Lists of Analytics21 start empty and grow while reading. When writing,
        /// ListAnalytics21SerializeHandler iterates by index and calls the element handler
        /// directly.
        /// </summary>
        private JsonTypeInfo<List<Analytics21>> Create_ListAnalytics21(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<List<Analytics21>>(options, out JsonTypeInfo<List<Analytics21>> jsonTypeInfo))
            {
                JsonCollectionInfoValues<List<Analytics21>> objectInfo = new JsonCollectionInfoValues<List<Analytics21>>
                {
                    ObjectCreator = static () => new List<Analytics21>(),
                    SerializeHandler = ListAnalytics21SerializeHandler,
                };
                
                jsonTypeInfo = JsonMetadataServices.CreateListInfo<List<Analytics21>, Analytics21>(options, objectInfo);
                jsonTypeInfo.NumberHandling = default;
            }
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        
        public JsonTypeInfo<List<Analytics21>> ListAnalytics21
        {

            get => _ListAnalytics21 ??= (JsonTypeInfo<List<Analytics21>>)Options.GetTypeInfo(typeof(List<Analytics21>));
        }

        /// <summary>
        /// Null list gives JSON null, and an empty list gives []. Each element is passed straight
        /// to Analytics21SerializeHandler on this context, so the element's JSON shape is defined
        /// there and not by any converter lookup per item.
        /// </summary>
        private void ListAnalytics21SerializeHandler(Utf8JsonWriter writer, List<Analytics21> value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartArray();
            for (int i = 0; i < value.Count; i++)
            {
                Analytics21SerializeHandler(writer, value[i]);
            }
            writer.WriteEndArray();
        }
        
        /// <summary>
        /// Same list pattern for AnalyticsDetails21: an empty list is created for reading, and the
        /// handler below is used for writing.
        /// </summary>
        private JsonTypeInfo<List<AnalyticsDetails21>> Create_ListAnalyticsDetails21(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<List<AnalyticsDetails21>>(options, out JsonTypeInfo<List<AnalyticsDetails21>> jsonTypeInfo))
            {
                JsonCollectionInfoValues<List<AnalyticsDetails21>> objectInfo = new JsonCollectionInfoValues<List<AnalyticsDetails21>>
                {
                    ObjectCreator = static () => new List<AnalyticsDetails21>(),
                    SerializeHandler = ListAnalyticsDetails21SerializeHandler,
                };
                
                jsonTypeInfo = JsonMetadataServices.CreateListInfo<List<AnalyticsDetails21>, AnalyticsDetails21>(options, objectInfo);
                jsonTypeInfo.NumberHandling = default;
            }
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        
        public JsonTypeInfo<List<AnalyticsDetails21>> ListAnalyticsDetails21
        {

            get => _ListAnalyticsDetails21 ??= (JsonTypeInfo<List<AnalyticsDetails21>>)Options.GetTypeInfo(typeof(List<AnalyticsDetails21>));
        }

        /// <summary>
        /// Writes null or an array, delegating every element in index order to
        /// AnalyticsDetails21SerializeHandler.
        /// </summary>
        private void ListAnalyticsDetails21SerializeHandler(Utf8JsonWriter writer, List<AnalyticsDetails21> value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartArray();
            for (int i = 0; i < value.Count; i++)
            {
                AnalyticsDetails21SerializeHandler(writer, value[i]);
            }
            writer.WriteEndArray();
        }
        
        /// <summary>
        /// List metadata for AnalyticsLog21, with the same creator and write-handler arrangement as
        /// the other DTO lists in this context.
        /// </summary>
        private JsonTypeInfo<List<AnalyticsLog21>> Create_ListAnalyticsLog21(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<List<AnalyticsLog21>>(options, out JsonTypeInfo<List<AnalyticsLog21>> jsonTypeInfo))
            {
                JsonCollectionInfoValues<List<AnalyticsLog21>> objectInfo = new JsonCollectionInfoValues<List<AnalyticsLog21>>
                {
                    ObjectCreator = static () => new List<AnalyticsLog21>(),
                    SerializeHandler = ListAnalyticsLog21SerializeHandler,
                };
                
                jsonTypeInfo = JsonMetadataServices.CreateListInfo<List<AnalyticsLog21>, AnalyticsLog21>(options, objectInfo);
                jsonTypeInfo.NumberHandling = default;
            }
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        
        public JsonTypeInfo<List<AnalyticsLog21>> ListAnalyticsLog21
        {

            get => _ListAnalyticsLog21 ??= (JsonTypeInfo<List<AnalyticsLog21>>)Options.GetTypeInfo(typeof(List<AnalyticsLog21>));
        }

        /// <summary>
        /// Null becomes JSON null. Otherwise each log entry is written in list order by
        /// AnalyticsLog21SerializeHandler between the array brackets.
        /// </summary>
        private void ListAnalyticsLog21SerializeHandler(Utf8JsonWriter writer, List<AnalyticsLog21> value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartArray();
            for (int i = 0; i < value.Count; i++)
            {
                AnalyticsLog21SerializeHandler(writer, value[i]);
            }
            writer.WriteEndArray();
        }
        
        /// <summary>
        /// List metadata for Entiti, built only when no runtime custom converter for
        /// List&lt;Entiti&gt; is registered on the options.
        /// </summary>
        private JsonTypeInfo<List<Entiti>> Create_ListEntiti(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<List<Entiti>>(options, out JsonTypeInfo<List<Entiti>> jsonTypeInfo))
            {
                JsonCollectionInfoValues<List<Entiti>> objectInfo = new JsonCollectionInfoValues<List<Entiti>>
                {
                    ObjectCreator = static () => new List<Entiti>(),
                    SerializeHandler = ListEntitiSerializeHandler,
                };
                
                jsonTypeInfo = JsonMetadataServices.CreateListInfo<List<Entiti>, Entiti>(options, objectInfo);
                jsonTypeInfo.NumberHandling = default;
            }
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        
        public JsonTypeInfo<List<Entiti>> ListEntiti
        {

            get => _ListEntiti ??= (JsonTypeInfo<List<Entiti>>)Options.GetTypeInfo(typeof(List<Entiti>));
        }

        /// <summary>
        /// Writes the Entiti list as a JSON array, one EntitiSerializeHandler call per element, or
        /// JSON null when the list itself is null.
        /// </summary>
        private void ListEntitiSerializeHandler(Utf8JsonWriter writer, List<Entiti> value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartArray();
            for (int i = 0; i < value.Count; i++)
            {
                EntitiSerializeHandler(writer, value[i]);
            }
            writer.WriteEndArray();
        }
        
        /// <summary>
        /// List metadata for Entity, kept separate from the Entiti list because the element types
        /// differ. Each uses its own element handler.
        /// </summary>
        private JsonTypeInfo<List<Entity>> Create_ListEntity(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<List<Entity>>(options, out JsonTypeInfo<List<Entity>> jsonTypeInfo))
            {
                JsonCollectionInfoValues<List<Entity>> objectInfo = new JsonCollectionInfoValues<List<Entity>>
                {
                    ObjectCreator = static () => new List<Entity>(),
                    SerializeHandler = ListEntitySerializeHandler,
                };
                
                jsonTypeInfo = JsonMetadataServices.CreateListInfo<List<Entity>, Entity>(options, objectInfo);
                jsonTypeInfo.NumberHandling = default;
            }
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        
        public JsonTypeInfo<List<Entity>> ListEntity
        {

            get => _ListEntity ??= (JsonTypeInfo<List<Entity>>)Options.GetTypeInfo(typeof(List<Entity>));
        }

        /// <summary>
        /// Null list gives JSON null. Otherwise it writes an array whose elements are produced by
        /// EntitySerializeHandler in index order.
        /// </summary>
        private void ListEntitySerializeHandler(Utf8JsonWriter writer, List<Entity> value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartArray();
            for (int i = 0; i < value.Count; i++)
            {
                EntitySerializeHandler(writer, value[i]);
            }
            writer.WriteEndArray();
        }
        
        /// <summary>
        /// Only a cached accessor is defined for List&lt;MinSupportVersion&gt; here. The metadata
        /// it returns comes entirely from whatever Options.GetTypeInfo resolves for that type on
        /// first read.
        /// </summary>
        public JsonTypeInfo<List<MinSupportVersion>> ListMinSupportVersion
        {

            get => _ListMinSupportVersion ??= (JsonTypeInfo<List<MinSupportVersion>>)Options.GetTypeInfo(typeof(List<MinSupportVersion>));
        }
    }
}
