/*
 * An undoable command that fills a rectangle of cells on the active layer with chips from the
 * manager's copy buffer, or with blank chips when erasing. SetCmd records the new chips and clones
 * of the cells they replace, so Redo writes the first list and Undo writes the second over the
 * same rectangle.
 */
using System;
using KsAPI;
using KsAPI.KsGarphics;
using System.Collections;

namespace KsMapEditor
{
    public class KsSetChipCmd : KsUndoRedoCommand
    {
        protected int m_px;
        protected int m_py;
        protected int m_numChipX;
        protected int m_numChipY;
        protected KsMapLayerData m_pMapLayerData;
        protected ArrayList m_pChips = new ArrayList();
        protected ArrayList m_pBackupChips = new ArrayList();
        /// <summary>
        /// SetCmd reads this flag, so it must be set before SetCmd runs. That is why the erasing
        /// constructor assigns it first.
        /// </summary>
        protected bool m_bErase = false;
        
        public KsSetChipCmd()
        {

        }

        public KsSetChipCmd(int px, int py,int nx, int ny)
        {
            SetCmd(px, py, nx, ny);
        }

        public KsSetChipCmd(int px, int py, int nx, int ny, bool bErase)
        {
            m_bErase = bErase;
            SetCmd(px, py, nx, ny);
        }

        public void SetCmd(int px, int py, int nx, int ny)
        {
            // With no manager or no active layer, the sizes stay 0, so Undo and Redo loop zero
            // times.
            KsMapDataManager pMapDataManager = KsMapDataManager.GetInstance();
            if (pMapDataManager == null) {
                return;
            }
            if (pMapDataManager.ActiveLayer == null)
            {
                return;
            }

            m_px = px;
            m_py = py;
            m_numChipX = nx;
            m_numChipY = ny;

            m_pMapLayerData = pMapDataManager.ActiveLayer;

            // Buffer sizes below 1 are raised to 1, and the buffer is tiled with modulo. Example:
            // a 2x1 buffer filled across 5 columns uses buffer columns 0, 1, 0, 1, 0.
            int nCopyChipNumX = Math.Max(pMapDataManager.CopyChipNumX, 1);
            int nCopyChipNumY = Math.Max(pMapDataManager.CopyChipNumY, 1);

            for (int y = 0; y < ny; y++)
            {
                for (int x = 0; x < nx; x++)
                {
                    // 消しゴムはチップ無し(-1)を置く
                    KsMapChipData pMapChipData = m_bErase ? new KsMapChipData() : pMapDataManager.GetCopyChip(
                        x % nCopyChipNumX, y % nCopyChipNumY).Clone();

                    // Both lists are filled in the same row-major order, at index x + y * nx,
                    // which Undo and Redo rely on.
                    m_pChips.Add(pMapChipData);
                    pMapChipData = m_pMapLayerData.GetChip(px + x, py + y).Clone();
                    m_pBackupChips.Add(pMapChipData);
                }
            }
        }

        public override void Undo()
        {
            KsMapChipData pMapChipData;
            for (int y = 0; y < m_numChipY; y++) {
                for (int x = 0; x < m_numChipX; x++) {
                    pMapChipData = (KsMapChipData)m_pBackupChips[x + y * m_numChipX];
                    // Undo and Redo write back only chip, type and attribute for each cell.
                    m_pMapLayerData.SetChip(m_px + x, m_py + y, pMapChipData.Chip, pMapChipData.Type, pMapChipData.Attribute);
                }
            }
        }

        public override void Redo()
        {
            KsMapChipData pMapChipData;
            for (int y = 0; y < m_numChipY; y++)
            {
                for (int x = 0; x < m_numChipX; x++)
                {
                    pMapChipData = (KsMapChipData)m_pChips[x + y * m_numChipX];
                    m_pMapLayerData.SetChip(m_px + x, m_py + y, pMapChipData.Chip, pMapChipData.Type, pMapChipData.Attribute);
                }
            }
        }
    }
}
