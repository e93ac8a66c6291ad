using System;
using System.ComponentModel.Composition;
using System.Windows;

using Microsoft.Practices.Prism.MefExtensions.Modularity;
using Microsoft.Practices.Prism.Modularity;
using Microsoft.Practices.Prism.Regions;

using CRM.Infrastructure.ModuleTracking;
using CRM.Infrastructure.Extensions;

namespace CRM.Modules.Companies
{
    /// <summary>
    /// Loaded on demand, so these styles are not merged until something requests this module.
    /// </summary>
    [ModuleExport("CompaniesModule", typeof(CompaniesModule), InitializationMode = InitializationMode.OnDemand)]
    public class CompaniesModule : IModule
    {
        private readonly IModuleTracker moduleTracker;
        private readonly IRegionManager regionManager;

        /// <summary>
        /// moduleTracker is accepted for injection but never stored.
        /// </summary>
        [ImportingConstructorAttribute]
        public CompaniesModule(IModuleTracker moduleTracker, IRegionManager regionManager)
        {
            // The IRegionManager is automatically injected by the Prism framework.
            this.regionManager = regionManager;
        }

        /// <summary>
        /// Module initialization callback method
        /// </summary>
        public void Initialize()
        {
            // NOTE: All resource dictionaries are placed in a global dictionary, accessible to all modules, instead of one dedicated to each module.
            Application.Current.Resources.MergedDictionaries.AddIfMissing(new ResourceDictionary { Source = new Uri("/CRM.Theme;component/Styles/RadGridViewStyle.xaml", UriKind.Relative) });
            // AddIfMissing keeps repeated initialization from merging the same dictionary twice.
            Application.Current.Resources.MergedDictionaries.AddIfMissing(new ResourceDictionary { Source = new Uri("/CRM.Theme;component/Styles/RadScheduleViewStyle.xaml", UriKind.Relative) });
            // Order matters only where dictionaries define the same key; the later merged one
            // wins.
            Application.Current.Resources.MergedDictionaries.AddIfMissing(new ResourceDictionary { Source = new Uri("/CRM.Theme;component/Styles/RadDataFormStyle.xaml", UriKind.Relative) });
        }
    }
}
