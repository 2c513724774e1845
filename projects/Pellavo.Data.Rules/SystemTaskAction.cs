/*
 * Two named negative codes, -101 and -102, for enabling or disabling cancel.
 */
using System.Runtime.CompilerServices;

namespace Pellavo.Data.Rules
{
	public enum SystemTaskAction
	{
		EnableCancel = -101,
		DisableCancel = -102
	}
}
