/*
 * Transfer objects for areas and area-employee links; the paged request adds an optional AreaId
 * filter.
 */
namespace Zalvotia.Ics.AccessControl.AccessControlAreas.Dtos;

public class AccessControlAreaDto : EntityDto<Guid>
{
    public string Name { get; set; }
}

public class CreateUpdateAccessControlAreaDto
{
    public string Name { get; set; }
}

public class AccessControlAreaEmployeeDto : EntityDto<Guid>
{
    public Guid AreaId { get; set; }
    public Guid EmployeeId { get; set; }
}

public class CreateUpdateAccessControlAreaEmployeeDto
{
    public Guid AreaId { get; set; }
    public Guid EmployeeId { get; set; }
}

public class AccessControlAreaEmployeePagedAndSortedResultRequestDto : PagedAndSortedResultRequestDto
{
    /// <summary>
    /// Null leaves the list unfiltered; a value keeps only the links of that area.
    /// </summary>
    public Guid? AreaId { get; set; }
}
