#pragma warning disable MA0104
#pragma warning disable MA0048
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using ObroZa.Client.Core.Data;

#nullable disable

namespace ObroZa.Client.Core.Data.ExamMigrations
{
    public partial class ExamsMigration : Migration
    {
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
            modelBuilder.HasAnnotation(StringTable.juv(43770), StringTable.juv(43525));

            modelBuilder.Entity(StringTable.juv(43642), b =>
            {
                b.Property<int>(StringTable.juv(46331)).ValueGeneratedOnAdd().HasColumnType(StringTable.juv(46307));
                b.Property<int>(StringTable.juv(46106)).HasColumnType(StringTable.juv(46307));
                b.Property<string>(StringTable.juv(46182)).IsRequired().HasColumnType(StringTable.juv(46292));
                b.Property<int?>(StringTable.juv(46187)).HasColumnType(StringTable.juv(46307));
                b.Property<string>(StringTable.juv(46302)).HasColumnType(StringTable.juv(46292));
                b.Property<string>(StringTable.juv(46315)).IsRequired().HasColumnType(StringTable.juv(46292));
                b.Property<long>(StringTable.juv(46123)).HasColumnType(StringTable.juv(46307));
                b.Property<string>(StringTable.juv(46131)).HasColumnType(StringTable.juv(46292));
                b.Property<string>(StringTable.juv(46282)).IsRequired().HasMaxLength(13).HasColumnType(StringTable.juv(46292));
                b.Property<int>(StringTable.juv(46120)).HasColumnType(StringTable.juv(46307));
                b.Property<string>(StringTable.juv(46297)).IsRequired().HasColumnType(StringTable.juv(46292));
                b.Property<long>(StringTable.juv(46087)).HasColumnType(StringTable.juv(46307));
                b.Property<double>(StringTable.juv(46198)).HasColumnType(StringTable.juv(46177));
                b.Property<int>(StringTable.juv(46099)).HasColumnType(StringTable.juv(46307));
                b.HasKey(StringTable.juv(46331));
                b.ToTable(StringTable.juv(46114));
                b.HasDiscriminator<string>(StringTable.juv(46282)).HasValue(StringTable.juv(46193));
                b.UseTphMappingStrategy();
            });

            modelBuilder.Entity(StringTable.juv(43611), b =>
            {
                b.Property<int>(StringTable.juv(46165)).ValueGeneratedOnAdd().HasColumnType(StringTable.juv(46168));
                b.Property<string>(StringTable.juv(35053)).HasColumnType(StringTable.juv(35395));
                b.Property<int?>(StringTable.juv(35029)).HasColumnType(StringTable.juv(46168));
                b.Property<int?>(StringTable.juv(35037)).HasColumnType(StringTable.juv(46168));
                b.Property<string>(StringTable.juv(36631)).HasColumnType(StringTable.juv(35395));
                b.Property<string>(StringTable.juv(36048)).HasColumnType(StringTable.juv(35395));
                b.Property<long?>(StringTable.juv(36036)).HasColumnType(StringTable.juv(46168));
                b.Property<int?>(StringTable.juv(35324)).HasColumnType(StringTable.juv(46168));
                b.Property<int?>(StringTable.juv(36518)).HasColumnType(StringTable.juv(46168));
                b.Property<long?>(StringTable.juv(36505)).HasColumnType(StringTable.juv(46168));
                b.Property<int?>(StringTable.juv(46144)).HasColumnType(StringTable.juv(46168));
                b.Property<int>(StringTable.juv(46514)).HasColumnType(StringTable.juv(46168));
                b.Property<long?>(StringTable.juv(46496)).HasColumnType(StringTable.juv(46168));
                b.Property<int?>(StringTable.juv(46418)).HasColumnType(StringTable.juv(46168));
                b.Property<int?>(StringTable.juv(35519)).HasColumnType(StringTable.juv(46168));
                b.Property<float?>(StringTable.juv(35470)).HasColumnType(StringTable.juv(46357));
                b.Property<int?>(StringTable.juv(46486)).HasColumnType(StringTable.juv(46168));
                b.Property<int?>(StringTable.juv(46475)).HasColumnType(StringTable.juv(46168));
                b.Property<long?>(StringTable.juv(46560)).HasColumnType(StringTable.juv(46168));
                b.Property<string>(StringTable.juv(35918)).HasColumnType(StringTable.juv(35395));
                b.Property<int?>(StringTable.juv(36262)).HasColumnType(StringTable.juv(46168));
                b.Property<string>(StringTable.juv(36251)).HasColumnType(StringTable.juv(35395));
                b.Property<int?>(StringTable.juv(35644)).HasColumnType(StringTable.juv(46168));
                b.Property<long?>(StringTable.juv(35587)).HasColumnType(StringTable.juv(46168));
                b.Property<int?>(StringTable.juv(35683)).HasColumnType(StringTable.juv(46168));
                b.Property<int?>(StringTable.juv(35559)).HasColumnType(StringTable.juv(46168));
                b.Property<int?>(StringTable.juv(35545)).HasColumnType(StringTable.juv(46168));
                b.Property<int?>(StringTable.juv(35534)).HasColumnType(StringTable.juv(46168));
                b.Property<int?>(StringTable.juv(34831)).HasColumnType(StringTable.juv(46168));
                b.Property<int?>(StringTable.juv(34921)).HasColumnType(StringTable.juv(46168));
                b.Property<long?>(StringTable.juv(34904)).HasColumnType(StringTable.juv(46168));
                b.Property<int?>(StringTable.juv(46549)).HasColumnType(StringTable.juv(46168));
                b.Property<int?>(StringTable.juv(46542)).HasColumnType(StringTable.juv(46168));
                b.Property<double?>(StringTable.juv(46371)).HasColumnType(StringTable.juv(46357));
                b.Property<int?>(StringTable.juv(35347)).HasColumnType(StringTable.juv(46168));
                b.Property<string>(StringTable.juv(35432)).HasColumnType(StringTable.juv(35395));
                b.Property<double?>(StringTable.juv(35400)).HasColumnType(StringTable.juv(46357));
                b.Property<int?>(StringTable.juv(35653)).HasColumnType(StringTable.juv(46168));
                b.Property<long?>(StringTable.juv(34973)).HasColumnType(StringTable.juv(46168));
                b.Property<int?>(StringTable.juv(35060)).HasColumnType(StringTable.juv(46168));
                b.Property<long?>(StringTable.juv(35724)).HasColumnType(StringTable.juv(46168));
                b.Property<int?>(StringTable.juv(35831)).HasColumnType(StringTable.juv(46168));
                b.Property<int?>(StringTable.juv(35812)).HasColumnType(StringTable.juv(46168));
                b.Property<double?>(StringTable.juv(36395)).HasColumnType(StringTable.juv(46357));
                b.Property<int?>(StringTable.juv(36377)).HasColumnType(StringTable.juv(46168));
                b.Property<int?>(StringTable.juv(36654)).HasColumnType(StringTable.juv(46168));
                b.Property<float?>(StringTable.juv(46362)).HasColumnType(StringTable.juv(46357));
                b.Property<long?>(StringTable.juv(46349)).HasColumnType(StringTable.juv(46168));
                b.Property<int?>(StringTable.juv(46456)).HasColumnType(StringTable.juv(46168));
                b.HasKey(StringTable.juv(46165));
                b.HasIndex(StringTable.juv(46514));
                b.ToTable(StringTable.juv(35774));
            });

            modelBuilder.Entity(StringTable.juv(43790), b =>
            {
                b.Property<int>(StringTable.juv(36172)).ValueGeneratedOnAdd().HasColumnType(StringTable.juv(33468));
                b.Property<int?>(StringTable.juv(40727)).HasColumnType(StringTable.juv(33468));
                b.Property<long?>(StringTable.juv(40710)).HasColumnType(StringTable.juv(33468));
                b.Property<int?>(StringTable.juv(40822)).HasColumnType(StringTable.juv(33468));
                b.Property<string>(StringTable.juv(40610)).HasColumnType(StringTable.juv(33474));
                b.Property<string>(StringTable.juv(40646)).HasColumnType(StringTable.juv(33474));
                b.Property<int?>(StringTable.juv(40470)).HasColumnType(StringTable.juv(33468));
                b.Property<int?>(StringTable.juv(40124)).HasColumnType(StringTable.juv(33468));
                b.Property<int?>(StringTable.juv(40174)).HasColumnType(StringTable.juv(33468));
                b.Property<long?>(StringTable.juv(40129)).HasColumnType(StringTable.juv(33468));
                b.Property<int?>(StringTable.juv(39139)).HasColumnType(StringTable.juv(33468));
                b.Property<int>(StringTable.juv(39076)).HasColumnType(StringTable.juv(33468));
                b.Property<long?>(StringTable.juv(39108)).HasColumnType(StringTable.juv(33468));
                b.Property<int?>(StringTable.juv(33188)).HasColumnType(StringTable.juv(33468));
                b.Property<int?>(StringTable.juv(33180)).HasColumnType(StringTable.juv(33468));
                b.Property<float?>(StringTable.juv(33264)).HasColumnType(StringTable.juv(33326));
                b.Property<int?>(StringTable.juv(34252)).HasColumnType(StringTable.juv(33468));
                b.Property<long?>(StringTable.juv(34081)).HasColumnType(StringTable.juv(33468));
                b.Property<string>(StringTable.juv(34070)).HasColumnType(StringTable.juv(33474));
                b.Property<int?>(StringTable.juv(33004)).HasColumnType(StringTable.juv(33468));
                b.Property<string>(StringTable.juv(32961)).HasColumnType(StringTable.juv(33474));
                b.Property<int?>(StringTable.juv(32794)).HasColumnType(StringTable.juv(33468));
                b.Property<long?>(StringTable.juv(32868)).HasColumnType(StringTable.juv(33468));
                b.Property<int?>(StringTable.juv(32858)).HasColumnType(StringTable.juv(33468));
                b.Property<int?>(StringTable.juv(33202)).HasColumnType(StringTable.juv(33468));
                b.Property<string>(StringTable.juv(39469)).HasColumnType(StringTable.juv(33474));
                b.Property<bool?>(StringTable.juv(39446)).HasColumnType(StringTable.juv(33468));
                b.Property<int?>(StringTable.juv(39858)).HasColumnType(StringTable.juv(33468));
                b.Property<int?>(StringTable.juv(39848)).HasColumnType(StringTable.juv(33468));
                b.Property<int?>(StringTable.juv(39877)).HasColumnType(StringTable.juv(33468));
                b.Property<int>(StringTable.juv(39718)).HasColumnType(StringTable.juv(33468));
                b.Property<long?>(StringTable.juv(38928)).HasColumnType(StringTable.juv(33468));
                b.Property<int?>(StringTable.juv(39013)).HasColumnType(StringTable.juv(33468));
                b.Property<string>(StringTable.juv(39000)).HasColumnType(StringTable.juv(33474));
                b.Property<int?>(StringTable.juv(39423)).HasColumnType(StringTable.juv(33468));
                b.Property<double?>(StringTable.juv(39404)).HasColumnType(StringTable.juv(33326));
                b.Property<string>(StringTable.juv(39387)).HasColumnType(StringTable.juv(33474));
                b.Property<string>(StringTable.juv(33490)).HasColumnType(StringTable.juv(33474));
                b.Property<float?>(StringTable.juv(33485)).HasColumnType(StringTable.juv(33326));
                b.Property<string>(StringTable.juv(33280)).HasColumnType(StringTable.juv(33474));
                b.Property<string>(StringTable.juv(33906)).HasColumnType(StringTable.juv(33474));
                b.Property<int?>(StringTable.juv(33896)).HasColumnType(StringTable.juv(33468));
                b.Property<float?>(StringTable.juv(33879)).HasColumnType(StringTable.juv(33326));
                b.Property<int?>(StringTable.juv(33039)).HasColumnType(StringTable.juv(33468));
                b.Property<int?>(StringTable.juv(33130)).HasColumnType(StringTable.juv(33468));
                b.Property<int?>(StringTable.juv(34431)).HasColumnType(StringTable.juv(33468));
                b.Property<int>(StringTable.juv(33925)).HasColumnType(StringTable.juv(33468));
                b.Property<long?>(StringTable.juv(34035)).HasColumnType(StringTable.juv(33468));
                b.Property<int?>(StringTable.juv(34025)).HasColumnType(StringTable.juv(33468));
                b.Property<string>(StringTable.juv(39347)).HasColumnType(StringTable.juv(33474));
                b.Property<int?>(StringTable.juv(39320)).HasColumnType(StringTable.juv(33468));
                b.Property<bool?>(StringTable.juv(39308)).HasColumnType(StringTable.juv(33468));
                b.Property<int?>(StringTable.juv(33404)).HasColumnType(StringTable.juv(33468));
                b.Property<double?>(StringTable.juv(33358)).HasColumnType(StringTable.juv(33326));
                b.Property<string>(StringTable.juv(33572)).HasColumnType(StringTable.juv(33474));
                b.Property<string>(StringTable.juv(33556)).HasColumnType(StringTable.juv(33474));
                b.Property<int?>(StringTable.juv(33540)).HasColumnType(StringTable.juv(33468));
                b.Property<double?>(StringTable.juv(33015)).HasColumnType(StringTable.juv(33326));
                b.Property<int?>(StringTable.juv(33257)).HasColumnType(StringTable.juv(33468));
                b.Property<int?>(StringTable.juv(33245)).HasColumnType(StringTable.juv(33468));
                b.Property<long?>(StringTable.juv(33087)).HasColumnType(StringTable.juv(33468));
                b.Property<int?>(StringTable.juv(40551)).HasColumnType(StringTable.juv(33468));
                b.Property<int?>(StringTable.juv(40885)).HasColumnType(StringTable.juv(33468));
                b.Property<long?>(StringTable.juv(40763)).HasColumnType(StringTable.juv(33468));
                b.Property<int?>(StringTable.juv(34372)).HasColumnType(StringTable.juv(33468));
                b.Property<float?>(StringTable.juv(34813)).HasColumnType(StringTable.juv(33326));
                b.Property<long?>(StringTable.juv(33947)).HasColumnType(StringTable.juv(33468));
                b.Property<int?>(StringTable.juv(39089)).HasColumnType(StringTable.juv(33468));
                b.HasKey(StringTable.juv(36172));
                b.HasIndex(StringTable.juv(39076));
                b.ToTable(StringTable.juv(39981));
            });

            modelBuilder.Entity(StringTable.juv(43840), b =>
            {
                b.Property<int>(StringTable.juv(37507)).ValueGeneratedOnAdd().HasColumnType(StringTable.juv(37510));
                b.Property<int?>(StringTable.juv(36890)).HasColumnType(StringTable.juv(37510));
                b.Property<int?>(StringTable.juv(36919)).HasColumnType(StringTable.juv(37510));
                b.Property<int?>(StringTable.juv(37597)).HasColumnType(StringTable.juv(37510));
                b.Property<string>(StringTable.juv(37158)).HasColumnType(StringTable.juv(37390));
                b.Property<string>(StringTable.juv(37339)).HasColumnType(StringTable.juv(37390));
                b.Property<int?>(StringTable.juv(36877)).HasColumnType(StringTable.juv(37510));
                b.Property<long?>(StringTable.juv(37036)).HasColumnType(StringTable.juv(37510));
                b.Property<int?>(StringTable.juv(37316)).HasColumnType(StringTable.juv(37510));
                b.Property<int?>(StringTable.juv(37182)).HasColumnType(StringTable.juv(37510));
                b.Property<long?>(StringTable.juv(36882)).HasColumnType(StringTable.juv(37510));
                b.Property<int?>(StringTable.juv(37850)).HasColumnType(StringTable.juv(37510));
                b.Property<int>(StringTable.juv(37630)).HasColumnType(StringTable.juv(37510));
                b.Property<int?>(StringTable.juv(37166)).HasColumnType(StringTable.juv(37510));
                b.Property<double?>(StringTable.juv(37082)).HasColumnType(StringTable.juv(37064));
                b.Property<int?>(StringTable.juv(37840)).HasColumnType(StringTable.juv(37510));
                b.Property<string>(StringTable.juv(37380)).HasColumnType(StringTable.juv(37390));
                b.Property<string>(StringTable.juv(37358)).HasColumnType(StringTable.juv(37390));
                b.Property<int?>(StringTable.juv(37069)).HasColumnType(StringTable.juv(37510));
                b.Property<string>(StringTable.juv(37022)).HasColumnType(StringTable.juv(37390));
                b.Property<int?>(StringTable.juv(37588)).HasColumnType(StringTable.juv(37510));
                b.Property<int>(StringTable.juv(37366)).HasColumnType(StringTable.juv(37510));
                b.HasKey(StringTable.juv(37507));
                b.ToTable(StringTable.juv(37055));
            });

            modelBuilder.Entity(StringTable.juv(43180), b =>
            {
                b.Property<int>(StringTable.juv(37209)).HasColumnType(StringTable.juv(37197));
                b.Property<int>(StringTable.juv(38607)).HasColumnType(StringTable.juv(37197));
                b.Property<float?>(StringTable.juv(37951)).HasColumnType(StringTable.juv(38703));
                b.Property<int?>(StringTable.juv(38321)).HasColumnType(StringTable.juv(37197));
                b.Property<int?>(StringTable.juv(38470)).HasColumnType(StringTable.juv(37197));
                b.Property<long?>(StringTable.juv(38837)).HasColumnType(StringTable.juv(37197));
                b.Property<int?>(StringTable.juv(38101)).HasColumnType(StringTable.juv(37197));
                b.Property<string>(StringTable.juv(38082)).HasColumnType(StringTable.juv(38506));
                b.Property<int?>(StringTable.juv(38458)).HasColumnType(StringTable.juv(37197));
                b.Property<int>(StringTable.juv(38597)).HasColumnType(StringTable.juv(37197));
                b.Property<bool?>(StringTable.juv(38443)).HasColumnType(StringTable.juv(37197));
                b.Property<float?>(StringTable.juv(37960)).HasColumnType(StringTable.juv(38703));
                b.Property<string>(StringTable.juv(38501)).IsRequired().HasColumnType(StringTable.juv(38506));
                b.Property<float?>(StringTable.juv(38693)).HasColumnType(StringTable.juv(38703));
                b.Property<int?>(StringTable.juv(38531)).HasColumnType(StringTable.juv(37197));
                b.Property<int?>(StringTable.juv(38511)).HasColumnType(StringTable.juv(37197));
                b.HasKey(StringTable.juv(37209), StringTable.juv(38607));
                b.HasIndex(StringTable.juv(38607));
                b.ToTable(StringTable.juv(38712));
            });

            modelBuilder.Entity(StringTable.juv(43213), b =>
            {
                b.Property<int>(StringTable.juv(38160)).ValueGeneratedOnAdd().HasColumnType(StringTable.juv(60056));
                b.Property<int>(StringTable.juv(60285)).HasColumnType(StringTable.juv(60056));
                b.Property<int?>(StringTable.juv(60046)).HasColumnType(StringTable.juv(60056));
                b.Property<int?>(StringTable.juv(60032)).HasColumnType(StringTable.juv(60056));
                b.Property<string>(StringTable.juv(60405)).HasColumnType(StringTable.juv(60273));
                b.Property<int>(StringTable.juv(60298)).HasColumnType(StringTable.juv(60056));
                b.Property<int>(StringTable.juv(59993)).HasColumnType(StringTable.juv(60056));
                b.Property<int>(StringTable.juv(60269)).HasColumnType(StringTable.juv(60056));
                b.Property<int>(StringTable.juv(60278)).HasColumnType(StringTable.juv(60056));
                b.HasKey(StringTable.juv(38160));
                b.HasIndex(StringTable.juv(60046));
                b.HasIndex(StringTable.juv(60032), StringTable.juv(60046));
                b.ToTable(StringTable.juv(60289));
            });

            modelBuilder.Entity(StringTable.juv(43122), b =>
            {
                b.Property<int>(StringTable.juv(59544)).ValueGeneratedOnAdd().HasColumnType(StringTable.juv(59520));
                b.Property<string>(StringTable.juv(61316)).HasColumnType(StringTable.juv(59519));
                b.Property<bool?>(StringTable.juv(61051)).HasColumnType(StringTable.juv(59520));
                b.Property<int?>(StringTable.juv(60980)).HasColumnType(StringTable.juv(59520));
                b.Property<int?>(StringTable.juv(59791)).HasColumnType(StringTable.juv(59520));
                b.Property<int?>(StringTable.juv(60945)).HasColumnType(StringTable.juv(59520));
                b.Property<string>(StringTable.juv(61220)).HasColumnType(StringTable.juv(59519));
                b.Property<long?>(StringTable.juv(61123)).HasColumnType(StringTable.juv(59520));
                b.Property<int?>(StringTable.juv(61360)).HasColumnType(StringTable.juv(59520));
                b.Property<string>(StringTable.juv(61333)).HasColumnType(StringTable.juv(59519));
                b.Property<int?>(StringTable.juv(60942)).HasColumnType(StringTable.juv(59520));
                b.Property<float?>(StringTable.juv(59456)).HasColumnType(StringTable.juv(59800));
                b.Property<string>(StringTable.juv(61147)).HasColumnType(StringTable.juv(59519));
                b.Property<float?>(StringTable.juv(61207)).HasColumnType(StringTable.juv(59800));
                b.Property<int?>(StringTable.juv(60641)).HasColumnType(StringTable.juv(59520));
                b.Property<int?>(StringTable.juv(59492)).HasColumnType(StringTable.juv(59520));
                b.Property<int?>(StringTable.juv(59756)).HasColumnType(StringTable.juv(59520));
                b.Property<string>(StringTable.juv(59528)).HasColumnType(StringTable.juv(59519));
                b.Property<int?>(StringTable.juv(61229)).HasColumnType(StringTable.juv(59520));
                b.Property<int?>(StringTable.juv(59479)).HasColumnType(StringTable.juv(59520));
                b.Property<long?>(StringTable.juv(61016)).HasColumnType(StringTable.juv(59520));
                b.Property<int?>(StringTable.juv(61431)).HasColumnType(StringTable.juv(59520));
                b.HasKey(StringTable.juv(59544));
                b.ToTable(StringTable.juv(61417));
            });

            modelBuilder.Entity(StringTable.juv(43338), b =>
            {
                b.Property<int>(StringTable.juv(60482)).ValueGeneratedOnAdd().HasColumnType(StringTable.juv(60854));
                b.Property<bool?>(StringTable.juv(58077)).HasColumnType(StringTable.juv(60854));
                b.Property<int?>(StringTable.juv(60772)).HasColumnType(StringTable.juv(60854));
                b.Property<int>(StringTable.juv(57911)).HasColumnType(StringTable.juv(60854));
                b.Property<string>(StringTable.juv(60784)).HasColumnType(StringTable.juv(60799));
                b.HasKey(StringTable.juv(60482));
                b.HasIndex(StringTable.juv(60772));
                b.ToTable(StringTable.juv(58055));
            });

            modelBuilder.Entity(StringTable.juv(44678), b =>
            {
                b.Property<int>(StringTable.juv(58293)).HasColumnType(StringTable.juv(58296));
                b.Property<int?>(StringTable.juv(58232)).HasColumnType(StringTable.juv(58296));
                b.Property<string>(StringTable.juv(57827)).HasColumnType(StringTable.juv(57838));
                b.Property<int?>(StringTable.juv(58209)).HasColumnType(StringTable.juv(58296));
                b.Property<int?>(StringTable.juv(59265)).HasColumnType(StringTable.juv(58296));
                b.Property<int?>(StringTable.juv(57811)).HasColumnType(StringTable.juv(58296));
                b.Property<float?>(StringTable.juv(58223)).HasColumnType(StringTable.juv(57560));
                b.Property<string>(StringTable.juv(59278)).HasColumnType(StringTable.juv(57838));
                b.Property<int>(StringTable.juv(57565)).HasColumnType(StringTable.juv(58296));
                b.Property<float?>(StringTable.juv(57394)).HasColumnType(StringTable.juv(57560));
                b.Property<int?>(StringTable.juv(58285)).HasColumnType(StringTable.juv(58296));
                b.HasKey(StringTable.juv(58293), StringTable.juv(58232));
                b.HasIndex(StringTable.juv(58232));
                b.ToTable(StringTable.juv(57544));
            });

            modelBuilder.Entity(StringTable.juv(44783), b =>
            {
                b.HasBaseType(StringTable.juv(59335));
                b.Property<string>(StringTable.juv(64742)).IsRequired().HasColumnType(StringTable.juv(64052));
                b.Property<string>(StringTable.juv(64271)).IsRequired().HasColumnType(StringTable.juv(64052));
                b.Property<bool>(StringTable.juv(64057)).HasColumnType(StringTable.juv(64286));
                b.Property<string>(StringTable.juv(63197)).IsRequired().HasColumnType(StringTable.juv(64052));
                b.Property<string>(StringTable.juv(64262)).IsRequired().HasColumnType(StringTable.juv(64052));
                b.Property<bool>(StringTable.juv(63609)).HasColumnType(StringTable.juv(64286));
                b.Property<string>(StringTable.juv(64195)).IsRequired().HasColumnType(StringTable.juv(64052));
                b.Property<bool>(StringTable.juv(65161)).HasColumnType(StringTable.juv(64286));
                b.Property<string>(StringTable.juv(63174)).IsRequired().HasColumnType(StringTable.juv(64052));
                b.Property<string>(StringTable.juv(64754)).IsRequired().HasColumnType(StringTable.juv(64052));
                b.Property<bool>(StringTable.juv(63028)).HasColumnType(StringTable.juv(64286));
                b.Property<string>(StringTable.juv(65276)).IsRequired().HasColumnType(StringTable.juv(64052));
                b.Property<bool>(StringTable.juv(63511)).HasColumnType(StringTable.juv(64286));
                b.Property<bool>(StringTable.juv(65251)).HasColumnType(StringTable.juv(64286));
                b.HasDiscriminator().HasValue(StringTable.juv(63502));
            });

            modelBuilder.Entity(StringTable.juv(43611), b =>
            {
                b.HasOne(StringTable.juv(51946), null)
                    .WithMany(StringTable.juv(51771))
                    .HasForeignKey(StringTable.juv(51728))
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired();
            });

            modelBuilder.Entity(StringTable.juv(43790), b =>
            {
                b.HasOne(StringTable.juv(51724), null)
                    .WithMany(StringTable.juv(51802))
                    .HasForeignKey(StringTable.juv(51789))
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired();
            });

            modelBuilder.Entity(StringTable.juv(43180), b =>
            {
                b.HasOne(StringTable.juv(52155), null)
                    .WithMany(StringTable.juv(52098))
                    .HasForeignKey(StringTable.juv(52110))
                    .OnDelete(DeleteBehavior.NoAction)
                    .IsRequired();
            });

            modelBuilder.Entity(StringTable.juv(43213), b =>
            {
                b.HasOne(StringTable.juv(52213), StringTable.juv(53016))
                    .WithMany()
                    .HasForeignKey(StringTable.juv(53021))
                    .OnDelete(DeleteBehavior.NoAction);

                b.HasOne(StringTable.juv(52532), StringTable.juv(52698))
                    .WithMany()
                    .HasForeignKey(StringTable.juv(49932), StringTable.juv(53021))
                    .OnDelete(DeleteBehavior.NoAction);

                b.Navigation(StringTable.juv(53016));
                b.Navigation(StringTable.juv(52698));
            });

            modelBuilder.Entity(StringTable.juv(43338), b =>
            {
                b.HasOne(StringTable.juv(49314), null)
                    .WithMany(StringTable.juv(49208))
                    .HasForeignKey(StringTable.juv(49176));
            });

            modelBuilder.Entity(StringTable.juv(44678), b =>
            {
                b.HasOne(StringTable.juv(49248), null)
                    .WithMany(StringTable.juv(49580))
                    .HasForeignKey(StringTable.juv(50485))
                    .OnDelete(DeleteBehavior.NoAction)
                    .IsRequired();
            });

            modelBuilder.Entity(StringTable.juv(43840), b =>
            {
                b.Navigation(StringTable.juv(50494));
                b.Navigation(StringTable.juv(50451));
            });

            modelBuilder.Entity(StringTable.juv(43122), b =>
            {
                b.Navigation(StringTable.juv(50438));
                b.Navigation(StringTable.juv(50546));
                b.Navigation(StringTable.juv(50530));
            });
        }
    }
#pragma warning restore MA0104
#pragma warning restore MA0048
}
