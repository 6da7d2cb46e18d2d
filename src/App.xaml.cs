/*
 * Starts the app on a navigation stack rooted at RoosterMaster and keeps the last constructed App
 * in a static field, which Instance returns, building one on first use if none exists.
 */
using Xamarin.Forms;

namespace RoosterNews
{
	public partial class App : Application
	{
        private static App _Instance;
        public App()
        {
            InitializeComponent();
            _Instance = this;
            MainPage = new NavigationPage(new RoosterMaster());
        }
        public static App Instance
        {
            get
            {
                if (null == _Instance)
                {
                    _Instance = new App();
                }
                return _Instance;
            }
        }
        protected override void OnStart()
        {
            // Handle when your app starts
        }

        protected override void OnSleep()
        {
            // Handle when your app sleeps
        }

        protected override void OnResume()
        {
            // Handle when your app resumes
        }
        public bool DoBack()
        {
            var NP = MainPage as NavigationPage;
            if (null != NP)
            {
                // True only when a page sits above the root, e.g. a count of 2 after one push; a
                // MainPage that isn't a NavigationPage also yields true.
                return NP.Navigation.NavigationStack.Count > 1;
            }
            return true;
        }
    }
}
