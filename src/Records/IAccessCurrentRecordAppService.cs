/*
 * Current record CRUD contract plus an unpaged list of all rows.
 */
using Zalvotia.Ics.AccessControl.Records.Dtos;

namespace Zalvotia.Ics.AccessControl.Records;

public interface IAccessCurrentRecordAppService : ICrudAppService<AccessCurrentRecordDto, Guid, PagedAndSortedResultRequestDto, CreateUpdateAccessCurrentRecordDto>
{
    Task<List<AccessCurrentRecordAllDto>> GetAllListAsync();
}
