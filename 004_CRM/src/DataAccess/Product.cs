/*
 * Client-side product entity keyed by ProductID. The setter stores a value only after it differs
 * from the current one and passes validation, then raises the notice, and GetIdentity returns that
 * key.
 */
namespace CRM.DataAccess {
    using System.ComponentModel.DataAnnotations;
    using System.ServiceModel.DomainServices.Client;
    using System.Runtime.Serialization;

    /// <summary>
    /// Client-side product.
    /// </summary>
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/CRM.DataAccess")]
    public sealed class Product : Entity {

        private int _productID;

        [DataMember]
        [Key]
        [Editable(false, AllowInitialValue = true)]
        [RoundtripOriginal]
        [ConcurrencyCheck]
        public int ProductID {
            get { return _productID; }
            set {
                // Setting the value already held, for example 9 over 9, changes nothing and
                // notifies nobody.
                if (_productID != value) {
                    ValidateProperty("ProductID", value);
                    _productID = value;
                    RaisePropertyChanged("ProductID");
                }
            }
        }

        public override object GetIdentity() {
            return _productID;
        }
    }
}
