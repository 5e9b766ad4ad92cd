/*
 * Queries TestServer directly through its IFTServiceV1 client, with no kiosk window involved. The
 * default data has three tournaments, members 1001 to 1008, and guest number 9001. Several asserts
 * depend on the state left by earlier calls against the same server: failed checks leave an entry
 * unchecked, and a passing check moves it to already checked in. Other cases use custom data
 * written to a temp file or a server already disposed.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using FencingTime.Api.v1;
using Xunit;

namespace KioskTests
{
    /// <summary>The server stand-in's rules, asked through the client library.</summary>
    public class ServerTests
    {
        [Fact]
        public void TournamentsSayWhetherAllTheirEventsAreFinished()
        {
            using( var server = new TestServer() )
            {
                // Tournaments come back in data order, each with AllFinished worked out from its
                // events.
                var tourns = server.Client.GetTournaments().ToList();
                Assert.Equal(new[] { "Winter Open:False", "Autumn Cup:True", "Spring Classic:False" },
                    tourns.Select(t => t.Name + ":" + t.AllFinished));
                Assert.Equal(1, tourns[0].ID);
            }
        }

        [Fact]
        public void CheckInAppliesTheEntryRulesInOrder()
        {
            using( var server = new TestServer() )
            {
                IFTServiceV1 client = server.Client;
                // The three flags are passed in the order CheckIn takes them; the lambda names
                // them skipBirthdate, checkPayment and inverse.
                Func<string, bool, bool, bool, CheckInStatus> checkIn = (number, skipBirthdate, checkPayment, inverse) =>
                    client.CheckIn(1, number, "kiosk", skipBirthdate, checkPayment, inverse).CheckInStatus;

                Assert.Equal(CheckInStatus.NoSuchMember, checkIn("9999", false, true, false));
                Assert.Equal(CheckInStatus.NoMatchingEvent, checkIn("1004", false, true, false));
                Assert.Equal(CheckInStatus.CheckInClosed, checkIn("1003", false, true, false));
                Assert.Equal(CheckInStatus.AlreadyCheckedIn, checkIn("1002", false, true, false));
                // Each failing member gets a status that depends on the flags. For example, 1005
                // fails on membership even with the birthdate skipped, and 1006 fails on birthdate
                // only when it is not skipped.
                Assert.Equal(CheckInStatus.MembershipDate, checkIn("1005", true, true, false));
                Assert.Equal(CheckInStatus.Birthdate, checkIn("1006", false, false, false));
                Assert.Equal(CheckInStatus.OtherEntryIssue, checkIn("1007", true, false, false));
                Assert.Equal(CheckInStatus.PaymentIssue, checkIn("1008", true, true, false));
                // With the last flag set, 1001 is refused for payment, yet it passes at the later
                // call without that flag.
                Assert.Equal(CheckInStatus.PaymentIssue, checkIn("1001", true, true, true));

                // Checks that pass leave the entry checked in, once.
                Assert.Equal(CheckInStatus.Success, checkIn("1008", true, false, false));
                Assert.Equal(CheckInStatus.Success, checkIn("1006", true, true, false));
                // A second passing call on the same entry reports AlreadyCheckedIn, not a second
                // Success.
                Assert.Equal(CheckInStatus.AlreadyCheckedIn, checkIn("1006", true, true, false));

                CheckInResult res = client.CheckIn(1, "1001", "kiosk", true, true, false);
                Assert.Equal(CheckInStatus.Success, res.CheckInStatus);
                Assert.False(res.GuestMode);
                Assert.Equal("Alex Morgan|DivI|SR|Mens|Foil", string.Join("|", res.FencerName, res.RatingLevel, res.AgeLimit, res.GenderMix, res.Weapon));
            }
        }

        [Fact]
        public void TheFirstOpenEntryTodayIsChecked()
        {
            string data = Path.GetTempFileName();
            // One member with three entries: the past-dated event is passed over, and the open
            // event is chosen over the closed one listed before it.
            File.WriteAllText(data, @"{ People: [ { MemberNumber: '1', Name: 'A', BirthdateVerified: true } ], Tournaments: [ { ID: 7, Name: 'T', Events: [
                { Date: '2001-01-01', AltName: 'Past', Entries: [ { MemberNumber: '1' } ] },
                { AltName: 'Closed', CheckInClosed: true, Entries: [ { MemberNumber: '1' } ] },
                { AltName: 'Open', Wheelchair: true, Entries: [ { MemberNumber: '1' } ] } ] } ] }");
            using( var server = new TestServer(data) )
            {
                CheckInResult res = server.Client.CheckIn(7, "1", "kiosk", false, false, false);
                Assert.Equal(CheckInStatus.Success, res.CheckInStatus);
                Assert.Equal("Open", res.EventAltName);
                // The result carries the event's own fields, such as AltName and Wheelchair, for
                // the name builder.
                Assert.True(res.Wheelchair);
                // With the open entry checked in, the closed one is what is left.
                res = server.Client.CheckIn(7, "1", "kiosk", false, false, false);
                Assert.Equal(CheckInStatus.CheckInClosed, res.CheckInStatus);
                Assert.Equal("Closed", res.EventAltName);
            }
        }

        [Fact]
        public void GuestsAreCheckedInOnceADayWhereTheTournamentHasAnEventToday()
        {
            using( var server = new TestServer() )
            {
                Func<long, CheckInResult> checkIn = tournID => server.Client.CheckIn(tournID, "9001", "kiosk", false, true, false);
                // Tournament 3 has no event that lets the guest in, while tournament 1 does.
                Assert.Equal(CheckInStatus.NoMatchingEvent, checkIn(3).CheckInStatus);
                Assert.Equal(CheckInStatus.Success, checkIn(1).CheckInStatus);
                CheckInResult again = checkIn(1);
                // The guest's second check-in the same day is reported as already done, with
                // GuestMode set and the guest's name filled in.
                Assert.Equal(CheckInStatus.AlreadyCheckedIn, again.CheckInStatus);
                Assert.True(again.GuestMode);
                Assert.Equal("Guest Visitor", again.FencerName);
            }
        }

        [Fact]
        public void ServerThatDoesNotAnswerMakesTheCallThrow()
        {
            var server = new TestServer();
            // The client object stays usable after Dispose, but a call through it fails with
            // WebException because nothing answers.
            server.Dispose();
            Assert.Throws<WebException>(() => server.Client.GetTournaments());
        }
    }
}
