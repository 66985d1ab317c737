/*
 * Plays MP3 files from a window with one play/pause image and a tray icon whose menu offers Open.
 * The image click, Ctrl+O and the tray item share one OpenFileDialog. Its FileOk handler stores
 * the path and calls OpenFile, which starts the MP3 engine and shows the Pause image. The Playing
 * flag changes together with the image, so each click knows whether to pause or start. Glass is
 * extended over the window once its handle exists and again on every activation.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Reflection;
using System.Windows.Media.Imaging;
using System.Windows.Media;

using System.Windows.Forms;

namespace AeroTrax
{
	/// <summary>
	/// Interaction logic for MainUI.xaml
	/// </summary>
	public partial class MainUI : Window
	{
	    private MP3 MP3Engine = new MP3();
        private NotifyIcon notifyIcon;
        private MenuItem objOpenItem;
        private ContextMenu objMenu;
	    private FileDialog objOpen = new OpenFileDialog();

        /// <summary>
        /// Empty means no file has been chosen yet; the play click and OpenFile both test for this
        /// value.
        /// </summary>
        private string strPath = string.Empty;

        /// <summary>
        /// Tracks which image the button shows: true while the Pause image is shown.
        /// </summary>
        bool Playing = false;

        public MainUI()
		{
		    // A failure here shows the message and stack trace, and the window is still built,
		    // with the remaining setup steps skipped.
		    try
		    {
		        this.InitializeComponent();
		        this.objOpen.Filter = "MP3 Files|*.mp3";

		        this.objOpenItem			= new MenuItem();
                this.objOpenItem.Text		= "Open";
                this.objOpenItem.Click		+= this.objOpenItem_Click;

                this.objMenu				= new ContextMenu();
                this.objMenu.MenuItems.Add(this.objOpenItem);

                this.notifyIcon				= new NotifyIcon();
                this.notifyIcon.Text		= "AeroTrax";
                this.notifyIcon.Icon		= Properties.Resources.mpeg_avi_wav_ogg_mp3;
                this.notifyIcon.Visible		= true;
                this.notifyIcon.ContextMenu	= this.objMenu;

                this.Activated				+= MainUI_Activated;
                this.KeyUp					+= MainUI_KeyUp;
                this.PlayPauseImage.MouseUp += PlayPauseImage_MouseUp;
                this.notifyIcon.DoubleClick	+= this.notifyIcon_DoubleClick;
                this.Closed					+= MainUI_Closed;
                this.objOpen.FileOk			+= this.objOpen_FileOk;

		        this.PlayPauseImage.Source = PlayImageSource;

                this.Activate();
            }
		    catch (Exception ex)
		    {
		        System.Windows.MessageBox.Show("An error has occurred!" + Environment.NewLine + Environment.NewLine + ex.Message + 
                    Environment.NewLine + Environment.NewLine + ex.StackTrace);
		    }
        }

        void PlayPauseImage_MouseUp(object sender, MouseButtonEventArgs e)
        {
            if (!Playing)
            {
                this.PlayPauseImage.Source = PauseImageSource;
                // OpenFile closes, reopens and plays the file, so after a pause playback starts
                // again from the beginning rather than where it stopped.
                if (strPath != string.Empty)
                {
                    this.OpenFile();
                }
                else
                {
                    // With no path yet, playback starts from the FileOk handler once a file is
                    // chosen; after a cancel nothing plays, so the Play image comes back.
                    if (this.objOpen.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                    {
                        this.PlayPauseImage.Source = PlayImageSource;
                        return;
                    }
                }
                // Either branch gets here only after OpenFile has run, directly or from FileOk
                // inside ShowDialog, so Playing is already true.
                Playing = true;
            }
            else
            {
                this.PlayPauseImage.Source = PlayImageSource;
                MP3Engine.PauseMP3();
                Playing = false;
            }
        }

        private static ImageSource PlayImageSource
        {
            get
            {
                // Keeps the assembly location up to and including its last backslash, so
                // X:\dir\app.exe yields X:\dir\play.png; every get decodes the file again.
                string path = Assembly.GetExecutingAssembly().Location.Substring(0, Assembly.GetExecutingAssembly().Location.LastIndexOf("\\") + 1);
                Uri uri = new Uri(path + "play.png");
                PngBitmapDecoder decoder = new PngBitmapDecoder(uri, BitmapCreateOptions.PreservePixelFormat, BitmapCacheOption.Default);
                return decoder.Frames[0];
            }
        }

        private static ImageSource PauseImageSource
        {
            get
            {
                string path = Assembly.GetExecutingAssembly().Location.Substring(0, Assembly.GetExecutingAssembly().Location.LastIndexOf("\\") + 1);
                Uri uri = new Uri(path + "pause.png");
                PngBitmapDecoder decoder = new PngBitmapDecoder(uri, BitmapCreateOptions.PreservePixelFormat, BitmapCacheOption.Default);
                return decoder.Frames[0];
            }
        }

        private void MainUI_KeyUp(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // The exact comparison means Ctrl must be the only modifier held, so Ctrl+Shift+O does
            // nothing.
            if (Keyboard.Modifiers == ModifierKeys.Control && e.Key == Key.O)
            {
                // FileOk calls OpenFile for a chosen file, as for the tray's Open item.
                this.objOpen.ShowDialog();
                return;
            }
        }

        private void MainUI_Activated(object sender, EventArgs e)
        {
            // A margin of -1 on every side asks DWM to make the whole window glass; when
            // composition is off the call returns false and changes nothing.
            AeroAccess.ExtendGlassFrame(this, new Thickness(-1));
        }

        private void MainUI_Closed(object sender, EventArgs e)
        {
            // Hides the tray icon so it does not remain in the notification area after the window
            // is gone.
            this.notifyIcon.Visible = false;
        }

        private void objOpenItem_Click(object sender, EventArgs e)
        {
            this.objOpen.ShowDialog();
        }

        private void notifyIcon_DoubleClick(object sender, EventArgs e)
        {
            // Double-clicking the tray icon toggles between minimized and normal, and brings the
            // window forward when restoring it.
            if (this.WindowState == WindowState.Minimized)
            {
                this.WindowState = WindowState.Normal;
                this.Activate();
            }
            else
            {
                this.WindowState = WindowState.Minimized;
            }
        }

        protected override void OnSourceInitialized(EventArgs e)
        {
            base.OnSourceInitialized(e);
            // The window handle first exists here, so this is the earliest point where
            // ExtendGlassFrame can run without throwing for a missing handle.
            AeroAccess.ExtendGlassFrame(this, new Thickness(-1));
        }

        /// <summary>
        /// Runs only when the user confirms a file, before ShowDialog returns; all three dialog
        /// callers rely on it to start playback.
        /// </summary>
        private void objOpen_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            this.strPath = this.objOpen.FileName;
            this.OpenFile();
        }

        public void OpenFile()
        {
            if (this.strPath != string.Empty)
            {
                MP3Engine.OpenMP3(this.strPath);
                PlayPauseImage.Source = PauseImageSource;
                Playing = true;
            }
        }

	    /// <summary>
	    /// Setting the path does not play it; the next play click or OpenFile call uses the new
	    /// value.
	    /// </summary>
	    public string FilePath
	    {
            get
            {
                return strPath;
            }
            set
            {
                strPath = value;
            }
	    }

	}
}
