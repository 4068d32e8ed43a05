/*
 * Base for the controllers shown here; its constructor makes their localized string lookups
 * resolve against the module's own resource.
 */
using Zalvotia.Ics.AccessControl.Localization;
using Volo.Abp.AspNetCore.Mvc;


namespace Zalvotia.Ics.AccessControl;

public abstract class AccessControlController : AbpController
{
    protected AccessControlController()
    {
        // 本地化资源（使用本地化相同的资源）
        LocalizationResource = typeof(AccessControlResource);
    }
}
