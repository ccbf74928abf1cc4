/*
 * Runs a camera capture loop on a worker thread and shows, in a small form, how many snapshot
 * callbacks have arrived and how many fast-frame calls failed. The Start button sizes a frame
 * buffer from SnapStruct's format, runs threadTakeFast.DoWork on a new thread with CameraHandle,
 * and starts a 500 ms timer whose callback marshals RefreshCounter onto the UI thread through
 * BeginInvoke. The worker's counters are plain int fields that the UI thread reads while the
 * worker and the library callback write them. Stop, and closing the form, end the timer, ask the
 * worker to stop and wait for its thread to finish.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using static Lumenera.USB.dll;
using Lumenera.USB;
using System.Threading;


namespace Snapshots
{
    public class TriggerCounter : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox TriggerCounterTB;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.TextBox tbNbErrors;
        private System.Windows.Forms.Label label2;

        //cameraHandle
        private IntPtr camera;

        //snapStructure
        LucamSnapshot snap;

        public bool stopThread;
        public bool ThreadRunning;

        threadTakeFast fastTake;

        private Thread TakeFastWorker;

        TimerCallback timerDelegate;

        private System.Threading.Timer timerRefresh;

        // delegate
        delegate void RefreshCounterDelegate();

        RefreshCounterDelegate captureHandler;

        /// <summary>
        /// Built in TriggerCounter_Load and passed as the timer state, so each tick finds
        /// RefreshCounter through it.
        /// </summary>
        myState timerState;
        

        public TriggerCounter()
        {
            InitializeComponent();

            stopThread = false;
            ThreadRunning = false;
           

            //initalize camera handle
            camera = IntPtr.Zero;

            snap = new LucamSnapshot();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TriggerCounter));
            this.label1 = new System.Windows.Forms.Label();
            this.TriggerCounterTB = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.tbNbErrors = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(44, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Counter";
            this.label1.Click += new System.EventHandler(this.label1_Click);
            // 
            // TriggerCounterTB
            // 
            this.TriggerCounterTB.Location = new System.Drawing.Point(16, 30);
            this.TriggerCounterTB.Name = "TriggerCounterTB";
            this.TriggerCounterTB.ReadOnly = true;
            this.TriggerCounterTB.Size = new System.Drawing.Size(100, 20);
            this.TriggerCounterTB.TabIndex = 1;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(122, 28);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 2;
            this.button1.Text = "Start";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // tbNbErrors
            // 
            this.tbNbErrors.Location = new System.Drawing.Point(16, 56);
            this.tbNbErrors.Name = "tbNbErrors";
            this.tbNbErrors.ReadOnly = true;
            this.tbNbErrors.Size = new System.Drawing.Size(100, 20);
            this.tbNbErrors.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(119, 59);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(71, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "NB ERRORS";
            // 
            // TriggerCounter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(205, 116);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbNbErrors);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.TriggerCounterTB);
            this.Controls.Add(this.label1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "TriggerCounter";
            this.Text = "Trigger Counter";
            this.Load += new System.EventHandler(this.TriggerCounter_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.TriggerCounter_Paint);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TriggerCounter_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public IntPtr CameraHandle
        {
            get { return (camera); }
            set { camera = value; }

        }

        public LucamSnapshot SnapStruct
        {
            get { return (snap); }
            set { snap = value; }

        }

        private void label1_Click(object sender, EventArgs e)
        {

        }

        private void TriggerCounter_Load(object sender, EventArgs e)
        {
            captureHandler = new RefreshCounterDelegate(this.RefreshCounter);

            timerState = new myState();
            timerState.callBackCounter = captureHandler;

        }

        private void TriggerCounter_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (TakeFastWorker != null)
            {
                if (TakeFastWorker.IsAlive)
                {

                    // The timer is disposed, and a tick that is already running is waited for,
                    // before the worker is stopped, so no refresh is queued once the form closes.
                    using (ManualResetEvent ticked = new ManualResetEvent(false))
                    {
                        timerRefresh.Dispose(ticked);
                        ticked.WaitOne();
                    }

                    fastTake.Stopwork();

                    do
                    {

                    } while (TakeFastWorker.IsAlive);

                }
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            if (button1.Text.Contains("Start"))
            {
                int imageSize = 0;
                // Integer division by the subsampling factors, for example 1280x1024 with
                // subsampling 2 gives 640*512 = 327680 bytes, and a factor of 0 throws
                // DivideByZeroException.
                imageSize = (snap.Format.Width / snap.Format.SubSampleX) * (snap.Format.Height/snap.Format.SubSampleY);

                if (snap.Format.PixelFormat == LucamPixelFormat.LUCAM_PF_16)
                {
                    // 2 Bytes per pixel
                    imageSize = imageSize * 2;
                }


                fastTake = new threadTakeFast(camera, imageSize);
                TakeFastWorker = new Thread(new ThreadStart(fastTake.DoWork));

                timerDelegate = new TimerCallback(this.updateCounter);

                button1.Text = "&Stop";
                TakeFastWorker.Start();
                // The first tick comes 500 ms after the worker starts, then every 500 ms, each on
                // a thread-pool thread.
                timerRefresh = new System.Threading.Timer(timerDelegate, timerState, 500, 500);
            }
            else
            {

                timerRefresh.Dispose();

                fastTake.Stopwork();
                // Spins on IsAlive until DoWork returns, which happens once the current
                // LucamTakeFastFrame call ends and the loop sees the stop flag.
                do
                {

                } while (TakeFastWorker.IsAlive);

                // Both counts are read once the worker has ended, so every frame is shown.
                TriggerCounterTB.Text = fastTake.GetCounter().ToString();
                tbNbErrors.Text = fastTake.GetNbError().ToString();

                button1.Text = "&Start";

                

            }
            
        }

        private void RefreshCounter()
        {
            TriggerCounterTB.Text = fastTake.GetCounter().ToString();
            TriggerCounterTB.Refresh();


            tbNbErrors.Text = fastTake.GetNbError().ToString();
            tbNbErrors.Refresh();

           


            this.Refresh();

        }

        void updateCounter(Object StateInfo)
        {
            myState state = (myState)StateInfo;
             

           // Posts RefreshCounter to the UI thread without blocking the timer thread, so the text
           // boxes are only touched on the thread that owns them.
           this.BeginInvoke(state.callBackCounter);
        }

        private void TriggerCounter_Paint(object sender, PaintEventArgs e)
        {
            TriggerCounterTB.Refresh();

        }
    }

    /// <summary>
    /// Carries the delegate a timer tick hands to BeginInvoke.
    /// </summary>
    public class myState
    {
        public Delegate callBackCounter;
        public myState()
        {
        }
    }


    /// <summary>
    /// Owns the capture loop and its two counters, and one instance serves one Start/Stop cycle
    /// because the counter and buffer are set up only in the constructor.
    /// </summary>
    public class threadTakeFast
    {

        private Boolean _shouldStop;
        private int _Counter;
        private IntPtr _hcam;
        private Boolean _isError;
        private int _imageSize;
        private byte[] _rawImage;
        private int _ErrorCounter;


        /// <summary>
        /// Held in a field so the delegate stays referenced for as long as the native library may
        /// call it.
        /// </summary>
        private LucamStreamingCallback snapCallBack;

        private int callbackId = -1;



        public threadTakeFast(IntPtr hcam, int imageSize)
        {

            _hcam = hcam;
            _shouldStop = false;
            _Counter = 0;
            _isError = false;
            _imageSize = imageSize;
            _rawImage = new byte[imageSize];
        }


        public void DoWork()
        {
            _ErrorCounter = 0;


            // Establish event handler for capture finished
            snapCallBack = new LucamStreamingCallback(this.SnapCallback);
            // The returned id is needed later to remove this same callback.
            callbackId = dll.LucamAddSnapshotCallback(_hcam, snapCallBack, IntPtr.Zero);

            // Each failed LucamTakeFastFrame call adds one error, and _rawImage is overwritten by
            // every frame.
            while (!_shouldStop && !_isError)
            {
                if (!dll.LucamTakeFastFrame(_hcam, _rawImage))
                {
                    _ErrorCounter++;
                }

            }

            _shouldStop = true;
            // Removed only after the loop has ended, so no snapshot callback is left registered
            // once DoWork returns.
            dll.LucamRemoveSnapshotCallback(_hcam, callbackId);



        }

        /// <summary>
        /// Called by the library for each snapshot, it counts callbacks, while failed frame calls
        /// are counted separately in DoWork.
        /// </summary>
        private void SnapCallback(IntPtr pContext, IntPtr pData, Int32 n)
        {
            _Counter = _Counter + 1;
            Thread.Sleep(1);

        }

        public void Stopwork()
        {
            _shouldStop = true;
        }


        public int GetNbError()
        {
            return _ErrorCounter;
        }

        public int GetCounter()
        {
            return _Counter;
        }



        public Boolean IsError()
        {
            return _isError;
        }



        public void resetError()
        {

            _isError = false;
        }

    }
}
