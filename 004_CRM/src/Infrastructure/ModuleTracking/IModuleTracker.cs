namespace CRM.Infrastructure.ModuleTracking
{
    /// <summary>
    /// Shell service handed to modules that report their loading; the modules here only receive it.
    /// </summary>
    public interface IModuleTracker
    {
    }
}
