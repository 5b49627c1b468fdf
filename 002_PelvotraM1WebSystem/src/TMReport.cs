using System;
using System.Collections;
using System.Collections.Generic;

namespace Pelvotra.M1Web.System
{
	/// <summary>
	/// Represents an SMS report sent by unit back to server.
	/// </summary>
	public class TMReport
	{
		#region Constructors
		
		public TMReport()
		{
			
		}
		
		#endregion
		
		#region Properties
		
        /// <summary>
        /// Report row DB id.
        /// </summary>
        public int pDB_ID
        {
            set { m_nDBID = value; }
            get { return m_nDBID; }
        }

        /// <summary>
        /// Database unique reference Id
        /// </summary>
        public int pSmsReferenceID
        {
            set { m_nSmsRefId = value; }
            get { return m_nSmsRefId; }
        }
		
		/// <summary>
		/// Raw sms text messages.
		/// </summary>
		public string pRawSmsMessage
		{
			set { m_sSMS = value; }
			get { return m_sSMS; }
		}
		
		/// <summary>
		/// Type of report.
		/// </summary>
		public EReportType pReportType 
		{
			set { m_eReportType = value; }
			get { return m_eReportType; }
		}
		
		/// <summary>
		/// Landmarks extracted from the sms.
		/// </summary>
		public ArrayList pLandmarks
		{
			get { return m_sLandmarks; }
			set { m_sLandmarks = value; }
		}
		
		/// <summary>
		/// List of strings to be shown in bold. Used for controls like "at" and "of".
		/// </summary>
		public ArrayList pHighlight
		{
			set { m_salHighlight = value; }
			get { return m_salHighlight; }
		}
		
		/// <summary>
		/// Speed at which vehicle was on.
		/// </summary>
		public string pSpeed
		{
			set { m_sSpeed = value; }
			get { return m_sSpeed; }
		}
		
		/// <summary>
		/// Direction.
		/// </summary>
		public string pDirection
		{
			set { m_sDirection = value; }
			get { return m_sDirection; }
		}
		
		/// <summary>
		/// Flags if the report should be shown as an alert.
		/// </summary>
		public bool pFlaggedAsAlert
		{
			set { m_bIsFlaggedAlert = value; }
			get { return m_bIsFlaggedAlert; } 
		}
		
		/// <summary>
		/// The actual SMS date and time - based off the time stamp that was in the SMS.
		/// </summary>
		public DateTime pSmsDateTime
		{
			set { m_dtSmsDateTime = value; }
			get { return m_dtSmsDateTime;}
		}
		
		/// <summary>
		/// Hash-table of languages.
		/// </summary>
		public Hashtable pHTLanguages
		{
			set { htLanguage = value; }
			get { return htLanguage; }
		}
		
		/// <summary>
		/// Flagging if we should use the time-stamp as the date.
		/// </summary>
		public bool pUseTimeStampAsDate
		{
			set { m_bUseTimeStampAsDate = value; }
			get { return m_bUseTimeStampAsDate; }
		}
		
        /// <summary>
        /// TimeStamp of when unit posted the sms.
        /// </summary>
		public DateTime pTimeStamp
		{
			set { m_dtTimeStamp = value; }
			get { return m_dtTimeStamp; }
		}
		
		/// <summary>
		/// Latitude longitude coordinates.
		/// </summary>
        public string[] pCoordinates
        {
            set 
            {
                m_sarrCoordinates = value;
            }

            get
            {
                return m_sarrCoordinates;
            }
        }
		
		/// <summary>
		/// Time of trip.
		/// </summary>
		public string pTripTime 
		{
			set { m_sTripTime = value; }
			get { return m_sTripTime; }
		}
		
		/// <summary>
		/// Distance of trip.
		/// </summary>
		public string pDistance
		{
			set { m_sDistance = value; }
			get { return m_sDistance; }
		}
		
		/// <summary>
		/// Max speed of trip.
		/// </summary>
		public string pMaxSpeed
		{
			set { m_sMaxSpeed = value; }
			get { return m_sMaxSpeed; }
		}
		
		/// <summary>
		/// Average speed of trip.
		/// </summary>
		public string pAvgSpeed
		{
			set { m_sAvgSpeed = value; }
			get { return m_sAvgSpeed; }
		}
		
		/// <summary>
		/// Total idle time of trip.
		/// </summary>
		public string pIdleTime
		{
			set { m_sIdleTime = value; }
			get { return m_sIdleTime; }
		}
		
		/// <summary>
		/// Start time of trip.
		/// </summary>
		public string pStartTime
		{
			set { m_sStartTime = value; }
			get { return m_sStartTime; }
		}
		
		/// <summary>
		/// End time of trip.
		/// </summary>
		public string pEndTime
		{
			set { m_sEndTime = value; }
			get { return m_sEndTime; }
		}
		
		/// <summary>
        /// Database unique Id of Device -- same as DB of units.
		/// </summary>
		public int pDevice_ID
		{
			set { m_nDevId = value;}
			get { return m_nDevId;}
		}
		
		/// <summary>
		/// The header string shown on the top of a report row:
        /// For an alarm - Alarm: 2/10/2007 6:30am.
		/// </summary>
        public string pHeaderString 
		{
			set { m_sHeaderString = value; }
			get { return m_sHeaderString; }
		}
		
		/// <summary>
        /// Extra information that didn't fit into the above properties.
		/// </summary>
		public string pOtherInfo
		{
            set { m_sOtherInfo = value; }
			get { return m_sOtherInfo; }
		}
		
		/// <summary>
        /// Whether this report it an alert or not.
		/// </summary>
		public bool pIsAlert
		{
			set { m_bIsFlaggedAlert = value; }
			get { return m_bIsFlaggedAlert; }
		}
		
		#endregion
		
		#region Public Methods
		
		public void ProcessFromSms(string sRawSMS)
		{
			m_sLandmarks = new ArrayList();
			m_eReportType = GetType(sRawSMS,htLanguage);					//Get report type for this sms.
			
			// Splits on commas and drops empty pieces, so the last piece is taken as the date part
			// and the first as the header. A message with no comma yields one piece that serves as
			// both.
			string[] sSplitList1 = sRawSMS.Split(new char[] { ',' },StringSplitOptions.RemoveEmptyEntries);			//First do the dates by slplitting on commas.
			string sDateExtracted = sSplitList1[sSplitList1.Length - 1];
			string sReportHeader = sSplitList1[0];
			
			#region Convert to SMS Date
			//NOW WE convert the date extracetd into the actual DateTime and put into SMSDateTime property.
			string[] sSplitList2 = null;						//Splitting datetime from expression in condition.
			// A date part one character long or less is skipped entirely, which leaves
			// m_dtSmsDateTime at its previous value, or at default(DateTime) on a fresh report.
			if (sDateExtracted.Length > 1)						//If report contains datetime expression.		//FOR EXAMPLE: 07:22 13.02.07 
			{
				sSplitList2 = sDateExtracted.Split(new char[] { ' ' },StringSplitOptions.RemoveEmptyEntries);
				try 
				{
					if (sSplitList2.Length > 1)
					{
						// Hour and minute come from the first space-separated token, e.g. "07:22"
						// gives hour 07 and minute 22. A token with no colon throws, and the catch
						// below falls back to the timestamp.
						string[] sSplitList3 = sSplitList2[0].Split(new char[] { ':' },StringSplitOptions.RemoveEmptyEntries); //07:22
                       
						string sHour = sSplitList3[0];				//07
						string sMinute = sSplitList3[1];			//22
						
						string sMonthExtracted = sSplitList2[1];
						
						//Now get month as int from language properties.
						int iMonth = 1;
						bool bEnglish = false;
						// Months match only when a language entry keyed "1" to "12" equals the
						// token exactly, case included. A missing key throws, and the catch falls
						// back to the timestamp.
						for (int i=1; i <= 12; i++)
						{		//Months run 1 to 12.
							if (htLanguage[i.ToString()].ToString() == sMonthExtracted)
							{
								iMonth = i;
								bEnglish = true;
								break;
							}
						}
						
						//Finally get day of month:
						string sDay = string.Empty;
						if (sSplitList2.Length == 3)
						{
							sDay = sSplitList2[2];										//02
						}											
						else
						{
							// With only time and month present, the day is taken from the unit's
							// timestamp.
							sDay = m_dtTimeStamp.Day.ToString();			//just use same day as in time stamp. if not present.
						}
						
						// Keeps the first two characters, so "12th" becomes "12". A one-digit day
						// such as "3rd" keeps "3r", fails Int32.Parse, and drops to the catch.
						if (sDay.Length >= 3)  			//Remove anyting after (if any, like: 12th)
						{
							sDay = sDay.Substring(0,2);
						}
						
						if (bEnglish)					//If month is in English - else it's in our language and we use SMS TimeStamp's date.
						{
							//OKI DOKE NOW we have eveyrthing: time, day, month. Lets build sms date.
                            m_dtSmsDateTime = new DateTime(m_dtTimeStamp.Year, iMonth, Int32.Parse(sDay), Int32.Parse(sHour), Int32.Parse(sMinute), m_dtTimeStamp.Second);		//Create datetime.
						}
						else			//In our own language - so say 15 januar 13:21 - use the same date as the sms timestamp.
						{
							m_bUseTimeStampAsDate = true;				//Use the date of the timestamp.
							m_dtSmsDateTime = m_dtTimeStamp;
						}
					}
					else {			//If only time spec'd just use timestamp's year, month and date as SMS time.
					    m_dtSmsDateTime = m_dtTimeStamp;
				    }
				}
                catch
                {
					// Any parse failure in the date part makes the SMS time equal the timestamp,
					// so this block never leaves the report without a time.
					m_dtSmsDateTime = m_dtTimeStamp;
				}
			}
			#endregion
			
			for (int i = 0; i < sSplitList1.Length; i++)
			{			//ITERATE THROUGH ALL SPLIT STRINGS IN SMS - GET LOCATIONS HERE.
				string sCurrentString = sSplitList1[i];

				//FOR NEXT PART: Extract and match landmarks:
				bool bAt = sCurrentString.Contains(" " + htLanguage[SLanguageKeys.at].ToString() + " ");		//Must also contain "at/of/before/after", otherwise it doesn't have any location data.
				bool bOf = sCurrentString.Contains(" " + htLanguage[SLanguageKeys.of].ToString() + " ");		//Must also contain "at/of/before/after", otherwise it doesn't have any location data.

				//START, END - ONLY FOR TRIP.
				if (m_eReportType == EReportType.Trip)
				{
					if (sSplitList1[i].ToString().Contains(" " + htLanguage[SLanguageKeys.start].ToString() + " "))
					{
						// Offset = word length + 2 skips the leading space, the word and the
						// trailing space. For a 5-letter start word the offset is 7, which lands
						// on the first character after " start ".
						int iOffset = htLanguage[SLanguageKeys.start].ToString().Length - 1 + 3;
						// Takes exactly 5 characters, an "HH:mm" time. If fewer than 5 characters
						// follow the word, Substring throws and nothing here catches it.
						m_sStartTime = sSplitList1[i].Substring(sSplitList1[i].IndexOf(" " + htLanguage[SLanguageKeys.start].ToString() + " ") + iOffset, 5);		//with is always 1 space after value (which has length of 5)

						//Also extract landmark from START.
						if (bAt)
						{			//first do for "at"
							int iAtAt = sSplitList1[i].IndexOf(" " + htLanguage[SLanguageKeys.at].ToString() + " ");
							// Starts one character past the at word, so the result begins with a
							// space, which the Trim calls below remove.
							string sAtValue = sSplitList1[i].Substring(iAtAt + htLanguage[SLanguageKeys.at].ToString().Length + 1);	//The at value, so wedon't say "15 Jan 13:25 at 15 Jan 13:25 Oscarsgt."
							if (m_salHighlight == null) { m_salHighlight = new ArrayList(); }
							m_salHighlight.Add(sAtValue.Trim());			//since we also want to highlight this.
							m_sLandmarks.Add(sAtValue.Trim());
						}
						else if (bOf) 		//Of is ALWAYS the last value/landmark, so we take the rest of the string and put into of landmark.
						{
							int iOfOf = sSplitList1[i].IndexOf(" " + htLanguage[SLanguageKeys.of].ToString() + " ");
							string sOfValue = sSplitList1[i].Substring(iOfOf + htLanguage[SLanguageKeys.of].ToString().Length + 1);	//The "of" value.
							if (m_salHighlight == null) { m_salHighlight = new ArrayList(); }
							m_salHighlight.Add(sOfValue.Trim());			//since we also want to highlight this.
							// The landmark is everything after the 5-character start time, while
							// the highlight is only the text after the of word.
							m_sLandmarks.Add(sCurrentString.Substring(sCurrentString.IndexOf(m_sStartTime) + 5));
						}
					}
					
					if (sSplitList1[i].ToString().Contains(" " + htLanguage[SLanguageKeys.end].ToString() + " "))
					{
						int iOffset = htLanguage[SLanguageKeys.end].ToString().Length - 1 + 3;
						m_sEndTime = sSplitList1[i].Substring(sSplitList1[i].IndexOf(" " + htLanguage[SLanguageKeys.end].ToString() + " ") + iOffset, 5);		//with is always 1 space after value (which has length of 5)

						//Also extract landmark from END.
						if (bAt)
						{			//first do for "at"
							int iAtAt = sSplitList1[i].IndexOf(" " + htLanguage[SLanguageKeys.at].ToString() + " ");
							string sAtValue = sSplitList1[i].Substring(iAtAt + htLanguage[SLanguageKeys.at].ToString().Length + 1);	//The at value, so wedon't say "15 Jan 13:25 at 15 Jan 13:25 Oscarsgt."
							if (m_salHighlight == null) { m_salHighlight = new ArrayList(); }
							m_salHighlight.Add(sAtValue.Trim());			//since we also want to highlight this.
							m_sLandmarks.Add(sAtValue.Trim());
						}
						else if (bOf) 		//Of is ALWAYS the last value/landmark, so we take the rest of the string and put into of landmark.
						{
							int iOfOf = sSplitList1[i].IndexOf(" " + htLanguage[SLanguageKeys.of].ToString() + " ");
							string sOfValue = sSplitList1[i].Substring(iOfOf + htLanguage[SLanguageKeys.of].ToString().Length + 1);	//The "of" value.
							if (m_salHighlight == null) { m_salHighlight = new ArrayList(); }
							m_salHighlight.Add(sOfValue.Trim());			//since we also want to highlight this.
							// IndexOf finds the first occurrence of the end time. If the same time
							// appears earlier in the piece, the landmark starts from that earlier
							// spot.
							m_sLandmarks.Add(sCurrentString.Substring(sCurrentString.IndexOf(m_sEndTime) + 5));
						}
					}
				}
					
				if (m_eReportType != EReportType.Trip)
				{	
					// When a piece has both words, only the at value is used.
					if (bAt)			//at has higher priority than of, and shud be used first.
					{
						int iAtAt = sSplitList1[i].IndexOf(" " + htLanguage[SLanguageKeys.at].ToString() + " ");
						string sAtValue = sSplitList1[i].Substring(iAtAt + htLanguage[SLanguageKeys.at].ToString().Length + 1);	//The at valueo

						if (m_salHighlight == null) { m_salHighlight = new ArrayList(); }
						m_salHighlight.Add(sAtValue.Trim());			//since we also want to highlight this.
						m_sLandmarks.Add(sAtValue.Trim());
					}
					else if (bOf) 		//Of is ALWAYS the last value/landmark, so we take the rest of the string and put into of landmark.
					{
						int iOfOf = sSplitList1[i].IndexOf(" " + htLanguage[SLanguageKeys.of].ToString() + " ");
						string sOfValue = sSplitList1[i].Substring(iOfOf + htLanguage[SLanguageKeys.of].ToString().Length + 1);	//The "of" value.

						if (m_salHighlight == null) { m_salHighlight = new ArrayList(); }
						m_salHighlight.Add(sOfValue.Trim());			//since we also want to highlight this.
						// Unlike the at case, the whole piece is stored as the landmark, not just
						// the value after the word.
						m_sLandmarks.Add(sCurrentString);				//Add entire string for of. - since "of" is usually the last value in the sms.
					}
				}
			}		//end for()			
			
			m_sarrCoordinates = ExtractCoordinates(sRawSMS);

			// The loop walks backwards, so when several pieces match the same key, the first piece
			// in the message sets the final value.
			for (int i = sSplitList1.Length - 1; i >= 0; i--)
			{
				// The piece is split on the speed phrase. Text before it is the direction and text
				// after it is the speed, and both are kept only when exactly two parts result.
				if (sSplitList1[i].Contains(htLanguage[SLanguageKeys.with_speed].ToString()))
				{		//Includes direction and speed data.
					string[] sDirWith = sSplitList1[i].Split(new string[] { htLanguage[SLanguageKeys.with_speed].ToString() },StringSplitOptions.RemoveEmptyEntries);
					if (sDirWith.Length == 2)
					{	
						m_sSpeed = sDirWith[1].Trim();
						m_sDirection = sDirWith[0].Trim();
					}
				}

				if (sSplitList1[i].Contains(htLanguage[SLanguageKeys.trip_time].ToString()))
				{
					string[] sTrip = sSplitList1[i].Split(new string[] { htLanguage[SLanguageKeys.trip_time].ToString() },StringSplitOptions.RemoveEmptyEntries);
					if (sTrip != null)
					{
						// Only the last part after splitting is kept, so the value after the label
						// wins. The same applies to the loops below.
						foreach (string v in sTrip)
						{
							m_sTripTime = v.Trim();
						}
					}
				}

				if (sSplitList1[i].Contains(htLanguage[SLanguageKeys.distance].ToString()))
				{
					string[] sTripDist = sSplitList1[i].Split(new string[] { htLanguage[SLanguageKeys.distance].ToString() },StringSplitOptions.RemoveEmptyEntries);
					if (sTripDist != null)
					{
						foreach (string v in sTripDist)
						{
							m_sDistance = v.Trim();
						}
					}
				}
					
				if (sSplitList1[i].Contains(htLanguage[SLanguageKeys.max_speed].ToString()))
				{
					string[] sMax = sSplitList1[i].Split(new string[] { htLanguage[SLanguageKeys.max_speed].ToString() },StringSplitOptions.RemoveEmptyEntries);
					if (sMax != null)
					{
						foreach (string v in sMax)
						{
							m_sMaxSpeed = v.Trim();
						}
					}
				}
					
				if (sSplitList1[i].Contains(htLanguage[SLanguageKeys.avg_speed].ToString()))
				{
					string[] sAvg = sSplitList1[i].Split(new string[] { htLanguage[SLanguageKeys.avg_speed].ToString() },StringSplitOptions.RemoveEmptyEntries);
					if (sAvg != null)
					{
						foreach (string v in sAvg)
						{
							m_sAvgSpeed = v.Trim();
						}
					}
				}
					
				if (sSplitList1[i].Contains(htLanguage[SLanguageKeys.idle_time].ToString()))
				{
					string[] sIdle = sSplitList1[i].Split(new string[] { htLanguage[SLanguageKeys.idle_time].ToString() },StringSplitOptions.RemoveEmptyEntries);
					if (sIdle != null)
					{
						foreach (string v in sIdle)
						{
							m_sIdleTime = v.Trim();
						}
					}
				}
			}
			
			//Below is for the extra INFO field; if it is of type INFO, we store the Info string into the "otherinfo" field.
			if (m_eReportType == EReportType.Info)
			{
				if (sSplitList1.Length > 1)
				{
					// Joins pieces 1 through Length-2 with no separator, skipping the header and
					// the date. With exactly two pieces the loop does not run and the info stays
					// unchanged.
					for (int i = 1; i <= sSplitList1.Length - 2; i++)
					{
						m_sOtherInfo += sSplitList1[i];
					}
				}
				else
				{
					m_sOtherInfo = sRawSMS;
				}
			}
			
			//GETTING THE HEADER STRING for this report for displaying in UI:
			//Alarm or Stopped, 
			string[] arrTypeHeader = sReportHeader.Split(new char[] { ':' },StringSplitOptions.RemoveEmptyEntries);
			// A header such as "Alarm: Stopped" becomes "<date part> - Stopped", and a header with
			// no colon gives just the date part.
			if (arrTypeHeader != null && arrTypeHeader.Length > 1)
			{
				m_sHeaderString = sDateExtracted + " - " + arrTypeHeader[1].Trim();
			}
			else
			{
				m_sHeaderString = sDateExtracted;
			}
		}
		
		#endregion
		
		#region Public Static Methods
		
        /// <summary>
        /// Given a raw SMS string and it's Hashtable of language property (for the unit that sent it), it'll calculate what type of report it is.
        /// </summary>
        /// <param name="sRawSMS"></param>
        /// <param name="htLanguage"></param>
        /// <returns></returns>
		public static EReportType GetType(string sRawSMS, Hashtable htLanguage)
		{
			EReportType eReportType = EReportType.Info;

			// Each check lower-cases the language value as well, so the match ignores case.
			string lowered = sRawSMS.ToLower();

			//Time above "reporting_is" is the time that the message was sent - not the "actual time" in reportings.
			if (lowered.Contains(htLanguage[SLanguageKeys.reporting_is].ToString().ToLower()))
			{
				return EReportType.Info;
			}

			//Order is important - check from most important to least.
			if (lowered.Contains(htLanguage[SLanguageKeys.motion_alarm].ToString().ToLower()) || lowered.Contains(htLanguage[SLanguageKeys.shield_alarm].ToString().ToLower()))
			{
				return EReportType.Alarm;
			}

			if (lowered.Contains(htLanguage[SLanguageKeys.trip_report].ToString().ToLower()) || lowered.Contains(htLanguage[SLanguageKeys.trip_started].ToString().ToLower()))
			{
				return EReportType.Trip;
			}

			// The reporting check here never fails, because such messages have already returned
			// above.
			if (lowered.Contains(htLanguage[SLanguageKeys.ignition].ToString().ToLower()) && (!lowered.Contains(htLanguage[SLanguageKeys.reporting_is].ToString().ToLower())))
			{
				return EReportType.IgnitionOn;
			}

			//Alert system.
			if (lowered.Contains(htLanguage[SLanguageKeys.zone_crossing].ToString().ToLower()))
			{
				return EReportType.Zone;
			}
			
			if (lowered.Contains(htLanguage[SLanguageKeys.low_power].ToString().ToLower()))
			{
				return EReportType.Power;
			}
			
			if (lowered.Contains(htLanguage[SLanguageKeys.speed_limit].ToString().ToLower()) && lowered.Contains(htLanguage[SLanguageKeys.detected].ToString().ToLower()))
			{
				return EReportType.Speeding;
			}
			
			if (lowered.Contains(htLanguage[SLanguageKeys.alarm_detected].ToString().ToLower()) && lowered.Contains(htLanguage[SLanguageKeys.panic_button].ToString().ToLower()) && lowered.Contains(htLanguage[SLanguageKeys.activated].ToString().ToLower()))
			{
				return EReportType.Sos;
			}

			// The earlier check already returns Alarm for any message with the motion-alarm
			// phrase, so this branch never changes the result.
			if (lowered.Contains(htLanguage[SLanguageKeys.motion_alarm].ToString().ToLower()) && lowered.Contains(htLanguage[SLanguageKeys.detected].ToString().ToLower()))
			{
				return EReportType.Alarm;
			}

			//Last up, normal reports: Stopped, Stopped at, Parked
			if (lowered.Contains(htLanguage[SLanguageKeys.stopped].ToString().ToLower()))
			{
				return EReportType.Stopped;
			}
			
			if (lowered.Contains(htLanguage[SLanguageKeys.moving].ToString().ToLower()))
			{
				return EReportType.Moving;
			}

			if (lowered.Contains(htLanguage[SLanguageKeys.parked].ToString().ToLower()))
			{
				return EReportType.Parked;
			}
			
			if (lowered.Contains(htLanguage[SLanguageKeys.nearest_locations].ToString().ToLower()))
			{
				return EReportType.NearestLocations;
			}

			//Sensor: Only if languages are supported.
			if (htLanguage.Contains(SLanguageKeys.Sensor))
			{
				if (lowered.Contains(htLanguage[SLanguageKeys.Sensor].ToString().ToLower()) && lowered.Contains(htLanguage[SLanguageKeys.on].ToString().ToLower()) && lowered.Contains(htLanguage[SLanguageKeys.detected].ToString().ToLower()))
					return EReportType.SensorOn;
				
				if (lowered.Contains(htLanguage[SLanguageKeys.Sensor].ToString().ToLower()) && lowered.Contains(htLanguage[SLanguageKeys.off].ToString().ToLower()) && lowered.Contains(htLanguage[SLanguageKeys.detected].ToString().ToLower()))
					return EReportType.SensorOff;
			}

			return eReportType;
		}

		/// <summary>
		/// Given the SMS, it will extract the coordinates into a string array and return.
		/// </summary>
		/// <param name="sRawSMS"></param>
		/// <returns></returns>
		public static string[] ExtractCoordinates(string sRawSMS)
		{
			// Splits on ": " and ", " and keeps empty pieces, so a bare comma with no space after
			// it does not separate values.
			string[] arrSplit = sRawSMS.Split(new string[] { ": ", ", " },StringSplitOptions.None);
			ArrayList alListCoordinates = new ArrayList();
			
			//Extract all longitudes and latitudes:
			for (int i = arrSplit.Length - 1; i >= 0; i--)
			{
				decimal decTmp;
				int nTmp;
				// A piece counts if it contains a double quote or parses as an en-US decimal.
				// Either way, it must also fail int parsing and contain a dot, e.g. "59.91" is
				// kept and "59" is not.
				if (arrSplit[i].Contains("\"") || decimal.TryParse(arrSplit[i].ToString().Trim(), global::System.Globalization.NumberStyles.Any, global::System.Globalization.CultureInfo.CreateSpecificCulture("en-US"), out decTmp))
				{			//if coord value is decimal - all decimals are coordinates.
					if (!int.TryParse(arrSplit[i].ToString().Trim(), out nTmp))
					{		//Validate if an integer.
						if (arrSplit[i].Trim().Contains("."))
						{	//Add.
							alListCoordinates.Add(arrSplit[i].Trim());
						}
					}
				}
			}

			// The loop reads pieces from last to first, so the coordinates come out in reverse
			// order of their place in the SMS.
			return (string[])alListCoordinates.ToArray(Type.GetType("System.String"));
		}
		
		#endregion
		
        #region Public Methods

		/// <summary>
		/// Returns locations for this report as a comma delimited string - used for image map region link.
		/// </summary>
		/// <returns></returns>
		public string GetLandmarksString()
        {
            // Throws if ProcessFromSms has not run, because m_sLandmarks starts out null. The
            // result keeps a trailing comma, e.g. "A,B,".
            if (m_sLandmarks.Count > 0)
            {
                string sLocations = string.Empty;
                foreach (string sLandmark in m_sLandmarks)
                {
                    sLocations += sLandmark + ",";
                }
				return sLocations;
            }
			
			return string.Empty;
        }

        /// <summary>
        /// Returns the coordinates for this report as a comma delimited string - used for image map region.
        /// </summary>
        /// <returns></returns>
        public string GetCoordinatesString()
        {
            // m_sarrCoordinates is null until ProcessFromSms runs. Empty entries are skipped, and
            // the result ends with a comma.
            if (m_sarrCoordinates.Length > 0)
            {
                string sCoordinates = string.Empty;
                for (int i = 0; i < m_sarrCoordinates.Length; i++)
                {
					if (m_sarrCoordinates[i].Length > 0)
					{
						sCoordinates += m_sarrCoordinates[i] + ",";
					}
                }
				return sCoordinates;
            }
			
			return string.Empty;
        }

        #endregion
		
		#region Private Members
		
		//Default or null values put in for all properties to avoid null references:
		private int m_nDBID = 0;
        private int m_nSmsRefId = 0;
        private string m_sSMS = string.Empty;
		private EReportType m_eReportType = EReportType.Info;
		private ArrayList m_sLandmarks = null;
		private string m_sSpeed = string.Empty;
		private string m_sDirection = string.Empty;
		private string m_sCoordinates = string.Empty;
		private bool m_bIsFlaggedAlert = false;
		/// <summary>
		/// Starts true. ProcessFromSms only ever sets it to true, never back to false.
		/// </summary>
		private bool m_bUseTimeStampAsDate = true;	
		private DateTime m_dtSmsDateTime;
		private ArrayList m_salHighlight = null;
		
		private string m_sTripTime = string.Empty;
		private string m_sDistance = string.Empty;
		private string m_sMaxSpeed = string.Empty;
		private string m_sAvgSpeed = string.Empty;
		private string m_sIdleTime = string.Empty;
		private string m_sStartTime = string.Empty;
		private string m_sEndTime = string.Empty;
		
		private int m_nDevId = 0;
		private string m_sOtherInfo = string.Empty;
		private string m_sHeaderString = string.Empty;
		private Hashtable htLanguage;
		
		private DateTime m_dtTimeStamp;
		private string[] m_sarrCoordinates;
		
		#endregion
	}
}
