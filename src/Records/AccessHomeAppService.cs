/*
 * Home-page queries for one area: counts of current people or vehicles taken from current records,
 * and the newest person or vehicle records, each list capped by MaxResultCount.
 */
using Zalvotia.Ics.AccessControl.Face.Records.Dtos;
using Zalvotia.Ics.AccessControl.Records.Dtos;

namespace Zalvotia.Ics.AccessControl.Records;

public class AccessHomeAppService(
    IRepository<AccessCurrentRecord, Guid> currentRecordRepository,
    IRepository<AccessRecord, Guid> recordRepository,
    IRepository<AccessPersonRecord, Guid> personRecordRepository) : ApplicationService, IAccessHomeAppService
{
    public Task<AccessHomePersonNumberDto> GetCountAsync(Guid areaId) => CountAsync(areaId, false);

    public Task<AccessHomePersonNumberDto> GetVehicleCountAsync(Guid areaId) => CountAsync(areaId, true);

    /// <summary>
    /// Filters to the area, sorts newest first, then takes MaxResultCount rows; with the default of
    /// 10 and 25 matching records, the 10 latest come back.
    /// </summary>
    public async Task<ListResultDto<FaceRecordDto>> GetRecordListAsync(AccessHomeRecordRequestDto input) => new()
    {
        Items = (await personRecordRepository.GetQueryableAsync()).Where(x => x.AreaId == input.AreaId)
            .OrderByDescending(x => x.RecordTime).Take(input.MaxResultCount).ToList().Adapt<List<FaceRecordDto>>()
    };

    public async Task<ListResultDto<AccessRecordDto>> GetVehicleRecordListAsync(AccessHomeRecordRequestDto input) => new()
    {
        Items = (await recordRepository.GetQueryableAsync()).Where(x => x.AreaId == input.AreaId)
            .OrderByDescending(x => x.RecordTime).Take(input.MaxResultCount).ToList().Adapt<List<AccessRecordDto>>()
    };

    /// <summary>
    /// Counts the rows of the area whose IsVehicle matches; for example, two people and one vehicle
    /// in an area give 2 and 1.
    /// </summary>
    private async Task<AccessHomePersonNumberDto> CountAsync(Guid areaId, bool isVehicle) => new()
    {
        Number = (await currentRecordRepository.GetQueryableAsync()).Count(x => x.AreaId == areaId && x.IsVehicle == isVehicle)
    };
}
