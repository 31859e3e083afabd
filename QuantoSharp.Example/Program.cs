using System;
using System.Globalization;
using System.Linq;
using QuantoSharp.Core;

// Prints the present value of discrete cash flows: Program <rate> <time>:<flow> ...
// e.g. "0.1 1:110 2:121" prints 200.
static class Program
{
    static void Main(string[] args)
    {
        double[][] pairs = args.Skip(1).Select(a => a.Split(':').Select(n => double.Parse(n, CultureInfo.InvariantCulture)).ToArray()).ToArray();
        double rate = double.Parse(args[0], CultureInfo.InvariantCulture);
        Console.WriteLine(PriceCalculator.CashFlowToPresentValueDiscrete(pairs.Select(p => p[0]).ToArray(), pairs.Select(p => p[1]).ToArray(), rate).ToString(CultureInfo.InvariantCulture));
    }
}
