/*
 * Shows a shock counter: a reset button next to a column that holds the formatted count above a
 * 20-segment progress bar. Setting Value updates the text and the bar and raises ValueChanged only
 * when the number differs. MaxValue and InfiniteShocks redraw only the bar. The reset button does
 * not change the count itself; it only raises ResetClicked.
 */
namespace ShockMaster.Screens.Controls
{
  using System;
  using System.Drawing;
  using GLib.UI;
  using GLib.UI.Layout;

  public class ShockCount : GLib.UI.Layout.GHLayout
  {
    private GButton         m_reset;
    private GText           m_valueLabel;

    /// <summary>
    /// Fixed at 20 segments, matching the 20-step loops in InitializeComponents and
    /// UpdateProgressBar.
    /// </summary>
    private GPictureBox[]   m_progressBar = new GPictureBox[20];

    private double          m_curValue         = 0;
    private double          m_maxValue         = 0;
    private bool            m_infiniteShocks   = false;
    /// <summary>
    /// N0 is the standard numeric format: group separators and no decimal places.
    /// </summary>
    private string          m_valueFormat      = "N0";

    public ShockCount()
    {
      this.BackColor = Application.Style.BackGrndColor4;
      InitializeComponents();
    }

    private void InitializeComponents()
    {
      GButtonStyle ButtonStyle = new GButtonStyle();

      ButtonStyle.ClickedImage  = Bitmaps.MainPDB.GetImage("Reset", Bitmaps.ButtonState.Pressed);
      ButtonStyle.NormalImage   = Bitmaps.MainPDB.GetImage("Reset", Bitmaps.ButtonState.Normal);
      ButtonStyle.DisabledImage = Bitmaps.MainPDB.GetImage("Reset", Bitmaps.ButtonState.Normal);

      m_reset                   = new GButton(ButtonStyle);
      m_reset.PushButton        = true;
      m_reset.MarginLeft        = 10;
      m_reset.MarginRight       = 10;
      m_reset.Click             += new System.Windows.Forms.MouseEventHandler(this.Reset_Click);
      this.Add(m_reset);

      GVLayout LabelLayout      = new GVLayout();
      LabelLayout.Width         = 200;
      this.Add(LabelLayout);

      // The first text uses the thread's culture; later updates use Globals.CurrentCulture.
      m_valueLabel              = new GText(m_curValue.ToString(m_valueFormat));
      m_valueLabel.Size         = new Size(200, 60);
      m_valueLabel.Font         = Globals.Font_Size_4;
      m_valueLabel.ForeColor    = Application.Style.BackGrndColor2;
      m_valueLabel.TextAlignment= GLib.UI.GContentAlignment.MiddleCenter;
      LabelLayout.Add(m_valueLabel);

      GHLayout PBLayout         = new GHLayout();
      PBLayout.MarginTop        = 5;
      LabelLayout.Add(PBLayout);

      for (int i=0; i<20; i++)
      {
        m_progressBar[i] = new GPictureBox("Progress", Bitmaps.ButtonState.Normal, Bitmaps.MainPDB);
        m_progressBar[i].MarginLeft = 2;
        PBLayout.Add(m_progressBar[i]);
      }
      // The row height is taken from the first segment's image.
      PBLayout.Height = m_progressBar[0].Height;
    }

    private void UpdateProgressBar()
    {
      int ProgressPercent = 0;

      if (m_infiniteShocks) ProgressPercent = 0;
      else  if (m_maxValue>0)  ProgressPercent = (int)((m_curValue / m_maxValue) * 20);
          
      for (int i=0; i<20; i++)
      {
        if (i < ProgressPercent) m_progressBar[i].SetImageState(Bitmaps.ButtonState.Pressed);
        else                     m_progressBar[i].SetImageState(Bitmaps.ButtonState.Normal);
      }
    }

    public event EventHandler ValueChanged;
    protected virtual void OnValueChanged(EventArgs e)
    {
        m_valueLabel.Text = m_curValue.ToString(m_valueFormat, Globals.CurrentCulture);
        UpdateProgressBar();
        // Only the control's paint area is redrawn.
        this.Invalidate(PaintArea);

        if (ValueChanged != null) ValueChanged(this, e);
    }

    private void Reset_Click(object sender, System.EventArgs e)
    {
      OnResetClicked(e);
    }
    public event EventHandler ResetClicked;
    protected virtual void OnResetClicked(EventArgs e)
    {
      // Handlers receive a new EventArgs, not the one from the click.
      if (ResetClicked != null) ResetClicked(this, new EventArgs());
    }

    public double Value
    {
      set
      { 
          // The comparison uses the raw value while the getter rounds to two decimals, so setting
          // 1.001 and then 1.002 raises ValueChanged twice even though Value reads 1.0 both times.
          if (m_curValue != value)
          {
              m_curValue = value;
              OnValueChanged(new EventArgs());
          }
      }
      get { return Math.Round(m_curValue, 2); }
    }
    public double MaxValue
    {
      // Changing the maximum redraws the bar but leaves the text and ValueChanged untouched.
      set { m_maxValue = value; UpdateProgressBar(); }
      get { return Math.Round(m_maxValue, 2); }
    }

    public string ValueFormat
    {
      set
      {
          m_valueFormat = value;
          // Reformats the text right away but does not call Invalidate or raise ValueChanged.
          m_valueLabel.Text = m_curValue.ToString(m_valueFormat, Globals.CurrentCulture);
      }
      get
      {
          return m_valueFormat;
      }
    }
    public bool InfiniteShocks
    {
      set { m_infiniteShocks = value; UpdateProgressBar(); }
      get { return m_infiniteShocks; }
    }

  }
}
