/*
 * Fills a page element with one of two sliders, chosen by the options' type. Init logs the call,
 * adds the class stylesheet, then clears and styles the element and sets up the slider through a
 * callback before showing it. RandomSlide shows a single fixed slide chosen from the current date.
 */
using System;
using System.Html;
using System.Runtime.CompilerServices;
using jQueryApi;
using Nsb;
using Nsb.Classes;
using PnxDollops;
using WPEyes;

namespace PnxHomePage
{
    public class HomePage : Grass
    {
        /// <summary>
        /// The page-id-4 and page-id-36 selectors restyle the page and content containers only on
        /// those two pages.
        /// </summary>
        public const string ClassCss = @"
#TopTable td {
    vertical-align: top;
    padding: 0;
	-moz-box-shadow: none;
	-webkit-box-shadow: none;
	box-shadow: none;
	-webkit-border-radius: 0;
	-moz-border-radius: 0;
	border-radius: 0;
}
#TopTable td.td1 {
    padding: 0;
}
#TopTable td.td2 {
    padding: 14px;
}
.Offscreen {
    position: absolute;
    width: 5px;
    top: 0;
    left: -50px;
}

.HomePageQuote {
  	background-color: rgba(255,255,255,0.75);
	-webkit-border-radius: 20px;
	-moz-border-radius: 20px;
	border-radius: 20px;
  	padding: 12px 12px 36px 12px;
}

body.page-id-4 div#page, body.page-id-36 div#page { /* Home Page */
    display: inline-block;
	margin: 0 auto;
    text-align: left;
	text-shadow: 0 1px 1px rgba(0,0,0,.2);
  	background: transparent;
	-webkit-border-radius: 20px;
	-moz-border-radius: 20px;
	border-radius: 20px;
	box-shadow: none;
}

body.page-id-4 div#content, body.page-id-36 div#content { /* Home Page */
	padding-top: 0;
  	margin-top: 0px;
}

div.SlideWindow.HomeSlider {
    margin: 0 auto;
    -moz-box-shadow: inset 0 -2px 10px 4px #333;
    -webkit-box-shadow: inset 0 -2px 10px 4px #333;
    box-shadow: inset 0 -2px 10px 4px #333;
    -webkit-border-radius: 20px;
    -moz-border-radius: 20px;
    border-radius: 20px;
}

div.SlideWindow.FunPlayLoveSlide {
    padding:0;
}

#content p.YesPlayNowItem {
    margin: 0;
    padding: 0;
}

div.FunPlayLoveSlide a, div.FunPlayLoveSlide a:link, div.FunPlayLoveSlide a:visited {
    text-decoration: none;
}

div.FunPlayLoveSlide div.SlideSlot {
    padding: 16px;
	-moz-box-shadow: inset 0 -2px 10px 4px #333;
	-webkit-box-shadow: inset 0 -2px 10px 4px #333;
	box-shadow: inset 0 -2px 10px 4px #333;
	-webkit-border-radius: 20px;
	-moz-border-radius: 20px;
	border-radius: 20px;
    background: rgba(0,0,0,.36);
}
p.YesPlayNowItem a:hover {
    color: #E00;
}
        ";

        [PreserveCase, PreserveName]
        public static void Init(WpOptions opts)
        {
            Inform.Event(Script.Literal("arguments"), String.Format("type={0}", opts.type));

            // This runs before the switch, so the styles are added even when the type matches
            // neither case.
            Css.AddStyleOnce(typeof(HomePage).FullName, ClassCss);

            // Matching ignores case. An unknown type creates no slider, but the EyesOff handler
            // below is still bound.
            switch (opts.type.ToLowerCase())
            {
                case "randomslide":
                    new RandomSlide().Init(Wp.PageElement(opts).AddClass("FunPlayLoveSlide").Empty().Show(), slider => {
                        // A width of zero or less falls back to 325. For example, width 0 gives
                        // 325 and width 400 gives 400.
                        slider.Width = (opts.width > 0 ? opts.width : 325);
                        slider.Style = opts.style;
                        slider.Items = PnxSlides.GetSlidesFromContent(opts);

                    }).Show();
                    break;

                case "slidebar":
                    new SlideWindow().Init(Wp.PageElement(opts).AddClass("HomeSlider").Empty().FadeIn(), slider => {
                        slider.Width = (opts.width > 0 ? opts.width : 645);
                        slider.Style = opts.style;
                        // A time of zero or less falls back to 7000 for the automatic advance.
                        slider.AutomateTime = (opts.time > 0 ? opts.time : 7000);
                        slider.Items = PnxSlides.GetSlidesFromContent(opts);
                    }).Show();
                    break;
            }

            // A custom EyesOff event on the body calls WPEyesFollow.EyesOff, whichever case ran
            // above.
            jQuery.FromElement(Document.Body).Bind("EyesOff", e =>
            {
                WPEyesFollow.EyesOff();
            });
        }
    }


    public class RandomSlide : SlideWindow
    {
        /// <summary>
        /// Maps today's date to a slide index. With exactly seven items it uses the weekday (0 for
        /// Sunday). Otherwise it uses the zero-based day of the month if that index exists, or else
        /// scales the day into the item range.
        /// </summary>
        public int CurrentSlide
        {
            get
            {
                var nItems = Items.Count;

                var now = Date.Now;
                var i = now.GetDate() - 1;

                if (nItems == 7)
                    return now.GetDay();

                else if (nItems > i)
                    return i;

                // Day 0 of the next month is the last day of this month, e.g. the 30th in April.
                var daysInMonth = new Date(now.GetFullYear(), now.GetMonth() + 1, 0).GetDate();
                // Because i is always below daysInMonth, the result stays below nItems. For
                // example, on April 30 with 10 items, i is 29, 29/30*10 is 9.67, and that parses
                // to 9.
                return Number.ParseInt((double)i / daysInMonth * nItems);
            }
        }

        public override SlideWindow Init(jQueryObject el, Action<SlideWindow> optFn)
        {
            // CurrentSlide reads Items.Count, so it must run after Create, which receives optFn,
            // the callback that sets Items in HomePage.Init.
            Create(el, optFn);
            Slots = 1;
            Slide = CurrentSlide;
            // With one slot and automation, scrolling and arrows all off, the date-chosen slide
            // stays in place.
            NoAutomate = NoScroll = NoArrows = true;
            return Dispatch();
        }
    }
}
