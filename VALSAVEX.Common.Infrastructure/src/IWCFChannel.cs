/*
 * Wraps a client of type T with open, close and abort operations and an Invoke method that runs a
 * delegate and returns its result.
 */
using System;

namespace VALSAVEX.Common.Infrastructure
{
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
