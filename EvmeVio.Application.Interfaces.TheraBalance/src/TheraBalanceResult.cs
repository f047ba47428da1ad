using System.Drawing;

namespace EvmeVio.Application.Interfaces.TheraBalance
{
    /// <summary>
    /// The result of one TheraBalance measurement: points, rating and its index on the result scale,
    /// the evaluation text and the two rendered images. Create builds it again from stored values.
    /// </summary>
    public class TheraBalanceResult
    {
        public double Beurteilung;
        public string Description;
        public int Point;
        public Image ResultImage;
        public Image AllocationImage;
        public int Duration;
        public int MeasureType;
        public int Level;
        public int Index;

        /// <summary>
        /// The id of the module that stored the result.
        /// </summary>
        public string ModuleId;

        public static TheraBalanceResult Create(int points, int index, string description, double beurteilung,
                                                Image resultImage, Image allocationImage, string moduleId)
        {
            return new TheraBalanceResult
            {
                Point = points,
                Index = index,
                Description = description,
                Beurteilung = beurteilung,
                ResultImage = resultImage,
                AllocationImage = allocationImage,
                ModuleId = moduleId
            };
        }
    }
}
