/*
 * Exposes a Skeleton plus three bone-update events, each of which receives the animated object.
 */
using UnityEngine;

namespace Spine.Unity
{
	public interface ISkeletonAnimation
	{
		event UpdateBonesDelegate UpdateLocal;
		event UpdateBonesDelegate UpdateWorld;
		event UpdateBonesDelegate UpdateComplete;
		Skeleton Skeleton { get; }
	}
}
