using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using Pellavo.Data.Rules.WebExpl;

namespace Pellavo.Data.Rules.WebExpl
{
	[GeneratedCode("System.Web.Services", "2.0.50727.5483")]
	[DebuggerStepThrough]
	public class QueryInfoCompletedEventArgs : AsyncCompletedEventArgs
	{
		private object[] results;

		public string Result
		{
			get
			{
				RaiseExceptionIfNecessary();
				return (string)results[0];
			}
		}

		internal QueryInfoCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
			: base(exception, cancelled, userState)
		{
			this.results = results;
		}
	}
}
