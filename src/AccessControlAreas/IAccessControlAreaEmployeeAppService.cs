/*
 * Read-only link contract extended with create, and with a delete that takes the area and employee
 * pair instead of an id.
 */
using Zalvotia.Ics.AccessControl.AccessControlAreas.Dtos;

namespace Zalvotia.Ics.AccessControl.AccessControlAreas;

public interface IAccessControlAreaEmployeeAppService : IReadOnlyAppService<AccessControlAreaEmployeeDto, Guid, AccessControlAreaEmployeePagedAndSortedResultRequestDto>
{
    Task<AccessControlAreaEmployeeDto> CreateAsync(CreateUpdateAccessControlAreaEmployeeDto input);
    Task DeleteAsync(CreateUpdateAccessControlAreaEmployeeDto input);
}
