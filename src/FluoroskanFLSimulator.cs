/*
 * A simulated Fluoroskan FL reader built on the shared simulator base, supplying its configuration
 * from an embedded resource and building an instrument report on demand. The serial number starts
 * from a fixed default, can be replaced through Start, and is read each time the report is built.
 * The report holds a capabilities section followed by the base class's filter sections, serialized
 * into one string.
 */
namespace Brimerel.MIP.Reader.FluoroskanFL.Simulator
{
    using System.Collections.Generic;
    using System.Linq;

    using Resources;

    using AscentBase.Instrument.Serialization;

    using Platform.Common;

    using AscentBase.Simulator; 

    /// <summary>
    /// FluoroskanFL Simulator
    /// </summary>
    public class FluoroskanFLSimulator : AscentBaseSimulator
    {
        #region Public Properties
        /// <summary>
        /// Serial number of the simulator
        /// </summary>
        public string SerialNumber => _serialNumber;
        #endregion

        #region Private fields
        /// <summary>
        /// Holds the same text the constructor formats, "SIMULATOR_FluoroskanFL", so the value is
        /// set before any Start call.
        /// </summary>
        private string _serialNumber = DEVICE_SERIAL_NUMBER;

        private const string DEVICE_NAME = "Fluoroskan FL";
        private const string DEVICE_SERIAL_NUMBER = "SIMULATOR_FLUOROSKANFL";
        private const string DEVICE_FIRMWARE_VERSION = "1.2.3";
        private const string DEVICE_MANUFACTURER = "Brimerel";
        #endregion

        #region Constructor
        /// <summary>
        /// The default Constructor for the FluoroskanFLSimulator Class
        /// </summary>
        public FluoroskanFLSimulator()
        {
            _serialNumber = string.Format("SIMULATOR_{0}", "FluoroskanFL");
        }

        #endregion

        #region Public Methods
        /// <summary>
        /// Starts the firmware
        /// </summary>
        /// <param name="productId">product Id to use to start the firmware</param>
        /// <param name="serialNumber">Serial Number to use for this instance of HAL</param>
        /// <returns>True if the firmware starts</returns>
        public new bool Start(short productId, string serialNumber)
        {
            // Stores the value as given, including null or empty, and the next report shows it;
            // because this hides rather than overrides the base Start, it runs only when called
            // through a FluoroskanFLSimulator reference.
            _serialNumber = serialNumber;
            return true;
        }
        #endregion Public Methods
        #region Private Methods

        protected override string GetConfigXml()
        {
            // The configuration comes unchanged from a compiled resource string, so editing it
            // means editing that resource.
            return FluoroskanAscentFL_Simulator.AscentFluoroskanFLSimulator;
        }

        protected override string GetInstrumentReportXml()
        {
            InstrumentReportReportSection generalReportInfoReportSection;

            List<InstrumentReportReportSection> reportSections = new List<InstrumentReportReportSection>();

            // general report information
            generalReportInfoReportSection = new InstrumentReportReportSection();
            generalReportInfoReportSection.header = "REP_InstrumentCapabilities";

            List<InstrumentReportReportSectionProperty> deviceInfoPropertiesList = new List<InstrumentReportReportSectionProperty>();
            deviceInfoPropertiesList.Add(new InstrumentReportReportSectionProperty()
            {
                name = "REP_Instrument",
                value = DEVICE_NAME
            });
            // Read at build time, so the report reflects the most recent Start call.
            deviceInfoPropertiesList.Add(new InstrumentReportReportSectionProperty()
            {
                name = "REP_SerialNumber",
                value = _serialNumber
            });
            deviceInfoPropertiesList.Add(new InstrumentReportReportSectionProperty()
            {
                name = "REP_Dispensers",
                value = "1, 2"

            });

            // Properties keep the order they were added: instrument, serial number, dispensers.
            generalReportInfoReportSection.Property = deviceInfoPropertiesList.ToArray();
            reportSections.Add(generalReportInfoReportSection);

            //add common Filter report
            reportSections.AddRange(GetFilterReports());

            // The capabilities section stays first, ahead of every filter section.
            InstrumentReport report = new InstrumentReport()
            {
                ReportSection = reportSections.ToArray()

            };

            return report.SerializeObject();
        }
        #endregion Private Methods


    }


}
