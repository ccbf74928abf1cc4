/*
 * Shows the camera's version information in a dialog and lets the user save that text to a file.
 * The owner sets cameraHandle and CameraEmulation before the form loads. On load the versions are
 * read from the camera into ver and shown in the text box, and Save writes the same ver.Format()
 * text to the chosen file.
 */
using System;
using System.Windows.Forms;
using Lumenera.USB;
using static Lumenera.USB.dll;
using System.IO;

namespace Snapshots
{
    public partial class AboutForm : Form
    {

        IntPtr hCam = IntPtr.Zero;
        LucamVersion ver = new LucamVersion();
        public AboutForm()
        {
            InitializeComponent();
        }

        private void AboutSaveBtn_Click(object sender, EventArgs e)
        {
            SaveFileDialog sf = new SaveFileDialog();
            sf.SupportMultiDottedExtensions = true;
            sf.Filter = "All Files (*.*)|*.*|Text Files (*.txt)|*.txt";
            if (sf.ShowDialog() == DialogResult.OK)
            {
                Stream saveFileStream = sf.OpenFile();

                StreamWriter writeFile = new StreamWriter(saveFileStream);
                writeFile.Write(ver.Format());
                writeFile.Close();
            }
        }

        /// <summary>
        /// Write-only, and it must be set before the form loads, since AboutForm_Load reads hCam
        /// once.
        /// </summary>
        public IntPtr cameraHandle
        {
            set
            {
                hCam = value;
            }
        }
        bool emulation = false;
        public bool CameraEmulation
        {
            get
            {
                return emulation;
            }
            set
            {
                emulation = value;
            }
        }

        private void AboutForm_Load(object sender, EventArgs e)
        {
            if (emulation == false)
            {
                try
                {
                    // When emulating, or when this call throws, ver keeps its default-constructed
                    // value, and that is what Save writes.
                    ver = api.GetVersion(hCam);
                    textBox.Text = ver.Format();
                }
                catch
                {
                    MessageBox.Show("Error: Cannot Get camera versions", "Blank Camera", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                }
            }
        }

        private void AboutOkBtn_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
