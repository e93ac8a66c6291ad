/*
 * Serves the CRM domain service in-process from a fixed answer map, so the repositories and the
 * activities view model can be checked without a server. Each test's constructor registers
 * CrmService under the service's relative URI. The repositories are checked for calling back with
 * results, and for calling nothing back when the service throws. The view model is built through
 * MEF with a shared event aggregator, and publishing a selected-company event leads to a
 * notification carrying an empty collection and then the loaded appointments. The static Answer
 * gate lets one test hold a load open while a second company is published.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.Linq;
using System.Threading;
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
        /// <summary>
        /// The one due time given to each dated activity; the appointment tests expect it as both
        /// Start and End.
        /// </summary>
        private static readonly DateTime Due = new DateTime(2024, 5, 2, 10, 0, 0);
        // Reset by a test that needs a load to stay running until it is set again.
        private static readonly ManualResetEventSlim Answer = new ManualResetEventSlim(true);

        public class CrmService
        {
            public IEnumerable<Activity> GetActivitiesByCompanyID(int companyID)
            {
                // Waits at most 5 s, so a gate left reset only delays the load and cannot hang it.
                Answer.Wait(5000);
                var byCompany = new Dictionary<int, Activity[]>
                {
                    { 7, new[] { new Activity { ActivityID = 1, Description = "Call back", DueDate = Due } } },
                    { 8, new[] { new Activity { ActivityID = 2, Description = "Send offer", DueDate = Due } } },
                    { 9, new[] { new Activity { ActivityID = 3, Description = "Plan visit", DueDate = Due }, new Activity { ActivityID = 4, Description = "Some day" } } }
                };
                // Only ids 7, 8 and 9 are known; any other id, such as 10, throws
                // KeyNotFoundException, which is the failing case the repository test uses.
                return byCompany[companyID];
            }

            public DashboardStats GetDashboardStats()
            {
                // Always throws, so the dashboard repository is only ever tested on its failure
                // path.
                throw new InvalidOperationException("The stats query timed out.");
            }
        }

        public ClientJobsTests()
        {
            // xUnit builds a new instance for each test, so the service is registered again before
            // every test.
            InProcessDomainServices.Register(new Uri("CRM-Web-CRMDomainService.svc", UriKind.Relative), new CrmService());
        }

        [Fact]
        public void ActivityRepository_calls_back_with_the_companys_activities()
        {
            var results = new BlockingCollection<IEnumerable<Activity>>();
            new ActivityRepository().GetActivitiesByCompany(new Company { CompanyID = 8 }, results.Add);

            IEnumerable<Activity> loaded;
            // Waits up to 5 s for the callback before failing.
            Assert.True(results.TryTake(out loaded, 5000));
            Assert.Equal(new[] { "Send offer" }, loaded.Select(a => a.Description));
            // A company the service fails on calls nothing back.
            new ActivityRepository().GetActivitiesByCompany(new Company { CompanyID = 10 }, results.Add);
            // Silence for a full second is taken to mean no callback was made.
            Assert.False(results.TryTake(out loaded, 1000));
        }

        [Fact]
        public void Failed_dashboard_stats_call_nothing_back()
        {
            var results = new BlockingCollection<DashboardStats>();
            new DashboardRepository().GetDashboardStats(results.Add);
            DashboardStats stats;
            Assert.False(results.TryTake(out stats, 1000));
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
            // The first notification comes while loading, carrying an empty collection.
            Assert.True(shown.TryTake(out whileLoading, 5000));
            Assert.Empty(whileLoading);
            Assert.True(shown.TryTake(out loaded, 5000));
            // Company 7 has one activity, so exactly one appointment is expected.
            var appointment = Assert.Single(loaded);
            Assert.Equal("Call back", appointment.Subject);
            Assert.Equal(Due, appointment.Start);
            Assert.Equal(Due, appointment.End);
        }

        [Fact]
        public void A_company_picked_while_another_loads_shows_its_own_dated_activities()
        {
            var events = new EventAggregator();
            var container = new CompositionContainer(new TypeCatalog(typeof(CompanyActivitiesViewModel), typeof(ActivityRepository)));
            container.ComposeExportedValue<IEventAggregator>(events);
            var viewModel = container.GetExportedValue<CompanyActivitiesViewModel>();
            // The test reads the property after each notification, as a binding does.
            var changed = new BlockingCollection<string>();
            viewModel.PropertyChanged += (s, e) => changed.Add(e.PropertyName);

            // The reset gate holds company 7's load open, so company 9 is published while it is
            // still running.
            Answer.Reset();
            events.GetEvent<SelectedCompanyChangedEvent>().Publish(new Company { CompanyID = 7 });
            Assert.Empty(viewModel.SelectedCompanyAppointments);
            events.GetEvent<SelectedCompanyChangedEvent>().Publish(new Company { CompanyID = 9 });
            Answer.Set();

            ObservableCollection<Appointment> shown;
            // Takes notifications until the shown collection is non-empty, up to 5 s each.
            do Assert.True(changed.TryTake(out _, 5000));
            while ((shown = viewModel.SelectedCompanyAppointments).Count == 0);
            // Company 9 has "Plan visit" with a due date and "Some day" without one; only the
            // dated one is expected, and nothing from company 7.
            Assert.Equal("Plan visit", Assert.Single(shown).Subject);
        }
    }
}
