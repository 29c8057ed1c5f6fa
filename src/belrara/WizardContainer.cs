/*
 * Builds a hidden copy of an existing panel, with the same parent, border, docking, anchoring,
 * position and sizes, and brings it to the front so it can later be shown over the source.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace belrara
{
    class WizardContainer
    {
        Panel m_Panel;

        public Panel Container
        {
            get { return m_Panel; }
            set { m_Panel = value; }
        }

        /// <summary>
        /// Returns false on a null source and leaves any earlier panel in place.
        /// </summary>
        public bool CreatePanelFrom(Panel pSource)
        {
            if (pSource == null)
            {
                return false;
            }

            m_Panel = new Panel();
            m_Panel.Parent = pSource.Parent;
            m_Panel.BorderStyle = pSource.BorderStyle;
            m_Panel.Dock = pSource.Dock;
            m_Panel.Anchor = pSource.Anchor;
            m_Panel.Visible = false;
            m_Panel.Location = pSource.Location;
            m_Panel.Size = pSource.Size;
            m_Panel.MinimumSize = pSource.MinimumSize;
            m_Panel.BringToFront();

            return true;
        }
    }
}
