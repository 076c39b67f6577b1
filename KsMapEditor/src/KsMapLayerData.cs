/*
 * Holds one tile layer: its grid and map sizes, a 512 by 512 grid of per-tile attributes indexed
 * by position in the source image, a 512 by 512 grid of placed chips indexed by map cell, and the
 * bitmaps drawn from them. Setting SrcImage slices the source image into chip bitmaps and numbers
 * the tiles row by row. SetChip draws single cells straight into the offscreen image, while
 * CreateOffscreenImage redraws every cell. Draw rebuilds the offscreen image only when the redraw
 * flag is set, then paints it. GridSize must be set before SrcImage, and Offscreen must be
 * assigned before chips are set or drawn.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Design; 
using System.Drawing.Drawing2D; 
using System.Windows.Forms.Design; 

using System.Collections;

using KsAPI;
using KsAPI.KsGarphics;
using KsMEAPI;

namespace KsMapEditor
{
	//! Ks用のマップレイヤークラス
	[TypeConverter(typeof(PropertyDisplayConverter))]  
	public class KsMapLayerData : ILayerData, IDisposable
	{
		// アトリビュート表示用の情報
		// レイヤー名
		[PropertyDisplayName("レイヤー名")]
		[Description("マップレイヤー名")]
		[Category("マップレイヤー")]
		public string LayerName {
			get { 
				return m_layerName;
			}
			set {
				m_layerName = value; 
			}
		}
	
		// 画像データ
		[Category("マップレイヤー")]
		[PropertyDisplayName("画像データ")]
		[Description("画像データ")]
		[Editor(
		 typeof(System.Windows.Forms.Design.FolderNameEditor), 
		 typeof(System.Drawing.Design.UITypeEditor)
		)]
		public string ImageName {
			get { 
				return m_imageName;
			}
			set {
				m_imageName = value; 
			}
		}
		
		// タイプ
		[PropertyDisplayName("タイプ")]
		[Description("レイヤーのタイプ")]
		[Category("マップレイヤー")]
		public ksLayerType Type {
			get { 
				return m_type; 
			}
			set {
				m_type = value;
			}
		}
		
		// １セルのサイズ
		[PropertyDisplayName("グリッドサイズ")]
		[Description("グリッドサイズ")]
		[Category("マップレイヤー")]
		public Size GridSize {
			get { 
				return m_gridSize;
			}
			set {
				m_gridSize = value; 
			}
		}
		
		// マップサイズ
		[PropertyDisplayName("マップサイズ")]
		[Description("マップサイズ")]
		[Category("マップレイヤー")]
		public Size MapSize {
			get { 
				return m_mapSize; 
			}
			set {
				m_mapSize = value;
			}
		}
		[Browsable(false)]  
		public int Width
		{
			get { 
				// Pixel width of the whole layer is cells times cell width; the default 10 cells
				// of 32 pixels gives 320.
				return m_mapSize.Width * m_gridSize.Width;  
			}
		}
		[Browsable(false)]  
		public int Height
		{
			get { 
				return m_mapSize.Height * m_gridSize.Height;  
			}
		}
		
		//! @var レイヤーに使用するイメージデータ
		[Browsable(false)]  
		public KsImage SrcImage {
			get { 
				return m_pSrcImage;  
			}
			set {
				m_pSrcImage = value;
				// 画像が読めなかったレイヤーはチップ無し
				if ( m_pSrcImage == null ) {
					return; 
				}

				// Tiles are cut row by row with integer division, so a partial tile at the right
				// or bottom edge is dropped. A 256x128 image with a 32x32 grid gives 8 by 4 tiles,
				// and tile (3,2) gets chip 3 + 2*8 = 19.
				int iTileNumX = m_pSrcImage.Image.Width / GridSize.Width; 
				int iTileNumY = m_pSrcImage.Image.Height / GridSize.Height; 

				for( int y = 0; y < iTileNumY; y++ ) {
					for( int x = 0; x < iTileNumX; x++ ) {
						Bitmap pBitmap = m_pSrcImage.Image.Clone(new Rectangle(x*GridSize.Width, y*GridSize.Height, GridSize.Width, GridSize.Height),PixelFormat.Format32bppArgb);
						// Bitmaps are appended in the same row-major order, so a chip number is
						// also its index into m_pChipImages.
						m_pChipImages.Add( pBitmap ); 
						
						// The attribute grid is keyed by tile position in the source image, not by
						// map cell.
						m_attributes[x,y].Chip = (short)((x) + (y*(iTileNumX))); 
					}
				}
			}
		}
	
		//! @var 描画イメージ
		[Browsable(false)]  
		public KsImage Offscreen {
			get { 
				return m_pOffscreen; 
			}
			set {
				m_pOffscreen = value;
			}
		}

		//! @var 再描画フラグ
		[Browsable(false)]  
		public bool bDrawUpdate {
			get { 
				return m_bDrawUpdate; 
			}
			set {
				m_bDrawUpdate = value;
			}
		}
		
		//! @var 表示/非表示フラグ
		[Browsable(false)]  
		public bool View {
			get { 
				return m_bView; 
			}
			set {
				// Both editor windows are repainted at once if they exist, so a visibility change
				// shows without further calls.
				m_bView = value;
				if ( KsMainForm.GetInstance() != null ) {
					KsMainForm.GetInstance().RePaint( ); 
				}
				if ( KsMiniMapForm.GetInstance() != null ) {
					KsMiniMapForm.GetInstance().RePaint( ); 
				}
			}
		}
		
		//! マップチップ数の最大(X)
		public static readonly int MapChipNumXMax = 512; 
		//! マップチップ数の最大(Y)
		public static readonly int MapChipNumYMax = 512; 

		//! レイヤー名	
		protected string m_layerName = String.Empty; 
		//! イメージ名
		protected string m_imageName = String.Empty; 
		//! グリッドサイズ
		protected Size m_gridSize = new Size(32,32); 
		//! マップサイズ
		protected Size m_mapSize = new Size(10,10); 
		//! アトリビュート情報
		protected KsMapAttributeData[,] m_attributes = new KsMapAttributeData[MapChipNumXMax,MapChipNumYMax];
		//! チップ情報
		protected KsMapChipData[,] m_chips = new KsMapChipData[MapChipNumXMax,MapChipNumYMax];
		//! レイヤータイプ
		protected ksLayerType m_type;
		//! イメージデータclass(KsImage)
		protected KsImage m_pSrcImage; 
		//! オフスクリーンイメージ
		protected KsImage m_pOffscreen; 
		//! チップイメージ
		protected ArrayList m_pChipImages = new ArrayList(); 
		//! 再描画フラグ
		protected bool m_bDrawUpdate = true; 
		//! 表示フラグ
		protected bool m_bView = true; 

		//! @fn public KsMapLayerData()
		//! コンストラクタ
		public KsMapLayerData(){
			// 初期化
			for( int y = 0; y < MapChipNumYMax; y++ ) {
				// Fills every entry of both fixed-size grids up front, 512 x 512 = 262,144 objects
				// each, so any cell in range can be indexed without a null check.
				for( int x = 0; x < MapChipNumXMax; x++ ) {
					m_attributes[x,y] = new KsMapAttributeData(); 
					m_chips[x,y] = new KsMapChipData(); 
				}
			}
		}

		//! @fn public KsMapLayerData Clone( )
		//! クローン
		public KsMapLayerData Clone( )
		{
			KsMapLayerData pNew = new KsMapLayerData( ); 
			
			pNew.LayerName = (string)LayerName.Clone(); 
			pNew.ImageName = (string)ImageName.Clone(); 
			pNew.Type= Type; 
			pNew.GridSize= new Size(GridSize.Width,GridSize.Height); 
			pNew.MapSize= new Size(MapSize.Width,MapSize.Height); 
			// The source image is shared by reference, which is why Dispose leaves it alone.
			// Assigning m_pSrcImage directly skips the slicing in the SrcImage setter, so the
			// clone starts with no chip images and no offscreen image.
			pNew.m_pSrcImage = m_pSrcImage; 

			for( int y = 0; y < MapChipNumYMax; y++ ) {
				for( int x = 0; x < MapChipNumXMax; x++ ) {
					pNew.m_attributes[x,y] = m_attributes[x,y].Clone(); 
					pNew.m_chips[x,y] = m_chips[x,y].Clone(); 
				}
			}

			return pNew; 
		}
		
		//! @fn public bool CopyAttribute( KsMapLayerData pLayer )
		//! アトリビュートコピー
		public bool CopyAttribute( KsMapLayerData pLayer )
		{
			// Copies Chip, Type and Attribute into this layer's existing attribute objects over
			// the whole 512 x 512 grid, regardless of MapSize. The result is always true.
			for( int y = 0; y < MapChipNumYMax; y++ ) {
				for( int x = 0; x < MapChipNumXMax; x++ ) {
					 m_attributes[x,y].Chip = pLayer.m_attributes[x,y].Chip; 
					 m_attributes[x,y].Type = pLayer.m_attributes[x,y].Type; 
					 m_attributes[x,y].Attribute = pLayer.m_attributes[x,y].Attribute; 
				}
			}
			return true; 
		}
		
		//! @fn public KsMapAttributeData GetAttribute( int _iX, int _iY )
		//! アトリビュート情報を返す
		public KsMapAttributeData GetAttribute( int _iX, int _iY ) 
		{
			// There is no bounds check, so indices outside 0..511 throw IndexOutOfRangeException.
			return m_attributes[_iX,_iY];
		}
		
		//! @fn public KsMapAttributeData GetAttribute( short _chip )
		//! アトリビュート情報を返す
		public KsMapAttributeData GetAttribute( short _chip ) 
		{
			// チップ番号は画像の横のチップ数で並ぶ
			int iTileNumX = m_pSrcImage.Image.Width / GridSize.Width; 
			// Reverses the numbering used in the SrcImage setter: with 8 tiles per row, chip 19
			// gives (19 % 8, 19 / 8) = (3, 2). A source image must be loaded.
			int iX = _chip % iTileNumX; 
			int iY = _chip / iTileNumX; 
			return m_attributes[iX,iY];
		}
		
		//! @fn　public KsMapChipData GetChip( int _mapX, int _mapY )
		//! チップ情報を返す
		public KsMapChipData GetChip( int _mapX, int _mapY ) 
		{
			return m_chips[_mapX,_mapY];
		}
		
		//! @fn　public void SetChip( int _mapX, int _mapY, KsMapChipData _pChip )
		//! チップ情報を設定する
		public void SetChip( int _mapX, int _mapY, KsMapChipData _pChip ) 
		{
			// Stores the given object itself in the cell, and nothing is drawn here.
			m_chips[_mapX,_mapY] = _pChip; 
		}

		//! @fn　public void SetChip( int _chipIndex, KsMapChipData _pChip )
		//! チップ情報を設定する
		public void SetChip( int _chipIndex, KsMapChipData _pChip ) 
		{
			// This index follows the map layout, not the source image: with a MapSize width of 10,
			// index 23 gives cell (3, 2). The chip object is replaced and nothing is drawn.
			int _mapX = _chipIndex % MapSize.Width; 
			int _mapY = _chipIndex / MapSize.Width; 
			m_chips[_mapX,_mapY] = _pChip; 
		}

		//! @fn public void SetChip( int _mapX, int _mapY, short _chip )
		//! チップ情報の設定

		//! 注意：オフスクリーンイメージにも描画する
		
		public void SetChip( int _mapX, int _mapY, short _chip )
		{
			// 通常ないけど、描画イメージがない場合
			if ( m_pSrcImage == null ) {
				return; 
			}
		
			// 範囲外処理なし
			if ( _mapX >= m_mapSize.Width || _mapY >= m_mapSize.Height ) {
				return; 
			}

			int iTextureNumX = m_pSrcImage.Image.Width / GridSize.Width;  
			int iChipU = _chip % iTextureNumX; 
			int iChipV = _chip / iTextureNumX; 
		
			// The chip number is stored before drawing, so a later CreateOffscreenImage draws this
			// cell the same way.
			m_chips[_mapX,_mapY].Chip = _chip; 

			m_pOffscreen.Lock(); // ロック
			m_pOffscreen.Graphics.SmoothingMode = SmoothingMode.HighSpeed; 
			m_pOffscreen.Graphics.PixelOffsetMode = PixelOffsetMode.HighSpeed;  	
			m_pOffscreen.Graphics.InterpolationMode = InterpolationMode.NearestNeighbor; 
			m_pOffscreen.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixel; 

			// A chip number with no bitmap, such as a negative one, clears the cell with the clear
			// brush instead. SourceCopy in both branches replaces the cell's pixels rather than
			// blending over them.
			if ( 0<= _chip && _chip < m_pChipImages.Count ) {
				
				// 指定された位置にテクスチャの内容からチップデータをコピー
				m_pOffscreen.Graphics.CompositingMode = CompositingMode.SourceCopy; 
				m_pOffscreen.LockCopy( 
					(Bitmap) m_pChipImages[_chip],
					_mapX*GridSize.Width,
					_mapY*GridSize.Height, 
					0, 
					0, 
					GridSize.Width,
					GridSize.Height );
			}
			else {
				// 指定された位置は不正なのでクリアカラーで塗りつぶす
				m_pOffscreen.Graphics.CompositingMode = CompositingMode.SourceCopy; 
				m_pOffscreen.Graphics.FillRectangle( 
					KsSettings.Instance.MainWindowSetting.ClearBrush,
					(_mapX*GridSize.Width),
					(_mapY*GridSize.Height),
					GridSize.Width,
					GridSize.Height ); 
			}

			// Unlock must follow every Lock. The cell is already on the offscreen image, so the
			// redraw flag is left as it is.
			m_pOffscreen.Unlock( ); 	
		}

		//! @fn public void SetChip( int _mapX, int _mapY, short _chip, short _type, short _attribute )
		//! チップ情報の設定(タイプ・アトリビュート)

		//! 注意：オフスクリーンイメージにも描画する
		
		public void SetChip( int _mapX, int _mapY, short _chip, short _type, short _attribute )
		{
			// Type and Attribute are set even when the call above returns early because no source
			// image is loaded or the cell lies outside MapSize.
			SetChip( _mapX, _mapY, _chip ); 
			m_chips[_mapX,_mapY].Type = _type; 
			m_chips[_mapX,_mapY].Attribute = _attribute; 
		}
		
		//! @fn　public void CreateOffscreenImage()
		//! オフスクリーンイメージの作成

		//! チップ情報からオフスクリーンイメージを作り直す
		public void CreateOffscreenImage()
		{
			// レイヤー情報の再作成
			m_pOffscreen.Lock(); // ロック
			m_pOffscreen.Graphics.SmoothingMode = SmoothingMode.HighSpeed ;
			m_pOffscreen.Graphics.PixelOffsetMode = PixelOffsetMode.HighSpeed ;
			m_pOffscreen.Graphics.InterpolationMode = InterpolationMode.NearestNeighbor ;
			m_pOffscreen.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixel; 
			
			// Only cells inside MapSize are drawn. Chips with no bitmap are skipped rather than
			// cleared, so the pixels the offscreen image already held there remain.
			for( int y = 0; y < m_mapSize.Height; y++ ) {
				for( int x = 0; x < m_mapSize.Width; x++ ) {
					short chip = m_chips[x,y].Chip; 
					if ( 0<= chip && chip < m_pChipImages.Count ) {				
						m_pOffscreen.LockCopy( 
							(Bitmap)m_pChipImages[chip],
							x*GridSize.Width,
							y*GridSize.Height, 
							0, 
							0, 
							GridSize.Width,
							GridSize.Height );
					}
				}
			}
			m_pOffscreen.Unlock( ); 	
			// Clearing the flag lets Draw reuse the offscreen image until something sets
			// bDrawUpdate again.
			m_bDrawUpdate = false; 
		}
		
		//! @fn public void Draw( Graphics _pGraphics )
		//! 描画処理
		public void Draw( Graphics _pGraphics )
		{
			// レイヤーデータの設定がない場合は描画更新は無し
			if ( m_pSrcImage == null ) {
				return; 
			}
			
			// 非表示の場合は描画しない
			if ( View == false ) {
				return; 
			}
		
			// The flag starts true, so the first visible draw builds the offscreen image from the
			// chip grid.
			if ( m_bDrawUpdate ) {
			 	CreateOffscreenImage( ); 
			}

			// オフスクリーンイメージを描画する
			m_pOffscreen.Draw( _pGraphics );
		}
		
		//! チップイメージとオフスクリーンイメージの解放(元画像はクローンと共有するので解放しない)
		public void Dispose()
		{
			foreach( Bitmap pBitmap in m_pChipImages ) {
				pBitmap.Dispose(); 
			}
			// Clearing the list means a second Dispose finds no bitmaps to dispose again.
			m_pChipImages.Clear(); 
			if ( m_pOffscreen != null ) {
				m_pOffscreen.Dispose(); 
			}
		}
	}
}
