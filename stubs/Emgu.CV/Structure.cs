// Plain stand-in for Emgu.CV (not served): the colour types, ranges and detection result the face
// detection calls.
using System.Drawing;

namespace Emgu.CV
{
    /// <summary>
    /// A colour type of an image; Dimension is its number of channels.
    /// </summary>
    public interface IColor
    {
        int Dimension { get; }
    }
}

namespace Emgu.CV.Structure
{
    public struct Bgr : IColor
    {
        public Bgr(Color color)
        {
            Blue = color.B;
            Green = color.G;
            Red = color.R;
        }

        public double Blue { get; set; }
        public double Green { get; set; }
        public double Red { get; set; }

        public int Dimension
        {
            get { return 3; }
        }
    }

    public struct Gray : IColor
    {
        public int Dimension
        {
            get { return 1; }
        }
    }

    public struct RangeF
    {
        public RangeF(float min, float max)
        {
            Min = min;
            Max = max;
        }

        public float Min { get; }
        public float Max { get; }
    }

    /// <summary>
    /// One detected object: the rectangle it was found in.
    /// </summary>
    public struct MCvAvgComp
    {
        public Rectangle rect;
    }
}

namespace Emgu.CV.CvEnum
{
    public enum INTER
    {
        CV_INTER_NN = 0,
        CV_INTER_LINEAR = 1,
        CV_INTER_CUBIC = 2
    }

    public enum HAAR_DETECTION_TYPE
    {
        DEFAULT = 0,
        DO_CANNY_PRUNING = 1
    }
}
