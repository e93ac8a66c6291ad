/*
 * Read-only sales figure entity with one nullable amount. Its setter brackets the store with the
 * data-member Changing and Changed calls instead of the plain property notice the keyed entities
 * use.
 */
namespace CRM.DataAccess {
    using System.ServiceModel.DomainServices.Client;
    using System.Runtime.Serialization;

    /// <summary>
    /// One period's sales amount for a company; the context keeps these read-only.
    /// </summary>
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/CRM.DataAccess")]
    public sealed class SalesTrend : Entity {

        private decimal? _amount;

        [DataMember]
        public decimal? Amount {
            get { return _amount; }
            set {
                // Lifted comparison on decimal?: null to 5 counts as a change, and null to null
                // does not.
                if (_amount != value) {
                    RaiseDataMemberChanging("Amount");
                    ValidateProperty("Amount", value);
                    _amount = value;
                    RaiseDataMemberChanged("Amount");
                }
            }
        }
    }
}
