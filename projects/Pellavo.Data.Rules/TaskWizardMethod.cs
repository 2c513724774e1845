/*
 * Set operations for the task wizard: Unknown is 0, and the others run 1 to 4.
 */
namespace Pellavo.Data.Rules
{
	public enum TaskWizardMethod
	{
		Unknown = 0,
		Intersect = 1,
		Complement = 2,
		Difference = 3,
		Union = 4
	}
}
