using System;
using System.Runtime.Serialization;

namespace Velrano.Communication.SOFIX.SOFIXCAN.OmegaEye.Common
{
    /// <summary>
    /// OmegaEye雛型からの応答が不正な場合に送出するクラス
    /// </summary>
    public class SOFIXCANOmegaEyeResponseException:Exception
    {
        /// <summary>
        /// 指定した例外メッセージを使用して、<see cref="SOFIXCANOmegaEyeResponseException"/> クラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="message">例外の原因を記述するメッセージ。</param>
        public SOFIXCANOmegaEyeResponseException(string message) : base(message)
        {
        }

        /// <summary>
        /// 指定した例外メッセージと、この例外の原因となった内部例外を使用して、<see cref="SOFIXCANOmegaEyeResponseException"/> クラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="message">例外の原因を記述するメッセージ。</param>
        /// <param name="innerException">現在の例外が発生する原因となった特定の例外。innerException パラメーターが Nothing 参照でない場合は、現在の例外は、内部例外を処理する catch ブロックで発生します。</param>
        public SOFIXCANOmegaEyeResponseException(string message,Exception innerException) : base(message,innerException)
        {
        }

        /// <summary>
        /// シリアル化したデータを使用して、<see cref="SOFIXCANOmegaEyeResponseException"/> クラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="serializations">スローされる例外に関するシリアル化済みオブジェクトのデータを保持する <see cref="SerializationInfo"/></param>
        /// <param name="context">転送元または転送先のコンテキストを含む <see cref="StreamingContext"/></param>
        public SOFIXCANOmegaEyeResponseException(SerializationInfo serializations, StreamingContext context):base(serializations,context)
        {
        }
    }
}
