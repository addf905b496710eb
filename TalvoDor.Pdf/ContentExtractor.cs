/*
 * Wraps a native content extractor so that the elements of a Content object can be walked with
 * foreach. The public constructor gets a native extractor for a content handle, and the Ungrouping
 * property reads and writes an extractor setting through a pair of native calls. GetEnumerator
 * gets a native iterator handle and passes it to the private Iterator. For each MoveNext, Current
 * and Reset, the Iterator calls back into the extractor's private Native helpers. All iterators
 * share the extractor's native handle, but each Iterator holds its own iterator handle.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Runtime.InteropServices;
using TalvoDor.Pdf.Internal;
namespace TalvoDor.Pdf
{
    public class ContentExtractor: NativeObject, IEnumerable<ContentElement>
    {
        [DllImport("PdfToolboxAPI.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        private static extern UngroupingSet PdfContentExtractorGetUngrouping(IntPtr handle);

        [DllImport("PdfToolboxAPI.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        private static extern bool PdfContentExtractorSetUngrouping(IntPtr handle, UngroupingSet ungrouping);

        [DllImport("PdfToolboxAPI.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        private static extern IntPtr PdfNewContentExtractor(IntPtr content);

        [DllImport("PdfToolboxAPI.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        private static extern IntPtr PdfContentExtractorGetIterator(IntPtr handle);

        [DllImport("PdfToolboxAPI.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        private static extern IntPtr PdfContentExtractorIteratorGetValue(IntPtr handle);

        [DllImport("PdfToolboxAPI.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        private static extern bool PdfContentExtractorIteratorMoveNext(IntPtr handle);

        /// <summary>
        /// Wraps a handle that already exists without any native call; CreateDynamicObject uses it.
        /// </summary>
        internal ContentExtractor(IntPtr handle)
            : base(handle)
        {
        }

        internal static ContentExtractor CreateDynamicObject(IntPtr handle)
        {
            return new ContentExtractor(handle);
        }

        public UngroupingSet Ungrouping
        {
            get
            {
                return PdfContentExtractorGetUngrouping(Handle);
            }
            set
            {
                // A false return from the native setter goes to ThrowLastError; the getter has no
                // such check and returns whatever the native call gives.
                if (!PdfContentExtractorSetUngrouping(Handle, value))
                {
                    ThrowLastError();
                }
            }
        }

        /// <summary>
        /// A null content sends IntPtr.Zero to the native constructor, and the returned handle
        /// passes through CheckReturnHandleErrorCode before it reaches the base constructor.
        /// </summary>
        public ContentExtractor(Content content) : base(CheckReturnHandleErrorCode(PdfNewContentExtractor(content!=null ? content.Handle : IntPtr.Zero)))
        {
        }

        public IEnumerator<ContentElement> GetEnumerator()
        {
            IntPtr iteratorHandle = NativeGetIterator();
            if (iteratorHandle == IntPtr.Zero)
            {
                ThrowLastError();
            }
            // This second zero test returns null only if ThrowLastError came back without
            // throwing; otherwise each call wraps a new native iterator in its own Iterator.
            if (iteratorHandle == IntPtr.Zero)
            {
                return null;
            }
            return new Iterator(iteratorHandle, this);
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        private IntPtr NativeGetIterator()
        {
            return PdfContentExtractorGetIterator(Handle);
        }

        private ContentElement NativeGetValue(IntPtr iteratorHandle)
        {
            IntPtr handle = PdfContentExtractorIteratorGetValue(iteratorHandle);
            // A zero value handle maps to null rather than to an error, so Current can be null.
            if (handle == IntPtr.Zero)
            {
                return null;
            }
            return ContentElement.CreateDynamicObject(handle);
        }

        private bool NativeMoveNext(IntPtr iteratorHandle)
        {
            return PdfContentExtractorIteratorMoveNext(iteratorHandle);
        }

        private class Iterator : NativeObject, IEnumerator<ContentElement>
        {
            /// <summary>
            /// Keeps the extractor reachable while iterating and gives access to its private native
            /// helpers.
            /// </summary>
            private readonly ContentExtractor iterable;

            public Iterator(IntPtr handle, ContentExtractor iterable)
                : base(handle)
            {
                this.iterable = iterable;
            }

            public bool MoveNext()
            {
                return iterable.NativeMoveNext(Handle);
            }

            /// <summary>
            /// Closes the current native iterator and stores a new one from the extractor, so later
            /// MoveNext and Current calls use the newly obtained handle.
            /// </summary>
            public void Reset()
            {
                NativeObject.CloseHandle(Handle);
                Handle = iterable.NativeGetIterator();
            }

            /// <summary>
            /// Each read calls the native value getter again and nothing is cached, so two reads
            /// make two native calls.
            /// </summary>
            public ContentElement Current
            {
                get
                {
                    return iterable.NativeGetValue(Handle);
                }
            }

            object IEnumerator.Current
            {
                get
                {
                    return iterable.NativeGetValue(Handle);
                }
            }
        }
    }
}
