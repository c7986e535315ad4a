// Example: does the WordPress page's part. Arguments: the options as JSON, the wait in ms.
using System;
using System.Html;
using System.Text.Json;
using System.Threading;
using AngleSharp.Html.Parser;
using jQueryApi;
using PnxDollops;
using PnxHomePage;

var opts = JsonSerializer.Deserialize<WpOptions>(args[0]);
Document.Page = new HtmlParser().ParseDocument($"<div id={opts.id} hidden></div><div class=WPEyes></div>");
HomePage.Init(opts);
Console.WriteLine(Document.Page.DocumentElement.OuterHtml);
Thread.Sleep(int.Parse(args[1]));
jQuery.FromElement(Document.Body).Trigger("EyesOff");
Console.WriteLine(Document.Body.OuterHtml);
