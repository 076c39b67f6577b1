using System;

namespace KsMapEditor
{
    //! @class KsMapChipData
    //! マップに配置したチップ情報クラス
    public class KsMapChipData
    {
        //! チップ番号(-1はチップ無し)
        public short Chip = -1;
        //! タイプ
        public short Type = 0;
        //! 属性
        public short Attribute = 0;
        //! コマンド
        public short Command = 0;
        //! 値1
        public short Value1 = 0;
        //! 値2
        public short Value2 = 0;
        //! ユーザーデータ
        public string UserData = String.Empty;

        //! @fn public KsMapChipData Clone()
        //! クローン
        public KsMapChipData Clone()
        {
            return (KsMapChipData)MemberwiseClone();
        }
    }
}
