// Stand-in for Script#'s runtime and the browser page, on .NET.
using AngleSharp.Dom;
using AngleSharp.Html.Parser;

namespace System
{
    public static class Script
    {
        // No JavaScript runs here.
        public static object Literal(string script) => script;

        public static string ToLowerCase(this string s) => s.ToLowerInvariant();
    }

    public static class Number
    {
        public static int ParseInt(double d) => (int)d;
    }

    // JavaScript's Date: months from 0; out-of-range values roll over.
    public class Date
    {
        private DateTime value = DateTime.Now;

        private Date()
        {
        }

        /// <summary>
        /// Years 0 to 99 are taken as they stand in this stub, unlike JavaScript's Date, which
        /// reads them as 1900 to 1999.
        /// </summary>
        public Date(int year, int month, int day)
        {
            value = new DateTime(year, 1, 1).AddMonths(month).AddDays(day - 1);
        }

        public static Date Now => new Date();

        public int GetDate() => value.Day;

        public int GetDay() => (int)value.DayOfWeek;

        public int GetFullYear() => value.Year;

        public int GetMonth() => value.Month - 1;
    }
}

namespace System.Html
{
    public static class Document
    {
        // Set by the host.
        public static IDocument Page = new HtmlParser().ParseDocument("");

        public static IElement Body => Page.Body;
    }
}

namespace System.Runtime.CompilerServices
{
    public class PreserveCaseAttribute : Attribute
    {
    }

    public class PreserveNameAttribute : Attribute
    {
    }
}
