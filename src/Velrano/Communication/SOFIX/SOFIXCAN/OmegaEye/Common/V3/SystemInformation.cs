/*
 * Maps a system_info XML root to version and name strings, both left null when absent; the type is
 * also marked for runtime serialization.
 */
using System;
using System.Xml.Serialization;

namespace Velrano.Communication.SOFIX.SOFIXCAN.OmegaEye.Common.V3
{
    [Serializable]
    [XmlRoot("system_info")]
    public class SystemInformation
    {
        /// <summary>
        /// バージョン
        /// </summary>
        [XmlElement("version", typeof(string))]
        public string Version { get; set; }

        /// <summary>
        /// システム名
        /// </summary>
        [XmlElement("name", typeof(string))]
        public string Name { get; set; }
    }
}
