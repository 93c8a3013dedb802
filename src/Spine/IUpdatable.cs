/*
 * A minimal contract with one parameterless Update method, which IConstraint extends.
 */
namespace Spine
{
	public interface IUpdatable
	{
		void Update();
	}
}
