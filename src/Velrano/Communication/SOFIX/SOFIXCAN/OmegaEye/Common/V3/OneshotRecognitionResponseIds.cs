/*
 * Maps a response_ids XML root to one response_id string, which stays empty when that element is
 * absent.
 */
using System.Xml.Serialization;

namespace Velrano.Communication.SOFIX.SOFIXCAN.OmegaEye.Common.V3
{
    [XmlRoot("response_ids")]
    public class OneshotRecognitionResponseIds
    {
        /// <summary>
        /// レスポンスID
        /// </summary>
        [XmlElement("response_id")]
        public string Id { get; set; } = string.Empty;
    }
}
