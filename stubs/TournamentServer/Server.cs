// Stand-in for the tournament server: answers the client library's two calls over HTTP from a
// JSON data file, and keeps the check-ins in memory while it runs. Written from the kiosk's calls;
// see the README.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Web.Script.Serialization;
using FencingTime.Api.v1;

namespace TournamentServer
{
    public class Server
    {
        /// <summary>The URL that the kiosk builds from its default server name and template.</summary>
        public const string DefaultPrefix = "http://localhost/FTWeb/";

        private readonly Data m_data;
        private readonly DateTime m_startDay = DateTime.Today;
        private readonly HashSet<string> m_guestCheckIns = new HashSet<string>();
        private readonly HttpListener m_listener = new HttpListener();

        public static void Main(string[] args)
        {
            if( args.Length < 1 )
            {
                Console.Error.WriteLine("usage: TournamentServer.exe DATA-FILE [URL-PREFIX]");
                Environment.Exit(2);
            }
            var server = new Server(args[0]);
            server.Start(args.Length > 1 ? args[1] : DefaultPrefix);
            Console.WriteLine("Serving {0} at {1}", args[0], args.Length > 1 ? args[1] : DefaultPrefix);
            Thread.Sleep(Timeout.Infinite);
        }

        public Server(string dataFile)
        {
            m_data = new JavaScriptSerializer().Deserialize<Data>(File.ReadAllText(dataFile));
        }

        /// <summary>Serves requests under prefix on a thread of its own until Stop.</summary>
        public void Start(string prefix)
        {
            m_listener.Prefixes.Add(prefix);
            m_listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            m_listener.Close();
        }

        private void Serve()
        {
            while( true )
            {
                HttpListenerContext ctx;
                try
                {
                    ctx = m_listener.GetContext();
                }
                catch( Exception )
                {
                    return;  // the listener was closed
                }
                try
                {
                    var q = ctx.Request.QueryString;
                    string path = ctx.Request.Url.AbsolutePath;
                    object answer = null;
                    if( path.EndsWith("/tournaments") )
                        answer = GetTournaments();
                    else if( path.EndsWith("/checkin") )
                        answer = CheckIn(long.Parse(q["tournID"]), q["memNum"], bool.Parse(q["skipBirthdateCheck"]),
                            bool.Parse(q["checkPayment"]), bool.Parse(q["inversePayment"]));
                    byte[] body = Encoding.UTF8.GetBytes(new JavaScriptSerializer().Serialize(answer));
                    ctx.Response.StatusCode = answer != null ? 200 : 404;
                    ctx.Response.ContentType = "application/json";
                    ctx.Response.OutputStream.Write(body, 0, body.Length);
                    ctx.Response.Close();
                }
                catch( Exception ex )
                {
                    // A bad request gets no answer; the client's call throws.
                    Console.Error.WriteLine(ex.Message);
                    try { ctx.Response.Abort(); } catch( ObjectDisposedException ) { }
                }
            }
        }

        private List<Tournament> GetTournaments()
        {
            return m_data.Tournaments.Select(t => new Tournament {
                ID = t.ID, Name = t.Name, AllFinished = t.Events.All(e => e.Finished) }).ToList();
        }

        private CheckInResult CheckIn(long tournID, string memNum, bool skipBirthdateCheck, bool checkPayment, bool inversePayment)
        {
            var res = new CheckInResult { CheckInStatus = CheckInStatus.NoSuchMember };
            Person person = m_data.People.FirstOrDefault(p => p.MemberNumber == memNum);
            if( person == null )
                return res;
            res.FencerName = person.Name;
            res.GuestMode = person.Guest;

            var today = m_data.Tournaments.First(t => t.ID == tournID).Events.Where(e => EventDate(e) == DateTime.Today).ToList();
            if( person.Guest )
            {
                res.CheckInStatus = !today.Any() ? CheckInStatus.NoMatchingEvent
                    : m_guestCheckIns.Add(tournID + "/" + memNum + "/" + DateTime.Today.ToShortDateString()) ? CheckInStatus.Success
                    : CheckInStatus.AlreadyCheckedIn;
                return res;
            }

            var entries = today.SelectMany(e => e.Entries.Where(x => x.MemberNumber == memNum), (e, x) => new { Event = e, Entry = x }).ToList();
            if( !entries.Any() )
            {
                res.CheckInStatus = CheckInStatus.NoMatchingEvent;
                return res;
            }

            var chosen = entries.FirstOrDefault(x => !x.Entry.CheckedIn && !x.Event.CheckInClosed);
            if( chosen == null )
            {
                chosen = entries.FirstOrDefault(x => !x.Entry.CheckedIn);
                res.CheckInStatus = chosen == null ? CheckInStatus.AlreadyCheckedIn : CheckInStatus.CheckInClosed;
                SetEvent(res, (chosen ?? entries[0]).Event);
                return res;
            }

            SetEvent(res, chosen.Event);
            if( person.MembershipEnd != null && ParseDate(person.MembershipEnd) < EventDate(chosen.Event) )
                res.CheckInStatus = CheckInStatus.MembershipDate;
            else if( !person.BirthdateVerified && !skipBirthdateCheck )
                res.CheckInStatus = CheckInStatus.Birthdate;
            else if( chosen.Entry.Held )
                res.CheckInStatus = CheckInStatus.OtherEntryIssue;
            else if( checkPayment && chosen.Entry.Paid == inversePayment )
                res.CheckInStatus = CheckInStatus.PaymentIssue;
            else
            {
                chosen.Entry.CheckedIn = true;
                res.CheckInStatus = CheckInStatus.Success;
            }
            return res;
        }

        private static void SetEvent(CheckInResult res, Event e)
        {
            res.EventAltName = e.AltName;
            res.RatingLevel = e.RatingLevel;
            res.AgeLimit = e.AgeLimit;
            res.GenderMix = e.GenderMix;
            res.Weapon = e.Weapon;
            res.Wheelchair = e.Wheelchair;
        }

        /// <summary>An event whose date the data leaves out is held on the day the server started.</summary>
        private DateTime EventDate(Event e)
        {
            return e.Date == null ? m_startDay : ParseDate(e.Date);
        }

        private static DateTime ParseDate(string date)
        {
            return DateTime.ParseExact(date, "yyyy-MM-dd", CultureInfo.InvariantCulture);
        }
    }

    // The data file's shape. Dates are written yyyy-MM-dd.
    public class Data
    {
        public List<Person> People { get; set; }
        public List<TournamentData> Tournaments { get; set; }
    }

    public class Person
    {
        public string MemberNumber { get; set; }
        public string Name { get; set; }
        public bool Guest { get; set; }
        /// <summary>The last day of membership; none means it does not end.</summary>
        public string MembershipEnd { get; set; }
        public bool BirthdateVerified { get; set; }
    }

    public class TournamentData
    {
        public long ID { get; set; }
        public string Name { get; set; }
        public List<Event> Events { get; set; }
    }

    public class Event
    {
        public string Date { get; set; }
        public bool Finished { get; set; }
        public bool CheckInClosed { get; set; }
        public string AltName { get; set; }
        public string RatingLevel { get; set; }
        public string AgeLimit { get; set; }
        public string GenderMix { get; set; }
        public string Weapon { get; set; }
        public bool Wheelchair { get; set; }
        public List<Entry> Entries { get; set; }
    }

    public class Entry
    {
        public string MemberNumber { get; set; }
        public bool CheckedIn { get; set; }
        /// <summary>Held for a reason other than membership, birthdate or payment.</summary>
        public bool Held { get; set; }
        public bool Paid { get; set; }
    }
}
