using FencingTime.Api.v1;

namespace FTKiosk.Forms
{
    /// <summary>
    /// A screen of the kiosk window. MainForm shows one at a time and hands it the check-in result
    /// (null for the welcome screen).
    /// </summary>
    public interface IScreen
    {
        void Initialize(CheckInResult res);
    }
}
