using System;
using System.Runtime.Serialization;

namespace Velrano.Communication.SOFIX.SOFIXCAN.OmegaEye.Common
{
    /// <summary>
    /// 指定したメソッドへの引数が指定する条件を満たしていないときにスローする例外クラス
    /// </summary>
    public class SOFIXCANOmegaEyeArgumentException : ArgumentException
    {
        /// <summary>
        /// 指定した例外メッセージを使用して、<see cref="SOFIXCANOmegaEyeArgumentException"/> クラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="message">例外の原因を記述するメッセージ。</param>
        public SOFIXCANOmegaEyeArgumentException(string message) : base(message)
        {
        }

        /// <summary>
        /// 指定した例外メッセージと、この例外の原因となった引数の名前を使用して、<see cref="SOFIXCANOmegaEyeArgumentException"/> クラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="message">例外の原因を記述するメッセージ。</param>
        /// <param name="parameterName">この例外の原因となった引数の名前。</param>
        public SOFIXCANOmegaEyeArgumentException(string message, string parameterName) : base(message, parameterName)
        {
        }

        /// <summary>
        /// シリアル化したデータを使用して、<see cref="SOFIXCANOmegaEyeArgumentException"/> クラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="serializations">スローされる例外に関するシリアル化済みオブジェクトのデータを保持する <see cref="SerializationInfo"/></param>
        /// <param name="context">転送元または転送先のコンテキストを含む <see cref="StreamingContext"/></param>
        public SOFIXCANOmegaEyeArgumentException(SerializationInfo serializations, StreamingContext context) : base(serializations,context)
        {
        }
    }
}
