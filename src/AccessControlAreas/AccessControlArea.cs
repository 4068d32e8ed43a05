/*
 * Named area that other entities point to through AreaId.
 */
namespace Zalvotia.Ics.AccessControl.AccessControlAreas;

public class AccessControlArea : Entity<Guid>
{
    public string Name { get; set; }
}
