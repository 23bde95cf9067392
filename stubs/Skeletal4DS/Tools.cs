// Stand-in for the Skeletal4DS library, which is not served: SceneViewport names the namespace
// Skeletal4DS.Tools and uses none of its members, so the namespace is all that stands here.
namespace Skeletal4DS.Tools
{
}
