/*
 * Exports the Opportunities module to Prism through MEF with on-demand initialization, and its
 * Initialize method does nothing.
 */
using Microsoft.Practices.Prism.MefExtensions.Modularity;
using Microsoft.Practices.Prism.Modularity;
using Microsoft.Practices.Prism.Regions;

namespace CRM.Modules.Opportunities
{
    [ModuleExport("OpportunitiesModule", typeof(OpportunitiesModule), InitializationMode = InitializationMode.OnDemand)]
    public class OpportunitiesModule : IModule
    {
        public void Initialize()
        {
        }
    }
}
