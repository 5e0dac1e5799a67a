// Stand-in for the Lottie.Forms package (Com.Airbnb.Xamarin.Forms.Lottie), which no registry here
// serves: a view that holds the animation settings the XAML gives it; nothing is drawn.
using Xamarin.Forms;

namespace Lottie.Forms
{
    public enum RepeatMode
    {
        Restart,
        Reverse
    }

    public class AnimationView : View
    {
        public string Animation { get; set; }
        public bool AutoPlay { get; set; }
        public RepeatMode RepeatMode { get; set; }
        public float Speed { get; set; } = 1;
    }
}
