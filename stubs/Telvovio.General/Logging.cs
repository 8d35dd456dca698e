// Stand-in for the maker's logging: every logger writes its lines to standard error.
using System;
using System.Text.RegularExpressions;

namespace Telvovio.General
{
    /// <summary>A message template with {named} holes, filled in order by the arguments.</summary>
    public sealed class GLogString
    {
        public string Template { get; }

        public GLogString(string template) => Template = template;

        public static implicit operator GLogString(string template) => new GLogString(template);

        public static implicit operator GLogString(FormattableString message) => new GLogString(message?.ToString());

        public string Render(object[] args)
        {
            int index = 0;
            return Regex.Replace(Template ?? "", @"\{[^{}]+\}", m => args != null && index < args.Length ? (args[index++]?.ToString() ?? "null") : m.Value);
        }
    }

    public interface IGLogger
    {
        void Trace(GLogString message, params object[] args);
        void Debug(GLogString message, params object[] args);
        void Info(GLogString message, params object[] args);
        void Warn(GLogString message, params object[] args);
        void Error(GLogString message, params object[] args);
        void Error(Exception exception, GLogString message, params object[] args);
    }

    public static class GLogManager
    {
        /// <summary>A logger named after the calling class.</summary>
        public static IGLogger CurrentClassLogger() =>
            new StandardErrorLogger(new System.Diagnostics.StackFrame(1).GetMethod()?.DeclaringType?.Name ?? "?");

        private sealed class StandardErrorLogger : IGLogger
        {
            private readonly string Name;

            public StandardErrorLogger(string name) => Name = name;

            private void Write(string level, Exception exception, GLogString message, object[] args) =>
                Console.Error.WriteLine("{0:HH:mm:ss.fff} {1} {2}: {3}{4}", DateTime.Now, level, Name, message?.Render(args), exception == null ? "" : " | " + exception.Message);

            public void Trace(GLogString message, params object[] args) => Write("TRACE", null, message, args);
            public void Debug(GLogString message, params object[] args) => Write("DEBUG", null, message, args);
            public void Info(GLogString message, params object[] args) => Write("INFO", null, message, args);
            public void Warn(GLogString message, params object[] args) => Write("WARN", null, message, args);
            public void Error(GLogString message, params object[] args) => Write("ERROR", null, message, args);
            public void Error(Exception exception, GLogString message, params object[] args) => Write("ERROR", exception, message, args);
        }
    }
}
