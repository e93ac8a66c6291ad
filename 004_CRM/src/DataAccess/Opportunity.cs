/*
 * Client-side opportunity entity whose only member is its int key. A change to OpportunityID is
 * validated before it is stored and announced after, and GetIdentity reports the stored value, so
 * identity and key stay the same number.
 */
namespace CRM.DataAccess {
    using System.ComponentModel.DataAnnotations;
    using System.ServiceModel.DomainServices.Client;
    using System.Runtime.Serialization;

    /// <summary>
    /// Client-side sales opportunity; activities refer to it by OpportunityID.
    /// </summary>
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/CRM.DataAccess")]
    public sealed class Opportunity : Entity {

        private int _opportunityID;

        [DataMember]
        [Key]
        [Editable(false, AllowInitialValue = true)]
        [RoundtripOriginal]
        [ConcurrencyCheck]
        public int OpportunityID {
            get { return _opportunityID; }
            set {
                if (_opportunityID != value) {
                    ValidateProperty("OpportunityID", value);
                    _opportunityID = value;
                    RaisePropertyChanged("OpportunityID");
                }
            }
        }

        /// <summary>
        /// The boxed int is the identity: an opportunity whose OpportunityID is 12 is identified by
        /// 12 and nothing else.
        /// </summary>
        public override object GetIdentity() {
            return _opportunityID;
        }
    }
}
