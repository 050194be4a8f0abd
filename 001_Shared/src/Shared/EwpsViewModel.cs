/*
 * Shows the active order's item count, id and rounded totals once the screen starts with a
 * signed-in app user.
 */
using System;

namespace Shared
{
	/// <summary>
	/// The cart failed its check on weight: shows the order's totals.
	/// </summary>
	public class EwpsViewModel : BaseCheckoutViewModel
	{
		public override void Start()
		{
			base.Start();
			if (CheckAppUserIsActive("EwpsViewModel"))
			{
				InvokeOnMainThread(() =>
				{
					_count = AppManager.instance.activeOrder.totalItems;
					_orderId = AppManager.instance.activeOrder.id.ToString();
					RaiseAllPropertiesChanged();
				});
			}
		}

		/// <summary>
		/// Rounds to two decimals with no fixed format, so 19.999 shows as "20".
		/// </summary>
		public string Price
		{
			get { return Math.Round(AppManager.instance.activeOrder.totalPrice, 2).ToString(); }
		}

		public string TotalGrossPrice
		{
			get { return Math.Round(AppManager.instance.activeOrder.totalGrossPrice, 2).ToString(); }
		}
	}
}
