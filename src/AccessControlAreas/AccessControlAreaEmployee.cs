/*
 * Link row pairing one area with one employee by id.
 */
namespace Zalvotia.Ics.AccessControl.AccessControlAreas;

public class AccessControlAreaEmployee : Entity<Guid>
{
    public Guid AreaId { get; set; }
    public Guid EmployeeId { get; set; }
}
