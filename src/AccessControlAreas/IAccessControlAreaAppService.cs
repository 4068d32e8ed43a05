/*
 * Area CRUD contract plus an unpaged list of all areas.
 */
using Zalvotia.Ics.AccessControl.AccessControlAreas.Dtos;

namespace Zalvotia.Ics.AccessControl.AccessControlAreas;

public interface IAccessControlAreaAppService : ICrudAppService<AccessControlAreaDto, Guid, PagedAndSortedResultRequestDto, CreateUpdateAccessControlAreaDto>
{
    Task<List<AccessControlAreaDto>> GetAllListAsync();
}
