// Stand-in for Volo.Abp.Localization, Volo.Abp.AspNetCore.Mvc.UI and Volo.Abp.VirtualFileSystem, which the registry does not serve.
using System.Globalization;
using System.Text.Json.Nodes;
using Volo.Abp.Modularity;

namespace Volo.Abp.Localization
{
    public class AbpLocalizationOptions
    {
        public LocalizationResourceDictionary Resources { get; } = new();
    }

    public class LocalizationResourceDictionary : Dictionary<Type, LocalizationResource>
    {
        public LocalizationResource Add<T>(string defaultCultureName) => this[typeof(T)] = new(this, defaultCultureName);

        public LocalizationResource Get<T>() => this[typeof(T)];
    }

    public class LocalizationResource(LocalizationResourceDictionary resources, string defaultCultureName)
    {
        private readonly List<string> _paths = [];
        private readonly List<Type> _baseTypes = [];

        public string this[string name] => Find(name) ?? name;

        public LocalizationResource AddVirtualJson(string path)
        {
            _paths.Add(path);
            return this;
        }

        public LocalizationResource AddBaseTypes(params Type[] types)
        {
            _baseTypes.AddRange(types);
            return this;
        }

        /// <summary>
        /// Reads JSON files from disk under the app's base directory on every lookup, where ABP
        /// reads them through its virtual file system.
        /// </summary>
        private string Find(string name) =>
            (from path in _paths
             from culture in new[] { CultureInfo.CurrentUICulture.Name, defaultCultureName }
             let file = $"{AppContext.BaseDirectory}{path}/{culture}.json"
             where File.Exists(file)
             select (string)JsonNode.Parse(File.ReadAllText(file))["texts"][name]).FirstOrDefault(t => t != null)
            ?? _baseTypes.Select(t => resources.GetValueOrDefault(t)?.Find(name)).FirstOrDefault(t => t != null);
    }
}

namespace Localization.Resources.AbpUi
{
    public class AbpUiResource;
}

namespace Volo.Abp.VirtualFileSystem
{
    public class AbpVirtualFileSystemModule : AbpModule;
}
