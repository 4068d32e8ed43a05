/*
 * Client service contract: standard CRUD with area-filtered paging, plus an unpaged list of all
 * clients.
 */
using Zalvotia.Ics.AccessControl.AccessControlClients.Dtos;

namespace Zalvotia.Ics.AccessControl.AccessControlClients;

public interface IAccessControlClientAppService : ICrudAppService<AccessControlClientDto, Guid, AccessControlClientPagedAndSortedResultRequestDto, CreateUpdateAccessControlClientDto>
{
    Task<List<AccessControlClientDto>> GetAllListAsync();
}
