/*
 * Describes, in EF Core's model-building API, the database model that ExamAppDbContext's
 * migrations were last built against; EF Core migrations compare this model with the context's
 * current model to work out the schema changes for the next migration. BuildModel makes two passes
 * over one ModelBuilder. The first pass declares each entity type by name, with its properties,
 * column types, keys, indexes, table and inheritance settings. The second pass adds relationships
 * and navigations between those types. Every name and column type is a StringTable.Get lookup, and
 * a key, index or discriminator refers back to a property by repeating the lookup id used when
 * that property was declared.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using ObroZa.Client.Core.Data;

#nullable disable

/// <summary>
/// The DbContext attribute ties this snapshot to ExamAppDbContext, so migrations tooling picks it
/// for that context even when several contexts share an assembly.
/// </summary>
[DbContext(typeof(ExamAppDbContext))]
internal class ExamAppModelSnapshot : ModelSnapshot
{
    protected override void BuildModel(ModelBuilder modelBuilder)
    {
#pragma warning disable 612, 618
        // Sets a single model-wide annotation, a name and value pair from StringTable; it defines
        // no table or column.
        modelBuilder.HasAnnotation(StringTable.Get(55528), StringTable.Get(55499));

        // Root of a table-per-hierarchy mapping: this type and any type that names it as its base
        // share one table, and the discriminator column set below tells their rows apart.
        modelBuilder.Entity(StringTable.Get(55330), b =>
            {
                // Primary key column; ValueGeneratedOnAdd lets the database assign it on insert,
                // so EF gives a new row a temporary value until SaveChanges reads the real one
                // back.
                b.Property<int>(StringTable.Get(56365))
                    .ValueGeneratedOnAdd()
                    .HasColumnType(StringTable.Get(56341));

                // A non-nullable int maps to a NOT NULL column. In this entity int and long
                // properties use the same column type entry, the double uses another and strings a
                // third.
                b.Property<int>(StringTable.Get(53997))
                    .HasColumnType(StringTable.Get(56341));

                // IsRequired makes this string column NOT NULL; strings without it, like the one
                // two properties down, may hold null because nullable reference types are disabled
                // here.
                b.Property<string>(StringTable.Get(56625))
                    .IsRequired()
                    .HasColumnType(StringTable.Get(56326));

                // int? maps to a nullable column, unlike the plain int properties around it, which
                // must always have a value.
                b.Property<int?>(StringTable.Get(53987))
                    .HasColumnType(StringTable.Get(56341));

                b.Property<string>(StringTable.Get(56444))
                    .HasColumnType(StringTable.Get(56326));

                b.Property<string>(StringTable.Get(56677))
                    .IsRequired()
                    .HasColumnType(StringTable.Get(56326));

                b.Property<long>(StringTable.Get(56630))
                    .HasColumnType(StringTable.Get(56341));

                b.Property<string>(StringTable.Get(56409))
                    .HasColumnType(StringTable.Get(56326));

                // This property is also the discriminator named below; being required with a
                // 13-character limit, every discriminator value stored in this table must be
                // non-null, and a value longer than 13 characters does not fit the column.
                b.Property<string>(StringTable.Get(56349))
                    .IsRequired()
                    .HasMaxLength(13)
                    .HasColumnType(StringTable.Get(56326));

                b.Property<int>(StringTable.Get(56406))
                    .HasColumnType(StringTable.Get(56341));

                b.Property<string>(StringTable.Get(53907))
                    .IsRequired()
                    .HasColumnType(StringTable.Get(56326));

                b.Property<long>(StringTable.Get(56804))
                    .HasColumnType(StringTable.Get(56341));

                // The only double in this entity, so its column type comes from a lookup of its
                // own rather than the integer one.
                b.Property<double>(StringTable.Get(56599))
                    .HasColumnType(StringTable.Get(56578));

                b.Property<int>(StringTable.Get(56816))
                    .HasColumnType(StringTable.Get(56341));

                // Single-column primary key on the generated id; no other column here is unique,
                // so duplicates elsewhere are allowed.
                b.HasKey(StringTable.Get(56365));

                // Table for the whole hierarchy; derived types under TPH add their columns here
                // instead of getting a table of their own.
                b.ToTable(StringTable.Get(56583));

                // Names the discriminator property and the value written for rows whose type is
                // exactly this base type; each derived type sets its own value.
                b.HasDiscriminator<string>(StringTable.Get(56349)).HasValue(StringTable.Get(54014));

                // TPH keeps the hierarchy in one table; changing the strategy would change which
                // tables a migration creates, not only this entity.
                b.UseTphMappingStrategy();
            });

        // Standalone entity with a generated int key and one required int; every other column is
        // nullable, so a row needs only those two values to be inserted.
        modelBuilder.Entity(StringTable.Get(55417), b =>
            {
                // Generated key as in the first entity; the database supplies the value on insert.
                b.Property<int>(StringTable.Get(53815))
                    .ValueGeneratedOnAdd()
                    .HasColumnType(StringTable.Get(53821));

                b.Property<string>(StringTable.Get(76859))
                    .HasColumnType(StringTable.Get(53881));

                b.Property<int?>(StringTable.Get(76923))
                    .HasColumnType(StringTable.Get(53821));

                b.Property<int?>(StringTable.Get(76899))
                    .HasColumnType(StringTable.Get(53821));

                b.Property<string>(StringTable.Get(54243))
                    .HasColumnType(StringTable.Get(53881));

                b.Property<string>(StringTable.Get(54230))
                    .HasColumnType(StringTable.Get(53881));

                b.Property<long?>(StringTable.Get(54066))
                    .HasColumnType(StringTable.Get(53821));

                b.Property<int?>(StringTable.Get(77505))
                    .HasColumnType(StringTable.Get(53821));

                b.Property<int?>(StringTable.Get(77764))
                    .HasColumnType(StringTable.Get(53821));

                b.Property<long?>(StringTable.Get(76946))
                    .HasColumnType(StringTable.Get(53821));

                b.Property<int?>(StringTable.Get(53336))
                    .HasColumnType(StringTable.Get(53821));

                // The only non-nullable data column in this entity and the one indexed below; a
                // new row must supply it.
                b.Property<int>(StringTable.Get(53718))
                    .HasColumnType(StringTable.Get(53821));

                b.Property<long?>(StringTable.Get(53753))
                    .HasColumnType(StringTable.Get(53821));

                b.Property<int?>(StringTable.Get(53631))
                    .HasColumnType(StringTable.Get(53821));

                b.Property<int?>(StringTable.Get(54824))
                    .HasColumnType(StringTable.Get(53821));

                // float? and double? properties in this entity both use the same floating column
                // type entry, so their CLR widths differ while the declared store type does not.
                b.Property<float?>(StringTable.Get(54812))
                    .HasColumnType(StringTable.Get(54270));

                b.Property<int?>(StringTable.Get(54901))
                    .HasColumnType(StringTable.Get(53821));

                b.Property<int?>(StringTable.Get(55262))
                    .HasColumnType(StringTable.Get(53821));

                b.Property<long?>(StringTable.Get(55091))
                    .HasColumnType(StringTable.Get(53821));

                b.Property<string>(StringTable.Get(54103))
                    .HasColumnType(StringTable.Get(53881));

                b.Property<int?>(StringTable.Get(54095))
                    .HasColumnType(StringTable.Get(53821));

                b.Property<string>(StringTable.Get(53412))
                    .HasColumnType(StringTable.Get(53881));

                b.Property<int?>(StringTable.Get(76502))
                    .HasColumnType(StringTable.Get(53821));

                b.Property<long?>(StringTable.Get(76490))
                    .HasColumnType(StringTable.Get(53821));

                b.Property<int?>(StringTable.Get(76786))
                    .HasColumnType(StringTable.Get(53821));

                b.Property<int?>(StringTable.Get(54577))
                    .HasColumnType(StringTable.Get(53821));

                b.Property<int?>(StringTable.Get(54563))
                    .HasColumnType(StringTable.Get(53821));

                b.Property<int?>(StringTable.Get(54552))
                    .HasColumnType(StringTable.Get(53821));

                b.Property<int?>(StringTable.Get(55080))
                    .HasColumnType(StringTable.Get(53821));

                b.Property<int?>(StringTable.Get(54378))
                    .HasColumnType(StringTable.Get(53821));

                b.Property<long?>(StringTable.Get(54341))
                    .HasColumnType(StringTable.Get(53821));

                b.Property<int?>(StringTable.Get(76778))
                    .HasColumnType(StringTable.Get(53821));

                b.Property<int?>(StringTable.Get(76739))
                    .HasColumnType(StringTable.Get(53821));

                b.Property<double?>(StringTable.Get(75944))
                    .HasColumnType(StringTable.Get(54270));

                b.Property<int?>(StringTable.Get(53799))
                    .HasColumnType(StringTable.Get(53821));

                b.Property<string>(StringTable.Get(53790))
                    .HasColumnType(StringTable.Get(53881));

                b.Property<double?>(StringTable.Get(53862))
                    .HasColumnType(StringTable.Get(54270));

                b.Property<int?>(StringTable.Get(76166))
                    .HasColumnType(StringTable.Get(53821));

                b.Property<long?>(StringTable.Get(77553))
                    .HasColumnType(StringTable.Get(53821));

                b.Property<int?>(StringTable.Get(77544))
                    .HasColumnType(StringTable.Get(53821));

                b.Property<long?>(StringTable.Get(53471))
                    .HasColumnType(StringTable.Get(53821));

                b.Property<int?>(StringTable.Get(53346))
                    .HasColumnType(StringTable.Get(53821));

                b.Property<int?>(StringTable.Get(53359))
                    .HasColumnType(StringTable.Get(53821));

                b.Property<double?>(StringTable.Get(75919))
                    .HasColumnType(StringTable.Get(54270));

                b.Property<int?>(StringTable.Get(76205))
                    .HasColumnType(StringTable.Get(53821));

                b.Property<int?>(StringTable.Get(76189))
                    .HasColumnType(StringTable.Get(53821));

                b.Property<float?>(StringTable.Get(76891))
                    .HasColumnType(StringTable.Get(54270));

                b.Property<long?>(StringTable.Get(77187))
                    .HasColumnType(StringTable.Get(53821));

                b.Property<int?>(StringTable.Get(77198))
                    .HasColumnType(StringTable.Get(53821));

                // The key is the id alone; the index added next is not unique.
                b.HasKey(StringTable.Get(53815));

                // Non-unique index on the required int, so lookups by that column can use the
                // index and several rows may share a value.
                b.HasIndex(StringTable.Get(53718));

                // The table name comes from a different lookup than the entity name, so the two
                // need not be the same.
                b.ToTable(StringTable.Get(75930));
            });

        // Standalone entity of the same shape: a generated int key, three non-nullable ints and
        // otherwise nullable integers, longs, floats, doubles, bools and strings.
        modelBuilder.Entity(StringTable.Get(55373), b =>
            {
                // Database-generated key, assigned on insert.
                b.Property<int>(StringTable.Get(74341))
                    .ValueGeneratedOnAdd()
                    .HasColumnType(StringTable.Get(74514));

                b.Property<int?>(StringTable.Get(81686))
                    .HasColumnType(StringTable.Get(74514));

                b.Property<long?>(StringTable.Get(81694))
                    .HasColumnType(StringTable.Get(74514));

                b.Property<int?>(StringTable.Get(81054))
                    .HasColumnType(StringTable.Get(74514));

                b.Property<string>(StringTable.Get(81142))
                    .HasColumnType(StringTable.Get(73948));

                b.Property<string>(StringTable.Get(81108))
                    .HasColumnType(StringTable.Get(73948));

                b.Property<int?>(StringTable.Get(81096))
                    .HasColumnType(StringTable.Get(74514));

                b.Property<int?>(StringTable.Get(74838))
                    .HasColumnType(StringTable.Get(74514));

                b.Property<int?>(StringTable.Get(75161))
                    .HasColumnType(StringTable.Get(74514));

                b.Property<long?>(StringTable.Get(75250))
                    .HasColumnType(StringTable.Get(74514));

                b.Property<int?>(StringTable.Get(74938))
                    .HasColumnType(StringTable.Get(74514));

                // First of the three required ints, and the one the index below covers.
                b.Property<int>(StringTable.Get(75007))
                    .HasColumnType(StringTable.Get(74514));

                b.Property<long?>(StringTable.Get(74989))
                    .HasColumnType(StringTable.Get(74514));

                b.Property<int?>(StringTable.Get(75272))
                    .HasColumnType(StringTable.Get(74514));

                b.Property<int?>(StringTable.Get(75360))
                    .HasColumnType(StringTable.Get(74514));

                b.Property<float?>(StringTable.Get(75348))
                    .HasColumnType(StringTable.Get(74136));

                b.Property<int?>(StringTable.Get(75568))
                    .HasColumnType(StringTable.Get(74514));

                b.Property<long?>(StringTable.Get(75629))
                    .HasColumnType(StringTable.Get(74514));

                b.Property<string>(StringTable.Get(75586))
                    .HasColumnType(StringTable.Get(73948));

                b.Property<int?>(StringTable.Get(80650))
                    .HasColumnType(StringTable.Get(74514));

                b.Property<string>(StringTable.Get(80767))
                    .HasColumnType(StringTable.Get(73948));

                b.Property<int?>(StringTable.Get(80001))
                    .HasColumnType(StringTable.Get(74514));

                b.Property<long?>(StringTable.Get(74947))
                    .HasColumnType(StringTable.Get(74514));

                b.Property<int?>(StringTable.Get(74764))
                    .HasColumnType(StringTable.Get(74514));

                b.Property<int?>(StringTable.Get(74852))
                    .HasColumnType(StringTable.Get(74514));

                b.Property<string>(StringTable.Get(80267))
                    .HasColumnType(StringTable.Get(73948));

                // bool? shares the integer column type entry in this entity, so booleans go into
                // the same store type as int and long values.
                b.Property<bool?>(StringTable.Get(80372))
                    .HasColumnType(StringTable.Get(74514));

                b.Property<int?>(StringTable.Get(80356))
                    .HasColumnType(StringTable.Get(74514));

                b.Property<int?>(StringTable.Get(81652))
                    .HasColumnType(StringTable.Get(74514));

                b.Property<int?>(StringTable.Get(81634))
                    .HasColumnType(StringTable.Get(74514));

                // Second required int; no index declared here covers it.
                b.Property<int>(StringTable.Get(81466))
                    .HasColumnType(StringTable.Get(74514));

                b.Property<long?>(StringTable.Get(74501))
                    .HasColumnType(StringTable.Get(74514));

                b.Property<int?>(StringTable.Get(74560))
                    .HasColumnType(StringTable.Get(74514));

                b.Property<string>(StringTable.Get(73964))
                    .HasColumnType(StringTable.Get(73948));

                b.Property<int?>(StringTable.Get(73921))
                    .HasColumnType(StringTable.Get(74514));

                b.Property<double?>(StringTable.Get(73934))
                    .HasColumnType(StringTable.Get(74136));

                b.Property<string>(StringTable.Get(74141))
                    .HasColumnType(StringTable.Get(73948));

                b.Property<string>(StringTable.Get(74225))
                    .HasColumnType(StringTable.Get(73948));

                b.Property<float?>(StringTable.Get(74000))
                    .HasColumnType(StringTable.Get(74136));

                b.Property<string>(StringTable.Get(75428))
                    .HasColumnType(StringTable.Get(73948));

                b.Property<string>(StringTable.Get(75341))
                    .HasColumnType(StringTable.Get(73948));

                b.Property<int?>(StringTable.Get(75683))
                    .HasColumnType(StringTable.Get(74514));

                b.Property<float?>(StringTable.Get(75738))
                    .HasColumnType(StringTable.Get(74136));

                b.Property<int?>(StringTable.Get(80823))
                    .HasColumnType(StringTable.Get(74514));

                b.Property<int?>(StringTable.Get(80786))
                    .HasColumnType(StringTable.Get(74514));

                b.Property<int?>(StringTable.Get(80664))
                    .HasColumnType(StringTable.Get(74514));

                // Third required int; an insert must supply it along with the other two.
                b.Property<int>(StringTable.Get(80117))
                    .HasColumnType(StringTable.Get(74514));

                b.Property<long?>(StringTable.Get(80099))
                    .HasColumnType(StringTable.Get(74514));

                b.Property<int?>(StringTable.Get(79963))
                    .HasColumnType(StringTable.Get(74514));

                b.Property<string>(StringTable.Get(75058))
                    .HasColumnType(StringTable.Get(73948));

                b.Property<int?>(StringTable.Get(75017))
                    .HasColumnType(StringTable.Get(74514));

                b.Property<bool?>(StringTable.Get(75133))
                    .HasColumnType(StringTable.Get(74514));

                b.Property<int?>(StringTable.Get(75410))
                    .HasColumnType(StringTable.Get(74514));

                b.Property<double?>(StringTable.Get(75504))
                    .HasColumnType(StringTable.Get(74136));

                b.Property<string>(StringTable.Get(75492))
                    .HasColumnType(StringTable.Get(73948));

                b.Property<string>(StringTable.Get(80617))
                    .HasColumnType(StringTable.Get(73948));

                b.Property<int?>(StringTable.Get(80581))
                    .HasColumnType(StringTable.Get(74514));

                b.Property<double?>(StringTable.Get(80450))
                    .HasColumnType(StringTable.Get(74136));

                b.Property<int?>(StringTable.Get(80245))
                    .HasColumnType(StringTable.Get(74514));

                b.Property<int?>(StringTable.Get(80233))
                    .HasColumnType(StringTable.Get(74514));

                b.Property<long?>(StringTable.Get(80203))
                    .HasColumnType(StringTable.Get(74514));

                b.Property<int?>(StringTable.Get(75088))
                    .HasColumnType(StringTable.Get(74514));

                b.Property<int?>(StringTable.Get(80531))
                    .HasColumnType(StringTable.Get(74514));

                b.Property<long?>(StringTable.Get(80512))
                    .HasColumnType(StringTable.Get(74514));

                b.Property<int?>(StringTable.Get(81441))
                    .HasColumnType(StringTable.Get(74514));

                b.Property<float?>(StringTable.Get(81426))
                    .HasColumnType(StringTable.Get(74136));

                b.Property<long?>(StringTable.Get(81708))
                    .HasColumnType(StringTable.Get(74514));

                b.Property<int?>(StringTable.Get(80527))
                    .HasColumnType(StringTable.Get(74514));

                // Single-column primary key on the generated id.
                b.HasKey(StringTable.Get(74341));

                // Non-unique index on the first required int only.
                b.HasIndex(StringTable.Get(75007));

                // Table name from its own lookup, separate from the entity name.
                b.ToTable(StringTable.Get(80933));
            });

        // Standalone entity with a generated key, two required ints and nullable columns for the
        // rest. It declares no index, and its later block adds only navigations, which belong to
        // relationships set up from the other side.
        modelBuilder.Entity(StringTable.Get(55793), b =>
            {
                // Database-generated key.
                b.Property<int>(StringTable.Get(78503))
                    .ValueGeneratedOnAdd()
                    .HasColumnType(StringTable.Get(78753));

                b.Property<int?>(StringTable.Get(78324))
                    .HasColumnType(StringTable.Get(78753));

                b.Property<int?>(StringTable.Get(78311))
                    .HasColumnType(StringTable.Get(78753));

                b.Property<int?>(StringTable.Get(78834))
                    .HasColumnType(StringTable.Get(78753));

                b.Property<string>(StringTable.Get(78235))
                    .HasColumnType(StringTable.Get(78256));

                b.Property<string>(StringTable.Get(77895))
                    .HasColumnType(StringTable.Get(78256));

                b.Property<int?>(StringTable.Get(78261))
                    .HasColumnType(StringTable.Get(78753));

                b.Property<long?>(StringTable.Get(78249))
                    .HasColumnType(StringTable.Get(78753));

                b.Property<int?>(StringTable.Get(77933))
                    .HasColumnType(StringTable.Get(78753));

                b.Property<int?>(StringTable.Get(78618))
                    .HasColumnType(StringTable.Get(78753));

                b.Property<long?>(StringTable.Get(78277))
                    .HasColumnType(StringTable.Get(78753));

                b.Property<int?>(StringTable.Get(78211))
                    .HasColumnType(StringTable.Get(78753));

                // One of the two non-nullable ints in this entity; inserts must supply it.
                b.Property<int>(StringTable.Get(78302))
                    .HasColumnType(StringTable.Get(78753));

                b.Property<int?>(StringTable.Get(78601))
                    .HasColumnType(StringTable.Get(78753));

                b.Property<double?>(StringTable.Get(78799))
                    .HasColumnType(StringTable.Get(78613));

                b.Property<int?>(StringTable.Get(78271))
                    .HasColumnType(StringTable.Get(78753));

                b.Property<string>(StringTable.Get(78285))
                    .HasColumnType(StringTable.Get(78256));

                b.Property<string>(StringTable.Get(78135))
                    .HasColumnType(StringTable.Get(78256));

                b.Property<int?>(StringTable.Get(78292))
                    .HasColumnType(StringTable.Get(78753));

                b.Property<string>(StringTable.Get(78116))
                    .HasColumnType(StringTable.Get(78256));

                b.Property<int?>(StringTable.Get(78010))
                    .HasColumnType(StringTable.Get(78753));

                // The second non-nullable int; like the first, it has no index.
                b.Property<int>(StringTable.Get(78594))
                    .HasColumnType(StringTable.Get(78753));

                // Primary key on the generated id alone.
                b.HasKey(StringTable.Get(78503));

                // Table name for this entity.
                b.ToTable(StringTable.Get(77939));
            });

        // Keyed by a pair of ints, neither generated, so code must set both key parts before
        // saving. Its later block makes it the dependent in a required relationship with NoAction
        // on delete.
        modelBuilder.Entity(StringTable.Get(55754), b =>
            {
                b.Property<int>(StringTable.Get(78176))
                    .HasColumnType(StringTable.Get(78179));

                b.Property<int>(StringTable.Get(78187))
                    .HasColumnType(StringTable.Get(78179));

                // Nullable float with its own column type entry, separate from the integer one.
                b.Property<float?>(StringTable.Get(79389))
                    .HasColumnType(StringTable.Get(79537));

                b.Property<int?>(StringTable.Get(79553))
                    .HasColumnType(StringTable.Get(78179));

                b.Property<int?>(StringTable.Get(79611))
                    .HasColumnType(StringTable.Get(78179));

                b.Property<long?>(StringTable.Get(79838))
                    .HasColumnType(StringTable.Get(78179));

                b.Property<int?>(StringTable.Get(78162))
                    .HasColumnType(StringTable.Get(78179));

                b.Property<string>(StringTable.Get(79542))
                    .HasColumnType(StringTable.Get(79522));

                b.Property<int?>(StringTable.Get(79527))
                    .HasColumnType(StringTable.Get(78179));

                b.Property<int>(StringTable.Get(79518))
                    .HasColumnType(StringTable.Get(78179));

                // bool? stored with the same column type entry as the ints of this entity.
                b.Property<bool?>(StringTable.Get(79828))
                    .HasColumnType(StringTable.Get(78179));

                b.Property<float?>(StringTable.Get(78152))
                    .HasColumnType(StringTable.Get(79537));

                // The one required string here; the NOT NULL column rejects a row whose value is
                // null.
                b.Property<string>(StringTable.Get(79820))
                    .IsRequired()
                    .HasColumnType(StringTable.Get(79522));

                b.Property<float?>(StringTable.Get(79504))
                    .HasColumnType(StringTable.Get(79537));

                b.Property<int?>(StringTable.Get(78175))
                    .HasColumnType(StringTable.Get(78179));

                b.Property<int?>(StringTable.Get(79594))
                    .HasColumnType(StringTable.Get(78179));

                // Composite primary key in this order; its index serves lookups on the first part,
                // or on both parts together.
                b.HasKey(StringTable.Get(78176), StringTable.Get(78187));

                // Separate index on the second key part, since the composite key's index only
                // helps queries that start with the first part.
                b.HasIndex(StringTable.Get(78187));

                // Table name for the composite-key entity.
                b.ToTable(StringTable.Get(79432));
            });

        // Entity with a generated key, five required ints, one optional string and two optional
        // ints that are indexed alone and as a pair. Its later block adds two optional references
        // to other entities.
        modelBuilder.Entity(StringTable.Get(55674), b =>
            {
                // Database-generated key.
                b.Property<int>(StringTable.Get(79000))
                    .ValueGeneratedOnAdd()
                    .HasColumnType(StringTable.Get(79061));

                b.Property<int>(StringTable.Get(79275))
                    .HasColumnType(StringTable.Get(79061));

                b.Property<int?>(StringTable.Get(79051))
                    .HasColumnType(StringTable.Get(79061));

                b.Property<int?>(StringTable.Get(79069))
                    .HasColumnType(StringTable.Get(79061));

                b.Property<string>(StringTable.Get(78944))
                    .HasColumnType(StringTable.Get(78956));

                // One of the five required ints; none of them is indexed.
                b.Property<int>(StringTable.Get(79131))
                    .HasColumnType(StringTable.Get(79061));

                b.Property<int>(StringTable.Get(68267))
                    .HasColumnType(StringTable.Get(79061));

                b.Property<int>(StringTable.Get(79294))
                    .HasColumnType(StringTable.Get(79061));

                b.Property<int>(StringTable.Get(79110))
                    .HasColumnType(StringTable.Get(79061));

                // Primary key on the generated id.
                b.HasKey(StringTable.Get(79000));

                // Index on the first optional int alone, for queries that filter only on it.
                b.HasIndex(StringTable.Get(79051));

                // Composite index led by the second optional int and then the first; it serves
                // queries on the leading column or on both, while the single index above covers
                // the first optional int on its own.
                b.HasIndex(StringTable.Get(79069), StringTable.Get(79051));

                // Table name for this entity.
                b.ToTable(StringTable.Get(79259));
            });

        // Entity with a generated key and every other column nullable; its later block declares
        // three navigations and no foreign key.
        modelBuilder.Entity(StringTable.Get(55620), b =>
            {
                // Database-generated key; it is the only non-nullable column in this entity.
                b.Property<int>(StringTable.Get(68298))
                    .ValueGeneratedOnAdd()
                    .HasColumnType(StringTable.Get(67634));

                b.Property<string>(StringTable.Get(67861))
                    .HasColumnType(StringTable.Get(67680));

                // bool? uses the integer column type entry of this entity.
                b.Property<bool?>(StringTable.Get(68847))
                    .HasColumnType(StringTable.Get(67634));

                b.Property<int?>(StringTable.Get(67847))
                    .HasColumnType(StringTable.Get(67634));

                b.Property<int?>(StringTable.Get(67642))
                    .HasColumnType(StringTable.Get(67634));

                b.Property<int?>(StringTable.Get(67620))
                    .HasColumnType(StringTable.Get(67634));

                b.Property<string>(StringTable.Get(68064))
                    .HasColumnType(StringTable.Get(67680));

                b.Property<long?>(StringTable.Get(68863))
                    .HasColumnType(StringTable.Get(67634));

                b.Property<int?>(StringTable.Get(67685))
                    .HasColumnType(StringTable.Get(67634));

                b.Property<string>(StringTable.Get(68023))
                    .HasColumnType(StringTable.Get(67680));

                b.Property<int?>(StringTable.Get(69175))
                    .HasColumnType(StringTable.Get(67634));

                b.Property<float?>(StringTable.Get(68608))
                    .HasColumnType(StringTable.Get(69274));

                b.Property<string>(StringTable.Get(68842))
                    .HasColumnType(StringTable.Get(67680));

                b.Property<float?>(StringTable.Get(69311))
                    .HasColumnType(StringTable.Get(69274));

                b.Property<int?>(StringTable.Get(68767))
                    .HasColumnType(StringTable.Get(67634));

                b.Property<int?>(StringTable.Get(68784))
                    .HasColumnType(StringTable.Get(67634));

                b.Property<int?>(StringTable.Get(68827))
                    .HasColumnType(StringTable.Get(67634));

                b.Property<string>(StringTable.Get(67600))
                    .HasColumnType(StringTable.Get(67680));

                b.Property<int?>(StringTable.Get(68617))
                    .HasColumnType(StringTable.Get(67634));

                b.Property<int?>(StringTable.Get(69240))
                    .HasColumnType(StringTable.Get(67634));

                b.Property<long?>(StringTable.Get(68774))
                    .HasColumnType(StringTable.Get(67634));

                b.Property<int?>(StringTable.Get(69441))
                    .HasColumnType(StringTable.Get(67634));

                // Primary key on the generated id alone.
                b.HasKey(StringTable.Get(68298));

                // Table name for this entity.
                b.ToTable(StringTable.Get(68756));
            });

        // Small entity with a generated key, an optional bool, an indexed optional int, a required
        // int and an optional string; its later block gives it an optional relationship.
        modelBuilder.Entity(StringTable.Get(56982), b =>
            {
                // Database-generated key.
                b.Property<int>(StringTable.Get(69088))
                    .ValueGeneratedOnAdd()
                    .HasColumnType(StringTable.Get(69072));

                b.Property<bool?>(StringTable.Get(69080))
                    .HasColumnType(StringTable.Get(69072));

                b.Property<int?>(StringTable.Get(69058))
                    .HasColumnType(StringTable.Get(69072));

                b.Property<int>(StringTable.Get(68984))
                    .HasColumnType(StringTable.Get(69072));

                b.Property<string>(StringTable.Get(66192))
                    .HasColumnType(StringTable.Get(66184));

                // Primary key on the generated id.
                b.HasKey(StringTable.Get(69088));

                // Non-unique index on the optional int; rows where it is null are still stored and
                // indexed normally.
                b.HasIndex(StringTable.Get(69058));

                // Table name for this entity.
                b.ToTable(StringTable.Get(68888));
            });

        // Composite key of two ints, neither generated. The second part is declared int?, but as a
        // key property EF treats it as required, so it cannot be null in practice.
        modelBuilder.Entity(StringTable.Get(57064), b =>
            {
                // First key part; code must assign it, since no value generation is set.
                b.Property<int>(StringTable.Get(66303))
                    .HasColumnType(StringTable.Get(66264));

                // Second key part, also indexed on its own below.
                b.Property<int?>(StringTable.Get(66088))
                    .HasColumnType(StringTable.Get(66264));

                b.Property<string>(StringTable.Get(66153))
                    .HasColumnType(StringTable.Get(66492));

                b.Property<int?>(StringTable.Get(66465))
                    .HasColumnType(StringTable.Get(66264));

                b.Property<int?>(StringTable.Get(66445))
                    .HasColumnType(StringTable.Get(66264));

                b.Property<int?>(StringTable.Get(66144))
                    .HasColumnType(StringTable.Get(66264));

                b.Property<float?>(StringTable.Get(66479))
                    .HasColumnType(StringTable.Get(66453));

                b.Property<string>(StringTable.Get(66458))
                    .HasColumnType(StringTable.Get(66492));

                b.Property<int>(StringTable.Get(66554))
                    .HasColumnType(StringTable.Get(66264));

                b.Property<float?>(StringTable.Get(66435))
                    .HasColumnType(StringTable.Get(66453));

                b.Property<int?>(StringTable.Get(66167))
                    .HasColumnType(StringTable.Get(66264));

                // Composite primary key; the pair must be unique, while each part alone may
                // repeat.
                b.HasKey(StringTable.Get(66303), StringTable.Get(66088));

                // Index on the second key part, which the composite key's index does not serve on
                // its own.
                b.HasIndex(StringTable.Get(66088));

                // Table name for this entity.
                b.ToTable(StringTable.Get(66061));
            });

        // Derived entity: HasBaseType places it under another entity type, so it takes that type's
        // key and table mapping and declares only its extra columns here.
        modelBuilder.Entity(StringTable.Get(56893), b =>
            {
                // Sets the base type, which must be declared in this model.
                b.HasBaseType(StringTable.Get(66533));

                // Required string, mapped to this entity's own string column type entry.
                b.Property<string>(StringTable.Get(65782))
                    .IsRequired()
                    .HasColumnType(StringTable.Get(66359));

                b.Property<string>(StringTable.Get(65667))
                    .IsRequired()
                    .HasColumnType(StringTable.Get(66359));

                // Non-nullable bool, using a column type entry different from the strings.
                b.Property<bool>(StringTable.Get(66399))
                    .HasColumnType(StringTable.Get(66320));

                b.Property<string>(StringTable.Get(66413))
                    .IsRequired()
                    .HasColumnType(StringTable.Get(66359));

                b.Property<string>(StringTable.Get(66390))
                    .IsRequired()
                    .HasColumnType(StringTable.Get(66359));

                b.Property<bool>(StringTable.Get(66364))
                    .HasColumnType(StringTable.Get(66320));

                b.Property<string>(StringTable.Get(66502))
                    .IsRequired()
                    .HasColumnType(StringTable.Get(66359));

                b.Property<bool>(StringTable.Get(66307))
                    .HasColumnType(StringTable.Get(66320));

                b.Property<string>(StringTable.Get(65761))
                    .IsRequired()
                    .HasColumnType(StringTable.Get(66359));

                b.Property<string>(StringTable.Get(66429))
                    .IsRequired()
                    .HasColumnType(StringTable.Get(66359));

                b.Property<bool>(StringTable.Get(65718))
                    .HasColumnType(StringTable.Get(66320));

                b.Property<string>(StringTable.Get(66422))
                    .IsRequired()
                    .HasColumnType(StringTable.Get(66359));

                b.Property<bool>(StringTable.Get(65708))
                    .HasColumnType(StringTable.Get(66320));

                b.Property<bool>(StringTable.Get(65775))
                    .HasColumnType(StringTable.Get(66320));

                // HasDiscriminator with no property name uses the discriminator already set on the
                // hierarchy and sets the value written for rows of this derived type; queries for
                // this type filter on that value.
                b.HasDiscriminator().HasValue(StringTable.Get(66328));
            });

        // Relationships start here, once every entity type exists.
        modelBuilder.Entity(StringTable.Get(55417), b =>
            {
                // A null navigation means the dependent has no reference to its principal, while
                // WithMany names the principal's collection. The FK is required and Cascade
                // applies, so a dependent cannot exist without a principal, and deleting the
                // principal deletes its dependents too.
                b.HasOne(StringTable.Get(65587), null)
                    .WithMany(StringTable.Get(65567))
                    .HasForeignKey(StringTable.Get(65663))
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired();
            });

        // Same pattern for the second standalone entity, as a dependent.
        modelBuilder.Entity(StringTable.Get(55373), b =>
            {
                // Required FK with Cascade: deleting the principal removes these rows; without
                // IsRequired the FK column could be null.
                b.HasOne(StringTable.Get(65968), null)
                    .WithMany(StringTable.Get(65931))
                    .HasForeignKey(StringTable.Get(65889))
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired();
            });

        // The composite-key entity as a dependent.
        modelBuilder.Entity(StringTable.Get(55754), b =>
            {
                // Required FK with NoAction: the database neither deletes nor changes dependent
                // rows, so deleting a principal that still has dependents fails at the constraint
                // unless they are removed first.
                b.HasOne(StringTable.Get(65903), null)
                    .WithMany(StringTable.Get(67254))
                    .HasForeignKey(StringTable.Get(67234))
                    .OnDelete(DeleteBehavior.NoAction)
                    .IsRequired();
            });

        // Two optional references from this entity; neither has IsRequired, so both FKs may be
        // null.
        modelBuilder.Entity(StringTable.Get(55674), b =>
            {
                // Reference navigation on this side only; WithMany with no argument gives the
                // principal no collection back, and NoAction leaves dependents untouched when the
                // principal is deleted.
                b.HasOne(StringTable.Get(67241), StringTable.Get(67083))
                    .WithMany()
                    .HasForeignKey(StringTable.Get(67184))
                    .OnDelete(DeleteBehavior.NoAction);

                // Two-column foreign key, so its principal's key must have two matching parts. Its
                // second column is the same lookup as the FK above, so that one column is shared
                // by both relationships, and changing it moves both references.
                b.HasOne(StringTable.Get(67171), StringTable.Get(67191))
                    .WithMany()
                    .HasForeignKey(StringTable.Get(67535), StringTable.Get(67184))
                    .OnDelete(DeleteBehavior.NoAction);

                // Configures the first reference navigation, named by the same lookup as the
                // HasOne above.
                b.Navigation(StringTable.Get(67083));

                // Configures the second reference navigation, matching the second HasOne.
                b.Navigation(StringTable.Get(67191));
            });

        // Optional relationship for the small entity.
        modelBuilder.Entity(StringTable.Get(56982), b =>
            {
                // No IsRequired and no OnDelete, so the FK may be null and EF's default delete
                // behaviour for optional relationships applies.
                b.HasOne(StringTable.Get(67389), null)
                    .WithMany(StringTable.Get(67450))
                    .HasForeignKey(StringTable.Get(67434));
            });

        // Required relationship for the entity with the nullable-typed key part.
        modelBuilder.Entity(StringTable.Get(57064), b =>
            {
                // Required FK with NoAction: a principal that still has these dependents cannot be
                // deleted until they are dealt with.
                b.HasOne(StringTable.Get(66717), null)
                    .WithMany(StringTable.Get(66788))
                    .HasForeignKey(StringTable.Get(66798))
                    .OnDelete(DeleteBehavior.NoAction)
                    .IsRequired();
            });

        // Only navigations for this entity; their relationships are configured from the dependent
        // side, so this block adds no foreign key.
        modelBuilder.Entity(StringTable.Get(55793), b =>
            {
                // Each Navigation call must name a navigation that some relationship in the model
                // defines.
                b.Navigation(StringTable.Get(66775));

                b.Navigation(StringTable.Get(66998));
            });

        // Three navigations for this entity, each on a relationship configured from another type.
        modelBuilder.Entity(StringTable.Get(55620), b =>
            {
                // Declares one navigation of the three; it adds no column.
                b.Navigation(StringTable.Get(66985));

                b.Navigation(StringTable.Get(66941));

                b.Navigation(StringTable.Get(66965));
            });
#pragma warning restore 612, 618
    }
}
