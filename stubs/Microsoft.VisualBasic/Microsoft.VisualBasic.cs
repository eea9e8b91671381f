// Stand-in for the Visual Basic runtime (Microsoft.VisualBasic.dll), which Debian's Mono lacks.
// It holds only what png2bmp calls, each doing the real work.
using System;
using System.Collections.Generic;
using System.IO;

namespace Microsoft.VisualBasic
{
    public enum CompareMethod
    {
        Binary,
        Text
    }

    public static class Strings
    {
        public static string[] Split(string Expression, string Delimiter, int Limit, CompareMethod Compare)
        {
            if (string.IsNullOrEmpty(Delimiter))
            {
                return new string[] { Expression };
            }
            StringComparison comparison = Compare == CompareMethod.Text ? StringComparison.CurrentCultureIgnoreCase : StringComparison.Ordinal;
            List<string> parts = new List<string>();
            int start = 0;
            int at;
            while ((Limit == -1 || parts.Count < Limit - 1) && (at = Expression.IndexOf(Delimiter, start, comparison)) >= 0)
            {
                parts.Add(Expression.Substring(start, at - start));
                start = at + Delimiter.Length;
            }
            parts.Add(Expression.Substring(start));
            return parts.ToArray();
        }

        public static char Chr(int CharCode)
        {
            // This stub casts the code straight to char. The Visual Basic runtime instead throws
            // ArgumentException outside -32768 to 65535 and maps 128 to 255 through the ANSI code
            // page.
            return (char)CharCode;
        }
    }

    public static class FileSystem
    {
        public static string CurDir()
        {
            return Directory.GetCurrentDirectory();
        }
    }
}

namespace Microsoft.VisualBasic.CompilerServices
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class StandardModuleAttribute : Attribute
    {
    }
}

namespace Microsoft.VisualBasic.ApplicationServices
{
    public class ConsoleApplicationBase
    {
    }
}

namespace Microsoft.VisualBasic.Devices
{
    public class Computer
    {
    }
}
