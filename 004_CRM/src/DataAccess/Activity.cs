/*
 * Holds one activity record on the client as a change-tracked entity that is sent to and from the
 * server under the data contract namespace. Each data setter follows the same order: compare with
 * the stored value, raise the changing notification, validate the new value against the property's
 * attributes, store it, then raise the changed notification. An unchanged value skips all of these
 * steps. Most columns are nullable and carry RoundtripOriginal and ConcurrencyCheck, so their
 * loaded values go back with a submit for the optimistic concurrency check. The enum-typed
 * properties sit beside the raw integer columns and are stored separately; nothing here converts
 * between them.
 */
namespace CRM.DataAccess {
    using System;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.ServiceModel.DomainServices.Client;
    using System.ServiceModel.DomainServices.Client.ApplicationServices;
    using System.Runtime.Serialization;

    /// <summary>
    /// Derives from the RIA Services Entity base, which supplies the change tracking, validation
    /// and notification methods every setter calls. Only members marked DataMember are exchanged
    /// with the server.
    /// </summary>
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/CRM.DataAccess")]
    public sealed class Activity : Entity {

        private int _activityID;
        private DateTime? _dateCreated;
        private string _description;
        private DateTime? _dueDate;
        private int? _employeeID;
        private string _notes;
        /// <summary>
        /// Key array that is only ever assigned as a whole; see the OpenAccessGenerated setter for
        /// how a reassignment is detected.
        /// </summary>
        private string[] _openAccessGenerated;
        private int? _opportunityID;
        private int? _priority;
        private PriorityType _priorityType;
        private int? _status;
        private ActivityStatusType _statusType;
        private int? _type;
        private ActivityType _typeAsEnum;

        /// <summary>
        /// Primary key. Editable(false, AllowInitialValue = true) lets it be set on a new entity
        /// but marks it as not editable afterwards. Unlike the data columns, its setter raises only
        /// PropertyChanged, without the changing/changed pair the other setters use for change
        /// tracking.
        /// </summary>
        [DataMember]
        [Key]
        [Editable(false, AllowInitialValue = true)]
        [RoundtripOriginal]
        [ConcurrencyCheck]
        public int ActivityID {
            get { return _activityID; }
            set {
                if (_activityID != value) {
                    ValidateProperty("ActivityID", value);
                    _activityID = value;
                    RaisePropertyChanged("ActivityID");
                }
            }
        }

        [DataMember]
        [RoundtripOriginal]
        [ConcurrencyCheck]
        public DateTime? DateCreated {
            get { return _dateCreated; }
            set {
                // Nullable comparison: going from null to a date, or from a date to null, counts
                // as a change, while null to null does not, so no notifications fire.
                if (_dateCreated != value) {
                    RaiseDataMemberChanging("DateCreated");
                    ValidateProperty("DateCreated", value);
                    _dateCreated = value;
                    RaiseDataMemberChanged("DateCreated");
                }
            }
        }

        /// <summary>
        /// ValidateProperty checks StringLength(100) before the field is assigned. A 101-character
        /// description fails validation, while null passes the length rule.
        /// </summary>
        [DataMember]
        [RoundtripOriginal]
        [ConcurrencyCheck]
        [StringLength(100)]
        public string Description {
            get { return _description; }
            set {
                if (_description != value) {
                    RaiseDataMemberChanging("Description");
                    ValidateProperty("Description", value);
                    _description = value;
                    RaiseDataMemberChanged("Description");
                }
            }
        }

        [DataMember]
        [RoundtripOriginal]
        [ConcurrencyCheck]
        public DateTime? DueDate {
            get { return _dueDate; }
            set {
                if (_dueDate != value) {
                    RaiseDataMemberChanging("DueDate");
                    ValidateProperty("DueDate", value);
                    _dueDate = value;
                    RaiseDataMemberChanged("DueDate");
                }
            }
        }

        [DataMember]
        [RoundtripOriginal]
        [ConcurrencyCheck]
        public int? EmployeeID {
            get { return _employeeID; }
            set {
                if (_employeeID != value) {
                    RaiseDataMemberChanging("EmployeeID");
                    ValidateProperty("EmployeeID", value);
                    _employeeID = value;
                    RaiseDataMemberChanged("EmployeeID");
                }
            }
        }

        [DataMember]
        [RoundtripOriginal]
        [ConcurrencyCheck]
        [StringLength(100)]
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
        /// Key material kept only for round-tripping. It is hidden from generated fields and
        /// filters and marked read-only and not editable. Its original value is sent back, but
        /// unlike the data columns it has no ConcurrencyCheck.
        /// </summary>
        [DataMember]
        [Display(AutoGenerateField = false, AutoGenerateFilter = false, Description = "OpenAccess Key", Name = "-ID-")]
        [Editable(false)]
        [ReadOnly(true)]
        [RoundtripOriginal]
        public string[] OpenAccessGenerated {
            get { return _openAccessGenerated; }
            set {
                // Arrays compare by reference here. Assigning a new array holding the same two
                // strings still counts as a change and raises PropertyChanged, while changing an
                // element inside the stored array raises nothing.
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
        public int? OpportunityID {
            get { return _opportunityID; }
            set {
                if (_opportunityID != value) {
                    RaiseDataMemberChanging("OpportunityID");
                    ValidateProperty("OpportunityID", value);
                    _opportunityID = value;
                    RaiseDataMemberChanged("OpportunityID");
                }
            }
        }

        [DataMember]
        [RoundtripOriginal]
        [ConcurrencyCheck]
        public int? Priority {
            get { return _priority; }
            set {
                if (_priority != value) {
                    RaiseDataMemberChanging("Priority");
                    ValidateProperty("Priority", value);
                    _priority = value;
                    RaiseDataMemberChanged("Priority");
                }
            }
        }

        /// <summary>
        /// Unlike Priority, this enum property and the StatusType and TypeAsEnum ones below carry
        /// no RoundtripOriginal or ConcurrencyCheck. A change to them still goes through the
        /// changing/changed pair, but their original values are not sent back for the concurrency
        /// check. Setting Priority leaves this property as it was, and the reverse holds too.
        /// </summary>
        [DataMember]
        public PriorityType PriorityType {
            get { return _priorityType; }
            set {
                if (_priorityType != value) {
                    RaiseDataMemberChanging("PriorityType");
                    ValidateProperty("PriorityType", value);
                    _priorityType = value;
                    RaiseDataMemberChanged("PriorityType");
                }
            }
        }

        [DataMember]
        [RoundtripOriginal]
        [ConcurrencyCheck]
        public int? Status {
            get { return _status; }
            set {
                if (_status != value) {
                    RaiseDataMemberChanging("Status");
                    ValidateProperty("Status", value);
                    _status = value;
                    RaiseDataMemberChanged("Status");
                }
            }
        }

        [DataMember]
        public ActivityStatusType StatusType {
            get { return _statusType; }
            set {
                if (_statusType != value) {
                    RaiseDataMemberChanging("StatusType");
                    ValidateProperty("StatusType", value);
                    _statusType = value;
                    RaiseDataMemberChanged("StatusType");
                }
            }
        }

        [DataMember]
        [RoundtripOriginal]
        [ConcurrencyCheck]
        public int? Type {
            get { return _type; }
            set {
                if (_type != value) {
                    RaiseDataMemberChanging("Type");
                    ValidateProperty("Type", value);
                    _type = value;
                    RaiseDataMemberChanged("Type");
                }
            }
        }

        [DataMember]
        public ActivityType TypeAsEnum {
            get { return _typeAsEnum; }
            set {
                if (_typeAsEnum != value) {
                    RaiseDataMemberChanging("TypeAsEnum");
                    ValidateProperty("TypeAsEnum", value);
                    _typeAsEnum = value;
                    RaiseDataMemberChanged("TypeAsEnum");
                }
            }
        }

        /// <summary>
        /// Returns ActivityID boxed as object. Two instances with the same ActivityID report the
        /// same identity, which the client entity container uses to match them.
        /// </summary>
        public override object GetIdentity() {
            return _activityID;
        }
    }
}
