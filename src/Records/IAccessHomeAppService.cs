/*
 * Home-page contract: person and vehicle counts for one area and that area's newest person and
 * vehicle records, limited by MaxResultCount.
 */
using Zalvotia.Ics.AccessControl.Face.Records.Dtos;
using Zalvotia.Ics.AccessControl.Records.Dtos;

namespace Zalvotia.Ics.AccessControl.Records;

public interface IAccessHomeAppService : IApplicationService
{
    Task<AccessHomePersonNumberDto> GetCountAsync(Guid areaId);
    Task<AccessHomePersonNumberDto> GetVehicleCountAsync(Guid areaId);
    Task<ListResultDto<FaceRecordDto>> GetRecordListAsync(AccessHomeRecordRequestDto input);
    Task<ListResultDto<AccessRecordDto>> GetVehicleRecordListAsync(AccessHomeRecordRequestDto input);
}
