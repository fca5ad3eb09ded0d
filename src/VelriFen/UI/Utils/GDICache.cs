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
		/// Each argument's hash is shifted left by this many bits before the next one is XORed in,
		/// so the order of the arguments changes the key.
		/// </summary>
		private const int						BitShift = 3;

		/// <summary>
		/// Holds every cached object once, whatever its kind, so Cleanup can dispose them all in
		/// one pass. Its Count is the total that CleanupCacheSize is measured against.
		/// </summary>
		private ArrayList						_disposer;

		private Dictionary<Int64, Pen>			_colorPens;
		private Dictionary<Int64, Pen>			_brushPens;
		private Dictionary<Int64, SolidBrush>	_solidBrushes;
		private Dictionary<Int64, TextureBrush>	_textureBrushes;
		private Dictionary<Int64, Font>			_fonts;
		private Dictionary<Int64, LinearGradientBrush>	_linearGradientBrushes;
		private Dictionary<Int64, HatchBrush>			_hatchBrushes;
		private Dictionary<Int64, PathGradientBrush>	_pathGradientBrushesPath;
		private Dictionary<Int64, PathGradientBrush>	_pathGradientBrushesPoint;
		private Dictionary<Int64, PathGradientBrush>	_pathGradientBrushesPointF;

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
			
			_colorPens					= new Dictionary<Int64, Pen>( );
			_brushPens					= new Dictionary<Int64, Pen>( );
			_solidBrushes				= new Dictionary<Int64, SolidBrush>( );
			_textureBrushes				= new Dictionary<Int64, TextureBrush>( );
			_fonts						= new Dictionary<Int64, Font>( );
			_linearGradientBrushes		= new Dictionary<Int64, LinearGradientBrush>( );
			_hatchBrushes				= new Dictionary<Int64, HatchBrush>( );
			_pathGradientBrushesPath	= new Dictionary<Int64, PathGradientBrush>( );
			_pathGradientBrushesPoint	= new Dictionary<Int64, PathGradientBrush>( );
			_pathGradientBrushesPointF	= new Dictionary<Int64, PathGradientBrush>( );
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
			// The key is built from hash codes, not from the values themselves. For example, if
			// the color hashed to 5 and the width to 2, the key would be (5 << 3) ^ 2 = 42.
			Int64 hashCode = color.GetHashCode ( );
			hashCode <<= BitShift;
			hashCode ^= width.GetHashCode ( );

			Pen pen = null;
			if ( !_colorPens.TryGetValue(hashCode, out pen) )
			{
				// No item matching the search criteria found in the cache, so create a new one
				pen = new Pen ( color, width );
				_colorPens.Add ( hashCode, pen );
				_disposer.Add ( pen );
			}

			return pen;
		}

		/// <summary>
		/// Returns a cached Pen having the specified Color, Width and LineCaps.
		/// </summary>
		public Pen GetColorPen ( Color color, float width, LineCap startCap, LineCap endCap )
		{
			// Shares _colorPens with the two-argument overload. The extra shifts and cap hashes
			// give these pens different keys from plain pens of the same color and width.
			Int64 hashCode = color.GetHashCode ( );
			hashCode <<= BitShift;
			hashCode ^= width.GetHashCode ( );
			hashCode <<= BitShift;
			hashCode ^= startCap.GetHashCode ( );
			hashCode <<= BitShift;
			hashCode ^= endCap.GetHashCode ( );

			Pen pen = null;
			if ( !_colorPens.TryGetValue( hashCode, out pen) )
			{
				// No item matching the search criteria found in the cache, so create a new one
				pen = new Pen ( color, width );
				pen.StartCap = startCap;
				pen.EndCap = endCap;
				_colorPens.Add ( hashCode, pen );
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
			Int64 hashCode = brush.GetHashCode ( );
			hashCode <<= BitShift;
			hashCode ^= width.GetHashCode ( );

			Pen pen = null;
			if ( !_brushPens.TryGetValue(hashCode, out pen) )
			{
				// No item matching the search criteria found in the cache, so create a new one
				pen = new Pen ( brush, width );
				_brushPens.Add ( hashCode, pen );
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
			Int64 hashCode = color.GetHashCode ( );
			
			SolidBrush brush = null;
			if ( !_solidBrushes.TryGetValue( hashCode, out brush ) )
			{
				// No item matching the search criteria found in the cache, so create a new one
				brush = new SolidBrush ( color );
				_solidBrushes.Add ( hashCode, brush );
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
			Int64 hashCode = image.GetHashCode ( );
			hashCode <<= BitShift;
			hashCode ^= wrapMode.GetHashCode ( );
			hashCode <<= BitShift;
			hashCode ^= dstRect.GetHashCode ( );

			TextureBrush brush = null;
			if ( !_textureBrushes.TryGetValue( hashCode, out brush ) )
			{
				// No item matching the search criteria found in the cache, so create a new one
				brush = new TextureBrush ( image, wrapMode, dstRect );
				_textureBrushes.Add ( hashCode, brush );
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

			// Five shifts move the family name's hash 15 bits up. The Int64 key keeps those bits
			// instead of losing them to overflow.
			Int64 hashCode = familyName.GetHashCode ( );
			hashCode <<= BitShift;
			hashCode ^= emSize.GetHashCode ( );
			hashCode <<= BitShift;
			hashCode ^= style.GetHashCode ( );
			hashCode <<= BitShift;
			hashCode ^= unit.GetHashCode ( );
			hashCode <<= BitShift;
			hashCode ^= characterSet.GetHashCode ( );
			hashCode <<= BitShift;
			hashCode ^= isVerticalFont.GetHashCode ( );

			Font font = null;
			if ( !_fonts.TryGetValue( hashCode, out font) )
			{
				// No item matching the search criteria found in the cache, so create a new one
				font = new Font ( familyName, emSize, style, unit, characterSet, isVerticalFont );
				_fonts.Add ( hashCode, font );
				_disposer.Add ( font );
			}

			return font;
		}


		/// <summary>
		/// Returns a cached Font of the specified family, emSize and style.
		/// </summary>
		public Font GetFont ( FontFamily fontFamily, float emSize, FontStyle style )
		{
			Int64 hashCode = fontFamily.GetHashCode ( );
			hashCode <<= BitShift;
			hashCode ^= emSize.GetHashCode ( );
			hashCode <<= BitShift;
			hashCode ^= style.GetHashCode ( );

			Font font = null;
			if ( !_fonts.TryGetValue( hashCode, out font) )
			{
				// No item matching the search criteria found in the cache, so create a new one
				font = new Font ( fontFamily, emSize, style );
				_fonts.Add ( hashCode, font );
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
			// keyed with fewer shifts.
			Int64 hashCode = font.GetHashCode ( );
			hashCode <<= BitShift;
			hashCode ^= style.GetHashCode ( );

			Font f = null;
			if ( !_fonts.TryGetValue( hashCode, out f) )
			{
				// No item matching the search criteria found in the cache, so create a new one
				f = new Font ( font, style );
				_fonts.Add ( hashCode, f );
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
			Int64 hashCode = rect.GetHashCode ( );
			hashCode <<= BitShift;
			hashCode ^= color1.GetHashCode ( );
			hashCode <<= BitShift;
			hashCode ^= color2.GetHashCode ( );
			hashCode <<= BitShift;
			hashCode ^= linearGradientMode.GetHashCode ( );

			LinearGradientBrush brush = null;
			if ( !_linearGradientBrushes.TryGetValue( hashCode, out brush) )
			{
				// No item matching the search criteria found in the cache, so create a new one
				brush = new LinearGradientBrush ( rect, color1, color2, linearGradientMode );
				_linearGradientBrushes.Add ( hashCode, brush );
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
			Int64 hashCode = rect.GetHashCode ( );
			hashCode <<= BitShift;
			hashCode ^= color1.GetHashCode ( );
			hashCode <<= BitShift;
			hashCode ^= color2.GetHashCode ( );
			hashCode <<= BitShift;
			hashCode ^= angle.GetHashCode ( );

			LinearGradientBrush brush = null;
			if ( !_linearGradientBrushes.TryGetValue( hashCode, out brush) )
			{
				// No item matching the search criteria found in the cache, so create a new one
				brush = new LinearGradientBrush ( rect, color1, color2, angle ); 
				_linearGradientBrushes.Add ( hashCode, brush );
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
			Int64 hashCode = hatchStyle.GetHashCode ( );
			hashCode <<= BitShift;
			hashCode ^= foreColor.GetHashCode ( );
			hashCode <<= BitShift;
			hashCode ^= backColor.GetHashCode ( );

			HatchBrush brush = null;
			if ( !_hatchBrushes.TryGetValue( hashCode, out brush) )
			{
				// No item matching the search criteria found in the cache, so create a new one
				brush = new HatchBrush ( hatchStyle, foreColor, backColor ); 
				_hatchBrushes.Add ( hashCode, brush );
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

			Int64 hashCode = path.GetHashCode ( );

			PathGradientBrush brush = null;
			if ( !_pathGradientBrushesPath.TryGetValue( hashCode, out brush) )
			{
				// No item matching the search criteria found in the cache, so create a new one
				brush = new PathGradientBrush ( path ); 
				_pathGradientBrushesPath.Add ( hashCode, brush );
				_disposer.Add ( brush );
			}

			return brush;
		}

		/// <summary>
		/// Returns a cached PathGradientBrush of the specified points and wrapMode.
		/// </summary>
		public PathGradientBrush GetPathGradientBrush ( Point[] points, WrapMode wrapMode )
		{
			Int64 hashCode = 0;			

			// Point order matters: the same points in a different order give a different key. An
			// empty array leaves only the wrap mode in the key.
			for ( int i = 0; i < points.Length; i ++ )
			{
				hashCode <<= BitShift;
				hashCode ^= points[i].GetHashCode ( );
			}
			hashCode <<= BitShift;
			hashCode ^= wrapMode.GetHashCode ( );

			PathGradientBrush brush = null;
			if ( !_pathGradientBrushesPoint.TryGetValue( hashCode, out brush) )
			{
				// No item matching the search criteria found in the cache, so create a new one
				brush = new PathGradientBrush ( points, wrapMode ); 
				_pathGradientBrushesPoint.Add ( hashCode, brush );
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
			Int64 hashCode = 0;			

			for ( int i = 0; i < points.Length; i ++ )
			{
				hashCode <<= BitShift;
				hashCode ^= points[i].GetHashCode ( );
			}
			hashCode <<= BitShift;
			hashCode ^= wrapMode.GetHashCode ( );

			PathGradientBrush brush = null;
			if ( !_pathGradientBrushesPointF.TryGetValue( hashCode, out brush) )
			{
				// No item matching the search criteria found in the cache, so create a new one
				brush = new PathGradientBrush ( points, wrapMode ); 
				_pathGradientBrushesPointF.Add ( hashCode, brush );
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
