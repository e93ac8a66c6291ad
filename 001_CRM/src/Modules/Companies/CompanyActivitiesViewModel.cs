/*
 * Keeps a schedule-ready list of appointments for whichever company was last selected, fetched
 * lazily when the binding reads it. Selection changes arrive through the event aggregator and only
 * mark the data as stale. The next read of SelectedCompanyAppointments starts an asynchronous
 * repository call and returns an empty collection at once. The callback stores the activities and
 * raises a property change, so the binding reads again and gets the mapped appointments.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.Composition;
using System.Linq;
using Microsoft.Practices.Prism.Events;
using Telerik.Windows.Controls.ScheduleView;

using CRM.DataAccess;
using CRM.Infrastructure.ViewModels;
using CRM.Repositories;

namespace CRM.Modules.Companies {
    [Export]
    public class CompanyActivitiesViewModel : NavigationAwareDataViewModel {
        private Company selectedCompany;
        private IEnumerable<Activity> selectedCompanyActivities;

        [Import]
        public IEventAggregator EventAggregator { get; set; }

        [Import]
        public ActivityRepository ActivityRepository { get; set; }

        public override void OnImportsSatisfied() {
            // Subscribing here, not in a constructor, relies on EventAggregator already having
            // been imported.
            EventAggregator.GetEvent<SelectedCompanyChangedEvent>().Subscribe(OnSelectedCompanyChanged);
        }

        public void OnSelectedCompanyChanged(Company company) {
            selectedCompany = company;
            // No fetch happens yet; the flag makes the next getter read request this company's
            // activities.
            DataHasPendingUpdates = true;
        }

        public ObservableCollection<Appointment> SelectedCompanyAppointments {
            get {
                if (DataHasPendingUpdates) {
                    // The selection is captured so the callback can tell if the user picked
                    // another company before the results came back.
                    var requestedCompany = selectedCompany;
                    ActivityRepository.GetActivitiesByCompany(selectedCompany, items => {
                        if (requestedCompany != selectedCompany) {
                            // Stale results are dropped with the flag still set, so the
                            // notification makes the binding read again and fetch for the current
                            // company.
                            RaisePropertyChanged("SelectedCompanyAppointments");
                            return;
                        }
                        DataHasPendingUpdates = false;
                        selectedCompanyActivities = items;

                        RaisePropertyChanged("SelectedCompanyAppointments");
                    });

                    // An empty placeholder is shown while loading; the callback's notification
                    // replaces it.
                    return new ObservableCollection<Appointment>();
                }
                else if (selectedCompanyActivities == null) {
                    return new ObservableCollection<Appointment>();
                }
                else {
                    // Each activity becomes a zero-length appointment at its due date; an activity
                    // with a null DueDate is skipped.
                    return new ObservableCollection<Appointment>(selectedCompanyActivities.Where(activity => activity.DueDate.HasValue).Select(activity => new Appointment {
                        Start = activity.DueDate.Value,
                        End = activity.DueDate.Value,
                        Subject = activity.Description
                    }));
                }
            }
        }

        protected override void OnDataUpdateTriggered()
        {
            // NOTE: No additional action is required, since binding is done on the SelectedCompanyAppointments property.
            // Simply notifying the binding is updated!
            RaisePropertyChanged("SelectedCompanyAppointments");
        }
    }
}
