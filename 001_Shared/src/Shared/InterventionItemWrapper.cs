using Cirrious.MvvmCross.ViewModels;

namespace Shared
{
	/// <summary>
	/// A row of the interventions list: one unapproved intervention and its approval through the
	/// list's view model.
	/// </summary>
	public class InterventionItemWrapper
	{
		private readonly OperatorInterventionViewModel parent;

		public InterventionItemWrapper(AbstractInterventionResult result, OperatorInterventionViewModel parent)
		{
			Result = result;
			this.parent = parent;
		}

		public AbstractInterventionResult Result { get; private set; }

		public long orderId
		{
			get { return Result.orderId; }
		}

		public string message
		{
			get { return Result.message; }
		}

		public IMvxCommand Approve
		{
			get { return new MvxCommand(() => parent.InterventionSelectedCommand.Execute(Result)); }
		}
	}
}
