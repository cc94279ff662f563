/*
 * Declares an internal, sealed attribute that carries no data and can mark code elements.
 */
namespace Microsoft.CodeAnalysis
{
    using System;

    internal sealed class EmbeddedAttribute : Attribute
    {
        /// <summary>
        /// Initializes instance.
        /// </summary>
        public EmbeddedAttribute()
        {
        }
    }
}
