// Stand-in for the maker's framework exceptions and resource table. The real resource texts are
// not here: an exception shows its error code, resource code and parameters only.
using System;
using System.Linq;

namespace Telvovio.General
{
    public class GException : Exception
    {
        public int Code { get; }
        public int ResourceCode { get; }
        public object[] Parameters { get; }

        public GException(int code, int resourceCode, params object[] parameters)
            : this(code, resourceCode, null, parameters) { }

        public GException(int code, int resourceCode, Exception innerException, params object[] parameters)
            : base(FormatMessage(code, resourceCode, parameters), innerException)
        {
            Code = code;
            ResourceCode = resourceCode;
            Parameters = parameters ?? Array.Empty<object>();
        }

        private static string FormatMessage(int code, int resourceCode, object[] parameters) =>
            string.Format("[{0}] {1} ({2})", code, GResources.GetResourceText(resourceCode),
                string.Join("; ", (parameters ?? Array.Empty<object>()).Select(p => p?.ToString() ?? "null")));
    }

    /// <summary>An error that the caller may show and go on.</summary>
    public class GNonFatalException : GException
    {
        public GNonFatalException(int code, int resourceCode, params object[] parameters) : base(code, resourceCode, parameters) { }
    }

    public class GArgumentNullException : GException
    {
        public GArgumentNullException(int code) : base(code, 0) { }

        public GArgumentNullException(int code, int resourceCode, params object[] parameters) : base(code, resourceCode, parameters) { }
    }

    public static class GResources
    {
        /// <summary>The resource table is the framework's: here a code stands for its text.</summary>
        public static string GetResourceText(int resourceCode) => "#" + resourceCode;
    }
}
