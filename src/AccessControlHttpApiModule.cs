/*
 * Hooks the HTTP API into ABP startup. Before services are configured, it registers this assembly
 * as an MVC application part so its controllers are discovered. Afterwards it makes the module's
 * localization resource inherit texts from the ABP UI resource.
 */
using Zalvotia.Ics.AccessControl.Localization;
using Localization.Resources.AbpUi;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.Localization;
using Volo.Abp.Modularity;
using Volo.Abp.VirtualFileSystem;

namespace Zalvotia.Ics.AccessControl;

[DependsOn(
    typeof(AccessControlApplicationContractsModule),
    typeof(Volo.Abp.AspNetCore.Mvc.AbpAspNetCoreMvcModule))]
[DependsOn(typeof(AbpVirtualFileSystemModule))]
public class AccessControlHttpApiModule : AbpModule
{
    public override void PreConfigureServices(ServiceConfigurationContext context)
    {
        // The IfNotExists call keeps the assembly from being added twice when it is already an
        // application part.
        PreConfigure<IMvcBuilder>(mvcBuilder =>
        {
            mvcBuilder.AddApplicationPartIfNotExists(typeof(AccessControlHttpApiModule).Assembly);
        });
    }

    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        Configure<AbpLocalizationOptions>(options =>
        {
            // Keys missing from AccessControlResource fall back to AbpUiResource.
            options.Resources
                .Get<AccessControlResource>()
                .AddBaseTypes(typeof(AbpUiResource));
        });
    }
}
