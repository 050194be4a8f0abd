// Namespaces that files import and that hold no type of their own.
namespace MivaLinObjects
{
}

namespace Shared.MivaLin.Comms
{
}

namespace com.mivalin.android.core.Http
{
}

namespace Com.Mivalin.Api
{
}
