// Example caller of the simulator: see README.md
using System;

using Brimerel.MIP.Reader.FluoroskanFL.Simulator;

// Creates a simulator, starts it with the first command-line argument if one is given, then prints
// its serial number and XML outputs.
FluoroskanFLSimulator simulator = new FluoroskanFLSimulator();
if (args.Length > 0)
{
    Console.WriteLine(simulator.Start(1, args[0]));
}
Console.WriteLine(simulator.SerialNumber);
// Each read of this property calls the simulator's XML getter again.
Console.WriteLine(simulator.ConfigXml);
Console.WriteLine(simulator.InstrumentReportXml);
