// Stand-in for the Guifreaks NavigationBar control: a header with the active band's Text, the active band's
// client area, and one button per band; pressing a button raises ActiveBandChanging and, unless cancelled,
// makes that band active. Only the members that GarneVex uses.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Guifreaks.NavigationBar
{
    public enum NaviLayoutStyle
    {
        Office2007Silver
    }

    public class NaviBandEventArgs : CancelEventArgs
    {
        public NaviBandEventArgs(NaviBand newActiveBand)
        {
            NewActiveBand = newActiveBand;
        }

        public NaviBand NewActiveBand { get; private set; }
    }

    public delegate void NaviBandEventHandler(object sender, NaviBandEventArgs e);

    public class NaviBand : Panel
    {
        public NaviBand(IContainer container)
        {
            container.Add(this);
            ClientArea = new Panel();
            ClientArea.Dock = DockStyle.Fill;
            Controls.Add(ClientArea);
        }

        public Panel ClientArea { get; private set; }

        public Image LargeImage { get; set; }

        public Image SmallImage { get; set; }

        /// <summary>
        /// Stored and ignored. This stub always draws one plain style, whatever the layout style
        /// says.
        /// </summary>
        public NaviLayoutStyle LayoutStyle { get; set; }
    }

    public class NaviBar : Panel, ISupportInitialize
    {
        private NaviBand activeBand;

        public NaviBar(IContainer container)
        {
            container.Add(this);
            DoubleBuffered = true;
        }

        public event NaviBandEventHandler ActiveBandChanging;

        public int ButtonHeight { get; set; }

        public int HeaderHeight { get; set; }

        public NaviLayoutStyle LayoutStyle { get; set; }

        public int MinimizedButtonWidth { get; set; }

        public int MinimizedPanelHeight { get; set; }

        /// <summary>
        /// These are stored only. This stub has no collapse button or minimized state, unlike the
        /// real NavigationBar.
        /// </summary>
        public bool ShowCollapseButton { get; set; }

        public NaviBand ActiveBand
        {
            get { return activeBand; }
            set
            {
                NaviBandEventArgs e = new NaviBandEventArgs(value);
                if (activeBand != null && value != activeBand && ActiveBandChanging != null)
                {
                    ActiveBandChanging(this, e);
                }
                if (!e.Cancel)
                {
                    activeBand = value;
                    PerformLayout();
                    Invalidate();
                }
            }
        }

        private List<NaviBand> Bands
        {
            get { return Controls.OfType<NaviBand>().ToList(); }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            PerformLayout();
        }

        private Rectangle ButtonBounds(int index, int count)
        {
            return new Rectangle(0, ClientSize.Height - (count - index) * ButtonHeight, ClientSize.Width, ButtonHeight);
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            List<NaviBand> bands = Bands;
            foreach (NaviBand band in bands)
            {
                band.Visible = band == activeBand;
                band.SetBounds(0, HeaderHeight, ClientSize.Width, System.Math.Max(0, ClientSize.Height - HeaderHeight - bands.Count * ButtonHeight));
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            List<NaviBand> bands = Bands;
            e.Graphics.FillRectangle(SystemBrushes.ActiveCaption, 0, 0, ClientSize.Width, HeaderHeight);
            TextRenderer.DrawText(e.Graphics, activeBand == null ? Text : activeBand.Text, new Font(Font, FontStyle.Bold), new Rectangle(6, 0, ClientSize.Width, HeaderHeight), Color.Black, TextFormatFlags.VerticalCenter);
            for (int i = 0; i < bands.Count; i++)
            {
                Rectangle bounds = ButtonBounds(i, bands.Count);
                e.Graphics.FillRectangle(bands[i] == activeBand ? Brushes.LightSteelBlue : SystemBrushes.Control, bounds);
                e.Graphics.DrawRectangle(SystemPens.ControlDark, bounds);
                if (bands[i].SmallImage != null)
                {
                    e.Graphics.DrawImage(bands[i].SmallImage, bounds.X + 6, bounds.Y + (bounds.Height - 16) / 2, 16, 16);
                }
                TextRenderer.DrawText(e.Graphics, bands[i].Text, Font, new Rectangle(bounds.X + 28, bounds.Y, bounds.Width - 28, bounds.Height), Color.Black, TextFormatFlags.VerticalCenter);
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            List<NaviBand> bands = Bands;
            for (int i = 0; i < bands.Count; i++)
            {
                if (ButtonBounds(i, bands.Count).Contains(e.Location))
                {
                    ActiveBand = bands[i];
                }
            }
        }
    }
}
