/*
 * Loads activities through the RepositoryBase query helper, either all of them or filtered by a
 * company's or contact's key, and hands the results to a callback.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using System.ServiceModel.DomainServices.Client;
using CRM.DataAccess;

namespace CRM.Repositories
{
    /// <summary>
    /// Export lets MEF compose this repository, and each instance owns its own domain context from
    /// RepositoryBase.
    /// </summary>
    [Export]
    public class ActivityRepository : RepositoryBase
    {
        public void GetActivities(Action<IEnumerable<Activity>> callback)
        {
            LoadQuery(Context.GetActivitiesQuery(), callback);
        }

        public void GetActivitiesByCompany(Company company, Action<IEnumerable<Activity>> callback)
        {
            // A null company gets an empty sequence at once, synchronously and without a server
            // call, while a real query answers later. If the context is already loading, LoadQuery
            // returns and the callback never runs.
            if (company == null)
            {
                callback(Enumerable.Empty<Activity>());
                return;
            }

            int companyID = company.CompanyID;
            LoadQuery(Context.GetActivitiesByCompanyIDQuery(companyID), callback);
        }

        public void GetActivitiesByContact(Contact contact, Action<IEnumerable<Activity>> callback)
        {
            if (contact == null)
            {
                callback(Enumerable.Empty<Activity>());
                return;
            }

            int contactID = contact.ContactID;
            LoadQuery(Context.GetActivitiesByContactIDQuery(contactID), callback);
        }
    }
}
