/*
 * Standard create, read, update, delete and paging for areas, plus GetAllListAsync, which loads
 * every area unpaged and maps them with Mapster.
 */
using Zalvotia.Ics.AccessControl.AccessControlAreas.Dtos;

namespace Zalvotia.Ics.AccessControl.AccessControlAreas;

public class AccessControlAreaAppService(IRepository<AccessControlArea, Guid> repository)
    : CrudAppService<AccessControlArea, AccessControlAreaDto, Guid, PagedAndSortedResultRequestDto, CreateUpdateAccessControlAreaDto>(repository),
        IAccessControlAreaAppService
{
    public async Task<List<AccessControlAreaDto>> GetAllListAsync() => (await Repository.GetListAsync()).Adapt<List<AccessControlAreaDto>>();
}
