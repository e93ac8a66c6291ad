namespace CRM.DataAccess {
    using System.Runtime.Serialization;

    /// <summary>
    /// Value returned by the service's GetDashboardStats operation; it is not an entity and joins
    /// no entity set.
    /// </summary>
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/CRM.DataAccess")]
    public sealed class DashboardStats {
    }
}
