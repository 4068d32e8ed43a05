global using Mapster;
global using Volo.Abp.Application.Dtos;
global using Volo.Abp.Application.Services;
global using Volo.Abp.Domain.Entities;
global using Volo.Abp.Domain.Repositories;
global using Zalvotia.Ics.AccessControl.Enum;
