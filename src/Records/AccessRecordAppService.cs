/*
 * Read-only paging over vehicle records, narrowed to one area when AreaId is given; the total
 * count is taken after this filter.
 */
using Zalvotia.Ics.AccessControl.Records.Dtos;

namespace Zalvotia.Ics.AccessControl.Records;

public class AccessRecordAppService(IRepository<AccessRecord, Guid> repository)
    : ReadOnlyAppService<AccessRecord, AccessRecordDto, Guid, AccessRecordPagedAndSortedResultRequestDto>(repository),
        IAccessRecordAppService
{
    protected override async Task<IQueryable<AccessRecord>> CreateFilteredQueryAsync(AccessRecordPagedAndSortedResultRequestDto input) =>
        (await base.CreateFilteredQueryAsync(input)).WhereIf(input.AreaId.HasValue, x => x.AreaId == input.AreaId);
}
