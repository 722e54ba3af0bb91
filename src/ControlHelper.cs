/*
 * Moves each property change onto the thread that owns the control, so that worker threads can
 * drive the form. UpdateTextbox calls itself through Invoke. That call returns on the owner
 * thread, where InvokeRequired is false, and sets Text directly. Every other setter wraps its
 * assignment in a lambda and passes it to OnOwnThread.
 */
using System.Drawing;
using System.Windows.Forms;

namespace EMIP_5863
{
    /// <summary>
    /// Control updates for the UI thread, SerialThread and SearchThread alike: called from another
    /// thread, each hands its change to the control's own thread and waits for it.
    /// </summary>
    public static class ControlHelper
    {
        public static void UpdateTextbox(Control control, string text)
        {
            if (control.InvokeRequired)
                control.Invoke(new ControlStringConsumer(UpdateTextbox), control, text);
            else
                control.Text = text;
        }

        public static void UpdatePicture(PictureBox pictureBox, Bitmap image)
        {
            OnOwnThread(pictureBox, () => pictureBox.Image = image);
        }

        public static void EnablePicture(PictureBox pictureBox, bool enabled)
        {
            OnOwnThread(pictureBox, () => pictureBox.Enabled = enabled);
        }

        public static void ChangeBtnStatus(Button button, bool enabled)
        {
            OnOwnThread(button, () => button.Enabled = enabled);
        }

        public static void ComboBoxSetIndex(ComboBox comboBox, int index)
        {
            OnOwnThread(comboBox, () => comboBox.SelectedIndex = index);
        }

        public static void SetValUD(NumericUpDown numericUpDown, decimal value)
        {
            OnOwnThread(numericUpDown, () => numericUpDown.Value = value);
        }

        /// <summary>
        /// InvokeRequired is also false while the control has no window handle, and then change
        /// runs on the calling thread.
        /// </summary>
        private static void OnOwnThread(Control control, MethodInvoker change)
        {
            // The lambda has already captured the control and the value, so the same assignment
            // runs on either path.
            if (control.InvokeRequired)
                control.Invoke(change);
            else
                change();
        }
    }
}
