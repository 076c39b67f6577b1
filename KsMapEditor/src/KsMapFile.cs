/*
 * Writes the map held by the KsMapDataManager singleton to an indented UTF-8 XML file and reads
 * such a file back into a new KsMapData that replaces the manager's map. The writer emits a
 * MapFile root with a timestamp and map name. It then writes one Layer element per layer with its
 * name, image, grid size and map size, and one Chip element for each cell whose chip id is zero or
 * more, leaving out fields that are zero or empty. The reader walks the elements in document
 * order, creating layer and chip objects as their elements open and storing them as they close.
 * Failures during reading or writing are shown in a message box and returned as false.
 */
using System;
using System.Text;
using KsAPI.KsGarphics;
using System.IO;
using System.Xml;
using System.IO.Compression;

namespace KsMapEditor
{
    public class KsMapFile
    {
        #region static func

        /// <summary>
        /// Only the XML format is used, so Save and Load just forward to the XML methods.
        /// </summary>
        public static bool Save(string fullPath)
        {
            return SaveXml(fullPath);
        }

        public static bool Load(string fullPath)
        {
            return LoadXml(fullPath);
        }

        public static bool SaveXml(string fullPath)
        {
            // Without a manager instance there is nothing to save, so false is returned before any
            // file is opened.
            if (KsMapDataManager.GetInstance() == null)
            {
                return false;
            }
            
            XmlTextWriter pXmlTextWriter = null;
            bool result = true;
            KsMapData pMapData = KsMapDataManager.GetInstance().MapData;
            try
            {
                // Opening the writer creates the file at fullPath, replacing any existing file.
                pXmlTextWriter = new XmlTextWriter(fullPath, Encoding.UTF8);
                pXmlTextWriter.Formatting = Formatting.Indented;
                pXmlTextWriter.Indentation = 4;

                // Passing true writes the XML declaration with standalone="yes".
                pXmlTextWriter.WriteStartDocument(true);

                pXmlTextWriter.WriteStartElement("MapFile");
                // The timestamp uses the current culture's short date and time formats. LoadXml
                // has no branch for this element and skips it.
                pXmlTextWriter.WriteElementString("LastUpdate", DateTime.Today.ToShortDateString() +
                    " " + DateTime.Now.ToShortTimeString());
                // An empty map name is written as "none", and LoadXml reads that back as the
                // literal name.
                if (pMapData.MapName.Length > 0)
                {
                    pXmlTextWriter.WriteElementString("MapName", pMapData.MapName);
                }
                else
                {
                    pXmlTextWriter.WriteElementString("MapName", "none");
                }

                foreach (KsMapLayerData pMapLayerData in pMapData.Layers)
                {
                    pXmlTextWriter.WriteStartElement("Layer");
                    pXmlTextWriter.WriteElementString("LayerName", pMapLayerData.LayerName);
                    pXmlTextWriter.WriteElementString("ImageName", pMapLayerData.ImageName);
                    // Grid cell size and map size in cells. LoadXml keeps these in locals and
                    // applies them only when the Layer element closes.
                    pXmlTextWriter.WriteElementString("GridWidth", pMapLayerData.GridSize.Width.ToString());
                    pXmlTextWriter.WriteElementString("GridHeight", pMapLayerData.GridSize.Height.ToString());
                    pXmlTextWriter.WriteElementString("ChipNumX", pMapLayerData.MapSize.Width.ToString());
                    pXmlTextWriter.WriteElementString("ChipNumY", pMapLayerData.MapSize.Height.ToString());

                    // Cells are visited row by row, and cells with a negative chip id are skipped,
                    // so only placed chips take up space in the file.
                    for (int y = 0; y < pMapLayerData.MapSize.Height; y++)
                    {
                        for (int x = 0; x < pMapLayerData.MapSize.Width; x++)
                        {
                            if (pMapLayerData.GetChip(x, y).Chip >= 0)
                            {
                                pXmlTextWriter.WriteStartElement("Chip");
                                // Each Chip carries its own cell position, so skipped cells need
                                // no placeholder.
                                pXmlTextWriter.WriteElementString("MX", x.ToString());
                                pXmlTextWriter.WriteElementString("MY", y.ToString());

                                pXmlTextWriter.WriteElementString("ID",
                                    pMapLayerData.GetChip(x, y).Chip.ToString());
                                // Optional fields that are zero, and empty UserData, are left out.
                                // On load they keep whatever a new KsMapChipData holds.
                                if (pMapLayerData.GetChip(x, y).Type != 0)
                                {
                                    pXmlTextWriter.WriteElementString("Type",
                                        pMapLayerData.GetChip(x, y).Type.ToString());
                                }
                                if (pMapLayerData.GetChip(x, y).Attribute != 0)
                                {
                                    pXmlTextWriter.WriteElementString("Attribute",
                                        pMapLayerData.GetChip(x, y).Attribute.ToString());
                                }
                                if (pMapLayerData.GetChip(x, y).Command != 0)
                                {
                                    pXmlTextWriter.WriteElementString("Command",
                                        pMapLayerData.GetChip(x, y).Command.ToString());
                                }
                                if (pMapLayerData.GetChip(x, y).Value1 != 0)
                                {
                                    pXmlTextWriter.WriteElementString("Value1",
                                        pMapLayerData.GetChip(x, y).Value1.ToString());
                                }
                                if (pMapLayerData.GetChip(x, y).Value2 != 0)
                                {
                                    pXmlTextWriter.WriteElementString("Value2",
                                        pMapLayerData.GetChip(x, y).Value2.ToString());
                                }
                                if (pMapLayerData.GetChip(x, y).UserData.Length > 0)
                                {
                                    pXmlTextWriter.WriteElementString("UserData",
                                        pMapLayerData.GetChip(x, y).UserData);
                                }
                                pXmlTextWriter.WriteEndElement();
                            }
                        }
                    }
                    pXmlTextWriter.WriteEndElement();
                }
                pXmlTextWriter.WriteEndElement();
                pXmlTextWriter.WriteEndDocument();
                // FileName is updated only after the whole document has been written without an
                // exception.
                pMapData.FileName = fullPath;
            }
            catch (Exception ex)
            {
                result = false;
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
            finally
            {
                if (pXmlTextWriter != null)
                {
                    // Close flushes and releases the file whether or not writing succeeded.
                    pXmlTextWriter.Close();
                }
            }

            return result;
        }

        /// <summary>
        /// Reads the file as a flat stream of elements. The locals act as the current map, layer
        /// and chip, plus the pending sizes and cell position, and each element name decides which
        /// one receives its text. Input must follow SaveXml's order: MapFile before everything,
        /// each Layer before its fields and chips, and each Chip before its own fields. A field out
        /// of that order goes to whichever object was created last, or throws if none exists yet,
        /// and the catch turns that into false.
        /// </summary>
        public static bool LoadXml(string fullPath)
        {
            XmlTextReader pXmlTextReader = null;
            KsMapData pMapData = null;
            KsMapLayerData pMapLayerData = null;
            KsMapChipData pMapChipData = null;

            int gridH = 0;
            int gridW = 0;
            int numChipX = 0;
            int numChipY = 0;
            int numChip = 0;
            int mx = 0;
            int my = 0;

            Boolean result = true;

            try
            {
                pXmlTextReader = new XmlTextReader(fullPath);
                // With no resolver, external references in the document are not fetched.
                pXmlTextReader.XmlResolver = null;

                while (pXmlTextReader.Read())
                {
                    // Attributes are moved past without being read. The format written by SaveXml
                    // has none.
                    while (pXmlTextReader.MoveToNextAttribute() == true)
                    {
                    }

                    switch (pXmlTextReader.NodeType)
                    {
                        case XmlNodeType.Element:

                            // MapFile starts a new map, and nothing reaches the manager until its
                            // end tag.
                            if (pXmlTextReader.LocalName.Equals("MapFile"))
                            {
                                pMapData = new KsMapData();
                            }
                            else if (pXmlTextReader.LocalName.Equals("MapName"))
                            {
                                pMapData.MapName = pXmlTextReader.ReadString();
                            }
                            else if (pXmlTextReader.LocalName.Equals("Layer"))
                            {
                                // A Layer start resets the chip counter and begins a new layer.
                                // The grid and size locals are not reset, so a layer without those
                                // fields keeps the previous layer's values.
                                numChip = 0;
                                pMapLayerData = new KsMapLayerData();
                            }
                            
                            if (pXmlTextReader.LocalName.Equals("LayerName"))
                            {
                                pMapLayerData.LayerName = pXmlTextReader.ReadString();
                            }
                            else if (pXmlTextReader.LocalName.Equals("ImageName"))
                            {
                                pMapLayerData.ImageName = pXmlTextReader.ReadString();
                            }
                            else if (pXmlTextReader.LocalName.Equals("GridWidth"))
                            {
                                // Numbers are parsed with Convert, so malformed or out-of-range
                                // text throws and the load returns false. Chip fields are read as
                                // 16-bit values.
                                gridW = Convert.ToInt32(pXmlTextReader.ReadString());
                            }
                            else if (pXmlTextReader.LocalName.Equals("GridHeight"))
                            {
                                gridH = Convert.ToInt32(pXmlTextReader.ReadString());
                            }
                            else if (pXmlTextReader.LocalName.Equals("ChipNumX"))
                            {
                                numChipX = Convert.ToInt32(pXmlTextReader.ReadString());
                            }
                            else if (pXmlTextReader.LocalName.Equals("ChipNumY"))
                            {
                                numChipY = Convert.ToInt32(pXmlTextReader.ReadString());
                            }
                            else if (pXmlTextReader.LocalName.Equals("Chip"))
                            {
                                // Each Chip element gets a fresh object, which its child fields
                                // fill in before SetChip stores it at the end tag.
                                pMapChipData = new KsMapChipData();
                            }
                            else if (pXmlTextReader.LocalName.Equals("MX"))
                            {
                                mx = Convert.ToInt32(pXmlTextReader.ReadString());   
                            }
                            else if (pXmlTextReader.LocalName.Equals("MY"))
                            {
                                my = Convert.ToInt32(pXmlTextReader.ReadString());   
                            }
                            else if (pXmlTextReader.LocalName.Equals("ID"))
                            {
                                pMapChipData.Chip = Convert.ToInt16(pXmlTextReader.ReadString());   
                            }
                            else if (pXmlTextReader.LocalName.Equals("Type"))
                            {
                                pMapChipData.Type = Convert.ToInt16(pXmlTextReader.ReadString());   
                            }
                            else if (pXmlTextReader.LocalName.Equals("Attribute"))
                            {
                                pMapChipData.Attribute = Convert.ToInt16(pXmlTextReader.ReadString());   
                            }
                            else if (pXmlTextReader.LocalName.Equals("Command"))
                            {
                                pMapChipData.Command = Convert.ToInt16(pXmlTextReader.ReadString());   
                            }
                            else if (pXmlTextReader.LocalName.Equals("Value1"))
                            {
                                pMapChipData.Value1 = Convert.ToInt16(pXmlTextReader.ReadString());   
                            }
                            else if (pXmlTextReader.LocalName.Equals("Value2"))
                            {
                                pMapChipData.Value2 = Convert.ToInt16(pXmlTextReader.ReadString());   
                            }
                            else if (pXmlTextReader.LocalName.Equals("UserData"))
                            {
                                pMapChipData.UserData = pXmlTextReader.ReadString();
                            }
                            break;
                        case XmlNodeType.EndElement:
                            if (pXmlTextReader.LocalName.Equals("MapFile"))
                            {
                                // The manager's map is replaced only at the closing MapFile tag,
                                // so a load that fails earlier leaves the current map in place.
                                pMapData.FileName = fullPath;
                                KsMapDataManager.GetInstance().MapData = pMapData;
                            }
                            else if (pXmlTextReader.LocalName.Equals("Layer"))
                            {
                                // The sizes read inside this layer are applied here, after all its
                                // chips have already gone through SetChip.
                                pMapLayerData.GridSize = new System.Drawing.Size(gridW, gridH);
                                pMapLayerData.MapSize = new System.Drawing.Size(numChipX, numChipY);

                                KsImage pSrcImage = null;
                                KsImage pOffscreen = null;
                                // The offscreen buffer covers the whole map in pixels. Example: a
                                // 16x16 grid with 20x15 chips gives a 320x240 buffer.
                                int w = gridW * numChipX;
                                int h = gridH * numChipY;
                                // The image and offscreen buffer are created only when ImageName
                                // is non-empty and names an existing file, with relative paths
                                // resolved against the current directory. Otherwise the layer gets
                                // null for both and loading continues.
                                if (pMapLayerData.ImageName.Length > 0 && 
                                    File.Exists(pMapLayerData.ImageName))
                                {
                                    pSrcImage = KsImage.KsLoadImage(pMapLayerData.ImageName);
                                    pOffscreen = new KsImage(w, h);
                                    pOffscreen.Clear(System.Drawing.Color.FromArgb(0, 70, 130, 180));
                                }
                                pMapLayerData.SrcImage = pSrcImage;
                                pMapLayerData.Offscreen = pOffscreen;

                                // Layers are appended in file order, the same order SaveXml wrote
                                // them.
                                pMapData.Layers.Add(pMapLayerData);
                            }
                            else if (pXmlTextReader.LocalName.Equals("Chip"))
                            {
                                // The chip goes to the MX and MY read most recently. A Chip
                                // without them reuses the previous chip's coordinates.
                                pMapLayerData.SetChip(mx, my, pMapChipData);
                                numChip++;
                            }
                            break;
                        case XmlNodeType.Attribute:
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                result = false;
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
            finally
            {
                if (pXmlTextReader != null)
                {
                    // Closing releases the file whether or not parsing succeeded.
                    pXmlTextReader.Close();
                }
            }

            return result;
        }
        #endregion
    }
}
