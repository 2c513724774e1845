using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Xml;

namespace Pellavo.Data.Rules.WebStore
{
	[GeneratedCode("System.Web.Services", "2.0.50727.3053")]
	[DebuggerStepThrough]
	public class GetOrdersDSCompletedEventArgs : AsyncCompletedEventArgs
	{
		private object[] results;

		internal GetOrdersDSCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
			base(exception, cancelled, userState)
		{
			this.results = results;
		}

		public DataSet Result
		{
			get
			{
				RaiseExceptionIfNecessary();
				return (DataSet)results[0];
			}
		}
	}

	[GeneratedCode("System.Web.Services", "2.0.50727.3053")]
	[DebuggerStepThrough]
	public class GetOrdersXMLCompletedEventArgs : AsyncCompletedEventArgs
	{
		private object[] results;

		internal GetOrdersXMLCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
			base(exception, cancelled, userState)
		{
			this.results = results;
		}

		public XmlNode Result
		{
			get
			{
				RaiseExceptionIfNecessary();
				return (XmlNode)results[0];
			}
		}
	}

	[GeneratedCode("System.Web.Services", "2.0.50727.3053")]
	[DebuggerStepThrough]
	public class SetOrderReceivedCompletedEventArgs : AsyncCompletedEventArgs
	{
		private object[] results;

		internal SetOrderReceivedCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
			base(exception, cancelled, userState)
		{
			this.results = results;
		}

		public bool Result
		{
			get
			{
				RaiseExceptionIfNecessary();
				return (bool)results[0];
			}
		}
	}
}
