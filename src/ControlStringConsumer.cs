/*
 * Declares a callback type that takes a control and a text string.
 */
using System.Windows.Forms;

namespace EMIP_5863
{
    public delegate void ControlStringConsumer(Control control, string text);
}
