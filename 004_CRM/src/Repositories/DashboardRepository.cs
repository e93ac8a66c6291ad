using System;
using System.ComponentModel.Composition;
using System.ServiceModel.DomainServices.Client;
using CRM.DataAccess;
using CRM.Web;

namespace CRM.Repositories
{
    /// <summary>
    /// Keeps its own loading flag because the stats come from an invoke operation rather than an
    /// entity query.
    /// </summary>
    [Export]
    public class DashboardRepository : RepositoryBase
    {
        private bool isLoading = false;

        public void GetDashboardStats(Action<DashboardStats> callback)
        {
            // A repeat call while the stats are still loading is ignored and its callback is never
            // run.
            if (isLoading) return;
            isLoading = true;

            Context.GetDashboardStats((operation) =>
            {
                // The flag is cleared before the callback, so the callback itself may request the
                // stats again. As in LoadQuery, a failed call is marked handled and the callback is
                // not invoked.
                isLoading = false;
                if (operation.HasError)
                {
                    operation.MarkErrorAsHandled();
                    return;
                }
                callback(operation.Value);
            }, null);
        }
     }
}
