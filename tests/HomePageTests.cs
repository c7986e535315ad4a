/*
 * Checks HomePage.Init on a fresh page: the Init helper replaces the static Document.Page with a
 * hidden div with id home and one WPEyes element, fills content with numbered paragraphs and
 * returns the home div, whose text, style and hidden attribute each test then reads.
 */
using System;
using System.Html;
using System.IO;
using System.Linq;
using System.Threading;
using AngleSharp.Html.Parser;
using jQueryApi;
using PnxDollops;
using PnxHomePage;
using Xunit;

// The page is static: one class, so xunit runs one test at a time.
public class HomePageTests
{
    /// <summary>
    /// Slide n is &lt;p&gt;n&lt;/p&gt;, so the text of one shown slide is its index.
    /// </summary>
    private static AngleSharp.Dom.IElement Init(string type, int slides = 0, int width = 0, int time = 0)
    {
        Document.Page = new HtmlParser().ParseDocument("<div id=home hidden></div><div class=WPEyes></div>");
        var content = string.Concat(Enumerable.Range(0, slides).Select(i => "<p>" + i + "</p>"));
        HomePage.Init(new WpOptions { id = "home", type = type, width = width, time = time, content = content });
        return Document.Page.GetElementById("home");
    }

    [Fact]
    public void RandomSlidePicksOneSlideByTheDate()
    {
        var today = DateTime.Today;
        var el = Init("RandomSlide", 7);
        // Seven slides give the weekday number, 0 for Sunday, so a Wednesday shows 3.
        Assert.Equal(((int)today.DayOfWeek).ToString(), el.TextContent);
        Assert.Equal("width:325px;", el.GetAttribute("style"));

        // Fewer slides than the days gone this month spread the month over them.
        var i = today.Day - 1;
        el = Init("randomslide", 6, 400);
        // On the 20th of a 30-day month, i is 19, not below 6, so slide 19*6/30 = 3 is expected.
        Assert.Equal((i < 6 ? i : i * 6 / DateTime.DaysInMonth(today.Year, today.Month)).ToString(), el.TextContent);
        Assert.Equal("width:400px;", el.GetAttribute("style"));
    }

    [Fact]
    public void SlideBarMovesOnByItself()
    {
        var el = Init("slidebar", 3, time: 50);
        Assert.Equal("0", el.TextContent);
        Assert.Equal("width:645px;", el.GetAttribute("style"));
        // Waits up to 500 times 10 ms for the 50 ms timer to move off slide 0.
        for (var n = 0; n < 500 && el.TextContent == "0"; n++)
            Thread.Sleep(10);
        Assert.NotEqual("0", el.TextContent);
    }

    [Fact]
    public void OtherTypeShowsNothingAndEyesOffHidesTheEyes()
    {
        var el = Init("none", 2);
        Assert.True(el.HasAttribute("hidden"));
        Assert.Empty(el.InnerHtml);
        jQuery.FromElement(Document.Body).Trigger("EyesOff");
        Assert.True(Document.Page.QuerySelector(".WPEyes").HasAttribute("hidden"));
    }

    [Fact]
    public void StyleBlockIsAddedOnceAndInitIsTraced()
    {
        var output = new StringWriter();
        Console.SetOut(output);
        Init("slidebar");
        HomePage.Init(new WpOptions { id = "home", type = "randomslide" });
        Assert.Single(Document.Page.Head.QuerySelectorAll("style"));
        Assert.Contains("type=slidebar", output.ToString());
    }
}
