/*
 * Reads and writes the metadata strings (title, author, subject, keywords, creator and producer),
 * the creation and modification dates, an XMP stream and a map of custom entries through a native
 * metadata handle. String getters use a two-call protocol: the first call, with no buffer, returns
 * the needed size, and the second fills a StringBuilder of that capacity. Setters wrap the value
 * in a StringBuilder and pass it as a wide string. Each date comes as a pair of properties that
 * share the same native call and differ only in whether DateStructMapper yields a DateTime or a
 * DateTimeOffset. Nothing is cached, and the checked failures go to NativeBase.ThrowLastError.
 */
using System;
using System.Runtime.InteropServices;
using TalvoDor.Pdf.Internal;

namespace TalvoDor.Pdf
{
    public class Metadata : NativeObject{
        #region PdfMetadataGetTitleW

        /// <summary>
        /// Each "Get...W" import returns a size as UIntPtr. When called with a null buffer and zero
        /// size it only reports the required length, and zero is the failure result. The
        /// StringBuilder is marshaled as an LPWStr buffer that the native side writes into.
        /// </summary>
        [DllImport("PdfToolboxAPI.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        private static extern UIntPtr PdfMetadataGetTitleW(IntPtr handle, [MarshalAs(UnmanagedType.LPWStr)]System.Text.StringBuilder titleBuffer, UIntPtr titleSize);

        #endregion
        #region PdfMetadataSetTitleW

        /// <summary>
        /// Each setter import takes the new text as a wide string built from a StringBuilder and
        /// returns false when the native side rejects it.
        /// </summary>
        [DllImport("PdfToolboxAPI.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        private static extern bool PdfMetadataSetTitleW(IntPtr handle, [MarshalAs(UnmanagedType.LPWStr)]System.Text.StringBuilder titleBuffer);

        #endregion
        #region PdfMetadataGetAuthorW

        [DllImport("PdfToolboxAPI.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        private static extern UIntPtr PdfMetadataGetAuthorW(IntPtr handle, [MarshalAs(UnmanagedType.LPWStr)]System.Text.StringBuilder authorBuffer, UIntPtr authorSize);

        #endregion
        #region PdfMetadataSetAuthorW

        [DllImport("PdfToolboxAPI.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        private static extern bool PdfMetadataSetAuthorW(IntPtr handle, [MarshalAs(UnmanagedType.LPWStr)]System.Text.StringBuilder authorBuffer);

        #endregion
        #region PdfMetadataGetSubjectW

        [DllImport("PdfToolboxAPI.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        private static extern UIntPtr PdfMetadataGetSubjectW(IntPtr handle, [MarshalAs(UnmanagedType.LPWStr)]System.Text.StringBuilder subjectBuffer, UIntPtr subjectSize);

        #endregion
        #region PdfMetadataSetSubjectW

        [DllImport("PdfToolboxAPI.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        private static extern bool PdfMetadataSetSubjectW(IntPtr handle, [MarshalAs(UnmanagedType.LPWStr)]System.Text.StringBuilder subjectBuffer);

        #endregion
        #region PdfMetadataGetKeywordsW

        [DllImport("PdfToolboxAPI.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        private static extern UIntPtr PdfMetadataGetKeywordsW(IntPtr handle, [MarshalAs(UnmanagedType.LPWStr)]System.Text.StringBuilder keywordsBuffer, UIntPtr keywordsSize);

        #endregion
        #region PdfMetadataSetKeywordsW

        [DllImport("PdfToolboxAPI.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        private static extern bool PdfMetadataSetKeywordsW(IntPtr handle, [MarshalAs(UnmanagedType.LPWStr)]System.Text.StringBuilder keywordsBuffer);

        #endregion
        #region PdfMetadataGetCreatorW

        [DllImport("PdfToolboxAPI.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        private static extern UIntPtr PdfMetadataGetCreatorW(IntPtr handle, [MarshalAs(UnmanagedType.LPWStr)]System.Text.StringBuilder creatorBuffer, UIntPtr creatorSize);

        #endregion
        #region PdfMetadataSetCreatorW

        [DllImport("PdfToolboxAPI.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        private static extern bool PdfMetadataSetCreatorW(IntPtr handle, [MarshalAs(UnmanagedType.LPWStr)]System.Text.StringBuilder creatorBuffer);

        #endregion
        #region PdfMetadataGetProducerW

        [DllImport("PdfToolboxAPI.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        private static extern UIntPtr PdfMetadataGetProducerW(IntPtr handle, [MarshalAs(UnmanagedType.LPWStr)]System.Text.StringBuilder producerBuffer, UIntPtr producerSize);

        #endregion
        #region PdfMetadataSetProducerW

        [DllImport("PdfToolboxAPI.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        private static extern bool PdfMetadataSetProducerW(IntPtr handle, [MarshalAs(UnmanagedType.LPWStr)]System.Text.StringBuilder producerBuffer);

        #endregion
        #region PdfMetadataGetCreationDate

        /// <summary>
        /// DateNative is passed without ref. The same import type is used for reading and writing,
        /// and a null DateNative can be passed to the setter.
        /// </summary>
        [DllImport("PdfToolboxAPI.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        private static extern bool PdfMetadataGetCreationDate(IntPtr handle, DateNative creationDate);

        #endregion
        #region PdfMetadataSetCreationDate

        [DllImport("PdfToolboxAPI.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        private static extern bool PdfMetadataSetCreationDate(IntPtr handle, DateNative creationDate);

        #endregion
        #region PdfMetadataGetModificationDate

        [DllImport("PdfToolboxAPI.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        private static extern bool PdfMetadataGetModificationDate(IntPtr handle, DateNative modificationDate);

        #endregion
        #region PdfMetadataGetXmp

        /// <summary>
        /// The descriptor is passed by ref so the native side can fill it. On success it becomes
        /// the source of a NativeStream.
        /// </summary>
        [DllImport("PdfToolboxAPI.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        private static extern bool PdfMetadataGetXmp(IntPtr handle, ref NativeStreamDescriptor streamDescriptorOut);

        #endregion
        #region PdfMetadataGetCustomEntries

        [DllImport("PdfToolboxAPI.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        private static extern IntPtr PdfMetadataGetCustomEntries(IntPtr handle);
        #endregion

        internal Metadata(IntPtr handle) : base(handle){}

        /// <summary>
        /// Wraps a raw metadata handle. Every property below works on the handle kept by the
        /// NativeObject base.
        /// </summary>
        internal static Metadata CreateDynamicObject(IntPtr handle)
        {
            return new Metadata(handle);
        }

        public String Title
        {
            get
            {
                //first Call with out|null to get the requested buffer size.
                UIntPtr size = PdfMetadataGetTitleW(Handle, null, UIntPtr.Zero);
                // A size of zero means the first call failed. The getter then reports through
                // ThrowLastError and returns null if that call comes back.
                if( size == UIntPtr.Zero)
                {
                    NativeBase.ThrowLastError( );
                    return null;
                }

                //second call with right buffer size to read out value.
                System.Text.StringBuilder sb = new System.Text.StringBuilder((int)size.ToUInt32());

                // The builder's capacity and the size argument are the same number. For example,
                // if the first call reported 16, this call receives a capacity-16 builder and size
                // 16. The return value of this second call is not checked.
                PdfMetadataGetTitleW( Handle, sb, size);
                return sb.ToString();
            }
            set
            {
                // new StringBuilder(null) yields an empty builder, so setting null sends an empty
                // string to the native setter.
                System.Text.StringBuilder native = new System.Text.StringBuilder(value);
                var success = PdfMetadataSetTitleW(Handle, native);
                if (success == false)
                {
                    NativeBase.ThrowLastError( );
                }
            }
        }

        public String Author
        {
            get
            {
                //first Call with out|null to get the requested buffer size.
                UIntPtr size = PdfMetadataGetAuthorW(Handle, null, UIntPtr.Zero);
                // Same two-call size query as Title. A zero size ends the read through
                // ThrowLastError.
                if( size == UIntPtr.Zero)
                {
                    NativeBase.ThrowLastError( );
                    return null;
                }

                //second call with right buffer size to read out value.
                System.Text.StringBuilder sb = new System.Text.StringBuilder((int)size.ToUInt32());

                PdfMetadataGetAuthorW( Handle, sb, size);
                return sb.ToString();
            }
            set
            {
                // Like the Title setter, a null author becomes an empty builder before the native
                // call, and a false result is reported through ThrowLastError.
                System.Text.StringBuilder native = new System.Text.StringBuilder(value);
                var success = PdfMetadataSetAuthorW(Handle, native);
                if (success == false)
                {
                    NativeBase.ThrowLastError( );
                }
            }
        }

        public String Subject
        {
            get
            {
                //first Call with out|null to get the requested buffer size.
                UIntPtr size = PdfMetadataGetSubjectW(Handle, null, UIntPtr.Zero);
                if( size == UIntPtr.Zero)
                {
                    NativeBase.ThrowLastError( );
                    return null;
                }

                //second call with right buffer size to read out value.
                System.Text.StringBuilder sb = new System.Text.StringBuilder((int)size.ToUInt32());

                // The second call fills the builder with the subject text, and its contents are
                // returned as a new string.
                PdfMetadataGetSubjectW( Handle, sb, size);
                return sb.ToString();
            }
            set
            {
                System.Text.StringBuilder native = new System.Text.StringBuilder(value);
                var success = PdfMetadataSetSubjectW(Handle, native);
                if (success == false)
                {
                    NativeBase.ThrowLastError( );
                }
            }
        }

        public String Keywords
        {
            get
            {
                //first Call with out|null to get the requested buffer size.
                UIntPtr size = PdfMetadataGetKeywordsW(Handle, null, UIntPtr.Zero);
                // Keywords come back as one string from the native side. No splitting happens
                // here.
                if( size == UIntPtr.Zero)
                {
                    NativeBase.ThrowLastError( );
                    return null;
                }

                //second call with right buffer size to read out value.
                System.Text.StringBuilder sb = new System.Text.StringBuilder((int)size.ToUInt32());

                PdfMetadataGetKeywordsW( Handle, sb, size);
                return sb.ToString();
            }
            set
            {
                System.Text.StringBuilder native = new System.Text.StringBuilder(value);
                var success = PdfMetadataSetKeywordsW(Handle, native);
                if (success == false)
                {
                    NativeBase.ThrowLastError( );
                }
            }
        }

        public String Creator
        {
            get
            {
                //first Call with out|null to get the requested buffer size.
                UIntPtr size = PdfMetadataGetCreatorW(Handle, null, UIntPtr.Zero);
                // Zero from the size query means failure here as in the other string getters.
                if( size == UIntPtr.Zero)
                {
                    NativeBase.ThrowLastError( );
                    return null;
                }

                //second call with right buffer size to read out value.
                System.Text.StringBuilder sb = new System.Text.StringBuilder((int)size.ToUInt32());

                PdfMetadataGetCreatorW( Handle, sb, size);
                return sb.ToString();
            }
            set
            {
                System.Text.StringBuilder native = new System.Text.StringBuilder(value);
                var success = PdfMetadataSetCreatorW(Handle, native);
                if (success == false)
                {
                    NativeBase.ThrowLastError( );
                }
            }
        }

        public String Producer
        {
            get
            {
                //first Call with out|null to get the requested buffer size.
                UIntPtr size = PdfMetadataGetProducerW(Handle, null, UIntPtr.Zero);
                if( size == UIntPtr.Zero)
                {
                    NativeBase.ThrowLastError( );
                    return null;
                }

                //second call with right buffer size to read out value.
                System.Text.StringBuilder sb = new System.Text.StringBuilder((int)size.ToUInt32());

                // The producer text is read into the builder in a second call, and that call's
                // result is ignored just as in the other getters.
                PdfMetadataGetProducerW( Handle, sb, size);
                return sb.ToString();
            }
            set
            {
                // Only a false return from the native setter leads to ThrowLastError, and a
                // successful set returns nothing.
                System.Text.StringBuilder native = new System.Text.StringBuilder(value);
                var success = PdfMetadataSetProducerW(Handle, native);
                if (success == false)
                {
                    NativeBase.ThrowLastError( );
                }
            }
        }

        /// <summary>
        /// Deprecated. Use <see cref="CreationDate2"/> instead.
        /// </summary>
        [Obsolete("Use " + nameof(CreationDate2) + ".")]
        public System.DateTime? CreationDate
        {
            get
            {
                // A new DateNative is handed to the native getter. Only when ok is true is it
                // wrapped in Internal.Date and converted, and on failure null is passed to the
                // mapper after ThrowLastError.
                var tempNative = new DateNative( );
                var ok = PdfMetadataGetCreationDate(Handle, tempNative);
                if (ok == false)
                {
                    NativeBase.ThrowLastError( );
                }

                // FromNativeDeprecated produces the DateTime? form. CreationDate2 reads the same
                // native value through FromNative.
                return Internal.DateStructMapper.FromNativeDeprecated(ok ? new Internal.Date(tempNative) : null);
            }
            set
            {
                // The managed value is converted by FromManagedDeprecated. If that gives null,
                // null is passed to the native setter instead of a DateNative.
                var tempManaged = Internal.DateStructMapper.FromManagedDeprecated(value);
                var tempNative =  tempManaged == null ? null : tempManaged .Native;
                var success = PdfMetadataSetCreationDate(Handle, tempNative);
                if (success == false)
                {
                    NativeBase.ThrowLastError( );
                }
            }
        }

        #region CreationDate2
        public DateTimeOffset? CreationDate2
        {
            get
            {
                var tempNative = new DateNative( );
                // Uses the same native getter as CreationDate, so both properties always read the
                // same stored date.
                var ok = PdfMetadataGetCreationDate(Handle, tempNative);
                if (ok == false)
                {
                    NativeBase.ThrowLastError( );
                }

                return  Internal.DateStructMapper.FromNative(ok ? new Internal.Date(tempNative ) : null);
            }
            set
            {
                // FromManaged takes the DateTimeOffset? form. Writing through this property or
                // CreationDate changes the same native value.
                var tempManaged = Internal.DateStructMapper.FromManaged( value);
                var tempNative = tempManaged == null ? null : tempManaged.Native;
                var success = PdfMetadataSetCreationDate(Handle, tempNative);
                if (success == false)
                {
                    NativeBase.ThrowLastError( );
                }
            }
        }
        #endregion


        /// <summary>
        /// Deprecated. Use <see cref="ModificationDate2"/> instead.
        /// </summary>
        [Obsolete("Use " + nameof(ModificationDate2) + ".")]
        public System.DateTime? ModificationDate
        {
            get
            {
                var tempNative = new DateNative( );
                // Modification date is read-only. No setter import exists for it here.
                var ok = PdfMetadataGetModificationDate(Handle, tempNative);
                if (ok == false)
                {
                    NativeBase.ThrowLastError( );
                }

                return Internal.DateStructMapper.FromNativeDeprecated(ok ? new Internal.Date(tempNative) : null);
            }
        }

        #region ModificationDate2
        public DateTimeOffset? ModificationDate2
        {
            get
            {
                var tempNative = new DateNative( );
                // Same native call as ModificationDate. Only the mapping to DateTimeOffset?
                // differs.
                var ok = PdfMetadataGetModificationDate(Handle, tempNative);
                if (ok == false)
                {
                    NativeBase.ThrowLastError( );
                }

                return Internal.DateStructMapper.FromNative(ok ? new Internal.Date(tempNative) : null);
            }
        }
        #endregion

        /// <summary>XmpStream or null if there is no data present.</summary>
        public System.IO.Stream Xmp
        {
            get
            {
                var tempNativeStreamDescriptor = new NativeStreamDescriptor( );
                // The descriptor starts empty and is filled through ref. A false result is
                // reported through ThrowLastError before null is returned.
                var ok = PdfMetadataGetXmp(Handle, ref tempNativeStreamDescriptor);
                if (ok == false)
                {
                    NativeBase.ThrowLastError( );
                }
                // Only a successful call produces a NativeStream over the filled descriptor, and
                // each read gives a new stream object.
                return ok ? new NativeStream(tempNativeStreamDescriptor) : null;
            }
        }

        public StringMap CustomEntries
        {
            get
            {
                // The custom entries come back as a handle wrapped in a new StringMap on each
                // read. A zero handle goes to ThrowLastError.
                var handle = PdfMetadataGetCustomEntries(Handle);
                if (handle == IntPtr.Zero)
                {
                    NativeBase.ThrowLastError( );
                }
                return handle != IntPtr.Zero ? StringMap.CreateDynamicObject(handle) : null;
            }
        }

    };
}
