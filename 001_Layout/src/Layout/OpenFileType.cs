/*
 * Names three kinds of opened file, backed by int values 0, 1 and 2.
 */
namespace layout
{
    public enum OpenFileType : int
    {
        templateFileType = 0,
        recentFileType = 1,
        recoveredFileType = 2,
    }
}
