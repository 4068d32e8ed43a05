/*
 * Publishes create, read, update, delete and paged listing of face clients over HTTP. Each action
 * returns the injected service's task directly without awaiting it, so results and exceptions pass
 * through unchanged. Unlike the client controller, it has no unpaged list route.
 */
using Zalvotia.Ics.AccessControl.AccessControlClients.Dtos;
using Volo.Abp;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;
using Volo.Abp.Domain.Entities;
using Volo.Abp.Domain.Repositories;
using Microsoft.AspNetCore.Mvc;
using System;
using System.Threading.Tasks;
using Volo.Abp.Content;

namespace Zalvotia.Ics.AccessControl.AccessControlClients
{
    [RemoteService(Name = "AccessControlAccessControlFaceClient")]
    [Route("/api/ics/access-control/clients/face-client")]
    public class AccessControlFaceClientController : AccessControlController, IAccessControlFaceClientAppService
    {
        /// <summary>
        /// The injected service must be a separate implementation of the interface this controller
        /// also implements.
        /// </summary>
        private readonly IAccessControlFaceClientAppService _service;

        public AccessControlFaceClientController(IAccessControlFaceClientAppService service)
        {
            _service = service;
        }
        [HttpPost]
        [Route("")]
        public virtual Task<AccessControlFaceClientDto> CreateAsync(CreateUpdateAccessControlFaceClientDto input)
        {
            return _service.CreateAsync(input);
        }

        /// <summary>
        /// The route id and the body are forwarded together, and handling of unknown ids is left to
        /// the service.
        /// </summary>
        [HttpPut]
        [Route("{id}")]
        public virtual Task<AccessControlFaceClientDto> UpdateAsync(Guid id, CreateUpdateAccessControlFaceClientDto input)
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
        public virtual Task<AccessControlFaceClientDto> GetAsync(Guid id)
        {
            return _service.GetAsync(id);
        }

        /// <summary>
        /// The paged request type is shared with the client controller, so changing that DTO
        /// changes the query contract of both list endpoints.
        /// </summary>
        [HttpGet]
        [Route("")]
        public virtual Task<PagedResultDto<AccessControlFaceClientDto>> GetListAsync(AccessControlClientPagedAndSortedResultRequestDto input)
        {
            return _service.GetListAsync(input);
        }
    }
}
