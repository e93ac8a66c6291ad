/*
 * Client-side contact entity keyed by one int. The ContactID setter validates, stores and
 * announces each real change, and GetIdentity hands the base class that same int, so the entity's
 * identity always follows the key value the setter last stored.
 */
namespace CRM.DataAccess {
    using System.ComponentModel.DataAnnotations;
    using System.ServiceModel.DomainServices.Client;
    using System.Runtime.Serialization;

    /// <summary>
    /// Client-side contact; activities are looked up by its key.
    /// </summary>
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/CRM.DataAccess")]
    public sealed class Contact : Entity {

        private int _contactID;

        [DataMember]
        [Key]
        [Editable(false, AllowInitialValue = true)]
        [RoundtripOriginal]
        [ConcurrencyCheck]
        public int ContactID {
            get { return _contactID; }
            set {
                if (_contactID != value) {
                    // Validation runs before the field is assigned and the change notice after it,
                    // so a listener that reads ContactID sees the new value.
                    ValidateProperty("ContactID", value);
                    _contactID = value;
                    RaisePropertyChanged("ContactID");
                }
            }
        }

        public override object GetIdentity() {
            return _contactID;
        }
    }
}
