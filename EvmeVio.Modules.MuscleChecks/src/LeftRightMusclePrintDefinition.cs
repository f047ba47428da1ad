/*
 * Builds Dehnung and Kraft print data for a customer by merging the results of two modules into
 * one provider. Each method checks its two configured module ids in order, calls each active
 * module's ".data" service with the customer id, and keeps the first non-empty result along with
 * its module id. A later non-empty result passes its left values into that provider's right side.
 */
using EvmeVio.Application;
using EvmeVio.Application.Broker;

namespace EvmeVio.Modules.MuscleChecks {
    public class LeftRightMusclePrintDefinition : MusclePrintDefinition {

        protected override void GetDataDehnung(string customerId, ref IMCPrintDataProvider dataDehnung, ref string dehnungId) {
            // Unless exactly two ids are configured, dataDehnung and dehnungId keep the values
            // passed in.
            if (_dehnung != null && _dehnung.Length == 2) {
                for (int i = 0; i < 2; i++) {
                    string dehnungModuleId = _dehnung[i];
                    // A module that is inactive, has no service, or returns empty data is skipped.
                    // If only one module returns data, that result stays on its own with only its
                    // left values.
                    if (EvmeVioApplication.Instance.Modules.IsModuleActive(dehnungModuleId)) {
                        string dehnungServiceId = dehnungModuleId + ".data";
                        if (ModuleBroker.Instance.ServiceAvailable(dehnungServiceId)) {
                            GetModuleData dehnungProvider = ModuleBroker.Instance.GetModuleService(dehnungServiceId) as GetModuleData;
                            IMCPrintDataProvider dehnungData = dehnungProvider(customerId);
                            if (dehnungData != null && dehnungData.IsEmpty == false) {
                                // Example: if both modules return data, dehnungId is module 0's
                                // id, and module 1's left values become the right values.
                                if (dataDehnung == null) {
                                    dataDehnung = dehnungData;
                                    dehnungId = dehnungModuleId;
                                } else {
                                    dataDehnung.UpdateRightValues(dehnungData.Left, dehnungData.LockedLeft, dehnungData.IsometricValuesLeft);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same merge as GetDataDehnung, applied to the _kraft ids and setting kraftId.
        /// </summary>
        protected override void GetDataKraft(string customerId, ref IMCPrintDataProvider dataKraft, ref string kraftId) {
            if (_kraft != null && _kraft.Length == 2) {
                for (int i = 0; i < 2; i++) {
                    string kraftModuleId = _kraft[i];
                    if (EvmeVioApplication.Instance.Modules.IsModuleActive(kraftModuleId)) {
                        string kraftServiceId = kraftModuleId + ".data";
                        if (ModuleBroker.Instance.ServiceAvailable(kraftServiceId)) {
                            GetModuleData kraftProvider = ModuleBroker.Instance.GetModuleService(kraftServiceId) as GetModuleData;
                            IMCPrintDataProvider kraftData = kraftProvider(customerId);
                            if (kraftData != null && kraftData.IsEmpty == false) {
                                if (dataKraft == null) {
                                    dataKraft = kraftData;
                                    kraftId = kraftModuleId;
                                } else {
                                    dataKraft.UpdateRightValues(kraftData.Left, kraftData.LockedLeft, kraftData.IsometricValuesLeft);
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
