/*
 * Lays out an 800×480 display and builds the shared visual assets its screens draw with. The
 * layout has a navigation bar across the top and a main area below it, split into a left and a
 * right panel. All rectangles and image lookups are made once in the constructor; the layout
 * properties then just return the stored rectangles. Button images come from Bitmaps.MainPDB by
 * name and button state, and slider images from separate Bitmaps methods. Each new Style instance
 * repeats every lookup, while the color and size properties build fresh values on each read.
 */
using System.Drawing;
using GLib.UI;


namespace ShockMaster
{
    public class Style
    {
        #region 定数

        private const int m_displayWidth  = 800;
        private const int m_displayHeight = 480;
        private const int m_navBarHeight  = 53;
        /// <summary>
        /// Height left for content under the navigation bar: 480 - 53 = 427 pixels.
        /// </summary>
        private const int m_screenHeight  = m_displayHeight - m_navBarHeight;
        /// <summary>
        /// The right panel takes the remaining width: 800 - 441 = 359 pixels.
        /// </summary>
        private const int m_leftPanelWidth = 441;
        #endregion

        Rectangle m_rectNavBar;
        Rectangle m_rectMainScreen;
        Rectangle m_rectLeftPanel;
        Rectangle m_rectRightPanel;

        public GButtonStyle ButtonValueUp;
        public GButtonStyle ButtonValueDown;
        public GButtonStyle ButtonConfirm;
        public GButtonStyle ButtonCancel;
        public GButtonStyle ButtonPrevSeq;
        public GButtonStyle ButtonNextSeq;
        public GButtonStyle ButtonPrevSeqDark;
        public GButtonStyle ButtonNextSeqDark;

        public GSliderStyle VSliderStyle;

        public Style()
        {
            m_rectNavBar = new Rectangle(0, 0, m_displayWidth, m_navBarHeight);
            // The main area starts directly below the navigation bar at y = 53. Its height is 427
            // + 1 = 428, so its bottom edge reaches y = 481; both panels use this same height.
            m_rectMainScreen = new Rectangle(0, m_navBarHeight, m_displayWidth, m_screenHeight + 1);
            m_rectLeftPanel = new Rectangle(0, m_navBarHeight, m_leftPanelWidth, m_screenHeight + 1);
            // Starts at x = 441, where the left panel ends, and is 359 wide, so the two panels
            // tile the 800-pixel width with no gap or overlap.
            m_rectRightPanel = new Rectangle(m_leftPanelWidth, m_navBarHeight, m_displayWidth - m_leftPanelWidth, m_screenHeight + 1);


            // The disabled image is the Normal-state image, so a disabled ValueUp button looks the
            // same as an enabled one. ValueDown, Confirm and Cancel below do the same.
            ButtonValueUp = new GButtonStyle
            {
                ClickedImage  = Bitmaps.MainPDB.GetImage("ValueUp", Bitmaps.ButtonState.Pressed),
                DisabledImage = Bitmaps.MainPDB.GetImage("ValueUp", Bitmaps.ButtonState.Normal),
                NormalImage   = Bitmaps.MainPDB.GetImage("ValueUp", Bitmaps.ButtonState.Normal)
            };


            ButtonValueDown = new GButtonStyle
            {
                ClickedImage  = Bitmaps.MainPDB.GetImage("ValueDown", Bitmaps.ButtonState.Pressed),
                DisabledImage = Bitmaps.MainPDB.GetImage("ValueDown", Bitmaps.ButtonState.Normal),
                NormalImage   = Bitmaps.MainPDB.GetImage("ValueDown", Bitmaps.ButtonState.Normal),

            };


            ButtonConfirm = new GButtonStyle
            {
                ClickedImage  = Bitmaps.MainPDB.GetImage("Confirm", Bitmaps.ButtonState.Pressed),
                NormalImage   = Bitmaps.MainPDB.GetImage("Confirm", Bitmaps.ButtonState.Normal),
                DisabledImage = Bitmaps.MainPDB.GetImage("Confirm", Bitmaps.ButtonState.Normal),
            };


            ButtonCancel = new GButtonStyle
            {
                ClickedImage  = Bitmaps.MainPDB.GetImage("Cancel", Bitmaps.ButtonState.Pressed),
                NormalImage   = Bitmaps.MainPDB.GetImage("Cancel", Bitmaps.ButtonState.Normal),
                DisabledImage = Bitmaps.MainPDB.GetImage("Cancel", Bitmaps.ButtonState.Normal),
            };


            // The sequence buttons, including the Dark variants, ask for a separate Disabled-state
            // image, so their disabled state is visible.
            ButtonPrevSeq = new GButtonStyle
            {
                ClickedImage  = Bitmaps.MainPDB.GetImage("PrevSeq", Bitmaps.ButtonState.Pressed),
                NormalImage   = Bitmaps.MainPDB.GetImage("PrevSeq", Bitmaps.ButtonState.Normal),
                DisabledImage = Bitmaps.MainPDB.GetImage("PrevSeq", Bitmaps.ButtonState.Disabled)
            };


            ButtonNextSeq = new GButtonStyle
            {
                ClickedImage  = Bitmaps.MainPDB.GetImage("NextSeq", Bitmaps.ButtonState.Pressed),
                NormalImage   = Bitmaps.MainPDB.GetImage("NextSeq", Bitmaps.ButtonState.Normal),
                DisabledImage = Bitmaps.MainPDB.GetImage("NextSeq", Bitmaps.ButtonState.Disabled)
            };


            ButtonPrevSeqDark = new GButtonStyle
            {
                ClickedImage  = Bitmaps.MainPDB.GetImage("PrevSeqDark", Bitmaps.ButtonState.Pressed),
                NormalImage   = Bitmaps.MainPDB.GetImage("PrevSeqDark", Bitmaps.ButtonState.Normal),
                DisabledImage = Bitmaps.MainPDB.GetImage("PrevSeqDark", Bitmaps.ButtonState.Disabled)
            };


            ButtonNextSeqDark = new GButtonStyle
            {
                ClickedImage  = Bitmaps.MainPDB.GetImage("NextSeqDark", Bitmaps.ButtonState.Pressed),
                NormalImage   = Bitmaps.MainPDB.GetImage("NextSeqDark", Bitmaps.ButtonState.Normal),
                DisabledImage = Bitmaps.MainPDB.GetImage("NextSeqDark", Bitmaps.ButtonState.Disabled)
            };


            // Slider parts come from dedicated Bitmaps methods rather than name lookups in
            // MainPDB.
            VSliderStyle = new GSliderStyle
            {
                UpButton   = Bitmaps.VSlider_Up(),
                DownButton = Bitmaps.VSlider_Down(),
                Background = Bitmaps.VSlider_Background(),
                Slider     = Bitmaps.VSlider_Slider(),
            };
        }

        /// <summary>
        /// Built from the constants on every read, so it always reports 800×480, whatever the
        /// rectangles hold.
        /// </summary>
        public Size DisplaySize
        {
            get
            {
                return new Size(m_displayWidth, m_displayHeight);
            }
        }

        public Rectangle NavBar
        {
            get
            {
                return m_rectNavBar;
            }
        }

        public Rectangle MainScreen
        {
            get
            {
                return m_rectMainScreen;
            }
        }

        public Rectangle LeftPanel
        {
            get
            {
                return m_rectLeftPanel;
            }
        }

        public Rectangle RightPanel
        {
            get
            {
                return m_rectRightPanel;
            }
        }

        /// <summary>
        /// The four background colors are fixed values recreated on each read. Colors 1 to 3 run
        /// from white through two increasingly deeper light blues.
        /// </summary>
        public Color BackGrndColor1
        {
            get
            {
                return Color.White;
            }
        }

        public Color BackGrndColor2
        {
            get
            {
                return Color.FromArgb(233, 239, 255); //#E9EFFF
            }
        }

        public Color BackGrndColor3
        {
            get
            {
                return Color.FromArgb(190, 206, 255); //#BECEFF
            }
        }

        public Color BackGrndColor4
        {
            get
            {
                // The darkest of the four backgrounds; unlike the others it has no hex note beside
                // it.
                return Color.FromArgb(74, 84, 111);
            }
        }
    }
}
