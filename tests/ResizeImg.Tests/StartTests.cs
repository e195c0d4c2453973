/*
 * Checks the window's starting state. The interpolation list holds every InterpolationMode except
 * Invalid, and the format list holds nine formats in a fixed order with JPG selected. The height
 * box rejects letters and clamps its value. NumberTextBox's protected handlers are invoked through
 * reflection, so no real key press or focus change is needed.
 */
using System;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ResizeImg.ctrl;
using Xunit;

namespace ResizeImg.Tests
{
    public class StartTests
    {
        [Fact]
        public void NewFormListsInterpolationModesAndFormats()
        {
            using (FormHelper h = new FormHelper())
            {
                ComboBox cbIm = h.Get<ComboBox>("cbIm");
                ComboBox cbFormat = h.Get<ComboBox>("cbFormat");

                Assert.Equal(Enum.GetValues(typeof(InterpolationMode)).Cast<InterpolationMode>()
                    .Where(v => v != InterpolationMode.Invalid), cbIm.Items.Cast<InterpolationMode>());
                Assert.Equal(new[] { "JPG", "GIF", "PNG", "BMP", "ICO", "TIFF", "EMF", "EXIF", "WMF" },
                    cbFormat.Items.Cast<object>().Select(v => v.ToString()));
                Assert.Equal("JPG", cbFormat.SelectedItem.ToString());
            }
        }

        [Fact]
        public void NumberTextBoxTakesOnlyDigitsAndKeepsItsRange()
        {
            using (FormHelper h = new FormHelper())
            {
                NumberTextBox box = h.Get<NumberTextBox>("txtHeightPx");
                MethodInfo keyPress = typeof(NumberTextBox).GetMethod("OnKeyPress", BindingFlags.Instance | BindingFlags.NonPublic);
                MethodInfo validating = typeof(NumberTextBox).GetMethod("OnValidating", BindingFlags.Instance | BindingFlags.NonPublic);

                KeyPressEventArgs letter = new KeyPressEventArgs('a');
                KeyPressEventArgs digit = new KeyPressEventArgs('5');
                // Handled set to true means the letter is dropped, while the digit passes through.
                keyPress.Invoke(box, new object[] { letter });
                keyPress.Invoke(box, new object[] { digit });
                Assert.True(letter.Handled);
                Assert.False(digit.Handled);

                // Each pair is input and expected text. They show the height box range is 10 to
                // 10000: above the maximum becomes 10000, and below the minimum or empty becomes
                // 10.
                foreach (var c in new[] { new[] { "20000", "10000" }, new[] { "5", "10" }, new[] { "", "10" } })
                {
                    box.Text = c[0];
                    validating.Invoke(box, new object[] { new CancelEventArgs() });
                    Assert.Equal(c[1], box.Text);
                }
            }
        }
    }
}
