/*
 * Stand-in for the ActiveX fingerprint-reader control Axzkonline.AxAFXOnlineMain that
 * FingerTemplateForm hosts, hidden, to enroll and verify a finger; neither the control nor a
 * reader can be had here. It has the members the form calls, no more.
 *
 * Input: each press of a finger on the reader is asked for in a small window ("Fingerprint
 * reader") showing the hint the form set (SetVerHint) and the press number; the person types
 * what stands for the finger placed (any text, "Ann right index"). Cancel or an empty text is no
 * finger.
 * Register takes EnrollCount presses, which must be the same finger, and keeps the template as
 * finger 0 (GetRegFingerTemplate gives null for the other nine); GetVerTemplate takes one press.
 *
 * Template (Base64 text, as the form shows and uploads it):
 *   byte 0      the engine version (FPEngineVersion, "10")
 *   byte 1      the number of presses it was made from
 *   bytes 2-33  the finger's features: SHA-256 of the text pressed (UTF-8)
 * MatchFinger says whether two templates hold the same features.
 */
namespace Axzkonline
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Security.Cryptography;
    using System.Text;
    using System.Windows.Forms;

    public class AxAFXOnlineMain : Control, ISupportInitialize
    {
        private const int HeaderLength = 2;
        private const int FeatureLength = 32;

        // Finger 0 to 9 as the last Register left them.
        private string[] registered = new string[10];

        public int EnrollCount { get; set; }
        public string SetVerHint { get; set; }
        public string FPEngineVersion { get; set; }
        public bool IsSupportDuress { get; set; }

        /// <summary>
        /// The template of the last GetVerTemplate.
        /// </summary>
        public string VerifyTemplate { get; private set; }

        /// <summary>
        /// The saved state of the ActiveX control; the stand-in keeps none.
        /// </summary>
        public AxHost.State OcxState { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        /// <summary>
        /// The control's texts come from this file; the stand-in's window is in English.
        /// </summary>
        public void SetLanguageFile(string fileName)
        {
        }

        public bool Register()
        {
            registered = new string[10];
            byte[] features = null;
            for (int press = 1; press <= EnrollCount; press++)
            {
                byte[] pressed = Press(SetVerHint + " - press " + press + " of " + EnrollCount);
                if (pressed == null || (features != null && !pressed.SequenceEqual(features)))
                {
                    return false;
                }
                features = pressed;
            }
            if (features == null)
            {
                return false;
            }
            registered[0] = Template(features, EnrollCount);
            return true;
        }

        public string GetRegFingerTemplate(int fingerIndex)
        {
            return registered[fingerIndex];
        }

        public bool GetVerTemplate()
        {
            byte[] features = Press(SetVerHint);
            VerifyTemplate = features == null ? null : Template(features, 1);
            return features != null;
        }

        public bool MatchFinger(string verifyTemplate, string registeredTemplate)
        {
            byte[] a = Features(verifyTemplate);
            byte[] b = Features(registeredTemplate);
            return a != null && b != null && a.SequenceEqual(b);
        }

        // One finger on the reader: its features, or null when none was placed.
        private static byte[] Press(string hint)
        {
            using (Form prompt = new Form())
            {
                Label label = new Label { Text = hint + "\nPlace a finger: type what stands for it.", Location = new Point(8, 8), Size = new Size(300, 30) };
                TextBox finger = new TextBox { Location = new Point(8, 42), Size = new Size(300, 20) };
                Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(152, 70) };
                Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(233, 70) };
                prompt.Controls.AddRange(new Control[] { label, finger, ok, cancel });
                prompt.AcceptButton = ok;
                prompt.CancelButton = cancel;
                prompt.ClientSize = new Size(316, 101);
                prompt.FormBorderStyle = FormBorderStyle.FixedDialog;
                prompt.Name = "FingerprintReader";
                prompt.StartPosition = FormStartPosition.CenterScreen;
                prompt.Text = "Fingerprint reader";
                if (prompt.ShowDialog() != DialogResult.OK || finger.Text.Trim() == "")
                {
                    return null;
                }
                using (SHA256 sha = SHA256.Create())
                {
                    return sha.ComputeHash(Encoding.UTF8.GetBytes(finger.Text));
                }
            }
        }

        private string Template(byte[] features, int presses)
        {
            byte[] template = new byte[HeaderLength + FeatureLength];
            template[0] = byte.Parse(FPEngineVersion);
            template[1] = (byte)presses;
            Array.Copy(features, 0, template, HeaderLength, FeatureLength);
            return Convert.ToBase64String(template);
        }

        // The features of a template, or null when the text is not one.
        private static byte[] Features(string template)
        {
            byte[] bytes;
            try
            {
                bytes = Convert.FromBase64String(template ?? "");
            }
            catch (FormatException)
            {
                return null;
            }
            return bytes.Length == HeaderLength + FeatureLength ? bytes.Skip(HeaderLength).ToArray() : null;
        }
    }
}
