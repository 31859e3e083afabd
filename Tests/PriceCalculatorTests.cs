/*
 * Expects 200 for flows of 110 at time 1 and 121 at time 2 at rate 0.1, that is, 100 each.
 */
using MbUnit.Framework;
using QuantoSharp.Core;

namespace Tests
{
    [TestFixture]
    public class PriceCalculatorTests
    {
        [Test]
        public void DiscountsEachFlowByItsTime()
        {
            Assert.AreEqual(200.0, PriceCalculator.CashFlowToPresentValueDiscrete(new double[] { 1, 2 }, new double[] { 110, 121 }, 0.1));
        }
    }
}
