/*
 * Gives each repository its own CRMDomainContext and one way to load queries: start the load, then
 * call back with the entities when it completes without error. Only one load runs per context at a
 * time. A request made while one is pending is dropped, not queued, and its callback never runs.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel.DomainServices.Client;
using CRM.Web;

namespace CRM.Repositories
{
    public abstract class RepositoryBase
    {
        /// <summary>
        /// Created per instance, so entities loaded by one repository are tracked only by its own
        /// context, and SaveOrUpdateEntities submits only those changes.
        /// </summary>
        private CRMDomainContext context = new CRMDomainContext();
        public CRMDomainContext Context 
        {
            get { return context; }
        }

        public void SaveOrUpdateEntities() 
        {
            Context.SubmitChanges();
        }

        protected void LoadQuery<T>(EntityQuery<T> query, Action<IEnumerable<T>> callback) where T : Entity
        {
            if (IsContextLoading())
            {
                return;
            }

            // Declared as null first so the lambda can refer to itself and unsubscribe after it
            // runs.
            EventHandler onCompleted = null;
            onCompleted = new EventHandler((s, args) =>
                {
                    LoadOperation<T> operation = s as LoadOperation<T>;
                    // Runs only when the load succeeded; a failed load is marked handled and the
                    // callback is not invoked.
                    if (operation.HasError)
                    {
                        operation.MarkErrorAsHandled();
                    }
                    else
                    {
                        callback.Invoke(operation.Entities);
                    }
                    operation.Completed -= onCompleted; // remove the event
                });            
            
            LoadOperation<T> loadOperation = Context.Load(query);
            loadOperation.Completed += onCompleted; // add the event
        }

        protected bool IsContextLoading()
        {
            return Context.IsLoading;
        }
    }
}
