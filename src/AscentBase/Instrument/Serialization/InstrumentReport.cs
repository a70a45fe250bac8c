namespace Brimerel.MIP.Reader.AscentBase.Instrument.Serialization
{
    using System.Xml.Serialization;

    /// <summary>
    /// Instrument report
    /// </summary>
    public class InstrumentReport
    {
        /// <summary>
        /// Sections of the report
        /// </summary>
        [XmlElement]
        public InstrumentReportReportSection[] ReportSection { get; set; }
    }

    /// <summary>
    /// Section of an instrument report
    /// </summary>
    public class InstrumentReportReportSection
    {
        /// <summary>
        /// Header of the section
        /// </summary>
        [XmlAttribute]
        public string header { get; set; }

        /// <summary>
        /// Properties of the section
        /// </summary>
        [XmlElement]
        public InstrumentReportReportSectionProperty[] Property { get; set; }
    }

    /// <summary>
    /// Property of an instrument report section
    /// </summary>
    public class InstrumentReportReportSectionProperty
    {
        /// <summary>
        /// Name of the property
        /// </summary>
        [XmlAttribute]
        public string name { get; set; }

        /// <summary>
        /// Value of the property
        /// </summary>
        [XmlAttribute]
        public string value { get; set; }
    }
}
