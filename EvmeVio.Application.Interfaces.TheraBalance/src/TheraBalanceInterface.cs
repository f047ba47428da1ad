using System.Windows.Forms;
using System.Xml;
using EvmeVio.Application.DataObjects;
using EvmeVio.GUI.Controls;

namespace EvmeVio.Application.Interfaces.TheraBalance
{
    /// <summary>
    /// The TheraBalance interface the module reaches under the id "TheraBalance": it shows the
    /// measurement control for one exercise, stores the customer's settings for that exercise when the
    /// dialog ends with OK and hands back the measured result.
    /// </summary>
    public class TheraBalanceInterface : BaseEvmeVioInterface, ITheraBalance
    {
        public TheraBalanceResult CreateMeasurement(Customer customer, int measureType, int level, int duration)
        {
            using (var measure = new Measure(measureType, level, duration))
            {
                var control = new MeasurementControl();
                control.Initialize(customer, measure);

                if (EvmeVioUI.Instance.ShowDialog(control, measure.GetExerciseName(), 950, 640, true, true) != DialogResult.OK)
                {
                    return null;
                }

                SaveProperties(control.GetProperties(), customer, measureType);
                return control.GetResult();
            }
        }

        /// <summary>
        /// Settings never stored (DBId -1) are inserted for this customer and exercise, others updated.
        /// </summary>
        private static void SaveProperties(MeasurementPropertiesDBObject properties, Customer customer, int measureType)
        {
            if (properties.DBId == -1)
            {
                properties.CustomerId = customer.Internal.InternalId;
                properties.MeasureId = measureType;
                EvmeVioApplication.Instance.Datalayer.InsertDataObject(properties);
            }
            else
            {
                EvmeVioApplication.Instance.Datalayer.UpdateDataObject(false, properties);
            }
        }

        protected override void ProcessInternalConfiguration(XmlNode xmlNode)
        {
        }

        protected override void StartUpService()
        {
        }

        protected override void ProcessUserConfiguration(string userConfig)
        {
        }

        protected override void ShutDownService()
        {
        }

        protected override void CleanUp()
        {
        }
    }
}
