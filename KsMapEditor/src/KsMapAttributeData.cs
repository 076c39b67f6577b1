namespace KsMapEditor
{
    //! @class KsMapAttributeData
    //! 画像のチップごとの属性情報クラス
    public class KsMapAttributeData
    {
        //! チップ番号
        public short Chip = 0;
        //! タイプ
        public short Type = 0;
        //! 属性
        public short Attribute = 0;

        //! @fn public KsMapAttributeData Clone()
        //! クローン
        public KsMapAttributeData Clone()
        {
            return (KsMapAttributeData)MemberwiseClone();
        }
    }
}
