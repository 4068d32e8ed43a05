/*
 * Contract for the person record report over an optional time range.
 */
using Zalvotia.Ics.AccessControl.Records.Dtos;

namespace Zalvotia.Ics.AccessControl.Records;

public interface IAccessPersonRecordAppService : IApplicationService
{
    Task<List<AccessPersonRecordDto>> GetReportListAsync(AccessPersonRecordExportExcelDto input);
}
