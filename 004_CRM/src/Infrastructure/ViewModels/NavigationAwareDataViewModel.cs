using System.ComponentModel;
using System.ComponentModel.Composition;

namespace CRM.Infrastructure.ViewModels
{
    /// <summary>
    /// Base for view models whose data is reloaded on demand: marking the data stale triggers an
    /// update, which the derived view model answers (typically by notifying its bound properties).
    /// </summary>
    public abstract class NavigationAwareDataViewModel : INotifyPropertyChanged, IPartImportsSatisfiedNotification
    {
        private bool dataHasPendingUpdates;

        public event PropertyChangedEventHandler PropertyChanged;

        public bool DataHasPendingUpdates
        {
            get { return dataHasPendingUpdates; }
            set
            {
                dataHasPendingUpdates = value;
                if (value)
                {
                    OnDataUpdateTriggered();
                }
            }
        }

        /// <summary>
        /// Called by MEF once all imports are set.
        /// </summary>
        public virtual void OnImportsSatisfied()
        {
        }

        /// <summary>
        /// Called whenever the data has been marked stale.
        /// </summary>
        protected virtual void OnDataUpdateTriggered()
        {
        }

        protected void RaisePropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
