using Cirrious.MvvmCross.ViewModels;

namespace Shared
{
	/// <summary>
	/// Base of the sampler's weighing screens: the three texts they show, which a subclass fills in
	/// updateView, and the weigh command.
	/// </summary>
	public abstract class GarnonoBoxParentViewModel : BaseViewModel
	{
		protected string _lastItemWeight;
		protected string _itemDesc;
		protected string _itemWeight;

		public string LastItemWeight { get { return _lastItemWeight; } }
		public string ItemDesc { get { return _itemDesc; } }
		public string ItemWeight { get { return _itemWeight; } }

		public virtual void updateView()
		{
		}

		public virtual IMvxCommand GoWeight { get; set; }
	}
}
