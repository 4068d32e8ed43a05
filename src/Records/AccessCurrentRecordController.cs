/*
 * Routes current access record endpoints to an injected service that implements the same
 * interface, adding only HTTP routing. The unpaged list returns a different DTO type from the
 * single-record and paged endpoints, so the two shapes can change independently.
 */
using Zalvotia.Ics.AccessControl.Records.Dtos;
using Volo.Abp;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;
using Volo.Abp.Domain.Entities;
using Volo.Abp.Domain.Repositories;
using Microsoft.AspNetCore.Mvc;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Volo.Abp.Content;

namespace Zalvotia.Ics.AccessControl.Records
{
    [RemoteService(Name = "AccessControlAccessCurrentRecord")]
    [Route("/api/ics/access-control/records/current-record")]
    public class AccessCurrentRecordController : AccessControlController, IAccessCurrentRecordAppService
    {
        private readonly IAccessCurrentRecordAppService _service;

        public AccessCurrentRecordController(IAccessCurrentRecordAppService service)
        {
            _service = service;
        }
        /// <summary>
        /// The literal "list" segment wins over "{id}", and this route returns
        /// AccessCurrentRecordAllDto rather than AccessCurrentRecordDto.
        /// </summary>
        [HttpGet]
        [Route("list")]
        public virtual Task<List<AccessCurrentRecordAllDto>> GetAllListAsync()
        {
            return _service.GetAllListAsync();
        }
        [HttpPost]
        [Route("")]
        public virtual Task<AccessCurrentRecordDto> CreateAsync(CreateUpdateAccessCurrentRecordDto input)
        {
            return _service.CreateAsync(input);
        }

        [HttpPut]
        [Route("{id}")]
        public virtual Task<AccessCurrentRecordDto> UpdateAsync(Guid id, CreateUpdateAccessCurrentRecordDto input)
        {
            return _service.UpdateAsync(id, input);
        }

        /// <summary>
        /// The response carries no body.
        /// </summary>
        [HttpDelete]
        [Route("{id}")]
        public virtual Task DeleteAsync(Guid id)
        {
            return _service.DeleteAsync(id);
        }

        [HttpGet]
        [Route("{id}")]
        public virtual Task<AccessCurrentRecordDto> GetAsync(Guid id)
        {
            return _service.GetAsync(id);
        }

        /// <summary>
        /// The plain ABP paged request binds only skip count, max result count and sorting, so this
        /// list offers no filter fields.
        /// </summary>
        [HttpGet]
        [Route("")]
        public virtual Task<PagedResultDto<AccessCurrentRecordDto>> GetListAsync(PagedAndSortedResultRequestDto input)
        {
            return _service.GetListAsync(input);
        }
    }
}
