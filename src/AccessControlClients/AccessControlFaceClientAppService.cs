/*
 * CRUD for face clients, sharing the client request type so that paged lists can be filtered by
 * AreaId.
 */
using Zalvotia.Ics.AccessControl.AccessControlClients.Dtos;

namespace Zalvotia.Ics.AccessControl.AccessControlClients;

public class AccessControlFaceClientAppService(IRepository<AccessControlFaceClient, Guid> repository)
    : CrudAppService<AccessControlFaceClient, AccessControlFaceClientDto, Guid, AccessControlClientPagedAndSortedResultRequestDto, CreateUpdateAccessControlFaceClientDto>(repository),
        IAccessControlFaceClientAppService
{
    /// <summary>
    /// Without AreaId, the base query is returned unchanged and lists all face clients.
    /// </summary>
    protected override async Task<IQueryable<AccessControlFaceClient>> CreateFilteredQueryAsync(AccessControlClientPagedAndSortedResultRequestDto input) =>
        (await base.CreateFilteredQueryAsync(input)).WhereIf(input.AreaId.HasValue, x => x.AreaId == input.AreaId);
}
