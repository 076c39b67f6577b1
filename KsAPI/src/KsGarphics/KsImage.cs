/*
 * Wraps a GDI+ Bitmap so drawing code can load, crop, clear, copy onto, flip and draw it. Loading
 * reports a missing file, an unsupported extension or any exception in a message box and returns
 * null. Every constructor goes through Create, which either crops a source region with
 * CreateBitmap or makes a blank bitmap. Batch copying needs Lock, then LockCopy calls, then
 * Unlock, all sharing the Graphics in m_pGraphics. The other Copy and Clear methods open and
 * dispose their own Graphics on each call.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Drawing.Drawing2D;

namespace KsAPI.KsGarphics
{
	public class KsImage : IDisposable
	{
		/// <summary>
		/// The bitmap that every draw, copy, clear and flip works on; Dispose releases it, and so
		/// does replacing it through Image.
		/// </summary>
		protected	System.Drawing.Bitmap	m_pImage;
		/// <summary>
		/// Set only by Lock and used by LockCopy until Unlock disposes it; it stays null until the
		/// first Lock.
		/// </summary>
		protected System.Drawing.Graphics m_pGraphics;
		protected    System.Drawing.Graphics	m_pSrcGraphics;
		protected   System.Drawing.Graphics	m_pDstGraphics;
		protected	System.IntPtr			m_pSrcHDC;
		protected    System.IntPtr			m_pDstHDC;
		public KsImage()
		{
		}
		/// <summary>
		/// No exception leaves this method: every failure shows a message and returns null.
		/// </summary>
		static public System.Drawing.Image LoadImage(string  _fullPath)
		{
			System.Drawing.Image pImage = null;

				try
			{
					// Lower-casing makes the extension test case-insensitive, so "PHOTO.JPG" gives
					// ".jpg" and is accepted.
					string strExt  = Path.GetExtension(_fullPath).ToLower();

					// The existence check comes first, so a missing file with an unsupported
					// extension is reported as missing.
					if(!System.IO.File.Exists(_fullPath)) 
					{
						System.Windows.Forms.MessageBox.Show( "ファイルが存在しません。" );
						return null;		//	ファイルが無い
					}
					// 現時点でサポートしているファイル形式
						if(strExt != ".bmp" && strExt != ".tga" && strExt != ".png" && strExt != ".jpg" && strExt != ".jpeg" && strExt != ".gif"	)
					{
						System.Windows.Forms.MessageBox.Show( "サポート外のファイル形式です。" );
						return null;
					}
				pImage = System.Drawing.Image.FromFile(_fullPath);
				if(pImage == null)
				{
					System.Windows.Forms.MessageBox.Show( "サポート外のファイル形式です。" );
				}

			}
			catch(System.Exception ex)
			{
				System.Windows.Forms.MessageBox.Show( ex.Message );
			}

			return pImage;
		}
		/// <summary>
		/// Loads the file in the same way as LoadImage, then wraps a full-size copy in a new
		/// KsImage; it returns null wherever LoadImage would.
		/// </summary>
		static public KsImage KsLoadImage(string  _fullPath)
		{
			System.Drawing.Image pImage = null;

			try
			{
				string strExt  = Path.GetExtension(_fullPath).ToLower();

				if(!System.IO.File.Exists(_fullPath)) 
				{
					System.Windows.Forms.MessageBox.Show( "ファイルが存在しません。" );
					return null;		//	ファイルが無い
				}
				// 現時点でサポートしているファイル形式
				if(strExt != ".bmp" && strExt != ".tga" && strExt != ".png" && strExt != ".jpg" && strExt != ".jpeg" && strExt != ".gif"	)
				{
					System.Windows.Forms.MessageBox.Show( "サポート外のファイル形式です。" );
					return null;
				}
				pImage = System.Drawing.Image.FromFile(_fullPath);
				if(pImage == null)
				{
					System.Windows.Forms.MessageBox.Show( "サポート外のファイル形式です。" );
				}
			}
			catch(System.Exception ex)
			{
				System.Windows.Forms.MessageBox.Show( ex.Message );
			}
			if(pImage == null){	return null;	}
			// 複製したので読み込んだ画像(とファイル)はすぐに解放する
			KsImage pKsImage = new KsImage(pImage);
			pImage.Dispose();
			return pKsImage;
		}


		public Bitmap Image	{
			get	{ return m_pImage;	}
			set
			{
				// The old bitmap is disposed before the new one is stored, so any other reference
				// to the old bitmap becomes unusable.
				if(m_pImage!=null){	m_pImage.Dispose();	}
				m_pImage	=	value;
			}
		}
		/// <summary>
		/// Holds the Graphics opened by Lock: it is null before Lock and already disposed after
		/// Unlock.
		/// </summary>
		public Graphics Graphics{ get{return m_pGraphics;} }

		public KsImage(int w, int h)
		{
			Create( null, 0, 0, w, h );
		}
		public KsImage(System.Drawing.Image pImage)
		{
			Create( pImage, 0, 0, pImage.Width, pImage.Height );
		}
		public KsImage(System.Drawing.Image pImage, int x, int y, int w, int h )
		{
			Create( pImage, x, y, w, h );
		}
		public KsImage(System.Drawing.Image pImage, System.Drawing.Rectangle rect )
		{
			// Right minus Left and Bottom minus Top give the size, so Rectangle(10, 20, 30, 40)
			// yields x 10, y 20, w 30, h 40.
			Create( pImage, rect.Left, rect.Top, rect.Right-rect.Left, rect.Bottom-rect.Top );
		}

		// Imageを新規に作成
		public void Create(System.Drawing.Image pImage, int x, int y, int w, int h )
		{
			// With a source, the w by h region at (x, y) is drawn into a new bitmap, so the source
			// can be disposed on its own. Without a source, x and y are ignored and the bitmap is
			// blank.
			if( pImage != null )
			{
				m_pImage = KsImage.CreateBitmap( pImage, x, y, w, h );
			}
			else
			{
				m_pImage = new System.Drawing.Bitmap( w, h );
				Clear( System.Drawing.Color.FromArgb(0, 0, 0, 0) );
			}
		}

		// 色クリア
		public void Clear(System.Drawing.Color color)
		{
			System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage( m_pImage );
			System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(color);
			graphics.FillRectangle( brush, 0, 0, m_pImage.Width, m_pImage.Height );
			brush.Dispose();
			graphics.Dispose();
		}

		/// <summary>
		/// Source and destination rectangles have the same w and h, so nothing is scaled. With px
		/// 5, py 5, x 0, y 0 and w 16, the source's top-left 16 by 16 square lands at 5..21 on both
		/// axes.
		/// </summary>
		public void Copy( System.Drawing.Image pSrc, int px, int py, int x, int y, int w, int h )
		{
			System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage( m_pImage );
			graphics.DrawImage( pSrc, new System.Drawing.Rectangle(px, py, w, h), new System.Drawing.Rectangle(x, y, w, h), System.Drawing.GraphicsUnit.Pixel );
			graphics.Dispose();
		}
		public void Copy( KsImage pSrc, int px, int py, int x, int y, int w, int h )
		{
			System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage( m_pImage );
			
			graphics.DrawImage( pSrc.Image, new System.Drawing.Rectangle(px, py, w, h), new System.Drawing.Rectangle(x, y, w, h), System.Drawing.GraphicsUnit.Pixel );
			graphics.Dispose();
		}
		// ロック用
		public void Lock()
		{
			m_pGraphics = System.Drawing.Graphics.FromImage( m_pImage );
		}
		/// <summary>
		/// Calling this before Lock throws, because m_pGraphics is still null at that point.
		/// </summary>
		public void LockCopy( KsImage pSrc, int px, int py, int x, int y, int w, int h )
		{
			m_pGraphics.DrawImage( pSrc.Image, new System.Drawing.Rectangle(px, py, w, h),
				new System.Drawing.Rectangle(x, y, w, h),
				System.Drawing.GraphicsUnit.Pixel );
		}
		public void LockCopy( System.Drawing.Image pImage, int px, int py, int x, int y, int w, int h )
		{
			m_pGraphics.DrawImage( pImage, new System.Drawing.Rectangle(px, py, w, h),
				new System.Drawing.Rectangle(x, y, w, h),
				System.Drawing.GraphicsUnit.Pixel );
		}
		public void Unlock()
		{
			m_pGraphics.Dispose();
		}

		public void Dispose()
		{
			if(m_pImage!=null){	m_pImage.Dispose();	}
		}

		public void Draw( Graphics g )
		{
			g.DrawImage( m_pImage, 0, 0, m_pImage.Width, m_pImage.Height );
		}
		public void Draw( Graphics g, int x, int y )
		{
			g.DrawImage( m_pImage, x, y, m_pImage.Width, m_pImage.Height );
		}
		public void Draw( Graphics g, float x, float y )
		{
			g.DrawImage( m_pImage, x, y, m_pImage.Width, m_pImage.Height );
		}
		public void Draw(Graphics g, Point pos)
		{
			g.DrawImage(m_pImage, pos.X, pos.Y, m_pImage.Width, m_pImage.Height);
		}
		public void Draw(Graphics g, PointF pos)
		{
			g.DrawImage(m_pImage, pos.X, pos.Y, m_pImage.Width, m_pImage.Height);
		}
		public void Draw( Graphics g, int x, int y, ksFlipType flipType )
		{
			// A null bitmap draws nothing.
			if(m_pImage==null){	return;	}
			// Flips are drawn with a negative size from the far edge. For a 100 by 50 image at
			// (10, 20), FlipX starts at y 70 with height -50, so it covers the same area mirrored
			// top to bottom; FlipY mirrors left to right.
			switch(flipType)
			{
				case ksFlipType.FlipNone:	g.DrawImage( m_pImage, x, y, m_pImage.Width,  m_pImage.Height );	break;
				case ksFlipType.FlipX:		g.DrawImage( m_pImage, x, y+m_pImage.Height,  m_pImage.Width, -m_pImage.Height );	break;
				case ksFlipType.FlipY:		g.DrawImage( m_pImage, x+m_pImage.Width, y,  -m_pImage.Width,  m_pImage.Height );	break;
				case ksFlipType.FlipXY:		g.DrawImage( m_pImage, x+m_pImage.Width, y+m_pImage.Height,  -m_pImage.Width, -m_pImage.Height );	break;
				default:					g.DrawImage( m_pImage, x, y, m_pImage.Width,  m_pImage.Height );	break;
			}
		}
		public void Draw( Graphics g, float x, float y, ksFlipType flipType )
		{
			// The cast truncates toward zero, so 3.7 becomes 3 and -1.5 becomes -1.
			Draw( g, (int)x, (int)y, flipType );
		}
		public void Draw( Graphics g, int x, int y, ksFlipType flipType, System.Drawing.Imaging.ImageAttributes attribute )
		{
			if(m_pImage==null){	return;	}
			// The flips match the overload above, but the full source rectangle is passed so that
			// attribute is applied.
			switch(flipType)
			{
				case ksFlipType.FlipNone:	g.DrawImage( m_pImage, new Rectangle(x, y            ,  m_pImage.Width,  m_pImage.Height), 0, 0, m_pImage.Width, m_pImage.Height, GraphicsUnit.Pixel, attribute );	break;
				case ksFlipType.FlipX:		g.DrawImage( m_pImage, new Rectangle(x, y+m_pImage.Height,  m_pImage.Width, -m_pImage.Height), 0, 0, m_pImage.Width, m_pImage.Height, GraphicsUnit.Pixel, attribute );	break;
				case ksFlipType.FlipY:		g.DrawImage( m_pImage, new Rectangle(x+m_pImage.Width,  y , -m_pImage.Width,  m_pImage.Height), 0, 0, m_pImage.Width, m_pImage.Height, GraphicsUnit.Pixel, attribute );	break;
				case ksFlipType.FlipXY:		g.DrawImage( m_pImage, new Rectangle(x+m_pImage.Width,  y+m_pImage.Height, -m_pImage.Width, -m_pImage.Height), 0, 0, m_pImage.Width, m_pImage.Height, GraphicsUnit.Pixel, attribute );	break;
				default:					g.DrawImage( m_pImage, x, y, m_pImage.Width,  m_pImage.Height );	break;
			}
		}
		public void Draw( Graphics g, float x, float y, ksFlipType flipType, System.Drawing.Imaging.ImageAttributes attribute )
		{
			Draw( g, (int)x, (int)y, flipType, attribute );
		}

		public void Flip( ksFlipType flipType )
		{
			// Unlike the flipped Draw calls, this changes the bitmap itself. Rotate180FlipX
			// mirrors top to bottom, which matches FlipX in Draw.
			switch( flipType )
			{
				case ksFlipType.FlipNone:			break;
				case ksFlipType.FlipX:				Image.RotateFlip( System.Drawing.RotateFlipType.Rotate180FlipX );	break;
				case ksFlipType.FlipY:				Image.RotateFlip( System.Drawing.RotateFlipType.RotateNoneFlipX );	break;
				case ksFlipType.FlipXY:				Image.RotateFlip( System.Drawing.RotateFlipType.RotateNoneFlipXY );	break;
			}
		}

		//  矩形部分だけを抜き取ってBitmapオブジェクトを生成する
		static public Bitmap CreateBitmap(System.Drawing.Image pImage, int x, int y, int w, int h )
		{
			// 新規生成する矩形分のBitmap
			Bitmap bmp = new Bitmap( w, h );

			// 描画先Graphicsオブジェクト(Graphics = Device Context)
			Graphics g = Graphics.FromImage( bmp );

			// クリア
			SolidBrush brush = new SolidBrush( Color.FromArgb(0, Color.White) );
			g.FillRectangle( brush, 0, 0, bmp.Width, bmp.Height );
			brush.Dispose();

			// 部分的な画像を描画する
			g.DrawImage( pImage, new Rectangle(0, 0, w, h), new Rectangle(x, y, w, h), System.Drawing.GraphicsUnit.Pixel );

			// Graphicsオブジェクトの破棄
			g.Dispose();

			// The result is always w by h whatever the size of pImage, and the caller must dispose
			// it.
			return bmp;
		}

		static public void Clear(System.Drawing.Image pTarget, System.Drawing.Color color)
		{
			// 描画先用Graphics
			Graphics pGraphics   = Graphics.FromImage( pTarget );

			// SourceCopy makes the color replace pixels, alpha included, instead of blending over
			// them; a color with alpha 0 would otherwise leave the image unchanged.
			System.Drawing.Drawing2D.CompositingMode mode = pGraphics.CompositingMode;
			pGraphics.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceCopy; 
			System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(color);
			pGraphics.FillRectangle( brush, 0, 0, pTarget.Width, pTarget.Height );
			brush.Dispose();
			pGraphics.CompositingMode = mode;

			pGraphics.Dispose();
		}

		static public void Copy(System.Drawing.Image pDst, System.Drawing.Image pSrc, int px, int py, int x, int y, int w, int h )
		{
			// 描画先用Graphics
			Graphics pGraphics   = Graphics.FromImage( pDst );
			pGraphics.DrawImage( pSrc, new Rectangle(px, py, w, h), new Rectangle(x, y, w, h), System.Drawing.GraphicsUnit.Pixel );
			pGraphics.Dispose();
		}
	}
}
