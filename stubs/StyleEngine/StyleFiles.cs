// Stand-in for the native style engine (continued): style files (the settings and strokes of a
// document as XML, each stroke's pixels in base64) and stroke templates (an image with one row
// of boxes per stroke length and a code strip that says where the boxes are).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;

internal unsafe partial class Module1
{
	internal static void SMStyle_Write(DocumentManager* mgr, string path)
	{
		StyleDocument doc = Doc(mgr);
		XmlDocument xml = new XmlDocument();
		XmlElement root = xml.CreateElement("style");
		xml.AppendChild(root);
		root.SetAttribute("name", doc.state.name);
		root.SetAttribute("color", doc.state.color.ToString());
		root.SetAttribute("strokesPerSet", doc.state.strokesPerSet.ToString());
		for (int i = 0; i < (int)StyleParam.Count; i++)
			root.SetAttribute(((StyleParam)i).ToString(), doc.state.values[i].ToString("R", System.Globalization.CultureInfo.InvariantCulture));
		foreach (IntPtr stroke in doc.state.sets.Values.SelectMany(set => set))
		{
			SMBitmap* b = (SMBitmap*)stroke;
			byte[] bytes = new byte[b->width * b->height * 4];
			System.Runtime.InteropServices.Marshal.Copy((IntPtr)b->bmp, bytes, 0, bytes.Length);
			XmlElement e = xml.CreateElement("stroke");
			e.SetAttribute("width", b->width.ToString());
			e.SetAttribute("height", b->height.ToString());
			e.InnerText = Convert.ToBase64String(bytes);
			root.AppendChild(e);
		}
		xml.Save(path);
		doc.fileName = path;
	}

	// the style in a file, null if the file is no style file
	static StyleState ReadStyle(string path)
	{
		try
		{
			XmlDocument xml = new XmlDocument();
			xml.Load(path);
			XmlElement root = xml.DocumentElement;
			if (root.Name != "style")
				return null;
			StyleState state = new StyleState();
			state.name = root.GetAttribute("name");
			state.color = uint.Parse(root.GetAttribute("color"));
			for (int i = 0; i < (int)StyleParam.Count; i++)
				state.values[i] = double.Parse(root.GetAttribute(((StyleParam)i).ToString()), System.Globalization.CultureInfo.InvariantCulture);
			var strokes = new List<IntPtr>();
			foreach (XmlElement e in root.GetElementsByTagName("stroke"))
			{
				SMBitmap* b = NewBitmap(int.Parse(e.GetAttribute("width")), int.Parse(e.GetAttribute("height")));
				byte[] bytes = Convert.FromBase64String(e.InnerText);
				if (bytes.Length != b->width * b->height * 4)
					return null;
				System.Runtime.InteropServices.Marshal.Copy(bytes, 0, (IntPtr)b->bmp, bytes.Length);
				strokes.Add((IntPtr)b);
			}
			AddStrokes(state, strokes);
			state.strokesPerSet = uint.Parse(root.GetAttribute("strokesPerSet"));
			return state;
		}
		catch (Exception e) when (e is IOException || e is XmlException || e is FormatException || e is OverflowException || e is UnauthorizedAccessException || e is ArgumentException)
		{
			return null;
		}
	}

	// a new document from a style file; 0 if it can't be read
	internal static int SMStyle_Read(SMApp* app, string path)
	{
		StyleState state = ReadStyle(path);
		if (state == null)
			return 0;
		int id = NewDocument(state);
		s_documents[id].fileName = path;
		return id;
	}

	// a new collection of a style file's strokes; 0 if it can't be read
	internal static int SMStyle_ReadAsCollection(ImageCollectionManager* mgr, string path)
	{
		StyleState state = ReadStyle(path);
		if (state == null)
			return 0;
		return SMCollection_Add(mgr, Path.GetFileNameWithoutExtension(path), state.sets.Values.SelectMany(set => set), false, false);
	}

	// ---- templates

	const int kMargin = 16, kBit = 8, kGap = 8, kMagic = 0xA5;

	static uint Pixel(SMBitmap* b, int x, int y)
	{
		return ((uint*)b->bmp)[y * b->width + x];
	}

	static void Fill(SMBitmap* b, int x0, int y0, int w, int h, uint color)
	{
		for (int y = y0; y < y0 + h; y++)
			for (int x = x0; x < x0 + w; x++)
				((uint*)b->bmp)[y * b->width + x] = color;
	}

	// strokes per length, box height, number of lengths, each length, checksum
	static List<int> TemplateCode(int strokesPerSet, int boxHeight, int[] lengths)
	{
		var bytes = new List<int> { kMagic, strokesPerSet, boxHeight, lengths.Length };
		foreach (int length in lengths)
		{
			bytes.Add(length >> 8);
			bytes.Add(length & 0xFF);
		}
		bytes.Add(bytes.Sum() & 0xFF);
		return bytes;
	}

	static int BoxTop(int row, int boxHeight)
	{
		return kMargin + 2 * kBit + row * (boxHeight + kGap);
	}

	static int BoxLeft(int column, int length)
	{
		return kMargin + column * (length + kGap);
	}

	// a white template: the code strip and one row of boxes per stroke length of the document
	internal static SMBitmap* SMTemplate_Make(DocumentManager* mgr, uint strokesPerSet, int[] lengths)
	{
		int boxHeight = Math.Min(Math.Max(StrokeWidth(Doc(mgr).state), 4), 255);
		lengths = lengths.Where(l => l > 0 && l < 0x10000).Distinct().OrderBy(l => l).ToArray();
		strokesPerSet = Math.Min(Math.Max(strokesPerSet, 1u), 255u);
		List<int> code = TemplateCode((int)strokesPerSet, boxHeight, lengths);
		int width = Math.Max(code.Count * 8 * kBit, lengths.Length == 0 ? 0 : BoxLeft((int)strokesPerSet, lengths.Max())) + 2 * kMargin;
		SMBitmap* b = NewBitmap(width, BoxTop(lengths.Length, boxHeight) + kMargin);
		Fill(b, 0, 0, b->width, b->height, 0xFFFFFFFF);
		for (int i = 0; i < code.Count * 8; i++)
			if ((code[i / 8] >> (7 - i % 8) & 1) != 0)
				Fill(b, kMargin + i * kBit, kMargin, kBit, kBit, 0xFF000000);
		for (int row = 0; row < lengths.Length; row++)
			for (int column = 0; column < strokesPerSet; column++)
			{
				int x = BoxLeft(column, lengths[row]), y = BoxTop(row, boxHeight);
				Fill(b, x - 1, y - 1, lengths[row] + 2, boxHeight + 2, 0xFFC0C0C0);
				Fill(b, x, y, lengths[row], boxHeight, 0xFFFFFFFF);
			}
		return b;
	}

	static int ReadCodeByte(SMBitmap* b, int index)
	{
		int value = 0;
		for (int i = index * 8; i < index * 8 + 8; i++)
		{
			int x = kMargin + i * kBit + kBit / 2, y = kMargin + kBit / 2;
			uint c = x < b->width && y < b->height ? Pixel(b, x, y) : 0xFFFFFFFF;
			value = value << 1 | (((c >> 16 & 0xFF) + (c >> 8 & 0xFF) + (c & 0xFF)) < 384 ? 1 : 0);
		}
		return value;
	}

	// a new collection of the strokes drawn into a filled-in template; 0 if its code is wrong
	internal static int SMTemplate_Read(ImageCollectionManager* mgr, SMBitmap* image, string name)
	{
		if (ReadCodeByte(image, 0) != kMagic)
			return 0;
		int strokesPerSet = ReadCodeByte(image, 1), boxHeight = ReadCodeByte(image, 2);
		int[] lengths = new int[ReadCodeByte(image, 3)];
		for (int i = 0; i < lengths.Length; i++)
			lengths[i] = ReadCodeByte(image, 4 + 2 * i) << 8 | ReadCodeByte(image, 5 + 2 * i);
		List<int> code = TemplateCode(strokesPerSet, boxHeight, lengths);
		if (ReadCodeByte(image, code.Count - 1) != code[code.Count - 1] || BoxTop(lengths.Length, boxHeight) > image->height
			|| lengths.Any(l => BoxLeft(strokesPerSet, l) > image->width))
			return 0;
		var strokes = new List<IntPtr>();
		for (int row = 0; row < lengths.Length; row++)
			for (int column = 0; column < strokesPerSet; column++)
			{
				SMBitmap* stroke = NewBitmap(lengths[row], boxHeight);
				for (int y = 0; y < boxHeight; y++)
					for (int x = 0; x < lengths[row]; x++)
						((uint*)stroke->bmp)[y * lengths[row] + x] = Pixel(image, BoxLeft(column, lengths[row]) + x, BoxTop(row, boxHeight) + y);
				ToInk(stroke);
				bool drawn = false;
				for (int i = 0; i < lengths[row] * boxHeight && !drawn; i++)
					drawn = ((uint*)stroke->bmp)[i] >> 24 > 64;
				if (drawn)
					strokes.Add((IntPtr)stroke);
			}
		return SMCollection_Add(mgr, name, strokes, false, false);
	}
}
