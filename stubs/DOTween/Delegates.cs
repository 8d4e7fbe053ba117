// Stand-in for DOTween (DG.Tweening, DG.Tweening.Core, DG.Tweening.Plugins.Options): callback and getter/setter delegates, written for this project.
namespace DG.Tweening
{
    public delegate void TweenCallback();

    public delegate void TweenCallback<in T>(T value);
}

namespace DG.Tweening.Core
{
    public delegate T DOGetter<out T>();

    public delegate void DOSetter<in T>(T pNewValue);
}

namespace DG.Tweening.Plugins.Options
{
    // The game imports this namespace without using anything from it; this type only makes the namespace exist.
    public struct PathOptions
    {
    }
}
