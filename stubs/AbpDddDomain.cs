// Stand-in for Volo.Abp.Ddd.Domain and Volo.Abp.EntityFrameworkCore, which the registry does not serve.
using System.Linq.Expressions;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Domain.Entities;
using Volo.Abp.Domain.Repositories;

namespace Volo.Abp.Domain.Entities
{
    public abstract class Entity<TKey>
    {
        public TKey Id { get; set; }
    }

    public class EntityNotFoundException(Type entityType, object id) : AbpException($"{entityType.Name} {id} was not found.");
}

namespace Volo.Abp.Domain.Repositories
{
    public interface IRepository<TEntity, TKey> where TEntity : Entity<TKey>
    {
        Task<IQueryable<TEntity>> GetQueryableAsync();
        Task<List<TEntity>> GetListAsync();
        Task<TEntity> GetAsync(TKey id);
        Task<TEntity> InsertAsync(TEntity entity);
        Task<TEntity> UpdateAsync(TEntity entity);
        Task DeleteAsync(TKey id);
        Task DeleteAsync(Expression<Func<TEntity, bool>> predicate);
    }
}

namespace Volo.Abp.EntityFrameworkCore
{
    public class EfCoreRepository<TEntity, TKey>(DbContext dbContext) : IRepository<TEntity, TKey> where TEntity : Entity<TKey>
    {
        private DbSet<TEntity> DbSet => dbContext.Set<TEntity>();

        public Task<IQueryable<TEntity>> GetQueryableAsync() => Task.FromResult<IQueryable<TEntity>>(DbSet);

        public Task<List<TEntity>> GetListAsync() => DbSet.ToListAsync();

        public async Task<TEntity> GetAsync(TKey id) => await DbSet.FindAsync(id) ?? throw new EntityNotFoundException(typeof(TEntity), id);

        public async Task<TEntity> InsertAsync(TEntity entity)
        {
            // Saves immediately, whereas ABP's InsertAsync saves at the end of the unit of work
            // unless autoSave is true.
            DbSet.Add(entity);
            await dbContext.SaveChangesAsync();
            return entity;
        }

        public async Task<TEntity> UpdateAsync(TEntity entity)
        {
            DbSet.Update(entity);
            await dbContext.SaveChangesAsync();
            return entity;
        }

        public async Task DeleteAsync(TKey id)
        {
            if (await DbSet.FindAsync(id) is { } entity) DbSet.Remove(entity);
            await dbContext.SaveChangesAsync();
        }

        /// <summary>
        /// Deletes in one SQL statement without loading entities; ABP's DeleteAsync with a
        /// predicate loads the matches and deletes them as entities.
        /// </summary>
        public Task DeleteAsync(Expression<Func<TEntity, bool>> predicate) => DbSet.Where(predicate).ExecuteDeleteAsync();
    }
}
