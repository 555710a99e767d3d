/*
 * Caches an access token fetched by the subclass's Login and renews it lazily. GetAccessToken logs
 * in under a lock only while the expiry flag is set. A timer set from the response's expires_in
 * raises that flag shortly before the token lapses, so the next call logs in again.
 */
using System;
using System.Timers;
using AxisBaseBusinessService.Interfaces;

namespace AxisBaseBusinessService.Implementation
{
    public class LoginRequestResponse
    {
        public string access_token { get; set; }

        public double expires_in { get; set; }
    }

    public abstract class AccessTokenBusinessServiceBase : IAccessToken
    {
        private bool _isTokenExpired = true;
        private Timer _tokenRefreshTimer = new Timer();
        private readonly object _thisLock = new object();

        /// <summary>
        /// Implementations must assign LoginResponse, because GetAccessToken and EnableRefreshTimer
        /// read it as soon as this returns.
        /// </summary>
        public abstract void Login();

        protected LoginRequestResponse LoginResponse { get; set; }

        protected AccessTokenBusinessServiceBase()
        {
        }

        public string GetAccessToken()
        {
            if (_isTokenExpired)
            {
                lock (_thisLock)
                {
                    // Checked again inside the lock so that threads queued behind a login return
                    // the fresh token instead of logging in again.
                    if (_isTokenExpired)
                    {
                        try
                        {
                            _tokenRefreshTimer.Stop();
                            Login();

                            _isTokenExpired = false;
                            EnableRefreshTimer();
                        }
                        catch (Exception)
                        {
                            // Leaving the flag set makes the next call retry the login.
                            _isTokenExpired = true;
                            throw;
                        }
                    }
                }
            }
            return LoginResponse.access_token;
        }

        private void EnableRefreshTimer()
        {
            // The timer fires five seconds before expiry, with a floor of one second: expires_in
            // 3600 gives 3595 s (3,595,000 ms), and expires_in 3 gives max(-2, 1) = 1 s.
            var intervalInSec = Math.Max(LoginResponse.expires_in - 5, 1);
            _tokenRefreshTimer.Interval = Convert.ToInt32(TimeSpan.FromSeconds(intervalInSec).TotalMilliseconds);
            _tokenRefreshTimer.Elapsed += (sender, args) => _isTokenExpired = true;
            _tokenRefreshTimer.Start();
        }
    }
}
