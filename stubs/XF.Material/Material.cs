// Stand-in for the XF.Material package, which no registry here serves. The app only calls
// Material.Init; there is no Material renderer off the device, so it has nothing to set up.
using Xamarin.Forms;

namespace XF.Material.Forms
{
    public static class Material
    {
        public static void Init(Application app)
        {
        }
    }
}
