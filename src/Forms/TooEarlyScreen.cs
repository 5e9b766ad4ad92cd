/*
 * Shows a warning when a check-in comes too early: Initialize fills in the fencer's name, a
 * warning image and a message naming the event and its opening time, passes the result to the base
 * timed screen, then plays the "Failed" sound. Message texts and hold time live in static
 * preference fields.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using FencingTime.Api.v1;
using FencingTime.Common;
using FTKiosk.Properties;

namespace FTKiosk.Forms
{
   public class TooEarlyScreen : TimedScreen
   {
      private IContainer components;

      public TooEarlyScreen()
      {
         InitializeComponent();
      }

      public override void Initialize(CheckInResult res)
      {
         SetName(res.FencerName);
         SetImage(Resources.Warning);
         // {0} receives the built event name and {1} the opening time; a message preference using
         // {2} or higher would make string.Format throw FormatException.
         SetMessages(string.Format(s_message, EventNameBuilder.BuildEventName(res), res.RegOpenTime), s_subMessage);

         base.Initialize(res);

         SoundManager.Play("Failed");
      }

      /// <summary>
      /// Six seconds unless the HoldTimes preference sets s_timeoutSeconds otherwise.
      /// </summary>
      protected override int TimeoutSeconds => s_timeoutSeconds;

      protected override void Dispose(bool disposing)
      {
         if (disposing && components != null)
         {
            components.Dispose();
         }

         base.Dispose(disposing);
      }

      private void InitializeComponent()
      {
         this.SuspendLayout();
         this.AutoScaleDimensions = new SizeF(6F, 13F);
         this.AutoScaleMode = AutoScaleMode.Font;
         this.BackColor = Color.Khaki;
         this.Name = "RegClosedScreen";
         this.ResumeLayout(false);
         this.PerformLayout();
      }

      [FTPreference("Messages", "TooEarlyMessage")]
      private static string s_message = "Check-in for\n{0}\nopens at {1}";

      [FTPreference("Messages", "TooEarlySubMessage")]
      private static string s_subMessage = "Please try again later";

      [FTPreference("HoldTimes", "TooEarlyScreen")]
      private static int s_timeoutSeconds = 6;
   }
}
