/*
 * Loads every contact through the base query helper and hands them to the callback once the load
 * succeeds.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.ServiceModel.DomainServices.Client;
using CRM.DataAccess;

namespace CRM.Repositories
{
    [Export]
    public class ContactRepository : RepositoryBase
    {
        public void GetContacts(Action<IEnumerable<Contact>> callback)
        {
            LoadQuery(Context.GetContactsQuery(), callback);
        }
    }
}
