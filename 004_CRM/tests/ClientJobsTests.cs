using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.Linq;
using CRM.DataAccess;
using CRM.Modules.Companies;
using CRM.Repositories;
using Microsoft.Practices.Prism.Events;
using RiaServices.StandIn;
using Telerik.Windows.Controls.ScheduleView;
using Xunit;

namespace CRM.Client.Tests
{
    // Both jobs load through the CRM domain service, answered in-process by CrmService.
    public class ClientJobsTests
    {
        private static readonly DateTime Due = new DateTime(2024, 5, 2, 10, 0, 0);

        public class CrmService
        {
            public IEnumerable<Activity> GetActivitiesByCompanyID(int companyID)
            {
                var byCompany = new Dictionary<int, Activity[]>
                {
                    { 7, new[] { new Activity { ActivityID = 1, Description = "Call back", DueDate = Due } } },
                    { 8, new[] { new Activity { ActivityID = 2, Description = "Send offer", DueDate = Due } } }
                };
                return byCompany[companyID];
            }
        }

        public ClientJobsTests()
        {
            InProcessDomainServices.Register(new Uri("CRM-Web-CRMDomainService.svc", UriKind.Relative), new CrmService());
        }

        [Fact]
        public void ActivityRepository_calls_back_with_the_companys_activities()
        {
            var results = new BlockingCollection<IEnumerable<Activity>>();
            new ActivityRepository().GetActivitiesByCompany(new Company { CompanyID = 8 }, results.Add);

            IEnumerable<Activity> loaded;
            Assert.True(results.TryTake(out loaded, 5000));
            Assert.Equal(new[] { "Send offer" }, loaded.Select(a => a.Description));
        }

        [Fact]
        public void Selected_company_event_leads_to_its_activities_as_appointments()
        {
            var events = new EventAggregator();
            var container = new CompositionContainer(new TypeCatalog(typeof(CompanyActivitiesViewModel), typeof(ActivityRepository)));
            container.ComposeExportedValue<IEventAggregator>(events);
            var viewModel = container.GetExportedValue<CompanyActivitiesViewModel>();
            // Reads the property on each notification, as a binding does.
            var shown = new BlockingCollection<ObservableCollection<Appointment>>();
            viewModel.PropertyChanged += (s, e) => shown.Add(viewModel.SelectedCompanyAppointments);

            events.GetEvent<SelectedCompanyChangedEvent>().Publish(new Company { CompanyID = 7 });

            ObservableCollection<Appointment> whileLoading, loaded;
            Assert.True(shown.TryTake(out whileLoading, 5000));
            Assert.Empty(whileLoading);
            Assert.True(shown.TryTake(out loaded, 5000));
            var appointment = Assert.Single(loaded);
            Assert.Equal("Call back", appointment.Subject);
            Assert.Equal(Due, appointment.Start);
            Assert.Equal(Due, appointment.End);
        }
    }
}
