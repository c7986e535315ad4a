// Stand-in for the PnxDollops library: the page's options and the slide window.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using jQueryApi;

namespace PnxDollops
{
    public class Dollop
    {
    }

    public class WpOptions
    {
        public string id { get; set; }
        public string type { get; set; }
        public int width { get; set; }
        public string style { get; set; }
        public int time { get; set; }
        public string content { get; set; }
    }

    public static class Wp
    {
        public static jQueryObject PageElement(WpOptions opts) => jQuery.Select("#" + opts.id);
    }

    public static class PnxSlides
    {
        public static List<string> GetSlidesFromContent(WpOptions opts)
        {
            var holder = System.Html.Document.Page.CreateElement("div");
            holder.InnerHtml = opts.content ?? "";
            return holder.Children.Select(child => child.OuterHtml).ToList();
        }
    }

    public class SlideWindow
    {
        // Kept running, as the page keeps its intervals.
        private static readonly List<Timer> Timers = new();

        private jQueryObject el;
        public int Width, AutomateTime, Slide, Slots = 1;
        public string Style;
        public List<string> Items;
        public bool NoAutomate, NoScroll, NoArrows;

        public virtual SlideWindow Init(jQueryObject el, Action<SlideWindow> optFn)
        {
            Create(el, optFn);
            return Dispatch();
        }

        protected void Create(jQueryObject el, Action<SlideWindow> optFn)
        {
            this.el = el.AddClass("SlideWindow");
            optFn(this);
        }

        protected SlideWindow Dispatch()
        {
            Draw();
            if (!NoAutomate)
                Timers.Add(new Timer(_ => { Slide = (Slide + 1) % Math.Max(Items.Count, 1); Draw(); }, null,
                    AutomateTime, AutomateTime));
            return this;
        }

        private void Draw()
        {
            var slots = "";
            for (var i = 0; i < Slots && i < Items.Count; i++)
                slots += "<div class=\"SlideSlot\">" + Items[(Slide + i) % Items.Count] + "</div>";
            el.Attr("style", "width:" + Width + "px;" + Style).Html(slots);
        }

        public SlideWindow Show()
        {
            el.Show();
            return this;
        }
    }
}
