/*
 * Row counted on the home page, split into people and vehicles by IsVehicle.
 */
namespace Zalvotia.Ics.AccessControl.Records;

public class AccessCurrentRecord : Entity<Guid>
{
    public Guid AreaId { get; set; }
    public string Name { get; set; }
    public bool IsVehicle { get; set; }
}
