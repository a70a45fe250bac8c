namespace Brimerel.MIP.Platform.Common
{
    using System.IO;
    using System.Xml.Serialization;

    /// <summary>
    /// XML serialization extensions
    /// </summary>
    public static class SerializationExtensions
    {
        #region Public Methods
        /// <summary>
        /// Serializes the object to an XML string
        /// </summary>
        /// <param name="value">object to serialize</param>
        /// <returns>The XML of the object</returns>
        public static string SerializeObject(this object value)
        {
            StringWriter writer = new StringWriter();
            new XmlSerializer(value.GetType()).Serialize(writer, value);
            return writer.ToString();
        }
        #endregion Public Methods
    }
}
