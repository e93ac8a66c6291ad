using System;
using System.ComponentModel.Composition;

namespace CRM.Infrastructure
{
    /// <summary>
    /// Exports a view through MEF with the name of the shell region it belongs in as metadata.
    /// </summary>
    [MetadataAttribute]
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public class ViewExportAttribute : ExportAttribute
    {
        public ViewExportAttribute()
            : base(typeof(object))
        {
        }

        public string RegionName { get; set; }
    }
}
