/*
 * Runs the splash window on its own STA thread with its own dispatcher loop, so it keeps painting
 * while the calling thread is busy. Creation blocks the caller on a ManualResetEvent until the
 * splash thread has built and shown the window, so the returned screen is never null.
 * GetSplashScreen reuses the first screen, while GetNewSplashScreen always starts another thread
 * and window and replaces the stored one.
 */
using System.Threading;
using System.Windows;
using System.Windows.Threading;
using AxisSplashScreen;

namespace Axis.WPF.Common.Helpers
{
    public static class SplashScreenFactory
    {
        private static ISplashScreen _screen;
        private static ManualResetEvent _splashCreated;
        private static Thread _splashThread;

        public static ISplashScreen GetSplashScreen()
        {
            if (_screen == null)
                CreateNewSplashScreen();

            return _screen;
        }

        public static ISplashScreen GetNewSplashScreen()
        {
            CreateNewSplashScreen();
            return _screen;
        }

        private static void CreateNewSplashScreen()
        {
            _splashCreated?.Dispose();
            _splashCreated = new ManualResetEvent(false);
            _splashThread = CreateSplashThread();
            _splashCreated.WaitOne();
        }

        private static Thread CreateSplashThread()
        {
            var thread = new Thread(ShowSplash);
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Name = "Splash Screen";
            thread.Start();

            return thread;
        }

        private static void ShowSplash()
        {
            _screen = new AxisSplashScreen.AxisSplashScreen();
            (_screen as Window).Show();
            _splashCreated.Set();
            // Pumps messages for the window on this thread; as a background thread, it does not
            // keep the process alive.
            Dispatcher.Run();
        }
    }
}
