// Stand-in for the encoder-settings dialogs of VintaSoft's DemosCommonCode, which no registry
// serves. Each is a modal dialog that edits, in place, the settings object set as EncoderSettings;
// OK writes the edited value into it and Cancel leaves it as it was.
using System;
using System.Drawing;
using System.Windows.Forms;
using Vintasoft.Imaging.Codecs.Encoders;
using Vintasoft.Imaging.Codecs.ImageFiles.JBig2;

namespace DemosCommonCode.Imaging.Codecs.Dialogs
{
    /// <summary>A dialog with one setting above its OK and Cancel buttons.</summary>
    public class EncoderSettingsFormBase : Form
    {
        protected EncoderSettingsFormBase(string title, string label, Control editor)
        {
            Text = title;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ClientSize = new Size(300, 90);
            Label caption = new Label { Text = label, Location = new Point(12, 15), AutoSize = true };
            editor.Location = new Point(150, 12);
            editor.Width = 130;
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(124, 55) };
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(205, 55) };
            Controls.AddRange(new Control[] { caption, editor, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            if (DialogResult == DialogResult.OK)
            {
                Apply();
            }
            base.OnFormClosed(e);
        }

        /// <summary>Writes the edited value into the settings object.</summary>
        protected virtual void Apply() { }
    }

    public class JpegEncoderSettingsForm : EncoderSettingsFormBase
    {
        private readonly NumericUpDown quality;
        private JpegEncoderSettings settings;

        public JpegEncoderSettingsForm() : this(new NumericUpDown { Minimum = 1, Maximum = 100, Value = 75 }) { }

        private JpegEncoderSettingsForm(NumericUpDown quality) : base("JPEG Encoder Settings", "Quality (1-100)", quality)
        {
            this.quality = quality;
        }

        public JpegEncoderSettings EncoderSettings
        {
            get { return settings; }
            set
            {
                settings = value;
                quality.Value = Math.Max(1, Math.Min(100, value.Quality));
            }
        }

        protected override void Apply()
        {
            settings.Quality = (int)quality.Value;
        }
    }

    public class Jpeg2000EncoderSettingsForm : EncoderSettingsFormBase
    {
        private readonly NumericUpDown ratio;
        private Jpeg2000EncoderSettings settings;

        public Jpeg2000EncoderSettingsForm() : this(new NumericUpDown { Minimum = 1, Maximum = 1000, Value = 20 }) { }

        private Jpeg2000EncoderSettingsForm(NumericUpDown ratio) : base("JPEG 2000 Encoder Settings", "Compression ratio", ratio)
        {
            this.ratio = ratio;
        }

        public Jpeg2000EncoderSettings EncoderSettings
        {
            get { return settings; }
            set
            {
                settings = value;
                ratio.Value = Math.Max(1, Math.Min(1000, value.CompressionRatio));
            }
        }

        protected override void Apply()
        {
            settings.CompressionRatio = (int)ratio.Value;
        }
    }

    public class Jbig2EncoderSettingsForm : EncoderSettingsFormBase
    {
        private readonly CheckBox lossy;
        private Jbig2EncoderSettings settings;

        public Jbig2EncoderSettingsForm() : this(new CheckBox { Text = "Lossy" }) { }

        private Jbig2EncoderSettingsForm(CheckBox lossy) : base("JBIG2 Encoder Settings", "Compression", lossy)
        {
            this.lossy = lossy;
        }

        public Jbig2EncoderSettings EncoderSettings
        {
            get { return settings; }
            set
            {
                settings = value;
                lossy.Checked = value.UseLossyCompression;
            }
        }

        protected override void Apply()
        {
            settings.UseLossyCompression = lossy.Checked;
        }
    }
}
