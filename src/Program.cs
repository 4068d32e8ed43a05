/*
 * Hosts the web app: it builds services through the ABP module system, initializes the modules,
 * maps controllers and runs. The host module registers the SQLite context from the Default
 * connection string, exposes that context as the plain DbContext the generic EF Core repository
 * needs, and creates the schema at startup.
 */
using Microsoft.EntityFrameworkCore;
using Volo.Abp;
using Volo.Abp.EntityFrameworkCore;
using Volo.Abp.Modularity;
using Zalvotia.Ics.AccessControl;
using Zalvotia.Ics.AccessControl.EntityFrameworkCore;

var builder = WebApplication.CreateBuilder(args);
var application = builder.Services.AddApplication<AccessControlHostModule>();
var app = builder.Build();
application.Initialize(app.Services);
app.MapControllers();
app.Run();

[DependsOn(typeof(AccessControlHttpApiModule))]
public class AccessControlHostModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        context.Services.AddDbContext<AccessControlDbContext>((services, options) =>
            options.UseSqlite(services.GetRequiredService<IConfiguration>().GetConnectionString("Default")));
        context.Services.AddScoped<DbContext>(services => services.GetRequiredService<AccessControlDbContext>());
        context.Services.AddTransient(typeof(IRepository<,>), typeof(EfCoreRepository<,>));
    }

    public override void OnApplicationInitialization(ApplicationInitializationContext context)
    {
        using var scope = context.ServiceProvider.CreateScope();
        // A temporary scope is needed because the context is scoped; EnsureCreated does not alter
        // the tables of an existing database.
        scope.ServiceProvider.GetRequiredService<AccessControlDbContext>().Database.EnsureCreated();
    }
}
