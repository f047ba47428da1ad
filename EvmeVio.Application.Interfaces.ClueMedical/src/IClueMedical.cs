/*
 * Contract that other modules get from the broker: take a measurement for a customer, or look up a
 * rating's configured description.
 */
using System.Windows.Forms;
using EvmeVio.Application.DataObjects;

namespace EvmeVio.Application.Interfaces.ClueMedical
{
  public interface IClueMedical
  {
    ClueMedicalMeasurementData GetMeasurement(Control caller, Customer customer, bool athlet);
    ClueMedicalResult GetResultDescription(ClueMedicalTypes cluemedicalType, int result);
  }
}
