/*
 * Hosts a full-screen landscape video player on a Vitamio VideoView, playing one part of the
 * shared CrossApp.App.playerVideo file list. OnCreate loads the saved part and position, wires the
 * buttons and player listeners, starts playback and a one-second Xamarin.Forms timer running
 * UpdateCallBack. The player listeners then drive the rest: OnPrepared restores the position,
 * OnInfo and OnBufferingUpdate handle the loading overlay, OnCompletion moves to the next part or
 * closes, and OnError reports and closes. OnPause writes "part*position" back into the account's
 * playRecords so that OnResume or a later OnCreate can resume there, and vertical drags adjust
 * music volume through the static onVolumeSlide.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Media;
using Android.Net;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using CrossApp;
using IO.Galvifen.Vitamio;
using IO.Galvifen.Vitamio.Widget;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using ImageButton = Android.Widget.ImageButton;
using MediaPlayer = IO.Galvifen.Vitamio.MediaPlayer;
using VideoView = IO.Galvifen.Vitamio.Widget.VideoView;
using View = Android.Views.View;

namespace TorleLin.Droid
{
  /// <summary>
  /// Handling orientation and screen-size changes in the activity keeps it from being recreated on
  /// rotation, so playback and the static view references stay intact.
  /// </summary>
  [Activity(Label = "Player!", Theme = "@android:style/Theme.Holo.NoActionBar.Fullscreen", ConfigurationChanges = ConfigChanges.KeyboardHidden | ConfigChanges.Orientation | ConfigChanges.ScreenSize | ConfigChanges.SmallestScreenSize, ScreenOrientation = ScreenOrientation.Landscape)]
  public class PlayerActivity : Activity, MediaPlayer.IOnBufferingUpdateListener, MediaPlayer.IOnInfoListener, SeekBar.IOnSeekBarChangeListener, MediaPlayer.IOnCompletionListener, MediaPlayer.IOnVideoSizeChangedListener, MediaPlayer.IOnErrorListener, MediaPlayer.IOnPreparedListener, MediaPlayer.IOnSeekCompleteListener
  {
    private VideoView mmVideoView;
    /// <summary>
    /// Many views are static so the static onVolumeSlide and the nested gesture listener, which
    /// have no activity instance, can reach them; each OnCreate overwrites them.
    /// </summary>
    private static View mVolumeBrightnessLayout;
    private static ImageView mOperationBg;
    private static ImageView mOperationPercent;
    private View mLoadingView;
    private TextView mLoadingText;
    private static TextView mVolumeText;
    private static AudioManager mAudioManager;
    private GestureDetector mGestureDetector;
    /// <summary>
    /// While true, touches skip the gesture and tap handling, and startPlayer sets the source
    /// without starting playback.
    /// </summary>
    private bool isLock;
    private static ImageButton prevBtn;
    private static ImageButton nextBtn;
    private static ImageButton playBtn;
    private static ImageButton backBtn;
    private static ImageButton lockBtn;
    private static ImageButton unlockBtn;
    private static ImageButton sizeBtn;
    private static SeekBar bar;
    /// <summary>
    /// Last duration read by UpdateCallBack; OnStopTrackingTouch uses it to turn seek bar progress
    /// back into a position.
    /// </summary>
    private long mDuration;
    /// <summary>
    /// Set when playback is paused for buffering, so the end-of-buffering info event knows to
    /// restart it.
    /// </summary>
    private bool needResume;
    private int percent;
    private int rate;
    /// <summary>
    /// Guards the speed report in OnInfo so it is sent at most once per activity.
    /// </summary>
    private bool isReported;
    private static View mNextLayout;
    private static View mTopLayout;
    private static View mBottomLayout;
    private TextView mTitle;
    private TextView mMaxLenText;
    private TextView mNowText;
    private TextView logoText;
    private static int mMaxVolume;
    private bool isShowingVideoAd;
    /// <summary>
    /// Tool.GetTimeNow() value from OnCreate; the speed report waits until 15.0 has passed since
    /// it.
    /// </summary>
    private double startTime = -1.0;
    /// <summary>
    /// Highest rate seen before the speed report; -1 until the first rate arrives.
    /// </summary>
    private int maxRate = -1;
    /// <summary>
    /// Returned by UpdateCallBack to keep or stop the Device timer; OnPause and OnDestroy clear it,
    /// OnResume sets it.
    /// </summary>
    private bool isRunning = true;
    private string playUrl = "";
    /// <summary>
    /// Passed to SetVideoLayout; the size button cycles it 2, 3, 0, 1, 2 and so on.
    /// </summary>
    private int layoutType = 2;
    /// <summary>
    /// When the tap-shown controls appeared; -1.0 means no pending auto-hide.
    /// </summary>
    private double appearTime = -1.0;
    /// <summary>
    /// Millisecond position to seek to once the player is prepared; 0 means start from the
    /// beginning.
    /// </summary>
    private long oldPosition;
    /// <summary>
    /// Tracks whether a timer is still alive, because the timer assigns UpdateCallBack's result
    /// here and stops on false; OnResume starts a new one only when this is false.
    /// </summary>
    private bool isTimerOn;

    protected override void OnCreate(Bundle bundle)
    {
      base.OnCreate(bundle);
      // These shared flags let other parts of the app see that the player is open and allow
      // OnPrepared to preload a full-screen ad once for this activity.
      CrossApp.App.isPlaying = true;
      CrossApp.App.isAdReady = false;
      Vitamio.IsInitialized(this);
      this.SetContentView(Resource.Layout.player);
      this.mmVideoView = this.FindViewById<VideoView>(Resource.Id.video_view);
      PlayerActivity.mVolumeBrightnessLayout = this.FindViewById(Resource.Id.volume_layout);
      PlayerActivity.mNextLayout = this.FindViewById(Resource.Id.bottom_layout);
      PlayerActivity.mTopLayout = this.FindViewById(Resource.Id.top_layout);
      PlayerActivity.mOperationBg = (ImageView) this.FindViewById(Resource.Id.volume_icon);
      this.mLoadingText = (TextView) this.FindViewById(Resource.Id.loading_text);
      PlayerActivity.mVolumeText = (TextView) this.FindViewById(Resource.Id.volume_text);
      this.mMaxLenText = (TextView) this.FindViewById(Resource.Id.total_time);
      this.mNowText = (TextView) this.FindViewById(Resource.Id.now_time);
      this.mTitle = (TextView) this.FindViewById(Resource.Id.title);
      this.mLoadingView = this.FindViewById(Resource.Id.loading_layout);
      PlayerActivity.prevBtn = (ImageButton) this.FindViewById(Resource.Id.prev);
      PlayerActivity.nextBtn = (ImageButton) this.FindViewById(Resource.Id.next);
      PlayerActivity.playBtn = (ImageButton) this.FindViewById(Resource.Id.play);
      PlayerActivity.backBtn = (ImageButton) this.FindViewById(Resource.Id.back);
      PlayerActivity.sizeBtn = (ImageButton) this.FindViewById(Resource.Id.size);
      PlayerActivity.lockBtn = (ImageButton) this.FindViewById(Resource.Id.@lock);
      PlayerActivity.unlockBtn = (ImageButton) this.FindViewById(Resource.Id.unlock);
      // The unlock button appears only while the controls are locked.
      PlayerActivity.unlockBtn.Visibility = ViewStates.Gone;
      this.startTime = Tool.GetTimeNow();
      // Bringing the overlays to front keeps them above the video surface.
      PlayerActivity.unlockBtn.BringToFront();
      PlayerActivity.mNextLayout.BringToFront();
      PlayerActivity.mTopLayout.BringToFront();
      PlayerActivity.mVolumeBrightnessLayout.BringToFront();
      this.mLoadingView.BringToFront();
      this.logoText = (TextView) this.FindViewById(Resource.Id.logo_text);
      this.logoText.Text = "示範影音";
      PlayerActivity.bar = (SeekBar) this.FindViewById(Resource.Id.seekbar);
      PlayerActivity.bar.SetOnSeekBarChangeListener(this);
      // The play button toggles: pause when playing, otherwise resume the current source without
      // reloading it.
      PlayerActivity.prevBtn.Click += (o, e) => this.PlayPrev();
      PlayerActivity.nextBtn.Click += (o, e) => this.PlayNext();
      PlayerActivity.playBtn.Click += (o, e) =>
      {
      if (this.isPlaying())
      this.stopPlayer();
      else
      this.startPlayer(null);
      };
      PlayerActivity.backBtn.Click += (o, e) => this.Finish();
      // Locking hides all overlays and leaves only the unlock button, which restores the top and
      // bottom bars but leaves the volume overlay hidden.
      PlayerActivity.lockBtn.Click += (o, e) =>
      {
      this.isLock = true;
      Device.BeginInvokeOnMainThread(() =>
      {
      PlayerActivity.mNextLayout.Visibility = ViewStates.Gone;
      PlayerActivity.mTopLayout.Visibility = ViewStates.Gone;
      PlayerActivity.mVolumeBrightnessLayout.Visibility = ViewStates.Gone;
      PlayerActivity.unlockBtn.Visibility = ViewStates.Visible;
      });
      };
      PlayerActivity.sizeBtn.Click += (o, e) =>
      {
      ++this.layoutType;
      if (this.layoutType > 3)
      this.layoutType = 0;
      this.mmVideoView.SetVideoLayout(this.layoutType, 0.0f);
      };
      PlayerActivity.unlockBtn.Click += (o, e) =>
      {
      this.isLock = false;
      Device.BeginInvokeOnMainThread(() =>
      {
      PlayerActivity.mNextLayout.Visibility = ViewStates.Visible;
      PlayerActivity.mTopLayout.Visibility = ViewStates.Visible;
      PlayerActivity.unlockBtn.Visibility = ViewStates.Gone;
      });
      };
      this.mmVideoView.Holder.SetFormat(Format.Rgbx8888);
      this.mmVideoView.SetOnCompletionListener(this);
      this.mmVideoView.SetOnSeekCompleteListener(this);
      this.mmVideoView.SetOnInfoListener(this);
      this.mmVideoView.SetOnPreparedListener(this);
      this.mmVideoView.SetOnBufferingUpdateListener(this);
      this.mmVideoView.SetOnErrorListener(this);
      PlayerActivity.mAudioManager = (AudioManager) this.GetSystemService(Context.AudioService);
      PlayerActivity.mMaxVolume = PlayerActivity.mAudioManager.GetStreamMaxVolume(Stream.Music);
      // The record key concatenates DetailCodeNow, playerSourceCnt and playerEP; a value such as
      // "3*125000" makes part 3 current and queues a seek to 125000 ms.
      if (CrossApp.App.account.playRecords.ContainsKey(CrossApp.App.DetailCodeNow + CrossApp.App.playerSourceCnt + CrossApp.App.playerEP.ToString()))
      {
      string playRecord = CrossApp.App.account.playRecords[CrossApp.App.DetailCodeNow + CrossApp.App.playerSourceCnt + CrossApp.App.playerEP.ToString()];
      if (playRecord.IndexOf("*") >= 0)
      {
        string[] strArray = playRecord.Split('*');
        CrossApp.App.playerPartNow = Convert.ToInt32(strArray[0]);
        this.oldPosition = Convert.ToInt32(strArray[1]);
      }
      }
      this.playUrl = "";
      // An out-of-range saved part index falls back to the first part; with 2 files a saved index
      // 2 becomes 0.
      if (CrossApp.App.playerVideo != null && CrossApp.App.playerPartNow >= CrossApp.App.playerVideo.files.Count)
      CrossApp.App.playerPartNow = 0;
      if (CrossApp.App.playerVideo != null && CrossApp.App.playerVideo.files[CrossApp.App.playerPartNow].furl != null)
      this.playUrl = CrossApp.App.playerVideo.files[CrossApp.App.playerPartNow].furl;
      // With no usable URL the activity stays open but never starts playback, the timer or the
      // gesture detector.
      if (this.playUrl == "")
      return;
      if (CrossApp.App.isLocked)
      {
      this.logoText = (TextView) this.FindViewById(Resource.Id.logo_text);
      this.logoText.Text = "";
      }
      this.mTitle.Text = CrossApp.App.playerTitle;
      this.mmVideoView.RequestFocus();
      this.mGestureDetector = new GestureDetector(this, new PlayerActivity.MyGestureListener());
      this.RequestedOrientation = ScreenOrientation.Landscape;
      this.startPlayer(this.playUrl);
      this.isTimerOn = true;
      // Device.StartTimer repeats while the callback returns true, so the timer lives as long as
      // UpdateCallBack returns isRunning.
      Device.StartTimer(TimeSpan.FromSeconds(1.0), () => this.isTimerOn = this.UpdateCallBack());
      this.Window.AddFlags(WindowManagerFlags.KeepScreenOn);
      if (CrossApp.App.root == null)
      return;
      // Resets the detail page, if one exists, once playback has begun.
      CrossApp.App.root.detailPage?.Reset();
    }

    /// <summary>
    /// Runs every second and directly after start or prepare, syncing the seek bar and time labels
    /// and auto-hiding the controls; it returns isRunning to keep or stop the timer.
    /// </summary>
    private bool UpdateCallBack()
    {
      try
      {
        // Progress is only refreshed while the bottom bar is shown.
        if (PlayerActivity.mNextLayout.Visibility == ViewStates.Visible)
        {
          long currentPosition = this.mmVideoView.CurrentPosition;
          long duration = this.mmVideoView.Duration;
          // Progress is per mille of duration: 30000 ms of 120000 ms gives 1000 * 30000 / 120000 =
          // 250; a zero duration before preparation leaves the bar unchanged.
          if (duration > 0L)
            PlayerActivity.bar.Progress = (int) (1000L * currentPosition / duration);
          int bufferPercentage = this.mmVideoView.BufferPercentage;
          // Buffer percentage is scaled to the same per-mille range, so 45 percent becomes 450.
          PlayerActivity.bar.SecondaryProgress = bufferPercentage * 10;
          this.mDuration = duration;
          Device.BeginInvokeOnMainThread(() =>
          {
          TimeSpan timeSpan = TimeSpan.FromMilliseconds(currentPosition);
          // Times show as hours, minutes and seconds; 3725000 ms reads 01:02:05.
          this.mNowText.Text = string.Format("{0:D2}:{1:D2}:{2:D2}", timeSpan.Hours, timeSpan.Minutes, timeSpan.Seconds);
          timeSpan = TimeSpan.FromMilliseconds(duration);
          this.mMaxLenText.Text = string.Format("{0:D2}:{1:D2}:{2:D2}", timeSpan.Hours, timeSpan.Minutes, timeSpan.Seconds);
          });
        }
        // Controls shown by a tap hide once Tool.GetTimeNow() has moved more than 4.0 past
        // appearTime; appearTime is reset so this fires once.
        if (PlayerActivity.mTopLayout.Visibility == ViewStates.Visible && this.appearTime > 0.0 && Tool.GetTimeNow() - this.appearTime > 4.0)
          Device.BeginInvokeOnMainThread(() =>
          {
          this.appearTime = -1.0;
          PlayerActivity.mNextLayout.Visibility = ViewStates.Gone;
          PlayerActivity.mTopLayout.Visibility = ViewStates.Gone;
          PlayerActivity.mVolumeBrightnessLayout.Visibility = ViewStates.Gone;
          });
      }
      catch (Exception ex)
      {
        Console.WriteLine("[INFO]" + ex.Message);
      }
      return this.isRunning;
    }

    /// <summary>
    /// Sets music volume from a drag fraction relative to the volume at gesture start; mVolume is
    /// -1 until the first slide of a gesture reads the current volume, and a touch Up resets it.
    /// </summary>
    public static void onVolumeSlide(float percent)
    {
      if (PlayerActivity.mVolume == -1)
      {
        PlayerActivity.mVolume = PlayerActivity.mAudioManager.GetStreamVolume(Stream.Music);
        if (PlayerActivity.mVolume < 0)
          PlayerActivity.mVolume = 0;
        PlayerActivity.mOperationBg.SetImageResource(Resource.Drawable.player_volume);
        PlayerActivity.mVolumeBrightnessLayout.Visibility = ViewStates.Visible;
      }
      // With mMaxVolume 15 and a starting volume of 4, a slide of 0.5 gives 7 + 4 = 11; results
      // are clamped to 0..mMaxVolume.
      int volume = (int) (percent * PlayerActivity.mMaxVolume) + PlayerActivity.mVolume;
      if (volume > PlayerActivity.mMaxVolume)
        volume = PlayerActivity.mMaxVolume;
      else if (volume < 0)
        volume = 0;
      PlayerActivity.mAudioManager.SetStreamVolume(Stream.Music, volume, 0);
      // The label shows the rounded percentage of maximum, so 11 of 15 reads 73.
      double num = (double) volume / (double) PlayerActivity.mMaxVolume * 100.0;
      double d = Math.Round(num, 0);
      PlayerActivity.mVolumeText.Text = string.Format("音量：{0}%", d.ToString());
    }

    /// <summary>
    /// Pauses without releasing the source, so startPlayer(null) can resume from the same point.
    /// </summary>
    private void stopPlayer()
    {
      if (this.mmVideoView == null)
        return;
      this.mmVideoView.Pause();
      PlayerActivity.playBtn.SetImageResource(Resource.Drawable.player_play);
    }

    /// <summary>
    /// With a URL it loads that source first; with null it just resumes the current one. Exceptions
    /// are logged and reported through WebIO rather than thrown.
    /// </summary>
    private void startPlayer(string playUrl = null)
    {
      try
      {
        if (this.mmVideoView != null)
        {
          if (playUrl != null)
          {
            // Any URL containing "http" goes through SetVideoURI, optionally with headers;
            // anything else is treated as a path.
            if (playUrl.IndexOf("http") >= 0)
            {
              Dictionary<string, string> keyValuePairs = new Dictionary<string, string>();
              string str = "";
              // A quality value like "headers=A: 1|B: 2" becomes "A: 1\r\nB: 2\r\n" under the
              // "headers" key; segments of one character or less are dropped.
              if (CrossApp.App.playerVideo.quality != null && CrossApp.App.playerVideo.quality != "" && CrossApp.App.playerVideo.quality.IndexOf("headers=") >= 0)
              {
                string[] strArray = CrossApp.App.playerVideo.quality.Replace("headers=", "").Split('|');
                for (int index = 0; index < strArray.Length; ++index)
                {
                  if (strArray[index].Length > 1)
                    str = str + strArray[index] + "\r\n";
                }
                if (str.Length > 1)
                  keyValuePairs["headers"] = str;
              }
              if (keyValuePairs.Count > 0)
                this.mmVideoView.SetVideoURI(Android.Net.Uri.Parse(playUrl), keyValuePairs);
              else
                this.mmVideoView.SetVideoURI(Android.Net.Uri.Parse(playUrl));
            }
            else
              this.mmVideoView.SetVideoPath(playUrl);
          }
          // When locked, the source is set but playback is not started.
          if (this.isLock)
            return;
          this.mmVideoView.Start();
          // Refreshes the bar and labels right away instead of waiting up to a second for the
          // timer.
          this.UpdateCallBack();
          PlayerActivity.playBtn.SetImageResource(Resource.Drawable.player_pause);
        }
      }
      catch (Exception ex)
      {
        Console.WriteLine("[INFO]" + ex.Message);
        WebIO.shared.sendError("debugPoint=" + CrossApp.App.debugPoint + "&error=VideoPlay_" + ex.Message + "_" + System.Uri.EscapeDataString(playUrl ?? ""));
      }
    }

    /// <summary>
    /// Reports false when there is no video view.
    /// </summary>
    private bool isPlaying()
    {
      if (this.mmVideoView != null)
        return this.mmVideoView.IsPlaying;
      return false;
    }

    /// <summary>
    /// Saves the current part and millisecond position into the existing play record and pauses; a
    /// record is only updated, never created here.
    /// </summary>
    protected override void OnPause()
    {
      this.isRunning = false;
      if (this.mmVideoView != null)
      {
        // The value is written as "part*position", the form OnCreate and OnResume split on '*'.
        if (CrossApp.App.account.playRecords.ContainsKey(CrossApp.App.DetailCodeNow + CrossApp.App.playerSourceCnt + CrossApp.App.playerEP.ToString()))
          CrossApp.App.account.playRecords[CrossApp.App.DetailCodeNow + CrossApp.App.playerSourceCnt + CrossApp.App.playerEP.ToString()] = CrossApp.App.playerPartNow.ToString() + "*" + this.mmVideoView.CurrentPosition.ToString();
        this.stopPlayer();
      }
      base.OnPause();
    }

    /// <summary>
    /// Restarts the timer if the previous one stopped, then reloads the saved part and position and
    /// resumes if the player is not playing.
    /// </summary>
    protected override void OnResume()
    {
            this.isRunning = true;
            base.OnResume();
            if (!this.isTimerOn && this.playUrl != "")
            {
                this.isTimerOn = true;
                Device.StartTimer(TimeSpan.FromSeconds(1.0), () => this.isTimerOn = this.UpdateCallBack());
            }
            if (this.mmVideoView != null && !this.mmVideoView.IsPlaying)
            {
                if (CrossApp.App.account.playRecords.ContainsKey(CrossApp.App.DetailCodeNow + CrossApp.App.playerSourceCnt + CrossApp.App.playerEP.ToString()))
                {
                    string str = CrossApp.App.account.playRecords[CrossApp.App.DetailCodeNow + CrossApp.App.playerSourceCnt + CrossApp.App.playerEP.ToString()];
                    if (str.IndexOf("*") >= 0)
                    {
                        string[] strArray = str.Split('*');
                        CrossApp.App.playerPartNow = Convert.ToInt32(strArray[0]);
                        this.oldPosition = Convert.ToInt32(strArray[1]);
                    }
                }
                // startPlayer(null) resumes the loaded source; the reloaded oldPosition is applied
                // only when OnPrepared next runs.
                this.startPlayer(null);
            }
    }

    /// <summary>
    /// Clears the shared playing flag, stops an active player and stops the timer on its next tick.
    /// </summary>
    protected override void OnDestroy()
    {
      CrossApp.App.isPlaying = false;
      if (this.mmVideoView != null && this.isPlaying())
        this.mmVideoView.StopPlayback();
      this.isRunning = false;
      base.OnDestroy();
    }

    /// <summary>
    /// Moves to the previous part from its start; nothing happens with no video, a single file or
    /// when already on the first part.
    /// </summary>
    public void PlayPrev()
    {
      if (CrossApp.App.playerVideo == null || CrossApp.App.playerVideo.files.Count <= 1 || CrossApp.App.playerPartNow <= 0)
        return;
      Toast.MakeText(this, "播放上一節", ToastLength.Short).Show();
      --CrossApp.App.playerPartNow;
      this.oldPosition = 0L;
      this.startPlayer(CrossApp.App.playerVideo.files[CrossApp.App.playerPartNow].furl);
    }

    /// <summary>
    /// Drops the saved play record so the finished entry is not resumed, then advances one part; it
    /// returns false with no video, a single file, no later part or no App.root, and OnCompletion
    /// then closes the activity.
    /// </summary>
    public bool PlayNext()
    {
      try
      {
        if (CrossApp.App.account.playRecords.ContainsKey(CrossApp.App.DetailCodeNow + CrossApp.App.playerSourceCnt + CrossApp.App.playerEP.ToString()))
          CrossApp.App.account.playRecords.Remove(CrossApp.App.DetailCodeNow + CrossApp.App.playerSourceCnt + CrossApp.App.playerEP.ToString());
      }
      catch (Exception ex)
      {
        Console.WriteLine("[INFO]Play Next Error:" + ex.Message);
      }
      // With 3 files and playerPartNow 2, 2 + 1 >= 3 so there is no next part.
      if (CrossApp.App.playerVideo == null || CrossApp.App.playerVideo.files.Count <= 1 || CrossApp.App.playerPartNow + 1 >= CrossApp.App.playerVideo.files.Count || CrossApp.App.root == null)
        return false;
      Toast.MakeText(this, "播放下一節", ToastLength.Short).Show();
      ++CrossApp.App.playerPartNow;
      this.oldPosition = 0L;
      this.startPlayer(CrossApp.App.playerVideo.files[CrossApp.App.playerPartNow].furl);
      return true;
    }

    /// <summary>
    /// While unlocked, gestures go to the detector first; a tap Down toggles the overlay bars and
    /// an Up ends the current volume slide.
    /// </summary>
    public override bool OnTouchEvent(MotionEvent e)
    {
      if (!this.isLock)
      {
        // A gesture the detector reports as handled returns at once, skipping the tap toggle.
        if (this.mGestureDetector != null && this.mGestureDetector.OnTouchEvent(e))
          return true;
        switch (e.Action & MotionEventActions.Mask)
        {
          case MotionEventActions.Down:
            if (CrossApp.App.playerVideo == null)
              break;
            Device.BeginInvokeOnMainThread(() =>
            {
            // Showing the bars records appearTime for the auto-hide in UpdateCallBack; hiding them
            // cancels it.
            if (PlayerActivity.mNextLayout.Visibility != ViewStates.Visible)
            {
            this.appearTime = Tool.GetTimeNow();
            PlayerActivity.mNextLayout.Visibility = ViewStates.Visible;
            PlayerActivity.mTopLayout.Visibility = ViewStates.Visible;
            }
            else
            {
            this.appearTime = -1.0;
            PlayerActivity.mNextLayout.Visibility = ViewStates.Gone;
            PlayerActivity.mTopLayout.Visibility = ViewStates.Gone;
            PlayerActivity.mVolumeBrightnessLayout.Visibility = ViewStates.Gone;
            }
            });
            break;
          case MotionEventActions.Up:
            // Resetting to -1 makes the next drag read a fresh starting volume.
            PlayerActivity.mVolume = -1;
            break;
        }
      }
      return base.OnTouchEvent(e);
    }

    public void OnProgressChanged(SeekBar seekBar, int progress, bool fromUser)
    {
    }

    public void OnStartTrackingTouch(SeekBar seekBar)
    {
    }

    /// <summary>
    /// Seeks only on release: with mDuration 120000 and progress 250, 120000 * 250 / 1000 = 30000
    /// ms; a value past the duration is held one millisecond below it.
    /// </summary>
    public void OnStopTrackingTouch(SeekBar seekBar)
    {
        try
        {
                int progress = seekBar.Progress;
                long num = this.mDuration * progress / 1000L;
                if (num > this.mmVideoView.Duration)
                    num = this.mmVideoView.Duration - 1;
                this.mmVideoView.SeekTo(num);
        }
        catch (Exception ex)
        {
            Console.WriteLine("[INFO]" + ex.Message);
           WebIO.shared.sendError("debugPoint=" + CrossApp.App.debugPoint + "&error=OnStopTrackingTouch_" + ex.Message + "_" + System.Uri.EscapeDataString(this.playUrl));
        }
    }

    public void OnSeekComplete(MediaPlayer arg0)
    {
      long currentPosition = this.mmVideoView.CurrentPosition;
    }

    /// <summary>
    /// Counts a finished play, then advances to the next part or closes the activity.
    /// </summary>
    public void OnCompletion(MediaPlayer arg0)
    {
      try
      {
        if (CrossApp.App.root != null)
          ++CrossApp.App.account.playCnt;
      }
      catch (Exception ex)
      {
        Console.WriteLine(ex.Message);
      }
      // When the reported position passes the duration, the activity shows a toast and stays open
      // instead of advancing.
      if (arg0.CurrentPosition > arg0.Duration)
      {
        Toast.MakeText(this, "本片源不支援拖動進度", ToastLength.Short).Show();
        return;
      }
      if (this.PlayNext())
        return;
      this.Finish();
    }

    /// <summary>
    /// Handles player info codes: 701 pauses and shows the loading overlay, 702 resumes and hides
    /// it, 901 records the rate carried in arg2. Returns true for every code.
    /// </summary>
    public bool OnInfo(MediaPlayer arg0, int arg1, int arg2)
    {
            switch (arg1)
            {
                // Playback is paused only if it was running, and needResume records that so the
                // 702 case restarts it.
                case 701:
                    if (this.isPlaying())
                    {
                        this.stopPlayer();
                        this.needResume = true;
                    }
                    this.mLoadingView.Visibility = ViewStates.Visible;
                    this.mLoadingText.Text = string.Format("緩存中 {0} KB/S {1} %", this.rate, this.percent);
                    break;
                // Resumes only when this activity paused for buffering and no video ad is showing;
                // needResume is cleared either way.
                case 702:
                    if (this.needResume && !this.isShowingVideoAd)
                        this.startPlayer(null);
                    this.needResume = false;
                    this.mLoadingView.Visibility = ViewStates.Gone;
                    break;
                // Before the one-time report, the highest rate is tracked; once 15.0 has passed
                // since startTime, maxRate is sent once.
                case 901:
                    this.rate = arg2;
                    if (!this.isReported)
                    {
                        this.maxRate = Math.Max(this.rate, this.maxRate);
                        if (Tool.GetTimeNow() - this.startTime >= 15.0)
                        {
                            this.isReported = true;
                            WebIO.shared.sendError("speedtest=" + this.maxRate + "&playUrl=" + System.Uri.EscapeDataString(this.playUrl));
                        }
                    }
                    if (this.mLoadingView.Visibility == ViewStates.Visible)
                    {
                        this.mLoadingText.Text = string.Format("緩存中 {0} KB/S {1} %", this.rate, this.percent);
                        break;
                    }
                    break;
                case 801:
                    break;
            }
        return true;
    }

    /// <summary>
    /// Shows the title with a one-based part counter, such as "Title - 2 / 5" for part index 1 of
    /// 5, and applies any pending resume seek once.
    /// </summary>
    public void OnPrepared(MediaPlayer arg0)
    {
      this.mTitle.Text = CrossApp.App.playerTitle + " - " + (CrossApp.App.playerPartNow + 1) + " / " + CrossApp.App.playerVideo.files.Count;
      if (this.oldPosition != 0L)
      {
        this.mmVideoView.SeekTo(this.oldPosition);
        Toast.MakeText(this, "回復到上一次的位置", ToastLength.Short).Show();
        this.oldPosition = 0L;
      }
      this.UpdateCallBack();
      // isAdReady was cleared in OnCreate, so the ad preload runs on the first prepare of this
      // activity and only when App.root exists.
      if (CrossApp.App.isAdReady || CrossApp.App.root == null)
        return;
      CrossApp.App.isAdReady = true;
      CrossApp.App.PreloadFullScreenAdEx(false);
    }

    /// <summary>
    /// Stores the buffered percentage for the loading text and updates it only while the overlay is
    /// visible.
    /// </summary>
    public void OnBufferingUpdate(MediaPlayer arg0, int _percent)
    {
      this.percent = _percent;
      if (this.mLoadingView.Visibility != ViewStates.Visible)
        return;
      this.mLoadingText.Text = string.Format("緩存中 {0} KB/S {1} %", this.rate, this.percent);
    }

    public void OnVideoSizeChanged(MediaPlayer mp, int width, int height)
    {
    }

    /// <summary>
    /// Shows a toast, sends a report with the error code, title, source, rate and URL unless the
    /// app is locked, and closes the player; returning true marks the error handled.
    /// </summary>
    public bool OnError(MediaPlayer mp, int whatError, int extra)
    {
      if (!CrossApp.App.isLocked)
      {
        Toast.MakeText(this, string.Format("片源無法播放({0})，你可嘗試選擇其他分流", whatError), ToastLength.Long).Show();
        WebIO.shared.sendError("videoerror=InvalidVideo(" + whatError + ")_" + System.Uri.EscapeDataString(CrossApp.App.playerTitle) + "&sourcename=" + System.Uri.EscapeDataString(CrossApp.App.playerSource) + "&speed=" + this.rate + "kb&url=" + System.Uri.EscapeDataString(this.playUrl));
      }
      else
        Toast.MakeText(this, "影片格式不正確", ToastLength.Long).Show();
      this.Finish();
      return true;
    }

    /// <summary>
    /// Starting volume for the current slide, or -1 when none is in progress.
    /// </summary>
    private static int mVolume = -1;

    /// <summary>
    /// Turns vertical drags into volume changes; other gestures keep the base behaviour.
    /// </summary>
    private class MyGestureListener : GestureDetector.SimpleOnGestureListener
    {
      public override bool OnDoubleTap(MotionEvent e)
      {
        return base.OnDoubleTap(e);
      }

      /// <summary>
      /// Uses the total drag from the gesture start, not the per-event distance: an upward drag of
      /// 360 px on a page height of 720 gives a slide of 0.5.
      /// </summary>
      public override bool OnScroll(MotionEvent e1, MotionEvent e2, float distanceX, float distanceY)
      {
        float x = e1.GetX();
        float y1 = e1.GetY();
        int y2 = (int) e2.GetY();
        Convert.ToInt32(CrossApp.App.PageWidth);
        int num = Convert.ToInt32(CrossApp.App.PageHeight);
        PlayerActivity.onVolumeSlide((y1 - y2) / (float) num);
        return base.OnScroll(e1, e2, distanceX, distanceY);
      }
    }
  }
}
