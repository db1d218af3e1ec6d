/*
 * Tags an item with a native pattern pointer or a native pattern-folder pointer. Each constructor
 * sets one of the two and nulls the other, so a caller tells which kind it holds by checking which
 * pointer is non-null.
 */
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using layout;

namespace layout
{
  class PatternTag
  {
    public unsafe ImagePattern*       image_pattern_;
    public unsafe ImagePatternFolder* image_pattern_folder_;
    /// <summary>
    /// Neither constructor sets this; it starts null either way.
    /// </summary>
    public unsafe ImageFileReference* image_file_reference_;

    public unsafe PatternTag(ImagePatternFolder* image_pattern_folder)
    {
      image_pattern_ = (ImagePattern*) 0;
      image_pattern_folder_ = image_pattern_folder;
      image_file_reference_ = (ImageFileReference*) 0;
      return;
    }

    public unsafe PatternTag(ImagePattern* image_pattern)
    {
      image_pattern_ = image_pattern;
      image_pattern_folder_ = (ImagePatternFolder*) 0;
      image_file_reference_ = (ImageFileReference*) 0;
      return;
    }
  }/* end of class PatternTag */
}
