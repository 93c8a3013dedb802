/*
 * Callback type that receives a MeshGeneratorBuffers struct by value.
 */
namespace Spine.Unity
{
	public delegate void MeshGeneratorDelegate (MeshGeneratorBuffers buffers);
}
