/*
 * Holds one webuser log event as plain get/set properties over private fields, which start at zero
 * or an empty string; setters store values unchecked.
 */
using System;

namespace Pelvotra.M1Web.System
{
	/// <summary>
	/// Represents a webuser log event.
	/// </summary>
	public class TMLogEvent
    {
		public int p_LogId
		{
			set { m_nDBID = value; }
			get { return m_nDBID; }
		}
		
		public int p_DeviceID
		{
			set { m_nDeviceID = value; }
			get { return m_nDeviceID; }
		}
		
		/// <summary>
		/// Until set, this returns the enum value whose underlying number is zero, since the
		/// backing field has no initializer.
		/// </summary>
		public EEventType p_EventType
		{
			set { m_eEventType = value; }
			get { return m_eEventType; }
		}

        public int p_MsgReferenceID
        {
            get { return m_nMsgReferenceID; }
			set { m_nMsgReferenceID = value; }
        }
		
		public string p_Details
		{
			set { m_sDetails = value; }
			get { return m_sDetails; }
		}

        #region Private Members

        private int m_nDBID = 0;
        private int m_nDeviceID = 0;
		private EEventType m_eEventType;
        private int m_nMsgReferenceID = 0;
        private string m_sDetails = string.Empty;
		private DateTime m_dtTimeStamp;

        #endregion
    }
}
