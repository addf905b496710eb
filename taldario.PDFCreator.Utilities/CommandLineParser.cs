using System;
using System.Linq;

namespace taldario.PDFCreator.Utilities
{
    /// <summary>
    /// Reads named arguments such as "-autoStart" or "/autoStart" (optionally "-name=value") from a
    /// command line. Names compare without regard to case.
    /// </summary>
    public class CommandLineParser
    {
        private readonly string[] _args;

        public CommandLineParser(string[] args)
        {
            _args = args ?? new string[0];
        }

        public bool HasArgument(string name)
        {
            return _args.Any(arg => name.Equals(ArgumentName(arg), StringComparison.OrdinalIgnoreCase));
        }

        private static string ArgumentName(string arg)
        {
            if (arg.Length < 2 || (arg[0] != '-' && arg[0] != '/'))
                return null;
            var name = arg.Substring(1);
            var eq = name.IndexOf('=');
            return eq < 0 ? name : name.Substring(0, eq);
        }
    }
}
