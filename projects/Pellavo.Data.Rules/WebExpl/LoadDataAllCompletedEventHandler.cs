using System.CodeDom.Compiler;

namespace Pellavo.Data.Rules.WebExpl
{
	[GeneratedCode("System.Web.Services", "2.0.50727.5483")]
	public delegate void LoadDataAllCompletedEventHandler(object sender, LoadDataAllCompletedEventArgs e);
}
