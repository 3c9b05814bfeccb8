/*
 * Carries an exception to handlers together with a writable Result, which starts as
 * ExceptionResult.None. GroupChannels reads Result after the handler runs and retries the request
 * on the same channel when it is RetryAgain.
 */
using System;

namespace MelreVex.Wireless.Security.Client
{
	/// <summary>
	/// –едина€ схема предоставлени€ информации об обработке исключений
	/// </summary>
	public class ExceptionEventArgs: EventArgs
	{
		private readonly Exception _exception;
		public ExceptionEventArgs(Exception exception)
		{
			_exception = exception;
			_exceptionResult = ExceptionResult.None;
		}

		public ExceptionResult Result
		{
			get { return _exceptionResult; }
			set { _exceptionResult = value; }
		}

		public Exception Exception
		{
			get { return _exception; }
		}

		private ExceptionResult _exceptionResult;
	}
}
