// Stand-in for the tournament server's client library: the data that the kiosk reads from the
// server. Written from the kiosk's calls; see the README.
using System;
using System.Collections.Generic;

namespace FencingTime.Api.v1
{
    /// <summary>
    /// The outcome of a check-in. The entry problems lie strictly between AlreadyCheckedIn and
    /// PaymentIssue.
    /// </summary>
    public enum CheckInStatus
    {
        Success,
        NoSuchMember,
        NoMatchingEvent,
        CheckInClosed,
        AlreadyCheckedIn,
        MembershipDate,
        Birthdate,
        OtherEntryIssue,
        PaymentIssue,
    }

    public class Tournament
    {
        public long ID { get; set; }
        public string Name { get; set; }
        /// <summary>True when every event of the tournament is finished.</summary>
        public bool AllFinished { get; set; }
    }

    public class CheckInResult
    {
        public CheckInStatus CheckInStatus { get; set; }
        public bool GuestMode { get; set; }
        public string FencerName { get; set; }
        // The naming fields of the event that the check-in concerned.
        public string EventAltName { get; set; }
        public string RatingLevel { get; set; }
        public string AgeLimit { get; set; }
        public string GenderMix { get; set; }
        public string Weapon { get; set; }
        public bool Wheelchair { get; set; }
        public DateTime RegOpenTime { get; set; }
    }

    public interface IFTServiceV1
    {
        IEnumerable<Tournament> GetTournaments();

        CheckInResult CheckIn(long tournID, string memNum, string computerName, bool skipBirthdateCheck, bool checkPayment, bool inversePayment);
    }
}
