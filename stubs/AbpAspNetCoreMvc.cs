// Stand-in for Volo.Abp.AspNetCore.Mvc, which the registry does not serve.
using System.Reflection;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.ApplicationModels;
using Microsoft.AspNetCore.Mvc.ModelBinding;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Options;
using Volo.Abp.Localization;
using Volo.Abp.Modularity;

namespace Volo.Abp.AspNetCore.Mvc
{
    public abstract class AbpController : Controller
    {
        protected Type LocalizationResource { get; set; }

        /// <summary>
        /// In this stub, L gives back the registered LocalizationResource itself, where ABP's
        /// controllers give an IStringLocalizer.
        /// </summary>
        protected LocalizationResource L => HttpContext.RequestServices.GetRequiredService<IOptions<AbpLocalizationOptions>>().Value.Resources[LocalizationResource];
    }

    public class AbpAspNetCoreMvcModule : AbpModule, IActionModelConvention
    {
        public override void ConfigureServices(ServiceConfigurationContext context)
        {
            var mvcBuilder = context.Services.AddControllers(options => options.Conventions.Add(this));
            context.Services.ExecutePreConfiguredActions(mvcBuilder);
        }

        public void Apply(ActionModel action)
        {
            if (!action.Attributes.Any(a => a is HttpPostAttribute or HttpPutAttribute)) return;
            foreach (var parameter in action.Parameters.Where(p => p.ParameterType.IsClass && p.ParameterType != typeof(string)))
                parameter.BindingInfo = BindingInfo.GetBindingInfo([new FromBodyAttribute()]);
        }
    }
}

namespace Microsoft.Extensions.DependencyInjection
{
    public static class AbpMvcBuilderExtensions
    {
        public static IMvcBuilder AddApplicationPartIfNotExists(this IMvcBuilder builder, Assembly assembly)
        {
            if (!builder.PartManager.ApplicationParts.Any(p => p.Name == assembly.GetName().Name)) builder.AddApplicationPart(assembly);
            return builder;
        }
    }
}
