// Stand-in of System.Json's JsonValue: parses JSON text and gives it back, handing on to Newtonsoft.Json.
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace System.Json
{
	/// <summary>A parsed JSON value.</summary>
	public class JsonValue
	{
		private readonly JToken token;

		private JsonValue(JToken token)
		{
			this.token = token;
		}

		public static JsonValue Parse(string jsonString)
		{
			return new JsonValue(JToken.Parse(jsonString));
		}

		/// <summary>The value as compact JSON text.</summary>
		public override string ToString()
		{
			return token.ToString(Formatting.None);
		}
	}
}
