/*
 * A tree node whose drawing, size and drag data come from a content object, created from a type
 * name read from the implementation XML attribute. Without that object it draws a "No
 * implementation" placeholder, uses a 400x30 size and offers no drag data.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using EvmeVio.Application;

namespace EvmeVio.GUI.Workout.Exercises.ExerciseTree.TreeNodes{
	public class CommonDragableTreeNode: TreeNode, IDragable{
		private ICommonDragableTreeNodeContent _content;
		private string _implementation;

		public CommonDragableTreeNode(){
		}

		public override Size RequiredSize{
			get{
				if(_content!=null){
					return _content.RequiredSize;
				}
				return new Size(400,30);
			}
		}

		/// <summary>
		/// Xml-Attribut
		/// </summary>
		[XmlAttribute("implementation")]
		public string Implementation{
			get { return _implementation; }
			// A name that resolves to no type leaves any earlier content in place. A type that
			// does not implement ICommonDragableTreeNodeContent sets the content to null through
			// the as cast.
			set {
				_implementation=value;
				Type type=Type.GetType(_implementation);
				if(type!=null){
					_content=TypeExtensions.TryCreateInstance(type) as ICommonDragableTreeNodeContent;
				}
			}
		}

		public override void Draw(Graphics g, Rectangle clip, bool over, int count){
			if(_content!=null){
				_content.Draw(g,clip,over);
			}else{
				g.DrawString("No implementation",new Font("Tahoma",9),Brushes.Black,clip.X+10,clip.Y+5);
			}
		}

		public object DragObject{
			get {
				if(_content==null){
					return null;
				}
				return _content.CreateDragableData();
			}
		}
		public DragDropEffects DragDropEffects=>DragDropEffects.Copy;
	}
}
