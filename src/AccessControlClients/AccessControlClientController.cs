/*
 * Exposes access control clients over HTTP under one route prefix, handing each action unchanged
 * to an injected application service that implements the same interface. The controller adds only
 * routes and HTTP verbs, so validation, persistence and mapping happen in the service, and
 * behaviour changes belong there.
 */
using Zalvotia.Ics.AccessControl.AccessControlClients.Dtos;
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

namespace Zalvotia.Ics.AccessControl.AccessControlClients
{
    [RemoteService(Name = "AccessControlAccessControlClient")]
    [Route("/api/ics/access-control/clients/client")]
    public class AccessControlClientController : AccessControlController, IAccessControlClientAppService
    {
        /// <summary>
        /// The controller implements this interface itself, so the injected instance must be a
        /// different implementation; otherwise each call would come back to this class.
        /// </summary>
        private readonly IAccessControlClientAppService _service;

        public AccessControlClientController(IAccessControlClientAppService service)
        {
            _service = service;
        }
        /// <summary>
        /// The literal "list" segment takes precedence over the "{id}" template, so GET .../list
        /// returns the full unpaged set and is never parsed as an id.
        /// </summary>
        [HttpGet]
        [Route("list")]
        public virtual Task<List<AccessControlClientDto>> GetAllListAsync()
        {
            return _service.GetAllListAsync();
        }
        [HttpPost]
        [Route("")]
        public virtual Task<AccessControlClientDto> CreateAsync(CreateUpdateAccessControlClientDto input)
        {
            return _service.CreateAsync(input);
        }

        /// <summary>
        /// The id comes from the route and the new values from the body, and both are passed on as
        /// they are, so the service decides what happens with an unknown id.
        /// </summary>
        [HttpPut]
        [Route("{id}")]
        public virtual Task<AccessControlClientDto> UpdateAsync(Guid id, CreateUpdateAccessControlClientDto input)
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
        public virtual Task<AccessControlClientDto> GetAsync(Guid id)
        {
            return _service.GetAsync(id);
        }

        /// <summary>
        /// Paging and sorting values bind from the query string of a GET on the bare prefix, and
        /// the result carries the total count beside one page of items.
        /// </summary>
        [HttpGet]
        [Route("")]
        public virtual Task<PagedResultDto<AccessControlClientDto>> GetListAsync(AccessControlClientPagedAndSortedResultRequestDto input)
        {
            return _service.GetListAsync(input);
        }
    }
}
