namespace CRM.Web
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.Diagnostics;
    using System.Linq;
    using System.ServiceModel;
    using System.ServiceModel.DomainServices.Client;
    using System.ServiceModel.DomainServices.Client.ApplicationServices;
    using System.ServiceModel.Web;
    using System.Windows;
    using System.Windows.Ink;
    using System.Windows.Media.Animation;
    using CRM.DataAccess;
    
    
    /// <summary>
    /// The DomainContext corresponding to the 'CRMDomainService' DomainService.
    /// </summary>
    public sealed partial class CRMDomainContext : DomainContext
    {
        #region Extensibility Method Definitions
        /// <summary>
        /// This method is invoked from the constructor once initialization is complete and
        /// can be used for further object setup.
        /// </summary>
        partial void OnCreated();
        #endregion
        
        /// <summary>
        /// Initializes a new instance of the <see cref="CRMDomainContext"/> class.
        /// </summary>
        public CRMDomainContext() : 
                this(new WebDomainClient<CRM.Web.CRMDomainContext.ICRMDomainServiceContract>(new System.Uri("CRM-Web-CRMDomainService.svc", System.UriKind.Relative))) {
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="CRMDomainContext"/> class with the specified service URI.
        /// </summary>
        /// <param name="serviceUri">URI of the domain service.</param>
        public CRMDomainContext(System.Uri serviceUri) : 
                this(new WebDomainClient<CRM.Web.CRMDomainContext.ICRMDomainServiceContract>(serviceUri)) {
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="CRMDomainContext"/> class with the specified <see cref="DomainClient"/>.
        /// </summary>
        /// <param name="domainClient">The <see cref="DomainClient"/> instance to be used by the context to access the domain service.</param>
        public CRMDomainContext(DomainClient domainClient) : 
                base(domainClient) {
            // OnCreated runs last, after the base constructor has set up the domain client. A
            // partial implementation can therefore already use the context's entity sets and
            // queries.
            this.OnCreated();
        }
        
        /// <summary>
        /// Gets the set of <see cref="Activity"/> entities.
        /// </summary>
        public EntitySet<Activity> Activities
        {
            get
            {
                // The container creates each set once in its constructor, so every call returns
                // that same tracked set. Asking for a type the container never registered would
                // throw.
                return base.EntityContainer.GetEntitySet<Activity>();
            }
        }
        
        /// <summary>
        /// Gets the set of <see cref="Company"/> entities.
        /// </summary>
        public EntitySet<Company> Companies
        {
            get
            {
                return base.EntityContainer.GetEntitySet<Company>();
            }
        }
        
        /// <summary>
        /// Gets the set of <see cref="Contact"/> entities.
        /// </summary>
        public EntitySet<Contact> Contacts
        {
            get
            {
                return base.EntityContainer.GetEntitySet<Contact>();
            }
        }
        
        /// <summary>
        /// Gets the set of <see cref="Employee"/> entities.
        /// </summary>
        public EntitySet<Employee> Employees
        {
            get
            {
                return base.EntityContainer.GetEntitySet<Employee>();
            }
        }
        
        /// <summary>
        /// Gets the set of <see cref="Image"/> entities.
        /// </summary>
        public EntitySet<Image> Images
        {
            get
            {
                return base.EntityContainer.GetEntitySet<Image>();
            }
        }
        
        /// <summary>
        /// Gets the set of <see cref="Opportunity"/> entities.
        /// </summary>
        public EntitySet<Opportunity> Opportunities
        {
            get
            {
                return base.EntityContainer.GetEntitySet<Opportunity>();
            }
        }
        
        /// <summary>
        /// Gets the set of <see cref="Product"/> entities.
        /// </summary>
        public EntitySet<Product> Products
        {
            get
            {
                return base.EntityContainer.GetEntitySet<Product>();
            }
        }
        
        /// <summary>
        /// Gets the set of <see cref="SalesTrend"/> entities.
        /// </summary>
        public EntitySet<SalesTrend> SalesTrends
        {
            get
            {
                // This set holds SalesTrend entities that cannot be changed locally, because of
                // the flags used when the container registers it.
                return base.EntityContainer.GetEntitySet<SalesTrend>();
            }
        }
        
        /// <summary>
        /// Creates a new <see cref="EntityQuery&lt;Activity&gt;"/> instance to invoke the <see cref="GetActivities"/> query.
        /// </summary>
        public EntityQuery<Activity> GetActivitiesQuery()
        {
            // The name passed here is the client method's own name, while CreateQuery on the next
            // line takes the service operation's name. The two differ by the "Query" suffix.
            this.ValidateMethod("GetActivitiesQuery", null);
            // The third argument, hasSideEffects, is false, which matches the WebGet on the
            // contract so the query goes out as a GET. The fourth argument, isComposable, is true,
            // so callers may add Where, OrderBy, Skip or Take before loading. Those clauses are
            // sent to and run by the service.
            return base.CreateQuery<Activity>("GetActivities", null, false, true);
        }
        
        /// <summary>
        /// Creates a new <see cref="EntityQuery&lt;Activity&gt;"/> instance to invoke the <see cref="GetActivitiesByCompanyID"/> query.
        /// </summary>
        public EntityQuery<Activity> GetActivitiesByCompanyIDQuery(int companyID)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("companyID", companyID);
            // ValidateMethod checks the arguments against any validation rules declared for this
            // query. It runs before the query is built, so invalid input throws here without
            // reaching the service.
            this.ValidateMethod("GetActivitiesByCompanyIDQuery", parameters);
            // The key "companyID" must match the service method's parameter name exactly. A
            // renamed key would not bind to the server-side parameter.
            return base.CreateQuery<Activity>("GetActivitiesByCompanyID", parameters, false, true);
        }
        
        /// <summary>
        /// Creates a new <see cref="EntityQuery&lt;Activity&gt;"/> instance to invoke the <see cref="GetActivitiesByContactID"/> query.
        /// </summary>
        public EntityQuery<Activity> GetActivitiesByContactIDQuery(int contactID)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("contactID", contactID);
            this.ValidateMethod("GetActivitiesByContactIDQuery", parameters);
            // The dictionary key "contactID" must keep the same spelling as the service parameter,
            // or the value will not reach it.
            return base.CreateQuery<Activity>("GetActivitiesByContactID", parameters, false, true);
        }
        
        /// <summary>
        /// Creates a new <see cref="EntityQuery&lt;Company&gt;"/> instance to invoke the <see cref="GetCompanies"/> query.
        /// </summary>
        public EntityQuery<Company> GetCompaniesQuery()
        {
            this.ValidateMethod("GetCompaniesQuery", null);
            // Queries with no parameters pass null rather than an empty dictionary, both to
            // validation and to CreateQuery.
            return base.CreateQuery<Company>("GetCompanies", null, false, true);
        }
        
        /// <summary>
        /// Creates a new <see cref="EntityQuery&lt;Contact&gt;"/> instance to invoke the <see cref="GetContacts"/> query.
        /// </summary>
        public EntityQuery<Contact> GetContactsQuery()
        {
            this.ValidateMethod("GetContactsQuery", null);
            return base.CreateQuery<Contact>("GetContacts", null, false, true);
        }
        
        /// <summary>
        /// Creates a new <see cref="EntityQuery&lt;Contact&gt;"/> instance to invoke the <see cref="GetContactsByCompanyID"/> query.
        /// </summary>
        public EntityQuery<Contact> GetContactsByCompanyIDQuery(int companyID)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("companyID", companyID);
            this.ValidateMethod("GetContactsByCompanyIDQuery", parameters);
            // Contacts loaded here join the same Contacts set as GetContacts and
            // GetRecentContacts. Loading by company therefore adds to the set and does not replace
            // it.
            return base.CreateQuery<Contact>("GetContactsByCompanyID", parameters, false, true);
        }
        
        /// <summary>
        /// Creates a new <see cref="EntityQuery&lt;Employee&gt;"/> instance to invoke the <see cref="GetEmployees"/> query.
        /// </summary>
        public EntityQuery<Employee> GetEmployeesQuery()
        {
            this.ValidateMethod("GetEmployeesQuery", null);
            return base.CreateQuery<Employee>("GetEmployees", null, false, true);
        }
        
        /// <summary>
        /// Creates a new <see cref="EntityQuery&lt;Image&gt;"/> instance to invoke the <see cref="GetImages"/> query.
        /// </summary>
        public EntityQuery<Image> GetImagesQuery()
        {
            this.ValidateMethod("GetImagesQuery", null);
            return base.CreateQuery<Image>("GetImages", null, false, true);
        }
        
        /// <summary>
        /// Creates a new <see cref="EntityQuery&lt;Opportunity&gt;"/> instance to invoke the <see cref="GetOpenOpportunities"/> query.
        /// </summary>
        public EntityQuery<Opportunity> GetOpenOpportunitiesQuery()
        {
            this.ValidateMethod("GetOpenOpportunitiesQuery", null);
            // This names a separate service query from GetOpportunities. Which opportunities count
            // as open is decided on the service, not by a filter in this client code.
            return base.CreateQuery<Opportunity>("GetOpenOpportunities", null, false, true);
        }
        
        /// <summary>
        /// Creates a new <see cref="EntityQuery&lt;Opportunity&gt;"/> instance to invoke the <see cref="GetOpportunities"/> query.
        /// </summary>
        public EntityQuery<Opportunity> GetOpportunitiesQuery()
        {
            this.ValidateMethod("GetOpportunitiesQuery", null);
            return base.CreateQuery<Opportunity>("GetOpportunities", null, false, true);
        }
        
        /// <summary>
        /// Creates a new <see cref="EntityQuery&lt;Opportunity&gt;"/> instance to invoke the <see cref="GetOpportunitiesByCompanyID"/> query.
        /// </summary>
        public EntityQuery<Opportunity> GetOpportunitiesByCompanyIDQuery(int companyID)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("companyID", companyID);
            this.ValidateMethod("GetOpportunitiesByCompanyIDQuery", parameters);
            // Opportunities from this and the other opportunity queries all merge into the same
            // Opportunities set. Entities with the same key are tracked as one instance rather
            // than duplicated.
            return base.CreateQuery<Opportunity>("GetOpportunitiesByCompanyID", parameters, false, true);
        }
        
        /// <summary>
        /// Creates a new <see cref="EntityQuery&lt;Opportunity&gt;"/> instance to invoke the <see cref="GetOpportunitiesByContactID"/> query.
        /// </summary>
        public EntityQuery<Opportunity> GetOpportunitiesByContactIDQuery(int contactID)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("contactID", contactID);
            this.ValidateMethod("GetOpportunitiesByContactIDQuery", parameters);
            // The key "contactID" is matched by name against the service parameter.
            return base.CreateQuery<Opportunity>("GetOpportunitiesByContactID", parameters, false, true);
        }
        
        /// <summary>
        /// Creates a new <see cref="EntityQuery&lt;Activity&gt;"/> instance to invoke the <see cref="GetPendingActivitiesForCurrentPeriod"/> query.
        /// </summary>
        public EntityQuery<Activity> GetPendingActivitiesForCurrentPeriodQuery(int daysBeforeToday, int daysAfterToday)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("daysBeforeToday", daysBeforeToday);
            parameters.Add("daysAfterToday", daysAfterToday);
            // Validation covers both day counts together, so a rule on either one stops the query
            // before it is sent.
            this.ValidateMethod("GetPendingActivitiesForCurrentPeriodQuery", parameters);
            // Both day counts are sent as they are, without local range checks. How negative or
            // zero values widen or narrow the period is decided by the service. Both keys must
            // keep the service's parameter names.
            return base.CreateQuery<Activity>("GetPendingActivitiesForCurrentPeriod", parameters, false, true);
        }
        
        /// <summary>
        /// Creates a new <see cref="EntityQuery&lt;Product&gt;"/> instance to invoke the <see cref="GetProducts"/> query.
        /// </summary>
        public EntityQuery<Product> GetProductsQuery()
        {
            this.ValidateMethod("GetProductsQuery", null);
            return base.CreateQuery<Product>("GetProducts", null, false, true);
        }
        
        /// <summary>
        /// Creates a new <see cref="EntityQuery&lt;Contact&gt;"/> instance to invoke the <see cref="GetRecentContacts"/> query.
        /// </summary>
        public EntityQuery<Contact> GetRecentContactsQuery(int count)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("count", count);
            this.ValidateMethod("GetRecentContactsQuery", parameters);
            // The count is forwarded unchanged. Whether zero or a negative number returns nothing,
            // everything or an error depends on the service. Because the query is composable, a
            // client-side Take on top of it can only shrink the result further.
            return base.CreateQuery<Contact>("GetRecentContacts", parameters, false, true);
        }
        
        /// <summary>
        /// Creates a new <see cref="EntityQuery&lt;SalesTrend&gt;"/> instance to invoke the <see cref="GetTrendsByCompanyID"/> query.
        /// </summary>
        public EntityQuery<SalesTrend> GetTrendsByCompanyIDQuery(int companyID)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("companyID", companyID);
            this.ValidateMethod("GetTrendsByCompanyIDQuery", parameters);
            // Trends loaded by this query land in the read-only SalesTrend set. They can be
            // displayed but not edited or submitted from the client.
            return base.CreateQuery<SalesTrend>("GetTrendsByCompanyID", parameters, false, true);
        }
        
        /// <summary>
        /// Asynchronously invokes the <see cref="CommitChanges"/> operation.
        /// </summary>
        /// <param name="callback">An optional callback to invoke when the call completes.</param>
        /// <param name="userState">An optional user state object that will be passed to the <paramref name="callback"/> delegate.</param>
        /// <returns>An <see cref="InvokeOperation"/> object that can be used to track the progress of the invocation and results.</returns>
        public InvokeOperation<bool> CommitChanges(Action<InvokeOperation<bool>> callback, object userState)
        {
            this.ValidateMethod("CommitChanges", null);
            // The fourth argument, hasSideEffects, is true. This marks the call as one that
            // changes server state, so it is not sent as a cacheable GET; the contract has no
            // WebGet on CommitChanges for the same reason. The callback runs when the call
            // completes, whether it succeeded or failed, and userState is handed back unchanged on
            // the operation.
            return this.InvokeOperation<bool>("CommitChanges", typeof(bool), null, true, callback, userState);
        }
        
        /// <summary>
        /// Creates a new <see cref="System.ServiceModel.DomainServices.Client.DomainOperationEntry"/> instance to invoke the <see cref="CommitChanges"/> operation.
        /// </summary>
        /// <returns>A new <see cref="InvokeOperation"/> instance which also provides access to the service operation's parameters and results.</returns>
        public InvokeOperation<bool> CommitChanges()
        {
            this.ValidateMethod("CommitChanges", null);
            // This overload has no callback. The caller must watch the returned operation's
            // Completed event or its HasError and Value properties to learn the result. The cast
            // is needed because the non-generic InvokeOperation returns the base operation type.
            return ((InvokeOperation<bool>)(this.InvokeOperation("CommitChanges", typeof(bool), null, true, null, null)));
        }
        
        /// <summary>
        /// Asynchronously invokes the <see cref="GetDashboardStats"/> operation.
        /// </summary>
        /// <param name="callback">An optional callback to invoke when the call completes.</param>
        /// <param name="userState">An optional user state object that will be passed to the <paramref name="callback"/> delegate.</param>
        /// <returns>An <see cref="InvokeOperation"/> that can be used to track the progress of the invocation and results.</returns>
        public InvokeOperation<DashboardStats> GetDashboardStats(Action<InvokeOperation<DashboardStats>> callback, object userState)
        {
            this.ValidateMethod("GetDashboardStats", null);
            // This is marked as having side effects like CommitChanges, and its contract entry has
            // no WebGet, so it is not a plain GET query. The result is a single DashboardStats
            // value rather than a set of entities. It is not added to any EntitySet and is read
            // from the operation's Value once the call completes.
            return this.InvokeOperation<DashboardStats>("GetDashboardStats", typeof(DashboardStats), null, true, callback, userState);
        }
        
        /// <summary>
        /// Creates a new <see cref="System.ServiceModel.DomainServices.Client.DomainOperationEntry"/> instance to invoke the <see cref="GetDashboardStats"/> operation.
        /// </summary>
        /// <returns>A new <see cref="InvokeOperation"/> instance which also provides access to the service operation's parameters and results.</returns>
        public InvokeOperation<DashboardStats> GetDashboardStats()
        {
            this.ValidateMethod("GetDashboardStats", null);
            // Without a callback, completion must be observed on the returned operation. Value is
            // only meaningful after it completes without an error.
            return ((InvokeOperation<DashboardStats>)(this.InvokeOperation("GetDashboardStats", typeof(DashboardStats), null, true, null, null)));
        }
        
        /// <summary>
        /// Creates a new instance of the <see cref="EntityContainer"/> class.
        /// </summary>
        /// <returns>A new instance of the <see cref="EntityContainer"/> class.</returns>
        protected override EntityContainer CreateEntityContainer()
        {
            // The base class calls this to build the container that holds every entity set. The
            // set of types and the change flags registered there decide what this context can
            // track and submit.
            return new CRMDomainContextEntityContainer();
        }
        
        /// <summary>
        /// Service contract for the DomainService to support the code generated context.
        /// </summary>
        [ServiceContract()]
        public interface ICRMDomainServiceContract
        {
            /// <summary>
            /// Asynchronously invokes the <see cref="CommitChanges"/> operation.
            /// </summary>
            /// <param name="callback">The callback to invoke when the call completes.</param>
            /// <param name="asyncState">An optional user-defined object that qualifies or contains information about an asynchronous operation..</param>
            /// <returns>An <see cref="IAsyncResult"/> that can be used to track the progress of the asynchronous call.</returns>
            [OperationContract(AsyncPattern = true, ReplyAction = "http://tempuri.org/CRMDomainService/CommitChangesResponse", Action = "http://tempuri.org/CRMDomainService/CommitChanges")]
            [FaultContract(typeof(DomainServiceFault), Action="http://tempuri.org/CRMDomainService/CommitChangesDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            IAsyncResult BeginCommitChanges(AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// Ends an pending asynchronous <see cref="CommitChanges"/> operation.
            /// </summary>
            /// <param name="result">The pending asynchronous operation to complete.</param>
            /// <returns>The return value of the <see cref="CommitChanges"/>. </returns>
            bool EndCommitChanges(IAsyncResult result);
            
            /// <summary>
            /// Asynchronously invokes the <see cref="GetActivities"/> operation.
            /// </summary>
            /// <param name="callback">The callback to invoke when the call completes.</param>
            /// <param name="asyncState">An optional user-defined object that qualifies or contains information about an asynchronous operation..</param>
            /// <returns>An <see cref="IAsyncResult"/> that can be used to track the progress of the asynchronous call.</returns>
            [WebGet()]
            [OperationContract(AsyncPattern = true, ReplyAction = "http://tempuri.org/CRMDomainService/GetActivitiesResponse", Action = "http://tempuri.org/CRMDomainService/GetActivities")]
            [FaultContract(typeof(DomainServiceFault), Action="http://tempuri.org/CRMDomainService/GetActivitiesDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            IAsyncResult BeginGetActivities(AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// Ends an pending asynchronous <see cref="GetActivities"/> operation.
            /// </summary>
            /// <param name="result">The pending asynchronous operation to complete.</param>
            /// <returns>The return value of the <see cref="GetActivities"/> operation.</returns>
            QueryResult<Activity> EndGetActivities(IAsyncResult result);
            
            /// <summary>
            /// Asynchronously invokes the <see cref="GetActivitiesByCompanyID"/> operation.
            /// </summary>
            /// <param name="companyID">The value of the 'companyID' parameter.</param>
            /// <param name="callback">The callback to invoke when the call completes.</param>
            /// <param name="asyncState">An optional user-defined object that qualifies or contains information about an asynchronous operation..</param>
            /// <returns>An <see cref="IAsyncResult"/> that can be used to track the progress of the asynchronous call.</returns>
            [WebGet()]
            [OperationContract(AsyncPattern = true, ReplyAction = "http://tempuri.org/CRMDomainService/GetActivitiesByCompanyIDResponse", Action = "http://tempuri.org/CRMDomainService/GetActivitiesByCompanyID")]
            [FaultContract(typeof(DomainServiceFault), Action="http://tempuri.org/CRMDomainService/GetActivitiesByCompanyIDDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            IAsyncResult BeginGetActivitiesByCompanyID(int companyID, AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// Ends an pending asynchronous <see cref="GetActivitiesByCompanyID"/> operation.
            /// </summary>
            /// <param name="result">The pending asynchronous operation to complete.</param>
            /// <returns>The return value of the <see cref="GetActivitiesByCompanyID"/> operation.</returns>
            QueryResult<Activity> EndGetActivitiesByCompanyID(IAsyncResult result);
            
            /// <summary>
            /// Asynchronously invokes the <see cref="GetActivitiesByContactID"/> operation.
            /// </summary>
            /// <param name="contactID">The value of the 'contactID' parameter.</param>
            /// <param name="callback">The callback to invoke when the call completes.</param>
            /// <param name="asyncState">An optional user-defined object that qualifies or contains information about an asynchronous operation..</param>
            /// <returns>An <see cref="IAsyncResult"/> that can be used to track the progress of the asynchronous call.</returns>
            [WebGet()]
            [OperationContract(AsyncPattern = true, ReplyAction = "http://tempuri.org/CRMDomainService/GetActivitiesByContactIDResponse", Action = "http://tempuri.org/CRMDomainService/GetActivitiesByContactID")]
            [FaultContract(typeof(DomainServiceFault), Action="http://tempuri.org/CRMDomainService/GetActivitiesByContactIDDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            IAsyncResult BeginGetActivitiesByContactID(int contactID, AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// Ends an pending asynchronous <see cref="GetActivitiesByContactID"/> operation.
            /// </summary>
            /// <param name="result">The pending asynchronous operation to complete.</param>
            /// <returns>The return value of the <see cref="GetActivitiesByContactID"/> operation.</returns>
            QueryResult<Activity> EndGetActivitiesByContactID(IAsyncResult result);
            
            /// <summary>
            /// Asynchronously invokes the <see cref="GetCompanies"/> operation.
            /// </summary>
            /// <param name="callback">The callback to invoke when the call completes.</param>
            /// <param name="asyncState">An optional user-defined object that qualifies or contains information about an asynchronous operation..</param>
            /// <returns>An <see cref="IAsyncResult"/> that can be used to track the progress of the asynchronous call.</returns>
            [WebGet()]
            [OperationContract(AsyncPattern = true, ReplyAction = "http://tempuri.org/CRMDomainService/GetCompaniesResponse", Action = "http://tempuri.org/CRMDomainService/GetCompanies")]
            [FaultContract(typeof(DomainServiceFault), Action="http://tempuri.org/CRMDomainService/GetCompaniesDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            IAsyncResult BeginGetCompanies(AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// Ends an pending asynchronous <see cref="GetCompanies"/> operation.
            /// </summary>
            /// <param name="result">The pending asynchronous operation to complete.</param>
            /// <returns>The return value of the <see cref="GetCompanies"/> operation.</returns>
            QueryResult<Company> EndGetCompanies(IAsyncResult result);
            
            /// <summary>
            /// Asynchronously invokes the <see cref="GetContacts"/> operation.
            /// </summary>
            /// <param name="callback">The callback to invoke when the call completes.</param>
            /// <param name="asyncState">An optional user-defined object that qualifies or contains information about an asynchronous operation..</param>
            /// <returns>An <see cref="IAsyncResult"/> that can be used to track the progress of the asynchronous call.</returns>
            [WebGet()]
            [OperationContract(AsyncPattern = true, ReplyAction = "http://tempuri.org/CRMDomainService/GetContactsResponse", Action = "http://tempuri.org/CRMDomainService/GetContacts")]
            [FaultContract(typeof(DomainServiceFault), Action="http://tempuri.org/CRMDomainService/GetContactsDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            IAsyncResult BeginGetContacts(AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// Ends an pending asynchronous <see cref="GetContacts"/> operation.
            /// </summary>
            /// <param name="result">The pending asynchronous operation to complete.</param>
            /// <returns>The return value of the <see cref="GetContacts"/> operation.</returns>
            QueryResult<Contact> EndGetContacts(IAsyncResult result);
            
            /// <summary>
            /// Asynchronously invokes the <see cref="GetContactsByCompanyID"/> operation.
            /// </summary>
            /// <param name="companyID">The value of the 'companyID' parameter.</param>
            /// <param name="callback">The callback to invoke when the call completes.</param>
            /// <param name="asyncState">An optional user-defined object that qualifies or contains information about an asynchronous operation..</param>
            /// <returns>An <see cref="IAsyncResult"/> that can be used to track the progress of the asynchronous call.</returns>
            [WebGet()]
            [OperationContract(AsyncPattern = true, ReplyAction = "http://tempuri.org/CRMDomainService/GetContactsByCompanyIDResponse", Action = "http://tempuri.org/CRMDomainService/GetContactsByCompanyID")]
            [FaultContract(typeof(DomainServiceFault), Action="http://tempuri.org/CRMDomainService/GetContactsByCompanyIDDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            IAsyncResult BeginGetContactsByCompanyID(int companyID, AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// Ends an pending asynchronous <see cref="GetContactsByCompanyID"/> operation.
            /// </summary>
            /// <param name="result">The pending asynchronous operation to complete.</param>
            /// <returns>The return value of the <see cref="GetContactsByCompanyID"/> operation.</returns>
            QueryResult<Contact> EndGetContactsByCompanyID(IAsyncResult result);
            
            /// <summary>
            /// Asynchronously invokes the <see cref="GetDashboardStats"/> operation.
            /// </summary>
            /// <param name="callback">The callback to invoke when the call completes.</param>
            /// <param name="asyncState">An optional user-defined object that qualifies or contains information about an asynchronous operation..</param>
            /// <returns>An <see cref="IAsyncResult"/> that can be used to track the progress of the asynchronous call.</returns>
            [OperationContract(AsyncPattern = true, ReplyAction = "http://tempuri.org/CRMDomainService/GetDashboardStatsResponse", Action = "http://tempuri.org/CRMDomainService/GetDashboardStats")]
            [FaultContract(typeof(DomainServiceFault), Action="http://tempuri.org/CRMDomainService/GetDashboardStatsDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            IAsyncResult BeginGetDashboardStats(AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// Ends an pending asynchronous <see cref="GetDashboardStats"/> operation.
            /// </summary>
            /// <param name="result">The pending asynchronous operation to complete.</param>
            /// <returns>The return value of the <see cref="GetDashboardStats"/> operation.</returns>
            DashboardStats EndGetDashboardStats(IAsyncResult result);
            
            /// <summary>
            /// Asynchronously invokes the <see cref="GetEmployees"/> operation.
            /// </summary>
            /// <param name="callback">The callback to invoke when the call completes.</param>
            /// <param name="asyncState">An optional user-defined object that qualifies or contains information about an asynchronous operation..</param>
            /// <returns>An <see cref="IAsyncResult"/> that can be used to track the progress of the asynchronous call.</returns>
            [WebGet()]
            [OperationContract(AsyncPattern = true, ReplyAction = "http://tempuri.org/CRMDomainService/GetEmployeesResponse", Action = "http://tempuri.org/CRMDomainService/GetEmployees")]
            [FaultContract(typeof(DomainServiceFault), Action="http://tempuri.org/CRMDomainService/GetEmployeesDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            IAsyncResult BeginGetEmployees(AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// Ends an pending asynchronous <see cref="GetEmployees"/> operation.
            /// </summary>
            /// <param name="result">The pending asynchronous operation to complete.</param>
            /// <returns>The return value of the <see cref="GetEmployees"/> operation.</returns>
            QueryResult<Employee> EndGetEmployees(IAsyncResult result);
            
            /// <summary>
            /// Asynchronously invokes the <see cref="GetImages"/> operation.
            /// </summary>
            /// <param name="callback">The callback to invoke when the call completes.</param>
            /// <param name="asyncState">An optional user-defined object that qualifies or contains information about an asynchronous operation..</param>
            /// <returns>An <see cref="IAsyncResult"/> that can be used to track the progress of the asynchronous call.</returns>
            [WebGet()]
            [OperationContract(AsyncPattern = true, ReplyAction = "http://tempuri.org/CRMDomainService/GetImagesResponse", Action = "http://tempuri.org/CRMDomainService/GetImages")]
            [FaultContract(typeof(DomainServiceFault), Action="http://tempuri.org/CRMDomainService/GetImagesDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            IAsyncResult BeginGetImages(AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// Ends an pending asynchronous <see cref="GetImages"/> operation.
            /// </summary>
            /// <param name="result">The pending asynchronous operation to complete.</param>
            /// <returns>The return value of the <see cref="GetImages"/> operation.</returns>
            QueryResult<Image> EndGetImages(IAsyncResult result);
            
            /// <summary>
            /// Asynchronously invokes the <see cref="GetOpenOpportunities"/> operation.
            /// </summary>
            /// <param name="callback">The callback to invoke when the call completes.</param>
            /// <param name="asyncState">An optional user-defined object that qualifies or contains information about an asynchronous operation..</param>
            /// <returns>An <see cref="IAsyncResult"/> that can be used to track the progress of the asynchronous call.</returns>
            [WebGet()]
            [OperationContract(AsyncPattern = true, ReplyAction = "http://tempuri.org/CRMDomainService/GetOpenOpportunitiesResponse", Action = "http://tempuri.org/CRMDomainService/GetOpenOpportunities")]
            [FaultContract(typeof(DomainServiceFault), Action="http://tempuri.org/CRMDomainService/GetOpenOpportunitiesDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            IAsyncResult BeginGetOpenOpportunities(AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// Ends an pending asynchronous <see cref="GetOpenOpportunities"/> operation.
            /// </summary>
            /// <param name="result">The pending asynchronous operation to complete.</param>
            /// <returns>The return value of the <see cref="GetOpenOpportunities"/> operation.</returns>
            QueryResult<Opportunity> EndGetOpenOpportunities(IAsyncResult result);
            
            /// <summary>
            /// Asynchronously invokes the <see cref="GetOpportunities"/> operation.
            /// </summary>
            /// <param name="callback">The callback to invoke when the call completes.</param>
            /// <param name="asyncState">An optional user-defined object that qualifies or contains information about an asynchronous operation..</param>
            /// <returns>An <see cref="IAsyncResult"/> that can be used to track the progress of the asynchronous call.</returns>
            [WebGet()]
            [OperationContract(AsyncPattern = true, ReplyAction = "http://tempuri.org/CRMDomainService/GetOpportunitiesResponse", Action = "http://tempuri.org/CRMDomainService/GetOpportunities")]
            [FaultContract(typeof(DomainServiceFault), Action="http://tempuri.org/CRMDomainService/GetOpportunitiesDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            IAsyncResult BeginGetOpportunities(AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// Ends an pending asynchronous <see cref="GetOpportunities"/> operation.
            /// </summary>
            /// <param name="result">The pending asynchronous operation to complete.</param>
            /// <returns>The return value of the <see cref="GetOpportunities"/> operation.</returns>
            QueryResult<Opportunity> EndGetOpportunities(IAsyncResult result);
            
            /// <summary>
            /// Asynchronously invokes the <see cref="GetOpportunitiesByCompanyID"/> operation.
            /// </summary>
            /// <param name="companyID">The value of the 'companyID' parameter.</param>
            /// <param name="callback">The callback to invoke when the call completes.</param>
            /// <param name="asyncState">An optional user-defined object that qualifies or contains information about an asynchronous operation..</param>
            /// <returns>An <see cref="IAsyncResult"/> that can be used to track the progress of the asynchronous call.</returns>
            [WebGet()]
            [OperationContract(AsyncPattern = true, ReplyAction = "http://tempuri.org/CRMDomainService/GetOpportunitiesByCompanyIDResponse", Action = "http://tempuri.org/CRMDomainService/GetOpportunitiesByCompanyID")]
            [FaultContract(typeof(DomainServiceFault), Action="http://tempuri.org/CRMDomainService/GetOpportunitiesByCompanyIDDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            IAsyncResult BeginGetOpportunitiesByCompanyID(int companyID, AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// Ends an pending asynchronous <see cref="GetOpportunitiesByCompanyID"/> operation.
            /// </summary>
            /// <param name="result">The pending asynchronous operation to complete.</param>
            /// <returns>The return value of the <see cref="GetOpportunitiesByCompanyID"/> operation.</returns>
            QueryResult<Opportunity> EndGetOpportunitiesByCompanyID(IAsyncResult result);
            
            /// <summary>
            /// Asynchronously invokes the <see cref="GetOpportunitiesByContactID"/> operation.
            /// </summary>
            /// <param name="contactID">The value of the 'contactID' parameter.</param>
            /// <param name="callback">The callback to invoke when the call completes.</param>
            /// <param name="asyncState">An optional user-defined object that qualifies or contains information about an asynchronous operation..</param>
            /// <returns>An <see cref="IAsyncResult"/> that can be used to track the progress of the asynchronous call.</returns>
            [WebGet()]
            [OperationContract(AsyncPattern = true, ReplyAction = "http://tempuri.org/CRMDomainService/GetOpportunitiesByContactIDResponse", Action = "http://tempuri.org/CRMDomainService/GetOpportunitiesByContactID")]
            [FaultContract(typeof(DomainServiceFault), Action="http://tempuri.org/CRMDomainService/GetOpportunitiesByContactIDDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            IAsyncResult BeginGetOpportunitiesByContactID(int contactID, AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// Ends an pending asynchronous <see cref="GetOpportunitiesByContactID"/> operation.
            /// </summary>
            /// <param name="result">The pending asynchronous operation to complete.</param>
            /// <returns>The return value of the <see cref="GetOpportunitiesByContactID"/> operation.</returns>
            QueryResult<Opportunity> EndGetOpportunitiesByContactID(IAsyncResult result);
            
            /// <summary>
            /// Asynchronously invokes the <see cref="GetPendingActivitiesForCurrentPeriod"/> operation.
            /// </summary>
            /// <param name="daysBeforeToday">The value of the 'daysBeforeToday' parameter.</param>
            /// <param name="daysAfterToday">The value of the 'daysAfterToday' parameter.</param>
            /// <param name="callback">The callback to invoke when the call completes.</param>
            /// <param name="asyncState">An optional user-defined object that qualifies or contains information about an asynchronous operation..</param>
            /// <returns>An <see cref="IAsyncResult"/> that can be used to track the progress of the asynchronous call.</returns>
            [WebGet()]
            [OperationContract(AsyncPattern = true, ReplyAction = "http://tempuri.org/CRMDomainService/GetPendingActivitiesForCurrentPeriodResponse", Action = "http://tempuri.org/CRMDomainService/GetPendingActivitiesForCurrentPeriod")]
            [FaultContract(typeof(DomainServiceFault), Action="http://tempuri.org/CRMDomainService/GetPendingActivitiesForCurrentPeriodDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            IAsyncResult BeginGetPendingActivitiesForCurrentPeriod(int daysBeforeToday, int daysAfterToday, AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// Ends an pending asynchronous <see cref="GetPendingActivitiesForCurrentPeriod"/> operation.
            /// </summary>
            /// <param name="result">The pending asynchronous operation to complete.</param>
            /// <returns>The return value of the <see cref="GetPendingActivitiesForCurrentPeriod"/> operation.</returns>
            QueryResult<Activity> EndGetPendingActivitiesForCurrentPeriod(IAsyncResult result);
            
            /// <summary>
            /// Asynchronously invokes the <see cref="GetProducts"/> operation.
            /// </summary>
            /// <param name="callback">The callback to invoke when the call completes.</param>
            /// <param name="asyncState">An optional user-defined object that qualifies or contains information about an asynchronous operation..</param>
            /// <returns>An <see cref="IAsyncResult"/> that can be used to track the progress of the asynchronous call.</returns>
            [WebGet()]
            [OperationContract(AsyncPattern = true, ReplyAction = "http://tempuri.org/CRMDomainService/GetProductsResponse", Action = "http://tempuri.org/CRMDomainService/GetProducts")]
            [FaultContract(typeof(DomainServiceFault), Action="http://tempuri.org/CRMDomainService/GetProductsDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            IAsyncResult BeginGetProducts(AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// Ends an pending asynchronous <see cref="GetProducts"/> operation.
            /// </summary>
            /// <param name="result">The pending asynchronous operation to complete.</param>
            /// <returns>The return value of the <see cref="GetProducts"/> operation.</returns>
            QueryResult<Product> EndGetProducts(IAsyncResult result);
            
            /// <summary>
            /// Asynchronously invokes the <see cref="GetRecentContacts"/> operation.
            /// </summary>
            /// <param name="count">The value of the 'count' parameter.</param>
            /// <param name="callback">The callback to invoke when the call completes.</param>
            /// <param name="asyncState">An optional user-defined object that qualifies or contains information about an asynchronous operation..</param>
            /// <returns>An <see cref="IAsyncResult"/> that can be used to track the progress of the asynchronous call.</returns>
            [WebGet()]
            [OperationContract(AsyncPattern = true, ReplyAction = "http://tempuri.org/CRMDomainService/GetRecentContactsResponse", Action = "http://tempuri.org/CRMDomainService/GetRecentContacts")]
            [FaultContract(typeof(DomainServiceFault), Action="http://tempuri.org/CRMDomainService/GetRecentContactsDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            IAsyncResult BeginGetRecentContacts(int count, AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// Ends an pending asynchronous <see cref="GetRecentContacts"/> operation.
            /// </summary>
            /// <param name="result">The pending asynchronous operation to complete.</param>
            /// <returns>The return value of the <see cref="GetRecentContacts"/> operation.</returns>
            QueryResult<Contact> EndGetRecentContacts(IAsyncResult result);
            
            /// <summary>
            /// Asynchronously invokes the <see cref="GetTrendsByCompanyID"/> operation.
            /// </summary>
            /// <param name="companyID">The value of the 'companyID' parameter.</param>
            /// <param name="callback">The callback to invoke when the call completes.</param>
            /// <param name="asyncState">An optional user-defined object that qualifies or contains information about an asynchronous operation..</param>
            /// <returns>An <see cref="IAsyncResult"/> that can be used to track the progress of the asynchronous call.</returns>
            [WebGet()]
            [OperationContract(AsyncPattern = true, ReplyAction = "http://tempuri.org/CRMDomainService/GetTrendsByCompanyIDResponse", Action = "http://tempuri.org/CRMDomainService/GetTrendsByCompanyID")]
            [FaultContract(typeof(DomainServiceFault), Action="http://tempuri.org/CRMDomainService/GetTrendsByCompanyIDDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            IAsyncResult BeginGetTrendsByCompanyID(int companyID, AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// Ends an pending asynchronous <see cref="GetTrendsByCompanyID"/> operation.
            /// </summary>
            /// <param name="result">The pending asynchronous operation to complete.</param>
            /// <returns>The return value of the <see cref="GetTrendsByCompanyID"/> operation.</returns>
            QueryResult<SalesTrend> EndGetTrendsByCompanyID(IAsyncResult result);
            
            /// <summary>
            /// Asynchronously invokes the <see cref="SubmitChanges"/> operation.
            /// </summary>
            /// <param name="changeSet">The set of changes to be submitted to the server.</param>
            /// <param name="callback">The callback to invoke when the call completes.</param>
            /// <param name="asyncState">An optional user-defined object that qualifies or contains information about an asynchronous operation.</param>
            /// <returns>An <see cref="IAsyncResult"/> that can be used to track the progress of the asynchronous call.</returns>
            [OperationContract(AsyncPattern = true, ReplyAction = "http://tempuri.org/CRMDomainService/SubmitChangesResponse", Action = "http://tempuri.org/CRMDomainService/SubmitChanges")]
            [FaultContract(typeof(DomainServiceFault), Action="http://tempuri.org/CRMDomainService/SubmitChangesDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            IAsyncResult BeginSubmitChanges(IEnumerable<ChangeSetEntry> changeSet, AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// Ends a pending asynchronous <see cref="SubmitChanges"/> operation.
            /// </summary>
            /// <param name="result">The pending asynchronous operation to complete.</param>
            /// <returns>The return value of the <see cref="SubmitChanges"/> operation.</returns>
            IEnumerable<ChangeSetEntry> EndSubmitChanges(IAsyncResult result);
        }
        
        /// <summary>
        /// Implements the <see cref="EntityContainer"/> derived class for the <see cref="CRMDomainContext"/> DomainContext.
        /// </summary>
        internal sealed class CRMDomainContextEntityContainer : EntityContainer
        {
            /// <summary>
            /// Initializes a new instance of the <see cref="CRMDomainContextEntityContainer"/> class.
            /// </summary>
            public CRMDomainContextEntityContainer()
            {
                // Each entity type that the context's queries return needs a set here.
                // EntitySetOperations decides which local changes the client will accept for that
                // type before anything is sent. Activity through Product allow add, edit and
                // remove, so they can be changed locally and submitted.
                this.CreateEntitySet<Activity>(EntitySetOperations.Add | EntitySetOperations.Edit | EntitySetOperations.Remove);
                this.CreateEntitySet<Company>(EntitySetOperations.Add | EntitySetOperations.Edit | EntitySetOperations.Remove);
                this.CreateEntitySet<Contact>(EntitySetOperations.Add | EntitySetOperations.Edit | EntitySetOperations.Remove);
                this.CreateEntitySet<Employee>(EntitySetOperations.Add | EntitySetOperations.Edit | EntitySetOperations.Remove);
                this.CreateEntitySet<Image>(EntitySetOperations.Add | EntitySetOperations.Edit | EntitySetOperations.Remove);
                this.CreateEntitySet<Opportunity>(EntitySetOperations.Add | EntitySetOperations.Edit | EntitySetOperations.Remove);
                this.CreateEntitySet<Product>(EntitySetOperations.Add | EntitySetOperations.Edit | EntitySetOperations.Remove);
                // SalesTrend is registered with EntitySetOperations.None, so trends are read-only
                // on the client. Adding, removing or editing one through this set is rejected
                // locally. Widening this flag only helps if the service also exposes matching
                // insert, update or delete methods for SalesTrend.
                this.CreateEntitySet<SalesTrend>(EntitySetOperations.None);
            }
        }
    }
}


namespace CRM.DataAccess
{
    /// <summary>
    /// The numeric value of each member follows declaration order, starting at 0. Inserting,
    /// removing or reordering members changes the number behind every later member. Any stored or
    /// transmitted value would then be read as a different status.
    /// </summary>
    public enum ActivityStatusType {
        NotStarted,
        InProgress,
        Done,
    }
    
    /// <summary>
    /// The members are numbered 0, 1, 2 in declaration order: Mail is 0, Call is 1 and Meet is 2.
    /// Add new kinds at the end so existing numbers keep their meaning.
    /// </summary>
    public enum ActivityType {
        Mail,
        Call,
        Meet,
    }
    
    /// <summary>
    /// The stages are listed in the order a deal moves forward, and their numbers follow that
    /// order: Cold is 0, Demo is 1, PurchaseOrder is 2 and Invoice is 3. Code that compares stages
    /// numerically depends on this order staying fixed.
    /// </summary>
    public enum OpportunityStageType {
        Cold,
        Demo,
        PurchaseOrder,
        Invoice,
    }
    
    /// <summary>
    /// Open and OnHold come before the two closed outcomes, so Open is 0 and ClosedWin is 3.
    /// Reordering the members would change the value that every existing opportunity status maps
    /// to.
    /// </summary>
    public enum OpportunityStatusType {
        Open,
        OnHold,
        ClosedLoss,
        ClosedWin,
    }
    
    /// <summary>
    /// Low is 0, Medium is 1 and High is 2, so a larger number means a higher priority. Sorting or
    /// comparing by the numeric value relies on this order.
    /// </summary>
    public enum PriorityType {
        Low,
        Medium,
        High,
    }
    
    /// <summary>
    /// WindTurbine is 0 and SolarPanel is 1, in declaration order. Append new categories rather
    /// than inserting them so existing products keep their category.
    /// </summary>
    public enum ProductType {
        WindTurbine,
        SolarPanel,
    }
}
