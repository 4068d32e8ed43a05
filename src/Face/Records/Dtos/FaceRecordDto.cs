/*
 * Home-page view of a person record; Mapster copies these same-named fields from
 * AccessPersonRecord.
 */
namespace Zalvotia.Ics.AccessControl.Face.Records.Dtos;

public class FaceRecordDto : EntityDto<Guid>
{
    public DateTime RecordTime { get; set; }
    public string EmployeeName { get; set; }
    public string AreaName { get; set; }
    public AccessControlDirectionEnum Direction { get; set; }
}
