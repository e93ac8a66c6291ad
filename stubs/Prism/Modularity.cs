// Stand-in for Prism 4's modularity and region types (no registry serves Prism 4): only what the CRM modules use.
using System;
using System.ComponentModel.Composition;

namespace Microsoft.Practices.Prism.Modularity
{
    public interface IModule
    {
        void Initialize();
    }

    public enum InitializationMode
    {
        WhenAvailable,
        OnDemand
    }
}

namespace Microsoft.Practices.Prism.MefExtensions.Modularity
{
    using Microsoft.Practices.Prism.Modularity;

    /// <summary>Exports a module class as IModule, with its name, type and initialization mode as MEF metadata.</summary>
    [MetadataAttribute]
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public class ModuleExportAttribute : ExportAttribute
    {
        public ModuleExportAttribute(string moduleName, Type moduleType)
            : base(typeof(IModule))
        {
            ModuleName = moduleName;
            ModuleType = moduleType;
        }

        public string ModuleName { get; private set; }
        public Type ModuleType { get; private set; }
        public InitializationMode InitializationMode { get; set; }
    }
}

namespace Microsoft.Practices.Prism.Regions
{
    /// <summary>The shell's region manager; the CRM modules only receive it.</summary>
    public interface IRegionManager
    {
    }
}
