/*
 * Builds the person record report for an optional time range, oldest first.
 */
using Zalvotia.Ics.AccessControl.Records.Dtos;

namespace Zalvotia.Ics.AccessControl.Records;

public class AccessPersonRecordAppService(IRepository<AccessPersonRecord, Guid> repository) : ApplicationService, IAccessPersonRecordAppService
{
    /// <summary>
    /// Each bound applies only when it is set and includes its edge, so a record exactly at
    /// StartTime is kept; with no bounds, every record is returned.
    /// </summary>
    public async Task<List<AccessPersonRecordDto>> GetReportListAsync(AccessPersonRecordExportExcelDto input) =>
        (await repository.GetQueryableAsync())
            .WhereIf(input.StartTime.HasValue, x => x.RecordTime >= input.StartTime)
            .WhereIf(input.EndTime.HasValue, x => x.RecordTime <= input.EndTime)
            .OrderBy(x => x.RecordTime).ToList().Adapt<List<AccessPersonRecordDto>>();
}
