/*
 * Declares the contracts through which a module registers service factories into a batch, a
 * console logger, and the cookie service interface.
 */
using System;
using System.Net;

namespace SolmeTix
{
	public abstract class Module
	{
		public abstract void RegisterServices (ICompositionBatch batch);
	}

	public interface ICompositionBatch
	{
		/// <summary>
		/// The batch decides when the factory runs; both batches shown call it at once.
		/// </summary>
		void Register<T> (Func<T> factory);
	}

	public static class Log
	{
		public static void Message (string message) => Console.WriteLine (message);
	}
}

namespace SolmeTix.Cookies.Core
{
	public interface ICookiesService
	{
		void SetCookie (Cookie cookie);
		void DeleteCookie (Cookie cookie);
		CookieContainer GetCookiesForUrl (Uri url);
		void RemoveExpiredCookies ();
		void ClearCookies ();
	}
}
