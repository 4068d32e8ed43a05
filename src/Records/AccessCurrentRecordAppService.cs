/*
 * CRUD for current records, plus GetAllListAsync, which returns every row unpaged as the All
 * variant of the DTO.
 */
using Zalvotia.Ics.AccessControl.Records.Dtos;

namespace Zalvotia.Ics.AccessControl.Records;

public class AccessCurrentRecordAppService(IRepository<AccessCurrentRecord, Guid> repository)
    : CrudAppService<AccessCurrentRecord, AccessCurrentRecordDto, Guid, PagedAndSortedResultRequestDto, CreateUpdateAccessCurrentRecordDto>(repository),
        IAccessCurrentRecordAppService
{
    public async Task<List<AccessCurrentRecordAllDto>> GetAllListAsync() => (await Repository.GetListAsync()).Adapt<List<AccessCurrentRecordAllDto>>();
}
