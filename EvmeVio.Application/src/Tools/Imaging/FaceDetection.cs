/*
 * Fetches the "facedetection" module service, invokes it and casts the result to IFaceDetect, or
 * returns null when no service is registered.
 */
using EvmeVio.Application.Broker;

namespace EvmeVio.Application.Tools.Imaging
{

    public static class FaceDetection
    {
        public static IFaceDetect GetFaceDetection()
        {
            var function = ModuleBroker.Instance.GetModuleService("facedetection");
            return (IFaceDetect) function?.DynamicInvoke();
        }

    }

}
