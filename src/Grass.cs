/*
 * Its static constructor sets shared settings on other classes: the front URL, the plugin URL (the
 * same path as PnxHomePageUrl), the file blob password and tracing.
 */
using System.Html;
using System.Runtime.CompilerServices;
using jQueryApi;
using Nsb;
using Nsb.Classes;
using PnxDollops;
using WPEyes;

namespace PnxHomePage
{
    public class Grass : Dollop
    {
        public static readonly string PnxHomePageUrl;

        static Grass()
        {
            Dirt.FrontUrl = "/";
            PnxHomePageUrl = "/wp-content/plugins/pnx-homepage/";
            Dirt.PluginUrl = PnxHomePageUrl;

            FileBlobBase.Password = "<password-placeholder>";
            Inform.Tracing = true;
        }
    }
}
