/*
 * Adds nothing to AbstractInterventionResult; it is a separate type with the same fields.
 */
using Newtonsoft.Json;
using Shared.MivaLin.Model;

namespace Shared
{
	public class MessageInterventionResult : AbstractInterventionResult
	{
	}
}
