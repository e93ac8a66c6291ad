/*
 * Prism event carrying a Company, raised when the company selection changes.
 */
using Microsoft.Practices.Prism.Events;
using CRM.DataAccess;

namespace CRM.Modules.Companies {
    public class SelectedCompanyChangedEvent : CompositePresentationEvent<Company> { }
}
