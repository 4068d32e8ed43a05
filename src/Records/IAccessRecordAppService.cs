/*
 * Read-only contract for vehicle records with area-filtered paging.
 */
using Zalvotia.Ics.AccessControl.Records.Dtos;

namespace Zalvotia.Ics.AccessControl.Records;

public interface IAccessRecordAppService : IReadOnlyAppService<AccessRecordDto, Guid, AccessRecordPagedAndSortedResultRequestDto>;
