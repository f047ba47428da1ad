/*
 * Shows one exercise as a 160-pixel row: a coloured strip, the thumbnail, the name, a difficulty
 * badge, and three buttons for description, panorama image and video, plus a hover outline. Draw
 * stores the row's clip rectangle. The click and move handlers test node-relative positions
 * against the button rectangles, then place popups by adding that stored position and converting
 * the result to screen coordinates. A click on an active hotspot opens a popup or player instead
 * of reaching the base handler. Dragging yields ExerciseData with a copy effect.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.Workout;
using EvmeVio.Application.Workout.Exercises;
using EvmeVio.GUI.Controls.Common.PopupControls;
using EvmeVio.GUI.Style;
using EvmeVio.GUI.Style.Controls;
using EvmeVio.GUI.Workout.Properties;

namespace EvmeVio.GUI.Workout.Exercises.ExerciseTree.TreeNodes{
	public class ExerciseTreeNode: TreeNode, IDragable{
		public bool IsPrimaryIndication { get; }=true;
		private static readonly Color TextColor=EvmeVioStyle.Gray_90;
		private static readonly Font FontHeadline=new Font("Tahoma",10.25f,FontStyle.Regular);

		private readonly int _filter;
		private bool _hasBeenDrawn;
		private bool _panoramaAvailable;
		private Image _thumbnail;

		/// <summary>
		/// Button and badge rectangles are relative to the node's top left corner. Draw offsets
		/// them by the clip origin, and the mouse handlers compare them directly with node-relative
		/// positions.
		/// </summary>
		private Rectangle _circleText=new Rectangle(190,100,64,40);
		private Rectangle _circleImage=new Rectangle(259,100,64,40);
		private Rectangle _circleVideo=new Rectangle(328,100,64,40);
		private Rectangle _circleLevel=new Rectangle(10,0,30,30);

		/// <summary>
		/// Clip rectangle from the last Draw, used to turn node-relative rectangles into control
		/// coordinates when positioning popups.
		/// </summary>
		private Rectangle _currentDrawPosition;
		private Rectangle _imageRect;
		public bool IsSelected { get; private set; }=true;
		/// <summary>
		/// This is static, so while one node shows its image or panorama popup, every exercise node
		/// skips its hotspot checks and passes the click to the base handler.
		/// </summary>
		private static bool _blocked=false;

		public ExerciseTreeNode(bool selected, bool isPrimaryIndication,int filter){
			IsSelected=selected;
			IsPrimaryIndication=isPrimaryIndication;
			_filter=filter;
			_panoramaAvailable=false;
		}

		public ExerciseInfo Exercise { get; }=new ExerciseInfo();

		public ExerciseTreeNode(bool selected, bool isPrimaryIndication, int filter, ExerciseInfo exercise){
			IsSelected=selected;
			IsPrimaryIndication=isPrimaryIndication;
			_filter=filter;
			Exercise=exercise;
		}

		public override Size RequiredSize{
			get{
				// 150 pixels of thumbnail plus the 10-pixel gray strip that Draw puts along the
				// bottom.
				return new Size(400, 160);
			}
		}


		public override void MouseClick(Point position, Control parentControl){
			// Hotspots are checked in the order description, video, panorama, thumbnail, and the
			// first hit handles the click and returns. Each of the first three counts only when
			// that content exists, so a click on a grayed button falls through to base.MouseClick.
			if(!_blocked){
				if(!String.IsNullOrEmpty(Exercise.Description) && _circleText.Contains(position)){
					ShowDescriptionPopup(parentControl);
					return;
				}
				if(!String.IsNullOrEmpty(Exercise.Video) && _circleVideo.Contains(position)){
					ShowVideoPreview(parentControl);
					return;
				}
				if(_panoramaAvailable && _circleImage.Contains(position)){
					_blocked=true;
					ShowPanoramaImagePopup(parentControl);
					_blocked=false;
					return;
				}
				if(_imageRect.Contains(position)){
					_blocked=true;
					ShowImagePopup(parentControl);
					_blocked=false;
					return;
				}
			}
			base.MouseClick(position, parentControl);
		}


		private void ShowVideoPreview(Control parentControl){
			// User-defined exercises pass Video unchanged to Process.Start; built-in ones treat it
			// as a file name and add .mp4 to it.
			if(Exercise.UserDefined){
				Process.Start(Exercise.Video);
			}else{
				// An InternalVideoPath in the configuration replaces the video folder of this computed path.
				String videoPath=ApplicationHelperTools.ProcessPath(Path.Combine(Path.Combine(Path.Combine("$APPLICATION_PATH","exercises"),"videos"),Exercise.Video+".mp4"));
				if(!String.IsNullOrEmpty(WorkoutManager.Configuration.InternalVideoPath)){
					videoPath=ApplicationHelperTools.ProcessPath(Path.Combine(WorkoutManager.Configuration.InternalVideoPath,Exercise.Video+".mp4"));
				}
				// With no local file, the video plays in an embedded player popup placed 30 pixels
				// below the video button, and the player is disposed when the popup closes. Any
				// exception while creating or showing the player falls back to starting Video as
				// given.
				if(File.Exists(videoPath)){
					Process.Start(videoPath);
				}else{

					try{

						var youtubeplayer=EvmeVioVideo.GetYoutubeplayer(Exercise.Video);

						Popup popup=new Popup(youtubeplayer);
						popup.Closing+=(s,args)=>{
							youtubeplayer.DisposeYoutubeVideo();
						};
						popup.Show(parentControl.PointToScreen(new Point(_circleVideo.X+_currentDrawPosition.X,_circleVideo.Y+_currentDrawPosition.Y+30)));
					}catch(Exception){
						Process.Start(Exercise.Video);
					}
				}
			}
		}

		private void ShowImagePopup(Control parentControl){
			new Popup(new PictureBox{
				Image=WorkoutManager.Instance.Factory.GetImage(Exercise),
				AutoSize=false,
				BorderStyle=BorderStyle.Fixed3D,
				SizeMode=PictureBoxSizeMode.Zoom,
				BackColor=Color.White,
				Width=450,
				Height=450
			}).Show(parentControl.PointToScreen(new Point(_currentDrawPosition.X+_imageRect.Right+5,_imageRect.Y+_currentDrawPosition.Y)));
		}

		private void ShowPanoramaImagePopup(Control parentControl){
			Image image=WorkoutManager.Instance.Factory.GetPanoramaImage(Exercise,-1);
			// Returns without a popup when the factory yields no panorama image.
			if(image==null){
				return;
			}
			// Caps the width at the screen width and scales the height to keep the aspect ratio: a
			// 3000x600 image on a 1920-pixel screen becomes 1920x384.
			int width=Math.Min(image.Width,Screen.FromControl(parentControl).Bounds.Width);
			int height=width==image.Width?image.Height:(int)(width/(double)image.Width*image.Height);

			new Popup(new PictureBox(){Image=image,AutoSize=true,BorderStyle=BorderStyle.Fixed3D,SizeMode=PictureBoxSizeMode.Zoom,Width=width,Height=height}).Show(parentControl.PointToScreen(new Point(_circleImage.X+_currentDrawPosition.X,_circleImage.Y+_currentDrawPosition.Y+30)));
		}

		private void ShowDescriptionPopup(Control parentControl){
			Popup popup=new Popup(new Label(){Text=Exercise.Description,AutoSize=false,Width=400,Height=300,Padding=new Padding(10),BorderStyle=BorderStyle.Fixed3D});
			popup.Show(parentControl.PointToScreen(new Point(_circleText.X+_currentDrawPosition.X,_circleText.Y+_currentDrawPosition.Y+30)));
		}


		public override void MouseMove(Point position, Control parentControl){
			base.MouseMove(position, parentControl);
			if(!String.IsNullOrEmpty(Exercise.Description) && _circleText.Contains(position)){
				Cursor.Current=Cursors.Hand;
				return;
			}
			if(!String.IsNullOrEmpty(Exercise.Video) && _circleVideo.Contains(position)){
				Cursor.Current=Cursors.Hand;
				return;
			}
			if(_panoramaAvailable && _circleImage.Contains(position)){
				Cursor.Current=Cursors.Hand;
				return;
			}
			if(_imageRect.Contains(position)){
				Cursor.Current=Cursors.Hand;
				return;
			}
			Cursor.Current=Cursors.Default;
		}

		public override void Draw(Graphics g, Rectangle clip, bool over, int count){
			// Panorama availability is read once, on the first draw, and then cached for the
			// click, move and draw code.
			if(!_hasBeenDrawn){
				_panoramaAvailable=Exercise.PanoramaAvailable;
				_hasBeenDrawn=true;
			}
			_currentDrawPosition=clip;

			var color=Color.Transparent;
			// Filter values 1 and 2 each get their own strip colour. Any other value gets a third
			// colour for built-in exercises and leaves the strip transparent for user-defined
			// ones.
			switch (_filter){
				case 1: color = ColorTranslator.FromHtml("#f1b434");break;
				case 2: color = ColorTranslator.FromHtml("#d70926");break;
				default:
					if (!Exercise.UserDefined){
						color = ColorTranslator.FromHtml("#009d3d");
					}
					break;
			}	

			using(SolidBrush dimmBrush=new SolidBrush(color)){
				g.FillRectangle(dimmBrush,clip.X,clip.Y,10,clip.Height);
			}

			g.DrawString(Exercise.Name,FontHeadline,new SolidBrush(TextColor),new RectangleF(clip.X+190,clip.Y+20,200,80));

			_imageRect=new Rectangle(clip.X+30,clip.Y,150,150);
			// The thumbnail is fetched once and kept; while the factory returns null, it is asked
			// again on each draw.
			if(_thumbnail==null){
				_thumbnail=WorkoutManager.Instance.Factory.GetThumbnail(Exercise,-1);
			}
			if(_thumbnail!=null){
				g.DrawImage(_thumbnail,_imageRect,new Rectangle(0,0,_thumbnail.Width,_thumbnail.Height),GraphicsUnit.Pixel);
				// Shifts the thumbnail rectangle back to node-relative coordinates for the mouse
				// hit tests.
				_imageRect.X-=clip.X;
				_imageRect.Y-=clip.Y;
			}

			// Each button is grayed out when its content is missing, and its icon is centred in
			// the button rectangle.
			using(SolidBrush brush=new SolidBrush(String.IsNullOrEmpty(Exercise.Description)?EvmeVioStyle.Gray_10:EvmeVioStyle.GetProductColor(ColorGraduations._100))){
				Rectangle circleRect=new Rectangle(clip.X+_circleText.X,clip.Y+_circleText.Y,_circleText.Width,_circleText.Height);
				g.FillRectangle(brush,circleRect);
				Bitmap bmp=Properties.Resources.text;
				RectangleF rectf=EvmeVioRenderer.GetContentPosition(new SizeF(bmp.Width, bmp.Height), circleRect, Padding.Empty, ContentAlignment.MiddleCenter);
				g.DrawImage(bmp, rectf);
			}

			using(SolidBrush brush=new SolidBrush(_panoramaAvailable?EvmeVioStyle.GetProductColor(ColorGraduations.Color85):EvmeVioStyle.Gray_10)){
				Rectangle circleRect=new Rectangle(clip.X+_circleImage.X,clip.Y+_circleImage.Y,_circleImage.Width,_circleImage.Height);
				g.FillRectangle(brush,circleRect);
				Bitmap bmp=Properties.Resources.image;
				RectangleF rectf=EvmeVioRenderer.GetContentPosition(new SizeF(bmp.Width, bmp.Height), circleRect, Padding.Empty, ContentAlignment.MiddleCenter);
				g.DrawImage(bmp, rectf);
			}

			using(SolidBrush brush=new SolidBrush(String.IsNullOrEmpty(Exercise.Video)?EvmeVioStyle.Gray_10:EvmeVioStyle.GetProductColor(ColorGraduations.Color70))){
				Rectangle circleRect=new Rectangle(clip.X+_circleVideo.X,clip.Y+_circleVideo.Y,_circleVideo.Width,_circleVideo.Height);
				g.FillRectangle(brush,circleRect);
				Bitmap bmp=Properties.Resources.video;
				RectangleF rectf=EvmeVioRenderer.GetContentPosition(new SizeF(bmp.Width, bmp.Height), circleRect, new Padding(0,0,0,0), ContentAlignment.MiddleCenter);
				g.DrawImage(bmp, rectf);
			}

			using(SolidBrush brush=new SolidBrush(EvmeVioStyle.Gray_10)){
				Rectangle circleRect=new Rectangle(clip.X+_circleLevel.X,clip.Y+_circleLevel.Y,_circleLevel.Width,_circleLevel.Height);
				g.FillRectangle(brush,circleRect);
				// Level 0 shows the easy icon, 1 the medium icon, and any other value the hard
				// icon.
				Bitmap bmp=Exercise.Level==0?Properties.Resources.exercise_easy:(Exercise.Level==1?Properties.Resources.exercise_medium:Properties.Resources.exercise_hard);
				RectangleF rectf=EvmeVioRenderer.GetContentPosition(new SizeF(bmp.Width, bmp.Height), circleRect, Padding.Empty, ContentAlignment.MiddleCenter);
				g.DrawImage(bmp, rectf);
			}

			// The gray strip along the bottom 10 pixels separates this row from the next.
			using(SolidBrush dimmBrush=new SolidBrush(EvmeVioStyle.Gray_10)){
				g.FillRectangle(dimmBrush,clip.X,clip.Y+clip.Height-10,clip.Width,10);
			}
				

			if(over){
				using(Pen pen=new Pen(Color.FromArgb(150,EvmeVioStyle.EvmeVio_Product),3)){
					// The height clip.Height-11 makes the hover border stop above the bottom
					// strip.
					g.DrawRectangle(pen,clip.X,clip.Y,clip.Width-1,clip.Height-11);
				}
			}
		}

		public void SetSelected(bool v){
			IsSelected=v;
			// Parent must be set, so the node has to be attached to a tree before this is called.
			Parent.ChildrenChanged();
		}


		/// <summary>
		/// Each access builds a new ExerciseData around the same exercise.
		/// </summary>
		public object DragObject=>new ExerciseData(Exercise);
		public DragDropEffects DragDropEffects=>DragDropEffects.Copy;
	}
}
