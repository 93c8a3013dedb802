using Spine;

namespace Spine.Unity.Examples {
	/// <summary>
	/// Example. This is the body state for simple spine-beginner logic.
	/// </summary>
	public enum SpineBeginnerBodyState {
		/// <summary>
		/// Values are implicit from zero, so Idle is the default state for an unset field.
		/// </summary>
		Idle,
		Running,
		Jumping
	}
}
