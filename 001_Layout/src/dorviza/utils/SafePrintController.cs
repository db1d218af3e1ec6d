/*
 * Standard print controller subclass that adds no behavior of its own.
 */
using System.Drawing.Printing;

namespace dorviza.utils
{
    public class SafePrintController : StandardPrintController
    {
    }
}
