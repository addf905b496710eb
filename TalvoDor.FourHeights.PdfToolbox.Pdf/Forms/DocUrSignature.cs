/*
 * Wraps a native handle in a Signature subtype that adds no behaviour of its own.
 */
using System;

namespace TalvoDor.FourHeights.PdfToolbox.Pdf.Forms
{
    public class DocUrSignature : Signature
    {
        internal DocUrSignature(IntPtr handle) : base(handle)
        {
        }

        /// <summary>
        /// Hides the base factory, so calls through this type build the subtype instead.
        /// </summary>
        internal static new DocUrSignature CreateDynamicObject(IntPtr handle)
        {
            return new DocUrSignature(handle);
        }
    }
}
