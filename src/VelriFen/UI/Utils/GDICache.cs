using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace VelriFen.UI.Utils
{
	/// <summary>
	/// Caches GDI objects so they can be reused instead of being created repeatedly.
	/// </summary>
	public sealed class GDICache
	{
		#region Fields and constructor
		/// <summary>
		/// Volatile so that a thread passing the unlocked null check in Instance sees a fully
		/// constructed cache, not a partly published one.
		/// </summary>
		static volatile GDICache				_gdiCache = null;
		static object							_syncRoot = new object ( );

		/// <summary>
		/// Holds every cached object once, whatever its kind, so Cleanup can dispose them all in
		/// one pass. Its Count is the total that CleanupCacheSize is measured against.
		/// </summary>
		private ArrayList						_disposer;

		private Dictionary<object, Pen>			_colorPens;
		private Dictionary<object, Pen>			_brushPens;
		private Dictionary<Color, SolidBrush>	_solidBrushes;
		private Dictionary<object, TextureBrush>	_textureBrushes;
		private Dictionary<object, Font>			_fonts;
		private Dictionary<object, LinearGradientBrush>	_linearGradientBrushes;
		private Dictionary<object, HatchBrush>			_hatchBrushes;
		private Dictionary<object, PathGradientBrush>	_pathGradientBrushesPath;
		private Dictionary<object, PathGradientBrush>	_pathGradientBrushesPoint;
		private Dictionary<object, PathGradientBrush>	_pathGradientBrushesPointF;

		/// <summary>
		/// Idle cleanup starts only when the total number of cached objects exceeds this.
		/// </summary>
		private static int						_cacheSize = 50;
	
		private GDICache ( )
		{
			// These handlers are hooked once, the first time Instance is read. From then on the
			// cache empties itself without any caller asking.
			Application.ApplicationExit += new EventHandler ( OnApplicationExit );
			Application.Idle += new EventHandler ( OnIdle );

			// Only this list is synchronized. The dictionaries are not, so calls from several
			// threads need a lock on SyncRoot.
			_disposer = ArrayList.Synchronized ( new ArrayList ( 50 ) );
			
			_colorPens					= new Dictionary<object, Pen>( );
			_brushPens					= new Dictionary<object, Pen>( );
			_solidBrushes				= new Dictionary<Color, SolidBrush>( );
			_textureBrushes				= new Dictionary<object, TextureBrush>( );
			_fonts						= new Dictionary<object, Font>( );
			_linearGradientBrushes		= new Dictionary<object, LinearGradientBrush>( );
			_hatchBrushes				= new Dictionary<object, HatchBrush>( );
			_pathGradientBrushesPath	= new Dictionary<object, PathGradientBrush>( );
			_pathGradientBrushesPoint	= new Dictionary<object, PathGradientBrush>( );
			_pathGradientBrushesPointF	= new Dictionary<object, PathGradientBrush>( );
		}
		#endregion

		#region Singleton instance
		public static GDICache Instance
		{
			get 
			{
				// The outer check skips the lock once the cache exists. The inner check stops two
				// threads that both saw null from each building a cache.
				if ( _gdiCache == null )
				{
					lock ( _syncRoot ) 
					{
						if ( _gdiCache == null )
							_gdiCache = new GDICache ( );
					}
				}
				return _gdiCache;
			}
		}

		/// <summary>
		/// This is the same object Cleanup locks on. Holding it around Get calls keeps them from
		/// running while the cache is being disposed and cleared.
		/// </summary>
		public static object SyncRoot
		{
			get { return GDICache.Instance._disposer.SyncRoot; }
		}
		#endregion

		#region Cache Management
		public static int CleanupCacheSize
		{
			get { return _cacheSize; }
			set
			{
				// Values of 1 or less are ignored and the previous size is kept.
				if ( value > 1 )
					_cacheSize = value;
			}
		}

		public static int CachedObjects
		{
			get { return GDICache.Instance._disposer.Count; }
		}

		public static int CachedColorPens
		{
			get { return GDICache.Instance._colorPens.Count; }
		}

		public static int CachedBrushPens
		{
			get { return GDICache.Instance._brushPens.Count; }
		}
 
		public static int CachedFonts
		{
			get { return GDICache.Instance._fonts.Count; }
		}

		public static int CachedHatchBrushes
		{
			get { return GDICache.Instance._hatchBrushes.Count; }
		}

		public static int CachedLinearGradientBrushes
		{
			get { return GDICache.Instance._linearGradientBrushes.Count; }
		}

		public static int CachedPathGradientBrushesWithPath
		{
			get { return GDICache.Instance._pathGradientBrushesPath.Count; }
		}

		public static int CachedPathGradientBrushesWithPoint
		{
			get { return GDICache.Instance._pathGradientBrushesPoint.Count; }
		}

		public static int CachedPathGradientBrushesWithPointF
		{
			get { return GDICache.Instance._pathGradientBrushesPointF.Count; }
		}

		public static int CachedSolidBrushes
		{
			get { return GDICache.Instance._solidBrushes.Count; }
		}

		public static int CachedTextureBrushes
		{
			get { return GDICache.Instance._textureBrushes.Count; }
		}

		/// <summary>
		/// Disposes the cached GDI objects and empties the cache.
		/// </summary>
		public static void CleanCache ( bool full )
		{
			GDICache.Instance.Cleanup ( full );
		}

		private void Cleanup ( bool fullCleanup )
		{
			// This returns before fullCleanup is looked at, so a full cleanup of an empty cache
			// does nothing.
			if ( _disposer.Count == 0 )
				return;

			// Past the limit everything is dropped, not just the excess. With the default of 50,
			// the 51st object causes the whole cache to be disposed at the next idle.
			if ( fullCleanup || _disposer.Count > _cacheSize )
			{
				lock ( _disposer.SyncRoot )
				{
					// Every object handed out earlier is disposed here, so callers must not keep a
					// returned object across idle time. Callers must never dispose one themselves,
					// because other callers share it.
					foreach ( IDisposable o in _disposer )
						o.Dispose ( );

					// The dictionaries are cleared along with the list, so no key is left pointing
					// at a disposed object.
					_disposer.Clear ( );
					_colorPens.Clear ( );
					_brushPens.Clear ( );
					_solidBrushes.Clear ( );
					_textureBrushes.Clear ( );
					_fonts.Clear ( );
					_linearGradientBrushes.Clear ( );
					_hatchBrushes.Clear ( );
					_pathGradientBrushesPath.Clear ( );
					_pathGradientBrushesPoint.Clear ( );
					_pathGradientBrushesPointF.Clear ( );
				}
			}
		}

		private void OnIdle ( object sender, EventArgs e ) 
		{
			Cleanup ( false );
		}

		private void OnApplicationExit ( object sender, EventArgs e )
		{
			Cleanup ( true );
			// A new delegate for the same instance method compares equal, so this removes the
			// handler added in the constructor. Unhooking keeps Idle from running after the final
			// cleanup.
			Application.Idle -= new EventHandler ( OnIdle );
			Application.ApplicationExit -= new EventHandler ( OnApplicationExit );
		}
		#endregion

		#region Methods replacing the .NET-objects
		/// <summary>
		/// Returns a cached Pen having the specified Color and Width.
		/// </summary>
		public Pen GetColorPen ( Color color, float width )
		{
			// The key holds the values themselves, so only an equal request gets the cached pen.
			object key = Tuple.Create ( color, width );

			Pen pen = null;
			if ( !_colorPens.TryGetValue(key, out pen) )
			{
				// No item matching the search criteria found in the cache, so create a new one
				pen = new Pen ( color, width );
				_colorPens.Add ( key, pen );
				_disposer.Add ( pen );
			}

			return pen;
		}

		/// <summary>
		/// Returns a cached Pen having the specified Color, Width and LineCaps.
		/// </summary>
		public Pen GetColorPen ( Color color, float width, LineCap startCap, LineCap endCap )
		{
			// Shares _colorPens with the two-argument overload. A key of four values never equals
			// the two-value key of a plain pen of the same color and width.
			object key = Tuple.Create ( color, width, startCap, endCap );

			Pen pen = null;
			if ( !_colorPens.TryGetValue( key, out pen) )
			{
				// No item matching the search criteria found in the cache, so create a new one
				pen = new Pen ( color, width );
				pen.StartCap = startCap;
				pen.EndCap = endCap;
				_colorPens.Add ( key, pen );
				_disposer.Add ( pen );
			}

			return pen;
		}

		/// <summary>
		/// Returns a cached Pen having the specified Color.
		/// </summary>
		public Pen GetColorPen ( Color color )
		{
			return GetColorPen ( color, 1.0f );
		}


		/// <summary>
		/// Returns a cached Pen having the specified Brush and Width.
		/// </summary>
		public Pen GetBrushPen ( Brush brush, float width )
		{
			if ( brush == null )
				throw new ArgumentNullException ( "brush", "Parameter cannot be null." );

			// The brush is part of the key but is never added to _disposer, so the cache does not
			// dispose it; it stays the caller's to keep alive and release.
			object key = Tuple.Create ( brush, width );

			Pen pen = null;
			if ( !_brushPens.TryGetValue(key, out pen) )
			{
				// No item matching the search criteria found in the cache, so create a new one
				pen = new Pen ( brush, width );
				_brushPens.Add ( key, pen );
				_disposer.Add ( pen );
			}

			return pen;
		}

		/// <summary>
		/// Returns a cached Pen having the specified Brush.
		/// </summary>
		public Pen GetBrushPen ( Brush brush )
		{
			return GetBrushPen ( brush, 1.0f );
		}
			

		/// <summary>
		/// Returns a cached SolidBrush of the specified Color.
		/// </summary>
		public SolidBrush GetSolidBrush ( Color color )
		{
			SolidBrush brush = null;
			if ( !_solidBrushes.TryGetValue( color, out brush ) )
			{
				// No item matching the search criteria found in the cache, so create a new one
				brush = new SolidBrush ( color );
				_solidBrushes.Add ( color, brush );
				_disposer.Add ( brush );
			}

			return brush;
		}
			

		/// <summary>
		/// Returns a cached TextureBrush having the specified image, wrapmode and dstRect.
		/// </summary>
		public TextureBrush GetTextureBrush ( Image image, 
			WrapMode wrapMode, RectangleF dstRect )
		{
			if ( image == null )
				throw new ArgumentNullException ( "image", "Parameter cannot be null." );

			// The image is not added to _disposer either. It must stay undisposed for as long as a
			// brush built from it is cached.
			object key = Tuple.Create ( image, wrapMode, dstRect );

			TextureBrush brush = null;
			if ( !_textureBrushes.TryGetValue( key, out brush ) )
			{
				// No item matching the search criteria found in the cache, so create a new one
				brush = new TextureBrush ( image, wrapMode, dstRect );
				_textureBrushes.Add ( key, brush );
				_disposer.Add ( brush );
			}

			return brush;
		}


		/// <summary>
		/// Returns a cached TextureBrush having the specified image, wrapmode and dstRect.
		/// </summary>
		public TextureBrush GetTextureBrush ( Image image, 
			WrapMode wrapMode, Rectangle dstRect )
		{
			// Converted to RectangleF so both overloads share one key space and one dictionary.
			return GetTextureBrush ( image, wrapMode, new RectangleF ( dstRect.Left, dstRect.Top, 
				dstRect.Width, dstRect.Height ) );
		}

		/// <summary>
		/// Returns a cached Font of the specified familyName, emSize, style, unit, characterSet and isVerticalFont.
		/// </summary>
		public Font GetFont ( string familyName, float emSize, FontStyle style,
			GraphicsUnit unit, byte characterSet, bool isVerticalFont )
		{
			if ( familyName == null )
				throw new ArgumentNullException ( "familyName", "Parameter cannot be null." );

			// The three GetFont overloads share _fonts; their keys differ in kind, so they never match.
			object key = Tuple.Create ( familyName, emSize, style, unit, characterSet, isVerticalFont );

			Font font = null;
			if ( !_fonts.TryGetValue( key, out font) )
			{
				// No item matching the search criteria found in the cache, so create a new one
				font = new Font ( familyName, emSize, style, unit, characterSet, isVerticalFont );
				_fonts.Add ( key, font );
				_disposer.Add ( font );
			}

			return font;
		}


		/// <summary>
		/// Returns a cached Font of the specified family, emSize and style.
		/// </summary>
		public Font GetFont ( FontFamily fontFamily, float emSize, FontStyle style )
		{
			object key = Tuple.Create ( fontFamily, emSize, style );

			Font font = null;
			if ( !_fonts.TryGetValue( key, out font) )
			{
				// No item matching the search criteria found in the cache, so create a new one
				font = new Font ( fontFamily, emSize, style );
				_fonts.Add ( key, font );
				_disposer.Add ( font );
			}

			return font;
		}


		/// <summary>
		/// Returns a cached Font of the specified font and style.
		/// </summary>
		public Font GetFont ( Font font, FontStyle style )
		{
			if ( font == null )
				throw new ArgumentNullException ( "font", "Parameter cannot be null." );

			// Derived fonts are stored in the same dictionary as fonts built from a family name,
			// keyed by the font and the style.
			object key = Tuple.Create ( font, style );

			Font f = null;
			if ( !_fonts.TryGetValue( key, out f) )
			{
				// No item matching the search criteria found in the cache, so create a new one
				f = new Font ( font, style );
				_fonts.Add ( key, f );
				_disposer.Add ( f );
			}

			return f;
		}


		/// <summary>
		/// Returns a cached LinearGradientBrush using the properties specified.
		/// </summary>
		public LinearGradientBrush GetLinearGradientBrush ( Rectangle rect, 
			Color color1, Color color2, LinearGradientMode linearGradientMode )
		{
			object key = Tuple.Create ( rect, color1, color2, linearGradientMode );

			LinearGradientBrush brush = null;
			if ( !_linearGradientBrushes.TryGetValue( key, out brush) )
			{
				// No item matching the search criteria found in the cache, so create a new one
				brush = new LinearGradientBrush ( rect, color1, color2, linearGradientMode );
				_linearGradientBrushes.Add ( key, brush );
				_disposer.Add ( brush );
			}

			return brush;
		}


		/// <summary>
		/// Returns a cached LinearGradientBrush using the properties specified.
		/// </summary>
		public LinearGradientBrush GetLinearGradientBrush ( 
			RectangleF rect, Color color1, Color color2, float angle )
		{
			object key = Tuple.Create ( rect, color1, color2, angle );

			LinearGradientBrush brush = null;
			if ( !_linearGradientBrushes.TryGetValue( key, out brush) )
			{
				// No item matching the search criteria found in the cache, so create a new one
				brush = new LinearGradientBrush ( rect, color1, color2, angle ); 
				_linearGradientBrushes.Add ( key, brush );
				_disposer.Add ( brush );
			}

			return brush;
		}

		/// <summary>
		/// Returns a cached HatchBrush of the specified HatchStyle, forgroundColor and 
		/// backgroundColor.
		/// </summary>
		public HatchBrush GetHatchBrush ( HatchStyle hatchStyle, 
			Color foreColor, Color backColor )
		{
			object key = Tuple.Create ( hatchStyle, foreColor, backColor );

			HatchBrush brush = null;
			if ( !_hatchBrushes.TryGetValue( key, out brush) )
			{
				// No item matching the search criteria found in the cache, so create a new one
				brush = new HatchBrush ( hatchStyle, foreColor, backColor ); 
				_hatchBrushes.Add ( key, brush );
				_disposer.Add ( brush );
			}

			return brush;
		}


		/// <summary>
		/// Returns a cached PathGradientBrush of the specified GraphicsPath.
		/// </summary>
		public PathGradientBrush GetPathGradientBrush ( GraphicsPath path )
		{
			if ( path == null )
				throw new ArgumentNullException ( "path", "Parameter cannot be null." );

			object key = path;

			PathGradientBrush brush = null;
			if ( !_pathGradientBrushesPath.TryGetValue( key, out brush) )
			{
				// No item matching the search criteria found in the cache, so create a new one
				brush = new PathGradientBrush ( path ); 
				_pathGradientBrushesPath.Add ( key, brush );
				_disposer.Add ( brush );
			}

			return brush;
		}

		/// <summary>
		/// Returns a cached PathGradientBrush of the specified points and wrapMode.
		/// </summary>
		public PathGradientBrush GetPathGradientBrush ( Point[] points, WrapMode wrapMode )
		{
			// The key lists every point's X and Y in order, so the same points in a different
			// order, or with X and Y swapped, give a different key.
			object key = Tuple.Create ( string.Join ( " ", points ), wrapMode );

			PathGradientBrush brush = null;
			if ( !_pathGradientBrushesPoint.TryGetValue( key, out brush) )
			{
				// No item matching the search criteria found in the cache, so create a new one
				brush = new PathGradientBrush ( points, wrapMode ); 
				_pathGradientBrushesPoint.Add ( key, brush );
				_disposer.Add ( brush );
			}

			return brush;
		}


		/// <summary>
		/// Returns a cached PathGradientBrush of the specified points.
		/// </summary>
		public PathGradientBrush GetPathGradientBrush ( Point[] points )
		{
			// Clamp is the wrap mode used when none is given, so these calls share cache entries
			// with explicit Clamp calls.
			return GetPathGradientBrush ( points, WrapMode.Clamp );
		}


		/// <summary>
		/// Returns a cached PathGradientBrush of the specified points and wrapMode.
		/// </summary>
		public PathGradientBrush GetPathGradientBrush ( PointF[] points, WrapMode wrapMode )
		{
			// "R" writes each coordinate in full, so points that differ in any bit differ in the key.
			object key = Tuple.Create ( string.Join ( " ", Array.ConvertAll ( points,
				p => p.X.ToString ( "R" ) + ";" + p.Y.ToString ( "R" ) ) ), wrapMode );

			PathGradientBrush brush = null;
			if ( !_pathGradientBrushesPointF.TryGetValue( key, out brush) )
			{
				// No item matching the search criteria found in the cache, so create a new one
				brush = new PathGradientBrush ( points, wrapMode ); 
				_pathGradientBrushesPointF.Add ( key, brush );
				_disposer.Add ( brush );
			}

			return brush;
		}


		/// <summary>
		/// Returns a cached PathGradientBrush of the specified points.
		/// </summary>
		public PathGradientBrush GetPathGradientBrush ( PointF[] points )
		{
			return GetPathGradientBrush ( points, WrapMode.Clamp );
		}
		#endregion
	}
}
