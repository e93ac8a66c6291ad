// Four forms import this namespace; no type of it is used.
namespace Pub_Control
{
}
