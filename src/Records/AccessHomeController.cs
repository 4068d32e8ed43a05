/*
 * Serves four read-only GET queries for a home view: a person count, face records, a vehicle count
 * and vehicle access records. Each query is forwarded to the injected service. These actions are
 * not virtual, unlike those in the other controllers.
 */
using Zalvotia.Ics.AccessControl.Records.Dtos;
using Microsoft.AspNetCore.Mvc;
using System;
using System.Threading.Tasks;
using Volo.Abp;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Content;

namespace Zalvotia.Ics.AccessControl.Records
{
    [RemoteService(Name = "AccessControlAccessHome")]
    [Route("/api/ics/access-control/records/home")]
    public class AccessHomeController : AccessControlController, IAccessHomeAppService
    {
        private readonly IAccessHomeAppService _service;

        public AccessHomeController(IAccessHomeAppService service)
        {
            _service = service;
        }
        /// <summary>
        /// areaId is a query-string value, and the count is computed entirely by the service.
        /// </summary>
        [HttpGet]
        [Route("count")]
        public Task<AccessHomePersonNumberDto> GetCountAsync(Guid areaId)
        {
            return _service.GetCountAsync(areaId);
        }
        /// <summary>
        /// Results use the face module's record DTO, so changes to that type alter this response.
        /// </summary>
        [HttpGet]
        [Route("record")]
        public Task<ListResultDto<Face.Records.Dtos.FaceRecordDto>> GetRecordListAsync(AccessHomeRecordRequestDto input)
        {
            return _service.GetRecordListAsync(input);
        }
        /// <summary>
        /// The route spelling "vehicel-count" differs from the method name, and callers must use it
        /// exactly.
        /// </summary>
        [HttpGet]
        [Route("vehicel-count")]
        public Task<AccessHomePersonNumberDto> GetVehicleCountAsync(Guid areaId)
        {
            return _service.GetVehicleCountAsync(areaId);
        }
        /// <summary>
        /// Vehicle records come back as AccessRecordDto, the same type the record controller
        /// returns.
        /// </summary>
        [HttpGet]
        [Route("vehicle-record")]
        public Task<ListResultDto<AccessRecordDto>> GetVehicleRecordListAsync(AccessHomeRecordRequestDto input)
        {
            return _service.GetVehicleRecordListAsync(input);
        }
    }
}
