// Version of the stand-in for the PDF printer program: HotFolder's PdfCreator reads it from the
// program file to check that the installed program is recent enough.
using System.Reflection;

[assembly: AssemblyVersion("1.0.0.0")]
[assembly: AssemblyFileVersion("1.0.0.0")]
