// Stand-in for Script#'s jQuery, on the AngleSharp page.
using System;
using System.Linq;
using AngleSharp.Dom;
using AngleSharp.Dom.Events;

namespace jQueryApi
{
    public static class jQuery
    {
        public static jQueryObject FromElement(IElement element) => new jQueryObject(element);

        public static jQueryObject Select(string selector) =>
            new jQueryObject(System.Html.Document.Page.QuerySelectorAll(selector).ToArray());
    }

    public class jQueryObject
    {
        private readonly IElement[] elements;

        public jQueryObject(params IElement[] elements)
        {
            this.elements = elements;
        }

        private jQueryObject Each(Action<IElement> action)
        {
            Array.ForEach(elements, action);
            return this;
        }

        public jQueryObject AddClass(string name) => Each(el => el.ClassList.Add(name));

        public jQueryObject Attr(string name, string value) => Each(el => el.SetAttribute(name, value));

        public jQueryObject Html(string html) => Each(el => el.InnerHtml = html);

        public jQueryObject Empty() => Html("");

        public jQueryObject Show() => Each(el => el.RemoveAttribute("hidden"));

        /// <summary>
        /// Shows at once in this stub, unlike jQuery, whose fadeIn animates opacity over 400 ms by
        /// default.
        /// </summary>
        public jQueryObject FadeIn() => Show();

        public jQueryObject Hide() => Attr("hidden", "");

        public jQueryObject Bind(string eventName, Action<Event> handler) =>
            Each(el => el.AddEventListener(eventName, (sender, e) => handler(e)));

        public jQueryObject Trigger(string eventName) => Each(el => el.Dispatch(new Event(eventName, true, false)));
    }
}
