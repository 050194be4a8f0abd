using System;
using Cirrious.MvvmCross.ViewModels;

namespace Shared
{
	/// <summary>
	/// Charger listener that never reports charging and never raises either event.
	/// </summary>
	public class DummyChargerListener : IChargerListener
	{
		public EventHandler OnReleased {
			get;
			set;
		}

		public EventHandler OnEntered {
			get;
			set;
		}

		public bool IsCharging ()
		{
			return false;
		}

		public void Register ()
		{
		}
	}
}
