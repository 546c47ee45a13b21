/*
 * Shows a registration dialog that picks its mode once, in the constructor, from the shared master
 * object's authentication state: first-time registration with an email and key, or adding seats to
 * an existing registration with an order ID. CenterToRange only stores a position, which the Load
 * handler applies, so it has to be called before the form is shown. The Register click handler
 * disables both buttons, runs one of the two paths, and on success flushes settings and closes. On
 * failure it shows one shared error and re-enables the buttons.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DraleFen.Resources;

namespace DraleFen
{
  public partial    class LoginDialog : Form
    {
        /// <summary>
        /// Shared access object; its OBHMaster carries the username, password, seat count and
        /// authentication state that this dialog reads and writes.
        /// </summary>
        ICommonAccess mCommon;
        /// <summary>
        /// Top-left position set by CenterToRange; left at zero, the Load handler keeps the default
        /// placement.
        /// </summary>
        int mcx=0;
        int mcy=0;
        /// <summary>
        /// Captured once at construction, so a successful first registration does not switch this
        /// open dialog into seat-adding mode.
        /// </summary>
        bool bRegistered;

        public LoginDialog( ICommonAccess Common)
        {
          mCommon=Common;

            InitializeComponent();

            bRegistered = mCommon.OBHMaster.IsAuthenticated;

            this.Text = ProductResources.str_register;
            button_UseTrial.Text = ProductResources.str_exit;
            button_Register.Text = ProductResources.str_register;
            label_regEmail.Text = ProductResources.str_email;
            label_regOrderID.Text = ProductResources.str_orderid;

            // When already registered, the email is fixed to the stored username and locked,
            // because the seat-adding path only uses the order ID.
            if ( bRegistered )
            {
                textBox_Email.Text = mCommon.OBHMaster.Username;
                textBox_Email.Enabled = false;
                linkLabel_Purchase.Text = "Purchase more seats";

                textBox_registration.Text = "You have already registered this software, "
                    + "but you can activate additional user-seats at any time.  "
                    + "Follow the link below to purchase addtional user seats.  "
                    + "If you have a new order ID then enter it below";
            }
            else
            {
                textBox_registration.Text = "Please register the software below.  "
                + "Use your email address and order number from your purchase confirmation.  "
                + "Alternately, you can continue to use the software in complimentary "
                + "mode with " + mCommon.OBHMaster.SeatCount + " seats.";
            }
        }

        public void CenterToRange( Point upperLeft, Point lowerRight )
        {
            // Puts the dialog's centre at the midpoint of the two points; for corners (0,0) and
            // (800,600) and a 400x300 form this gives (200,150).
            mcx = ( upperLeft.X + lowerRight.X ) / 2 - this.Size.Width / 2;
            mcy = ( upperLeft.Y + lowerRight.Y ) / 2 - this.Size.Height / 2;
        }

        private void button_Register_Click( object sender, EventArgs e )
        {
            bool bFailed = false;

            // Both buttons stay disabled during the blocking authentication call, so a second
            // click cannot start another attempt.
            button_Register.Enabled = false;
            button_UseTrial.Enabled = false;

            if ( textBox_Email.Text.Length == 0
            || textBox_OrderId.Text.Length == 0)
            {
                bFailed = true;
            }
            else if (bRegistered)
            {
                // The seat count is read before and after the call, and the difference is
                // reported; for example, 5 before and 8 after means 3 added.
                uint olde = mCommon.OBHMaster.SeatCount;

                Cursor = Cursors.WaitCursor;
                Boolean rc = mCommon.OBHMaster.AuthenticateNewSeats(textBox_OrderId.Text.Trim());
                Cursor = Cursors.Default;

                uint newe = mCommon.OBHMaster.SeatCount;

                if (!rc)
                {
                    bFailed = true;
                }
                else
                {
                    uint addedSeats = newe - olde;
                    // A successful call that adds no seats shows its own message, leaves bFailed
                    // false and keeps the dialog open.
                    if (addedSeats == 0)
                    {
                        string msg = "There were no seats assocated with this order ID.  " +
                            "Did you already register this order ID?";

                        MessageBoxEx.Show(this, msg,
                            ProductResources.str_invalid_registration, MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                    }
                    else
                    {
                        string msg = string.Format(
                            "You have successfully added {0} new seats.  You now have {1} seats available to use.",
                            addedSeats, newe);

                        MessageBoxEx.Show(this, msg,
                           ProductResources.str_registration_complete, MessageBoxButtons.OK,
                           MessageBoxIcon.Information);
                        mCommon.OBHMaster.FlushSettings();
                        this.Close();
                    }
                }
            }       
            else
            {
                // Authenticate takes no arguments, so the trimmed credentials are written onto the
                // master first and the result is read back from IsAuthenticated.
                mCommon.OBHMaster.Username = textBox_Email.Text.Trim();
                mCommon.OBHMaster.Password = textBox_OrderId.Text.Trim();
                Cursor = Cursors.WaitCursor;
                mCommon.OBHMaster.Authenticate();
                Cursor = Cursors.Default;

                if (!mCommon.OBHMaster.IsAuthenticated)
                {
                    bFailed = true;
                }
                else
                {
                    MessageBoxEx.Show(this, ProductResources.str_thanks_registered
                        + " " + mCommon.OBHMaster.Username,
                        ProductResources.str_registration_complete,
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                    mCommon.OBHMaster.FlushSettings();
                    this.Close();
                }
            }

            // Empty fields and rejected authentication both end up in this single error message.
            if ( bFailed )
            MessageBoxEx.Show( this, ProductResources.str_unable_to_auth,
                ProductResources.str_invalid_registration, MessageBoxButtons.OK, MessageBoxIcon.Error );

            button_Register.Enabled = true;
            button_UseTrial.Enabled = true;
        }

        private void button_UseTrial_Click( object sender, EventArgs e )
        {
            this.Close();
        }

        private void linkLabel_Purchase_LinkClicked( object sender, LinkLabelLinkClickedEventArgs e )
        {
            mCommon.OpenUrl( Utility.ProductPurchaseUrl );
        }

        private void LoginDialog_Load(object sender, EventArgs e)
        {
            // Both coordinates must be positive; a range centred at or left of zero leaves the
            // CenterParent placement.
            if (mcx > 0 && mcy > 0)
            {
                this.Location = new Point(mcx, mcy);
            }
        }
    }
}
