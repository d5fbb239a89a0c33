using ObroZa.Client.Core.Services.Contracts;
using ObroZa.Shared.Dtos.DrateTo;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.ChangeTracking;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using Microsoft.Extensions.DependencyInjection;
    
namespace ObroZa.Client.Core.Data;

public partial class ExamAppDbContext : DbContext
{
    [AutoInject] private IBitDeviceCoordinator bitDeviceCoordinator = default!;
    public virtual DbSet<Exam> Exams { get; set; }
    public virtual DbSet<MCQExamDto> MCQExam { get; set; }
    public virtual DbSet<QuestionsDto> Questions { get; set; }
    public virtual DbSet<QuestionOptionsDto> QuestionOptions { get; set; }
    public virtual DbSet<ExamAttemptsDto> ExamAttempts { get; set; }
    public virtual DbSet<ExamAttemptSectionDto> ExamAttemptSections { get; set; }
    public virtual DbSet<ExamAttemptQuestionsDto> ExamAttemptQuestions { get; set; }
    public virtual DbSet<ExamSection> ExamSections { get; set; }
    public virtual DbSet<ExamSetDto> ExamSets { get; set; }

    // this method is used to create tables in db, when the model is created
    protected override void OnModelCreating(ModelBuilder modelBuilder)
    {
        #region MyRegion

      

        // Elements must not contain commas, or they split into several on reading. Empty elements
        // are dropped: {"a","","b"} is stored as "a,,b" and read back as {"a","b"}.
        var stringArrayConverter = new ValueConverter<string[], string>( // Value Converter
            v => string.Join(',', v), // Conversion to db => database table stores comma separated string
            v => v.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)); // When we take string from db and convert into string[]

        // Snapshots and hashes the array by content, so EF Core notices when an element is changed
        // in place; with reference comparison, edits to an existing array would not be saved.
        var stringArrayComparer = new ValueComparer<string[]>(
            (c1, c2) => c1!.SequenceEqual(c2!), // Check whether the changed value is same as the original or not => original != changed then update database
            c => c.Aggregate(0, (a, v) => HashCode.Combine(a, v.GetHashCode())), // to check hashcode of that database property
            c => c.ToArray()); // Will return the converted value

       

        #endregion


        modelBuilder.Entity<Exam>()
            .HasKey(e => e.LocalId); // Set LocalId as the primary key

        modelBuilder.Entity<Exam>()
            .HasDiscriminator<string>("ExamType") // Discriminator column
            .HasValue<Exam>("Exam") // Value for base type
            .HasValue<TheoryExam>("TheoryExam"); // Value for derived type
         
        modelBuilder.Entity<MCQExamDto>()
            .HasKey(e => e.Id); // Set Id as the primary key
        
        modelBuilder.Entity<QuestionsDto>()
             .HasKey(e => new { e.Id, e.CourseId });
        modelBuilder.Entity<QuestionOptionsDto>()
            .HasKey(e => e.Id);
       
        

        modelBuilder.Entity<ExamSection>()
            .HasKey(e => new { e.Id, e.ExamId }); // Set ExamSectionId

        modelBuilder.Entity<MCQExamDto>()
            .HasMany(e => e.Questions)
            .WithOne()
            .HasForeignKey(e => e.CourseId)
            .OnDelete(DeleteBehavior.Cascade);

        modelBuilder.Entity<MCQExamDto>()
            .HasMany(e => e.ExamSection) 
            .WithOne()
            .HasForeignKey(eq => eq.ExamId)
            .OnDelete(DeleteBehavior.Cascade);


        modelBuilder.Entity<ExamAttemptsDto>()
            .HasKey(e => e.Id);

        modelBuilder.Entity<ExamAttemptQuestionsDto>()
           .HasKey(e => e.Id);

        modelBuilder.Entity<ExamAttemptSectionDto>()
           .HasKey(e => e.Id);


        // ClientSetNull clears ExamAttemptId only on child rows loaded into the context when an
        // attempt is deleted. Rows that are not loaded keep the old id.
        modelBuilder.Entity<ExamAttemptsDto>()
            .HasMany(e => e.ExamAttemptQuestions)
            .WithOne()
            .HasForeignKey(ea => ea.ExamAttemptId)
             .OnDelete(DeleteBehavior.ClientSetNull);
        modelBuilder.Entity<ExamAttemptsDto>()
            .HasMany(e => e.ExamAttemptSection)
            .WithOne()
            .HasForeignKey(eq => eq.ExamAttemptId)
             .OnDelete(DeleteBehavior.ClientSetNull);
        
        modelBuilder.Entity<ExamSetDto>()
            .HasKey(e => e.ExamSetId);

        modelBuilder.Entity<ExamSetDto>()
            .HasOne(e=>e.ExamSection)
            .WithMany()
            .HasForeignKey(e=> new {e.ExamSectionId,e.ExamId})
            .OnDelete(DeleteBehavior.Cascade);
        modelBuilder.Entity<ExamSetDto>()
            .HasOne(e => e.Exam)
            .WithMany()
            .HasForeignKey(e => e.ExamId)
            .OnDelete(DeleteBehavior.Cascade);
       

        base.OnModelCreating(modelBuilder);
    }

    protected override void ConfigureConventions(ModelConfigurationBuilder configurationBuilder)
    {
        // SQLite has no native DateTimeOffset type. Storing it as a binary long lets queries
        // compare and order these columns in the database.
        configurationBuilder.Properties<DateTimeOffset>().HaveConversion<DateTimeOffsetToBinaryConverter>();
        configurationBuilder.Properties<DateTimeOffset?>().HaveConversion<DateTimeOffsetToBinaryConverter>();

        base.ConfigureConventions(configurationBuilder);
    }

    protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
    {
        // Options supplied from outside, such as in tests, take precedence, and the device path
        // below is skipped.
        if (!optionsBuilder.IsConfigured)
        {

            // we never know [Android/iOS].. what is the app data directory, so we let platform code provide its settings path
            var appDataDirectory = bitDeviceCoordinator.GetAppDataDirectory();

            string folderPath = "SampleUser";
            string folder = Path.Combine(appDataDirectory, folderPath);
            // SQLite does not create missing folders. The call does nothing if the folder already
            // exists.
            Directory.CreateDirectory(folder);
            // Create the full path for the .sqlite3 file
            string sqlitePath = Path.Combine(folder, "ExamAppDb_v1.sqlite3");

            optionsBuilder.UseSqlite($"Data Source={sqlitePath}");

            base.OnConfiguring(optionsBuilder);
        }
    }
}
