/*
 * Client-side image entity keyed by ImageID. Its setter checks for a real change, validates the
 * value, stores it and raises the change notice, and GetIdentity exposes that same stored int as
 * the entity's identity.
 */
namespace CRM.DataAccess {
    using System.ComponentModel.DataAnnotations;
    using System.ServiceModel.DomainServices.Client;
    using System.Runtime.Serialization;

    /// <summary>
    /// Client-side image; companies refer to it by ImageID.
    /// </summary>
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/CRM.DataAccess")]
    public sealed class Image : Entity {

        private int _imageID;

        [DataMember]
        [Key]
        [Editable(false, AllowInitialValue = true)]
        [RoundtripOriginal]
        [ConcurrencyCheck]
        public int ImageID {
            get { return _imageID; }
            set {
                // With ImageID already 4, setting 4 again skips validation and raises no change
                // notice.
                if (_imageID != value) {
                    ValidateProperty("ImageID", value);
                    _imageID = value;
                    RaisePropertyChanged("ImageID");
                }
            }
        }

        public override object GetIdentity() {
            return _imageID;
        }
    }
}
