/*
 * Draws an animated strip of small gradient cells in which a brightness wave runs from cell to
 * cell, and shows or hides the strip through the ISimpleDataTransferIndicator reference calls. The
 * bitmaps, the cell list, the flags and the drawing surface are static, so every instance shares
 * them, and each constructor rebuilds the surfaces at its own size. Each instance starts a
 * background thread running MoveThread. Every 15 ms that thread composes a frame in a hidden
 * buffer under mut, copies it into bitmap_RealBackGround under mutRelease, and draws it straight
 * onto the shared Graphics. OnPaint and OnPaintBackground only copy the finished frame, and
 * Started decides whether that frame holds moving cells or a plain fill.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using System.Collections;
using MelreVex.Wireless.Client;

namespace MelreVex.Wireless.Windows.Controls
{
	/// <summary>
	/// Control of animatin progress
	/// </summary>
	public class AnimationProgress : Control, ISimpleDataTransferIndicator
	{
		#region values

		/// <summary>
		/// Guards the cell list, the state images and the hidden buffer while a frame is composed.
		/// Code that takes both mutexes takes this one first and mutRelease second.
		/// </summary>
		private static Mutex mut = new Mutex();
		/// <summary>
		/// Guards bitmap_RealBackGround and currentCraphics, so painting waits only for a frame
		/// copy and not for a whole composition.
		/// </summary>
		private static Mutex mutRelease = new Mutex();
		private static Bitmap bitmap_BufferedBackGroundHide;
		private static Bitmap bitmap_RealBackGround;
		private static Bitmap bitmap_EmptyState;
		/// <summary>
		/// Holds ten 8 by 11 cell images, indexed by Cell.CurrentImageIndex; a higher index gives a
		/// more opaque image.
		/// </summary>
		private static Bitmap[] bitmap_States;
		private static ArrayList boxListState = new ArrayList();
		private static Color EmptyColor = Color.FromKnownColor(KnownColor.Control);
		private static Color _outColor11 = Color.FromArgb(30, 92, 155);
		private static Color _outColor12 = Color.WhiteSmoke;
		private static Color _outColor21 = Color.FromArgb(45, 172, 156);
		private static Color _outColor22 = Color.White;
		/// <summary>
		/// Because this flag is static, starting or stopping one instance changes the frames of
		/// every instance.
		/// </summary>
		private static bool _isStarted = false;
		private static int _currentState = 0;
		private static int _instanceCount = 0;

		private System.ComponentModel.Container components = null;
		private Thread		refershThread = null;
		/// <summary>
		/// Holds the Graphics of the most recently constructed control; the background thread draws
		/// onto it, and each new constructor disposes and replaces it.
		/// </summary>
		private static Graphics currentCraphics;
		private static InvalidateDelegate InvalidateDelegateHanler;
		
		private delegate void InvalidateDelegate();

		/// <summary>
		/// Stores a cell's step in its brightness cycle; stateStrategy maps the step to an image
		/// index that rises from 0 to 9 and fades back to 0 over 50 steps.
		/// </summary>
		private class Cell
		{
			#region static

			private static int[] stateStrategy = new int[]{0, 1, 2, 3, 5, 6, 7, 8, 9, 9, 9, 9, 9, 9, 9, 8, 8, 8, 8, 8, 7, 7, 7, 7, 7, 6, 6, 6, 6, 6, 5, 5, 5, 5, 5, 4, 4, 4, 4, 4, 3, 3, 3, 3, 2, 2, 2, 1, 1, 0};
			private static int mid = 10;
			/// <summary>
			/// When a cell reaches step 10, SetNextStep restarts the next cell, so the wave moves
			/// on one cell about every ten frames.
			/// </summary>
			private static int firstCell = 10;

			#endregion

			#region values

			private int CurrentStateIndex;
			#endregion

			#region constructors

			public Cell():this(false)
			{
			}

			public Cell(bool isSetBeginState)
			{
				// The first cell starts at step 0 to begin the wave. Every other cell starts on
				// the last step, where it shows image 0 and counts as ended until a neighbor
				// resets it.
				if ( isSetBeginState )
					CurrentStateIndex = 0;
				else
					CurrentStateIndex = stateStrategy.Length - 1;
			}

			#endregion

			#region functions

			public void	ResetState()
			{
				CurrentStateIndex = 0;
			}

			public void NextState()
			{
				// copy current sate
				CurrentStateIndex++;

				// Clamps at the last step, so a finished cell keeps showing image 0 and never
				// reads past the array.
				if ( CurrentStateIndex >= stateStrategy.Length )
					CurrentStateIndex = stateStrategy.Length - 1;
			}
			#endregion

			#region properties

			public int	CurrentImageIndex
			{
				get
				{
					return stateStrategy[CurrentStateIndex];
				}
			}

			public bool	IsFirstStep
			{
				get
				{
					return CurrentStateIndex < mid;
				}
			}
			public bool	IsFirstCell
			{
				get
				{
					return CurrentStateIndex == firstCell;
				}
			}
			public bool	IsMax
			{
				get
				{
					return CurrentStateIndex > firstCell;
				}
			}
			public bool	IsEnd
			{
				get
				{
					return CurrentStateIndex >= stateStrategy.Length - 1;
				}
			}

			#endregion
		}

		#endregion

		#region Constructors

		/// <summary>
		/// Constructor
		/// </summary>
		public AnimationProgress()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Both mutexes are held while the shared surfaces are replaced, taken in the same
			// order as in Dispose, so no running loop composes or draws in the meantime.
			mut.WaitOne();
			mutRelease.WaitOne();
			_instanceCount++;
			// Disposes the surfaces built by an earlier instance before this instance builds its
			// own at its own size.
			ReleaseSurfaces();

			currentCraphics = this.CreateGraphics();
			InvalidateDelegateHanler =new AnimationProgress.InvalidateDelegate(this.Invalidate);

			// The surfaces are five pixels taller than the control, so at the default 150 by 14
			// size each one is 150 by 19.
			bitmap_EmptyState = new Bitmap(this.Width, this.Height + 5, System.Drawing.Imaging.PixelFormat.Format32bppRgb);
			bitmap_BufferedBackGroundHide = new Bitmap(this.Width, this.Height + 5, System.Drawing.Imaging.PixelFormat.Format32bppRgb);
			bitmap_RealBackGround = new Bitmap(this.Width, this.Height + 5, System.Drawing.Imaging.PixelFormat.Format32bppRgb);

			PreCreateImage();
			PreCreateBoxStateImages();

			using (Graphics gr = Graphics.FromImage(bitmap_EmptyState))
			{
				using (SolidBrush emptyBrush = new SolidBrush(EmptyColor))
					gr.FillRectangle(emptyBrush, 0, 0, bitmap_EmptyState.Width, bitmap_EmptyState.Height);
			}
			mutRelease.ReleaseMutex();
			mut.ReleaseMutex();
			// Each instance runs its own loop. It is a background thread, so it does not keep the
			// process alive, and Dispose aborts it.
			refershThread = new Thread(new ThreadStart(MoveThread));
			refershThread.Priority = ThreadPriority.AboveNormal;
			refershThread.IsBackground = true;
			refershThread.Start();
		}//Constructors

		#endregion

		#region UserControls

		/// <summary>
		/// Precreates work image
		/// </summary>
		private void PreCreateImage()
		{
			ClearStateImages();

			// For image i the alpha is i * 25, from 0 to 225. The outer gradient angle is 36 * i *
			// 10 and the inner one is 36 * (10 - i) * 10, because 360 / 10 is integer division
			// giving 36.
			bitmap_States = new Bitmap[10];
			for (int i=0; i < bitmap_States.Length; i++)
			{
				Bitmap bitmap = new Bitmap(8, 11, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
				using (Graphics gr = Graphics.FromImage(bitmap))
				{
					//Croate auxiliarvalues
					//colors
					Color col1 = Color.FromArgb(i * 25, _outColor11);
					Color col2 = Color.FromArgb(i * 25, _outColor12);
					Color col3 = Color.FromArgb(i * 25, _outColor21);
					Color col4 = Color.FromArgb(i * 25, _outColor22);
					
					//angel
					float angel1 = (360 / bitmap_States.Length) * i;
					float angel2 = (360 / bitmap_States.Length) * (bitmap_States.Length - i);

					//back ground
					using (SolidBrush emptyBrush = new SolidBrush(EmptyColor))
						gr.FillRectangle(emptyBrush, 0, 0, bitmap.Width, bitmap.Height);
					using (System.Drawing.Drawing2D.LinearGradientBrush outBrush = new System.Drawing.Drawing2D.LinearGradientBrush(new Rectangle(0, 0, bitmap.Width, bitmap.Height), col1, col2, angel1 * 10, true))
						gr.FillRectangle(outBrush, 0, 0, bitmap.Width, bitmap.Height);
				
					// Sets the inset of the inner rectangle: on 8 by 11 pixels, left is 2 and top
					// is 3, which leaves a 4 by 5 core.
					int left = (int)(bitmap.Width * .3);
					int top = (int)(bitmap.Height * .3);
					using (System.Drawing.Drawing2D.LinearGradientBrush inBrush = new System.Drawing.Drawing2D.LinearGradientBrush(new Rectangle(left, top, bitmap.Width - left * 2, bitmap.Height - top * 2), col3, col4, angel2 * 10, true))
						gr.FillRectangle(inBrush,  left, top, bitmap.Width - left * 2, bitmap.Height - top * 2);
				}
				bitmap_States[i] = bitmap;
			}
		}

		/// <summary>
		/// Precrate Bow State
		/// </summary>
		private void PreCreateBoxStateImages()
		{
			mut.WaitOne();
			// Creates one cell per 10 pixels of width, which matches the 10-pixel step used when
			// drawing; a 150-pixel control gets 15 cells.
			int boxCount = Size.Width / 10;
			boxListState.Clear();

			boxListState.Add(new Cell(true));
			for (int i=1; i < boxCount; i++)
			{
				boxListState.Add(new Cell());
			}
			mut.ReleaseMutex();
		}

		/// <summary>
		/// Gets Current State
		/// </summary>
		/// <returns></returns>
		public int GetNextState()
		{
			// Cycles through 0 to 10, and the call after 10 wraps to 0. CreateImage sets the value
			// back to 0 while the animation is stopped.
			_currentState++;
			if ( _currentState > 10 )
				_currentState = 0;	
			return	_currentState;
		}

		/// <summary>
		/// Clears Images
		/// </summary>
		private void ClearStateImages()
		{
			if ( bitmap_States == null )
				return;

			for(int i=0; i < bitmap_States.Length; i++)
			{
				bitmap_States[i].Dispose();
				bitmap_States[i] = null;
			}//for
			bitmap_States = null;
		}

		/// <summary>
		/// Disposes the shared drawing surfaces
		/// </summary>
		private static void ReleaseSurfaces()
		{
			if ( currentCraphics != null )
				currentCraphics.Dispose();
			if ( bitmap_EmptyState != null )
				bitmap_EmptyState.Dispose();
			if ( bitmap_BufferedBackGroundHide != null )
				bitmap_BufferedBackGroundHide.Dispose();
			if ( bitmap_RealBackGround != null )
				bitmap_RealBackGround.Dispose();
		}
		#endregion
		
		#region Overrides

		/// <summary>
		/// Dispose
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose( bool disposing )
		{
			if(disposing)
			{
				if ( refershThread != null )
				{
					mut.WaitOne();
					mutRelease.WaitOne();
					// Aborts the loop and joins it, so the loop has ended before the count is
					// lowered.
					refershThread.Abort();
					refershThread.Join();
					refershThread = null;
					_instanceCount--;

					// Only the last instance frees the shared bitmaps and Graphics, because the
					// other instances still draw with them.
					if ( _instanceCount == 0 )
					{
						ClearStateImages();
						ReleaseSurfaces();
					}
					mutRelease.ReleaseMutex();
					mut.ReleaseMutex();
				}

				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// IntializeComponent
		/// </summary>
		private void InitializeComponent()
		{
			this.Size = new System.Drawing.Size(150, 14);
			this.Resize += new EventHandler(AnimationProgress_Resize);
		}

		/// <summary>
		/// Paints the current animation frame
		/// </summary>
		/// <param name="e">Event</param>
		protected override void OnPaint(PaintEventArgs e)
		{
			// Waits at most 1 ms for the frame. If the background thread holds it, this paint is
			// skipped instead of blocking the UI thread, and the next loop pass draws the frame
			// anyway.
			if ( !mutRelease.WaitOne(1, false) )
				return;
			e.Graphics.DrawImageUnscaled(bitmap_RealBackGround, 0, 0);
			mutRelease.ReleaseMutex();
		}

		/// <summary>
		/// Processor On Paint Backgroud
		/// </summary>
		/// <param name="pevent">PaintEvents</param>
		protected override void OnPaintBackground(PaintEventArgs pevent)
		{
			// Draws the same frame here in place of the default background fill.
			if ( !mutRelease.WaitOne(1, false) )
				return;
            pevent.Graphics.DrawImageUnscaled(bitmap_RealBackGround, 0, 0);
			mutRelease.ReleaseMutex();
		}
		#endregion

		#region Thread

		/// <summary>
		/// Background loop that builds and draws animation frames
		/// </summary>
		private static void	MoveThread()
		{
			while (true)
			{
				//Make Image
				CreateImage();

				//Draw the prepared image directly on the control
				mutRelease.WaitOne();
				// Draws from the background thread straight onto the shared Graphics, outside the
				// normal paint cycle.
				currentCraphics.DrawImageUnscaled(bitmap_RealBackGround, 0, 0);
				currentCraphics.Flush();
				mutRelease.ReleaseMutex();

				// At about 15 ms per frame, a cell's 50-step cycle lasts at least 0.75 s.
				Thread.Sleep(15);
			}//while
		}

		/// <summary>
		/// Creates image
		/// </summary>
		private static void CreateImage()
		{
			mut.WaitOne();
			using (Graphics gr = Graphics.FromImage(bitmap_BufferedBackGroundHide))
			{
				if ( !_isStarted )
				{
					gr.DrawImage(bitmap_EmptyState, 0, 0);
					_currentState = 0;
				}
				else
				{
					// reset backgroud
					using (SolidBrush emptyBrush = new SolidBrush(EmptyColor))
						gr.FillRectangle(emptyBrush, 0, 0, bitmap_BufferedBackGroundHide.Width, bitmap_BufferedBackGroundHide.Height);
			
					//Draw sates
					for (int j=0; j < boxListState.Count; j++)
					{
						Cell box = (Cell)boxListState[j];
						// Cell j is drawn at x = 10 * j, so 8-pixel images leave a 2-pixel gap
						// between cells.
						Bitmap statImg = bitmap_States[box.CurrentImageIndex];
						gr.DrawImage(statImg, 10 * j, 0);
					}//for j
				
					//goto nextseta
					SetNextStep();
				}
			}

			// mut is released before mutRelease is taken, so painting is blocked only during the
			// copy below.
			mut.ReleaseMutex();

			mutRelease.WaitOne();
			using (Graphics gr = Graphics.FromImage(bitmap_RealBackGround))
			{
				gr.DrawImageUnscaled(bitmap_BufferedBackGroundHide, 0, 0);
			}
			mutRelease.ReleaseMutex();
		}

		private static void	SetNextStep()
		{
			for (int i=0; i < boxListState.Count; i++)
			{
				Cell box = (Cell)boxListState[i];
				// An ended cell stays idle until a neighbor restarts it.
				if ( box.IsEnd )
					continue;
				
				int nextIndex = i + 1;
				// The last cell's neighbor is cell 0, so the wave wraps around; with 15 cells,
				// index 15 becomes 0.
				if ( nextIndex >= boxListState.Count )
					nextIndex -= boxListState.Count;

				// A neighbor at a higher index is reset here and then advances in the same pass,
				// so it starts at step 1. Cell 0, reset by the last cell, was already passed in
				// this loop and so starts at step 0 on the next frame.
				if ( box.IsFirstCell )
					((Cell)boxListState[nextIndex]).ResetState();

				box.NextState();
			}//for
		}

		#endregion

		#region Properties

		/// <summary>
		/// Gets or sets whether the animation is running
		/// </summary>
		public bool	Started
		{
			set
			{
				// Setting the current value again returns early, so the cells are not rebuilt.
				if( _isStarted == value )
					return;
				_isStarted = value;

				//process params
				if ( _isStarted == true)
				{
					// Rebuilds the cells, which restarts the wave from the first cell each time
					// the animation starts.
					mut.WaitOne();
					//Involve Bow State Algorithm
					PreCreateBoxStateImages();
					mut.ReleaseMutex();
				}
			}
			get
			{
				return	_isStarted;
			}
		}
		#endregion

		
		#region Handlers

		/// <summary>
		/// Count
		/// </summary>
		private int	_Count;

		/// <summary>
		/// Handles resizing of the control
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void AnimationProgress_Resize(object sender, EventArgs e)
		{
		}
		
		#endregion

		#region ISimpleDataTransferIndicator implementation
		/// <summary>
		/// Starts the animation and shows the control
		/// </summary>
		public void AddRef()
		{
			// The count only rises from 0 to 1. After repeated AddRef calls it is still 1, so a
			// single Release stops and hides the control.
			if ( this._Count == 0 )
			{
				_Count++;
				Started = true;
				Visible = true;
			}//if
		}

		/// <summary>
		/// Stops the animation and hides the control
		/// </summary>
		public void Release()
		{
			// The count is clamped at 0, so extra Release calls leave it at 0.
			_Count--;
			if ( this._Count <= 0 )
			{
				_Count = 0;
				Started = false;
				Visible = false;
			}//if
		}

		/// <summary>
		/// Gets the reference count
		/// </summary>
		public int Count
		{
		get {return this._Count;}
		}

		#endregion
	}
}
