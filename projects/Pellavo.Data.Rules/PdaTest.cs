/*
 * Declares a class with only an empty constructor.
 */
namespace Pellavo.Data.Rules
{
	public class PdaTest
	{
		public PdaTest()
		{}
	}
}
