/*
 * Builds a display string for the total reduction on AppManager's active order by adding up each
 * reward's reductionPrice and flipping the sign.
 */
using System;
using Cirrious.CrossCore.Exceptions;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Platform;
using Cirrious.CrossCore.Converters;
using Shared.MivaLin.Model;

namespace Shared
{
	public static class Commons
	{
        public static string GetReductedPrice()
        {
            string price = "0";
            SmartOrder order = AppManager.instance.activeOrder;
            if (order != null && order.rewards != null)
            {
                double totalReduction = 0;
                foreach (PriceReductionReward reward in order.rewards)
                {
                    totalReduction += reward.reductionPrice;
                }
                // The sign is flipped, so rewards of -1.5 and -2.25 give "3.75"; positive
                // reductions would come out as a negative string.
                totalReduction *= -1;
                // A missing order, a null or empty rewards list, or a zero total all keep the
                // default "0"; otherwise the total is rounded to two decimals.
                if (totalReduction != 0)
                    price = Math.Round(totalReduction,2) + "";
            }
            return price;
        }
    }
}
