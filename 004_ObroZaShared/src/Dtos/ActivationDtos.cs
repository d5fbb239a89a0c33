using System;


namespace ObroZa.Shared.Dtos;


/// <summary>
/// ContentID is nullable, while ActivationId always takes part in the filter.
/// </summary>
public class EqualityfilterforActivation
{
    public int ActivationId { get; set; }
    public int? ContentID { get; set; }
}

public class ActivationListDto
{
    public EqualityfilterforActivation EqualityFilter { get; set; }
}

public class ActivationRetrive
{
    public long EntityId { get; set; }
    public string Log { get; set; }
}

public class SerialKeyDetailsResponse
{
    public int TenantId { get; set; }
    public string Publisher { get; set; }
}


/// <summary>
/// Closed set of device kinds compared by ordinal, case-sensitive text, so "ios" never equals iOS.
/// </summary>
public readonly struct AllowedDevicesDto : IEquatable<AllowedDevicesDto>
    {
        private readonly string allowedDevices;

        /// <summary>
        /// The private constructor rejects null and empty text, so only Create and the named values
        /// produce instances.
        /// </summary>
        private AllowedDevicesDto(string allowedDevices)
        {
            if (allowedDevices == null) throw new ArgumentNullException(nameof(allowedDevices));
            if (allowedDevices.Length == 0) throw new ArgumentException(nameof(allowedDevices));
            this.allowedDevices = allowedDevices;
        }

        /// <summary>
        /// Create accepts any non-empty text, so values outside the named set are possible and
        /// compare by their exact text.
        /// </summary>
        public static AllowedDevicesDto Create(string allowedDevices) => new AllowedDevicesDto(allowedDevices);

        /// <summary>
        /// A default struct holds null text and equals only another default value.
        /// </summary>
        public bool Equals(AllowedDevicesDto other) => this.Equals(other.allowedDevices);
        internal bool Equals(string other) => string.Equals(this.allowedDevices, other, StringComparison.Ordinal);
        public override bool Equals(object obj) => obj is AllowedDevicesDto && Equals((AllowedDevicesDto)obj);
        public override int GetHashCode()
        {
            // Guards the default struct, whose text is null, so it hashes to zero instead of
            // throwing.
            if (this.allowedDevices == null) return 0;
            return this.allowedDevices.GetHashCode(StringComparison.Ordinal);
        }
        /// <summary>
        /// A default value prints as an empty string rather than null.
        /// </summary>
        public override string ToString() => this.allowedDevices ?? string.Empty;

        public static bool operator ==(AllowedDevicesDto left, AllowedDevicesDto right)
        {
            return left.Equals(right);
        }

        public static bool operator !=(AllowedDevicesDto left, AllowedDevicesDto right)
        {
            return !left.Equals(right);
        }
        /// <summary>
        /// App deve trovare il contenuto autorizzare per tutti i dispositivi
        /// </summary>
        public static AllowedDevicesDto All { get; } = new AllowedDevicesDto("All");
        /// <summary>
        /// App deve trovare il contenuto autorizzare per i dispositivi Android
        /// </summary>
        public static AllowedDevicesDto Android { get; } = new AllowedDevicesDto("Android");
        /// <summary>
        /// App deve trovare il contenuto autorizzare per i dispositivi Ios
        /// </summary>
        public static AllowedDevicesDto iOS { get; } = new AllowedDevicesDto("iOS");
        /// <summary>
        /// App deve trovare il contenuto autorizzare per i dispositivi Mac
        /// </summary>
        public static AllowedDevicesDto Mac { get; } = new AllowedDevicesDto("Mac");
        /// <summary>
        /// App deve trovare il contenuto autorizzare per i dispositivi Windows
        /// </summary>
        public static AllowedDevicesDto Windows { get; } = new AllowedDevicesDto("Windows");
        /// <summary>
        /// App deve trovare il contenuto autorizzare per i dispositivi Laptop
        /// </summary>
        public static AllowedDevicesDto WindowsLaptop { get; } = new AllowedDevicesDto("WindowsLaptop");
        /// <summary>
        /// App deve trovare il contenuto autorizzare per il browser
        /// </summary>
        public static AllowedDevicesDto Browser { get; } = new AllowedDevicesDto("Browser");
        /// <summary>
        /// App deve trovare il contenuto autorizzare dispositivo non preciso
        /// </summary>
        public static AllowedDevicesDto Unknown { get; } = new AllowedDevicesDto("Unknown");
    }
