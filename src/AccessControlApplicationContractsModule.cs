/*
 * Registers AccessControlResource as a localization resource with zh-Hans as its default culture,
 * reading its texts from the JSON under /Localization/AccessControl.
 */
using Volo.Abp.Localization;
using Volo.Abp.Modularity;
using Zalvotia.Ics.AccessControl.Localization;

namespace Zalvotia.Ics.AccessControl;

public class AccessControlApplicationContractsModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        Configure<AbpLocalizationOptions>(options =>
        {
            options.Resources
                .Add<AccessControlResource>("zh-Hans")
                .AddVirtualJson("/Localization/AccessControl");
        });
    }
}
