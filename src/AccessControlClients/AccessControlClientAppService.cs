/*
 * CRUD for clients; paged lists can be narrowed to one area, while GetAllListAsync returns every
 * client unpaged and without the area filter.
 */
using Zalvotia.Ics.AccessControl.AccessControlClients.Dtos;

namespace Zalvotia.Ics.AccessControl.AccessControlClients;

public class AccessControlClientAppService(IRepository<AccessControlClient, Guid> repository)
    : CrudAppService<AccessControlClient, AccessControlClientDto, Guid, AccessControlClientPagedAndSortedResultRequestDto, CreateUpdateAccessControlClientDto>(repository),
        IAccessControlClientAppService
{
    public async Task<List<AccessControlClientDto>> GetAllListAsync() => (await Repository.GetListAsync()).Adapt<List<AccessControlClientDto>>();

    /// <summary>
    /// Runs the base query first, then adds the area condition only when AreaId has a value.
    /// </summary>
    protected override async Task<IQueryable<AccessControlClient>> CreateFilteredQueryAsync(AccessControlClientPagedAndSortedResultRequestDto input) =>
        (await base.CreateFilteredQueryAsync(input)).WhereIf(input.AreaId.HasValue, x => x.AreaId == input.AreaId);
}
