/*
 * Exposes access-control areas over HTTP under the areas/area prefix. Each action maps one verb
 * and route to the matching method of the injected area application service and returns that
 * service's task unchanged, adding no logic of its own. Because the controller also implements the
 * service interface, its action signatures must stay in step with it.
 */
using Zalvotia.Ics.AccessControl.AccessControlAreas.Dtos;
using Microsoft.AspNetCore.Mvc;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Volo.Abp;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;

namespace Zalvotia.Ics.AccessControl.AccessControlAreas
{
    [Route("/api/ics/access-control/areas/area")]
    [RemoteService(Name = "AccessControlAccessControlArea")]
    public class AccessControlAreaController :
        AccessControlController,
        IAccessControlAreaAppService
    {

        /// <summary>
        /// Every action delegates to this service, and the controller holds no other state.
        /// </summary>
        private readonly IAccessControlAreaAppService _service;

        public AccessControlAreaController(IAccessControlAreaAppService service)
        {
            _service = service;
        }


        /// <summary>
        /// ASP.NET Core routing prefers the literal list segment over the {id} template, so GET
        /// .../list reaches this action rather than GetAsync; unlike GetListAsync, it takes no
        /// paging input.
        /// </summary>
        [HttpGet]
        [Route("list")]
        public virtual Task<List<AccessControlAreaDto>> GetAllListAsync()
        {
            return _service.GetAllListAsync();
        }

        [HttpPost]
        [Route("")]
        public virtual Task<AccessControlAreaDto> CreateAsync(CreateUpdateAccessControlAreaDto input)
        {
            return _service.CreateAsync(input);
        }

        [HttpPut]
        [Route("{id}")]
        public virtual Task<AccessControlAreaDto> UpdateAsync(Guid id, CreateUpdateAccessControlAreaDto input)
        {
            return _service.UpdateAsync(id, input);
        }

        [HttpDelete]
        [Route("{id}")]
        public virtual Task DeleteAsync(Guid id)
        {
            return _service.DeleteAsync(id);
        }

        [HttpGet]
        [Route("{id}")]
        public virtual Task<AccessControlAreaDto> GetAsync(Guid id)
        {
            return _service.GetAsync(id);
        }

        [HttpGet]
        [Route("")]
        public virtual Task<PagedResultDto<AccessControlAreaDto>> GetListAsync(PagedAndSortedResultRequestDto input)
        {
            return _service.GetListAsync(input);
        }
    }
}
