// Stand-in for the WPEyes library: the page's following eyes, its elements with class WPEyes.
using jQueryApi;

namespace WPEyes
{
    public static class WPEyesFollow
    {
        public static void EyesOff()
        {
            jQuery.Select(".WPEyes").Hide();
        }
    }
}
