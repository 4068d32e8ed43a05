/*
 * Exposes area-employee links over HTTP under the areas/employee prefix, forwarding each call
 * unchanged to the injected employee application service. Creation and deletion both take the same
 * create/update DTO, so a link is removed by its contents rather than by id, while reads go by id
 * or by a paged request.
 */
using Zalvotia.Ics.AccessControl.AccessControlAreas.Dtos;
using Microsoft.AspNetCore.Mvc;
using System;
using System.Threading.Tasks;
using Volo.Abp;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;

namespace Zalvotia.Ics.AccessControl.AccessControlAreas
{
    [Route("/api/ics/access-control/areas/employee")]
    [RemoteService(Name = "AccessControlAccessControlAreaEmployee")]
    public class AccessControlAreaEmployeeController :
        AccessControlController,
        IAccessControlAreaEmployeeAppService
    {
        private readonly IAccessControlAreaEmployeeAppService _service;

        public AccessControlAreaEmployeeController(IAccessControlAreaEmployeeAppService service)
        {
            _service = service;
        }

        [HttpPost]
        [Route("")]
        public virtual Task<AccessControlAreaEmployeeDto> CreateAsync(CreateUpdateAccessControlAreaEmployeeDto input)
        {
            return _service.CreateAsync(input);
        }

        /// <summary>
        /// This action shares the empty route with the POST action, so only the HTTP verb separates
        /// delete from create, and the link to remove comes from the input DTO.
        /// </summary>
        [HttpDelete]
        [Route("")]
        public virtual Task DeleteAsync(CreateUpdateAccessControlAreaEmployeeDto input)
        {
            return _service.DeleteAsync(input);
        }

        [HttpGet]
        [Route("{id}")]
        public virtual Task<AccessControlAreaEmployeeDto> GetAsync(Guid id)
        {
            return _service.GetAsync(id);
        }

        [HttpGet]
        [Route("")]
        public virtual Task<PagedResultDto<AccessControlAreaEmployeeDto>> GetListAsync(AccessControlAreaEmployeePagedAndSortedResultRequestDto input)
        {
            return _service.GetListAsync(input);
        }
    }
}
