using System;
using System.Windows;
using System.Windows.Navigation;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;

namespace MusicTest
{
    public partial class App : Application
    {
        private static MainViewModel viewModel = null;

        /// <summary>
        /// The one view model of the app, made on first use; the music library is read into it once.
        /// </summary>
        public static MainViewModel ViewModel
        {
            get
            {
                if (viewModel == null)
                {
                    viewModel = new MainViewModel();
                }
                if (!viewModel.IsDataLoaded)
                {
                    viewModel.LoadData();
                }
                return viewModel;
            }
        }

        /// <summary>
        /// The frame that hosts the pages, so that they can navigate.
        /// </summary>
        public PhoneApplicationFrame RootFrame { get; private set; }

        public App()
        {
            InitializeComponent();

            RootFrame = new PhoneApplicationFrame();
            RootFrame.Navigated += CompleteInitializePhoneApplication;

            // Pumps FrameworkDispatcher.Update so that XNA's microphone and media events are raised.
            ApplicationLifetimeObjects.Add(new XNAAsyncDispatcher(TimeSpan.FromMilliseconds(50)));
        }

        /// <summary>
        /// Shows the frame once the start page has been navigated to.
        /// </summary>
        private void CompleteInitializePhoneApplication(object sender, NavigationEventArgs e)
        {
            if (RootVisual != RootFrame)
            {
                RootVisual = RootFrame;
            }
            RootFrame.Navigated -= CompleteInitializePhoneApplication;
        }

        private void Application_Closing(object sender, ClosingEventArgs e)
        {
            Settings.Current.SaveToStorage();
        }

        private void Application_Deactivated(object sender, DeactivatedEventArgs e)
        {
            Settings.Current.SaveToStorage();
        }
    }
}
