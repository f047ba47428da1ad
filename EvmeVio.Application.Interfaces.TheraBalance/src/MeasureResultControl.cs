/*
 * Shows one TheraBalanceResult: SetResult copies its images, points, rating, description and scale
 * index into read-only fields and picture boxes.
 */
using System.Windows.Forms;
using EvmeVio.GUI.Controls;
using System;

namespace EvmeVio.Application.Interfaces.TheraBalance
{
    public partial class MeasureResultControl : UserControl
    {
        public MeasureResultControl()
        {
            InitializeComponent();
        }

        public void SetResult(TheraBalanceResult result)
        {
            // A null result leaves every field showing what it held before.
            if (result == null)
            {
                return;
            }

            _imgResult.Image = result.ResultImage;
            _tbPoints.Text = result.Point.ToString();
            _tbDescription.Text = result.Description;
            _tbBeurteilung.Text = result.Beurteilung.ToString();
            // Index sets the scale marker, whose designer value is -1.
            _pictureScale.Value = result.Index;
            _pictureAllocation.Image = result.AllocationImage;
        }
    }
}
