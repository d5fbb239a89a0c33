/*
 * Declares Mapperly-generated Patch methods that copy properties between user DTO types onto an
 * existing destination object instead of creating one.
 */
using Riok.Mapperly.Abstractions;
using ObroZa.Shared.Dtos.Identity;

namespace ObroZa.Shared;

[Mapper]
public static partial class Mapper
{
    public static partial void Patch(this UserDto source, UserDto destination);
    public static partial void Patch(this EditUserDto source, UserDto destination);
    public static partial void Patch(this UserDto source, EditUserDto destination);
}
