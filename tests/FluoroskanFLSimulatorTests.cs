/*
 * Checks the simulated report by parsing its XML back: the first section carries the serial number
 * and capabilities, and the remaining sections must match the configuration's filters grouped by
 * type.
 */
namespace Brimerel.MIP.Reader.FluoroskanFL.Simulator.Tests
{
    using System.Linq;
    using System.Xml.Linq;

    using Xunit;

    /// <summary>
    /// Tests of the simulator's jobs, called as the example calls them
    /// </summary>
    public class FluoroskanFLSimulatorTests
    {
        /// <summary>
        /// Takes only the root's direct ReportSection children in document order, so index 0 is the
        /// first serialized section.
        /// </summary>
        private static XElement[] Sections(FluoroskanFLSimulator simulator) =>
            XElement.Parse(simulator.InstrumentReportXml).Elements("ReportSection").ToArray();

        /// <summary>
        /// Single throws when the name is missing or repeated, so a duplicated property fails the
        /// test instead of one being picked.
        /// </summary>
        private static string Value(XElement section, string name) =>
            section.Elements("Property").Single(p => p.Attribute("name").Value == name).Attribute("value").Value;

        [Fact]
        public void NewSimulatorReportsConstructorSerialNumber()
        {
            FluoroskanFLSimulator simulator = new FluoroskanFLSimulator();

            Assert.Equal("SIMULATOR_FluoroskanFL", simulator.SerialNumber);
            Assert.Equal("SIMULATOR_FluoroskanFL", Value(Sections(simulator)[0], "REP_SerialNumber"));
        }

        [Fact]
        public void StartStoresSerialNumberForTheReport()
        {
            FluoroskanFLSimulator simulator = new FluoroskanFLSimulator();

            Assert.True(simulator.Start(1, "SN-0001"));
            Assert.Equal("SN-0001", Value(Sections(simulator)[0], "REP_SerialNumber"));
        }

        [Fact]
        public void ReportHoldsCapabilitiesThenOneSectionPerFilterTypeOfConfig()
        {
            FluoroskanFLSimulator simulator = new FluoroskanFLSimulator();
            XElement[] sections = Sections(simulator);
            // GroupBy keeps keys in first-seen order and filters in config order within a group,
            // so filter types A, B, A give both A filters, then B's.
            var expected = XElement.Parse(simulator.ConfigXml).Elements("Filter").GroupBy(f => f.Attribute("type").Value)
                .SelectMany(g => g.Select(f => $"REP_{g.Key}Filters REP_Position{f.Attribute("position").Value}={f.Attribute("wavelength").Value}"));

            Assert.Equal("Fluoroskan FL", Value(sections[0], "REP_Instrument"));
            Assert.Equal("1, 2", Value(sections[0], "REP_Dispensers"));
            // One capabilities section plus one per filter type, so three means the configuration
            // has two filter types.
            Assert.Equal(3, sections.Length);
            Assert.Equal(expected, sections.Skip(1).SelectMany(s => s.Elements("Property")
                .Select(p => $"{s.Attribute("header").Value} {p.Attribute("name").Value}={p.Attribute("value").Value}")));
        }
    }
}
