/*
 * Defines two client-side WCF RIA Services entities, Activity and Company, each built from private
 * backing fields exposed through data-contract properties. Every setter returns early when the new
 * value equals the stored one. Otherwise it validates the value against the property's attributes,
 * writes the field and notifies listeners. Ordinary data members wrap the write in
 * RaiseDataMemberChanging and RaiseDataMemberChanged so the Entity base class can track the
 * change. The integer key and the OpenAccessGenerated array use only RaisePropertyChanged.
 * GetIdentity hands the base class the integer key, which serves as the entity's identity.
 */
namespace CRM.DataAccess
{
    using System;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.Runtime.Serialization;
    using System.ServiceModel.DomainServices.Client;
    using System.ServiceModel.DomainServices.Client.ApplicationServices;


    /// <summary>
    /// The 'Activity' entity class.
    /// </summary>
    /// <remarks>
    /// Generated based on the OpenAccess class, 'CRM.DataAccess.Activity'.
    /// </remarks>
    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/CRM.DataAccess")]
    public sealed partial class Activity : Entity
    {
        
        /// <summary>
        /// Backing field for the key and the value GetIdentity returns. A newly constructed
        /// Activity holds 0 here until a key is assigned.
        /// </summary>
        private int _activityID;
        
        /// <summary>
        /// A null in this nullable field means no date is stored. The setter's lifted != treats
        /// null over null as no change.
        /// </summary>
        private System.Nullable<System.DateTime> _dateCreated;
        
        private string _description;
        
        private System.Nullable<System.DateTime> _dueDate;
        
        /// <summary>
        /// Plain nullable integers: this class declares no navigation property beside _employeeID
        /// or _opportunityID, and no code here reads or checks them.
        /// </summary>
        private System.Nullable<int> _employeeID;
        
        private string _notes;
        
        /// <summary>
        /// Backing array for OpenAccessGenerated. Because the setter compares arrays with !=, which
        /// is reference equality, a new array with identical contents still counts as a change.
        /// Assigning the same instance again does nothing.
        /// </summary>
        private string[] _openAccessGenerated;
        
        private System.Nullable<int> _opportunityID;
        
        /// <summary>
        /// _priority holds the raw nullable integer and _priorityType the enum-typed value. They
        /// are separate fields, and nothing in this class keeps them in step, so setting Priority
        /// leaves PriorityType as it was and the reverse.
        /// </summary>
        private System.Nullable<int> _priority;
        
        private PriorityType _priorityType;
        
        private System.Nullable<int> _status;
        
        /// <summary>
        /// Same split as priority: _status is the nullable integer and _statusType the enum. Each
        /// has its own setter, and neither updates the other.
        /// </summary>
        private ActivityStatusType _statusType;
        
        private System.Nullable<int> _type;
        
        /// <summary>
        /// _type and _typeAsEnum follow the same pattern as the priority and status pairs, with no
        /// link between them in this class.
        /// </summary>
        private ActivityType _typeAsEnum;
        
        /// <summary>
        /// Initializes a new instance of the <see cref="Activity"/> class.
        /// </summary>
        public Activity()
        {
        }
        
        /// <summary>
        /// Gets or sets the 'ActivityID' value.
        /// </summary>
        [Editable(false, AllowInitialValue=true)]
        [Key()]
        [DataMember()]
        [ConcurrencyCheck()]
        [RoundtripOriginal()]
        public int ActivityID
        {
            get
            {
                return this._activityID;
            }
            set
            {
                // Equal values are ignored, so assigning 5 over an existing 5 skips validation and
                // raises no notification.
                if ((this._activityID != value))
                {
                    // The key notifies through RaisePropertyChanged rather than the
                    // changing/changed pair, so listeners see the new value but the base class's
                    // data-member change hooks are not called. The Editable attribute above allows
                    // the key only as an initial value.
                    this.ValidateProperty("ActivityID", value);
                    this._activityID = value;
                    this.RaisePropertyChanged("ActivityID");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'DateCreated' value.
        /// </summary>
        [DataMember()]
        [ConcurrencyCheck()]
        [RoundtripOriginal()]
        public System.Nullable<System.DateTime> DateCreated
        {
            get
            {
                return this._dateCreated;
            }
            set
            {
                // For DateTime? the lifted != is true when exactly one side is null or both hold
                // different dates. Clearing a set date to null counts as a change, and null over
                // null does not.
                if ((this._dateCreated != value))
                {

                    // RaiseDataMemberChanging has to run before the field is written so the base
                    // class does its change tracking while the old value is still in place.
                    // ConcurrencyCheck and RoundtripOriginal mark this member's original value to
                    // be sent back with updates.
                    this.RaiseDataMemberChanging("DateCreated");
                    // Validation runs before assignment. DateCreated declares no length or range
                    // attribute, so any date or null is accepted here.
                    this.ValidateProperty("DateCreated", value);
                    this._dateCreated = value;
                    // The closing half of the pair runs only after the field holds the new value,
                    // so handlers that read DateCreated see the updated date.
                    this.RaiseDataMemberChanged("DateCreated");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'Description' value.
        /// </summary>
        [StringLength(100)]
        [DataMember()]
        [ConcurrencyCheck()]
        [RoundtripOriginal()]
        public string Description
        {
            get
            {
                return this._description;
            }
            set
            {
                // String != compares contents, not references, so assigning an equal string from
                // another source raises nothing.
                if ((this._description != value))
                {

                    this.RaiseDataMemberChanging("Description");
                    // StringLength(100) is checked here. A 101-character description fails, while
                    // null passes because StringLength does not reject null.
                    this.ValidateProperty("Description", value);
                    this._description = value;
                    this.RaiseDataMemberChanged("Description");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'DueDate' value.
        /// </summary>
        [DataMember()]
        [ConcurrencyCheck()]
        [RoundtripOriginal()]
        public System.Nullable<System.DateTime> DueDate
        {
            get
            {
                return this._dueDate;
            }
            set
            {
                // Same order as the other data members: skip if equal, announce the change,
                // validate, store, then announce completion. Swapping the steps would let tracking
                // see the new value as the old one.
                if ((this._dueDate != value))
                {
                    
                    this.RaiseDataMemberChanging("DueDate");
                    this.ValidateProperty("DueDate", value);
                    this._dueDate = value;
                    this.RaiseDataMemberChanged("DueDate");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'EmployeeID' value.
        /// </summary>
        [DataMember()]
        [ConcurrencyCheck()]
        [RoundtripOriginal()]
        public System.Nullable<int> EmployeeID
        {
            get
            {
                return this._employeeID;
            }
            set
            {
                // For int? 3 over null or null over 3 is a change, but null over null is not.
                if ((this._employeeID != value))
                {

                    this.RaiseDataMemberChanging("EmployeeID");
                    this.ValidateProperty("EmployeeID", value);
                    this._employeeID = value;
                    this.RaiseDataMemberChanged("EmployeeID");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'Notes' value.
        /// </summary>
        [StringLength(100)]
        [DataMember()]
        [ConcurrencyCheck()]
        [RoundtripOriginal()]
        public string Notes
        {
            get
            {
                return this._notes;
            }
            set
            {
                // Activity's Notes shares Description's 100-character cap, whereas Company.Notes
                // allows 600.
                if ((this._notes != value))
                {

                    this.RaiseDataMemberChanging("Notes");
                    this.ValidateProperty("Notes", value);
                    this._notes = value;
                    this.RaiseDataMemberChanged("Notes");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'OpenAccessGenerated' value.
        /// </summary>
        [Editable(false)]
        [Display(AutoGenerateField=false, AutoGenerateFilter=false, Name="-ID-", Description="OpenAccess Key")]
        [System.ComponentModel.ReadOnly(true)]
        [DataMember()]
        [RoundtripOriginal()]
        public string[] OpenAccessGenerated
        {
            get
            {
                return this._openAccessGenerated;
            }
            set
            {
                // Reference comparison again: only a different array instance gets past this
                // check.
                if ((this._openAccessGenerated != value))
                {
                    this.ValidateProperty("OpenAccessGenerated", value);
                    this._openAccessGenerated = value;
                    this.RaisePropertyChanged("OpenAccessGenerated");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'OpportunityID' value.
        /// </summary>
        [DataMember()]
        [ConcurrencyCheck()]
        [RoundtripOriginal()]
        public System.Nullable<int> OpportunityID
        {
            get
            {
                return this._opportunityID;
            }
            set
            {
                if ((this._opportunityID != value))
                {

                    this.RaiseDataMemberChanging("OpportunityID");
                    this.ValidateProperty("OpportunityID", value);
                    this._opportunityID = value;
                    this.RaiseDataMemberChanged("OpportunityID");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'Priority' value.
        /// </summary>
        [DataMember()]
        [ConcurrencyCheck()]
        [RoundtripOriginal()]
        public System.Nullable<int> Priority
        {
            get
            {
                return this._priority;
            }
            set
            {
                // Writes only _priority. A value stored here is not mirrored into PriorityType.
                if ((this._priority != value))
                {

                    this.RaiseDataMemberChanging("Priority");
                    this.ValidateProperty("Priority", value);
                    this._priority = value;
                    this.RaiseDataMemberChanged("Priority");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'PriorityType' value.
        /// </summary>
        [DataMember()]
        public PriorityType PriorityType
        {
            get
            {
                return this._priorityType;
            }
            set
            {
                // Enum != compares underlying values. PriorityType carries DataMember but neither
                // ConcurrencyCheck nor RoundtripOriginal, so unlike Priority its original value is
                // not kept for update comparison.
                if ((this._priorityType != value))
                {

                    this.RaiseDataMemberChanging("PriorityType");
                    this.ValidateProperty("PriorityType", value);
                    this._priorityType = value;
                    this.RaiseDataMemberChanged("PriorityType");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'Status' value.
        /// </summary>
        [DataMember()]
        [ConcurrencyCheck()]
        [RoundtripOriginal()]
        public System.Nullable<int> Status
        {
            get
            {
                return this._status;
            }
            set
            {
                // Writes only _status. StatusType keeps its own value.
                if ((this._status != value))
                {

                    this.RaiseDataMemberChanging("Status");
                    this.ValidateProperty("Status", value);
                    this._status = value;
                    this.RaiseDataMemberChanged("Status");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'StatusType' value.
        /// </summary>
        [DataMember()]
        public ActivityStatusType StatusType
        {
            get
            {
                return this._statusType;
            }
            set
            {
                // StatusType, like PriorityType, is serialized but not marked for concurrency
                // checks or original-value round-tripping.
                if ((this._statusType != value))
                {

                    this.RaiseDataMemberChanging("StatusType");
                    this.ValidateProperty("StatusType", value);
                    this._statusType = value;
                    this.RaiseDataMemberChanged("StatusType");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'Type' value.
        /// </summary>
        [DataMember()]
        [ConcurrencyCheck()]
        [RoundtripOriginal()]
        public System.Nullable<int> Type
        {
            get
            {
                return this._type;
            }
            set
            {
                // Writes only _type. TypeAsEnum is independent of it.
                if ((this._type != value))
                {

                    this.RaiseDataMemberChanging("Type");
                    this.ValidateProperty("Type", value);
                    this._type = value;
                    this.RaiseDataMemberChanged("Type");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'TypeAsEnum' value.
        /// </summary>
        [DataMember()]
        public ActivityType TypeAsEnum
        {
            get
            {
                return this._typeAsEnum;
            }
            set
            {
                // TypeAsEnum is the third enum member without concurrency or round-trip
                // attributes. Its change still goes through the changing/changed pair, so the
                // entity tracks it like any other data member.
                if ((this._typeAsEnum != value))
                {

                    this.RaiseDataMemberChanging("TypeAsEnum");
                    this.ValidateProperty("TypeAsEnum", value);
                    this._typeAsEnum = value;
                    this.RaiseDataMemberChanged("TypeAsEnum");
                }
            }
        }
        
        /// <summary>
        /// Returns the value of the identity key properties that define the unique identity of the entity.
        /// </summary>
        /// <returns>
        /// The identity key property value.
        /// </returns>
        public override object GetIdentity()
        {
            // Boxes the int key. Activities not yet given a key all report 0 here.
            return this._activityID;
        }
    }
    
    /// <summary>
    /// The 'Company' entity class.
    /// </summary>
    /// <remarks>
    /// Generated based on the OpenAccess class, 'CRM.DataAccess.Company'.
    /// </remarks>
    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/CRM.DataAccess")]
    public sealed partial class Company : Entity
    {
        
        /// <summary>
        /// _address, _city, _state, _postcode and _country are independent strings, each capped at
        /// 50 characters by its property's StringLength attribute.
        /// </summary>
        private string _address;
        
        private string _city;
        
        /// <summary>
        /// Key field returned by GetIdentity. It defaults to 0 on a new Company.
        /// </summary>
        private int _companyID;
        
        private string _country;
        
        /// <summary>
        /// Nullable integer with no navigation property in this class.
        /// </summary>
        private System.Nullable<int> _imageID;
        
        private string _industry;
        
        /// <summary>
        /// Three-state flag: null is distinct from false, and changing null to false passes the
        /// setter's lifted != as a change.
        /// </summary>
        private System.Nullable<bool> _isActive;
        
        private string _name;
        
        /// <summary>
        /// Backing field for NASDAQ, limited to 20 characters by its property.
        /// </summary>
        private string _nasdaq;
        
        private string _notes;
        
        private string[] _openAccessGenerated;
        
        private string _postcode;
        
        /// <summary>
        /// A decimal keeps exact base-ten amounts. The setter's lifted != compares numerically, so
        /// 10.0m and 10.00m are equal, and assigning one over the other raises no change.
        /// </summary>
        private System.Nullable<decimal> _revenue;
        
        private string _state;
        
        /// <summary>
        /// Website allows up to 100 characters, twice the limit of the address fields.
        /// </summary>
        private string _website;
        
        /// <summary>
        /// Initializes a new instance of the <see cref="Company"/> class.
        /// </summary>
        public Company()
        {
        }
        
        /// <summary>
        /// Gets or sets the 'Address' value.
        /// </summary>
        [StringLength(50)]
        [DataMember()]
        [ConcurrencyCheck()]
        [RoundtripOriginal()]
        public string Address
        {
            get
            {
                return this._address;
            }
            set
            {
                if ((this._address != value))
                {

                    this.RaiseDataMemberChanging("Address");
                    this.ValidateProperty("Address", value);
                    this._address = value;
                    this.RaiseDataMemberChanged("Address");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'City' value.
        /// </summary>
        [StringLength(50)]
        [DataMember()]
        [ConcurrencyCheck()]
        [RoundtripOriginal()]
        public string City
        {
            get
            {
                return this._city;
            }
            set
            {
                // City shares the 50-character cap: a 51-character city fails validation and null
                // passes.
                if ((this._city != value))
                {

                    this.RaiseDataMemberChanging("City");
                    this.ValidateProperty("City", value);
                    this._city = value;
                    this.RaiseDataMemberChanged("City");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'CompanyID' value.
        /// </summary>
        [Editable(false, AllowInitialValue=true)]
        [Key()]
        [DataMember()]
        [ConcurrencyCheck()]
        [RoundtripOriginal()]
        public int CompanyID
        {
            get
            {
                return this._companyID;
            }
            set
            {
                // Equal keys are ignored, as in Activity.
                if ((this._companyID != value))
                {
                    // The key is validated and then announced with RaisePropertyChanged alone,
                    // outside the changing/changed pair used for tracked data members.
                    this.ValidateProperty("CompanyID", value);
                    this._companyID = value;
                    this.RaisePropertyChanged("CompanyID");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'Country' value.
        /// </summary>
        [StringLength(50)]
        [DataMember()]
        [ConcurrencyCheck()]
        [RoundtripOriginal()]
        public string Country
        {
            get
            {
                return this._country;
            }
            set
            {
                if ((this._country != value))
                {

                    this.RaiseDataMemberChanging("Country");
                    this.ValidateProperty("Country", value);
                    this._country = value;
                    this.RaiseDataMemberChanged("Country");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'ImageID' value.
        /// </summary>
        [DataMember()]
        [ConcurrencyCheck()]
        [RoundtripOriginal()]
        public System.Nullable<int> ImageID
        {
            get
            {
                return this._imageID;
            }
            set
            {
                if ((this._imageID != value))
                {

                    this.RaiseDataMemberChanging("ImageID");
                    // Same lifted comparison as the other int? members: null over null is skipped.
                    this.ValidateProperty("ImageID", value);
                    this._imageID = value;
                    this.RaiseDataMemberChanged("ImageID");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'Industry' value.
        /// </summary>
        [StringLength(20)]
        [DataMember()]
        [ConcurrencyCheck()]
        [RoundtripOriginal()]
        public string Industry
        {
            get
            {
                return this._industry;
            }
            set
            {
                if ((this._industry != value))
                {

                    this.RaiseDataMemberChanging("Industry");
                    // Industry is capped at 20 characters, so a 21-character industry name fails
                    // validation here.
                    this.ValidateProperty("Industry", value);
                    this._industry = value;
                    this.RaiseDataMemberChanged("Industry");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'IsActive' value.
        /// </summary>
        [DataMember()]
        [ConcurrencyCheck()]
        [RoundtripOriginal()]
        public System.Nullable<bool> IsActive
        {
            get
            {
                return this._isActive;
            }
            set
            {
                if ((this._isActive != value))
                {

                    this.RaiseDataMemberChanging("IsActive");
                    // Validation of a bool? has no attribute to enforce here beyond the
                    // data-contract and concurrency markers.
                    this.ValidateProperty("IsActive", value);
                    this._isActive = value;
                    this.RaiseDataMemberChanged("IsActive");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'Name' value.
        /// </summary>
        [StringLength(50)]
        [DataMember()]
        [ConcurrencyCheck()]
        [RoundtripOriginal()]
        public string Name
        {
            get
            {
                return this._name;
            }
            set
            {
                if ((this._name != value))
                {

                    this.RaiseDataMemberChanging("Name");
                    // Name is limited to 50 characters. An empty string is within range and
                    // passes.
                    this.ValidateProperty("Name", value);
                    this._name = value;
                    this.RaiseDataMemberChanged("Name");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'NASDAQ' value.
        /// </summary>
        [StringLength(20)]
        [DataMember()]
        [ConcurrencyCheck()]
        [RoundtripOriginal()]
        public string NASDAQ
        {
            get
            {
                return this._nasdaq;
            }
            set
            {
                if ((this._nasdaq != value))
                {

                    this.RaiseDataMemberChanging("NASDAQ");
                    // NASDAQ uses the same 20-character limit as Industry.
                    this.ValidateProperty("NASDAQ", value);
                    this._nasdaq = value;
                    this.RaiseDataMemberChanged("NASDAQ");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'Notes' value.
        /// </summary>
        [StringLength(600)]
        [DataMember()]
        [ConcurrencyCheck()]
        [RoundtripOriginal()]
        public string Notes
        {
            get
            {
                return this._notes;
            }
            set
            {
                if ((this._notes != value))
                {

                    this.RaiseDataMemberChanging("Notes");
                    // Company notes may run to 600 characters, six times Activity's limit.
                    this.ValidateProperty("Notes", value);
                    this._notes = value;
                    this.RaiseDataMemberChanged("Notes");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'OpenAccessGenerated' value.
        /// </summary>
        [Editable(false)]
        [Display(AutoGenerateField=false, AutoGenerateFilter=false, Name="-ID-", Description="OpenAccess Key")]
        [System.ComponentModel.ReadOnly(true)]
        [DataMember()]
        [RoundtripOriginal()]
        public string[] OpenAccessGenerated
        {
            get
            {
                return this._openAccessGenerated;
            }
            set
            {
                if ((this._openAccessGenerated != value))
                {
                    // Like Activity's array, this is announced through RaisePropertyChanged alone
                    // and never through the tracked changing/changed pair.
                    this.ValidateProperty("OpenAccessGenerated", value);
                    this._openAccessGenerated = value;
                    this.RaisePropertyChanged("OpenAccessGenerated");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'Postcode' value.
        /// </summary>
        [StringLength(50)]
        [DataMember()]
        [ConcurrencyCheck()]
        [RoundtripOriginal()]
        public string Postcode
        {
            get
            {
                return this._postcode;
            }
            set
            {
                if ((this._postcode != value))
                {

                    this.RaiseDataMemberChanging("Postcode");
                    this.ValidateProperty("Postcode", value);
                    this._postcode = value;
                    this.RaiseDataMemberChanged("Postcode");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'Revenue' value.
        /// </summary>
        [DataMember()]
        [ConcurrencyCheck()]
        [RoundtripOriginal()]
        public System.Nullable<decimal> Revenue
        {
            get
            {
                return this._revenue;
            }
            set
            {
                if ((this._revenue != value))
                {

                    this.RaiseDataMemberChanging("Revenue");
                    // Revenue has no range attribute, so negative amounts and zero pass validation
                    // here.
                    this.ValidateProperty("Revenue", value);
                    this._revenue = value;
                    this.RaiseDataMemberChanged("Revenue");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'State' value.
        /// </summary>
        [StringLength(50)]
        [DataMember()]
        [ConcurrencyCheck()]
        [RoundtripOriginal()]
        public string State
        {
            get
            {
                return this._state;
            }
            set
            {
                if ((this._state != value))
                {

                    this.RaiseDataMemberChanging("State");
                    // State is another 50-character field in the address group.
                    this.ValidateProperty("State", value);
                    this._state = value;
                    this.RaiseDataMemberChanged("State");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'Website' value.
        /// </summary>
        [StringLength(100)]
        [DataMember()]
        [ConcurrencyCheck()]
        [RoundtripOriginal()]
        public string Website
        {
            get
            {
                return this._website;
            }
            set
            {
                if ((this._website != value))
                {

                    this.RaiseDataMemberChanging("Website");
                    // A 101-character website fails the StringLength(100) check.
                    this.ValidateProperty("Website", value);
                    this._website = value;
                    this.RaiseDataMemberChanged("Website");
                }
            }
        }
        
        /// <summary>
        /// Returns the value of the identity key properties that define the unique identity of the entity.
        /// </summary>
        /// <returns>
        /// The identity key property value.
        /// </returns>
        public override object GetIdentity()
        {
            // Boxes the int key. Companies not yet given a key all report 0 here.
            return this._companyID;
        }
    }

}
