/*
 * Client-side employee entity with a single int key. The EmployeeID setter guards, validates,
 * stores and notifies in that order, and GetIdentity returns the stored field, so two employees
 * with the same EmployeeID share one identity in the base class's eyes.
 */
namespace CRM.DataAccess {
    using System.ComponentModel.DataAnnotations;
    using System.ServiceModel.DomainServices.Client;
    using System.Runtime.Serialization;

    /// <summary>
    /// Client-side employee; activities refer to it by EmployeeID.
    /// </summary>
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/CRM.DataAccess")]
    public sealed class Employee : Entity {

        private int _employeeID;

        [DataMember]
        [Key]
        [Editable(false, AllowInitialValue = true)]
        [RoundtripOriginal]
        [ConcurrencyCheck]
        public int EmployeeID {
            get { return _employeeID; }
            set {
                // Reassigning the current value is a no-op: with EmployeeID already 3, setting 3
                // runs no validation and raises no notice.
                if (_employeeID != value) {
                    ValidateProperty("EmployeeID", value);
                    _employeeID = value;
                    RaisePropertyChanged("EmployeeID");
                }
            }
        }

        public override object GetIdentity() {
            return _employeeID;
        }
    }
}
