// Stand-in for the Nsb library: settings, tracing and style blocks.
using System;
using System.Html;

namespace Nsb.Classes
{
    public static class Dirt
    {
        public static string FrontUrl, PluginUrl;
    }

    public static class FileBlobBase
    {
        public static string Password;
    }
}

namespace Nsb
{
    public static class Inform
    {
        public static bool Tracing;

        public static void Event(object args, string message)
        {
            if (Tracing)
                Console.WriteLine(message);
        }
    }

    public static class Css
    {
        public static void AddStyleOnce(string key, string css)
        {
            var page = Document.Page;
            if (page.GetElementById(key) != null)
                return;
            var style = page.CreateElement("style");
            style.Id = key;
            style.TextContent = css;
            page.Head.AppendChild(style);
        }
    }
}
