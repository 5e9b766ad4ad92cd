/*
 * Runs the kiosk's main window as a stack of screens, with one visible at a time. The constructor
 * wires each screen's events and registers it in a lookup keyed by screen type, and loading the
 * form shows the welcome screen. A scanned member number goes through the check-in manager, and
 * the returned status picks a result screen, which is shown, centered and given the result. A
 * page-change event from any result screen returns to the welcome screen.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using FencingTime.Api.v1;
using FTKiosk.Forms;

namespace FTKiosk
{
  public partial class MainForm : Form
  {
    private enum ScreenType
    {
      Welcome,
      MemberNotFound,
      NoEventsToday,
      CheckInClosed,
      AlreadyCheckedIn,
      CheckedIn,
      EntryIssue,
      PaymentIssue,
    }

    /// <summary>
    /// Every value here must be a UserControl, because SelectScreen casts it for visibility and
    /// layout.
    /// </summary>
    private Dictionary<ScreenType, IScreen> m_screens = new Dictionary<ScreenType, IScreen>();
    private CheckInManager m_ciMgr = null;

    public MainForm(CheckInManager mgr)
    {
      m_ciMgr = mgr;
      // The controls exist only after InitializeComponent, so the event wiring and map entries
      // must follow it.
      InitializeComponent();
      ctlWelcome.OnScanBarcode += OnScanBarcode;
      ctlMemNotFound.OnPageChange += OnPageChange;
      ctlNoEventsToday.OnPageChange += OnPageChange;
      ctlCheckInClosedScreen.OnPageChange += OnPageChange;
      ctlAlreadyCheckedIn.OnPageChange += OnPageChange;
      ctlCheckedIn.OnPageChange += OnPageChange;
      ctlEntryIssue.OnPageChange += OnPageChange;
      ctlPaymentIssue.OnPageChange += OnPageChange;

      lblTitle.Text = mgr.TournamentName;

      m_screens.Add(ScreenType.Welcome, ctlWelcome);
      m_screens.Add(ScreenType.MemberNotFound, ctlMemNotFound);
      m_screens.Add(ScreenType.NoEventsToday, ctlNoEventsToday);
      m_screens.Add(ScreenType.CheckInClosed, ctlCheckInClosedScreen);
      m_screens.Add(ScreenType.AlreadyCheckedIn, ctlAlreadyCheckedIn);
      m_screens.Add(ScreenType.CheckedIn, ctlCheckedIn);
      m_screens.Add(ScreenType.EntryIssue, ctlEntryIssue);
      m_screens.Add(ScreenType.PaymentIssue, ctlPaymentIssue);
    }

    private void MainForm_Load(object sender, EventArgs e)
    {
      SelectScreen(ScreenType.Welcome, null);
    }

    private void OnScanBarcode(string memNum)
    {
      CheckInResult res = m_ciMgr.CheckIn(memNum);
      // A null result leaves the current screen in place.
      if (res != null)
      {
        switch (res.CheckInStatus)
        {
          case CheckInStatus.NoSuchMember:
            SelectScreen(ScreenType.MemberNotFound, res);
            break;

          case CheckInStatus.NoMatchingEvent:
            if (res.GuestMode)
            {
              // For now, attempting a guest fencer on a day with no event creates this output. Guest checkin makes no sense anyway.
              SelectScreen(ScreenType.MemberNotFound, res);
            }
            else
            {
              SelectScreen(ScreenType.NoEventsToday, res);
            }
            break;

          case CheckInStatus.CheckInClosed:
            SelectScreen(ScreenType.CheckInClosed, res);
            break;

          case CheckInStatus.AlreadyCheckedIn:
            SelectScreen(ScreenType.AlreadyCheckedIn, res);
            break;

          case CheckInStatus.Success:
            SelectScreen(ScreenType.CheckedIn, res);
            break;

          case CheckInStatus.PaymentIssue:
            SelectScreen(ScreenType.PaymentIssue, res);
            break;

          // Statuses not matched above that fall outside the entry range leave the screen
          // unchanged.
          default:
            // The entry problems lie between these two statuses.
            if (res.CheckInStatus > CheckInStatus.AlreadyCheckedIn && res.CheckInStatus < CheckInStatus.PaymentIssue)
            {
              SelectScreen(ScreenType.EntryIssue, res);
            }
            break;
        }
      }
    }

    private void OnPageChange()
    {
      SelectScreen(ScreenType.Welcome, null);
    }

    private void SelectScreen(ScreenType scr, CheckInResult res)
    {
      // Hiding every screen first leaves only the chosen one visible.
      foreach (IScreen s in m_screens.Values)
      {
        ((UserControl) s).Visible = false;
      }

      // Show/hide then center the indicated screen
      UserControl newScreen = (UserControl) m_screens[scr];
      newScreen.Visible = true;
      // Centering uses the form's size; for example, a form 1280 wide and a screen 1024 wide give
      // Left 128, and Top centers the screen in the space below the title panel.
      newScreen.Left    = (this.Width - newScreen.Width) / 2;
      newScreen.Top     = panelTitle.Height + (this.Height - panelTitle.Height - newScreen.Height) / 2;
      // The form takes the screen's background color so the margins around it match.
      this.BackColor    = newScreen.BackColor;

      // Initialize runs after the screen is shown, and the welcome screen receives null.
      m_screens[scr].Initialize(res);
    }
  }
}
