// Stand-in for the program's WPF splash screen. WPF does not run here, so showing it only records
// that it is up and whether it closes by itself.
namespace Siemens.SinuTrain.FalcoTrainWPF {
    public class FaTSplashScreen {
        internal static FaTSplashScreen Shown;
        internal bool AutoClose;

        public void Show(bool autoClose) {
            AutoClose = autoClose;
            Shown = this;
        }
    }
}
