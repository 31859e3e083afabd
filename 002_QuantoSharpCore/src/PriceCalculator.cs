/*
 * Computes the present value of discrete cash flows by discounting each one at a single rate
 * compounded once per time unit.
 */
namespace QuantoSharp.Core
{
    using System;
    using System.Linq;

    public class PriceCalculator
    {
        public static double CashFlowToPresentValueDiscrete(double[] cashFlowTime, double[] cashFlows, double rateOfReturn)
        {
             double presentValue = 0;

             // The loop is bounded by the times array, so cashFlows must be at least as long or
             // indexing throws.
             int count = cashFlowTime.Count();

             for (int i = 0; i < count; i++)
             {
                 // For example, 110 at time 1 with rate 0.10 gives 110 / 1.1 = 100.
                 presentValue += (cashFlows[i] / Math.Pow(1 + rateOfReturn, cashFlowTime[i]));
             }
             presentValue = Math.Round(presentValue, 4);
             return presentValue;
        }
    }
}
