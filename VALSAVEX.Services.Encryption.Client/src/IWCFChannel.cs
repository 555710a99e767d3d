/*
 * Contract for opening, closing and aborting a service channel and running calls through it.
 */
using System;

namespace VALSAVEX.Services.Encryption.Client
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
