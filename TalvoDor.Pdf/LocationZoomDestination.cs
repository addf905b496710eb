/*
 * Represents a destination made of a page plus optional left, top and zoom values. Each getter
 * passes a local double by reference to a native call that reports success as a bool, and returns
 * it as a nullable double. The public constructor creates the native destination from a page and
 * three nullable values, turning each value into a one-element array for marshaling. It then
 * passes the new handle through CheckReturnHandleErrorCode before the DirectDestination base
 * receives it.
 */
using System;
using System.Runtime.InteropServices;
using TalvoDor.Pdf.Internal;

namespace TalvoDor.Pdf
{
    public class LocationZoomDestination : DirectDestination
    {
        #region PdfLocationZoomDestinationGetLeft

        [DllImport("PdfToolboxAPI.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        private static extern bool PdfLocationZoomDestinationGetLeft(IntPtr handle, ref Double retPrimitive);

        #endregion
        #region PdfLocationZoomDestinationGetTop

        [DllImport("PdfToolboxAPI.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        private static extern bool PdfLocationZoomDestinationGetTop(IntPtr handle, ref Double retPrimitive);

        #endregion
        #region PdfLocationZoomDestinationGetZoom

        [DllImport("PdfToolboxAPI.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        private static extern bool PdfLocationZoomDestinationGetZoom(IntPtr handle, ref Double retPrimitive);

        #endregion
        #region PdfNewLocationZoomDestination

        /// <summary>
        /// Each value is marshaled as an array of doubles with SizeConst 1, so the native side gets
        /// a pointer to one double. A null array marshals as a null pointer.
        /// </summary>
        [DllImport("PdfToolboxAPI.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        private static extern IntPtr PdfNewLocationZoomDestination(IntPtr page,
            [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.R8, SizeConst = 1)] Double[] left,
            [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.R8, SizeConst = 1)] Double[] top,
            [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.R8, SizeConst = 1)] Double[] zoom);

        #endregion
        internal LocationZoomDestination(IntPtr handle) : base(handle){}

        internal static LocationZoomDestination CreateDynamicObject(IntPtr handle)
        {
            return new LocationZoomDestination(handle);
        }

        public Double? Left
        {
            get
            {
                // The result starts at 0.0 and the native call overwrites it through the ref
                // argument. If ok is false, ThrowLastError runs and null is returned when that
                // call comes back.
                var result = new Double( );
                var ok = PdfLocationZoomDestinationGetLeft(Handle, ref result);
                if (ok == false)
                {
                    NativeBase.ThrowLastError( );
                    return null;
                }
                return result;
            }
        }

        public Double? Top
        {
            get
            {
                var result = new Double( );
                // Same pattern as Left: the value is written through ref, and a false return leads
                // to ThrowLastError and then null.
                var ok = PdfLocationZoomDestinationGetTop(Handle, ref result);
                if (ok == false)
                {
                    NativeBase.ThrowLastError( );
                    return null;
                }
                return result;
            }
        }

        public Double? Zoom
        {
            get
            {
                var result = new Double( );
                // Zoom is read with the same ref-and-bool protocol as Left and Top.
                var ok = PdfLocationZoomDestinationGetZoom(Handle, ref result);
                if (ok == false)
                {
                    NativeBase.ThrowLastError( );
                    return null;
                }
                return result;
            }
        }

        /// <summary>
        /// A null page becomes IntPtr.Zero, and each nullable value goes through NullableToArray.
        /// For example, (page, 72.0, 700.0, null) sends NullableToArray(72.0),
        /// NullableToArray(700.0) and NullableToArray(null) to PdfNewLocationZoomDestination. The
        /// returned handle is checked by CheckReturnHandleErrorCode before it reaches the base
        /// constructor, so the object is only built once that check has run.
        /// </summary>
        public LocationZoomDestination(Page page, Double? left, Double? top, Double? zoom) : base( CheckReturnHandleErrorCode( PdfNewLocationZoomDestination( (page == null) ? IntPtr.Zero : page.Handle, NullableToArray( left), NullableToArray( top), NullableToArray( zoom))))
        {
        }

    };
}
