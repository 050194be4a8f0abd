// Namespaces that files import and that hold no type of their own.
namespace MivaLinObjects
{
}

namespace Shared.MivaLin.Comms
{
}

namespace Com.Mivalin.Api
{
}
