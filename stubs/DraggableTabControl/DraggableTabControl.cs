// Stand-in for the outside DraggableTabControl library, which no package registry serves: a
// TabControl whose tabs the user drags with the mouse to a new place.
using System.Drawing;
using System.Windows.Forms;

namespace DraggableTabControl
{
    public class DraggableTabControl : TabControl
    {
        private TabPage draggedTab;

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            draggedTab = (e.Button == MouseButtons.Left) ? TabAt(e.Location) : null;
        }

        /// <summary>
        /// While the button is held, the dragged tab takes the place of the tab under the mouse.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (draggedTab == null || e.Button != MouseButtons.Left)
            {
                return;
            }

            TabPage target = TabAt(e.Location);
            if (target != null && target != draggedTab)
            {
                int targetIndex = TabPages.IndexOf(target);
                SuspendLayout();
                TabPages.Remove(draggedTab);
                TabPages.Insert(targetIndex, draggedTab);
                SelectedTab = draggedTab;
                ResumeLayout();
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            draggedTab = null;
        }

        private TabPage TabAt(Point location)
        {
            for (int i = 0; i < TabCount; i++)
            {
                if (GetTabRect(i).Contains(location))
                {
                    return TabPages[i];
                }
            }

            return null;
        }
    }
}
