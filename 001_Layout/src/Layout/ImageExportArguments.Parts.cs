namespace layout
{
	internal partial class ImageExportArguments
	{
		/// <summary>The files go to rootFolder, named after rootName; range is the page set to export.</summary>
		public unsafe ImageExportArguments(string rootFolder, string rootName, int imageType, float width, float height, float dpi, std.cln* range)
		{
			root_folder_ = rootFolder;
			root_name_ = rootName;
			image_type_ = imageType;
			image_width_ = width;
			image_height_ = height;
			image_dpi_ = dpi;
			range_ = range;
		}
	}
}
