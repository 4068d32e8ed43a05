/*
 * Vehicle record: plate number, direction and time in an area.
 */
namespace Zalvotia.Ics.AccessControl.Records;

public class AccessRecord : Entity<Guid>
{
    public Guid AreaId { get; set; }
    public string PlateNo { get; set; }
    public AccessControlDirectionEnum Direction { get; set; }
    public DateTime RecordTime { get; set; }
}
