/*
 * Loads a tiled stage map from an XML text asset in Resources and keeps each layer as a grid of
 * integer tile values. Loader must be called before any getter. It walks every layer element under
 * map, sizes a Layer2D from the layer's width and height attributes, and fills it from the
 * comma-separated text of the layer's first child. The getters then read back a tile, a whole
 * layer, or a layer's size by its index.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Xml;

[System.Serializable]
public class TMELoader : MonoBehaviour {
	public class Layer2D {
		public int width;
		public int height;
		private int[,] _vals;
		private Layer2D() { }
		public Layer2D(int width,int height) {
			Create(width,height);
		}
		public void Create(int width,int height) {
			this.width = width;
			this.height = height;
			// The grid is stored height first, so the indexer takes row y before column x.
			_vals = new int[height,width];
		}
		public int this[int y,int x] {
			get { return _vals[y,x]; }
			set { _vals[y,x] = value; }
		}
	}
	[SerializeField] private List<Layer2D> layers;
	public TMELoader() {}
	public void Loader(string levelName) {
		// Each call drops the layers of any earlier load. Layer indices follow the order of the
		// layer elements in the file.
		layers = new List<Layer2D>();
		// TextAssetとしてXMLファイルを読み込み
		var ta = Resources.Load(levelName) as TextAsset;
		var doc = new XmlDocument();
		// 文字列データからXMLファイルを読み込み
		doc.LoadXml(ta.text);
		foreach(XmlNode mapNode in doc.GetElementsByTagName("map")) {
			foreach(XmlNode layerNode in mapNode.ChildNodes) {
				// layerノードであれば
				if(layerNode.Name == "layer") {
					XmlAttributeCollection atts = layerNode.Attributes;
					Layer2D layer = new Layer2D(
						int.Parse( atts.GetNamedItem("width").Value),
						int.Parse( atts.GetNamedItem("height").Value));
					XmlNode dataNode = layerNode.FirstChild;
					XmlNode textNode = dataNode.FirstChild;
					string value = textNode.Value;
					int y = 0;
					// Lines become rows and comma-separated cells become columns. Empty entries
					// are dropped, so a trailing comma adds no cell. For example, "1,2,\n3,4,"
					// gives [0,0]=1, [0,1]=2, [1,0]=3 and [1,1]=4.
					foreach(string line in value.Split(new string[] {"\n"},System.StringSplitOptions.RemoveEmptyEntries)) {
						int x = 0;
						foreach(string str in line.Split(new char[] {','},System.StringSplitOptions.RemoveEmptyEntries)) {
							layer[y,x] = int.Parse(str);
							x++;
						}
						y++;
					}
					layers.Add(layer);
				}
			}
		}
	}
	public int GetMapTip(int layerIndex,int x,int y) {
		// The arguments come x first, but the grid is read y first.
		return layers[layerIndex] [y,x];
	}
	public Layer2D GetMapList(int layerIndex) {
		return layers[layerIndex];
	}
	public int GetWidth(int layerIndex) {
		return layers[layerIndex].width;
	}
	public int GetHeight(int layerIndex) {
		return layers[layerIndex].height;
	}
}
