/*
 * Declares what a channel consumer uses: opening, closing or aborting the channel, reading its
 * state and running calls through Client.
 */
using System;

namespace WCFServiceCommon
{
    /// <summary>
    /// Contract to manage service channels
    /// </summary>
    /// <typeparam name="T">Service Contract</typeparam>
    public interface IWCFChannel<T>
    {
        T Client { get; set; }
        bool IsChannelOpen { get; }
        void AbortChannel();
        void CloseChannel();
        TReturn Invoke<TReturn>(Func<TReturn> action);
        void OpenChannel();
    }
}
