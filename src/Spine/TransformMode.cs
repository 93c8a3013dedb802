/*
 * Flag-valued transform modes, where OnlyTranslation (7) contains the NoRotationOrReflection (1)
 * and NoScale (2) bits.
 */
using System;

namespace Spine
{
	[Flags]
	public enum TransformMode
	{
		Normal = 0,
		OnlyTranslation = 7,
		NoRotationOrReflection = 1,
		NoScale = 2,
		NoScaleOrReflection = 6
	}
}
