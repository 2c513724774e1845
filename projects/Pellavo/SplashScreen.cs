/*
 * Shows one shared, topmost splash form that fades in and out over a gradient background.
 * ShowFadingSplash builds Instance, fills its labels from SysConfig and Language, then raises
 * opacity in blocking steps. HideSplash sets the fade speed and posts Close. OnClosing then
 * cancels each close and lowers opacity by 0.05 until it reaches zero. The timer interval also
 * serves as a flag: 1 means close at once. Instance is reset to null when the form finally closes,
 * so the next show builds a new form.
 */
using System;
using System.Threading;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.ComponentModel;

using Aster;
using Pellavo;
using Pellavo.Data.Rules;

internal sealed class SplashScreen : System.Windows.Forms.Form
{
    private Label extraLabel1;
    private PictureBox extraPictureBox1;
    private Label titleLabel;
    private Caltevan.Windows.Forms.Panel panel2;
    private Caltevan.Windows.Forms.Panel topBorderPanel;
    private Label label1;
    private Caltevan.Windows.Forms.HeaderPanel headerPanel1;
    private Caltevan.Windows.Forms.HeaderPanel headerPanel2;
    private PictureBox pictureBox2;
    /// <summary>
    /// These colors and the angle feed OnPaintBackground's gradient and match headerPanel2's
    /// colors.
    /// </summary>
    private Color headerforecolor = Color.FromArgb(231, 238, 166);
    private Color headerbackcolor = Color.FromArgb(111, 163, 127);

    private float headergrandangle = 90;

    public SplashScreen()
    {
        InitializeComponent();
        if (components == null)
        {
            components = new Container();
        }

        // The timer belongs to components, so Dispose also releases it.
        timer = new System.Windows.Forms.Timer(components);
    }

    internal static SplashScreen Instance;

    private System.Windows.Forms.Timer timer;
    private IContainer components;

    public static void ShowSplash()
    {
        ShowFadingSplash(0);
    }

    public static void ShowFadingSplash(int millisecondsTimeout)
    {
        if (Instance == null)
        {
            Instance = new SplashScreen();
            Instance.titleLabel.Text = SysConfig.Value.SystemName;
            Instance.label1.Text = SysConfig.Value.SystemDescr;
            Instance.extraLabel1.Text = string.Format(Language.电脑登陆成功显示信息, System.DateTime.Now.ToString(Language.日期显示格式));
            Instance.Opacity = 0;
            Instance.Show();
            Application.DoEvents();

            if (millisecondsTimeout > 0)
            {
                // Each step is one twentieth of the timeout, at least 1 ms. For 500 ms the step is
                // 25 ms and the loop runs 21 times, adding 0.05 each time.
                int interval = Math.Max(1, (int)Math.Round(millisecondsTimeout / 20.0));

                Instance.timer.Interval = interval;
                for (int time = 0; time <= millisecondsTimeout; time += interval)
                {
                    Thread.Sleep(interval);
                    Instance.Opacity += 0.05;
                }
            }
            else
            {
                // An interval of 1 tells OnClosing to skip the fade-out.
                Instance.timer.Interval = 1;
            }

            // Forces full opacity whatever the step count came to.
            Instance.Opacity = 1;
        }
    }

    public static void HideSplash(int millisecondsTimeout)
    {
        if (Instance != null)
        {
            if (millisecondsTimeout > 0)
            {
                // Only the fade speed is set here; OnClosing does the fading.
                int interval = Math.Max(1, (int)Math.Round(millisecondsTimeout / 20.0));

                Instance.timer.Interval = interval;
            }
            else
            {
                Instance.timer.Interval = 1;
            }

            // Close is posted to the form's message queue, and DoEvents then pumps it.
            Instance.BeginInvoke(new MethodInvoker(Instance.Close));
            Application.DoEvents();//刷新窗口
        }
    }

    protected override void OnClick(System.EventArgs e)
    {
        // A click starts the same fade-out as HideSplash.
        Close();
    }

    protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
    {
        base.OnClosing(e);

        // Interval 1 is the no-fade mode, so the form closes at once.
        if (timer.Interval == 1)
        {
            e.Cancel = false;
            SplashScreen.Instance = null;
        }
        else
        {
            // When other forms are open, each timer tick calls Close again and lowers opacity by
            // 0.05, about 20 ticks from full. Removing the handler before adding it keeps exactly
            // one subscription.
            if (Application.OpenForms.Count > 1)
            {
                if (this.Opacity > 0)
                {
                    e.Cancel = true;
                    this.Opacity -= 0.05;

                    this.timer.Tick -= new System.EventHandler(this.TimerTick);
                    this.timer.Tick += new System.EventHandler(this.TimerTick);
                    this.timer.Start();
                }
                else
                {
                    e.Cancel = false;
                    timer.Stop();
                    SplashScreen.Instance = null;
                }
            }
            else
            {
                // When this is the only open form, it fades by sleeping and calling Close
                // recursively, one level per 0.05 step.
                if (this.Opacity > 0)
                {
                    e.Cancel = true;
                    Thread.Sleep(timer.Interval);
                    SplashScreen.Instance.Opacity -= 0.05;
                    this.Close();
                }
                else
                {
                    e.Cancel = false;
                    SplashScreen.Instance = null;
                }
            }
        }
    }

    private void TimerTick(object sender, EventArgs e)
    {
        this.Close();
    }

    protected override void OnPaintBackground(PaintEventArgs e)
    {
        // A zero-size rectangle would make the LinearGradientBrush constructor throw.
        if (this.Width == 0 || this.Height == 0)
        {
            return;
        }

        Graphics g = e.Graphics;
        Rectangle rect = new Rectangle(0, 0, this.Width, this.Height);

        // An angle of 90 runs the gradient from headerforecolor at the top to headerbackcolor at
        // the bottom.
        LinearGradientBrush gbrush = new LinearGradientBrush(rect, headerforecolor, headerbackcolor, headergrandangle);

        g.FillRectangle(gbrush, rect);
        gbrush.Dispose();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Layout comes from the resource file. titleLabel sits inside headerPanel1; the other controls
    /// sit directly on the form.
    /// </summary>
    void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SplashScreen));
        this.extraLabel1 = new System.Windows.Forms.Label();
        this.extraPictureBox1 = new System.Windows.Forms.PictureBox();
        this.titleLabel = new System.Windows.Forms.Label();
        this.panel2 = new Caltevan.Windows.Forms.Panel();
        this.topBorderPanel = new Caltevan.Windows.Forms.Panel();
        this.label1 = new System.Windows.Forms.Label();
        this.headerPanel1 = new Caltevan.Windows.Forms.HeaderPanel();
        this.headerPanel2 = new Caltevan.Windows.Forms.HeaderPanel();
        this.pictureBox2 = new System.Windows.Forms.PictureBox();
        ((System.ComponentModel.ISupportInitialize)(this.extraPictureBox1)).BeginInit();
        this.headerPanel1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
        this.SuspendLayout();
        // 
        // extraLabel1
        // 
        this.extraLabel1.BackColor = System.Drawing.Color.Transparent;
        resources.ApplyResources(this.extraLabel1, "extraLabel1");
        this.extraLabel1.ForeColor = System.Drawing.SystemColors.ControlText;
        this.extraLabel1.Name = "extraLabel1";
        // 
        // extraPictureBox1
        // 
        this.extraPictureBox1.BackColor = System.Drawing.Color.Transparent;
        this.extraPictureBox1.Image = ImageResources.Iris0205();
        resources.ApplyResources(this.extraPictureBox1, "extraPictureBox1");
        this.extraPictureBox1.Name = "extraPictureBox1";
        this.extraPictureBox1.TabStop = false;
        // 
        // s10
        // 
        this.titleLabel.BackColor = System.Drawing.Color.Transparent;
        resources.ApplyResources(this.titleLabel, "s10");
        this.titleLabel.ForeColor = System.Drawing.SystemColors.ControlText;
        this.titleLabel.Name = "s10";
        // 
        // extraPanel2
        // 
        this.panel2.BackColor = System.Drawing.Color.Transparent;
        this.panel2.BackgroundImage = ImageResources.Bg00();
        resources.ApplyResources(this.panel2, "extraPanel2");
        this.panel2.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
        this.panel2.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
        ((System.Windows.Forms.Control)(this.panel2)).Name = "extraPanel2";
        // 
        // s11
        // 
        this.topBorderPanel.BackColor = System.Drawing.Color.Transparent;
        this.topBorderPanel.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
        this.topBorderPanel.BorderSide = System.Windows.Forms.Border3DSide.Top;
        ((System.Windows.Forms.Control)(this.topBorderPanel)).ForeColor = System.Drawing.SystemColors.ControlText;
        resources.ApplyResources(this.topBorderPanel, "s11");
        ((System.Windows.Forms.Control)(this.topBorderPanel)).Name = "s11";
        // 
        // s12
        // 
        this.label1.BackColor = System.Drawing.Color.Transparent;
        resources.ApplyResources(this.label1, "s12");
        this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
        this.label1.Name = "s12";
        // 
        // extraStatusHeaderPanel1
        // 
        this.headerPanel1.BackColor = System.Drawing.Color.FromArgb(255, 228, 64);
        this.headerPanel1.BackColor2 = System.Drawing.Color.FromArgb(111, 163, 127);
        this.headerPanel1.BackColorLight = false;
        this.headerPanel1.BackColorLight2 = false;
        ((System.Windows.Forms.Control)(this.headerPanel1)).Controls.Add(this.titleLabel);
        resources.ApplyResources(this.headerPanel1, "extraStatusHeaderPanel1");
        this.headerPanel1.GradientDirection = 90;
        ((System.Windows.Forms.Control)(this.headerPanel1)).Name = "extraStatusHeaderPanel1";
        // 
        // extraStatusHeaderPanel2
        // 
        this.headerPanel2.BackColor = System.Drawing.Color.FromArgb(231, 238, 166);
        this.headerPanel2.BackColor2 = System.Drawing.Color.FromArgb(111, 163, 127);
        this.headerPanel2.BackColorLight = false;
        this.headerPanel2.BackColorLight2 = false;
        resources.ApplyResources(this.headerPanel2, "extraStatusHeaderPanel2");
        this.headerPanel2.GradientDirection = 90;
        ((System.Windows.Forms.Control)(this.headerPanel2)).Name = "extraStatusHeaderPanel2";
        // 
        // pictureBox2
        // 
        this.pictureBox2.BackColor = System.Drawing.Color.Transparent;
        this.pictureBox2.Image = ImageResources.Ers();
        resources.ApplyResources(this.pictureBox2, "pictureBox2");
        this.pictureBox2.Name = "pictureBox2";
        this.pictureBox2.TabStop = false;
        // 
        // Main
        // 
        resources.ApplyResources(this, "$this");
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ControlBox = false;
        this.Controls.Add(this.label1);
        this.Controls.Add(this.panel2);
        this.Controls.Add(this.pictureBox2);
        this.Controls.Add(this.headerPanel2);
        this.Controls.Add(this.headerPanel1);
        this.Controls.Add(this.topBorderPanel);
        this.Controls.Add(this.extraLabel1);
        this.Controls.Add(this.extraPictureBox1);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "Main";
        this.ShowInTaskbar = false;
        this.TopMost = true;
        ((System.ComponentModel.ISupportInitialize)(this.extraPictureBox1)).EndInit();
        this.headerPanel1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
        this.ResumeLayout(false);
    }
}
