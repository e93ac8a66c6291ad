// HReports imports this namespace; no type of it is used.
namespace CRM.MdlCalling
{
}
