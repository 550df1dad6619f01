using System;
using System.Data;

namespace Crm2011.Connect
{
	/// <summary>
	/// Exceptions normally occur during an application's execution phase.
	/// This indicates an error during the validation phase (during the 
	/// initiation).
	/// </summary>
	internal class DataValidationException : ApplicationException
	{
		#region Class Data

		/// <summary>
		/// Each constructor sets exactly one of these two fields and leaves the other null. They
		/// match the DataColumn and tag overloads of ErrorProviderCollection.SetError.
		/// </summary>
		private readonly DataColumn _column;
		private readonly string _tag;

		#endregion

		#region Constructor

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="column">The data column causing the exception.</param>
		/// <param name="message">The error message.</param>
		public DataValidationException(DataColumn column, string message)
			: base(message)
		{
			_column = column;
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="tag">Tells the error handler which control to inform of error.</param>
		/// <param name="message">The error message.</param>
		public DataValidationException(string tag, string message)
			: base(message)
		{
			_tag = tag;
		}

		#endregion
		#region Public Functions and Properties

		/// <summary>
		/// Gets the column causing the exception.
		/// </summary>
		public DataColumn Column
		{
			get { return _column; }
		}

		/// <summary>
		/// Tell the error handler which control to inform of error.
		/// </summary>
		public string Tag
		{
			get { return _tag; }
		}

		#endregion
	}
}
