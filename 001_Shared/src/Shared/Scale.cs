/*
 * Plain record of a scale's id, last weight, weight limits and error.
 */
namespace Shared
{
	public class Scale
	{
		public long id {get;set;}
		public double lastWeight {get;set;}
		public double maxWeight {get;set;}
		public double minWeight {get;set;}
		public double error {get;set;}
	}
}
