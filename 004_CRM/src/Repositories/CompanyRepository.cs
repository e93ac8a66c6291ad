/*
 * Loads all companies, or the sales trend rows for one company, and passes them to a callback
 * through RepositoryBase.LoadQuery.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using System.ServiceModel.DomainServices.Client;
using CRM.DataAccess;

namespace CRM.Repositories
{
    [Export]
    public class CompanyRepository : RepositoryBase
    {
        public void GetCompanies(Action<IEnumerable<Company>> callback)
        {
            LoadQuery(Context.GetCompaniesQuery(), callback);
        }

        public void GetSalesTrendDataByCompany(Company company, Action<IEnumerable<SalesTrend>> callback)
        {
            // A null company yields an empty sequence synchronously; otherwise the trend query is
            // keyed by CompanyID.
            if (company == null)
            {
                callback(Enumerable.Empty<SalesTrend>());
                return;
            }

            int companyID = company.CompanyID;
            LoadQuery(Context.GetTrendsByCompanyIDQuery(companyID), callback);
        }
    }
}
