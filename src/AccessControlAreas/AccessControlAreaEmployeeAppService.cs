/*
 * Manages area-to-employee links: reads and paging come from the read-only base, create inserts
 * one link, and delete removes links by their area and employee pair rather than by id.
 */
using Zalvotia.Ics.AccessControl.AccessControlAreas.Dtos;

namespace Zalvotia.Ics.AccessControl.AccessControlAreas;

public class AccessControlAreaEmployeeAppService(IRepository<AccessControlAreaEmployee, Guid> repository)
    : ReadOnlyAppService<AccessControlAreaEmployee, AccessControlAreaEmployeeDto, Guid, AccessControlAreaEmployeePagedAndSortedResultRequestDto>(repository),
        IAccessControlAreaEmployeeAppService
{
    public async Task<AccessControlAreaEmployeeDto> CreateAsync(CreateUpdateAccessControlAreaEmployeeDto input) =>
        (await Repository.InsertAsync(input.Adapt<AccessControlAreaEmployee>())).Adapt<AccessControlAreaEmployeeDto>();

    /// <summary>
    /// Removes every row matching the pair, so duplicate links go together; when nothing matches,
    /// nothing is deleted.
    /// </summary>
    public Task DeleteAsync(CreateUpdateAccessControlAreaEmployeeDto input) =>
        Repository.DeleteAsync(x => x.AreaId == input.AreaId && x.EmployeeId == input.EmployeeId);

    protected override async Task<IQueryable<AccessControlAreaEmployee>> CreateFilteredQueryAsync(AccessControlAreaEmployeePagedAndSortedResultRequestDto input) =>
        (await base.CreateFilteredQueryAsync(input)).WhereIf(input.AreaId.HasValue, x => x.AreaId == input.AreaId);
}
