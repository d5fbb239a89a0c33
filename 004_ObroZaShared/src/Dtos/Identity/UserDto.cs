namespace ObroZa.Shared.Dtos.Identity;

public class UserDto
{
    public int UserId { get; set; }
    public string? Username { get; set; }
    public string? DisplayName { get; set; }
    public string? Email { get; set; }
    public string? MobilePhoneNumber { get; set; }
    public int? TenantId { get; set; }
    /// <summary>
    /// Nullable flags: an absent value stays null, which is not the same as false.
    /// </summary>
    public bool? EmailVerified { get; set; }
    public bool? MobilePhoneVerified { get; set; }
    public string? Permission { get; set; }
    public string? UserImage { get; set; }
}

public class EditUserDto
{
    public string? DisplayName { get; set; }
}
