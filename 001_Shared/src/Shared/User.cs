/*
 * User record whose roles start as an empty list. toObj builds one from JSON, and JSON without a
 * roles field leaves that list empty.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
namespace Shared
{
	public class User
	{
		public long id {get;set;}
		public List<Role> roles {get;set;}
		public string userName {get;set;}
		public string name {get;set;}

		public User(){
			roles = new List<Role> ();
		}
		public static User toObj(string json)
		{
			return JsonConvert.DeserializeObject<User> (json);
		}
	}
}
