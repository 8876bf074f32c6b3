// Stand-in for DOTween's plug-in option structs and AxisConstraint.
namespace DG.Tweening
{
    public enum AxisConstraint
    {
        None = 0,
        X = 2,
        Y = 4,
        Z = 8,
        W = 16,
    }
}

namespace DG.Tweening.Plugins.Options
{
    /// <summary>
    /// Empty here; DOTween's holds rotateMode, axisConstraint and up.
    /// </summary>
    public struct QuaternionOptions
    {
    }

    public struct RectOptions
    {
        public bool snapping;
    }

    public struct UintOptions
    {
        public bool isNegativeChangeValue;
    }

    public struct Vector3ArrayOptions
    {
        public AxisConstraint axisConstraint;
        public bool snapping;
    }

    public struct VectorOptions
    {
        public AxisConstraint axisConstraint;
        public bool snapping;
    }
}
