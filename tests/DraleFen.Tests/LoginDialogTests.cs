/*
 * Each test drives LoginDialog, either built without being shown or run modally under a Driver.
 * The Driver fills the email and order id boxes and clicks Register, answers the one refusal box,
 * then leaves through Use Trial. The asserts check the recorded message and that the service stays
 * without a username or authentication.
 */
using System.Windows.Forms;
using Xunit;
using R = DraleFen.Resources.ProductResources;

namespace DraleFen.Tests
{
    /// <summary>
    /// Registering an order id: the licence check stays in force, so every attempt is refused.
    /// </summary>
    public class LoginDialogTests
    {
        /// <summary>
        /// Both an empty field and a filled form must give this same caption and text.
        /// </summary>
        private static readonly string mUnableToAuth = Driver.Message(R.str_invalid_registration, R.str_unable_to_auth);

        [Fact]
        public void Unregistered_OffersTheComplimentarySeats()
        {
            using (TestCommon common = new TestCommon())
            using (LoginDialog dialog = new LoginDialog(common))
            {
                // The dialog is only constructed, never shown; its registration text must name the
                // service's seat count.
                Assert.Contains(" " + common.OBHMaster.SeatCount + " seats", Ui.Get<TextBox>(dialog, "textBox_registration").Text);
                Assert.True(Ui.Get<TextBox>(dialog, "textBox_Email").Enabled);
            }
        }

        [Theory]
        [InlineData("", "1234")]
        [InlineData("a@b.c", "")]
        public void EmptyField_IsRefusedAndRegistersNothing(string email, string orderId)
        {
            // Use Trial closes the dialog after the refusal, so ShowDialog returns.
            using (TestCommon common = new TestCommon())
            using (Driver driver = new Driver()
                .On<LoginDialog>(d => { Ui.Type(d, "textBox_Email", email); Ui.Type(d, "textBox_OrderId", orderId); Ui.Click(d, "button_Register"); })
                .Answer(DialogResult.OK)
                .On<LoginDialog>(d => Ui.Click(d, "button_UseTrial")))
            {
                new LoginDialog(common).ShowDialog();
                Assert.Equal(new[] { mUnableToAuth }, driver.Messages);
                Assert.Equal("", common.OBHMaster.Username);
            }
        }

        [Fact]
        public void FilledForm_IsRefusedByTheLicenceCheck()
        {
            using (TestCommon common = new TestCommon())
            using (Driver driver = new Driver()
                .On<LoginDialog>(d => { Ui.Type(d, "textBox_Email", "a@b.c"); Ui.Type(d, "textBox_OrderId", "1234"); Ui.Click(d, "button_Register"); })
                .Answer(DialogResult.OK)
                .On<LoginDialog>(d => Ui.Click(d, "button_UseTrial")))
            {
                new LoginDialog(common).ShowDialog();
                Assert.Equal(new[] { mUnableToAuth }, driver.Messages);
                // Even valid-looking input leaves the service unauthenticated.
                Assert.False(common.OBHMaster.IsAuthenticated);
            }
        }
    }
}
