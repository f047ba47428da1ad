using System.ComponentModel;
using EvmeVio.Application;

namespace EvmeVio.GUI.Controls
{
    /// <summary>
    /// Hands the steps of a long operation (IEvmeVioProgressCallback) on to a BackgroundWorker as
    /// progress percentages between the given minimum and maximum.
    /// </summary>
    public class CallbackToBackgroundWorkerConverter : IEvmeVioProgressCallback
    {
        private readonly BackgroundWorker _worker;
        private readonly int _minimum;
        private readonly int _maximum;
        private int _maxSteps;
        private int _step;

        public CallbackToBackgroundWorkerConverter(BackgroundWorker worker, int minimum, int maximum)
        {
            _worker = worker;
            _minimum = minimum;
            _maximum = maximum;
        }

        public void Begin(int maxSteps, object userstate)
        {
            _maxSteps = maxSteps;
            _step = 0;
            Report(_minimum, userstate);
        }

        public void End()
        {
            Report(_maximum, null);
        }

        public void NextStep(object userstate)
        {
            _step++;
            int percent = _maxSteps > 0 ? _minimum + (_maximum - _minimum) * _step / _maxSteps : _maximum;
            Report(percent > _maximum ? _maximum : percent, userstate);
        }

        private void Report(int percent, object userstate)
        {
            if (_worker != null && _worker.WorkerReportsProgress)
                _worker.ReportProgress(percent, userstate);
        }
    }
}
