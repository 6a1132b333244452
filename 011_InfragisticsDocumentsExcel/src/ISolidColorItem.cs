/*
 * Exposes a read-only System.Drawing.Color for items that carry one solid color.
 */
using System.Drawing;

namespace Infragistics.Documents.Excel
{
    internal interface ISolidColorItem
    {
        // Properties
        System.Drawing.Color Color { get; }
    }
}
