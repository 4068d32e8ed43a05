/*
 * Transfer objects for current records, vehicle records, home counts and queries, and the person
 * record report, which Mapster fills from same-named entity fields.
 */
namespace Zalvotia.Ics.AccessControl.Records.Dtos;

public class AccessCurrentRecordDto : EntityDto<Guid>
{
    public Guid AreaId { get; set; }
    public string Name { get; set; }
    public bool IsVehicle { get; set; }
}

/// <summary>
/// Same fields as the plain DTO; it is the item type of the unpaged current record list.
/// </summary>
public class AccessCurrentRecordAllDto : AccessCurrentRecordDto;

public class CreateUpdateAccessCurrentRecordDto
{
    public Guid AreaId { get; set; }
    public string Name { get; set; }
    public bool IsVehicle { get; set; }
}

public class AccessRecordDto : EntityDto<Guid>
{
    public Guid AreaId { get; set; }
    public string PlateNo { get; set; }
    public AccessControlDirectionEnum Direction { get; set; }
    public DateTime RecordTime { get; set; }
}

public class AccessRecordPagedAndSortedResultRequestDto : PagedAndSortedResultRequestDto
{
    public Guid? AreaId { get; set; }
}

public class AccessHomePersonNumberDto
{
    public int Number { get; set; }
}

public class AccessHomeRecordRequestDto
{
    public Guid AreaId { get; set; }
    /// <summary>
    /// Caps the home record lists; when left unset, they return the 10 newest.
    /// </summary>
    public int MaxResultCount { get; set; } = 10;
}

public class AccessPersonRecordDto
{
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

/// <summary>
/// Optional inclusive time bounds for the person report; a missing bound drops that side of the
/// filter.
/// </summary>
public class AccessPersonRecordExportExcelDto
{
    public DateTime? StartTime { get; set; }
    public DateTime? EndTime { get; set; }
}
