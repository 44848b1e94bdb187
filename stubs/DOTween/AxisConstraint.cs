// Stand-in for DOTween (not available here): the one type the scripts name.
namespace DG.Tweening
{
    public enum AxisConstraint
    {
        None,
        X,
        Y,
        Z,
        W
    }
}
