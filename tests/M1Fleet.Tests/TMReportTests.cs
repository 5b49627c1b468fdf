/*
 * Exercises TMReport's parsing of tracker SMS text against an English language table. Process sets
 * pHTLanguages and pTimeStamp before ProcessFromSms, since parsing reads phrases from the table
 * and takes missing date parts from the timestamp. The tests cover type priority, case-insensitive
 * phrase matching, date building, trip totals, landmarks, info text and coordinate extraction.
 */
using System;
using System.Collections;
using Pelvotra.M1Web.System;
using Xunit;

namespace M1Fleet.Tests
{
    public class TMReportTests
    {
        private static readonly DateTime TimeStamp = new DateTime(2024, 3, 20, 9, 5, 30);

        /// <summary>
        /// Keys "1" to "12" map to month abbreviations, which the date tests need to read Feb as
        /// month 2; the SLanguageKeys entries are the phrases that type detection and field reading
        /// look for.
        /// </summary>
        private static Hashtable English()
        {
            Hashtable ht = new Hashtable();
            string[] months = { "Jan", "Feb", "Mar", "Apr", "May", "Jun", "Jul", "Aug", "Sep", "Oct", "Nov", "Dec" };
            for (int i = 0; i < 12; i++)
            {
                ht[(i + 1).ToString()] = months[i];
            }
            ht[SLanguageKeys.at] = "at";
            ht[SLanguageKeys.of] = "of";
            ht[SLanguageKeys.start] = "start";
            ht[SLanguageKeys.end] = "end";
            ht[SLanguageKeys.with_speed] = "with speed";
            ht[SLanguageKeys.trip_time] = "trip time";
            ht[SLanguageKeys.distance] = "distance";
            ht[SLanguageKeys.max_speed] = "max speed";
            ht[SLanguageKeys.avg_speed] = "avg speed";
            ht[SLanguageKeys.idle_time] = "idle time";
            ht[SLanguageKeys.reporting_is] = "reporting is";
            ht[SLanguageKeys.motion_alarm] = "motion alarm";
            ht[SLanguageKeys.shield_alarm] = "shield alarm";
            ht[SLanguageKeys.trip_report] = "trip report";
            ht[SLanguageKeys.trip_started] = "trip started";
            ht[SLanguageKeys.ignition] = "ignition";
            ht[SLanguageKeys.zone_crossing] = "zone crossing";
            ht[SLanguageKeys.low_power] = "low power";
            ht[SLanguageKeys.speed_limit] = "speed limit";
            ht[SLanguageKeys.detected] = "detected";
            ht[SLanguageKeys.alarm_detected] = "alarm detected";
            ht[SLanguageKeys.panic_button] = "panic button";
            ht[SLanguageKeys.activated] = "activated";
            ht[SLanguageKeys.stopped] = "stopped";
            ht[SLanguageKeys.moving] = "moving";
            ht[SLanguageKeys.parked] = "parked";
            ht[SLanguageKeys.nearest_locations] = "nearest locations";
            return ht;
        }

        private static TMReport Process(string sms)
        {
            TMReport report = new TMReport();
            report.pHTLanguages = English();
            report.pTimeStamp = TimeStamp;
            report.ProcessFromSms(sms);
            return report;
        }

        [Fact]
        public void ProcessFromSms_ReadsTypeDateCoordinatesAndSpeed()
        {
            TMReport report = Process("Alarm: Motion alarm detected at Oscarsgate 5, 59.91234, 10.75210, NE with speed 40 km/h, 07:22 Feb 13");

            Assert.Equal(EReportType.Alarm, report.pReportType);
            // The SMS supplies hour, minute, month and day; the year and the 30 seconds come from
            // TimeStamp.
            Assert.Equal(new DateTime(2024, 2, 13, 7, 22, 30), report.pSmsDateTime);
            // Read from last piece to first, so longitude comes before latitude.
            Assert.Equal(new[] { "10.75210", "59.91234" }, report.pCoordinates);
            // The speed is expected as the text after "with speed", unit included, and the
            // direction as the word before that phrase.
            Assert.Equal("40 km/h", report.pSpeed);
            Assert.Equal("NE", report.pDirection);
            // Only the text after "at", up to the comma, is kept as a landmark.
            Assert.Equal(new ArrayList { "Oscarsgate 5" }, report.pLandmarks);
        }

        /// <summary>
        /// Each SMS holds phrases for more than one type, so the expected type shows which is
        /// checked first: "Reporting is" beats "motion alarm", and "Speed limit detected" gives
        /// Speeding while "Speed limit 120 km/h" ends as Moving. Text with no known phrase gives
        /// Info.
        /// </summary>
        [Theory]
        [InlineData("Reporting is turned on: motion alarm, trip report", EReportType.Info)]
        [InlineData("MOTION ALARM detected, trip report", EReportType.Alarm)]
        [InlineData("Trip started, ignition on", EReportType.Trip)]
        [InlineData("Ignition on, stopped", EReportType.IgnitionOn)]
        [InlineData("Speed limit 120 km/h, moving", EReportType.Moving)]
        [InlineData("Speed limit detected, stopped", EReportType.Speeding)]
        [InlineData("Alarm detected: panic button activated, stopped", EReportType.Sos)]
        [InlineData("Hello", EReportType.Info)]
        public void GetType_TakesTheFirstMatchInPriorityOrder(string sms, EReportType expected)
        {
            Assert.Equal(expected, TMReport.GetType(sms, English()));
        }

        // A language file may write its phrases with capitals; the SMS is matched regardless of case.
        [Theory]
        [InlineData("Alert: zone crossing at Home", EReportType.Zone)]
        [InlineData("Low power, stopped", EReportType.Power)]
        [InlineData("Stopped at Home", EReportType.Stopped)]
        [InlineData("Moving at Home", EReportType.Moving)]
        public void GetType_MatchesPhrasesWrittenWithCapitals(string sms, EReportType expected)
        {
            Hashtable language = English();
            // The keys are copied first, because assigning into a Hashtable while enumerating its
            // own Keys throws.
            foreach (object key in new ArrayList(language.Keys))
            {
                language[key] = language[key].ToString().ToUpper();
            }
            Assert.Equal(expected, TMReport.GetType(sms, language));
        }

        [Theory]
        [InlineData("Stopped at Home, 07:22 Feb 13th", 2, 13)]   // day cut to two characters
        [InlineData("Stopped at Home, 07:22 Feb", 2, 20)]        // no day: day of the timestamp
        public void ProcessFromSms_BuildsDateFromTimeAndEnglishMonth(string sms, int month, int day)
        {
            Assert.Equal(new DateTime(2024, month, day, 7, 22, 30), Process(sms).pSmsDateTime);
        }

        [Theory]
        [InlineData("Stopped at Home, 07:22 Februar 13")]   // month not English
        [InlineData("Stopped at Home, 07:22")]              // time only
        [InlineData("Stopped at Home, 0722 Feb 13")]        // time without colon
        public void ProcessFromSms_FallsBackToTimestamp(string sms)
        {
            // An unknown month name, a time with no month after it, or a time without a colon
            // makes the whole timestamp be used, hour and minute included.
            Assert.Equal(TimeStamp, Process(sms).pSmsDateTime);
        }

        [Fact]
        public void ProcessFromSms_TripReadsStartEndAndTotals()
        {
            // Start and end times are taken after "start" and "end", both "at" places become
            // landmarks in order, and each total is the text after its phrase.
            TMReport report = Process("Trip report: start 07:10 at Home, end 07:40 at Office, trip time 00:30, distance 12.5 km, max speed 80 km/h, avg speed 40 km/h, idle time 00:05, 07:41 Feb 13");

            Assert.Equal(EReportType.Trip, report.pReportType);
            Assert.Equal("07:10", report.pStartTime);
            Assert.Equal("07:40", report.pEndTime);
            Assert.Equal(new ArrayList { "Home", "Office" }, report.pLandmarks);
            Assert.Equal("00:30", report.pTripTime);
            Assert.Equal("12.5 km", report.pDistance);
            Assert.Equal("80 km/h", report.pMaxSpeed);
            Assert.Equal("40 km/h", report.pAvgSpeed);
            Assert.Equal("00:05", report.pIdleTime);
        }

        [Fact]
        public void ProcessFromSms_OfLandmarkKeepsWholePieceAndAtWins()
        {
            // The first piece has "of" but no "at", so it is kept whole; the second has both, and
            // only the text after "at" is kept, "of Town" included.
            TMReport report = Process("Stopped: 200 m N of Church, Parked 50 m from Shop at Main St 3 of Town, 07:22 Feb 13");

            Assert.Equal(new ArrayList { "Stopped: 200 m N of Church", "Main St 3 of Town" }, report.pLandmarks);
        }

        [Fact]
        public void ProcessFromSms_InfoKeepsPiecesBetweenHeaderAndDate()
        {
            // For Info, each piece between the header and the date is appended after a space,
            // hence the leading space; with only the header, the header itself is kept.
            Assert.Equal(" Alert Trip", Process("Reporting is turned on, Alert, Trip, 07:22 Feb 13").pOtherInfo);
            Assert.Equal("Reporting is turned on", Process("Reporting is turned on").pOtherInfo);
        }

        [Fact]
        public void ExtractCoordinates_KeepsDecimalAndQuotedValuesOnly()
        {
            // The bare integer 10 is dropped, while the decimal and the quoted degree value are
            // kept, last piece first.
            string[] coordinates = TMReport.ExtractCoordinates("Find: 59.5, 10, N59 54'44.3\", 07:22 Feb 13");

            Assert.Equal(new[] { "N59 54'44.3\"", "59.5" }, coordinates);
        }
    }
}
