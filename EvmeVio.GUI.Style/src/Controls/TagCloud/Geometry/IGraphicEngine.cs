using System;
using System.Drawing;

namespace EvmeVio.GUI.Style.Controls.TagCloud.Geometry
{
	/// <summary>
	/// Interface which is used by layout system for word size measuring etc.
	/// </summary>
	public interface IGraphicEngine : IDisposable
	{
		/// <summary>
		/// The size depends on the word's weight, so heavier words take more room.
		/// </summary>
		SizeF Measure(string text, int weight);
		void Draw(LayoutItem layoutItem);
		void DrawEmphasized(LayoutItem layoutItem);
	}
}
