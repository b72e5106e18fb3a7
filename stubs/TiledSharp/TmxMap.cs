// Replacement for TiledSharp's TmxMap: parses a Tiled .tmx map whose layers are CSV-encoded.
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace TiledSharp
{
    public class TmxMap
    {
        public int Width { get; }
        public int Height { get; }
        public List<TmxLayer> Layers { get; }

        public TmxMap(string path)
        {
            XElement map = XDocument.Load(path).Root;
            Width = (int)map.Attribute("width");
            Height = (int)map.Attribute("height");
            Layers = map.Elements("layer").Select(layer => new TmxLayer((string)layer.Attribute("name"),
                ((string)layer.Element("data")).Split(',').Select(gid => new TmxLayerTile(uint.Parse(gid.Trim())))
                    .ToList())).ToList();
        }
    }

    public class TmxLayer
    {
        public string Name { get; }
        public List<TmxLayerTile> Tiles { get; }

        internal TmxLayer(string name, List<TmxLayerTile> tiles)
        {
            Name = name;
            Tiles = tiles;
        }
    }

    /// <summary>
    /// TiledSharp's tile also gives X, Y and flip flags; this one gives only Gid.
    /// </summary>
    public class TmxLayerTile
    {
        public int Gid { get; }

        // Tiled keeps its flip flags in the top three bits of a gid.
        internal TmxLayerTile(uint gid) => Gid = (int)(gid & 0x1FFFFFFF);
    }
}
