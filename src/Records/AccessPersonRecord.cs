/*
 * Stored person record whose employee, department, area and client details are kept as text; it
 * feeds the home record list and the time-range report.
 */
namespace Zalvotia.Ics.AccessControl.Records;

public class AccessPersonRecord : Entity<Guid>
{
    public Guid AreaId { get; set; }
    public DateTime RecordTime { get; set; }
    public string EmployeeCode { get; set; }
    public string EmployeeName { get; set; }
    public string DepartmentName { get; set; }
    public string TypeName { get; set; }
    public string AreaName { get; set; }
    public AccessControlDirectionEnum Direction { get; set; }
    public string DeviceNo { get; set; }
    public string ClientName { get; set; }
}
