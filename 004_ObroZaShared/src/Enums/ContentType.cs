/*
 * Names four content kinds, numbered implicitly from 0 to 3.
 */
namespace ObroZa.Shared.Enums;

public enum ContentType
{
    Video, Course, Story, Demo
}
