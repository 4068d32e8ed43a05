/*
 * Direction values: Out is 1 and In is 2, so 0 matches neither.
 */
namespace Zalvotia.Ics.AccessControl.Enum;

public enum AccessControlDirectionEnum
{
    Out = 1,
    In = 2
}
