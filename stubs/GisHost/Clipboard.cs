// Stand-in for the GIS host's clipboard library: an in-process clipboard with
// named formats and handles; the element stream holds deep copies. The host itself can't be had.
using System;
using System.Collections.Generic;
using System.Linq;

namespace GeoStarCore
{
    public interface IGeoElements { int Count { get; } void Add(IElement element); void Item(int index, out IElement element); }
    public interface GeoElements : IGeoElements { }
    public interface IGeoClipBoardOp
    {
        int RegisterCustomFormat(string name);
        void OpenClipboard();
        void CloseClipboard();
        void EmptyClipboard();
        Array GetAllClipboardFormatID();
        int GetClipboardDataByID(int id);
        void SetClipboadDataByID(int id, int hGlobal);
        int ConvertElementCollectionToPicture(GeoElements elements, IDisplayTransformation transformation, short kind);
        int ConvertElementCollectionToStream(GeoElements elements);
        IGeoElements ConvertStreamToElementCollection(int hGlobal);
    }

    public class GeoElementsClass : GeoElements
    {
        public List<IElement> Elements = new List<IElement>();
        public int Count { get { return Elements.Count; } }
        public void Add(IElement element) { Elements.Add(element); }
        public void Item(int index, out IElement element) { element = Elements[index]; }
    }

    public class GeoClipBoardOpClass : IGeoClipBoardOp
    {
        static readonly Dictionary<string, int> s_formats = new Dictionary<string, int>();
        static readonly Dictionary<int, int> s_content = new Dictionary<int, int>();
        static readonly Dictionary<int, List<IElement>> s_handles = new Dictionary<int, List<IElement>>();

        /// <summary>The same name always gives the same id; custom ids start at 0xC000.</summary>
        public int RegisterCustomFormat(string name)
        {
            int id;
            if (!s_formats.TryGetValue(name, out id)) s_formats[name] = id = 0xC000 + s_formats.Count;
            return id;
        }
        public void OpenClipboard() { }
        public void CloseClipboard() { }
        public void EmptyClipboard() { s_content.Clear(); }
        public Array GetAllClipboardFormatID() { return s_content.Keys.ToArray(); }
        public int GetClipboardDataByID(int id) { int h; return s_content.TryGetValue(id, out h) ? h : 0; }
        public void SetClipboadDataByID(int id, int hGlobal) { s_content[id] = hGlobal; }
        /// <summary>The picture keeps copies of the elements, for the host to draw.</summary>
        public int ConvertElementCollectionToPicture(GeoElements elements, IDisplayTransformation transformation, short kind) { return Store(elements); }
        public int ConvertElementCollectionToStream(GeoElements elements) { return Store(elements); }
        /// <summary>Fresh copies on every read; maps and layers stay shared with the original.</summary>
        public IGeoElements ConvertStreamToElementCollection(int hGlobal)
        {
            var result = new GeoElementsClass();
            List<IElement> stored;
            if (s_handles.TryGetValue(hGlobal, out stored)) result.Elements = Copy(stored);
            return result;
        }
        static int Store(GeoElements elements)
        {
            var list = ((GeoElementsClass)elements).Elements;
            if (list.Count == 0) return 0;
            int h = s_handles.Count + 1;
            s_handles[h] = Copy(list);
            return h;
        }
        static List<IElement> Copy(List<IElement> list)
        {
            return (List<IElement>)ObjectGraph.Copy(list, null, o => o is IMap || o is ILayer);
        }
    }
}
