/*
 * Loads opportunities, either all of them or filtered by company or contact key, through
 * RepositoryBase.LoadQuery, and passes them to a callback.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.ServiceModel.DomainServices.Client;
using CRM.DataAccess;

namespace CRM.Repositories
{
    [Export]
    public class OpportunityRepository : RepositoryBase
    {
        public void GetOpportunities(Action<IEnumerable<Opportunity>> callback)
        {
            LoadQuery(Context.GetOpportunitiesQuery(), callback);
        }

        /// <summary>
        /// Takes the raw key rather than an entity, so there is no null case. The callback fires
        /// only if the context was idle and the load succeeds.
        /// </summary>
        public void GetOpportunitiesByCompanyID(int companyID, Action<IEnumerable<Opportunity>> callback)
        {
            LoadQuery(Context.GetOpportunitiesByCompanyIDQuery(companyID), callback);
        }

        public void GetOpportunitiesByContactID(int contactID, Action<IEnumerable<Opportunity>> callback)
        {
            LoadQuery(Context.GetOpportunitiesByContactIDQuery(contactID), callback);
        }    
    }
}
