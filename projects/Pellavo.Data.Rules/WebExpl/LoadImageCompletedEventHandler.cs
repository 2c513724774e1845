using System.CodeDom.Compiler;
using System.ComponentModel;

namespace Pellavo.Data.Rules.WebExpl
{
	[GeneratedCode("System.Web.Services", "2.0.50727.5483")]
	public delegate void LoadImageCompletedEventHandler(object sender, AsyncCompletedEventArgs e);
}
