/*
 * Represents one company row on the client as a change-tracked entity, with address, listing,
 * revenue and notes columns and an integer key. Every data setter runs the same steps in order:
 * skip if the value is unchanged, raise the changing notification, validate against the
 * attributes, assign, then raise the changed notification. Validation runs before assignment, so a
 * value that breaks a StringLength limit is checked before it replaces the stored one. All data
 * columns carry RoundtripOriginal and ConcurrencyCheck, so their loaded values travel back with a
 * submit and are compared for optimistic concurrency.
 */
namespace CRM.DataAccess {
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.ServiceModel.DomainServices.Client;
    using System.ServiceModel.DomainServices.Client.ApplicationServices;
    using System.Runtime.Serialization;

    /// <summary>
    /// Entity subclass whose DataContract namespace is part of the serialized type name, so it has
    /// to agree with what the server sends.
    /// </summary>
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/CRM.DataAccess")]
    public sealed class Company : Entity {

        private string _address;
        private string _city;
        private int _companyID;
        private string _country;
        private int? _imageID;
        private string _industry;
        private bool? _isActive;
        private string _name;
        private string _nasdaq;
        private string _notes;
        /// <summary>
        /// Key array that is replaced only as a whole; its setter compares by reference.
        /// </summary>
        private string[] _openAccessGenerated;
        private string _postcode;
        private decimal? _revenue;
        private string _state;
        private string _website;

        /// <summary>
        /// StringLength(50) allows up to 50 characters. Null passes, and a 51-character value fails
        /// when ValidateProperty runs in the setter.
        /// </summary>
        [DataMember]
        [RoundtripOriginal]
        [ConcurrencyCheck]
        [StringLength(50)]
        public string Address {
            get { return _address; }
            set {
                if (_address != value) {
                    RaiseDataMemberChanging("Address");
                    ValidateProperty("Address", value);
                    _address = value;
                    RaiseDataMemberChanged("Address");
                }
            }
        }

        [DataMember]
        [RoundtripOriginal]
        [ConcurrencyCheck]
        [StringLength(50)]
        public string City {
            get { return _city; }
            set {
                if (_city != value) {
                    RaiseDataMemberChanging("City");
                    ValidateProperty("City", value);
                    _city = value;
                    RaiseDataMemberChanged("City");
                }
            }
        }

        /// <summary>
        /// Primary key and the value GetIdentity returns. It can be given an initial value on a new
        /// entity but is marked non-editable afterwards. Its setter raises only PropertyChanged
        /// instead of the changing/changed pair.
        /// </summary>
        [DataMember]
        [Key]
        [Editable(false, AllowInitialValue = true)]
        [RoundtripOriginal]
        [ConcurrencyCheck]
        public int CompanyID {
            get { return _companyID; }
            set {
                if (_companyID != value) {
                    ValidateProperty("CompanyID", value);
                    _companyID = value;
                    RaisePropertyChanged("CompanyID");
                }
            }
        }

        [DataMember]
        [RoundtripOriginal]
        [ConcurrencyCheck]
        [StringLength(50)]
        public string Country {
            get { return _country; }
            set {
                if (_country != value) {
                    RaiseDataMemberChanging("Country");
                    ValidateProperty("Country", value);
                    _country = value;
                    RaiseDataMemberChanged("Country");
                }
            }
        }

        [DataMember]
        [RoundtripOriginal]
        [ConcurrencyCheck]
        public int? ImageID {
            get { return _imageID; }
            set {
                if (_imageID != value) {
                    RaiseDataMemberChanging("ImageID");
                    ValidateProperty("ImageID", value);
                    _imageID = value;
                    RaiseDataMemberChanged("ImageID");
                }
            }
        }

        /// <summary>
        /// Industry and NASDAQ have the tighter StringLength(20) limit. A 21-character value fails
        /// validation here even though it would fit the 50-character address fields.
        /// </summary>
        [DataMember]
        [RoundtripOriginal]
        [ConcurrencyCheck]
        [StringLength(20)]
        public string Industry {
            get { return _industry; }
            set {
                if (_industry != value) {
                    RaiseDataMemberChanging("Industry");
                    ValidateProperty("Industry", value);
                    _industry = value;
                    RaiseDataMemberChanged("Industry");
                }
            }
        }

        /// <summary>
        /// Three-state flag in which null, true and false are distinct, so switching from null to
        /// false counts as a change and raises notifications.
        /// </summary>
        [DataMember]
        [RoundtripOriginal]
        [ConcurrencyCheck]
        public bool? IsActive {
            get { return _isActive; }
            set {
                if (_isActive != value) {
                    RaiseDataMemberChanging("IsActive");
                    ValidateProperty("IsActive", value);
                    _isActive = value;
                    RaiseDataMemberChanged("IsActive");
                }
            }
        }

        [DataMember]
        [RoundtripOriginal]
        [ConcurrencyCheck]
        [StringLength(50)]
        public string Name {
            get { return _name; }
            set {
                if (_name != value) {
                    RaiseDataMemberChanging("Name");
                    ValidateProperty("Name", value);
                    _name = value;
                    RaiseDataMemberChanged("Name");
                }
            }
        }

        [DataMember]
        [RoundtripOriginal]
        [ConcurrencyCheck]
        [StringLength(20)]
        public string NASDAQ {
            get { return _nasdaq; }
            set {
                if (_nasdaq != value) {
                    RaiseDataMemberChanging("NASDAQ");
                    ValidateProperty("NASDAQ", value);
                    _nasdaq = value;
                    RaiseDataMemberChanged("NASDAQ");
                }
            }
        }

        /// <summary>
        /// Company notes allow 600 characters, six times the 100-character limit on Activity.Notes.
        /// </summary>
        [DataMember]
        [RoundtripOriginal]
        [ConcurrencyCheck]
        [StringLength(600)]
        public string Notes {
            get { return _notes; }
            set {
                if (_notes != value) {
                    RaiseDataMemberChanging("Notes");
                    ValidateProperty("Notes", value);
                    _notes = value;
                    RaiseDataMemberChanged("Notes");
                }
            }
        }

        /// <summary>
        /// Hidden, read-only key material. Its original value is round-tripped, but it is not part
        /// of the concurrency check because it lacks ConcurrencyCheck.
        /// </summary>
        [DataMember]
        [Display(AutoGenerateField = false, AutoGenerateFilter = false, Description = "OpenAccess Key", Name = "-ID-")]
        [Editable(false)]
        [ReadOnly(true)]
        [RoundtripOriginal]
        public string[] OpenAccessGenerated {
            get { return _openAccessGenerated; }
            set {
                // Reference comparison: a new array with equal contents still raises
                // PropertyChanged, while editing an element in place raises nothing. Like the key,
                // this setter skips the changing/changed pair.
                if (_openAccessGenerated != value) {
                    ValidateProperty("OpenAccessGenerated", value);
                    _openAccessGenerated = value;
                    RaisePropertyChanged("OpenAccessGenerated");
                }
            }
        }

        [DataMember]
        [RoundtripOriginal]
        [ConcurrencyCheck]
        [StringLength(50)]
        public string Postcode {
            get { return _postcode; }
            set {
                if (_postcode != value) {
                    RaiseDataMemberChanging("Postcode");
                    ValidateProperty("Postcode", value);
                    _postcode = value;
                    RaiseDataMemberChanged("Postcode");
                }
            }
        }

        /// <summary>
        /// Nullable decimal compared by value, so 1.0 and 1.00 are equal and assigning one over the
        /// other raises no notifications.
        /// </summary>
        [DataMember]
        [RoundtripOriginal]
        [ConcurrencyCheck]
        public decimal? Revenue {
            get { return _revenue; }
            set {
                if (_revenue != value) {
                    RaiseDataMemberChanging("Revenue");
                    ValidateProperty("Revenue", value);
                    _revenue = value;
                    RaiseDataMemberChanged("Revenue");
                }
            }
        }

        [DataMember]
        [RoundtripOriginal]
        [ConcurrencyCheck]
        [StringLength(50)]
        public string State {
            get { return _state; }
            set {
                if (_state != value) {
                    RaiseDataMemberChanging("State");
                    ValidateProperty("State", value);
                    _state = value;
                    RaiseDataMemberChanged("State");
                }
            }
        }

        [DataMember]
        [RoundtripOriginal]
        [ConcurrencyCheck]
        [StringLength(100)]
        public string Website {
            get { return _website; }
            set {
                if (_website != value) {
                    RaiseDataMemberChanging("Website");
                    ValidateProperty("Website", value);
                    _website = value;
                    RaiseDataMemberChanged("Website");
                }
            }
        }

        /// <summary>
        /// Returns the boxed CompanyID. Any two Company instances with the same key share this
        /// identity, which the client entity container uses to match them.
        /// </summary>
        public override object GetIdentity() {
            return _companyID;
        }
    }
}
