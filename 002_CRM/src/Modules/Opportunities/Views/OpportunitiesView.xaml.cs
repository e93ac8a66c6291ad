/*
 * Code-behind marked with ViewExport for ContentRegion, and its constructor only loads the XAML
 * markup.
 */
using System.Windows.Controls;
using CRM.Infrastructure;
using CRM.DataAccess;
namespace CRM.Modules.Opportunities.Views
{
    [ViewExport(RegionName = "ContentRegion")]
    public partial class OpportunitiesView : UserControl
    {
        public OpportunitiesView()
        {
            InitializeComponent();
        }
    }
}
