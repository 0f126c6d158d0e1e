/*
 * Checks three small rules: colours turning into hex strings and back, the fallbacks of
 * translation lookups, and the registration dialog in exit mode. The last test runs through
 * Ui.Run, which answers the dialog's message boxes from a queue and records their text in
 * ui.Messages.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Xunit;
using static RotatingImages.Tests.Ui;

namespace RotatingImages.Tests
{
    public class RuleTests
    {
        [Fact]
        public void ColoursTurnIntoHexAndBackWithOrWithoutHash()
        {
            // Alpha is 255 because a six-digit hex string holds no alpha, so the parsed colour
            // must come back opaque to compare equal.
            Color colour = Color.FromArgb(255, 0x12, 0xAB, 0x34);
            Assert.Equal("12AB34", General.ColorToHexString(colour));
            Assert.Equal(colour, General.HexStringToColor("#12AB34"));
            Assert.Equal(colour, General.HexStringToColor("12ab34"));
            // Leading zeros must survive the round trip, so 0x0A is written as "0A" and not "A".
            Assert.Equal("0A0B0C", General.ColorToHexString(General.HexStringToColor("#0A0B0C")));
            // Four hex digits are refused with a FormatException.
            Assert.Throws<FormatException>(() => General.HexStringToColor("#12AB"));
        }

        [Fact]
        public void TranslationGivesTheDefaultOrTheKeyForAMissingKey()
        {
            Assert.Equal("Fallback", Config.Translation("no_such_key", "Fallback"));
            // With no default given, a missing key comes back as the key itself.
            Assert.Equal("no_such_key", Config.Translation("no_such_key"));
            Assert.Equal("Ready", Config.Translation("ready", "Fallback"));
        }

        [Fact]
        public void RegistrationInExitModeRefusesAKeyStaysExpiredAndExitsWithCancel() => Ui.Run(ui =>
        {
            Registration registration = new Registration { Mode = Registration.RegMode.Exit };
            registration.Show();
            Assert.Equal(string.Format(T("application_expired_message"), General.AssemblyProduct), Get<TextBox>(registration, "lblMessage").Text);
            Assert.Equal(string.Format(T("exit"), "&"), Get<RadButton>(registration, "btnExit").Text);
            // The Ui constructor blanks the "SN" registry value, so an empty serial number below
            // means the refused key was never stored.
            Get<RadTextBox>(registration, "txtRegistrationKey").Text = " KEY ";
            ui.Answer(true);
            Get<RadButton>(registration, "btnRegister").PerformClick();
            Assert.Equal(new[] { string.Format(T("registration_failed"), General.AssemblyProduct) }, ui.Messages);
            Assert.Equal(Registration.RegistrationStatus.Expired, registration.Status);
            Assert.Equal("", General.ReadSerialNumber());

            // Exit closes with Cancel and leaves the status Expired.
            Get<RadButton>(registration, "btnExit").PerformClick();
            Assert.Equal(DialogResult.Cancel, registration.DialogResult);
            Assert.Equal(Registration.RegistrationStatus.Expired, registration.Status);
            registration.Dispose();
        });
    }
}
