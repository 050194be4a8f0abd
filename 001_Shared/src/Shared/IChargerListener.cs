using System;

namespace Shared
{
	/// <summary>
	/// Tells when the device is docked on or taken off its charger.
	/// </summary>
	public interface IChargerListener
	{
		EventHandler OnReleased { get; set; }
		EventHandler OnEntered { get; set; }
		void Register();
	}
}
