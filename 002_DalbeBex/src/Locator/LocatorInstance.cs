/*
 * Gives every caller the same set of view models through one instance that is created lazily. The
 * first read of DefaultServicio builds it and keeps it in the static field, and its property
 * initializers then create one of each view model. Pages that bind to these properties share those
 * objects, so state set on one visit is still there on the next.
 */
using DalbeBex.ViewModels;

namespace DalbeBex.Locator
{
    /// <summary>
    /// Singleton that holds one instance of each view model, so pages and view models share
    /// their state.
    /// </summary>
    public class LocatorInstance
    {
        #region Fields

        private static LocatorInstance defaultInstance;

        #endregion Fields

        #region Constructor

        /// <summary>
        /// Private, so DefaultServicio is the only way to get an instance.
        /// </summary>
        private LocatorInstance()
        {
        }

        public static LocatorInstance DefaultServicio
        {
            get
            {
                if (defaultInstance == null)
                {
                    defaultInstance = new LocatorInstance();
                }

                return defaultInstance;
            }
        }
        #endregion Constructor

        #region ViewModels

        public LoginViewModel _LoginVM { get; } = new LoginViewModel();
        public RegisterViewModel _RegisterVM { get; } = new RegisterViewModel();
        public HomeViewModel _HomeVM { get; } = new HomeViewModel();
        public DetailPolizaViewModel _DetailVM { get; } = new DetailPolizaViewModel();
        public MyAccountViewModel _MyAccountVM { get; } = new MyAccountViewModel();
        public PromotionsViewModel _PromotionsVM { get; } = new PromotionsViewModel();
        public RecoveryPasswordViewModel _RecoveryPasswordVM { get; } = new RecoveryPasswordViewModel();
        public ReportAlertSinisterViewModel _ReportAlertVM { get; } = new ReportAlertSinisterViewModel();

        #endregion ViewModels
    }
}
