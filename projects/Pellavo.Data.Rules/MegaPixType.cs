/*
 * Image size choices: Original is 0, and each MegaPix_ member equals its own number, up to 10.
 */
using System.ComponentModel;

namespace Pellavo.Data.Rules
{
	[TypeConverter( typeof( LocalizedEnumConverter ) )]
	public enum MegaPixType
	{
		Original = 0,
		MegaPix_1 = 1,
		MegaPix_2 = 2,
		MegaPix_3 = 3,
		MegaPix_4 = 4,
		MegaPix_5 = 5,
		MegaPix_10 = 10
	}
}
