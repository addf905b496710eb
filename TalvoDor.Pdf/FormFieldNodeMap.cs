/*
 * Presents the native map from field names to form tree nodes as an IDictionary<string,
 * FormFieldNode>. The native side exposes the map through integer positions: a begin position, an
 * end position, a next step, reads of key and value at a position, and a by-name search that
 * yields a position or -1. Enumeration, CopyTo, Keys and Values all walk from begin to end with
 * these calls, and each value read is wrapped into a typed node by
 * FormFieldNode.CreateDynamicObject. Writes go through PdfFormFieldNodeMapSet with the value's
 * handle, and native failures surface through NativeBase.ThrowLastError.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Runtime.InteropServices;
using TalvoDor.Pdf.Internal;

namespace TalvoDor.Pdf
{
    /// <summary>
    /// A map of form field names to form field nodes.
    /// </summary>
    public class FormFieldNodeMap : NativeObject, IDictionary<string, FormFieldNode>
    {
        #region IEnumerable implementation

        /// <summary>
        /// Enumerator over native positions; it holds the map, the current position and the end
        /// position, and reads key and value only when Current is accessed.
        /// </summary>
        class NativeMapEnumerator : IEnumerator<KeyValuePair<string, FormFieldNode>>
        {
            private readonly FormFieldNodeMap map;
            /// <summary>
            /// -1 means MoveNext has not run yet; it can't clash with a real position because the
            /// native helpers treat -1 as an error.
            /// </summary>
            private int it;
            /// <summary>
            /// End position fetched once at construction and kept across Reset.
            /// </summary>
            private int end;

            public NativeMapEnumerator(FormFieldNodeMap map)
            {
                this.map = map;
                it = -1;
                end = map.NativeGetEnd();
            }

            /// <summary>
            /// Nothing to release: the enumerator owns no native resource, only positions and a
            /// reference to the map.
            /// </summary>
            public void Dispose()
            {
            }

            public bool MoveNext()
            {
                // Once the end is reached, further calls keep returning false without touching the
                // native map.
                if (it == end)
                {
                    return false;
                }
                else if (it == -1)
                {
                    // The first call moves to the begin position; for an empty map begin equals
                    // end, so MoveNext returns false straight away.
                    it = map.NativeGetBegin();
                }
                else
                {
                    // Later calls step forward; with two entries the positions run first entry,
                    // second entry, end, so MoveNext returns true, true, false.
                    it = map.NativeGetNext(it);
                }

                return (it != end);
            }

            public void Reset()
            {
                // Back to the not-started state; the next MoveNext fetches the begin position
                // again.
                it = -1;
            }

            public KeyValuePair<string, FormFieldNode> Current
            {
                get
                {
                    // Key and value are read from the native map on every access of Current, so
                    // each read repeats the native calls and builds a new value wrapper through
                    // CreateDynamicObject.
                    string key = map.NativeGetKey(it);
                    FormFieldNode value = map.NativeGetValue(it);
                    return new KeyValuePair<string, FormFieldNode>(key, value);
                }
            }

            object IEnumerator.Current
            {
                get
                {
                    return Current;
                }
            }
        }

        /// <summary>
        /// Gets an enumerator.
        /// </summary>
        public IEnumerator<KeyValuePair<string, FormFieldNode>> GetEnumerator()
        {
            return new NativeMapEnumerator(this);
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        #endregion

        #region ICollection<KeyValuePair<string, FormFieldNode>> implementation

        /// <summary>
        /// Unlike Add(string, FormFieldNode), this overload makes no null or duplicate-key check
        /// and hands the pair straight to NativeSet.
        /// </summary>
        public void Add(KeyValuePair<string, FormFieldNode> item)
        {
            var success = NativeSet(item.Key, item.Value);
            if (!success)
            {
                NativeBase.ThrowLastError();
            }
        }

        public void Clear()
        {
            var success = NativeClear();
            if (!success)
            {
                NativeBase.ThrowLastError();
            }
        }

        /// <summary>
        /// True only when the key is present and the stored node Equals the given one; a matching
        /// key with a different node gives false.
        /// </summary>
        public bool Contains(KeyValuePair<string, FormFieldNode> item)
        {
            FormFieldNode value;
            return (TryGetValue(item.Key, out value) && value.Equals(item.Value));
        }

        public void CopyTo(KeyValuePair<string, FormFieldNode>[] array, int arrayIndex)
        {
            if (array == null)
                throw new ArgumentNullException("array");

            // Room check: for an array of length 5 and arrayIndex 2, a map of 3 entries fits (2 +
            // 3 = 5) and fills slots 2 to 4, while 4 entries (6 > 5) throw.
            if ((arrayIndex + Count) > array.Length)
                throw new ArgumentException("The number of elements in the list is greater than the number of elements that the array can contain.");

            // Assign each element.
            int elementIndex = arrayIndex;
            // Walks native positions from begin to end, copying the key and value found at each.
            int it = NativeGetBegin();
            int end = NativeGetEnd();
            while (it != end)
            {
                array[elementIndex++] = new KeyValuePair<string, FormFieldNode>(NativeGetKey(it), NativeGetValue(it));
                it = NativeGetNext(it);
            }
        }

        public bool Remove(KeyValuePair<string, FormFieldNode> item)
        {
            // Short-circuits, so Remove(item.Key) is called only when Contains finds the same key
            // and value.
            return (Contains(item) && Remove(item.Key));
        }

        #endregion

        #region ICollection properties

        /// <summary>
        /// Gets the number of key/value pairs in the map.
        /// </summary>
        public int Count
        {
            get
            {
                // Asks the native map on every read; NativeGetSize raises the last error on a
                // negative result.
                return NativeGetSize();
            }
        }

        /// <summary>
        /// Gets or sets whether the map is read-only.
        /// </summary>
        public bool IsReadOnly { get; set; }

        #endregion

        #region IDictionary<string, FormFieldNode> implementation

        /// <summary>
        /// Returns whether a key is contained in this map.
        /// </summary>
        /// <param name="key">A key.</param>
        /// <returns>True if the key is in this map; false, otherwise.</returns>
        public bool ContainsKey(string key)
        {
            if (key == null)
                throw new ArgumentNullException("key");

            // NativeGet returns -1 for a missing key and throws for other native errors, so this
            // is a plain membership test.
            return (NativeGet(key) != -1);
        }

        public void Add(string key, FormFieldNode value)
        {
            if (key == null)
                throw new ArgumentNullException("key");

            // Duplicate keys are rejected here, before the native write; the indexer setter makes
            // no such check.
            if (ContainsKey(key))
                throw new ArgumentException(string.Format("The key {0} already exists.", key), "key");

            var success = NativeSet(key, value);
            if (!success)
            {
                NativeBase.ThrowLastError();
            }
        }

        public bool Remove(string key)
        {
            if (key == null)
                throw new ArgumentNullException("key");

            bool success = NativeRemove(NativeGet(key));
            if (!success)
            {
                NativeBase.ThrowLastError();
            }

            return success;
        }

        /// <summary>
        /// Tries to get a form field node from the map.
        /// </summary>
        /// <param name="key">A field name.</param>
        /// <param name="value">The resulting form field node, or null.</param>
        /// <returns>True if the value was obtained; false, otherwise.</returns>
        public bool TryGetValue(string key, out FormFieldNode value)
        {
            if (key == null)
                throw new ArgumentNullException("key");

            // -1 means the native lookup reported NotFound; any other failure was already raised
            // inside NativeGet.
            int it = NativeGet(key);
            if (it == -1)
            {
                value = null;
                return false;
            }
            else
            {
                value = NativeGetValue(it);
                return true;
            }
        }

        /// <summary>
        /// Gets or sets the form field node of this map corresponding to the name.
        /// </summary>
        /// <param name="key">A field name.</param>
        /// <returns>The form field node corresponding to the name.</returns>
        public FormFieldNode this[string key]
        {
            get
            {
                // Unlike TryGetValue, a missing key raises KeyNotFoundException here.
                int it = NativeGet(key);
                if (it == -1)
                    throw new KeyNotFoundException();

                return NativeGetValue(it);
            }
            set
            {
                // Writes without checking whether the key exists; a null value fails at
                // value.Handle inside NativeSet before any native call.
                var success = NativeSet(key, value);
                if (!success)
                {
                    NativeBase.ThrowLastError();
                }
            }
        }

        /// <summary>
        /// Gets a collection containing the keys in the map.
        /// </summary>
        public ICollection<string> Keys
        {
            get
            {
                // Builds a snapshot list by walking begin to end; later changes to the map don't
                // show in it, and editing the list doesn't change the map.
                int it = NativeGetBegin();
                var keys = new List<string>();
                int end = NativeGetEnd();
                while (it != end)
                {
                    keys.Add(NativeGetKey(it));
                    it = NativeGetNext(it);
                }

                return keys;
            }
        }

        /// <summary>
        /// Gets a collection containing the values in the map.
        /// </summary>
        public ICollection<FormFieldNode> Values
        {
            get
            {
                // Same snapshot walk as Keys, each value wrapped through CreateDynamicObject.
                int it = NativeGetBegin();
                var values = new List<FormFieldNode>();
                int end = NativeGetEnd();
                while (it != end)
                {
                    values.Add(NativeGetValue(it));
                    it = NativeGetNext(it);
                }

                return values;
            }
        }

        #endregion

        /// <summary>
        /// Looks up the form field node corresponding to a particular identifier path.
        /// This can be useful to retrieve widget annotations as well, if there are widgets
        /// directly associated with the document interactive form.
        /// </summary>
        /// <param name="identifierPath">An identifier path.</param>
        /// <returns>The corresponding form field node, or null if no node was found.</returns>
        public FormFieldNode Lookup(string identifierPath)
        {
            // The identifier path goes in a StringBuilder; the native call returns a node handle,
            // or zero, which is routed to ThrowLastError.
            IntPtr handle = PdfFormFieldNodeMapLookupW(Handle, new StringBuilder(identifierPath));
            if (handle == IntPtr.Zero)
            {
                NativeBase.ThrowLastError();
            }

            // Null only if ThrowLastError returns; otherwise the node-level factory types the
            // handle, so the result may be a SubForm, any field class, or null for an unknown
            // code.
            if (handle == IntPtr.Zero) return null;
            return FormFieldNode.CreateDynamicObject(handle);
        }

        internal FormFieldNodeMap(IntPtr handle)
            : base(handle)
        {
        }

        /// <summary>
        /// Hides the base factory; a map has no subtypes, so every handle becomes a plain
        /// FormFieldNodeMap.
        /// </summary>
        internal new static FormFieldNodeMap CreateDynamicObject(IntPtr handle)
        {
            return new FormFieldNodeMap(handle);
        }


        [DllImport("PdfToolboxAPI.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr PdfFormFieldNodeMapLookupW(IntPtr handle, StringBuilder identifierPathBuffer);

        [DllImport("PdfToolboxAPI.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        private static extern int PdfFormFieldNodeMapGetSize(IntPtr handle);

        [DllImport("PdfToolboxAPI.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        private static extern int PdfFormFieldNodeMapGetBegin(IntPtr handle);

        [DllImport("PdfToolboxAPI.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        private static extern int PdfFormFieldNodeMapGetEnd(IntPtr handle);

        [DllImport("PdfToolboxAPI.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        private static extern int PdfFormFieldNodeMapGetNext(IntPtr handle, int it);

        /// <summary>
        /// The key is marshaled directly as a wide string rather than through a StringBuilder.
        /// </summary>
        [DllImport("PdfToolboxAPI.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        private static extern int PdfFormFieldNodeMapGet(IntPtr handle, [MarshalAs(UnmanagedType.LPWStr)] string key);

        /// <summary>
        /// Called twice by NativeGetKey: once with a null buffer to get the size, then to fill the
        /// buffer.
        /// </summary>
        [DllImport("PdfToolboxAPI.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        private static extern UIntPtr PdfFormFieldNodeMapGetKey(IntPtr handle, int it, StringBuilder buffer, UIntPtr size);

        [DllImport("PdfToolboxAPI.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr PdfFormFieldNodeMapGetValue(IntPtr handle, int it);

        [DllImport("PdfToolboxAPI.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        private static extern bool PdfFormFieldNodeMapSet(IntPtr handle, [MarshalAs(UnmanagedType.LPWStr)] string key, IntPtr value);

        [DllImport("PdfToolboxAPI.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        private static extern bool PdfFormFieldNodeMapClear(IntPtr handle);

        private int NativeGetSize()
        {
            int size = PdfFormFieldNodeMapGetSize(Handle);
            // A negative size is the native error signal.
            if (size < 0)
            {
                NativeBase.ThrowLastError();
            }

            return size;
        }

        private int NativeGetBegin()
        {
            int it = PdfFormFieldNodeMapGetBegin(Handle);
            // -1 is the native error signal for positions; NativeGetEnd and NativeGetNext use the
            // same rule.
            if (it == -1)
            {
                NativeBase.ThrowLastError();
            }

            return it;
        }

        private int NativeGetEnd()
        {
            int it = PdfFormFieldNodeMapGetEnd(Handle);
            if (it == -1)
            {
                NativeBase.ThrowLastError();
            }

            return it;
        }

        private int NativeGetNext(int it)
        {
            int next = PdfFormFieldNodeMapGetNext(Handle, it);
            if (next == -1)
            {
                NativeBase.ThrowLastError();
            }

            return next;
        }

        private int NativeGet(string key)
        {
            int it = PdfFormFieldNodeMapGet(Handle, key);
            // -1 alone is ambiguous: when the last error is NotFound the key is simply absent and
            // -1 goes back to the caller; any other error code is raised.
            if ((it == -1) && (NativeBase.PdfGetLastError() != ErrorCode.NotFound))
            {
                NativeBase.ThrowLastError();
            }

            return it;
        }

        private string NativeGetKey(int it)
        {
            // Same two-call size query and fill as the name getters of FormFieldNode, here for the
            // key at position it.
            var size = PdfFormFieldNodeMapGetKey(Handle, it, null, UIntPtr.Zero);
            if (size == UIntPtr.Zero)
            {
                NativeBase.ThrowLastError();
                return null;
            }

            StringBuilder result = new StringBuilder((int)size.ToUInt32());
            PdfFormFieldNodeMapGetKey(Handle, it, result, size);
            return result.ToString();
        }

        private FormFieldNode NativeGetValue(int it)
        {
            // A zero handle is routed to ThrowLastError; the handle is then typed by
            // FormFieldNode.CreateDynamicObject.
            IntPtr handle = PdfFormFieldNodeMapGetValue(Handle, it);
            if (handle == IntPtr.Zero)
            {
                NativeBase.ThrowLastError();
            }

            return FormFieldNode.CreateDynamicObject(handle);
        }

        private bool NativeSet(string key, FormFieldNode value)
        {
            // Only the value's native handle crosses to the native side; a false result is left
            // for callers to turn into an exception.
            return PdfFormFieldNodeMapSet(Handle, key, value.Handle);
        }

        private bool NativeClear()
        {
            throw new NotSupportedException("Clear is not implemented for this map.");
        }

        private bool NativeRemove(int it)
        {
            throw new NotSupportedException("Remove is not implemented for this map.");
        }
    }
}
