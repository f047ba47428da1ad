using System.Collections.Generic;
using System.Drawing;
using EvmeVio.GUI.Style.Controls.TagCloud.TextAnalaysis.Processing;

namespace EvmeVio.GUI.Style.Controls.TagCloud.Geometry
{
	/// <summary>
	/// Interface representing layout of words in tag cloud.
	/// </summary>
	public interface ILayout
	{
		/// <summary>
		/// Places the words using sizes measured by the engine. GetWordsInArea then queries the
		/// result.
		/// </summary>
		void Arrange(IEnumerable<IWord> words, IGraphicEngine graphicEngine);

		IEnumerable<LayoutItem> GetWordsInArea(RectangleF area);
	}
}
