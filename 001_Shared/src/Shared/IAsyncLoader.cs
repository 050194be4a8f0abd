using System.Threading;
using System.Threading.Tasks;

namespace Shared
{
	/// <summary>
	/// Carries a request to the backend: the URL and its JSON body (null for none) give the
	/// response's bytes; a failure is raised as a SmartException.
	/// </summary>
	public interface IAsyncLoader
	{
		Task<byte[]> Load(string url, string body, CancellationToken cancelToken);
	}
}
