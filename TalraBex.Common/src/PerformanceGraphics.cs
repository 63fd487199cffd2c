using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using TalraBex.ConfigLibrary;
using TalraBex.Language;
using TalraBex.Utils.Trace;

namespace TalraBex.Common
{
	/// <summary>
	/// The PerformanceGraphics class is a component used to get the various images used
	/// to indicate good, bad and neutral performance
	/// </summary>
	public class PerformanceGraphics : System.ComponentModel.Component
	{
		#region Public Constructor

		/// <summary>
		/// The PerformanceGraphics constructor.
		/// </summary>
		public PerformanceGraphics( System.ComponentModel.IContainer container )
		{
			///
			/// Required for Windows.Forms Class Composition Designer support
			///
			container.Add( this );
			InitializeComponent();
		}
		#endregion

		#region Enums

		public enum ePerformanceImageType
		{
			None = 0,
			Thumbs = 1,
			Smileys = 2,
			Speedometer = Thumbs,
		}

		#endregion

		#region Private Singleton Constructor

		///
		/// The PerformanceGraphics is a singleton class. Clients get access through
		/// the static members.
		///
		private PerformanceGraphics()
		{
			//
			// Required for Windows.Forms Class Composition Designer support
			//
			InitializeComponent();
		}
		#endregion

		/// <summary>
		/// Draws four equal squares left to right (none, good, neutral, bad) with a 6 pixel gap,
		/// each filled with its colour, outlined in black and overlaid with the icon of the given
		/// type. Nothing is drawn for a null label, and with type None only the coloured squares
		/// appear.
		/// </summary>
		public static void RenderImagesToLabel( Label xiLabel, ePerformanceImageType xiType )
		{
			if( xiLabel != null )
			{
				// Work out the dimensions of our images
				int lImageSize = xiLabel.Height - 1;

				// Each square needs its size plus the 6 pixel gap, so four of them must fit the
				// width. For example a label 20 high and 80 wide gives 19, and 25 * 4 = 100 > 80,
				// so the size drops to 80 / 4 - 7 = 13.
				if( ( lImageSize + 6 ) * 4 > xiLabel.Width )
				{
					lImageSize = ( xiLabel.Width / 4 ) - 7;
				}

				// Centres the squares vertically inside the label.
				int lImageY = ( xiLabel.Height - lImageSize ) / 2;

				Rectangle lNoneRect = new Rectangle( 0, lImageY, lImageSize, lImageSize );
				Rectangle lGoodRect = new Rectangle( lNoneRect.Right + 6, lImageY, lImageSize, lImageSize );
				Rectangle lNeutralRect = new Rectangle( lGoodRect.Right + 6, lImageY, lImageSize, lImageSize );
				Rectangle lBadRect = new Rectangle( lNeutralRect.Right + 6, lImageY, lImageSize, lImageSize );

				// Drawing goes straight to a Graphics created from the label rather than through
				// Paint, so it does not survive the label being repainted.
				using( Graphics lG = xiLabel.CreateGraphics() )
				{
					lG.FillRectangle( new SolidBrush( NoneColour ), lNoneRect );
					lG.FillRectangle( new SolidBrush( GoodColour ), lGoodRect );
					lG.FillRectangle( new SolidBrush( NeutralColour ), lNeutralRect );
					lG.FillRectangle( new SolidBrush( BadColour ), lBadRect );

					Pen lBlackPen = new Pen( Color.Black );
					lG.DrawRectangle( lBlackPen, lNoneRect );
					lG.DrawRectangle( lBlackPen, lGoodRect );
					lG.DrawRectangle( lBlackPen, lNeutralRect );
					lG.DrawRectangle( lBlackPen, lBadRect );

					// Uses the type passed in, not the application setting, so a settings preview
					// can show either icon set.
					if( xiType == ePerformanceImageType.Smileys )
					{
						lG.DrawImage( NoneImageSmileys, lNoneRect );
						lG.DrawImage( GoodImageSmileys, lGoodRect );
						lG.DrawImage( NeutralImageSmileys, lNeutralRect );
						lG.DrawImage( BadImageSmileys, lBadRect );
					}
					else if( xiType == ePerformanceImageType.Thumbs )
					{ 
						lG.DrawImage( NoneImageThumbs, lNoneRect );
						lG.DrawImage( GoodImageThumbs, lGoodRect );
						lG.DrawImage( NeutralImageThumbs, lNeutralRect );
						lG.DrawImage( BadImageThumbs, lBadRect );
					}
				}
			}
		}

		/// <summary>
		/// Clears the cached public images so that the next get picks the set that matches the
		/// current setting. Call this after the icon type setting changes, or the old set keeps
		/// being returned.
		/// </summary>
		public static void UpdateImageType()
		{
			mGoodImage = null;
			mNeutralImage = null;
			mBadImage = null;
			mNoneImage = null;
		}

		/// <summary>
		/// Sets xiImage from the current setting on every call. Both candidate images are loaded by
		/// the caller before this runs, even if only one of them is used.
		/// </summary>
		private static void GenericImageGetter( ref Image xiImage, Image xiThumbsImage, Image xiSmileysImage	)
		{
			// An unknown setting value falls through to the empty image.
			switch( CurrentImageType )
			{
				case ePerformanceImageType.Thumbs:
					xiImage = xiThumbsImage;
					break;
				case ePerformanceImageType.Smileys:
					xiImage = xiSmileysImage;
					break;
				case ePerformanceImageType.None:
				default:
					xiImage = EmptyImage;
					break;
			}
		}

		/// <summary>
		/// Loads a PNG from the embedded resources only the first time, then leaves the cached
		/// field alone. The resource name must match the folder and the file name exactly; if it
		/// does not, the stream is null and loading fails.
		/// </summary>
		private static void UpdatePerformanceImage( ref Image xiImage, string xiFileName )
		{
			if( xiImage == null )
			{
				xiImage = Image.FromStream( ExecutingAssembly.GetManifestResourceStream( string.Format( "TalraBex.Common.Icons.{0}.png", xiFileName ) ) );
			}
		}

		#region Properties

		private static Image EmptyImage
		{
			get
			{
				UpdatePerformanceImage( ref mEmptyImage, "PerformanceEmpty" );
				return mEmptyImage;
			}
		}

		private static Image NoneImageThumbs
		{
			get
			{
				UpdatePerformanceImage( ref mNoneImageThumbs, "PerformanceNone" );
				return mNoneImageThumbs;
			}
		}

		private static Image NoneImageSmileys
		{
			get
			{
				UpdatePerformanceImage( ref mNoneImageSmileys, "PerformanceSmileyNone" );
				return mNoneImageSmileys;
			}
		}

		private static Image GoodImageThumbs
		{
			get
			{
				UpdatePerformanceImage( ref mGoodImageThumbs, "PerformanceGood" );
				return mGoodImageThumbs;
			}
		}

		private static Image GoodImageSmileys
		{
			get
			{
				UpdatePerformanceImage( ref mGoodImageSmileys, "PerformanceSmileyGood" );
				return mGoodImageSmileys;
			}
		}

		private static Image BadImageThumbs
		{
			get
			{
				UpdatePerformanceImage( ref mBadImageThumbs, "PerformanceBad" );
				return mBadImageThumbs;
			}
		}

		private static Image BadImageSmileys
		{
			get
			{
				UpdatePerformanceImage( ref mBadImageSmileys, "PerformanceSmileyBad" );
				return mBadImageSmileys;
			}
		}

		private static Image NeutralImageThumbs
		{
			get
			{
				UpdatePerformanceImage( ref mNeutralImageThumbs, "PerformanceNeutral" );
				return mNeutralImageThumbs;
			}
		}

		private static Image NeutralImageSmileys
		{
			get
			{
				UpdatePerformanceImage( ref mNeutralImageSmileys, "PerformanceSmileyNeutral" );
				return mNeutralImageSmileys;
			}
		}

		private static Assembly ExecutingAssembly
		{
			get
			{
				if( mAsm == null )
				{
					mAsm = Assembly.GetExecutingAssembly();
				}
				return mAsm;
			}
		}

		/// <summary>
		/// Gets the neutral performance image.
		/// </summary>
		/// <value>An Image of a perfomance image.</value>
		static public Image NeutralImage
		{
			get
			{
				GenericImageGetter( ref mNeutralImage, NeutralImageThumbs, NeutralImageSmileys );
				return mNeutralImage;
			}
		}

		/// <summary>
		/// Gets the good performance image.
		/// </summary>
		/// <value>An Image of a perfomance image.</value>
		static public Image GoodImage
		{
			get
			{
				GenericImageGetter( ref mGoodImage, GoodImageThumbs, GoodImageSmileys );
				return mGoodImage;
			}
		}

		/// <summary>
		/// Gets the bad performance image.
		/// </summary>
		/// <value>An Image of a perfomance image.</value>
		static public Image BadImage
		{
			get
			{
				GenericImageGetter( ref mBadImage, BadImageThumbs, BadImageSmileys );
				return mBadImage;
			}
		}

		/// <summary>
		/// Gets the colour to represent bad performance.
		/// </summary>
		/// <value>Colour.</value>
		static public System.Drawing.Color BadColour
		{
			get
			{
				// Fixed ARGB values, fully opaque; they must stay in step with the icons drawn
				// over them.
				return Color.FromArgb( 255, 237, 33, 36 );
			}
		}

		/// <summary>
		/// Gets the colour to represent neutral performance.
		/// </summary>
		/// <value>Colour.</value>
		static public System.Drawing.Color NeutralColour
		{
			get
			{
				return System.Drawing.Color.FromArgb( 255, 244, 120, 22 );
			}
		}

		/// <summary>
		/// Gets the good colour to represent good performance.
		/// </summary>
		/// <value>Colour.</value>
		static public System.Drawing.Color GoodColour
		{
			get
			{
				return System.Drawing.Color.FromArgb( 255, 9, 180, 75 );
			}
		}

		/// <summary>
		/// White marks a square that has no performance rating.
		/// </summary>
		static public System.Drawing.Color NoneColour
		{
			get
			{
				return System.Drawing.Color.White;
			}
		}

		#endregion

		#region Public Static Properties

		/// <summary>
		/// Gets the performance image type chosen in the application settings.
		/// </summary>
		/// <value>The current performance image type.</value>
		public static ePerformanceImageType CurrentImageType
		{
			get
			{
				// Casts the stored setting straight to the enum with no range check;
				// GenericImageGetter treats any value it does not know as None.
				return (ePerformanceImageType)CustomSettings.Application.PerformanceIconType;
			}
		}

		/// <summary>
		/// Gets the none performance image.
		/// </summary>
		/// <value>An Image of a perfomance image.</value>
		static public Image NoneImage
		{
			get
			{
				GenericImageGetter( ref mNoneImage, NoneImageThumbs, NoneImageSmileys );
				return mNoneImage;
			}
		}

		#endregion

		#region Protected Methods

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
				{
					components.Dispose();
				}
			}

			base.Dispose( disposing );
		}

		#endregion

		/// <summary>
		/// Created when the class is first used, so that the designer support runs once for the
		/// static-only API.
		/// </summary>
		private static PerformanceGraphics mInstance = new PerformanceGraphics();
		private static Assembly mAsm = null;
		private static Image mNoneImage = null;
		private static Image mBadImage = null;
		private static Image mNeutralImage = null;
		private static Image mGoodImage = null;
		private static Image mNoneImageThumbs = null;
		private static Image mBadImageThumbs = null;
		private static Image mNeutralImageThumbs = null;
		private static Image mGoodImageThumbs = null;
		private static Image mNoneImageSmileys = null;
		private static Image mBadImageSmileys = null;
		private static Image mNeutralImageSmileys = null;
		private static Image mGoodImageSmileys = null;
		private static Image mEmptyImage = null;

		#region Windows.Forms - Class Composition Designer generated code

		/// <summary>
		/// Do not modify the contents of this with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager( typeof( PerformanceGraphics ) );
		}

		private IContainer components;

		#endregion
	}
}
