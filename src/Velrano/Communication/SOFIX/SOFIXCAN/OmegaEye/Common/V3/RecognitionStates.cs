/*
 * Models a recognition_states XML document as a list of entries, each read by XmlSerializer into a
 * name attribute, a state value and a timestamp. The XmlIgnore members derive values from these.
 * ProfileNumber parses a number out of the name. NameSpecified and TimestampSpecified follow
 * XmlSerializer's Specified naming pattern, so an empty Name or Timestamp is omitted when
 * serializing.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Velrano.Communication.SOFIX.SOFIXCAN.OmegaEye.Common.V3
{
    /// <summary>
    /// 認識状態のリスト
    /// </summary>
    [XmlRoot("recognition_states")]
    public class RecognitionStates
    {
        /// <summary>
        /// 認識状態のリスト
        /// </summary>
        [XmlElement("recognition_state")]
        public List<RecognitionState> States { get; set; } = new List<RecognitionState>();
    }

    /// <summary>
    /// 認識状態
    /// </summary>
    public class RecognitionState
    {
        /// <summary>
        /// 認識設定番号を表すプレフィックス
        /// </summary>
        private const string ProfileNumberPrefix = "settings_";

        /// <summary>
        /// 認識状態の名前指定があるかどうかを取得する
        /// </summary>
        [XmlIgnore]
        public bool NameSpecified => !string.IsNullOrEmpty(Name);

        /// <summary>
        /// 認識設定番号を取得する
        /// </summary>
        [XmlIgnore]
        public byte ProfileNumber
        {
            // Skips as many leading characters as the prefix is long, without comparing them, and
            // parses the rest as a byte: "settings_12" gives 12.
            get
            {
                try
                {
                    return byte.Parse(Name.Substring(ProfileNumberPrefix.Length));
                }
                catch (Exception e)
                {
                    // Any failure is rethrown as a response exception with the original as its
                    // inner exception, such as a name shorter than nine characters, nothing after
                    // the prefix, or a number above 255.
                    throw new SOFIXCANOmegaEyeResponseException($"The \"name\" attribute is different from the specification. [Specification={ProfileNumberPrefix}* Actual={Name}]", e);
                }
            }
        }

        /// <summary>
        /// 認識結果のタイムスタンプ指定があるかどうかを取得する
        /// </summary>
        [XmlIgnore]
        public bool TimestampSpecified => !string.IsNullOrEmpty(Timestamp);

        /// <summary>
        /// 認識結果の名前
        /// </summary>
        [XmlAttribute("name")]
        public string Name { get; set; } = string.Empty;

        /// <summary>
        /// 認識状態
        /// </summary>
        [XmlElement("state")]
        public RecognitionStateType State { get; set; } = RecognitionStateType.NotExist;

        /// <summary>
        /// 認識結果のタイムスタンプ
        /// </summary>
        [XmlElement("timestamp")]
        public string Timestamp { get; set; } = string.Empty;
    }

    /// <summary>
    /// 認識状態
    /// </summary>
    public enum RecognitionStateType
    {
        /// <summary>
        /// Element text must match one of these lowercase strings, and XmlSerializer rejects any
        /// other value.
        /// </summary>
        [XmlEnum("requesting")]
        Requesting,    // リクエスト中
        [XmlEnum("running")]
        Running,       // 推論中
        [XmlEnum("success")]
        Success,       // 正常終了
        [XmlEnum("failure")]
        Failure,       // リクエストは成功したが、認証失敗により推論終了
        [XmlEnum("retry_capture")]
        RetryCapture,  // キャプチャー映像に欠陥のため、推論に失敗
        [XmlEnum("capture_error")]
        CaptureError,  // リクエストは失敗したが、キャプチャーに失敗したため推論に失敗
        [XmlEnum("system_error")]
        SystemError,   // リクエスト失敗し、OmegaEye雛型がシステムエラーにより推論終了
        /// <summary>
        /// Also the value State keeps when the state element is missing, through the property
        /// initializer.
        /// </summary>
        [XmlEnum("not_exist")]
        NotExist       // 認識対象なし
    }
}
