namespace Brimerel.MIP.Reader.AscentBase.Simulator
{
    using System.Linq;
    using System.Xml.Linq;

    using Instrument.Serialization;

    /// <summary>
    /// Base class of the Ascent instrument simulators
    /// </summary>
    public abstract class AscentBaseSimulator
    {
        #region Public Properties
        /// <summary>
        /// Configuration XML of the simulated instrument
        /// </summary>
        public string ConfigXml => GetConfigXml();

        /// <summary>
        /// Instrument report XML of the simulated instrument
        /// </summary>
        public string InstrumentReportXml => GetInstrumentReportXml();
        #endregion

        #region Protected Methods
        protected abstract string GetConfigXml();

        protected abstract string GetInstrumentReportXml();

        /// <summary>
        /// Builds the common Filter report from the configuration
        /// </summary>
        /// <returns>One section per filter type, in the configuration's order</returns>
        protected InstrumentReportReportSection[] GetFilterReports()
        {
            return XElement.Parse(GetConfigXml()).Descendants("Filter")
                .GroupBy(filter => (string)filter.Attribute("type"))
                .Select(filters => new InstrumentReportReportSection()
                {
                    header = "REP_" + filters.Key + "Filters",
                    Property = filters.Select(filter => new InstrumentReportReportSectionProperty()
                    {
                        name = "REP_Position" + (string)filter.Attribute("position"),
                        value = (string)filter.Attribute("wavelength")
                    }).ToArray()
                }).ToArray();
        }
        #endregion Protected Methods
    }
}
