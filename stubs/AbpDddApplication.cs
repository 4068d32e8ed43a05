// Stand-in for Volo.Abp.Ddd.Application and Volo.Abp.Ddd.Application.Contracts, which the registry does not serve.
using System.Linq.Dynamic.Core;
using Mapster;
using Volo.Abp.Application.Dtos;
using Volo.Abp.DependencyInjection;
using Volo.Abp.Domain.Entities;
using Volo.Abp.Domain.Repositories;

namespace Volo.Abp.Application.Dtos
{
    public class EntityDto<TKey>
    {
        public TKey Id { get; set; }
    }

    public class PagedAndSortedResultRequestDto
    {
        public int SkipCount { get; set; }
        /// <summary>
        /// Unlike ABP, which validates MaxResultCount against an upper limit, this stub accepts any
        /// value.
        /// </summary>
        public int MaxResultCount { get; set; } = 10;
        public string Sorting { get; set; }
    }

    public class ListResultDto<T>
    {
        /// <summary>
        /// Stays null until it is set, where ABP's ListResultDto hands back an empty list.
        /// </summary>
        public IReadOnlyList<T> Items { get; set; }
    }

    public class PagedResultDto<T> : ListResultDto<T>
    {
        public long TotalCount { get; set; }
    }
}

namespace Volo.Abp.Application.Services
{
    public interface IApplicationService : IRemoteService;

    public interface IReadOnlyAppService<TDto, TKey, TGetListInput> : IApplicationService
    {
        Task<TDto> GetAsync(TKey id);
        Task<PagedResultDto<TDto>> GetListAsync(TGetListInput input);
    }

    public interface ICrudAppService<TDto, TKey, TGetListInput, TCreateUpdateInput> : IReadOnlyAppService<TDto, TKey, TGetListInput>
    {
        Task<TDto> CreateAsync(TCreateUpdateInput input);
        Task<TDto> UpdateAsync(TKey id, TCreateUpdateInput input);
        Task DeleteAsync(TKey id);
    }

    public abstract class ApplicationService : IApplicationService, ITransientDependency;

    public abstract class ReadOnlyAppService<TEntity, TDto, TKey, TGetListInput>(IRepository<TEntity, TKey> repository)
        : ApplicationService, IReadOnlyAppService<TDto, TKey, TGetListInput>
        where TEntity : Entity<TKey>
        where TGetListInput : PagedAndSortedResultRequestDto
    {
        protected IRepository<TEntity, TKey> Repository => repository;

        protected virtual Task<IQueryable<TEntity>> CreateFilteredQueryAsync(TGetListInput input) => Repository.GetQueryableAsync();

        public virtual async Task<TDto> GetAsync(TKey id) => (await Repository.GetAsync(id)).Adapt<TDto>();

        public virtual async Task<PagedResultDto<TDto>> GetListAsync(TGetListInput input)
        {
            var query = await CreateFilteredQueryAsync(input);
            var totalCount = query.Count();
            // Without Sorting, this stub leaves the query unordered, where ABP's read-only service
            // applies a default order before paging.
            if (!string.IsNullOrEmpty(input.Sorting)) query = query.OrderBy(input.Sorting);
            return new() { TotalCount = totalCount, Items = query.PageBy(input.SkipCount, input.MaxResultCount).ToList().Adapt<List<TDto>>() };
        }
    }

    public abstract class CrudAppService<TEntity, TDto, TKey, TGetListInput, TCreateUpdateInput>(IRepository<TEntity, TKey> repository)
        : ReadOnlyAppService<TEntity, TDto, TKey, TGetListInput>(repository), ICrudAppService<TDto, TKey, TGetListInput, TCreateUpdateInput>
        where TEntity : Entity<TKey>
        where TGetListInput : PagedAndSortedResultRequestDto
    {
        public virtual async Task<TDto> CreateAsync(TCreateUpdateInput input) => (await Repository.InsertAsync(input.Adapt<TEntity>())).Adapt<TDto>();

        public virtual async Task<TDto> UpdateAsync(TKey id, TCreateUpdateInput input) => (await Repository.UpdateAsync(input.Adapt(await Repository.GetAsync(id)))).Adapt<TDto>();

        public virtual Task DeleteAsync(TKey id) => Repository.DeleteAsync(id);
    }
}
