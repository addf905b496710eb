/*
 * Exposes a PDF document held by a native library as a managed object. The static Open and Create
 * methods start the native runtime, hand a managed stream to the library and wrap the returned
 * handle. The instance members then read parts of that document, or build and import objects
 * through it. Every member follows one pattern: call a single imported function with this object's
 * Handle, and treat a zero handle, a false result or a zero enum value as failure, reported
 * through NativeBase.ThrowLastError. On success the non-zero handle is wrapped in the matching
 * managed type. Objects passed in travel as their Handle, with null sent as IntPtr.Zero.
 */
namespace TalvoDor.Pdf
{
  using System;
  using System.IO;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  using System.Text;

  using TalvoDor.Pdf.Internal;

  /// <summary>
  /// Wraps one native document handle, kept by NativeObject as Handle. Because the constructor is
  /// internal, outside code gets instances only from Open, Create or CreateDynamicObject, and every
  /// instance member uses that handle without checking it first.
  /// </summary>
  public class Document : NativeObject
  {

    /// <summary>
    /// Passes the handle to NativeObject unchanged with no check, so a zero handle would only show
    /// up when a member first uses it.
    /// </summary>
    internal Document(IntPtr handle) :
    base(handle)
    {
    }

    /// <summary>
    /// Builds a fresh wrapper on every call, so two calls with the same handle give two distinct
    /// Document objects over one native document. The other wrapper types in this file are built
    /// through a factory of the same name.
    /// </summary>
    internal static Document CreateDynamicObject(IntPtr handle)
    {
        return new Document(handle);
    }

    /// <summary>
    /// Every import names the same library and uses StdCall with Unicode strings, so the functions
    /// ending in W receive UTF-16 text from their StringBuilder arguments. This one returns the
    /// enum directly rather than a handle.
    /// </summary>
    [DllImport("PdfToolboxAPI.dll", EntryPoint = "PdfDocumentGetConformance", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
    private static extern Conformance PdfDocumentGetConformance(IntPtr handle);

    [DllImport("PdfToolboxAPI.dll", EntryPoint = "PdfDocumentGetMetadata", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
    private static extern IntPtr PdfDocumentGetMetadata(IntPtr handle);

    /// <summary>
    /// Setters return bool, which the default marshalling treats as a four-byte Win32 BOOL. False
    /// means the native call did not take the value, and the managed caller then raises the last
    /// error.
    /// </summary>
    [DllImport("PdfToolboxAPI.dll", EntryPoint = "PdfDocumentSetMetadata", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
    private static extern bool PdfDocumentSetMetadata(IntPtr handle, IntPtr metadata);

    [DllImport("PdfToolboxAPI.dll", EntryPoint = "PdfDocumentGetPages", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
    private static extern IntPtr PdfDocumentGetPages(IntPtr handle);

    [DllImport("PdfToolboxAPI.dll", EntryPoint = "PdfDocumentGetOutputIntent", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
    private static extern IntPtr PdfDocumentGetOutputIntent(IntPtr handle);

    [DllImport("PdfToolboxAPI.dll", EntryPoint = "PdfDocumentSetOutputIntent", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
    private static extern bool PdfDocumentSetOutputIntent(IntPtr handle, IntPtr outputIntent);

    [DllImport("PdfToolboxAPI.dll", EntryPoint = "PdfDocumentGetFormFields", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
    private static extern IntPtr PdfDocumentGetFormFields(IntPtr handle);

    [DllImport("PdfToolboxAPI.dll", EntryPoint = "PdfDocumentGetSignatureFields", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
    private static extern IntPtr PdfDocumentGetSignatureFields(IntPtr handle);

    [DllImport("PdfToolboxAPI.dll", EntryPoint = "PdfDocumentGetEmbeddedFiles", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
    private static extern IntPtr PdfDocumentGetEmbeddedFiles(IntPtr handle);

    [DllImport("PdfToolboxAPI.dll", EntryPoint = "PdfDocumentGetAssociatedFiles", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
    private static extern IntPtr PdfDocumentGetAssociatedFiles(IntPtr handle);

    [DllImport("PdfToolboxAPI.dll", EntryPoint = "PdfDocumentGetOutlineItems", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
    private static extern IntPtr PdfDocumentGetOutlineItems(IntPtr handle);

    [DllImport("PdfToolboxAPI.dll", EntryPoint = "PdfDocumentGetOpenDestination", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
    private static extern IntPtr PdfDocumentGetOpenDestination(IntPtr handle);

    [DllImport("PdfToolboxAPI.dll", EntryPoint = "PdfDocumentSetOpenDestination", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
    private static extern bool PdfDocumentSetOpenDestination(IntPtr handle, IntPtr openDestination);

    /// <summary>
    /// The stream goes as a NativeStreamDescriptor passed by reference, so the library reads the
    /// struct the managed caller built. Every import that takes image, font, profile, XMP or file
    /// data uses the same shape.
    /// </summary>
    [DllImport("PdfToolboxAPI.dll", EntryPoint = "PdfDocumentOpenW", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
    private static extern IntPtr PdfDocumentOpenW(ref NativeStreamDescriptor stream, StringBuilder passwordBuffer);

    /// <summary>
    /// Encryption settings go as the native form of EncryptionParams, or as null when the caller
    /// gives none.
    /// </summary>
    [DllImport("PdfToolboxAPI.dll", EntryPoint = "PdfDocumentCreateW", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
    private static extern IntPtr PdfDocumentCreateW(ref NativeStreamDescriptor stream, Conformance conformance, EncryptionParamsNative encryption);

    [DllImport("PdfToolboxAPI.dll", EntryPoint = "PdfDocumentCreatePage", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
    private static extern IntPtr PdfDocumentCreatePage(IntPtr handle, Size size);

    [DllImport("PdfToolboxAPI.dll", EntryPoint = "PdfDocumentCreateImage", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
    private static extern IntPtr PdfDocumentCreateImage(IntPtr handle, ref NativeStreamDescriptor stream);

    [DllImport("PdfToolboxAPI.dll", EntryPoint = "PdfDocumentCreateImageMask", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
    private static extern IntPtr PdfDocumentCreateImageMask(IntPtr handle, ref NativeStreamDescriptor stream);

    [DllImport("PdfToolboxAPI.dll", EntryPoint = "PdfDocumentCreateFont", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
    private static extern IntPtr PdfDocumentCreateFont(IntPtr handle, ref NativeStreamDescriptor stream, bool embedded);

    [DllImport("PdfToolboxAPI.dll", EntryPoint = "PdfDocumentCreateSystemFontW", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
    private static extern IntPtr PdfDocumentCreateSystemFontW(IntPtr handle, StringBuilder familyBuffer, StringBuilder styleBuffer, bool embedded);

    [DllImport("PdfToolboxAPI.dll", EntryPoint = "PdfDocumentCreateForm", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
    private static extern IntPtr PdfDocumentCreateForm(IntPtr handle, Size size);

    [DllImport("PdfToolboxAPI.dll", EntryPoint = "PdfDocumentCreateGroup", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
    private static extern IntPtr PdfDocumentCreateGroup(IntPtr handle, Size size);

    [DllImport("PdfToolboxAPI.dll", EntryPoint = "PdfDocumentCreateDeviceColorSpace", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
    private static extern IntPtr PdfDocumentCreateDeviceColorSpace(IntPtr handle, DeviceColorSpaceType type);

    [DllImport("PdfToolboxAPI.dll", EntryPoint = "PdfDocumentCreateICCColorSpace", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
    private static extern IntPtr PdfDocumentCreateICCColorSpace(IntPtr handle, ref NativeStreamDescriptor profile);

    /// <summary>
    /// Colour components go as a double array with an explicit count, because the native side
    /// receives only the array data and needs colorSize to know how many values to read.
    /// </summary>
    [DllImport("PdfToolboxAPI.dll", EntryPoint = "PdfDocumentCreateSolidPaint", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
    private static extern IntPtr PdfDocumentCreateSolidPaint(IntPtr handle, IntPtr colorSpace, double[] color, int colorSize);

    [DllImport("PdfToolboxAPI.dll", EntryPoint = "PdfDocumentCreateAlphaPaint", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
    private static extern IntPtr PdfDocumentCreateAlphaPaint(IntPtr handle, IntPtr colorSpace, double alpha, double[] color, int colorSize);

    [DllImport("PdfToolboxAPI.dll", EntryPoint = "PdfDocumentCreateBlendingPaint", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
    private static extern IntPtr PdfDocumentCreateBlendingPaint(IntPtr handle, IntPtr colorSpace, BlendMode blendMode, double alpha, double[] color, int colorSize);

    [DllImport("PdfToolboxAPI.dll", EntryPoint = "PdfDocumentCreateText", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
    private static extern IntPtr PdfDocumentCreateText(IntPtr handle);

    [DllImport("PdfToolboxAPI.dll", EntryPoint = "PdfDocumentCreateMetadata", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
    private static extern IntPtr PdfDocumentCreateMetadata(IntPtr handle, ref NativeStreamDescriptor xmp);

    /// <summary>
    /// Three strings and a native date struct travel with the data stream, and the date argument
    /// may be null.
    /// </summary>
    [DllImport("PdfToolboxAPI.dll", EntryPoint = "PdfDocumentCreateFileReferenceW", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
    private static extern IntPtr PdfDocumentCreateFileReferenceW(IntPtr handle, ref NativeStreamDescriptor data, StringBuilder nameBuffer, StringBuilder mediaTypeBuffer, StringBuilder descriptionBuffer, DateNative modificationDate);

    [DllImport("PdfToolboxAPI.dll", EntryPoint = "PdfDocumentCreateSubForm", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
    private static extern IntPtr PdfDocumentCreateSubForm(IntPtr handle);

    [DllImport("PdfToolboxAPI.dll", EntryPoint = "PdfDocumentCreateGeneralTextField", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
    private static extern IntPtr PdfDocumentCreateGeneralTextField(IntPtr handle);

    [DllImport("PdfToolboxAPI.dll", EntryPoint = "PdfDocumentCreateCombTextField", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
    private static extern IntPtr PdfDocumentCreateCombTextField(IntPtr handle, int maxLength);

    [DllImport("PdfToolboxAPI.dll", EntryPoint = "PdfDocumentCreateCheckBoxField", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
    private static extern IntPtr PdfDocumentCreateCheckBoxField(IntPtr handle);

    [DllImport("PdfToolboxAPI.dll", EntryPoint = "PdfDocumentCreateRadioButtonField", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
    private static extern IntPtr PdfDocumentCreateRadioButtonField(IntPtr handle);

    [DllImport("PdfToolboxAPI.dll", EntryPoint = "PdfDocumentCreateListBoxField", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
    private static extern IntPtr PdfDocumentCreateListBoxField(IntPtr handle);

    [DllImport("PdfToolboxAPI.dll", EntryPoint = "PdfDocumentCreateComboBoxField", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
    private static extern IntPtr PdfDocumentCreateComboBoxField(IntPtr handle);

    [DllImport("PdfToolboxAPI.dll", EntryPoint = "PdfDocumentCreateNamedDestinationW", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
    private static extern IntPtr PdfDocumentCreateNamedDestinationW(IntPtr handle, StringBuilder nameBuffer, IntPtr target);

    [DllImport("PdfToolboxAPI.dll", EntryPoint = "PdfDocumentCreateOutlineItemW", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
    private static extern IntPtr PdfDocumentCreateOutlineItemW(IntPtr handle, StringBuilder titleBuffer, IntPtr destination);

    /// <summary>
    /// Each copy function receives this document's handle plus the source object's handle, and
    /// returns a new handle, or zero on failure.
    /// </summary>
    [DllImport("PdfToolboxAPI.dll", EntryPoint = "PdfDocumentCopyPage", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
    private static extern IntPtr PdfDocumentCopyPage(IntPtr handle, IntPtr page, CopyOption options);

    [DllImport("PdfToolboxAPI.dll", EntryPoint = "PdfDocumentCopyPageAsForm", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
    private static extern IntPtr PdfDocumentCopyPageAsForm(IntPtr handle, IntPtr page, CopyOption options);

    [DllImport("PdfToolboxAPI.dll", EntryPoint = "PdfDocumentCopyPageAsGroup", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
    private static extern IntPtr PdfDocumentCopyPageAsGroup(IntPtr handle, IntPtr page, CopyOption options);

    [DllImport("PdfToolboxAPI.dll", EntryPoint = "PdfDocumentCopyColorSpace", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
    private static extern IntPtr PdfDocumentCopyColorSpace(IntPtr handle, IntPtr colorSpace);

    [DllImport("PdfToolboxAPI.dll", EntryPoint = "PdfDocumentCopyMetadata", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
    private static extern IntPtr PdfDocumentCopyMetadata(IntPtr handle, IntPtr metadata);

    [DllImport("PdfToolboxAPI.dll", EntryPoint = "PdfDocumentCopyContentElement", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
    private static extern IntPtr PdfDocumentCopyContentElement(IntPtr handle, IntPtr contentElement);

    [DllImport("PdfToolboxAPI.dll", EntryPoint = "PdfDocumentCopyFormFieldNode", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
    private static extern IntPtr PdfDocumentCopyFormFieldNode(IntPtr handle, IntPtr formFieldNode);

    /// <summary>
    /// Reads the conformance the native document reports. There is no null to test here, so
    /// default(Conformance), the enum's zero value, is treated as the failure result and routed to
    /// ThrowLastError. If that call returns instead of throwing, the zero value is returned as is.
    /// </summary>
    public Conformance Conformance
    {
      get
      {
        var res = PdfDocumentGetConformance(this.Handle);
        if (res == default(Conformance)) NativeBase.ThrowLastError();
        return res;
      }
    }

    /// <summary>
    /// Reads or replaces the document's metadata. Each read wraps the handle the library returns in
    /// a new Metadata object rather than reusing an earlier one.
    /// </summary>
    public Metadata Metadata
    {
      get
      {
        var res = PdfDocumentGetMetadata(this.Handle);
        // A zero handle means the native call failed, and ThrowLastError reports the library's
        // last error.
        if (res == IntPtr.Zero)
        {
          NativeBase.ThrowLastError();
        }

        // Null is returned only if ThrowLastError returns without throwing. The same guarded
        // return ends every handle-returning member below.
        return res != IntPtr.Zero ? Metadata.CreateDynamicObject(res) : null;
      }
      set
      {
        // A null value is sent as IntPtr.Zero, so the library decides whether that clears the
        // metadata or fails. A false result raises the last error.
        if (!PdfDocumentSetMetadata(this.Handle, value != null ? value.Handle : IntPtr.Zero))
          NativeBase.ThrowLastError();
      }
    }

    /// <summary>
    /// Asks the library for the page list on every read and wraps the handle as a PageList, without
    /// caching the wrapper.
    /// </summary>
    public PageList Pages
    {
      get
      {
        var res = PdfDocumentGetPages(this.Handle);
        if (res == IntPtr.Zero)
        {
          NativeBase.ThrowLastError();
        }

        return res != IntPtr.Zero ? PageList.CreateDynamicObject(res) : null;
      }
    }

    /// <summary>
    /// Uses a ColorSpace in both directions. The setter accepts null and sends IntPtr.Zero, leaving
    /// the meaning of an absent output intent to the native side.
    /// </summary>
    public ColorSpace OutputIntent
    {
      get
      {
        var res = PdfDocumentGetOutputIntent(this.Handle);
        if (res == IntPtr.Zero)
        {
          NativeBase.ThrowLastError();
        }

        return res != IntPtr.Zero ? ColorSpace.CreateDynamicObject(res) : null;
      }
      set
      {
        if (!PdfDocumentSetOutputIntent(this.Handle, value != null ? value.Handle : IntPtr.Zero))
          NativeBase.ThrowLastError();
      }
    }

    /// <summary>
    /// Returns the document's form fields as a FormFieldNodeMap, fetched again from the library on
    /// each read.
    /// </summary>
    public FormFieldNodeMap FormFields
    {
      get
      {
        var res = PdfDocumentGetFormFields(this.Handle);
        if (res == IntPtr.Zero)
        {
          NativeBase.ThrowLastError();
        }

        return res != IntPtr.Zero ? FormFieldNodeMap.CreateDynamicObject(res) : null;
      }
    }

    /// <summary>
    /// Returns the signature fields as a SignatureFieldList, fetched on each read with the same
    /// zero-handle check.
    /// </summary>
    public SignatureFieldList SignatureFields
    {
      get
      {
        var res = PdfDocumentGetSignatureFields(this.Handle);
        if (res == IntPtr.Zero)
        {
          NativeBase.ThrowLastError();
        }

        return res != IntPtr.Zero ? SignatureFieldList.CreateDynamicObject(res) : null;
      }
    }

    /// <summary>
    /// EmbeddedFiles and AssociatedFiles share the FileReferenceList type but come from two
    /// different native functions, so they are two separate lists.
    /// </summary>
    public FileReferenceList EmbeddedFiles
    {
      get
      {
        var res = PdfDocumentGetEmbeddedFiles(this.Handle);
        if (res == IntPtr.Zero)
        {
          NativeBase.ThrowLastError();
        }

        return res != IntPtr.Zero ? FileReferenceList.CreateDynamicObject(res) : null;
      }
    }

    public FileReferenceList AssociatedFiles
    {
      get
      {
        var res = PdfDocumentGetAssociatedFiles(this.Handle);
        if (res == IntPtr.Zero)
        {
          NativeBase.ThrowLastError();
        }

        return res != IntPtr.Zero ? FileReferenceList.CreateDynamicObject(res) : null;
      }
    }

    /// <summary>
    /// Returns the top-level outline items as an OutlineItemList, fetched on each read.
    /// </summary>
    public OutlineItemList OutlineItems
    {
      get
      {
        var res = PdfDocumentGetOutlineItems(this.Handle);
        if (res == IntPtr.Zero)
        {
          NativeBase.ThrowLastError();
        }

        return res != IntPtr.Zero ? OutlineItemList.CreateDynamicObject(res) : null;
      }
    }

    /// <summary>
    /// Works like Metadata: a read wraps the current destination, and a write sends the
    /// destination's handle, or IntPtr.Zero for null, raising the last error when the library
    /// returns false.
    /// </summary>
    public Destination OpenDestination
    {
      get
      {
        var res = PdfDocumentGetOpenDestination(this.Handle);
        if (res == IntPtr.Zero)
        {
          NativeBase.ThrowLastError();
        }

        return res != IntPtr.Zero ? Destination.CreateDynamicObject(res) : null;
      }
      set
      {
        if (!PdfDocumentSetOpenDestination(this.Handle, value != null ? value.Handle : IntPtr.Zero))
          NativeBase.ThrowLastError();
      }
    }

    /// <summary>
    /// Opens an existing PDF from a stream. NativeBase.Init runs first because this static method
    /// can be the first call into the library. The password is copied into a StringBuilder for the
    /// Unicode W function; a null password becomes an empty builder, since new StringBuilder(null)
    /// is empty.
    /// </summary>
    public static Document Open(Stream stream, string password)
    {
      NativeBase.Init();
      {
        // The descriptor is a local variable because the import takes it by ref, and a ref
        // argument must be a variable, not an expression.
        var streamArg = new NativeStreamDescriptor(stream);
        var res = PdfDocumentOpenW(ref streamArg, new StringBuilder(password));
        if (res == IntPtr.Zero)
        {
          NativeBase.ThrowLastError();
        }
        return res != IntPtr.Zero ? Document.CreateDynamicObject(res) : null;
      }
    }

    /// <summary>
    /// Creates a new document that writes to the given stream with the requested conformance,
    /// calling Init first for the same reason as Open. A null encryption argument sends a null
    /// native struct instead of throwing.
    /// </summary>
    public static Document Create(Stream stream, Conformance conformance, EncryptionParams encryption)
    {
      NativeBase.Init();
      {
        var streamArg = new NativeStreamDescriptor(stream);
        // The native form is read only when encryption is non-null, so omitting encryption never
        // dereferences the argument.
        var res = PdfDocumentCreateW(ref streamArg, conformance, encryption != null ? encryption.Native : null);
        if (res == IntPtr.Zero)
        {
          NativeBase.ThrowLastError();
        }
        return res != IntPtr.Zero ? Document.CreateDynamicObject(res) : null;
      }
    }

    /// <summary>
    /// Creates a page of the given Size through this document, passing the Size by value as the
    /// import declares it.
    /// </summary>
    public Page CreatePage(Size size)
    {
      var res = PdfDocumentCreatePage(this.Handle, size);
      if (res == IntPtr.Zero)
      {
        NativeBase.ThrowLastError();
      }

      return res != IntPtr.Zero ? Page.CreateDynamicObject(res) : null;
    }

    /// <summary>
    /// Reads image data from the stream into a new Image created through this document. The inner
    /// braces only scope the descriptor local, a shape repeated by every stream-taking method
    /// below.
    /// </summary>
    public Image CreateImage(Stream stream)
    {
      {
        var streamArg = new NativeStreamDescriptor(stream);
        var res = PdfDocumentCreateImage(this.Handle, ref streamArg);
        if (res == IntPtr.Zero)
        {
          NativeBase.ThrowLastError();
        }
        return res != IntPtr.Zero ? Image.CreateDynamicObject(res) : null;
      }
    }

    /// <summary>
    /// Like CreateImage but builds an ImageMask from the stream through its own native function.
    /// </summary>
    public ImageMask CreateImageMask(Stream stream)
    {
      {
        var streamArg = new NativeStreamDescriptor(stream);
        var res = PdfDocumentCreateImageMask(this.Handle, ref streamArg);
        if (res == IntPtr.Zero)
        {
          NativeBase.ThrowLastError();
        }
        return res != IntPtr.Zero ? ImageMask.CreateDynamicObject(res) : null;
      }
    }

    /// <summary>
    /// Loads a font from the stream. The embedded flag is forwarded unchanged and marshalled as a
    /// Win32 BOOL like the other bool arguments.
    /// </summary>
    public Font CreateFont(Stream stream, bool embedded)
    {
      {
        var streamArg = new NativeStreamDescriptor(stream);
        var res = PdfDocumentCreateFont(this.Handle, ref streamArg, embedded);
        if (res == IntPtr.Zero)
        {
          NativeBase.ThrowLastError();
        }
        return res != IntPtr.Zero ? Font.CreateDynamicObject(res) : null;
      }
    }

    /// <summary>
    /// Looks up an installed font by family and style names. Both strings go as StringBuilders, so
    /// a null name reaches the library as an empty string rather than as a null pointer.
    /// </summary>
    public Font CreateSystemFont(String family, String style, bool embedded)
    {
      var res = PdfDocumentCreateSystemFontW(this.Handle, new StringBuilder(family), new StringBuilder(style), embedded);
      if (res == IntPtr.Zero)
      {
        NativeBase.ThrowLastError();
      }
      return res != IntPtr.Zero ? Font.CreateDynamicObject(res) : null;
    }

    /// <summary>
    /// Marked Obsolete with a pointer to CreateGroup. It still calls its own native function and
    /// returns a Form wrapper, not a Group.
    /// </summary>
    [Obsolete("Use " + nameof(Document.CreateGroup) + ". Deprecated in Version 4.12.17.0.")]
    public Form CreateForm(Size size)
    {
      var res = PdfDocumentCreateForm(this.Handle, size);
      if (res == IntPtr.Zero)
      {
        NativeBase.ThrowLastError();
      }

      return res != IntPtr.Zero ? Form.CreateDynamicObject(res) : null;
    }

    /// <summary>
    /// Creates a group of the given Size, the replacement named by the Obsolete attribute on
    /// CreateForm.
    /// </summary>
    public Group CreateGroup(Size size)
    {
      var res = PdfDocumentCreateGroup(this.Handle, size);
      if (res == IntPtr.Zero)
      {
        NativeBase.ThrowLastError();
      }

      return res != IntPtr.Zero ? Group.CreateDynamicObject(res) : null;
    }

    /// <summary>
    /// Creates a device colour space of the requested type, passing the enum value straight to the
    /// library.
    /// </summary>
    public ColorSpace CreateDeviceColorSpace(DeviceColorSpaceType type)
    {
      var res = PdfDocumentCreateDeviceColorSpace(this.Handle, type);
      if (res == IntPtr.Zero)
      {
        NativeBase.ThrowLastError();
      }

      return res != IntPtr.Zero ? ColorSpace.CreateDynamicObject(res) : null;
    }

    /// <summary>
    /// Builds a colour space from an ICC profile read from the stream, using the same descriptor
    /// pattern as the image methods.
    /// </summary>
    public ColorSpace CreateICCColorSpace(Stream profile)
    {
      {
        var profileArg = new NativeStreamDescriptor(profile);
        var res = PdfDocumentCreateICCColorSpace(this.Handle, ref profileArg);
        if (res == IntPtr.Zero)
        {
          NativeBase.ThrowLastError();
        }
        return res != IntPtr.Zero ? ColorSpace.CreateDynamicObject(res) : null;
      }
    }

    /// <summary>
    /// Builds a paint from a colour space and its components, with their count checked only by the
    /// library. With params, CreateSolidPaint(cs, 1.0, 0.0, 0.0) sends a three-element array and
    /// colorSize 3; a call with no components sends an empty array and 0. An explicit null array
    /// fails at color.Length before the native call, and a null colorSpace goes as IntPtr.Zero.
    /// </summary>
    public Paint CreateSolidPaint(ColorSpace colorSpace, params double[] color)
    {
      var res = PdfDocumentCreateSolidPaint(this.Handle, colorSpace != null ? colorSpace.Handle : IntPtr.Zero, color, color.Length);
      if (res == IntPtr.Zero)
      {
        NativeBase.ThrowLastError();
      }

      return res != IntPtr.Zero ? Paint.CreateDynamicObject(res) : null;
    }

    /// <summary>
    /// Adds an alpha value ahead of the components. For example, CreateAlphaPaint(cs, 0.5, 0.2)
    /// sends alpha 0.5, a one-element array and colorSize 1.
    /// </summary>
    public Paint CreateAlphaPaint(ColorSpace colorSpace, double alpha, params double[] color)
    {
      var res = PdfDocumentCreateAlphaPaint(this.Handle, colorSpace != null ? colorSpace.Handle : IntPtr.Zero, alpha, color, color.Length);
      if (res == IntPtr.Zero)
      {
        NativeBase.ThrowLastError();
      }

      return res != IntPtr.Zero ? Paint.CreateDynamicObject(res) : null;
    }

    /// <summary>
    /// Adds a BlendMode before alpha. The arguments are passed in exactly the order the import
    /// declares, because the native function takes them by position.
    /// </summary>
    public Paint CreateBlendingPaint(ColorSpace colorSpace, BlendMode blendMode, double alpha, params double[] color)
    {
      var res = PdfDocumentCreateBlendingPaint(this.Handle, colorSpace != null ? colorSpace.Handle : IntPtr.Zero, blendMode, alpha, color, color.Length);
      if (res == IntPtr.Zero)
      {
        NativeBase.ThrowLastError();
      }

      return res != IntPtr.Zero ? Paint.CreateDynamicObject(res) : null;
    }

    /// <summary>
    /// Creates an empty Text object through this document; the call takes no arguments besides the
    /// document handle.
    /// </summary>
    public Text CreateText()
    {
      var res = PdfDocumentCreateText(this.Handle);
      if (res == IntPtr.Zero)
      {
        NativeBase.ThrowLastError();
      }

      return res != IntPtr.Zero ? Text.CreateDynamicObject(res) : null;
    }

    /// <summary>
    /// Parses XMP data from the stream into a Metadata object. Assigning the result to the Metadata
    /// property is what sends its handle to PdfDocumentSetMetadata.
    /// </summary>
    public Metadata CreateMetadata(Stream xmp)
    {
      {
        var xmpArg = new NativeStreamDescriptor(xmp);
        var res = PdfDocumentCreateMetadata(this.Handle, ref xmpArg);
        if (res == IntPtr.Zero)
        {
          NativeBase.ThrowLastError();
        }
        return res != IntPtr.Zero ? Metadata.CreateDynamicObject(res) : null;
      }
    }

    /// <summary>
    /// Creates a file reference from data plus a name, media type and description, each copied into
    /// a StringBuilder so a null string arrives as empty text.
    /// </summary>
    public FileReference CreateFileReference(Stream data, String name, String mediaType, String description, DateTimeOffset modificationDate)
    {
      {
        var dataArg = new NativeStreamDescriptor(data);
        // Converts the managed date to the struct form the import expects. DateTimeOffset itself
        // cannot be null, but the mapper's result is still checked, and its Native form or null is
        // passed on.
        var modificationDateManaged = DateStructMapper.FromManaged(modificationDate);
        var modificationDateArg = modificationDateManaged != null ? modificationDateManaged.Native : null;
        var res = PdfDocumentCreateFileReferenceW(this.Handle, ref dataArg, new StringBuilder(name), new StringBuilder(mediaType), new StringBuilder(description), modificationDateArg);
        if (res == IntPtr.Zero)
        {
          NativeBase.ThrowLastError();
        }
        return res != IntPtr.Zero ? FileReference.CreateDynamicObject(res) : null;
      }
    }

    /// <summary>
    /// Creates a sub form through this document; like every field factory below, it takes no data
    /// beyond the document handle.
    /// </summary>
    public SubForm CreateSubForm()
    {
      var res = PdfDocumentCreateSubForm(this.Handle);
      if (res == IntPtr.Zero)
      {
        NativeBase.ThrowLastError();
      }

      return res != IntPtr.Zero ? SubForm.CreateDynamicObject(res) : null;
    }

    /// <summary>
    /// Creates a general text field and wraps the handle as GeneralTextField.
    /// </summary>
    public GeneralTextField CreateGeneralTextField()
    {
      var res = PdfDocumentCreateGeneralTextField(this.Handle);
      if (res == IntPtr.Zero)
      {
        NativeBase.ThrowLastError();
      }

      return res != IntPtr.Zero ? GeneralTextField.CreateDynamicObject(res) : null;
    }

    /// <summary>
    /// Creates a comb text field. The maxLength value is forwarded as an int with no managed range
    /// check.
    /// </summary>
    public CombTextField CreateCombTextField(int maxLength)
    {
      var res = PdfDocumentCreateCombTextField(this.Handle, maxLength);
      if (res == IntPtr.Zero)
      {
        NativeBase.ThrowLastError();
      }

      return res != IntPtr.Zero ? CombTextField.CreateDynamicObject(res) : null;
    }

    /// <summary>
    /// Creates a check box field and wraps it as CheckBoxField.
    /// </summary>
    public CheckBoxField CreateCheckBoxField()
    {
      var res = PdfDocumentCreateCheckBoxField(this.Handle);
      if (res == IntPtr.Zero)
      {
        NativeBase.ThrowLastError();
      }

      return res != IntPtr.Zero ? CheckBoxField.CreateDynamicObject(res) : null;
    }

    /// <summary>
    /// Creates a radio button field and wraps it as RadioButtonField.
    /// </summary>
    public RadioButtonField CreateRadioButtonField()
    {
      var res = PdfDocumentCreateRadioButtonField(this.Handle);
      if (res == IntPtr.Zero)
      {
        NativeBase.ThrowLastError();
      }

      return res != IntPtr.Zero ? RadioButtonField.CreateDynamicObject(res) : null;
    }

    /// <summary>
    /// Creates a list box field and wraps it as ListBoxField.
    /// </summary>
    public ListBoxField CreateListBoxField()
    {
      var res = PdfDocumentCreateListBoxField(this.Handle);
      if (res == IntPtr.Zero)
      {
        NativeBase.ThrowLastError();
      }

      return res != IntPtr.Zero ? ListBoxField.CreateDynamicObject(res) : null;
    }

    /// <summary>
    /// Creates a combo box field and wraps it as ComboBoxField.
    /// </summary>
    public ComboBoxField CreateComboBoxField()
    {
      var res = PdfDocumentCreateComboBoxField(this.Handle);
      if (res == IntPtr.Zero)
      {
        NativeBase.ThrowLastError();
      }

      return res != IntPtr.Zero ? ComboBoxField.CreateDynamicObject(res) : null;
    }

    /// <summary>
    /// Creates a named destination. The name goes as UTF-16 text and the target as its handle, with
    /// a null target sent as IntPtr.Zero for the library to accept or reject.
    /// </summary>
    public NamedDestination CreateNamedDestination(String name, DirectDestination target)
    {
      var res = PdfDocumentCreateNamedDestinationW(this.Handle, new StringBuilder(name), target != null ? target.Handle : IntPtr.Zero);
      if (res == IntPtr.Zero)
      {
        NativeBase.ThrowLastError();
      }

      return res != IntPtr.Zero ? NamedDestination.CreateDynamicObject(res) : null;
    }

    /// <summary>
    /// Creates an outline item with a title and a destination. A null title becomes empty text, and
    /// a null destination is sent as IntPtr.Zero.
    /// </summary>
    public OutlineItem CreateOutlineItem(String title, Destination destination)
    {
      var res = PdfDocumentCreateOutlineItemW(this.Handle, new StringBuilder(title), destination != null ? destination.Handle : IntPtr.Zero);
      if (res == IntPtr.Zero)
      {
        NativeBase.ThrowLastError();
      }

      return res != IntPtr.Zero ? OutlineItem.CreateDynamicObject(res) : null;
    }

    /// <summary>
    /// Copies the given page through this document using the options flags. A null page goes as
    /// IntPtr.Zero, and any failure surfaces through ThrowLastError.
    /// </summary>
    public Page CopyPage(Page page, CopyOption options)
    {
      var res = PdfDocumentCopyPage(this.Handle, page != null ? page.Handle : IntPtr.Zero, options);
      if (res == IntPtr.Zero)
      {
        NativeBase.ThrowLastError();
      }

      return res != IntPtr.Zero ? Page.CreateDynamicObject(res) : null;
    }

    /// <summary>
    /// Marked Obsolete with a pointer to CopyPageAsGroup. It still calls its own native copy
    /// function and returns a Form wrapper.
    /// </summary>
    [Obsolete("Use " + nameof(Document.CopyPageAsGroup) + ". Deprecated in Version 4.12.17.0.")]
    public Form CopyPageAsForm(Page page, CopyOption options)
    {
      var res = PdfDocumentCopyPageAsForm(this.Handle, page != null ? page.Handle : IntPtr.Zero, options);
      if (res == IntPtr.Zero)
      {
        NativeBase.ThrowLastError();
      }

      return res != IntPtr.Zero ? Form.CreateDynamicObject(res) : null;
    }

    /// <summary>
    /// Copies a page and returns it as a Group, using the same null handling and options as
    /// CopyPage.
    /// </summary>
    public Group CopyPageAsGroup(Page page, CopyOption options)
    {
      var res = PdfDocumentCopyPageAsGroup(this.Handle, page != null ? page.Handle : IntPtr.Zero, options);
      if (res == IntPtr.Zero)
      {
        NativeBase.ThrowLastError();
      }

      return res != IntPtr.Zero ? Group.CreateDynamicObject(res) : null;
    }

    /// <summary>
    /// Copies a colour space by handle and wraps the returned handle as a ColorSpace.
    /// </summary>
    public ColorSpace CopyColorSpace(ColorSpace colorSpace)
    {
      var res = PdfDocumentCopyColorSpace(this.Handle, colorSpace != null ? colorSpace.Handle : IntPtr.Zero);
      if (res == IntPtr.Zero)
      {
        NativeBase.ThrowLastError();
      }

      return res != IntPtr.Zero ? ColorSpace.CreateDynamicObject(res) : null;
    }

    /// <summary>
    /// Copies metadata by handle. Assigning the result to the Metadata property is the separate
    /// step that sends its handle to PdfDocumentSetMetadata.
    /// </summary>
    public Metadata CopyMetadata(Metadata metadata)
    {
      var res = PdfDocumentCopyMetadata(this.Handle, metadata != null ? metadata.Handle : IntPtr.Zero);
      if (res == IntPtr.Zero)
      {
        NativeBase.ThrowLastError();
      }

      return res != IntPtr.Zero ? Metadata.CreateDynamicObject(res) : null;
    }

    /// <summary>
    /// Copies one content element by handle and wraps the result as a ContentElement.
    /// </summary>
    public ContentElement CopyContentElement(ContentElement contentElement)
    {
      var res = PdfDocumentCopyContentElement(this.Handle, contentElement != null ? contentElement.Handle : IntPtr.Zero);
      if (res == IntPtr.Zero)
      {
        NativeBase.ThrowLastError();
      }

      return res != IntPtr.Zero ? ContentElement.CreateDynamicObject(res) : null;
    }

    /// <summary>
    /// Copies a form field node by handle and returns it as a FormFieldNode wrapper.
    /// </summary>
    public FormFieldNode CopyFormFieldNode(FormFieldNode formFieldNode)
    {
      var res = PdfDocumentCopyFormFieldNode(this.Handle, formFieldNode != null ? formFieldNode.Handle : IntPtr.Zero);
      if (res == IntPtr.Zero)
      {
        NativeBase.ThrowLastError();
      }

      return res != IntPtr.Zero ? FormFieldNode.CreateDynamicObject(res) : null;
    }
  }
}
