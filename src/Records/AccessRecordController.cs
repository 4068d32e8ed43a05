/*
 * Gives read-only HTTP access to access records: fetch by id and a paged list. No create, update
 * or delete routes exist here, so records reach the store some other way.
 */
using Zalvotia.Ics.AccessControl.Records.Dtos;
using Volo.Abp;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;
using Volo.Abp.Domain.Entities;
using Volo.Abp.Domain.Repositories;
using Microsoft.AspNetCore.Mvc;
using System;
using System.Threading.Tasks;
using Volo.Abp.Content;

namespace Zalvotia.Ics.AccessControl.Records
{
    [RemoteService(Name = "AccessControlAccessRecord")]
    [Route("/api/ics/access-control/records/record")]
    public class AccessRecordController : AccessControlController, IAccessRecordAppService
    {
        private readonly IAccessRecordAppService _service;

        public AccessRecordController(IAccessRecordAppService service)
        {
            _service = service;
        }
        /// <summary>
        /// Lookup by id is forwarded, and the service decides the outcome for an unknown id.
        /// </summary>
        [HttpGet]
        [Route("{id}")]
        public virtual Task<AccessRecordDto> GetAsync(Guid id)
        {
            return _service.GetAsync(id);
        }

        /// <summary>
        /// Filter, paging and sorting values bind from the query string into the record-specific
        /// request DTO.
        /// </summary>
        [HttpGet]
        [Route("")]
        public virtual Task<PagedResultDto<AccessRecordDto>> GetListAsync(AccessRecordPagedAndSortedResultRequestDto input)
        {
            return _service.GetListAsync(input);
        }
    }
}
